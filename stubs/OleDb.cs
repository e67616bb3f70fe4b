// SUSTITUTO del proveedor OLE DB de .NET Framework (System.Data.OleDb) y del motor Jet, para
// Mono: allí System.Data.OleDb lanza NotImplementedException ("OleDb is not implemented") y Jet
// no existe. Solo tiene las clases y miembros que llaman los TableAdapters de Controlador y pasa
// el trabajo a SQLite mediante Mono.Data.Sqlite. De la cadena de conexión de Jet toma el fichero
// de "Data Source", leyendo '\' como '/', y lo abre como base de datos SQLite, que debe existir.
// Los parámetros son posicionales (?) en los dos motores; SQLite toma el tipo de cada valor, por
// eso el OleDbType se acepta y no se usa.
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection
    {
        internal SqliteConnection sqlite;

        public string ConnectionString { get; set; }

        public ConnectionState State
        {
            get { return this.sqlite == null ? ConnectionState.Closed : this.sqlite.State; }
        }

        public void Open()
        {
            DbConnectionStringBuilder cadena = new DbConnectionStringBuilder();
            cadena.ConnectionString = this.ConnectionString;
            string fichero = ((string)cadena["Data Source"]).Replace('\\', '/');
            SqliteConnection conexion = new SqliteConnection("Data Source=" + fichero + ";FailIfMissing=True");
            conexion.Open();
            this.sqlite = conexion;
        }

        public void Close()
        {
            if (this.sqlite != null)
            {
                this.sqlite.Dispose();
                this.sqlite = null;
            }
        }
    }

    public sealed class OleDbParameter
    {
        public OleDbParameter(string name, object value)
        {
            this.ParameterName = name;
            this.Value = value;
        }

        public OleDbParameter(string name, OleDbType dataType) : this(name, dataType, 0, null)
        {
        }

        public OleDbParameter(string name, OleDbType dataType, int size, string srcColumn)
        {
            this.ParameterName = name;
            this.SourceColumn = srcColumn;
        }

        public string ParameterName { get; set; }

        public string SourceColumn { get; set; }

        public object Value { get; set; }
    }

    public sealed class OleDbParameterCollection : List<OleDbParameter>
    {
    }

    public sealed class OleDbCommand
    {
        private readonly OleDbParameterCollection parametros = new OleDbParameterCollection();

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            this.CommandText = cmdText;
            this.Connection = connection;
        }

        public string CommandText { get; set; }

        public OleDbConnection Connection { get; set; }

        public OleDbParameterCollection Parameters
        {
            get { return this.parametros; }
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand comando = this.ParaSqlite())
            {
                return comando.ExecuteNonQuery();
            }
        }

        // El mismo texto y los mismos parámetros, en orden y sin nombre, sobre la conexión SQLite.
        internal SqliteCommand ParaSqlite()
        {
            if (this.Connection.sqlite == null)
            {
                throw new InvalidOperationException("La conexión no está abierta.");
            }
            SqliteCommand comando = new SqliteCommand(this.CommandText, this.Connection.sqlite);
            foreach (OleDbParameter parametro in this.parametros)
            {
                SqliteParameter sqlite = new SqliteParameter();
                sqlite.SourceColumn = parametro.SourceColumn;
                sqlite.Value = parametro.Value;
                comando.Parameters.Add(sqlite);
            }
            return comando;
        }
    }

    public sealed class OleDbDataAdapter
    {
        public OleDbCommand SelectCommand { get; set; }

        public OleDbCommand UpdateCommand { get; set; }

        public int Fill(DataTable dataTable)
        {
            return Ejecutar(this.SelectCommand, delegate(SqliteDataAdapter adaptador, SqliteCommand comando)
            {
                adaptador.SelectCommand = comando;
                return adaptador.Fill(dataTable);
            });
        }

        public int Update(DataTable dataTable)
        {
            return Ejecutar(this.UpdateCommand, delegate(SqliteDataAdapter adaptador, SqliteCommand comando)
            {
                adaptador.UpdateCommand = comando;
                return adaptador.Update(dataTable);
            });
        }

        // Como un DataAdapter de ADO.NET, abre la conexión si está cerrada y la deja como estaba.
        private static int Ejecutar(OleDbCommand orden, Func<SqliteDataAdapter, SqliteCommand, int> accion)
        {
            bool abrir = orden.Connection.State != ConnectionState.Open;
            if (abrir)
            {
                orden.Connection.Open();
            }
            try
            {
                using (SqliteCommand comando = orden.ParaSqlite())
                using (SqliteDataAdapter adaptador = new SqliteDataAdapter())
                {
                    return accion(adaptador, comando);
                }
            }
            finally
            {
                if (abrir)
                {
                    orden.Connection.Close();
                }
            }
        }
    }
}
