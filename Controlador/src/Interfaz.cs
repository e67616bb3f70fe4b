/*
 * Builds the OLE DB connection string that every adapter uses, and gives grids a shared look.
 */
using System;
using System.Windows.Forms;

namespace Controlador
{
    public class Interfaz
    {
        public static string GetURLBBDD(string cadena_actual)
        {
            // When the running program sits under the 32-bit Program Files folder, the database is
            // read from cavidace\cavidace.mdb under the user's roaming application data; otherwise
            // the given string is kept.
            if (AppDomain.CurrentDomain.BaseDirectory.Contains(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86)))
            {
                return (Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\cavidace\\cavidace.mdb");
            }
            else
            {
                return cadena_actual;
            }
        }

        public static string GetURLBBDDProduccion()
        {
            return (Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\cavidace\\cavidace.mdb");
        }

        public static string GetCadenaConexion(string cadena_actual)
        {
            var urlbbdd = Interfaz.GetURLBBDD(cadena_actual);
            // A value containing Provider is taken as a complete connection string, while a bare
            // path is wrapped in a Jet 4.0 string.
            if (urlbbdd.Contains("Provider"))
            {
                return urlbbdd;
            }
            else
            {
                return
                    "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + urlbbdd + ";Persist Security Info=True";
            }
        }

        public static void ConfiguraGRD(DataGridView grd)
        {
            DataGridViewCellStyle estiloAlterno = new DataGridViewCellStyle();

            // color que nos parece agradable
            estiloAlterno.BackColor = System.Drawing.SystemColors.ControlLight;
            // RowTemplate shapes only rows created after it is set.
            grd.RowTemplate.Height = 30;
            grd.AllowUserToResizeRows = false;
            grd.AlternatingRowsDefaultCellStyle = estiloAlterno;
        }
    }
}
