/*
 * Holds the criteria for a CFDI search as a plain property bag: every property is a get/set over a
 * private field, with no validation, normalisation or cross-field checks. Unset members keep their
 * language defaults (null strings and dates, zero ints, false bools). Whatever reads these values
 * decides what those defaults mean, for example whether a null FechaInicio leaves the range open
 * or whether an id of 0 skips that filter.
 */
using System;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public class ParametrosBusquedaCFDI
    {
        private string _nombreEmisor;
        public string NombreEmisor
        {
            get { return _nombreEmisor; }
            set { _nombreEmisor = value; }
        }

        private string _rfcEmisor;
        public string RfcEmisor
        {
            get { return _rfcEmisor; }
            set { _rfcEmisor = value; }
        }

        private string _serie;
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        /// <summary>
        /// Set independently of Serie, so a caller can set both a Serie value and SinSerie = true,
        /// and nothing here reconciles the two.
        /// </summary>
        private bool _sinSerie;
        public bool SinSerie
        {
            get { return _sinSerie; }
            set { _sinSerie = value; }
        }

        private string _folio;
        public string Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        /// <summary>
        /// Nullable, so "no start date" can be told apart from any real date; nothing checks that
        /// FechaInicio comes before FechaFin.
        /// </summary>
        private DateTime? _fechaInicio;
        public DateTime? FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; }
        }

        private DateTime? _fechaFin;
        public DateTime? FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; }
        }

        /// <summary>
        /// Plain int, so an unset value reads as 0 and cannot be told apart from an explicit 0.
        /// </summary>
        private int _idEfecto;
        public int IdEfecto
        {
            get { return _idEfecto; }
            set { _idEfecto = value; }
        }

        private int _idEstado;
        public int IdEstado
        {
            get { return _idEstado; }
            set { _idEstado = value; }
        }

        private string _nombreReceptor;
        public string NombreReceptor
        {
            get { return _nombreReceptor; }
            set { _nombreReceptor = value; }
        }

        private string _rfcReceptor;
        public string RfcReceptor
        {
            get { return _rfcReceptor; }
            set { _rfcReceptor = value; }
        }

        private string _formaPago;
        public string FormaPago
        {
            get { return _formaPago; }
            set { _formaPago = value; }
        }

        /// <summary>
        /// Kept as text, not a number, so any parsing or range comparison is left to the code that
        /// consumes it; a value such as "12.50" is stored exactly as typed.
        /// </summary>
        private string _importe;
        public string Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        private bool _soloDescargaXml;
        public bool SoloDescargaXml
        {
            get { return _soloDescargaXml; }
            set { _soloDescargaXml = value; }
        }

        private int _idTipoPoliza;
        public int IdTipoPoliza
        {
            get { return _idTipoPoliza; }
            set { _idTipoPoliza = value; }
        }

        private string _numeroPoliza;
        public string NumeroPoliza
        {
            get { return _numeroPoliza; }
            set { _numeroPoliza = value; }
        }

        /// <summary>
        /// Nullable like the search dates, so an unset policy date stays null rather than taking a
        /// default date.
        /// </summary>
        private DateTime? _fechaPoliza;
        public DateTime? FechaPoliza
        {
            get { return _fechaPoliza; }
            set { _fechaPoliza = value; }
        }

        private string _usuarioReposicion;
        public string UsuarioReposicion
        {
            get { return _usuarioReposicion; }
            set { _usuarioReposicion = value; }
        }

        private string _cajaReposicion;
        public string CajaReposicion
        {
            get { return _cajaReposicion; }
            set { _cajaReposicion = value; }
        }

        private string _tipoReposicion;
        public string TipoReposicion
        {
            get { return _tipoReposicion; }
            set { _tipoReposicion = value; }
        }

        /// <summary>
        /// Like IdEfecto and IdEstado, this defaults to 0 when never assigned.
        /// </summary>
        private int _idPagado;
        public int IdPagado
        {
            get { return _idPagado; }
            set { _idPagado = value; }
        }

        private string _conceptoGasto;
        public string ConceptoGasto
        {
            get { return _conceptoGasto; }
            set { _conceptoGasto = value; }
        }
    }
}
