/*
 * Describes one change of sales account on a document. It keeps the document's identity (company,
 * branch, client, type, series, folio), its amounts and worker, and both the original and the new
 * CuentaVenta. It also holds the user, date and comment of the change, plus an emission date. It
 * is a plain class of get/set properties with no attributes, constructor or checks.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class CambioCuentaVenta
    {
        private int _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private ClienteDTO _cliente;
        private TipoComprobanteVentaDTO _tipoComprobante;
        private string _serie;
        private long _folio;
        private decimal _subtotal;
        private decimal _iva;
        private decimal _total;
        /// <summary>
        /// This backs Trabajador. It is a separate UsuarioDTO from _usuario, so the document's
        /// worker and the user who recorded the change can differ.
        /// </summary>
        private UsuarioDTO _Trabajador;
        /// <summary>
        /// The old and new accounts are independent references. Nothing here requires them to
        /// differ or to be non-null.
        /// </summary>
        private CuentaVenta _cuentaOriginal;
        private CuentaVenta _cuentaNueva;
        private UsuarioDTO _usuario;
        /// <summary>
        /// Fecha sits with the user and comment of the change, while FechaEmision is a separate
        /// value. Both default to DateTime.MinValue if never set.
        /// </summary>
        private DateTime _fecha;
        private string _comentario;
        private DateTime _fechaEmision;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        public ClienteDTO Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }
        public TipoComprobanteVentaDTO TipoComprobante
        {
            get { return _tipoComprobante; }
            set { _tipoComprobante = value; }
        }
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        public decimal Subtotal
        {
            get { return _subtotal; }
            set { _subtotal = value; }
        }
        public decimal Iva
        {
            get { return _iva; }
            set { _iva = value; }
        }
        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }
        public UsuarioDTO Trabajador
        {
            get { return _Trabajador; }
            set { _Trabajador = value; }
        }
        public CuentaVenta CuentaOriginal
        {
            get { return _cuentaOriginal; }
            set { _cuentaOriginal = value; }
        }
        public CuentaVenta CuentaNueva
        {
            get { return _cuentaNueva; }
            set { _cuentaNueva = value; }
        }
        public UsuarioDTO Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        public string Comentario
        {
            get { return _comentario; }
            set { _comentario = value; }
        }

        public DateTime FechaEmision
        {
            get { return _fechaEmision; }
            set { _fechaEmision = value; }
        }

    }
}
