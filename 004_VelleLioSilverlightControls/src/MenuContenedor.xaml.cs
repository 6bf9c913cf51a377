/*
 * A StackPanel whose layout comes from its markup through InitializeComponent, and which carries a
 * plain Nombre string with no validation or change notification.
 */
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;

namespace VelleLio.Silverlight.Controls
{
    public partial class MenuContenedor : StackPanel
    {
        private string _nombre;

        #region Constructor y Propiedades
        public MenuContenedor()
        {
            InitializeComponent();
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        #endregion
    }
}
