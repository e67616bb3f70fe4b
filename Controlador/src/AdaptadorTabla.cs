/*
 * Base for every table adapter. It owns one OLE DB connection, created on first use, and turns SQL
 * text with positional ? markers plus a list of values into a command. Llenar and Obtener read
 * rows into a DataTable through a data adapter. Ejecutar runs INSERT, UPDATE or DELETE statements
 * and opens the connection for the call only when it finds it closed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;

namespace Controlador
{
    /// <summary>
    /// Base de los TableAdapters: la conexión OLE DB, que parte de la cadena cavidaceConnectionString
    /// de la configuración, y la ejecución de sus consultas con parámetros posicionales (?).
    /// </summary>
    public abstract class AdaptadorTabla : Component
    {
        private OleDbConnection _connection;
        private bool _clearBeforeFill = true;

        public OleDbConnection Connection
        {
            get
            {
                // Created on first use and then reused, so every command built by the same adapter
                // shares this one connection and its open or closed state.
                if (this._connection == null)
                {
                    this._connection = new OleDbConnection();
                    this._connection.ConnectionString = Properties.Settings.Default.cavidaceConnectionString;
                }
                return this._connection;
            }
        }

        public bool ClearBeforeFill
        {
            get { return this._clearBeforeFill; }
            set { this._clearBeforeFill = value; }
        }

        // Cada valor es un parámetro, en el orden de los ?; un OleDbParameter se pasa tal cual.
        protected OleDbCommand Comando(string sql, object[] valores)
        {
            OleDbCommand comando = new OleDbCommand(sql, this.Connection);
            for (int i = 0; i < valores.Length; i++)
            {
                // OLE DB binds parameters by position, so the names p0, p1 and so on do not
                // matter; only the order of valores must match the ? markers. A null value is sent
                // as DBNull.
                comando.Parameters.Add(valores[i] as OleDbParameter
                    ?? new OleDbParameter("p" + i, valores[i] ?? DBNull.Value));
            }
            return comando;
        }

        protected int Llenar(DataTable tabla, string sql, params object[] valores)
        {
            // Without clearing, Fill appends the new rows to whatever the table already holds.
            if (this.ClearBeforeFill)
            {
                tabla.Clear();
            }
            return this.Rellenar(tabla, sql, valores);
        }

        /// <summary>
        /// Ignores ClearBeforeFill. Callers pass a new empty table and get that same instance back
        /// filled, with no rows when nothing matches.
        /// </summary>
        protected T Obtener<T>(T tabla, string sql, params object[] valores) where T : DataTable
        {
            this.Rellenar(tabla, sql, valores);
            return tabla;
        }

        private int Rellenar(DataTable tabla, string sql, object[] valores)
        {
            OleDbDataAdapter adaptador = new OleDbDataAdapter();
            adaptador.SelectCommand = this.Comando(sql, valores);
            // Fill opens a closed connection itself, closes it again afterwards, and returns the
            // number of rows added.
            return adaptador.Fill(tabla);
        }

        protected int Ejecutar(string sql, params object[] valores)
        {
            OleDbCommand comando = this.Comando(sql, valores);
            // Remembers whether this call opened the connection, so it closes only what it opened.
            // A connection that was already open stays open after the statement. The method
            // returns the number of rows affected.
            bool abrir = this.Connection.State != ConnectionState.Open;
            if (abrir)
            {
                this.Connection.Open();
            }
            try
            {
                return comando.ExecuteNonQuery();
            }
            finally
            {
                if (abrir)
                {
                    this.Connection.Close();
                }
            }
        }

        // Parámetro de fecha con el tipo Date de Access.
        protected static OleDbParameter Fecha(DateTime? fecha)
        {
            OleDbParameter parametro = new OleDbParameter("fecha", OleDbType.Date);
            // A missing date becomes DBNull, which stores NULL in the column.
            parametro.Value = fecha.HasValue ? (object)fecha.Value : DBNull.Value;
            return parametro;
        }
    }
}
