/*
 * Holds default settings for an item as a bindable object: numeric ids for its classifications,
 * units, currency, tax and inventory account, plus a margin, two behaviour flags and a SAT
 * product/service key with its code and name. It derives from PropertyChange. Every setter stores
 * the value and then calls RaisePropertyChange with the property's own name, so each assignment
 * produces a notification.
 */
using System;
using VelleLio.Silverlight.Base;
using SIE.WCF.ConstantesTipos;

namespace SuperADMINISTRADOR.UI.Core 
{
    public class PredefinidoArticulo : PropertyChange
    {
        /// <summary>
        /// All numeric ids are explicitly initialised to 0.
        /// </summary>
        private Int32 _id = 0;
        private Int32 _idEmpresa = 0;
        private Int32 _idSucursal = 0;
        private Int32 _idClase = 0;
        private Int32 _idTipo = 0;
        private Int32 _idCategoria = 0;
        private Int32 _idNivel = 0;
        private Int32 _idCuentaInventario = 0;
        /// <summary>
        /// The margin has no range check; negative values or values over 100 are stored as given.
        /// </summary>
        private Decimal _margenUtilidad = 0;
        private Int32 _idMoneda = 0;
        private Int32 _idUnidadMedidaUno = 0;
        private Int32 _idImpuesto = 0;
        private Int32 _idTipoPredefinidoArticulo = 0;
        /// <summary>
        /// Both flags start false.
        /// </summary>
        private Boolean _permitirSalidasSinExistencia = false;
        private Boolean _manejaCentrodeCostosCompras = false;
        private Int32 _idUnidadMedidaCompra = 0;
        /// <summary>
        /// This id has no initializer but still defaults to 0. The two SAT strings after it default
        /// to null, not to an empty string.
        /// </summary>
        private Int32 _idClaveProductoServicioSAT;
        private String _claveProductoServicioSATClave;
        private String _claveProductoServicioSATNombre;


        /// <summary>
        /// Each name passed to RaisePropertyChange is a string literal matching its property. A
        /// rename must update the literal by hand, because the compiler does not check it.
        /// </summary>
        public Int32 Id { get { return _id; } set { _id = value; RaisePropertyChange("Id"); } }
        public Int32 IdEmpresa { get { return _idEmpresa; } set { _idEmpresa = value; RaisePropertyChange("IdEmpresa"); } }
        public Int32 IdSucursal { get { return _idSucursal; } set { _idSucursal = value; RaisePropertyChange("IdSucursal"); } }
        public Int32 IdClase { get { return _idClase; } set { _idClase = value; RaisePropertyChange("IdClase"); } }
        public Int32 IdTipo { get { return _idTipo; } set { _idTipo = value; RaisePropertyChange("IdTipo"); } }
        public Int32 IdCategoria { get { return _idCategoria; } set { _idCategoria = value; RaisePropertyChange("IdCategoria"); } }
        public Int32 IdNivel { get { return _idNivel; } set { _idNivel = value; RaisePropertyChange("IdNivel"); } }
        public Int32 IdCuentaInventario { get { return _idCuentaInventario; } set { _idCuentaInventario = value; RaisePropertyChange("IdCuentaInventario"); } }
        /// <summary>
        /// Assigning the same value again still raises the notification, because no setter compares
        /// the old and new values.
        /// </summary>
        public Decimal MargenUtilidad { get { return _margenUtilidad; } set { _margenUtilidad = value; RaisePropertyChange("MargenUtilidad"); } }
        public Int32 IdMoneda { get { return _idMoneda; } set { _idMoneda = value; RaisePropertyChange("IdMoneda"); } }
        public Int32 IdUnidadMedidaUno { get { return _idUnidadMedidaUno; } set { _idUnidadMedidaUno = value; RaisePropertyChange("IdUnidadMedidaUno"); } }
        public Int32 IdImpuesto { get { return _idImpuesto; } set { _idImpuesto = value; RaisePropertyChange("IdImpuesto"); } }
        public Int32 IdTipoPredefinidoArticulo { get { return _idTipoPredefinidoArticulo; } set { _idTipoPredefinidoArticulo = value; RaisePropertyChange("IdTipoPredefinidoArticulo"); } }
        public Boolean PermitirSalidasSinExistencia { get { return _permitirSalidasSinExistencia; } set { _permitirSalidasSinExistencia = value; RaisePropertyChange("PermitirSalidasSinExistencia"); } }
        public Boolean ManejaCentrodeCostosCompras { get { return _manejaCentrodeCostosCompras; } set { _manejaCentrodeCostosCompras = value; RaisePropertyChange("ManejaCentrodeCostosCompras"); } }
        public Int32 IdUnidadMedidaCompra { get { return _idUnidadMedidaCompra; } set { _idUnidadMedidaCompra = value; RaisePropertyChange("IdUnidadMedidaCompra"); } }
        /// <summary>
        /// The SAT id, code and name are three independent properties. Setting one does not update
        /// the others, so a caller choosing a key must set all three.
        /// </summary>
        public Int32 IdClaveProductoServicioSAT { get { return _idClaveProductoServicioSAT; } set { _idClaveProductoServicioSAT = value; RaisePropertyChange("IdClaveProductoServicioSAT"); } }
        public String ClaveProductoServicioSATClave { get { return _claveProductoServicioSATClave; } set { _claveProductoServicioSATClave = value; RaisePropertyChange("ClaveProductoServicioSATClave"); } }
        public String ClaveProductoServicioSATNombre { get { return _claveProductoServicioSATNombre; } set { _claveProductoServicioSATNombre = value; RaisePropertyChange("ClaveProductoServicioSATNombre"); } }
    }
}
