/*
 * Checks an RFC string by its length alone.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace VelleLio.Silverlight.Controls.Servicios
{
    public class ValidarRFC
    {
        public ValidarRFC()
        {
        }

        /// <summary>
        /// Returns true only for lengths 12 or 13, so "ABC" gives false; characters are not
        /// checked, and a null argument throws on Length.
        /// </summary>
        public bool Validar(string RFC)
        {
            switch (RFC.Length)
            {
                case 12:
                    break;
                case 13:
                    break;
                default:
                    return false;
            }
            return true;
        }

    }
}
