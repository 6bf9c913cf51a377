using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    
    /// <summary>
    /// Clase que representa los datos necesarios para la entidad RptVerificadorTesoreriaEnt
    /// </summary>
    public class RptVerificadorTesoreriaEnt
    {
        #region Propiedades
        /// <summary>
        /// Each instance is one flat report row that pairs a header with one of its detail lines.
        /// Header keys and detail keys such as EmpresaClave and EmpresaDetalleClave may differ
        /// within the same row.
        /// </summary>
        private Int64 _idDetalle;
        private Int32 _empresaClave;
        private String _empresaNombre;
        private Int32 _sucursalClave;
        private String _sucursalNombre;
        private Int32 _tipoPagoClave;
        private String _tipoPagoNombre;
        private Int32 _chequeraClave;
        private String _chequeraNombre;
        private String _serie;
        /// <summary>
        /// Folio and FolioDetalle are Int64 here, while Guia.Folio is an int.
        /// </summary>
        private Int64 _folio;
        private Int64 _folioDetalle;
        private Boolean _estado;
        private Int32 _empresaDetalleClave;
        private String _empresaDetalleNombre;
        private Int32 _sucursalDetalleClave;
        private String _sucursalDetalleNombre;
        private String _facturaProveedor;
        /// <summary>
        /// FechaEmision, FechaEmisionComp and HoraEmision are three independent DateTime values.
        /// Nothing here derives one from another.
        /// </summary>
        private DateTime _fechaEmision;
        private DateTime _fechaEmisionComp;
        private DateTime _horaEmision;
        private Int32 _proveedorClave;
        private String _proveedorNombre;
        private Int32 _monedaClave;
        private String _monedaNombre;
        /// <summary>
        /// TipoCambio, DetalleTotal, ImporteCheque and Seleccionado are decimals. Any conversion
        /// between currencies is done outside this class.
        /// </summary>
        private Decimal _tipoCambio;
        private Decimal _detalleTotal;
        private String _ventaTextoComentario;
        /// <summary>
        /// Only FechaCancelacion and FechaVence are nullable, and a row may lack either one. The
        /// other dates default to DateTime.MinValue when unset.
        /// </summary>
        private DateTime? _fechaCancelacion;
        private DateTime? _fechaVence;
        /// <summary>
        /// Plazo is an integer that is stored independently of FechaVence. No consistency between
        /// them is enforced here.
        /// </summary>
        private Int32 _plazo;
        private String _articuloClave;
        private String _articuloNombre;
        private Int32 _cuentaInvenClave;
        private String _cuentaInvenNombre;
        private Int64 _idCheque;
        private Int32 _idEmpresa;
        private Int32 _usuarioElaboraClave;
        private String _usuarioElaboraNombre;
        private String _articuloNombreSub;
        private Decimal _importeCheque;
        /// <summary>
        /// Seleccionado is a Decimal, not a Boolean. Any code that filters on it compares numbers.
        /// </summary>
        private Decimal _seleccionado;
        #endregion Propiedades

        #region Getter Setter
        /// <summary>
        /// Clase que representa el dato de IdDetalle
        /// </summary>
        [DataMember]
        public Int64 IdDetalle
        {
            set { _idDetalle = value; }
            get { return _idDetalle; }
        }
        /// <summary>
        /// Clase que representa el dato de EmpresaClave
        /// </summary>
        [DataMember]
        public Int32 EmpresaClave
        {
            set { _empresaClave = value; }
            get { return _empresaClave; }
        }
        /// <summary>
        /// Clase que representa el dato de EmpresaNombre
        /// </summary>
        [DataMember]
        public String EmpresaNombre
        {
            set { _empresaNombre = value; }
            get { return _empresaNombre; }
        }
        /// <summary>
        /// Clase que representa el dato de SucursalClave
        /// </summary>
        [DataMember]
        public Int32 SucursalClave
        {
            set { _sucursalClave = value; }
            get { return _sucursalClave; }
        }
        /// <summary>
        /// Clase que representa el dato de SucursalNombre
        /// </summary>
        [DataMember]
        public String SucursalNombre
        {
            set { _sucursalNombre = value; }
            get { return _sucursalNombre; }
        }
        /// <summary>
        /// Clase que representa el dato de TipoPagoClave
        /// </summary>
        [DataMember]
        public Int32 TipoPagoClave
        {
            set { _tipoPagoClave = value; }
            get { return _tipoPagoClave; }
        }
        /// <summary>
        /// Clase que representa el dato de TipoPagoNombre
        /// </summary>
        [DataMember]
        public String TipoPagoNombre
        {
            set { _tipoPagoNombre = value; }
            get { return _tipoPagoNombre; }
        }
        /// <summary>
        /// Clase que representa el dato de ChequeraClave
        /// </summary>
        [DataMember]
        public Int32 ChequeraClave
        {
            set { _chequeraClave = value; }
            get { return _chequeraClave; }
        }
        /// <summary>
        /// Clase que representa el dato de ChequeraNombre
        /// </summary>
        [DataMember]
        public String ChequeraNombre
        {
            set { _chequeraNombre = value; }
            get { return _chequeraNombre; }
        }
        /// <summary>
        /// Clase que representa el dato de Folio
        /// </summary>
        [DataMember]
        public Int64 Folio
        {
            set { _folio = value; }
            get { return _folio; }
        }
        /// <summary>
        /// Clase que representa el dato de Serie
        /// </summary>
        [DataMember]
        public String Serie
        {
            set { _serie = value; }
            get { return _serie; }
        }
        /// <summary>
        /// Clase que representa el dato de FolioDetalle
        /// </summary>
        [DataMember]
        public Int64 FolioDetalle
        {
            set { _folioDetalle = value; }
            get { return _folioDetalle; }
        }
        /// <summary>
        /// Clase que representa el dato de Estado
        /// </summary>
        [DataMember]
        public Boolean Estado
        {
            set { _estado = value; }
            get { return _estado; }
        }
        /// <summary>
        /// Clase que representa el dato de EmpresaDetalleClave
        /// </summary>
        [DataMember]
        public Int32 EmpresaDetalleClave
        {
            set { _empresaDetalleClave = value; }
            get { return _empresaDetalleClave; }
        }
        /// <summary>
        /// Clase que representa el dato de EmpresaDetalleNombre
        /// </summary>
        [DataMember]
        public String EmpresaDetalleNombre
        {
            set { _empresaDetalleNombre = value; }
            get { return _empresaDetalleNombre; }
        }
        /// <summary>
        /// Clase que representa el dato de SucursalDetalleClave
        /// </summary>
        [DataMember]
        public Int32 SucursalDetalleClave
        {
            set { _sucursalDetalleClave = value; }
            get { return _sucursalDetalleClave; }
        }
        /// <summary>
        /// Clase que representa el dato de SucursalDetalleNombre
        /// </summary>
        [DataMember]
        public String SucursalDetalleNombre
        {
            set { _sucursalDetalleNombre = value; }
            get { return _sucursalDetalleNombre; }
        }
        /// <summary>
        /// Clase que representa el dato de FacturaProveedor
        /// </summary>
        [DataMember]
        public String FacturaProveedor
        {
            set { _facturaProveedor = value; }
            get { return _facturaProveedor; }
        }
        /// <summary>
        /// Clase que representa el dato de FechaEmision
        /// </summary>
        [DataMember]
        public DateTime FechaEmision
        {
            set { _fechaEmision = value; }
            get { return _fechaEmision; }
        }
        /// <summary>
        /// Clase que representa el dato de FechaEmisionComp
        /// </summary>
        [DataMember]
        public DateTime FechaEmisionComp
        {
            set { _fechaEmisionComp = value; }
            get { return _fechaEmisionComp; }
        }
        /// <summary>
        /// Clase que representa el dato de HoraEmision
        /// </summary>
        [DataMember]
        public DateTime HoraEmision
        {
            set { _horaEmision = value; }
            get { return _horaEmision; }
        }
        /// <summary>
        /// Clase que representa el dato de ProveedorClave
        /// </summary>
        [DataMember]
        public Int32 ProveedorClave
        {
            set { _proveedorClave = value; }
            get { return _proveedorClave; }
        }
        /// <summary>
        /// Clase que representa el dato de ProveedorNombre
        /// </summary>
        [DataMember]
        public String ProveedorNombre
        {
            set { _proveedorNombre = value; }
            get { return _proveedorNombre; }
        }
        /// <summary>
        /// Clase que representa el dato de MonedaClave
        /// </summary>
        [DataMember]
        public Int32 MonedaClave
        {
            set { _monedaClave = value; }
            get { return _monedaClave; }
        }
        /// <summary>
        /// Clase que representa el dato de MonedaNombre
        /// </summary>
        [DataMember]
        public String MonedaNombre
        {
            set { _monedaNombre = value; }
            get { return _monedaNombre; }
        }
        /// <summary>
        /// Clase que representa el dato de TipoCambio
        /// </summary>
        [DataMember]
        public Decimal TipoCambio
        {
            set { _tipoCambio = value; }
            get { return _tipoCambio; }
        }
        /// <summary>
        /// Clase que representa el dato de DetalleTotal
        /// </summary>
        [DataMember]
        public Decimal DetalleTotal
        {
            set { _detalleTotal = value; }
            get { return _detalleTotal; }
        }
        /// <summary>
        /// Clase que representa el dato de VentaTextoComentario
        /// </summary>
        [DataMember]
        public String VentaTextoComentario
        {
            set { _ventaTextoComentario = value; }
            get { return _ventaTextoComentario; }
        }
        /// <summary>
        /// Clase que representa el dato de FechaCancelacion
        /// </summary>
        [DataMember]
        public DateTime? FechaCancelacion
        {
            set { _fechaCancelacion = value; }
            get { return _fechaCancelacion; }
        }
        /// <summary>
        /// Clase que representa el dato de FechaVence
        /// </summary>
        [DataMember]
        public DateTime? FechaVence
        {
            set { _fechaVence = value; }
            get { return _fechaVence; }
        }
        /// <summary>
        /// Clase que representa el dato de Plazo
        /// </summary>
        [DataMember]
        public Int32 Plazo
        {
            set { _plazo = value; }
            get { return _plazo; }
        }
        /// <summary>
        /// Clase que representa el dato de ArticuloClave
        /// </summary>
        [DataMember]
        public String ArticuloClave
        {
            set { _articuloClave = value; }
            get { return _articuloClave; }
        }
        /// <summary>
        /// Clase que representa el dato de ArticuloNombre
        /// </summary>
        [DataMember]
        public String ArticuloNombre
        {
            set { _articuloNombre = value; }
            get { return _articuloNombre; }
        }
        /// <summary>
        /// Clase que representa el dato de CuentaInvenClave
        /// </summary>
        [DataMember]
        public Int32 CuentaInvenClave
        {
            set { _cuentaInvenClave = value; }
            get { return _cuentaInvenClave; }
        }
        /// <summary>
        /// Clase que representa el dato de CuentaInvenNombre
        /// </summary>
        [DataMember]
        public String CuentaInvenNombre
        {
            set { _cuentaInvenNombre = value; }
            get { return _cuentaInvenNombre; }
        }
        /// <summary>
        /// Clase que representa el dato de IdCheque
        /// </summary>
        [DataMember]
        public Int64 IdCheque
        {
            set { _idCheque = value; }
            get { return _idCheque; }
        }
        /// <summary>
        /// Clase que representa el dato de IdEmpresa
        /// </summary>
        [DataMember]
        public Int32 IdEmpresa
        {
            set { _idEmpresa = value; }
            get { return _idEmpresa; }
        }
        /// <summary>
        /// Clase que representa el dato de UsuarioElaboraClave
        /// </summary>
        [DataMember]
        public Int32 UsuarioElaboraClave
        {
            set { _usuarioElaboraClave = value; }
            get { return _usuarioElaboraClave; }
        }
        /// <summary>
        /// Clase que representa el dato de UsuarioElaboraNombre
        /// </summary>
        [DataMember]
        public String UsuarioElaboraNombre
        {
            set { _usuarioElaboraNombre = value; }
            get { return _usuarioElaboraNombre; }
        }
        /// <summary>
        /// Clase que representa el dato de ArticuloNombreSub
        /// </summary>
        [DataMember]
        public String ArticuloNombreSub
        {
            set { _articuloNombreSub = value; }
            get { return _articuloNombreSub; }
        }
        /// <summary>
        /// Clase que representa el dato de Seleccionado
        /// </summary>
        [DataMember]
        public Decimal Seleccionado
        {
            set { _seleccionado = value; }
            get { return _seleccionado; }
        }
        /// <summary>
        /// Clase que representa el dato de ImporteCheque
        /// </summary>
        [DataMember]
        public Decimal ImporteCheque
        {
            set { _importeCheque = value; }
            get { return _importeCheque; }
        }
        #endregion Setter Getter
    }
}
