/*
 * Pairs a control identifier with its help text as two plain string properties.
 */
namespace VelleLio.Silverlight.Controls.Core
{
    public class ControlAyuda
    {
        private string _idControl;
        private string _ayudaControl;

        public string IdControl
        {
            get { return _idControl; }
            set { _idControl = value; }
        }

        public string AyudaControl
        {
            get { return _ayudaControl; }
            set { _ayudaControl = value; }
        }
    }
}
