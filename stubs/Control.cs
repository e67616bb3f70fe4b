// SUSTITUTO de Control.LogicalToDeviceUnits(int), de Windows Forms de .NET Framework 4.7, que el
// Windows Forms de Mono no tiene (MissingMethodException). Como el original, pasa una medida en
// unidades lógicas (96 ppp) a píxeles, con la resolución de la pantalla.
using System.Drawing;

namespace System.Windows.Forms
{
    internal static class ControlUnidades
    {
        public static int LogicalToDeviceUnits(this Control control, int value)
        {
            using (Graphics pantalla = Graphics.FromHwnd(IntPtr.Zero))
            {
                return (int)Math.Round(value * pantalla.DpiX / 96f);
            }
        }
    }
}
