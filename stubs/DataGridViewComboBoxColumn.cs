// SUSTITUTO de DataGridViewComboBoxColumn de Windows Forms, para Mono: allí la celda no traduce el
// valor al texto de DisplayMember ni el texto elegido al valor: pinta y da como FormattedValue el
// valor mismo ("4" en lugar de "Siempre"), y lo elegido en la lista no llega a la fila. Esta
// columna, con el mismo nombre, usa celdas que buscan en los elementos de su DataSource por
// ValueMember y DisplayMember, en los dos sentidos, como en .NET Framework.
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
            protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
                TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
            {
                return this.Traducir(value, this.ValueMember, this.DisplayMember)
                    ?? base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
            }

            public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
                TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
            {
                return this.Traducir(formattedValue, this.DisplayMember, this.ValueMember)
                    ?? base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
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
