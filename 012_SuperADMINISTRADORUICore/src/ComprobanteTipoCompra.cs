/*
 * Bindable lookup entry with an id, a numeric key and a name, each setter raising a change
 * notification named after its property.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ComprobanteTipoCompra : PropertyChange
    {
        private int _id;
        private int _clave;
        private string _nombre;

        public int Id { get { return _id; } set { _id = value; RaisePropertyChange("Id"); } }
        public int Clave { get { return _clave; } set { _clave = value; RaisePropertyChange("Clave"); } }
        public string Nombre { get { return _nombre; } set { _nombre = value; RaisePropertyChange("Nombre"); } }

        public ComprobanteTipoCompra()
        {
        }

        public ComprobanteTipoCompra(int id)
        {
            // Assigning through the property rather than the field raises the Id notification
            // during construction.
            Id = id;
        }
    }

    public class ListaComprobanteTipoCompra : ObservableCollection<ComprobanteTipoCompra>
    {
    }
}
