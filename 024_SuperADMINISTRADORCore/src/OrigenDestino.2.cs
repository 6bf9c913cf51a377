/*
 * Defines a small catalog item with Id, Clave and Nombre as a data contract whose three members
 * all serialize. ListaOrigenDestinoTipoCentro is an ObservableCollection of these items that
 * notifies listeners when items are added or removed.
 */
using System.Runtime.Serialization;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class OrigenDestinoTipoCentro
    {
        private int _id;
        private int _clave;
        private string _nombre;

        [DataMember]
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        [DataMember]
        public int Clave
        {
            get
            {
                return _clave;
            }
            set
            {
                _clave = value;
            }
        }

        [DataMember]
        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                _nombre = value;
            }
        }
    }

    /// <summary>
    /// Adds no members; it only names the generic collection type.
    /// </summary>
    public class ListaOrigenDestinoTipoCentro : System.Collections.ObjectModel.ObservableCollection<OrigenDestinoTipoCentro>
    {
    }
}
