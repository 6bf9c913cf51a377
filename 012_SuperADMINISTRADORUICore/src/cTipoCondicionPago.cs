/*
 * Defines TipoCondicionPago, a bindable Id, Clave and Nombre entry. Also defines
 * ListaTipoCondicionPago, an ObservableCollection of them with only a parameterless constructor.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class TipoCondicionPago : PropertyChange
    {
        private int _id;
        private int _clave;
        private string _nombre;

        public TipoCondicionPago()
        {
        }
        /// <summary>
        /// Each setter assigns first and then calls RaisePropertyChange, so a listener reading the
        /// property sees the new value; it fires even when the value is unchanged.
        /// </summary>
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public int Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        public string Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }
    }

    public class ListaTipoCondicionPago : System.Collections.ObjectModel.ObservableCollection<TipoCondicionPago>
    {
        public ListaTipoCondicionPago()
        { }
    }
}
