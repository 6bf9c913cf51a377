/*
 * Defines TipoPagoRet, a record with an int id, a text key and a name, serialized through its
 * [DataMember] properties. ListaTipoPagoRet is an ObservableCollection of these records that
 * raises change notifications as items are added or removed.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;
using System.Xml.Serialization;


namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public  class TipoPagoRet
    {
        #region Constructors
        public TipoPagoRet() { }
        #endregion

        #region Declaracion de variables

        int _id;
        [DataMember]
        public int Id
        {
            get { return this._id; }
            set { this._id = value; }
        }
        /// <summary>
        /// Clave is a string here, not an int.
        /// </summary>
        string _clave;
        [DataMember]
        public string Clave
        {
            get { return this._clave; }
            set { this._clave = value; }
        }

        string _nombre;
        [DataMember]
        public string Nombre
        {
            get { return this._nombre; }
            set { this._nombre = value; }
        }

#endregion
    }
    public class ListaTipoPagoRet : ObservableCollection<TipoPagoRet> {}
}
