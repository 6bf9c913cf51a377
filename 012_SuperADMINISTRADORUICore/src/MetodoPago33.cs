/*
 * Holds one payment-method catalog entry with Id, Clave and Nombre. Each setter stores the value
 * and passes the property name to the inherited RaisePropertyChange. ListaMetodoPago33 keeps such
 * entries in an ObservableCollection that reports additions and removals.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.UI.Core
{
    public class MetodoPago33 : PropertyChange
    {
        private int _id;
        private int _clave;
        private string _nombre;
        [DataMember()]
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }
        [DataMember()]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }
        [DataMember()]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }

    }
    /// <summary>
    /// Clase para una lista de MetodoPago33
    /// </summary>
    public class ListaMetodoPago33 : ObservableCollection<MetodoPago33> { }
}
