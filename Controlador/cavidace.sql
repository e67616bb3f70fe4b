-- Esquema de la base de datos cavidace.mdb, en SQLite: la base que abre en Mono el sustituto de
-- OLE DB y Jet (stubs/OleDb.cs). Se crea con: sqlite3 cavidace.mdb < cavidace.sql
-- Los nombres de las dimensiones, los textos de los ítems y los valores del baremo y del índice de
-- calidad de vida son VALORES DE MUESTRA, calculados con fórmulas; no son los publicados.

CREATE TABLE escalas (Id INTEGER PRIMARY KEY AUTOINCREMENT, fecha DATETIME, nombre TEXT, nombre_persona TEXT);

CREATE TABLE dimensiones (id INTEGER PRIMARY KEY, nombre TEXT, color TEXT, num DOUBLE);

CREATE TABLE preguntas (id INTEGER PRIMARY KEY, iddimension INTEGER, num_item INTEGER,
    numero_pregunta INTEGER, texto_pregunta TEXT, invertido BIT);

-- valor es el peso de la respuesta en un ítem no invertido; en uno invertido pesa 3 - valor.
CREATE TABLE respuestas_posibles_item (Id INTEGER PRIMARY KEY, texto TEXT, orden INTEGER, valor INTEGER);

-- idrespuesta es -1 mientras el ítem no tiene respuesta.
CREATE TABLE resultados_item (Id INTEGER PRIMARY KEY AUTOINCREMENT, idescala INTEGER, idpregunta INTEGER,
    idrespuesta INTEGER, iddimension INTEGER);

CREATE TABLE baremo (iddimension INTEGER, directa INTEGER, puntuacion_estandar INTEGER, percentil INTEGER,
    PRIMARY KEY (iddimension, directa));

CREATE TABLE indice_cv_percentil (puntuacion_estandar_compuesta INTEGER PRIMARY KEY,
    indice_calidad_vida INTEGER, percentil INTEGER);

CREATE VIEW vista_resultados_items AS
    SELECT ri.Id, p.num_item, ri.idescala, p.texto_pregunta, ri.idrespuesta, ri.iddimension, p.numero_pregunta,
        r.texto AS texto_respuesta, r.orden AS orden_respuesta, r.valor AS valor_respuesta
    FROM (resultados_item AS ri INNER JOIN preguntas AS p ON ri.idpregunta = p.id)
        LEFT JOIN respuestas_posibles_item AS r ON ri.idrespuesta = r.Id;

INSERT INTO respuestas_posibles_item VALUES
    (1, 'Nunca', 1, 0), (2, 'Algunas veces', 2, 1), (3, 'Frecuentemente', 3, 2), (4, 'Siempre', 4, 3);

-- Ocho dimensiones, con id igual a su num.
INSERT INTO dimensiones VALUES
    (1, 'Dimensión 1', 'Red', 1), (2, 'Dimensión 2', 'Orange', 2), (3, 'Dimensión 3', 'Gold', 3),
    (4, 'Dimensión 4', 'Green', 4), (5, 'Dimensión 5', 'Teal', 5), (6, 'Dimensión 6', 'Blue', 6),
    (7, 'Dimensión 7', 'Purple', 7), (8, 'Dimensión 8', 'Brown', 8);

-- Ocho ítems por dimensión, del 1 al 64; los múltiplos de 3 son invertidos.
INSERT INTO preguntas
    WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 64)
    SELECT i, (i - 1) / 8 + 1, i, (i - 1) % 8 + 1, 'Ítem ' || i || ': texto de muestra', i % 3 = 0 FROM n;

-- Cada dimensión y puntuación directa de 0 a 24: puntuación estándar de 1 a 19, percentil de 1 a 93.
INSERT INTO baremo
    WITH RECURSIVE d(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM d WHERE i < 8),
        x(j) AS (SELECT 0 UNION ALL SELECT j + 1 FROM x WHERE j < 24)
    SELECT i, j, 1 + (j * 18 + i * 2) / 24, 1 + (j * 90 + i * 8) / 24 FROM d, x;

-- Cada suma posible de las ocho puntuaciones estándar, de 8 a 152.
INSERT INTO indice_cv_percentil
    WITH RECURSIVE s(k) AS (SELECT 8 UNION ALL SELECT k + 1 FROM s WHERE k < 152)
    SELECT k, 55 + (k * 85) / 152, 1 + ((k - 8) * 98) / 144 FROM s;
