using System;
using System.Windows.Media;

namespace VelleLio.Silverlight.Base
{
    public static class UtileriasControles
    {
        /// <summary>
        /// Método para cambiar el color de fondo de un control dependiendo si contiene o no el foco.
        /// </summary>
        /// <param name="control">Control que cambiará su color de background.</param>
        /// <param name="focus">Indica si el control contiene el focus</param>
        public static void AplicarColorFondo(Object control, Boolean focus)
        {
            if (focus)
            {
                Byte r = (System.Convert.ToByte("FB", 16));
                Byte g = (System.Convert.ToByte("FB", 16));
                Byte b = (System.Convert.ToByte("BF", 16));

                // r is passed for both alpha and red, so the colour is FB,FB,FB,BF as alpha, red,
                // green, blue: fully opaque is not reached (alpha 251) and the tone is light
                // yellow.
                Color myColor = Color.FromArgb(r, r, g, b);
                control.GetType().GetProperty("BackGround").SetValue(control, new SolidColorBrush(myColor), null);
            }
            else
                control.GetType().GetProperty("BackGround").SetValue(control, new SolidColorBrush(Colors.White), null);
        }
    }
    public static class Etiquetas
    {
        public static string TextoBusy { get { return "Un momento..."; } }
        public static string TextoBotonAceptar { get { return "Aceptar datos."; } }
        public static string TextoBotonCancelar { get { return "Cancelar modificaciones."; } }
    }
}
