using System.Globalization;

namespace SuperADMINISTRADOR.Web.CFD.Api
{
    public partial class Services
    {
        /// <summary>
        /// Whether the text reads as a number (like Visual Basic's IsNumeric for strings).
        /// </summary>
        private static bool IsNumeric(string valor)
        {
            double numero;
            return double.TryParse(valor, NumberStyles.Any, CultureInfo.CurrentCulture, out numero);
        }
    }
}
