/*
 * Drives the real forms from a main window, and xUnit gives each test a new instance with its own
 * window, which Dispose releases. Helpers fetch the single open MDI child of a type, find controls
 * by name, raise protected grid handlers through reflection, and edit answer cells the way a user
 * would. Respondiendo answers message boxes from a timer while the action is blocked in them, and
 * records each text in mensajes, prefixed when a frmEsperando is open. The tests then assert on
 * those texts and on the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Controlador;
using Windows;
using Xunit;

namespace Pruebas
{
    /// <summary>
    /// Los trabajos del programa en ventanas reales (bajo Xvfb), desde la ventana principal.
    /// </summary>
    public class PruebasVentanas : BaseDePruebas, IDisposable
    {
        /// <summary>
        /// Field initializers run before the base constructor has set XDG_CONFIG_HOME, so the
        /// window must not touch the database until Show raises Load.
        /// </summary>
        private readonly frmPrincipal principal = new frmPrincipal();
        private readonly List<string> mensajes = new List<string>();

        public void Dispose()
        {
            this.principal.Dispose();
        }

        [Fact]
        public void La_ventana_principal_abre_con_el_listado_de_escalas()
        {
            NuevaEscala(i => -1, "Escala A");
            this.principal.Show();
            // Pumps pending messages so the listing opened on Load is bound before it is read.
            Application.DoEvents();

            DataGridView grd = Buscar<DataGridView>(this.Hija<frmEscalas>(), "grdEscalas");
            // Column 1 holds the scale name.
            Assert.Equal("Escala A", Assert.Single(grd.Rows.Cast<DataGridViewRow>()).Cells[1].Value);
            // El botón Detalles se ve entero, sin cambiar el tamaño de la ventana.
            Assert.InRange(grd.Columns[3].Width, grd.Rows[0].Cells[3].PreferredSize.Width, int.MaxValue);
        }

        [Fact]
        public void Crear_escala()
        {
            this.principal.Show();
            frmEscalas listado = this.Hija<frmEscalas>();
            Button crear = Buscar<Button>(listado, "cmdGuardar");
            // Con No, la nueva escala aparece en el listado, que empezó vacío, con el botón Detalles entero.
            this.Respondiendo(DialogResult.No, crear.PerformClick);
            DataGridView grd = Buscar<DataGridView>(listado, "grdEscalas");
            // Column 0 holds the id, which is 1 for the first scale.
            Assert.Equal(1, Assert.Single(grd.Rows.Cast<DataGridViewRow>()).Cells[0].Value);
            Assert.InRange(grd.Columns[3].Width, grd.Rows[0].Cells[3].PreferredSize.Width, int.MaxValue);

            this.Respondiendo(DialogResult.Yes, crear.PerformClick);
            // mensajes covers both clicks, so its two entries are the No run's and this one's,
            // each shown while frmEsperando was open.
            Assert.All(this.mensajes, m => Assert.StartsWith("frmEsperando: Escala introducida con éxito", m));
            Assert.Equal(2, this.mensajes.Count);
            // The Yes run stored scale 2 with today's date and 64 unanswered items, and left a
            // single frmEscala open.
            Escala escala = new Escala(2);
            Assert.Equal(DateTime.Today, escala.GetFecha().Date);
            var sinResponder = new Controlador.dsResultadosItemTableAdapters.resultados_sin_responderTableAdapter();
            // The adapter must get the same connection string the forms use, or it would not read
            // this test's database.
            sinResponder.Connection.ConnectionString = Interfaz.GetCadenaConexion("");
            Assert.Equal(64, sinResponder.GetData(2).Count);
            Assert.Single(this.principal.MdiChildren.OfType<frmEscala>());

            // Si falla la inserción de un ítem, la escala no se da de alta.
            this.principal.MainMenuStrip.Items[0].PerformClick();
            // The trigger aborts halfway through the 64 item inserts. The failure message is
            // expected, and no scale 3 may remain.
            Sql("CREATE TRIGGER fallo BEFORE INSERT ON resultados_item WHEN NEW.idpregunta = 40 BEGIN SELECT RAISE(ABORT, 'fallo'); END");
            this.Respondiendo(DialogResult.OK, Buscar<Button>(this.Hija<frmEscalas>(), "cmdGuardar").PerformClick);
            Assert.Equal("frmEsperando: No se ha podido dar de alta la escala", this.mensajes.Last());
            Assert.ThrowsAny<Exception>(() => new Escala(3));
        }

        [Fact]
        public void Responder_los_items_de_las_dimensiones()
        {
            int id = NuevaEscala(i => -1, "Escala A");
            this.principal.Show();
            // Column 3 is the Detalles button, which opens frmEscala for that row.
            Clic(Buscar<DataGridView>(this.Hija<frmEscalas>(), "grdEscalas"), 0, 3);
            Buscar<Button>(this.Hija<frmEscala>(), "cmdResponder").PerformClick();
            frmDimension dimension = this.Hija<frmDimension>();
            DataGridView grd = Buscar<DataGridView>(dimension, "grdEscalas");
            // On the first dimension the previous button leads back to the scale details, hence
            // its caption.
            Assert.Equal("DETALLES DE LA ESCALA", Buscar<Button>(dimension, "cmdAnterior").Text);

            // Nunca en los 8 ítems: sólo puntúan los invertidos 3 y 6, con 3 cada uno.
            for (int fila = 0; fila < 8; fila++)
            {
                Elegir(grd, fila, "Nunca");
            }
            // The test raises the grid's Click before reading the total, which must be 6 because
            // only the reversed items 3 and 6 score.
            Invocar(grd, "OnClick", EventArgs.Empty);
            Assert.Equal("6", Buscar<TextBox>(dimension, "txtDirectaTotal").Text);
            this.Respondiendo(DialogResult.OK, Buscar<Button>(dimension, "cmdGuardar").PerformClick);
            Assert.Equal("Se han actualizado los datos con éxito", this.mensajes.Single());
            Assert.Equal(6, Puntuaciones.GetPuntuacionDirectaTotal(id, 1));

            // Moving to dimension 2 shows item 9 in column 1 of its first row.
            Buscar<Button>(dimension, "cmdSiguiente").PerformClick();
            Assert.Equal("Dimensión 2", Buscar<Label>(dimension, "lblDimension").Text);
            Assert.Equal(9, grd.Rows[0].Cells[1].Value);
            Elegir(grd, 1, "Siempre");
            // Entrar en la celda de un ítem sin responder y salir sin elegir lo deja así, y vacía.
            Elegir(grd, 0, null);
            // Leaving an unanswered cell without choosing keeps -1 and formats it as empty.
            Assert.Equal(new object[] { -1, "" }, new[] { grd.Rows[0].Cells[4].Value, grd.Rows[0].Cells[4].FormattedValue });
            // Si no se puede guardar, se sigue en la dimensión con las respuestas dadas.
            Sql("CREATE TRIGGER fallo BEFORE UPDATE ON resultados_item BEGIN SELECT RAISE(ABORT, 'base bloqueada'); END");
            // The update trigger makes the save fail. The message ends with the database error,
            // and the form stays on dimension 2 with the Siempre answer (4) still in the grid.
            this.Respondiendo(DialogResult.OK, Buscar<Button>(dimension, "cmdSiguiente").PerformClick);
            Assert.EndsWith("base bloqueada", this.mensajes.Last());
            Assert.Equal("Dimensión 2", Buscar<Label>(dimension, "lblDimension").Text);
            Assert.Equal(4, grd.Rows[1].Cells[4].Value);
            Sql("DROP TRIGGER fallo");
            // With the trigger dropped, going back saves dimension 2, whose total is 3 from the
            // single Siempre on item 10.
            Buscar<Button>(dimension, "cmdAnterior").PerformClick();
            Assert.Equal("Dimensión 1", Buscar<Label>(dimension, "lblDimension").Text);
            Assert.Equal("6", Buscar<TextBox>(dimension, "txtDirectaTotal").Text);
            Assert.Equal(3, Puntuaciones.GetPuntuacionDirectaTotal(id, 2));

            Elegir(grd, 0, "Siempre");
            Elegir(grd, 1, null);
            // The cell keeps the earlier Nunca (1) when left without a choice.
            Assert.Equal(1, grd.Rows[1].Cells[4].Value);
            // Closing with unsaved changes asks whether to save. Yes stores Siempre on item 1, so
            // 3 + 3 + 3 = 9.
            this.Respondiendo(DialogResult.Yes, dimension.Close);
            Assert.Equal("¿Desea guardar los cambios efectuados?", this.mensajes.Last());
            Assert.Equal(9, Puntuaciones.GetPuntuacionDirectaTotal(id, 1));
        }

        [Fact]
        public void Detalles_de_la_escala()
        {
            NuevaEscala(i => -1, "Escala A");
            this.principal.Show();
            Clic(Buscar<DataGridView>(this.Hija<frmEscalas>(), "grdEscalas"), 0, 3);
            frmEscala detalles = this.Hija<frmEscala>();
            TextBox nombre = Buscar<TextBox>(detalles, "txtNombre");
            Assert.Equal("Escala A", nombre.Text);
            // NuevaEscala stamps DateTime.Today, which the picker shows.
            Assert.Equal(DateTime.Today, Buscar<DateTimePicker>(detalles, "dtpFecha").Value);

            nombre.Text = "Escala B";
            Buscar<TextBox>(detalles, "txtNombrePersona").Text = "Persona B";
            this.Respondiendo(DialogResult.OK, Buscar<Button>(detalles, "cmdGuardar").PerformClick);
            Assert.Equal("Se han guardado los datos de la escala", this.mensajes.Single());
            Assert.Equal("Persona B", new Escala(1).GetNombrePersona());

            // Reopening the listing from the menu must show the renamed scale.
            this.principal.MainMenuStrip.Items[0].PerformClick();
            Assert.Equal("Escala B", Buscar<DataGridView>(this.Hija<frmEscalas>(), "grdEscalas").Rows[0].Cells[1].Value);
        }

        [Fact]
        public void Resultados_de_la_escala()
        {
            // The first scale leaves item 64 unanswered. The second uses the cycling answers whose
            // scores PruebasPuntuaciones checks: a sum of 79, an index of 99 and a percentile of
            // 49.
            NuevaEscala(i => i == 64 ? -1 : 4);
            NuevaEscala(i => (i - 1) % 4 + 1);
            this.principal.Show();
            DataGridView lista = Buscar<DataGridView>(this.Hija<frmEscalas>(), "grdEscalas");
            // Column 4 asks for results. For the incomplete first scale a message appears and no
            // results window opens.
            this.Respondiendo(DialogResult.OK, () => Clic(lista, 0, 4));
            Assert.Equal("La escala seleccionada tiene ítems sin responder", this.mensajes.Single());
            Assert.Empty(this.principal.MdiChildren.OfType<frmResultados>());

            Clic(lista, 1, 4);
            frmResultados resultados = this.Hija<frmResultados>();
            DataGridView grd = Buscar<DataGridView>(resultados, "grdResultados");
            Assert.Equal(8, grd.Rows.Count);
            // The last row is dimension 8, with raw 11, standard 9 and percentile 44.
            Assert.Equal(new object[] { "Dimensión 8", 11, 9, 44 }, grd.Rows[7].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            Assert.Equal("79", Buscar<TextBox>(resultados, "txtSuma").Text);
            Assert.Equal("99", Buscar<TextBox>(resultados, "txtIndice").Text);
            Assert.Equal("49", Buscar<TextBox>(resultados, "txtPercentil").Text);

            // Desde la última dimensión, el botón siguiente guarda el último ítem respondido y lleva
            // a los resultados.
            resultados.Close();
            this.principal.MainMenuStrip.Items[0].PerformClick();
            Clic(Buscar<DataGridView>(this.Hija<frmEscalas>(), "grdEscalas"), 0, 3);
            Buscar<Button>(this.Hija<frmEscala>(), "cmdResponder").PerformClick();
            Button siguiente = Buscar<Button>(this.Hija<frmDimension>(), "cmdSiguiente");
            // Como el clic del usuario, cada pulsación lleva el foco al botón.
            for (int i = 0; i < 7; i++)
            {
                // Seven presses reach the eighth dimension, where the next button's caption
                // changes to the results one.
                siguiente.Select();
                siguiente.PerformClick();
            }
            Assert.Equal("RESULTADOS DE LA ESCALA", siguiente.Text);
            // Row 7 of dimension 8 is item 64, the one left unanswered. Cancel answers any box,
            // and the results of the now complete scale show a sum of 103.
            Elegir(Buscar<DataGridView>(this.Hija<frmDimension>(), "grdEscalas"), 7, "Siempre");
            this.Respondiendo(DialogResult.Cancel, siguiente.PerformClick);
            Assert.Equal("103", Buscar<TextBox>(this.Hija<frmResultados>(), "txtSuma").Text);
        }

        [Fact]
        public void Eliminar_escala()
        {
            NuevaEscala(i => -1, "Escala A");
            NuevaEscala(i => -1, "Escala B");
            this.principal.Show();
            DataGridView lista = Buscar<DataGridView>(this.Hija<frmEscalas>(), "grdEscalas");
            // Column 5 deletes the row. No keeps both rows, while Yes removes scale 1 and leaves
            // Escala B.
            this.Respondiendo(DialogResult.No, () => Clic(lista, 0, 5));
            Assert.Equal(2, lista.Rows.Count);

            this.Respondiendo(DialogResult.Yes, () => Clic(lista, 0, 5));
            Assert.Equal("¿Desea eliminar la escala", this.mensajes.Last());
            Assert.Equal("Escala B", Assert.Single(lista.Rows.Cast<DataGridViewRow>()).Cells[1].Value);
            Assert.ThrowsAny<Exception>(() => new Escala(1));
        }

        private T Hija<T>() where T : Form
        {
            // Messages are pumped first so that children just opened or closed are settled. Single
            // then fails if there is none or more than one, which also checks that the previous
            // child closed.
            Application.DoEvents();
            return this.principal.MdiChildren.OfType<T>().Single();
        }

        private static T Buscar<T>(Form formulario, string nombre) where T : Control
        {
            // The search covers nested controls, and Single requires exactly one match.
            return (T)formulario.Controls.Find(nombre, true).Single();
        }

        // Como el usuario: entra en la celda de la respuesta, elige en la lista (nada si respuesta
        // es null) y sale de la celda.
        private static void Elegir(DataGridView grd, int fila, string respuesta)
        {
            // Column 4 holds the answer combo. BeginEdit shows its ComboBox, and EndEdit commits
            // the choice back to the cell.
            grd.CurrentCell = grd.Rows[fila].Cells[4];
            grd.BeginEdit(true);
            ComboBox lista = (ComboBox)grd.EditingControl;
            if (respuesta != null)
            {
                lista.SelectedIndex = lista.FindStringExact(respuesta);
            }
            grd.EndEdit();
        }

        private static void Clic(DataGridView grd, int fila, int columna)
        {
            // OnCellClick is protected, so it is raised through reflection. The event arguments
            // take the column first and the row second.
            Invocar(grd, "OnCellClick", new DataGridViewCellEventArgs(columna, fila));
        }

        private static void Invocar(Control control, string metodo, EventArgs argumentos)
        {
            // The overload is chosen by the exact runtime type of the arguments.
            control.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance, null,
                new[] { argumentos.GetType() }, null).Invoke(control, new object[] { argumentos });
        }

        // Ejecuta la acción respondiendo a cada MessageBox que se abra; guarda, de cada uno, las
        // ventanas de espera abiertas y su texto.
        private void Respondiendo(DialogResult respuesta, Action accion)
        {
            // This Timer ticks on the UI thread, and the modal message box's own loop keeps ticks
            // firing, so the handler can answer it. The timer is disposed once the action returns.
            using (Timer temporizador = new Timer())
            {
                temporizador.Interval = 50;
                temporizador.Tick += delegate
                {
                    // Boxes are matched by runtime type name and read from the non-public field
                    // msgbox_text. ToList takes a copy first, because answering a box closes it
                    // while OpenForms is being walked.
                    foreach (Form caja in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        // Records whether a waiting form is open at the moment each box appears.
                        string espera = Application.OpenForms.OfType<frmEsperando>().Any() ? "frmEsperando: " : "";
                        this.mensajes.Add(espera + caja.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(caja));
                        caja.DialogResult = respuesta;
                    }
                };
                temporizador.Start();
                accion();
            }
        }
    }
}
