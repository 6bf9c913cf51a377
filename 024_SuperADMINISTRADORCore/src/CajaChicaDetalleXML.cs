/*
 * Links a UUID string and an Orden position to a parent CajaChicaDetalle, with
 * ListaCajaChicaDetalleXML as an observable list of such entries. Id, UUID and Orden are data
 * members, but the CajaChicaDetalle reference is not. A DataContractSerializer drops that
 * reference, so only the in-memory object carries the link.
 */
using System.Runtime.Serialization;

using System.Collections.ObjectModel;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Core
{
      #region CLASE
    [DataContract]
    public class CajaChicaDetalleXML
    {

        #region ATRIBUTOS
        int _id;
        CajaChicaDetalle _cajaChicaDetalle;
        string _uUID;
        int _orden;
        #endregion

        #region CONSTRUCTORES
        public CajaChicaDetalleXML() { }
        #endregion

        #region PROPIEDADES
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public CajaChicaDetalle CajaChicaDetalle
        {
            get { return _cajaChicaDetalle; }
            set { _cajaChicaDetalle = value; }
        }

        [DataMember]
        public string UUID
        {
            get { return _uUID; }
            set { _uUID = value; }
        }

        /// <summary>
        /// Orden is a plain int that defaults to 0. Nothing here checks ordering or uniqueness
        /// across a list.
        /// </summary>
        [DataMember]
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }
        #endregion
    }
    #endregion

    #region COLECCION
    public class ListaCajaChicaDetalleXML : ObservableCollection<CajaChicaDetalleXML>
    {
        #region CONSTRUCTORES
        public ListaCajaChicaDetalleXML()
        { }
        #endregion
    }
    #endregion
}
