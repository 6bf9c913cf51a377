/*
 * Carries one flattened row of a sales commission: the sale and its detail line; the user,
 * profile, article type, supervisor, company, branch, sales account and client, each as id, code
 * and name; then the article, quantities, dates, percentages, amounts and currency. Every property
 * wraps a field with no checks or arithmetic, so percentages, Comision and ImportePagar hold
 * whatever the caller computed. All properties except SerieFolio are data members. SerieFolio is
 * built on each read from Serie and Folio and is not serialized.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ComisionVenta
    {
        /// <summary>
        /// The sale and detail ids are long, as is ArticuloId, while the other Id fields are int.
        /// </summary>
        private long _idVenta;
        private long _idVentaDetalle;

        /// <summary>
        /// Each related entity is stored as three separate fields: id, numeric code and name.
        /// Nothing here checks that the three describe the same record.
        /// </summary>
        private int _usuarioId;
        private int _usuarioClave;
        private string _usuarioNombre;

        private int _perfilId;
        private int _perfilClave;
        private string _perfilNombre;

        private int _tipoArticuloId;
        private int _tipoArticuloClave;
        private string _tipoArticuloNombre;

        private int _supervisorId;
        private int _supervisorClave;
        private string _supervisorNombre;
        /// <summary>
        /// Stored apart from _comision; neither value is derived from the other.
        /// </summary>
        private decimal _supervisorComision;

        private int _empresaId;
        private int _empresaClave;
        private string _empresaNombre;

        private int _sucursalId;
        private int _sucursalClave;
        private string _sucursalNombre;

        private int _cuentaVentaId;
        private int _cuentaVentaClave;
        private string _cuentaVentaNombre;

        /// <summary>
        /// Not nullable, so an unset FechaEmision or FechaPago stays DateTime.MinValue rather than
        /// null.
        /// </summary>
        private DateTime _fechaEmision;
        private string _serie;
        private int _folio;

        private int _clienteId;
        private int _clienteClave;
        private string _clienteNombre;

        private long _articuloId;
        /// <summary>
        /// ArticuloClave is a string, unlike the int code fields of the other entities.
        /// </summary>
        private string _articuloClave;
        private string _articuloNombre;

        private decimal _cantidad;
        private decimal _precioBase;
        private decimal _subTotal;

        private DateTime _fechaPago;

        /// <summary>
        /// Dias is decimal, so a fractional count is kept exactly as given.
        /// </summary>
        private decimal _dias;

        /// <summary>
        /// These three percentages and _comision are independent stored values; nothing in the
        /// class derives PorcentajeAplicable or Comision from the others, so changing one leaves
        /// the rest as they were.
        /// </summary>
        private decimal _porcentajeBase;
        private decimal _porcentajeDias;
        private decimal _porcentajeAplicable;
        private decimal _comision;

        private decimal _costo;

        /// <summary>
        /// Currency code, exchange rate and amount to pay are stored side by side, and no
        /// conversion happens here.
        /// </summary>
        private string _tipoMoneda;
        private decimal _tipoCambio;
        private decimal _importePagar;

        /// <summary>
        /// Stays 0 until a caller assigns it.
        /// </summary>
        private int _idComisionVentaGenerada;

        /// <summary>
        /// Leaves every field at its default: strings null, numbers 0 and dates DateTime.MinValue.
        /// </summary>
        public ComisionVenta()
        {
        }

        [DataMember]
        public long IdVenta
        {
            get { return _idVenta; }
            set { _idVenta = value; }
        }

        [DataMember]
        public long IdVentaDetalle
        {
            get { return _idVentaDetalle; }
            set { _idVentaDetalle = value; }
        }

        [DataMember]
        public int UsuarioId
        {
            get { return _usuarioId; }
            set { _usuarioId = value; }
        }

        [DataMember]
        public int UsuarioClave
        {
            get { return _usuarioClave; }
            set { _usuarioClave = value; }
        }

        [DataMember]
        public string UsuarioNombre
        {
            get { return _usuarioNombre; }
            set { _usuarioNombre = value; }
        }

        [DataMember]
        public int PerfilId
        {
            get { return _perfilId; }
            set { _perfilId = value; }
        }

        [DataMember]
        public int PerfilClave
        {
            get { return _perfilClave; }
            set { _perfilClave = value; }
        }

        [DataMember]
        public string PerfilNombre
        {
            get { return _perfilNombre; }
            set { _perfilNombre = value; }
        }

        [DataMember]
        public int TipoArticuloId
        {
            get { return _tipoArticuloId; }
            set { _tipoArticuloId = value; }
        }

        [DataMember]
        public int TipoArticuloClave
        {
            get { return _tipoArticuloClave; }
            set { _tipoArticuloClave = value; }
        }

        [DataMember]
        public string TipoArticuloNombre
        {
            get { return _tipoArticuloNombre; }
            set { _tipoArticuloNombre = value; }
        }

        [DataMember]
        public int SupervisorId
        {
            get { return _supervisorId; }
            set { _supervisorId = value; }
        }

        [DataMember]
        public int SupervisorClave
        {
            get { return _supervisorClave; }
            set { _supervisorClave = value; }
        }

        [DataMember]
        public string SupervisorNombre
        {
            get { return _supervisorNombre; }
            set { _supervisorNombre = value; }
        }

        [DataMember]
        public decimal SupervisorComision
        {
            get { return _supervisorComision; }
            set { _supervisorComision = value; }
        }

        [DataMember]
        public int EmpresaId
        {
            get { return _empresaId; }
            set { _empresaId = value; }
        }

        [DataMember]
        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }

        [DataMember]
        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }

        [DataMember]
        public int SucursalId
        {
            get { return _sucursalId; }
            set { _sucursalId = value; }
        }

        [DataMember]
        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }

        [DataMember]
        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }

        [DataMember]
        public int CuentaVentaId
        {
            get { return _cuentaVentaId; }
            set { _cuentaVentaId = value; }
        }

        [DataMember]
        public int CuentaVentaClave
        {
            get { return _cuentaVentaClave; }
            set { _cuentaVentaClave = value; }
        }

        [DataMember]
        public string CuentaVentaNombre
        {
            get { return _cuentaVentaNombre; }
            set { _cuentaVentaNombre = value; }
        }

        [DataMember]
        public DateTime FechaEmision
        {
            get { return _fechaEmision; }
            set { _fechaEmision = value; }
        }

        [DataMember]
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        [DataMember]
        public int Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        /// <summary>
        /// Built on every read by joining Serie and Folio with no separator. For example, Serie "A"
        /// and Folio 123 give "A123", and a null Serie gives "123" because String.Format writes
        /// null as empty. The empty setter discards any assignment. Without [DataMember] the value
        /// is not serialized, so after deserialization it comes from the received Serie and Folio.
        /// </summary>
        public string SerieFolio {
            get { return String.Format("{0}{1}", Serie, Folio); }
            set { }
        }

        [DataMember]
        public int ClienteId
        {
            get { return _clienteId; }
            set { _clienteId = value; }
        }

        [DataMember]
        public int ClienteClave
        {
            get { return _clienteClave; }
            set { _clienteClave = value; }
        }

        [DataMember]
        public string ClienteNombre
        {
            get { return _clienteNombre; }
            set { _clienteNombre = value; }
        }

        [DataMember]
        public long ArticuloId
        {
            get { return _articuloId; }
            set { _articuloId = value; }
        }

        [DataMember]
        public string ArticuloClave
        {
            get { return _articuloClave; }
            set { _articuloClave = value; }
        }

        [DataMember]
        public string ArticuloNombre
        {
            get { return _articuloNombre; }
            set { _articuloNombre = value; }
        }

        [DataMember]
        public decimal Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; }
        }

        [DataMember]
        public decimal PrecioBase
        {
            get { return _precioBase; }
            set { _precioBase = value; }
        }

        [DataMember]
        public decimal SubTotal
        {
            get { return _subTotal; }
            set { _subTotal = value; }
        }

        [DataMember]
        public DateTime FechaPago
        {
            get { return _fechaPago; }
            set { _fechaPago = value; }
        }

        [DataMember]
        public decimal Dias
        {
            get { return _dias; }
            set { _dias = value; }
        }

        [DataMember]
        public decimal PorcentajeBase
        {
            get { return _porcentajeBase; }
            set { _porcentajeBase = value; }
        }

        [DataMember]
        public decimal PorcentajeDias
        {
            get { return _porcentajeDias; }
            set { _porcentajeDias = value; }
        }

        [DataMember]
        public decimal PorcentajeAplicable
        {
            get { return _porcentajeAplicable; }
            set { _porcentajeAplicable = value; }
        }

        [DataMember]
        public decimal Comision
        {
            get { return _comision; }
            set { _comision = value; }
        }

        [DataMember]
        public decimal Costo
        {
            get { return _costo; }
            set { _costo = value; }
        }

        [DataMember]
        public string TipoMoneda
        {
            get { return _tipoMoneda; }
            set { _tipoMoneda = value; }
        }

        /// <summary>
        /// Defaults to 0, not 1, when never assigned.
        /// </summary>
        [DataMember]
        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }

        [DataMember]
        public decimal ImportePagar
        {
            get { return _importePagar; }
            set { _importePagar = value; }
        }

        /// <summary>
        /// Like the other ids, it has no link to the record it names beyond the stored number.
        /// </summary>
        [DataMember]
        public int IdComisionVentaGenerada
        {
            get { return _idComisionVentaGenerada; }
            set { _idComisionVentaGenerada = value; }
        }

    }
}
