/*
 * Defines TipoCajaChicaTipo, a serializable catalog entry of Id, Clave and Nombre with plain
 * get/set properties, and ListaTipoCajaChicaTipo, an ObservableCollection of these entries that
 * raises change events as entries are added or removed.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class TipoCajaChicaTipo
    {
        private int _id;
        private int _clave;
        private string _nombre;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
    }

    public class ListaTipoCajaChicaTipo : ObservableCollection<TipoCajaChicaTipo>
    {
    }

}
