/*
 * Carries one row of a daily sales report and, on the same object, the day's summary totals. It is
 * a plain mutable holder with no logic, so every figure, including each sum and counter, is
 * whatever a caller assigns. The per-sale part holds company, branch, voucher type, series, folio,
 * client, amounts, payment and cancellation data. The summary part keeps subtotal, IVA and total
 * sums with counters for the Contado, Credito and Transito groups, and a Canc variant of each
 * group. ListaInformeDiarioVenta collects these rows for binding.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Nothing here recomputes a total: setting SubTotal or IVA leaves Total unchanged, and adding
    /// rows elsewhere does not update the Sum or Total fields on any instance.
    /// </summary>
    public class InformeDiarioVenta
    {
        /// <summary>
        /// Record identifiers, kept apart from the clave and nombre display pairs that follow;
        /// IdVenta is a long and IdEmpresa an int.
        /// </summary>
        private int _idEmpresa;
        private long _idVenta;

        /// <summary>
        /// Each entity appears as a numeric clave plus a name string; a name stays null until a
        /// caller assigns it.
        /// </summary>
        private int _empresaClave;
        private string _empresaNombre;

        private int _sucursalClave;
        private string _sucursalNombre;

        private int _tipoComprobanteClave;        
        private string _tipoComprobanteNombre;

        /// <summary>
        /// Serie and Folio together identify the voucher; Folio is a long and is 0 until set.
        /// </summary>
        private string _serie;
        private long _folio;
        /// <summary>
        /// A bool whose meaning is not given here; it starts false on a new row.
        /// </summary>
        private bool _estado;
        /// <summary>
        /// Fecha is non-nullable and defaults to DateTime.MinValue, while HoraEmision is nullable,
        /// so a missing issue time stays null rather than becoming midnight.
        /// </summary>
        private DateTime _fecha;
        private DateTime? _horaEmision;
        /// <summary>
        /// ClienteClave is a string, unlike the int keys of company, branch and voucher type.
        /// </summary>
        private string _clienteClave;        
        private string _clienteNombre;
        /// <summary>
        /// Per-sale amounts use decimal, so sums of them add exactly in base ten, e.g. 0.10 plus
        /// 0.20 gives 0.30.
        /// </summary>
        private decimal _subTotal;
        private decimal _iva;
        private decimal _total;
        /// <summary>
        /// Pago and Banco are free strings; no set of allowed values is enforced here.
        /// </summary>
        private string _pago;
        private string _banco;
        /// <summary>
        /// Both cancellation values are nullable and stay null on a row until a caller sets them.
        /// </summary>
        private DateTime? _fechaCancelacion;
        private DateTime? _horaCancelacion;
        /// <summary>
        /// IvaIncluido and SubtotalIncluido are stored separately from IVA and SubTotal and are not
        /// derived from them in this class.
        /// </summary>
        private decimal _ivaIncluido;
        private decimal _subtotalIncluido;

        /// <summary>
        /// These five sums are public fields and are also exposed through properties over the same
        /// fields, so a write through either path changes the same storage.
        /// </summary>
        public decimal _sumSubtotal;
        public decimal _sumIva;
        public decimal _sumtotal;
        public decimal _sumIvaIncluido;
        public decimal _sumSubtotalIncluido;
        /// <summary>
        /// Contador and CuentaInventario are plain ints filled by callers; nothing here increments
        /// them.
        /// </summary>
        private int _contador;
        private int _cuentaInventario;

        #region Venta de Día
        /// <summary>
        /// Totals for the whole day; each decimal starts at 0, so a report with no sales shows
        /// zeros rather than nulls.
        /// </summary>
        private decimal _totalVentaDiaSubTotal;
        private decimal _totalVentaDiaIVA;
        private decimal _totalVentaDiaTotal;
        private int _contadorVentaDia;
        #endregion

        #region Contado
        /// <summary>
        /// Contado, Credito and Transito each have the same subtotal, IVA and total triple; no
        /// check here makes them add up to the day totals above.
        /// </summary>
        private decimal _totalContadoSubTotal;
        private decimal _totalContadoIVA;
        private decimal _totalContadoTotal;
        #endregion

        #region Credito

        private decimal _totalCreditoSubTotal;
        private decimal _totalCreditoIVA;
        private decimal _totalCreditoTotal;
        #endregion

        #region Transito
        private decimal _totalTransitoSubTotal;
        private decimal _totalTransitoIVA;
        private decimal _totalTransitoTotal;
        #endregion

        #region Contadores
        /// <summary>
        /// Counters for the three groups, separate from ContadorVentaDia; a group with no sales
        /// stays 0.
        /// </summary>
        private int _contContado;
        private int _contCredito;
        private int _contTransito;
        #endregion

        #region Contado Cancelado
        /// <summary>
        /// The cancelled groups mirror the active ones field for field but are independent storage,
        /// so setting them does not reduce the active totals.
        /// </summary>
        private decimal _totalContadoSubTotalCanc;
        private decimal _totalContadoIVACanc;
        private decimal _totalContadoTotalCanc;
        #endregion

        #region Credito Cancelado

        private decimal _totalCreditoSubTotalCanc;
        private decimal _totalCreditoIVACanc;
        private decimal _totalCreditoTotalCanc;
        #endregion

        #region Transito Cancelado
        private decimal _totalTransitoSubTotalCanc;
        private decimal _totalTransitoIVACanc;
        private decimal _totalTransitoTotalCanc;
        #endregion

        #region Contadores Cancelado
        /// <summary>
        /// Cancelled counters, one per group, each starting at 0.
        /// </summary>
        private int _contContadoCanc;
        private int _contCreditoCanc;
        private int _contTransitoCanc;
        #endregion

        public long IdVenta
        {
            get { return _idVenta; }
            set { _idVenta = value; }
        }

        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }

        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }

        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }

        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }

        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }

        public int TipoComprobanteClave
        {
            get { return _tipoComprobanteClave; }
            set { _tipoComprobanteClave = value; }
        }

        public string TipoComprobanteNombre
        {
            get { return _tipoComprobanteNombre; }
            set { _tipoComprobanteNombre = value; }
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

        public bool Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }

        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        public DateTime? HoraEmision
        {
            get { return _horaEmision; }
            set { _horaEmision = value; }
        }

        public string ClienteClave
        {
            get { return _clienteClave; }
            set { _clienteClave = value; }
        }

        public string ClienteNombre
        {
            get { return _clienteNombre; }
            set { _clienteNombre = value; }
        }

        public decimal SubTotal
        {
            get { return _subTotal; }
            set { _subTotal = value; }
        }

        public decimal IVA
        {
            get { return _iva; }
            set { _iva = value; }
        }

        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }

        public string Pago
        {
            get { return _pago; }
            set { _pago = value; }
        }

        public string Banco
        {
            get { return _banco; }
            set { _banco = value; }
        }

        public DateTime? FechaCancelacion
        {
            get { return _fechaCancelacion; }
            set { _fechaCancelacion = value; }
        }

        public DateTime? HoraCancelacion
        {
            get { return _horaCancelacion; }
            set { _horaCancelacion = value; }
        }

        public decimal IvaIncluido
        {
            get { return _ivaIncluido; }
            set { _ivaIncluido = value; }
        }

        public decimal SubtotalIncluido
        {
            get { return _subtotalIncluido; }
            set { _subtotalIncluido = value; }
        }

        public decimal SumSubtotal
        {
            get { return _sumSubtotal; }
            set { _sumSubtotal = value; }
        }

        public decimal SumIva
        {
            get { return _sumIva; }
            set { _sumIva = value; }
        }

        /// <summary>
        /// Spelled Sumtotal with a lowercase t, unlike TotalVentaDiaTotal and the other Total
        /// properties; bindings must use this exact name.
        /// </summary>
        public decimal Sumtotal
        {
            get { return _sumtotal; }
            set { _sumtotal = value; }
        }

        public decimal SumIvaIncluido
        {
            get { return _sumIvaIncluido; }
            set { _sumIvaIncluido = value; }
        }

        public decimal SumSubtotalIncluido
        {
            get { return _sumSubtotalIncluido; }
            set { _sumSubtotalIncluido = value; }
        }

        public int Contador
        {
            get { return _contador; }
            set { _contador = value; }
        }

        /// <summary>
        /// An int count here, not the CuentaInventario type that the inventory detail classes use.
        /// </summary>
        public int CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; }
        }

        public decimal TotalVentaDiaSubTotal
        {
            get { return _totalVentaDiaSubTotal; }
            set { _totalVentaDiaSubTotal = value; }
        }

        public decimal TotalVentaDiaIVA
        {
            get { return _totalVentaDiaIVA; }
            set { _totalVentaDiaIVA = value; }
        }

        public decimal TotalVentaDiaTotal
        {
            get { return _totalVentaDiaTotal; }
            set { _totalVentaDiaTotal = value; }
        }

        public int ContadorVentaDia
        {
            get { return _contadorVentaDia; }
            set { _contadorVentaDia = value; }
        }

        public decimal TotalContadoSubTotal
        {
            get { return _totalContadoSubTotal; }
            set { _totalContadoSubTotal = value; }
        }

        public decimal TotalContadoIVA
        {
            get { return _totalContadoIVA; }
            set { _totalContadoIVA = value; }
        }

        public decimal TotalContadoTotal
        {
            get { return _totalContadoTotal; }
            set { _totalContadoTotal = value; }
        }

        public int ContContado
        {
            get { return _contContado; }
            set { _contContado = value; }
        }

        public decimal TotalCreditoSubTotal
        {
            get { return _totalCreditoSubTotal; }
            set { _totalCreditoSubTotal = value; }
        }

        public decimal TotalCreditoIVA
        {
            get { return _totalCreditoIVA; }
            set { _totalCreditoIVA = value; }
        }

        public decimal TotalCreditoTotal
        {
            get { return _totalCreditoTotal; }
            set { _totalCreditoTotal = value; }
        }

        public int ContCredito
        {
            get { return _contCredito; }
            set { _contCredito = value; }
        }

        public decimal TotalTransitoSubTotal
        {
            get { return _totalTransitoSubTotal; }
            set { _totalTransitoSubTotal = value; }
        }

        public decimal TotalTransitoIVA
        {
            get { return _totalTransitoIVA; }
            set { _totalTransitoIVA = value; }
        }

        public decimal TotalTransitoTotal
        {
            get { return _totalTransitoTotal; }
            set { _totalTransitoTotal = value; }
        }

        public int ContTransito
        {
            get { return _contTransito; }
            set { _contTransito = value; }
        }

        public decimal TotalContadoSubTotalCanc
        {
            get { return _totalContadoSubTotalCanc; }
            set { _totalContadoSubTotalCanc = value; }
        }

        public decimal TotalContadoIVACanc
        {
            get { return _totalContadoIVACanc; }
            set { _totalContadoIVACanc = value; }
        }

        public decimal TotalContadoTotalCanc
        {
            get { return _totalContadoTotalCanc; }
            set { _totalContadoTotalCanc = value; }
        }

        public decimal TotalCreditoSubTotalCanc
        {
            get { return _totalCreditoSubTotalCanc; }
            set { _totalCreditoSubTotalCanc = value; }
        }

        public decimal TotalCreditoIVACanc
        {
            get { return _totalCreditoIVACanc; }
            set { _totalCreditoIVACanc = value; }
        }

        public decimal TotalCreditoTotalCanc
        {
            get { return _totalCreditoTotalCanc; }
            set { _totalCreditoTotalCanc = value; }
        }

        public decimal TotalTransitoSubTotalCanc
        {
            get { return _totalTransitoSubTotalCanc; }
            set { _totalTransitoSubTotalCanc = value; }
        }

        public decimal TotalTransitoIVACanc
        {
            get { return _totalTransitoIVACanc; }
            set { _totalTransitoIVACanc = value; }
        }

        public decimal TotalTransitoTotalCanc
        {
            get { return _totalTransitoTotalCanc; }
            set { _totalTransitoTotalCanc = value; }
        }

        public int ContContadoCanc
        {
            get { return _contContadoCanc; }
            set { _contContadoCanc = value; }
        }

        public int ContCreditoCanc
        {
            get { return _contCreditoCanc; }
            set { _contCreditoCanc = value; }
        }

        public int ContTransitoCanc
        {
            get { return _contTransitoCanc; }
            set { _contTransitoCanc = value; }
        }


    }

    /// <summary>
    /// ObservableCollection raises change events when rows are added, removed or replaced;
    /// InformeDiarioVenta has no property-change notification, so editing a row's values after
    /// adding it raises no event.
    /// </summary>
    public class ListaInformeDiarioVenta : System.Collections.ObjectModel.ObservableCollection<InformeDiarioVenta> { }
}
