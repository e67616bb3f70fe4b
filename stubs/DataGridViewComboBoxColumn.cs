// SUSTITUTO de DataGridViewComboBoxColumn de Windows Forms, para Mono: allí la celda no traduce el
// valor al texto de DisplayMember ni el texto elegido al valor: pinta y da como FormattedValue el
// valor mismo ("4" en lugar de "Siempre", "-1" sin respuesta), y lo elegido en la lista no llega a
// la fila; además la lista se abre en su primer elemento, o en el último elegido, y al salir de la
// celda sin elegir nada se guarda lo que la lista muestra. Esta columna, con el mismo nombre, usa
// celdas que, como en .NET Framework, buscan en los elementos de su DataSource por ValueMember y
// DisplayMember, en los dos sentidos, pintan vacío un valor que no está en la lista, abren la lista
// en el valor de la celda y, si no se elige nada, lo dejan como estaba.
extern alias WinFormsMono;
using System.Collections;
using System.ComponentModel;

namespace System.Windows.Forms
{
    internal class DataGridViewComboBoxColumn : WinFormsMono::System.Windows.Forms.DataGridViewComboBoxColumn
    {
        public DataGridViewComboBoxColumn()
        {
            this.CellTemplate = new CeldaCombo();
        }

        private class CeldaCombo : DataGridViewComboBoxCell
        {
            // Un valor que no está en la lista (-1, sin responder) se pinta vacío.
            protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
                TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
            {
                return this.Traducir(value, this.ValueMember, this.DisplayMember)
                    ?? base.GetFormattedValue(null, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
            }

            // Un texto que no está en la lista (nada elegido) deja el valor de la celda.
            public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
                TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
            {
                return this.Traducir(formattedValue, this.DisplayMember, this.ValueMember) ?? this.Value;
            }

            // La lista se abre en la respuesta de la celda, o sin ninguna elegida; una lista enlazada
            // a su DataSource no hace caso del primer -1, por eso se pone dos veces.
            public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
            {
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
                ComboBox lista = (ComboBox)this.DataGridView.EditingControl;
                int indice = lista.FindStringExact(initialFormattedValue as string);
                lista.SelectedIndex = indice;
                lista.SelectedIndex = indice;
            }

            // La propiedad 'hacia' del elemento de la lista cuya propiedad 'desde' vale 'clave'.
            private object Traducir(object clave, string desde, string hacia)
            {
                foreach (object elemento in (IEnumerable)ListBindingHelper.GetList(this.DataSource) ?? this.Items)
                {
                    PropertyDescriptorCollection propiedades = TypeDescriptor.GetProperties(elemento);
                    if (object.Equals(propiedades[desde].GetValue(elemento), clave))
                    {
                        return propiedades[hacia].GetValue(elemento);
                    }
                }
                return null;
            }
        }
    }
}
