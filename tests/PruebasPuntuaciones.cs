/*
 * Tests the scoring chain from item answers to raw totals per dimension, the norm lookups, the
 * composite sum and the quality-of-life index, plus the dimension and item catalogue seeded by
 * cavidace.sql. NuevaEscala puts items 1 to 8 in dimension 1, 9 to 16 in dimension 2 and so on.
 * The expected totals fit a rule in which a normal answer a scores a - 1 and a reversed one scores
 * 4 - a, with -1 meaning unanswered.
 */
using System;
using Controlador;
using Xunit;

namespace Pruebas
{
    public class PruebasPuntuaciones : BaseDePruebas
    {
        [Fact]
        public void Insertar_y_responder_items()
        {
            int id = new Escala().Insertar(DateTime.Today, "", "");
            int item3 = new ResultadosItem().Insertar(id, 3, -1, 1);
            int item4 = new ResultadosItem().Insertar(id, 4, -1, 1);
            // ResultadosItem ids are consecutive, like scale ids.
            Assert.Equal(item3 + 1, item4);
            // Both items start at -1, so the scale keeps reporting unanswered items until the last
            // one gets an answer.
            Assert.True(new Escala(id).ItemsSinResponder());

            // Nunca en el ítem 3, invertido, vale 3; Siempre en el 4 vale 3.
            Assert.True(new ResultadosItem(item3).Actualizar(1));
            Assert.True(new Escala(id).ItemsSinResponder());
            Assert.True(new ResultadosItem(item4).Actualizar(4));
            Assert.False(new Escala(id).ItemsSinResponder());
            Assert.Equal(6, Puntuaciones.GetPuntuacionDirectaTotal(id, 1));
        }

        [Fact]
        public void Puntuaciones_baremo_e_indice_de_calidad_de_vida()
        {
            // Nunca, Algunas veces, Frecuentemente, Siempre en ciclo; los múltiplos de 3 son invertidos.
            int id = NuevaEscala(i => (i - 1) % 4 + 1);

            // Dimension 1 gets answers 1,2,3,4,1,2,3,4, with items 3 and 6 reversed:
            // 0+1+1+3+0+2+2+3 = 12. In dimension 8 the reversed items are 57, 60 and 63, which
            // gives 3+1+2+0+0+1+1+3 = 11.
            Assert.Equal(12, Puntuaciones.GetPuntuacionDirectaTotal(id, 1));
            Assert.Equal(11, Puntuaciones.GetPuntuacionDirectaTotal(id, 8));
            // Standard score and percentile are looked up by dimension and raw total. Dimension 1
            // with a total of 12 gives 10 and 46.
            Assert.Equal(10, Baremo.GetPuntuacionEstandar(1, 12));
            Assert.Equal(46, Baremo.GetPercentil(1, 12));
            Assert.Equal(44, Baremo.GetPercentil(8, 11));
            int suma = Puntuaciones.GetPuntuacionEstandarCompuesta(id);
            // Sum of the standard scores of all eight dimensions. The index and its percentile are
            // both looked up from this one value.
            Assert.Equal(79, suma);
            Assert.Equal(99, IndiceCalidadVida.GetICV(suma));
            Assert.Equal(49, IndiceCalidadVida.GetPercentil(suma));
        }

        [Fact]
        public void Solo_los_items_respondidos_puntuan_y_cada_clase_suma_aparte()
        {
            // Sólo el ítem 3 (invertido, Nunca = 3) y el 4 (no invertido, Algunas veces = 1).
            int soloInvertido = NuevaEscala(i => i == 3 ? 1 : -1);
            // Every other item stays at -1, so each scale scores a single item, and dimension 2
            // has nothing answered, which gives 0.
            int soloNoInvertido = NuevaEscala(i => i == 4 ? 2 : -1);
            int ambos = NuevaEscala(i => i == 3 ? 1 : i == 4 ? 2 : -1);

            Assert.Equal(3, Puntuaciones.GetPuntuacionDirectaTotal(soloInvertido, 1));
            Assert.Equal(1, Puntuaciones.GetPuntuacionDirectaTotal(soloNoInvertido, 1));
            Assert.Equal(4, Puntuaciones.GetPuntuacionDirectaTotal(ambos, 1));
            Assert.Equal(0, Puntuaciones.GetPuntuacionDirectaTotal(ambos, 2));
        }

        [Fact]
        public void Una_busqueda_sin_fila_da_cero()
        {
            // Each lookup with no row in its table gives 0 or false. Item 65 lies beyond the 64
            // items and reads as not reversed.
            Assert.Equal(0, Baremo.GetPercentil(1, 25));
            Assert.Equal(0, Baremo.GetPuntuacionEstandar(9, 0));
            Assert.Equal(0, IndiceCalidadVida.GetICV(7));
            Assert.Equal(0, IndiceCalidadVida.GetPercentil(40000));
            Assert.False(Preguntas.GetValorInvertido(65));
        }

        [Fact]
        public void Dimensiones_e_items()
        {
            Dimensiones dimension = new Dimensiones(2);
            Assert.Equal(2, dimension.GetID());
            Assert.Equal("Dimensión 2", dimension.GetNombre());
            Assert.Equal(2.0, dimension.GetNum());
            // The item ids of dimension 2 match NuevaEscala's grouping (i - 1) / 8 + 1.
            Assert.Equal(new[] { 9, 10, 11, 12, 13, 14, 15, 16 }, dimension.GetIDsPreguntas());
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 8 }, new Dimensiones().GetIDsDimension());
            Assert.Equal(8, new Dimensiones().GetDimensiones().Count);
            Assert.True(Preguntas.GetValorInvertido(3));
            Assert.False(Preguntas.GetValorInvertido(4));
            Assert.ThrowsAny<Exception>(() => new Dimensiones(99));
        }

        [Fact]
        public void Una_dimension_sin_items()
        {
            // Adds a ninth dimension with no items. Its item list is { -1 }, its raw total is 0,
            // and the profile is expected to leave it out.
            Sql("INSERT INTO dimensiones VALUES (9, 'Sin ítems', 'Black', 9)");
            int id = NuevaEscala(i => 4);

            Assert.Equal(new[] { -1 }, new Dimensiones(9).GetIDsPreguntas());
            Assert.Equal(0, Puntuaciones.GetPuntuacionDirectaTotal(id, 9));
            Assert.Equal(8, IndiceCalidadVida.GetPerfilCV(id).Count);
        }

        [Fact]
        public void El_perfil_tiene_una_fila_por_dimension_en_orden()
        {
            // Reversing num reverses the expected row order, so the profile is sorted by num and
            // dimension 8 comes first.
            Sql("UPDATE dimensiones SET num = 9 - num");
            int id = NuevaEscala(i => 4);

            dsResultadosItem.perfil_cvDataTable perfil = IndiceCalidadVida.GetPerfilCV(id);
            Assert.Equal(8, perfil.Count);
            for (int i = 0; i < 8; i++)
            {
                Assert.Equal(8 - i, perfil[i].iddimension);
                Assert.Equal("Dimensión " + (8 - i), perfil[i].nombre);
            }
        }
    }
}
