/*
 * Holds one row of a balance analysis as a flat set of settable values, most of them plain fields
 * behind properties, plus a few getters that build display text and aging figures from those
 * fields. The derived getters read state the caller has set: Fecha and FechaAl give the day count,
 * FechaVencimiento and FechaAl decide whether ImporteMovimiento is not yet due, and the day count
 * places ImporteMovimiento into at most one of four age buckets. No derived value is cached, so
 * each read recomputes from the current fields. Where a derived getter has a setter, the setter
 * ignores the value. Nothing here validates related fields or keeps them in step.
 */
using System;
namespace SuperADMINISTRADOR.Core
{
    public class AnalisisSaldoDTO
    {
        /// <summary>
        /// On a new instance _formaPagoNombre is still null, so the check always passes and
        /// FormaPagoNombre starts as an empty string. The setter can still store null later, and no
        /// other string field gets a default here.
        /// </summary>
        public AnalisisSaldoDTO()
        {
            if (FormaPagoNombre == null)
                FormaPagoNombre = "";
        }
        #region Propiedades
        public string CuentaVentasNombre { get; set; }
        public int CuentaVentasClave { get; set; }
        public string ArticuloClave { get; set; }
        /// <summary>
        /// Stored as set; no getter in this class derives it from the sign of any amount.
        /// </summary>
        public bool EsNegativo { get; set; }
        /// <summary>
        /// Blank for a zero balance, otherwise grouped with two decimals in the current culture:
        /// 1234.5 gives "1,234.50" where a comma groups and a dot marks decimals, and -80 gives
        /// "-80.00".
        /// </summary>
        public string SaldoComprobanteVencidoRender { get { return (SaldoComprobanteVencido == 0) ? "" : SaldoComprobanteVencido.ToString("#,##0.00"); } }
        /// <summary>
        /// Same rule applied to SaldoComprobanteVencer: a zero reads as an empty string rather than
        /// "0.00".
        /// </summary>
        public string SaldoComprobanteVencerRender { get { return (SaldoComprobanteVencer == 0) ? "" : SaldoComprobanteVencer.ToString("#,##0.00"); } }
        /// <summary>
        /// Joins the long IdInterno and the CargoAbono string with no separator: IdInterno 15 and
        /// CargoAbono "C" give "15C", and a null CargoAbono gives just "15".
        /// </summary>
        public string CargoAbonoIdInterno { get { return this.IdInterno + this.CargoAbono; } }
        /// <summary>
        /// Kept apart from Id; only IdInterno feeds CargoAbonoIdInterno.
        /// </summary>
        public long IdInterno { get; set;}
        public bool EsChequeDevuelto { get; set; }
        private bool _esPPD;
        public bool EsPPD { get { return _esPPD; } set { _esPPD = value; } }
        private int _regionClaveCliente;
        public int RegionClaveCliente { get { return _regionClaveCliente; } set { _regionClaveCliente = value; } }
        private string _regionNombreCliente;
        public string RegionNombreCliente { get { return _regionNombreCliente; } set { _regionNombreCliente = value; } }
        private int _idSucursal;
        public int IdSucursal { get { return _idSucursal; } set { _idSucursal = value; } }
        private int _idEmpresa;
        public int IdEmpresa { get { return _idEmpresa; } set { _idEmpresa = value; } }
        private string _cobradorNombre;
        public string CobradorNombre { get { return _cobradorNombre; } set { _cobradorNombre = value; } }
        private int _cobradorClave;
        public int CobradorClave { get { return _cobradorClave; } set { _cobradorClave = value; } }
        private int _diasTranscurridos;
        /// <summary>
        /// Stored value, separate from DiasTranscurridosFormula, which recomputes the days from the
        /// dates; the two can differ.
        /// </summary>
        public int DiasTranscurridos { get { return _diasTranscurridos; } set { _diasTranscurridos = value; } }
        private Direccion _direccionCompleta;
        public Direccion DireccionCompleta { get { return _direccionCompleta; } set { _direccionCompleta = value; } }
        private decimal _totalPorCliente;
        public decimal TotalPorCliente { get { return _totalPorCliente; } set { _totalPorCliente = value; } }
        private string _guia;
        public string Guia { get { return _guia; } set { _guia = value; } }
        private int _tipoGrupoClave;
        public int TipoGrupoClave { get { return _tipoGrupoClave; } set { _tipoGrupoClave = value; } }
        private string _tipoGrupoNombre;
        public string TipoGrupoNombre { get { return _tipoGrupoNombre; } set { _tipoGrupoNombre = value; } }
        private int _tipoGrupoOrdenamiento;
        public int TipoGrupoOrdenamiento { get { return _tipoGrupoOrdenamiento; } set { _tipoGrupoOrdenamiento = value; } }
        private decimal _porcDiasVencGrupo;
        public decimal PorcDiasVencGrupo { get { return _porcDiasVencGrupo; } set { _porcDiasVencGrupo = value; } }
        private decimal _porcDiasPorVencGrupo;
        public decimal PorcDiasPorVencGrupo { get { return _porcDiasPorVencGrupo; } set { _porcDiasPorVencGrupo = value; } }
        private int _idTipoMoneda;
        public int IdTipoMoneda { get { return _idTipoMoneda; } set { _idTipoMoneda = value; } }
        private string _monedaNombre;
        public string MonedaNombre { get { return _monedaNombre; } set { _monedaNombre = value; } }
        private int _monedaClave;
        public int MonedaClave { get { return _monedaClave; } set { _monedaClave = value; } }
        private decimal _PromedioDiasVencGrupo;
        public decimal PromedioDiasVencGrupo { get { return _PromedioDiasVencGrupo; } set { _PromedioDiasVencGrupo = value; } }
        private decimal _PromedioDiasPorVencGrupo;
        public decimal PromedioDiasPorVencGrupo { get { return _PromedioDiasPorVencGrupo; } set { _PromedioDiasPorVencGrupo = value; } }
        private decimal _promedioDiasPorVenc;
        public decimal PromedioDiasPorVenc { get { return _promedioDiasPorVenc; } set { _promedioDiasPorVenc = value; } }
        private decimal _porcDias;
        public decimal PorcDias { get { return _porcDias; } set { _porcDias = value; } }
        private decimal _promedioDiasVenc;
        public decimal PromedioDiasVenc { get { return _promedioDiasVenc; } set { _promedioDiasVenc = value; } }
        private bool _suspenderCredito;
        public bool SuspenderCredito { get { return _suspenderCredito; } set { _suspenderCredito = value; } }
        private string _folioPago;
        public string FolioPago { get { return _folioPago; } set { _folioPago = value; } }
        private string _tipoVencido;
        public string TipoVencido { get { return _tipoVencido; } set { _tipoVencido = value; } }
        private string _tipoVencer;
        public string TipoVencer { get { return _tipoVencer; } set { _tipoVencer = value; } }
        private string _docuAfectaSerie;
        public string DocuAfectaSerie { get { return _docuAfectaSerie; } set { _docuAfectaSerie = value; } }
        private string _docuSerie;
        /// <summary>
        /// Reads as an empty string while the field is null; the field itself keeps null, so only
        /// the getter hides it.
        /// </summary>
        public string DocuSerie { get { return (_docuSerie == null) ? "" : _docuSerie; } set { _docuSerie = value; } }
        private int _cuentaId;
        public int CuentaId { get { return _cuentaId; } set { _cuentaId = value; } }
        private int _clienteId;
        public int ClienteId { get { return _clienteId; } set { _clienteId = value; } }
        private string _conceptoNombre;
        public string ConceptoNombre { get { return _conceptoNombre; } set { _conceptoNombre = value; } }
        private bool _tieneVenta;
        public bool TieneVenta { get { return _tieneVenta; } set { _tieneVenta = value; } }
        private int _empresaId;
        public int EmpresaId { get { return _empresaId; } set { _empresaId = value; } }
        private int _empresaClave;
        public int EmpresaClave { get { return _empresaClave; } set { _empresaClave = value; } }
        private int _sucursalClave;
        public int SucursalClave { get { return _sucursalClave; } set { _sucursalClave = value; } }
        private int _cuentaClave;
        public int CuentaClave { get { return _cuentaClave; } set { _cuentaClave = value; } }
        private int _grupoClave;
        public int GrupoClave { get { return _grupoClave; } set { _grupoClave = value; } }
        /// <summary>
        /// Stored as text. ClienteClaveInt parses it on each read, while ClienteClaveNumero is a
        /// separate int that nothing here keeps in step with it.
        /// </summary>
        private string _clienteClave;
        public string ClienteClave { get { return _clienteClave; } set { _clienteClave = value; } }
        /// <summary>
        /// Parses ClienteClave on every read with int.TryParse and returns 0 for null, empty,
        /// non-numeric or out-of-range text: "0042" gives 42 and "A42" gives 0. The empty setter
        /// discards any assigned value.
        /// </summary>
        public int ClienteClaveInt { get { int c = 0; int.TryParse(this.ClienteClave, out c); return c; } set { } }
        private string _clienteRFC;
        public string ClienteRFC { get { return _clienteRFC; } set { _clienteRFC = value; } }
        private int _clienteClaveNumero;
        public int ClienteClaveNumero { get { return _clienteClaveNumero; } set { _clienteClaveNumero = value; } }
        private string _vendedorClave;
        public string VendedorClave { get { return _vendedorClave; } set { _vendedorClave = value; } }
        /// <summary>
        /// Same parse over VendedorClave; a real clave of 0 and an unparsable one both read as 0.
        /// </summary>
        public int VendedorClaveInt { get { int c = 0; int.TryParse(this.VendedorClave, out c); return c; } set { } }
        private string _numeroPoliza;
        public string NumeroPoliza { get { return _numeroPoliza; } set { _numeroPoliza = value; } }
        private string _facturaProveedor;
        public string FacturaProveedor { get { return _facturaProveedor; } set { _facturaProveedor = value; } }
        private string _empresaNombre;
        public string EmpresaNombre { get { return _empresaNombre; } set { _empresaNombre = value; } }
        private string _sucursalNombre;
        public string SucursalNombre { get { return _sucursalNombre; } set { _sucursalNombre = value; } }
        private string _cuentaNombre;
        public string CuentaNombre { get { return _cuentaNombre; } set { _cuentaNombre = value; } }
        private string _grupoNombre;
        public string GrupoNombre { get { return _grupoNombre; } set { _grupoNombre = value; } }
        /// <summary>
        /// Stored apart from ClienteNombre; neither is built from the other.
        /// </summary>
        public string ClienteNombreEntero { get; set; }
        private string _clienteNombre;
        public string ClienteNombre { get { return _clienteNombre; } set { _clienteNombre = value; } }
        private string _vendedorNombre;
        public string VendedorNombre { get { return _vendedorNombre; } set { _vendedorNombre = value; } }
        private DateTime _fecha;
        /// <summary>
        /// Start day for DiasTranscurridosFormula; only its date part counts.
        /// </summary>
        public DateTime Fecha { get { return _fecha; } set { _fecha = value; } }
        private DateTime _fechaAl;
        /// <summary>
        /// Reference day for the aging getters. DiasTranscurridosFormula counts up to it, and
        /// ImporteNoVencido compares the due date against it. Only its date part counts.
        /// </summary>
        public DateTime FechaAl { get { return _fechaAl; } set { _fechaAl = value; } }
        private DateTime? _fechaVencimiento;
        /// <summary>
        /// Only this due date feeds the computed getters; FechaVencimientoVencer and
        /// FechaVencimientoVencido below are carried as set. Null means there is no due date, which
        /// makes ImporteNoVencido zero.
        /// </summary>
        public DateTime? FechaVencimiento { get { return _fechaVencimiento; } set { _fechaVencimiento = value; } }
        private DateTime? _fechaVencimientoVencer;
        public DateTime? FechaVencimientoVencer { get { return _fechaVencimientoVencer; } set { _fechaVencimientoVencer = value; } }
        private DateTime? _fechaVencimientoVencido;
        public DateTime? FechaVencimientoVencido { get { return _fechaVencimientoVencido; } set { _fechaVencimientoVencido = value; } }
        private int _conceptoClave;
        public int ConceptoClave { get { return _conceptoClave; } set { _conceptoClave = value; } }
        private string _documento;
        public string Documento { get { return _documento; } set { _documento = value; } }
        private decimal _importeMovimiento;
        /// <summary>
        /// ImporteNoVencido and the four ImporteA buckets return this whole amount when their
        /// condition holds; they never split or prorate it.
        /// </summary>
        public decimal ImporteMovimiento { get { return _importeMovimiento; } set { _importeMovimiento = value; } }
        private string _documentoAfecta;
        public string DocumentoAfecta { get { return _documentoAfecta; } set { _documentoAfecta = value; } }
        private decimal _importeVencido;
        public decimal ImporteVencido { get { return _importeVencido; } set { _importeVencido = value; } }
        private string _diasPagosVencido;
        public string DiasPagosVencido { get { return _diasPagosVencido; } set { _diasPagosVencido = value; } }
        private decimal _importeVencer;
        public decimal ImporteVencer { get { return _importeVencer; } set { _importeVencer = value; } }
        private string _diasPagosVencer;
        public string DiasPagoVencer { get { return _diasPagosVencer; } set { _diasPagosVencer = value; } }
        private string _direccion;
        public string Direccion { get { return _direccion; } set { _direccion = value; } }
        private string _telefonos;
        public string Telefonos { get { return _telefonos; } set { _telefonos = value; } }
        private long _docuNumero;
        public long DocuNumero { get { return _docuNumero; } set { _docuNumero = value; } }
        private int _diasVencer;
        /// <summary>
        /// DiasVencer, DiasVencido, DiasPorVencer and DiasVencidos are stored counts; none of them
        /// is computed from the dates in this class.
        /// </summary>
        public int DiasVencer { get { return _diasVencer; } set { _diasVencer = value; } }
        private int _diasVencido;
        public int DiasVencido { get { return _diasVencido; } set { _diasVencido = value; } }
        private string _formaPago;
        public string FormaPago { get { return _formaPago; } set { _formaPago = value; } }
        private bool _esPago;
        public bool EsPago { get { return _esPago; } set { _esPago = value; } }
        private int _diasPorVencer;
        public int DiasPorVencer { get { return _diasPorVencer; } set { _diasPorVencer = value; } }
        private int _diasVencidos;
        public int DiasVencidos { get { return _diasVencidos; } set { _diasVencidos = value; } }
        private decimal _importeCargo;
        public decimal ImporteCargo { get { return _importeCargo; } set { _importeCargo = value; } }
        private decimal _importeAbonado;
        public decimal ImporteAbonado { get { return _importeAbonado; } set { _importeAbonado = value; } }
        private decimal _saldoComprobanteVencido;
        public decimal SaldoComprobanteVencido { get { return _saldoComprobanteVencido; } set { _saldoComprobanteVencido = value; } }
        private decimal _saldoComprobanteVencer;
        public decimal SaldoComprobanteVencer { get { return _saldoComprobanteVencer; } set { _saldoComprobanteVencer = value; } }
        private string _cargoAbono;
        public string CargoAbono { get { return _cargoAbono; } set { _cargoAbono = value; } }
        private long _id;
        public long Id { get { return _id; } set { _id = value; } }
        private long _idDetalle;
        public long IdDetalle { get { return _idDetalle; } set { _idDetalle = value; } }
        private decimal _tipoCambio;
        /// <summary>
        /// Stored as given; nothing here multiplies by it, so the caller must fill in the
        /// ...MonedaNacional amounts and DiferenciaCambiaria below.
        /// </summary>
        public decimal TipoCambio { get { return _tipoCambio; } set { _tipoCambio = value; } }
        private decimal _importeMovimientoMonedaNacional;
        public decimal ImporteMovimientoMonedaNacional { get { return _importeMovimientoMonedaNacional; } set { _importeMovimientoMonedaNacional = value; } }
        private decimal _importeCierreMonedaNacional;
        public decimal ImporteCierreMonedaNacional { get { return _importeCierreMonedaNacional; } set { _importeCierreMonedaNacional = value; } }
        private decimal _diferenciaCambiaria;
        public decimal DiferenciaCambiaria { get { return _diferenciaCambiaria; } set { _diferenciaCambiaria = value; } }
        private decimal _iVA;
        /// <summary>
        /// IVA and SubTotal are independent stored values; no total is computed from them here.
        /// </summary>
        public decimal IVA { get { return _iVA; } set { _iVA = value; } }
        private decimal _subTotal;
        public decimal SubTotal { get { return _subTotal; } set { _subTotal = value; } }
        private int _formaPagoId;
        public int FormaPagoId { get { return _formaPagoId; } set { _formaPagoId = value; } }
        private string _formaPagoNombre;
        public string FormaPagoNombre { get { return _formaPagoNombre; } set { _formaPagoNombre = value; } }
        private decimal _limiteCredito;
        public decimal LimiteCredito { get { return _limiteCredito; } set { _limiteCredito = value; } }
        /// <summary>
        /// Joins DocuSerie and DocuNumero with no separator: serie "A" and number 123 give "A123",
        /// and a null serie gives "123". The empty setter discards assigned values.
        /// </summary>
        public string SerieFolio { get { return string.Format("{0}{1}", this.DocuSerie, this.DocuNumero); } set { } }
        /// <summary>
        /// Strips the time of day from Fecha. Fecha is not nullable, so the result is never null
        /// despite the DateTime? type, and an unset Fecha yields DateTime.MinValue.
        /// </summary>
        public DateTime? FechaToday { get { DateTime? dToday = null; var f = Fecha; dToday = new DateTime(Fecha.Year, Fecha.Month, Fecha.Day); return dToday; } set { } }
        /// <summary>
        /// Same date-only copy for FechaAl. It is also never null, which lets ImporteNoVencido and
        /// DiasTranscurridosFormula call .Value on it.
        /// </summary>
        public DateTime? FechaAlToday { get { DateTime? dToday = null; var f = FechaAl; dToday = new DateTime(FechaAl.Year, FechaAl.Month, FechaAl.Day); return dToday; } set { } }
        /// <summary>
        /// Null when FechaVencimiento is null, otherwise its date part, so the comparison in
        /// ImporteNoVencido ignores the time of day.
        /// </summary>
        public DateTime? FechaVencimientoToday { get { DateTime? dToday = null; if (FechaVencimiento != null) { dToday = new DateTime(FechaVencimiento.Value.Year, FechaVencimiento.Value.Month, FechaVencimiento.Value.Day); } return dToday; } set { } }
        /// <summary>
        /// Returns ImporteMovimiento only when the due day falls strictly after the FechaAl day,
        /// and 0 otherwise. A due date on day 10 with FechaAl on day 9 gives the amount; a due date
        /// on day 9 or earlier gives 0, and so does a null due date.
        /// </summary>
        public decimal ImporteNoVencido { get { decimal importe = 0; if (FechaVencimientoToday != null) { if (FechaVencimientoToday.Value > FechaAlToday.Value) { importe = ImporteMovimiento; } } return importe; } set { } }
        /// <summary>
        /// Each bucket's upper bound is inclusive: 0 to 30 days here, then 31 to 60, 61 to 90 and
        /// over 90 in the next three getters. Each non-negative day count lands in exactly one
        /// bucket. A negative count, when Fecha is after FechaAl, lands in none, so all four return
        /// 0. For example, 45 days gives the amount only in ImporteA60.
        /// </summary>
        public decimal ImporteA30 { get { decimal importe = 0; if (this.DiasTranscurridosFormula >= 0 && this.DiasTranscurridosFormula <= 30) { importe = ImporteMovimiento; } return importe; } set { } }
        public decimal ImporteA60 { get { decimal importe = 0; if (this.DiasTranscurridosFormula > 30 && this.DiasTranscurridosFormula <= 60) { importe = ImporteMovimiento; } return importe; } set { } }
        public decimal ImporteA90 { get { decimal importe = 0; if (this.DiasTranscurridosFormula > 60 && this.DiasTranscurridosFormula <= 90) { importe = ImporteMovimiento; } return importe; } set { } }
        /// <summary>
        /// Open-ended top bucket. Like the others, it reads DiasTranscurridosFormula, so each
        /// bucket getter recomputes the day count.
        /// </summary>
        public decimal ImporteA999 { get { decimal importe = 0; if (this.DiasTranscurridosFormula > 90) { importe = ImporteMovimiento; } return importe; } set { } }
        /// <summary>
        /// Whole days from Fecha to FechaAl, both cut to midnight, so TotalDays is already an
        /// integer and Convert.ToInt32 only narrows it: a Fecha 45 days before FechaAl gives 45,
        /// and one 3 days after gives -3. FechaToday is never null, so the count is always
        /// computed.
        /// </summary>
        public int DiasTranscurridosFormula { get { int dias = 0; if (FechaToday != null) { dias = Convert.ToInt32((FechaAlToday.Value - FechaToday.Value).TotalDays); } return dias; } set { } }
        private string _condicion;
        public string Condicion { get { return _condicion; } set { _condicion = value; } }
        private string _metodo;
        public string Metodo { get { return _metodo; } set { _metodo = value; } }
        private int _diasCredito;
        /// <summary>
        /// Not read by the aging getters, whose buckets use fixed limits of 30, 60 and 90 days.
        /// </summary>
        public int DiasCredito { get { return _diasCredito; } set { _diasCredito = value; } }
        //CONSIGNADO
        private int _consignadoId;
        /// <summary>
        /// The Consignado values are an id, a clave, a name and a separate string, each stored
        /// independently.
        /// </summary>
        public int ConsignadoId { get { return _consignadoId; } set { _consignadoId = value; } }
        private int _consignadoClave;
        public int ConsignadoClave { get { return _consignadoClave; } set { _consignadoClave = value; } }
        private string _consignadoNombre;
        public string ConsignadoNombre { get { return _consignadoNombre; } set { _consignadoNombre = value; } }
        private string _consignado;
        public string Consignado { get { return _consignado; } set { _consignado = value; } }
        //ZONA
        private int _zonaClave;
        /// <summary>
        /// The zone values follow the same pattern: clave, name and a separate string, none derived
        /// from the others.
        /// </summary>
        public int ZonaClave { get { return _zonaClave; } set { _zonaClave = value; } }
        private string _zonaNombre;
        public string ZonaNombre { get { return _zonaNombre; } set { _zonaNombre = value; } }
        private string _zona;
        public string Zona { get { return _zona; } set { _zona = value; } }
        #endregion

        /// <summary>
        /// On a payment row, the number of the charge document it pays (the balance analysis sums a
        /// document's charges and the payments that point to it).
        /// </summary>
        public long CargoDocuNumero { get; set; }
    }
}
