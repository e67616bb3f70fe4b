/*
 * Typed dataset of the escalas table, plus the adapter that reads, inserts, updates and deletes
 * its rows. Fill loads a table the caller owns, ordered by Id and cleared first while
 * ClearBeforeFill is true. The GetData methods each return a new table. The writes go through
 * Ejecutar and return the number of rows affected.
 */
using System;
using System.Data;

namespace Controlador
{
    /// <summary>
    /// DataSet tipado de las escalas: cada escala es una evaluación de una persona.
    /// </summary>
    public class dsEscalas : DataSet
    {
        public dsEscalas()
        {
            this.DataSetName = "dsEscalas";
            this.Tables.Add(new escalasDataTable());
        }

        public escalasDataTable escalas
        {
            get { return (escalasDataTable)this.Tables["escalas"]; }
        }

        public class escalasDataTable : TablaTipada<escalasRow>
        {
            public escalasDataTable() : base("escalas", b => new escalasRow(b))
            {
                this.Columns.Add("Id", typeof(int));
                this.Columns.Add("fecha", typeof(DateTime));
                this.Columns.Add("nombre", typeof(string));
                this.Columns.Add("nombre_persona", typeof(string));
            }
        }

        public class escalasRow : DataRow
        {
            internal escalasRow(DataRowBuilder rb) : base(rb)
            {
            }

            public int Id
            {
                get { return (int)this["Id"]; }
            }

            public DateTime fecha
            {
                // Throws InvalidCastException when fecha is NULL, which is what a row saved with a
                // null date holds.
                get { return (DateTime)this["fecha"]; }
            }

            public string nombre
            {
                get { return (string)this["nombre"]; }
            }

            public string nombre_persona
            {
                get { return (string)this["nombre_persona"]; }
            }
        }
    }
}

namespace Controlador.dsEscalasTableAdapters
{
    public class escalasTableAdapter : AdaptadorTabla
    {
        private const string Columnas = "SELECT Id, fecha, nombre, nombre_persona FROM escalas";

        public int Fill(dsEscalas.escalasDataTable dataTable)
        {
            return this.Llenar(dataTable, Columnas + " ORDER BY Id");
        }

        public dsEscalas.escalasDataTable GetDataByID(int Id)
        {
            return this.Obtener(new dsEscalas.escalasDataTable(), Columnas + " WHERE (Id = ?)", Id);
        }

        public dsEscalas.escalasDataTable GetDataByLastID()
        {
            // The subquery picks the highest Id. The table therefore holds the row with the
            // largest Id, or no row when escalas is empty.
            return this.Obtener(new dsEscalas.escalasDataTable(),
                Columnas + " WHERE (Id = (SELECT MAX(Id) FROM escalas))");
        }

        public int Insertar(DateTime? fecha, string nombre, string nombre_persona)
        {
            // Fecha types the date as an Access date and turns null into DBNull; null names are
            // sent as DBNull by Comando.
            return this.Ejecutar("INSERT INTO escalas (fecha, nombre, nombre_persona) VALUES (?, ?, ?)",
                Fecha(fecha), nombre, nombre_persona);
        }

        public int Actualizar(DateTime? fecha, string nombre, string nombre_persona, int Id)
        {
            // Id goes last because its ? is last in the statement; changing the order would write
            // the values into the wrong columns.
            return this.Ejecutar("UPDATE escalas SET fecha = ?, nombre = ?, nombre_persona = ? WHERE (Id = ?)",
                Fecha(fecha), nombre, nombre_persona, Id);
        }

        public int Eliminar(int Id)
        {
            return this.Ejecutar("DELETE FROM escalas WHERE (Id = ?)", Id);
        }
    }
}
