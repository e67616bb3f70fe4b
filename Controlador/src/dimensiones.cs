/*
 * Wraps one dimension row and lists dimension and question ids. The id constructor loads the row
 * into datos, which GetID, GetNombre, GetColor, GetNum and GetIDsPreguntas read; after the
 * parameterless constructor datos stays null and those calls throw. Each adapter's connection
 * string goes through Interfaz.GetCadenaConexion.
 */
namespace Controlador
{
    public class Dimensiones
    {
        private dsDimensiones.dimensionesRow datos;
        private dsDimensionesTableAdapters.dimensionesTableAdapter q;
        private int iddimension;
        
		public Dimensiones()
		{
			q = new dsDimensionesTableAdapters.dimensionesTableAdapter();
            q.Connection.ConnectionString = Interfaz.GetCadenaConexion(q.Connection.ConnectionString);
        }

        public Dimensiones(int id)
        {
            iddimension = id;
            q = new dsDimensionesTableAdapters.dimensionesTableAdapter();
            q.Connection.ConnectionString = Interfaz.GetCadenaConexion(q.Connection.ConnectionString);
            // Only the first matching row is kept; with no match the indexer throws, and since
            // nothing here catches it, the constructor fails.
            datos = q.GetDataByID(iddimension)[0];
        }

        public int GetID()
        {
            return datos.id;
        }

        public string GetNombre()
        {
            return datos.nombre;
        }

        public string GetColor()
        {
            return datos.color;
        }

        public double GetNum()
        {
            return datos.num;
        }

        public int[] GetIDsPreguntas()
        {
            // This local adapter shadows the field q and queries questions by datos.id, so datos
            // must already be loaded.
            dsPreguntasTableAdapters.preguntasTableAdapter q = new dsPreguntasTableAdapters.preguntasTableAdapter();
            q.Connection.ConnectionString = Interfaz.GetCadenaConexion(q.Connection.ConnectionString);
            dsPreguntas.preguntasDataTable p = q.GetDataByIDDimension(datos.id);

            if (p.Count != 0)
            {
                int[] datosI = new int[p.Count];
                for (int i = 0; i < p.Count; i++)
                {
                    datosI[i] = p[i].id;
                }

                return datosI;
            }

            // An empty result still gives a one-element array, {-1}, so callers must test for that
            // value rather than for length zero.
            return new int[] { -1 };
        }

        public int[] GetIDsDimension()
        {
            dsDimensionesTableAdapters.dimensionesTableAdapter q = new dsDimensionesTableAdapters.dimensionesTableAdapter();
            q.Connection.ConnectionString = Interfaz.GetCadenaConexion(q.Connection.ConnectionString);
            dsDimensiones.dimensionesDataTable p = q.GetData();

            if (p.Count != 0)
            {
                int[] datosI = new int[p.Count];
                for (int i = 0; i < p.Count; i++)
                {
                    datosI[i] = p[i].id;
                }

                return datosI;
            }

            return new int[] { -1 };
        }

        public dsDimensiones.dimensionesDataTable GetDimensiones()
        {
            // Runs a fresh query on the field adapter at each call and ignores datos, so it also
            // works after the parameterless constructor.
            return q.GetData();
        }
    }
}
