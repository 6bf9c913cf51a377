/*
 * Defines MetodoPagoSAT, a bindable Id, Clave and Nombre entry whose setters assign and then call
 * RaisePropertyChange. Also defines ListaMetodoPagoSAT, an ObservableCollection of them.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class MetodoPagoSAT : PropertyChange
    {
        private int _id;
        private string _clave;
        private string _nombre;

        public MetodoPagoSAT()
        {
        }
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        /// <summary>
        /// Clave is a string here, not an int as in TipoCondicionPago, so codes keep any leading
        /// zeros or letters.
        /// </summary>
        public string Clave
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

    public class ListaMetodoPagoSAT : ObservableCollection<MetodoPagoSAT>
    {
        public ListaMetodoPagoSAT()
        { }
    }
}
