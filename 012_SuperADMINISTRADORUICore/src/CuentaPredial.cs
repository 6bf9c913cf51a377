/*
 * Plain holder for a single Numero string, with no base class and no change notification.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class CuentaPredial
    {
        private string _numero;

        public string Numero
        {
            get { return _numero; }
            set { _numero = value; }
        }
    }
}
