/*
 * Stores one configuration row made only of integer ids: its own Id, IdSucursalBIN, two
 * TipoComprobante ids and two Almacen ids. The class only holds the values. It does not check that
 * the ids exist or differ, and any id left unset stays 0. All six properties are data members, and
 * ListaCalculoModeloAsignacionConfiguracion is an observable list of such rows.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    #region CLASE
    [DataContract]
    public class CalculoModeloAsignacionConfiguracion
    {
        #region ATRIBUTOS
        int _id;
        int _idSucursalBIN;
        int _idTipoComprobanteTraspaso;
        int _idTipoComprobantePedido;
        int _idAlmacenTransito;
        int _idAlmacenProductoTerminado;
        #endregion
        #region CONSTRUCTORES
        public CalculoModeloAsignacionConfiguracion() { }
        #endregion
        #region PROPIEDADES
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public int IdSucursalBIN
        {
            get { return _idSucursalBIN; }
            set { _idSucursalBIN = value; }
        }

        /// <summary>
        /// IdTipoComprobanteTraspaso and IdTipoComprobantePedido are separate fields, so both may
        /// be set to the same id. Nothing here prevents that.
        /// </summary>
        [DataMember]
        public int IdTipoComprobanteTraspaso
        {
            get { return _idTipoComprobanteTraspaso; }
            set { _idTipoComprobanteTraspaso = value; }
        }
        [DataMember]
        public int IdTipoComprobantePedido
        {
            get { return _idTipoComprobantePedido; }
            set { _idTipoComprobantePedido = value; }
        }
        /// <summary>
        /// The two Almacen ids are likewise independent. Setting IdAlmacenTransito equal to
        /// IdAlmacenProductoTerminado is accepted without complaint.
        /// </summary>
        [DataMember]
        public int IdAlmacenTransito
        {
            get { return _idAlmacenTransito; }
            set { _idAlmacenTransito = value; }
        }
        [DataMember]
        public int IdAlmacenProductoTerminado
        {
            get { return _idAlmacenProductoTerminado; }
            set { _idAlmacenProductoTerminado = value; }
        
        }
        #endregion

    }
    #endregion
    #region COLECCION
    public class ListaCalculoModeloAsignacionConfiguracion : ObservableCollection<CalculoModeloAsignacionConfiguracion>
    {
        #region CONSTRUCTORES
        public ListaCalculoModeloAsignacionConfiguracion()
        { }
        #endregion
    }
    #endregion
}
