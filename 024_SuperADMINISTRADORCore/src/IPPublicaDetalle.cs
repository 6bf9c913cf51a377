/*
 * Describes a named public IP entry with an id, key, name and address text, optionally tied to a
 * TableroUtileria, plus ListaIPPublicaDetalle, an observable collection of entries. Only the first
 * four properties are data-contract members.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class IPPublicaDetalle
    {
        #region Constructores
        public IPPublicaDetalle() {

        }
        #endregion

        #region Propiedades

        private int _id;
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _clave;
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        private string _nombre;
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        /// <summary>
        /// Held as a string with no parsing or format check.
        /// </summary>
        private string _ip;
        [DataMember]
        public string IP
        {
            get { return _ip; }
            set { _ip = value; }
        }
        /// <summary>
        /// Without DataMember this reference is not serialized, so it is null in any copy produced
        /// by data-contract deserialization.
        /// </summary>
        private TableroUtileria _tableroUtileria;
        public TableroUtileria TableroUtileria
        {
            get { return _tableroUtileria; }
            set { _tableroUtileria = value; }
        }

        #endregion
    }

    //Lista
    public class ListaIPPublicaDetalle : ObservableCollection<IPPublicaDetalle>
    {
        #region Constructores
        /// <summary>
        /// Explicit empty constructor that behaves like the default one.
        /// </summary>
        public ListaIPPublicaDetalle()
        { }
        #endregion
    }
}
