/*
 * Carries the options and source filters read by the code that generates a póliza. The options
 * cover the date range, content, module, type, number, date, general and line concepts, format, a
 * company-branch accounting flag, voucher filter text and next id. The filters cover company,
 * branch, voucher type, series, folio, state, customer, currency, movement type, account and item
 * category. The class derives from PropertyChange, but only IdPolizaGenerar and CategoriaArticulo
 * raise notifications when set. Every other setter just stores, so views bound to those properties
 * see only their initial values.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptPolizaGenerar : PropertyChange
    {
        /// <summary>
        /// ConsolidarCuentas defaults to false and raises no notification when changed.
        /// </summary>
        private bool _consolidarCuentas;
        public bool ConsolidarCuentas
        {
            get { return _consolidarCuentas; }
            set { _consolidarCuentas = value; }
        }

        /// <summary>
        /// One of only two setters here that notify; its literal must stay equal to the property
        /// name for listeners to refresh.
        /// </summary>
        private int _idPolizaGenerar;
        public int IdPolizaGenerar
        {
            get { return _idPolizaGenerar; }
            set { _idPolizaGenerar = value; RaisePropertyChange("IdPolizaGenerar"); }
        }

        /// <summary>
        /// FechaInicio and FechaFin are non-nullable and start at DateTime.MinValue; no ordering
        /// between them is checked.
        /// </summary>
        private DateTime _fechaInicio;
        public DateTime FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; }
        }

        private DateTime _fechaFin;
        public DateTime FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; }
        }

        private int _idContenido;
        public int IdContenido
        {
            get { return _idContenido; }
            set { _idContenido = value; }
        }

        private int _idModulo;
        public int IdModulo
        {
            get { return _idModulo; }
            set { _idModulo = value; }
        }

        private int _idTipoPoliza;
        public int IdTipoPoliza
        {
            get { return _idTipoPoliza; }
            set { _idTipoPoliza = value; }
        }

        /// <summary>
        /// NumeroPoliza is a long while the other ids are int, so it can hold values beyond the int
        /// range.
        /// </summary>
        private long _numeroPoliza;
        public long NumeroPoliza
        {
            get { return _numeroPoliza; }
            set { _numeroPoliza = value; }
        }

        private DateTime _fechaPoliza;
        public DateTime FechaPoliza
        {
            get { return _fechaPoliza; }
            set { _fechaPoliza = value; }
        }

        private string _conceptoGeneral;
        public string ConceptoGeneral
        {
            get { return _conceptoGeneral; }
            set { _conceptoGeneral = value; }
        }

        private string _conceptoRenglon;
        public string ConceptoRenglon
        {
            get { return _conceptoRenglon; }
            set { _conceptoRenglon = value; }
        }

        private int _idFormato;
        public int IdFormato
        {
            get { return _idFormato; }
            set { _idFormato = value; }
        }

        private bool _contabilizaEmpresaSucursal;
        public bool ContabilizaEmpresaSucursal
        {
            get { return _contabilizaEmpresaSucursal; }
            set { _contabilizaEmpresaSucursal = value; }
        }
        
        /// <summary>
        /// Held as free text; this class neither parses nor validates it.
        /// </summary>
        private string _polizaFiltroComprobantes;
        public string PolizaFiltroComprobantes
        {
            get { return _polizaFiltroComprobantes ; }
            set { _polizaFiltroComprobantes  = value; }
        }

        /// <summary>
        /// Stored as given; nothing here computes it from IdPolizaGenerar.
        /// </summary>
        private int _idPolizaSiguiente;
        public int IdPolizaSiguiente
        {
            get { return _idPolizaSiguiente; }
            set { _idPolizaSiguiente = value; }
        }

        private string _empresa;
        public string Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        private string _sucursal;
        public string Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        private string _tipoComprobanteVenta;
        public string TipoComprobanteVenta
        {
            get { return _tipoComprobanteVenta; }
            set { _tipoComprobanteVenta = value; }
        }

        private string _serie;
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        /// <summary>
        /// Serie and Folio are both strings here, so leading zeros or non-digit characters are kept
        /// as entered.
        /// </summary>
        private string _folio;
        public string Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        private int _idEstado;
        public int IdEstado
        {
            get { return _idEstado; }
            set { _idEstado = value; }
        }

        private string _cliente;
        public string Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }

        private string _moneda;
        public string Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }

        /// <summary>
        /// Ids such as IdEstado and IdTipoMovimiento are ints that start at 0; the class gives 0 no
        /// special meaning.
        /// </summary>
        private int _idTipoMovimiento;
        public int IdTipoMovimiento
        {
            get { return _idTipoMovimiento; }
            set { _idTipoMovimiento = value; }
        }

        private string _cuentaSubcuenta;
        public string CuentaSubcuenta
        {
            get { return _cuentaSubcuenta; }
            set { _cuentaSubcuenta = value; }
        }

        /// <summary>
        /// The only filter field that notifies; the other string filters above it store silently.
        /// </summary>
        private string _categoriaArticulo;
        public string CategoriaArticulo
        {
            get { return _categoriaArticulo; }
            set { _categoriaArticulo = value; RaisePropertyChange("CategoriaArticulo"); }
        }

    }
}
