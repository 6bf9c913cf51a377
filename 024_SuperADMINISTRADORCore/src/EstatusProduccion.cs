/*
 * Serializable lookup record for a production status, made of an id, an integer key, a name and a
 * description, each a plain get/set property. ListaEstatusProduccion is an ObservableCollection of
 * these records, so list bindings get change notifications when items are added, removed or
 * replaced.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class EstatusProduccion
    {
        #region Variables

        int _id;
        int _clave;
        string _nombre;
        string _descripcion;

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

        [DataMember]
        public string Descripcion
        {
            get { return _descripcion; }
            set { _descripcion = value; }
        }


        #endregion

    }

    #region ListaEstatusProduccion

    /// <summary>
    /// Adds no members of its own and carries no DataContract attribute; all behaviour comes from
    /// ObservableCollection.
    /// </summary>
    public class ListaEstatusProduccion : System.Collections.ObjectModel.ObservableCollection<EstatusProduccion>
    {
    }

    #endregion
}
