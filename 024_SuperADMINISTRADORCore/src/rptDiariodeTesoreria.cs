/*
 * Represents one row of the treasury daily report: company, branch, checkbook, policy type,
 * payment type, document key, series and folio, concept, emission and cancellation timestamps,
 * supplier and beneficiary, amounts, status flags and accounting policy data. It is a plain class
 * with no data contract attributes, and every property reads and writes its own field with no
 * checks or calculations. After the first block, each field is declared next to its property, all
 * inside the Propiedades region.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class rptDiariodeTesoreria
    {
        #region Propiedades
        /// <summary>
        /// The row key is a 64-bit value, while Folio and Clave are 32-bit ints.
        /// </summary>
        private long id;
        /// <summary>
        /// Each catalog is stored as a numeric key plus a display name. The two are set separately,
        /// and nothing checks that they match.
        /// </summary>
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalClave;
        private string _sucursalNombre;
        private int _chequeraClave;
        private string _chequeraNombre;
        private int _tipoPolizaClave;
        private string _tipoPolizaNombre;
        public long Id
        {
            get { return this.id; }
            set { id = value; }
        }
        public int EmpresaClave
        {
            get { return this._empresaClave; }
            set { this._empresaClave = value; }
        }
        public string EmpresaNombre
        {
            get { return this._empresaNombre; }
            set { this._empresaNombre = value; }
        }
        public int SucursalClave
        {
            get { return this._sucursalClave; }
            set { this._sucursalClave = value; }
        }
        public string SucursalNombre
        {
            get { return this._sucursalNombre; }
            set { this._sucursalNombre = value; }
        }
        public int ChequeraClave
        {
            get { return this._chequeraClave; }
            set { this._chequeraClave = value; }
        }
        public string ChequeraNombre
        {
            get { return this._chequeraNombre; }
            set { this._chequeraNombre = value; }
        }
        public int TipoPolizaClave
        {
            get { return this._tipoPolizaClave; }
            set { this._tipoPolizaClave = value; }
        }
        public string TipoPolizaNombre
        {
            get { return this._tipoPolizaNombre; }
            set { this._tipoPolizaNombre = value; }
        }

        private int _tipoPagoClave;
        public int TipoPagoClave
        {
            get { return this._tipoPagoClave; }
            set { this._tipoPagoClave = value; }
        }
        private string _tipoPagoNombre;
        public string TipoPagoNombre
        {
            get { return this._tipoPagoNombre; }
            set { this._tipoPagoNombre = value; }
        }

        private int _clave;
        public int Clave
        {
            get { return this._clave; }
            set { this._clave = value; }
        }
        private string _serie;
        public string Serie
        {
            get { return this._serie; }
            set { this._serie = value; }
        }
        /// <summary>
        /// Folio is an int here, unlike the long folios in the other row classes above.
        /// </summary>
        private int _folio;
        public int Folio
        {
            get { return this._folio; }
            set { this._folio = value; }
        }
        /// <summary>
        /// Stored as text, so any formatting of the account is kept exactly as given.
        /// </summary>
        private string _cuentaTesoreriaLinea;
        public string CuentaTesoreriaLinea
        {
            get { return this._cuentaTesoreriaLinea; }
            set { this._cuentaTesoreriaLinea = value; }
        }
        private int _conceptoClave;
        public int ConceptoClave
        {
            get { return this._conceptoClave; }
            set { this._conceptoClave = value; }
        }
        private string _conceptoNombre;
        public string ConceptoNombre
        {
            get { return this._conceptoNombre; }
            set { this._conceptoNombre = value; }
        }
        /// <summary>
        /// Date and time are held in separate nullable values, and nothing here combines them. A
        /// reader that needs a single moment must merge FechaEmision's date with HoraEmision's time
        /// itself.
        /// </summary>
        private DateTime? _fechaEmision;
        public DateTime? FechaEmision
        {
            get { return this._fechaEmision; }
            set { this._fechaEmision = value; }
        }
        private DateTime? _horaEmision;
        public DateTime? HoraEmision
        {
            get { return this._horaEmision; }
            set { this._horaEmision = value; }
        }
        /// <summary>
        /// Cancellation date and time stay null unless assigned, so null marks a row with no
        /// cancellation data.
        /// </summary>
        private DateTime? _fechaCancelacion;
        public DateTime? FechaCancelacion
        {
            get { return this._fechaCancelacion; }
            set { this._fechaCancelacion = value; }
        }
        private DateTime? _horaCancelacion;
        public DateTime? HoraCancelacion
        {
            get { return this._horaCancelacion; }
            set { this._horaCancelacion = value; }
        }
        /// <summary>
        /// Estado is a bare flag, false until set; Aplicado and PendienteAdjuntarXML below behave
        /// the same way.
        /// </summary>
        private bool _estado;
        public bool Estado
        {
            get { return this._estado; }
            set { this._estado = value; }
        }
        private int _proveedorClave;
        public int ProveedorClave
        {
            get { return this._proveedorClave; }
            set { this._proveedorClave = value; }
        }
        private string _proveedorNombre;
        public string ProveedorNombre
        {
            get { return this._proveedorNombre; }
            set { this._proveedorNombre = value; }
        }
        /// <summary>
        /// The beneficiary text and the UsarNombreBeneficiario flag are stored independently.
        /// Nothing here chooses between the beneficiary and ProveedorNombre.
        /// </summary>
        private string _beneficiario;
        public string Beneficiario
        {
            get { return this._beneficiario; }
            set { this._beneficiario = value; }
        }
        private bool _usarNombreBeneficiario;
        public bool UsarNombreBeneficiario
        {
            get { return this._usarNombreBeneficiario; }
            set { this._usarNombreBeneficiario = value; }
        }
        /// <summary>
        /// A plain flag with no link to the amount fields below.
        /// </summary>
        private bool _abonoEnCuenta;
        public bool AbonoEnCuenta
        {
            get { return this._abonoEnCuenta; }
            set { this._abonoEnCuenta = value; }
        }
        private string _usuarioElabora;
        public string UsuarioElabora
        {
            get { return this._usuarioElabora; }
            set { this._usuarioElabora = value; }
        }
        /// <summary>
        /// Importe, Ingreso and Egreso are three separate decimals, and none is computed from the
        /// others. For example, an Importe of 100 with Ingreso and Egreso left at 0 is stored
        /// exactly like that.
        /// </summary>
        private decimal _importe;
        public decimal Importe
        {
            get { return this._importe; }
            set { this._importe = value; }
        }
        private decimal _ingreso;
        public decimal Ingreso
        {
            get { return this._ingreso; }
            set { this._ingreso = value; }
        }
        private decimal _egreso;
        public decimal Egreso
        {
            get { return this._egreso; }
            set { this._egreso = value; }
        }
        private bool _aplicado;
        public bool Aplicado
        {
            get { return this._aplicado; }
            set { this._aplicado = value; }
        }
        private string _referencia;
        public string Referencia
        {
            get { return this._referencia; }
            set { this._referencia = value; }
        }
        /// <summary>
        /// TipoPoliza is text, separate from the TipoPolizaClave and TipoPolizaNombre pair above,
        /// while Poliza is an int.
        /// </summary>
        private string _tipoPoliza;
        public string TipoPoliza
        {
            get { return this._tipoPoliza; }
            set { this._tipoPoliza = value; }
        }
        private int _poliza;
        public int Poliza
        {
            get { return this._poliza; }
            set { this._poliza = value; }
        }
        private bool _pendienteAdjuntarXML;
        public bool PendienteAdjuntarXML
        {
            get { return this._pendienteAdjuntarXML; }
            set { this._pendienteAdjuntarXML = value; }
        }
        private int _tipoChequeClave;
        public int TipoChequeClave
        {
            get { return this._tipoChequeClave; }
            set { this._tipoChequeClave = value; }
        }
        /// <summary>
        /// This backing field has a double leading underscore; TipoChequeNombre reads and writes
        /// it.
        /// </summary>
        private string __tipoChequeNombre;
        public string TipoChequeNombre
        {
            get { return this.__tipoChequeNombre; }
            set { this.__tipoChequeNombre = value; }
        }
        /// <summary>
        /// TipoChequera is an int code distinct from ChequeraClave, and no mapping between the two
        /// exists here.
        /// </summary>
        private int _tipoChequera;
        public int TipoChequera
        {
            get { return this._tipoChequera; }
            set { this._tipoChequera = value; }
        }
        private string _conceptoPoliza;
        public string ConceptoPoliza
        {
            get { return this._conceptoPoliza; }
            set { this._conceptoPoliza = value; }
        }
        #endregion

        #region Constructores
        /// <summary>
        /// Takes no arguments and sets nothing, so a new row starts with 0 for numbers, false for
        /// flags and null for strings and nullable dates until the setters fill it.
        /// </summary>
        public rptDiariodeTesoreria()
        {

        }
        #endregion
    }
}
