/*
 * Tests Escala's insert, load, update and delete on the fresh database that BaseDePruebas builds
 * for each test, so ids start at 1 in every test. Also checks how Interfaz turns the configured
 * folder into a connection string.
 */
using System;
using System.IO;
using Controlador;
using Xunit;

namespace Pruebas
{
    public class PruebasEscala : BaseDePruebas
    {
        /// <summary>
        /// The value carries a time of day, so the equality check below also proves that the time
        /// survives the round trip, not just the date.
        /// </summary>
        private readonly DateTime fecha = new DateTime(2026, 3, 4, 10, 30, 0);

        [Fact]
        public void Crear_y_leer_una_escala()
        {
            int id = new Escala().Insertar(fecha, "Escala A", "Persona A");

            Escala escala = new Escala(id);
            Assert.Equal(id, escala.GetID());
            Assert.Equal(fecha, escala.GetFecha());
            Assert.Equal("Escala A", escala.GetNombre());
            Assert.Equal("Persona A", escala.GetNombrePersona());
            // Insertar returns the new row's id, and ids are consecutive, so the next insert gets
            // id + 1.
            Assert.Equal(id + 1, new Escala().Insertar(fecha, "", ""));
        }

        [Fact]
        public void Actualizar_guarda_los_datos_de_la_escala()
        {
            int id = new Escala().Insertar(fecha, "", "");

            Assert.True(new Escala(id).Actualizar(fecha.AddDays(1), "Escala B", "Persona B"));
            Escala escala = new Escala(id);
            Assert.Equal(fecha.AddDays(1), escala.GetFecha());
            Assert.Equal("Escala B", escala.GetNombre());
            Assert.Equal("Persona B", escala.GetNombrePersona());
        }

        [Fact]
        public void Eliminar_borra_la_escala()
        {
            int id = new Escala().Insertar(fecha, "", "");
            int otra = new Escala().Insertar(fecha, "Otra", "");

            Assert.True(new Escala(id).Eliminar());
            // Loading a deleted id throws, and the other scale must still load, so Eliminar
            // removes only its own row.
            Assert.ThrowsAny<Exception>(() => new Escala(id));
            Assert.Equal("Otra", new Escala(otra).GetNombre());
        }

        [Fact]
        public void Sin_fila_cargada_o_sin_base_de_datos_las_llamadas_fallan()
        {
            Assert.ThrowsAny<Exception>(() => new Escala(999));
            // An Escala or ResultadosItem built without an id has no row loaded. Actualizar and
            // Eliminar then return false, while loading a missing id throws.
            Assert.False(new Escala().Actualizar(fecha, "x", "y"));
            Assert.False(new Escala().Eliminar());
            Assert.ThrowsAny<Exception>(() => new ResultadosItem(999));
            Assert.False(new ResultadosItem().Actualizar(1));

            // With the database file deleted, both Insertar methods report the failure by
            // returning -1 instead of throwing.
            File.Delete(Fichero);
            Assert.Equal(-1, new Escala().Insertar(fecha, "", ""));
            Assert.Equal(-1, new ResultadosItem().Insertar(1, 1, -1, 1));
        }

        [Fact]
        public void La_cadena_de_conexion_envuelve_una_ruta_y_deja_pasar_una_cadena_con_Provider()
        {
            // En Mono ProgramFilesX86 es "", así que la base es siempre la de ApplicationData.
            string ruta = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\cavidace\\cavidace.mdb";
            // The folder comes from XDG_CONFIG_HOME, which the base class points at a temporary
            // directory. It is joined with backslashes and wrapped in a Jet connection string, and
            // the argument is ignored.
            Assert.Equal("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + ruta + ";Persist Security Info=True",
                Interfaz.GetCadenaConexion("cualquiera"));

            // A folder path that contains "Provider=" makes the result the bare path, without the
            // Jet wrapping.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", "/tmp/Provider=x");
            Assert.Equal("/tmp/Provider=x\\cavidace\\cavidace.mdb", Interfaz.GetCadenaConexion("cualquiera"));
        }
    }
}
