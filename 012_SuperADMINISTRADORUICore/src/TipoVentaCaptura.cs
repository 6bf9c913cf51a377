/*
 * Holds one TipoVentaCaptura as a bindable Id, Clave and Nombre, each setter storing the value and
 * calling RaisePropertyChange with the property name; with no constructor the ints start at zero
 * and Nombre at null.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class TipoVentaCaptura : PropertyChange 
    {
        private int _id;
        public int Id
        {
            set 
            {
                this._id = value;
                RaisePropertyChange("Id");
            }
            get { return this._id; }
        }

        private int _clave;
        public int Clave
        {
            set 
            {
                this._clave = value;
                RaisePropertyChange("Clave");
            }
            get { return this._clave; }
        }

        private string _nombre;
        public string Nombre
        {
            set
            {
                this._nombre = value;
                RaisePropertyChange("Nombre");
            }
            get { return this._nombre; }
        }
    }

    /// <summary>
    /// An ObservableCollection of TipoVentaCaptura with no members of its own, usable as a list
    /// binding source.
    /// </summary>
    public class ListaTipoVentaCaptura : System.Collections.ObjectModel.ObservableCollection<TipoVentaCaptura>
    { 
    
    }
}
