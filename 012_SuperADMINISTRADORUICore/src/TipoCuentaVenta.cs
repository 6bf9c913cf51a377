/*
 * Bindable sales account type with an Id, an integer Clave and a Nombre, each setter raising a
 * change notification under its own name. ListaTipoCuentaVenta is an observable list of them.
 */
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;


namespace SuperADMINISTRADOR.UI.Core
{

    public class TipoCuentaVenta : PropertyChange
    {
        private int _id;
        private int _clave;
        private string _nombre;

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
        /// Clave is an int here, unlike the string Clave on ArticuloProveedor.
        /// </summary>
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
    public class ListaTipoCuentaVenta : ObservableCollection<TipoCuentaVenta>
    {
    }
}
