/*
 * Holds an integer id, a key and a name for one record, plus a bindable list of such records. Each
 * setter stores the value first and then passes its own property name to RaisePropertyChange from
 * the PropertyChange base, so listeners read the new value.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.UI.Core
{
    public class EfectoCFD : PropertyChange 
    {
        private int _id;
        private string _clave;
        private string _nombre;

        #region Propiedades
        [DataMember]
        public int Id
        {
            get { return _id; }
            set 
            {
                _id = value;
                this.RaisePropertyChange("Id");
            }
        }

        [DataMember]
        public string Clave
        {
            get { return _clave; }
            set 
            {
                _clave = value;
                this.RaisePropertyChange("Clave");
            }
        }

        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set 
            {
                _nombre = value;
                this.RaisePropertyChange("Nombre");
            }
        }
        #endregion
    }

    /// <summary>
    /// Gives a named, non-generic collection type. ObservableCollection raises CollectionChanged on
    /// add, remove, replace and clear.
    /// </summary>
    public class ListaEfectoCFD : ObservableCollection<EfectoCFD>
    {
        public ListaEfectoCFD()
        {}
    }
}
