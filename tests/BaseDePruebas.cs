using System;
using System.IO;
using Controlador;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Pruebas
{
    /// <summary>
    /// Cada prueba trabaja sobre una base nueva, hecha con cavidace.sql en un XDG_CONFIG_HOME
    /// temporal: en Mono, Interfaz busca la base en $XDG_CONFIG_HOME/cavidace/cavidace.mdb.
    /// </summary>
    public abstract class BaseDePruebas
    {
        protected BaseDePruebas()
        {
            string raiz = Path.Combine(Path.GetTempPath(), "cavidace-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(raiz, "cavidace"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", raiz);
            Sql(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cavidace.sql")));
        }

        // Una escala con sus 64 ítems; el ítem i recibe la respuesta que da respuesta(i).
        protected static int NuevaEscala(Func<int, int> respuesta, string nombre = "")
        {
            int id = new Escala().Insertar(DateTime.Today, nombre, "");
            for (int i = 1; i <= 64; i++)
            {
                new ResultadosItem().Insertar(id, i, respuesta(i), (i - 1) / 8 + 1);
            }
            return id;
        }

        // La base de la prueba en curso, donde Interfaz la busca.
        protected static string Fichero
        {
            get { return Path.Combine(Environment.GetEnvironmentVariable("XDG_CONFIG_HOME"), "cavidace", "cavidace.mdb"); }
        }

        protected static void Sql(string sql)
        {
            using (SqliteConnection conexion = new SqliteConnection("Data Source=" + Fichero))
            {
                conexion.Open();
                using (SqliteCommand comando = new SqliteCommand(sql, conexion))
                {
                    comando.ExecuteNonQuery();
                }
            }
        }
    }
}
