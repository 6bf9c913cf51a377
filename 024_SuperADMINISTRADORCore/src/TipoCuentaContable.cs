/*
 * Stores one TipoCuentaContable entry as an Id, an int Clave and a Nombre, all serialized, and
 * offers ListaTipoCuentaContable as an observable collection of them. Id and Clave are separate
 * numbers. Nothing here keeps them unique or related, and Nombre may be null.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class TipoCuentaContable
    {
        #region Miembros
        private int _id;
        private int _clave;
        private string _nombre;
        #endregion

        #region Constructor
        public TipoCuentaContable()
        { }
        #endregion

        #region Propiedades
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
        #endregion

    }

    public class ListaTipoCuentaContable : ObservableCollection<TipoCuentaContable>
    {
        public ListaTipoCuentaContable()
            : base()
        { }
    }
}
