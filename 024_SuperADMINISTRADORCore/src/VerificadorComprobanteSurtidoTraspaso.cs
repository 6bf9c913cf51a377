/*
 * Holds one row for verifying a transfer voucher. The row has its company, branch, destination
 * branch and voucher type as key/name pairs, its series and folio, and the origin branch, series
 * and folio. It also holds the amount, total kilos, dates and text for related vouchers. The
 * fields are grouped into own, related and calculated regions, but every property only stores and
 * returns its field. With no serialization attributes and no logic, values such as SerieFolio must
 * be filled by the code that builds the row.
 */
using System;


namespace SuperADMINISTRADOR.Core
{
    public class VerificadorComprobanteSurtidoTraspaso
    {
        #region Campos

        #region Propios
        private long _id;
        #endregion

        #region Relaciones
        /// <summary>
        /// Related entities are flattened into key and name pairs rather than object references.
        /// The row therefore holds no link to full company, branch or voucher-type objects.
        /// </summary>
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalClave;
        private string _sucursalNombre;
        private int _sucursalDestinoClave;
        private string _sucursalDestinoNombre;
        private int _tipoComprobanteClave;
        private string _tipoComprobanteNombre;
        #endregion

        /// <summary>
        /// Serie and Folio belong to this voucher. The fields ending in Origen hold the same data
        /// for the origin voucher, plus that voucher's branch key and name.
        /// </summary>
        private string _serie;
        private long _folio;
        private int _sucursalClaveOrigen;
        private string _sucursalNombreOrigen;
        private string _serieOrigen;
        private long _folioOrigen;
        /// <summary>
        /// SerieFolioOrigen is stored apart from SerieOrigen and FolioOrigen, so setting either
        /// part does not update it.
        /// </summary>
        private string _serieFolioOrigen;
        private decimal _importe;
        private decimal _totalKilos;

        #region Calculados
        /// <summary>
        /// These fields are not calculated inside the class. SerieFolio does not follow Serie or
        /// Folio: setting Serie to "A" and Folio to 15 leaves SerieFolio null until the builder
        /// assigns it.
        /// </summary>
        private string _serieFolio;
        /// <summary>
        /// Fecha and FechaCancelacion are nullable, so a date that was never set reads null rather
        /// than DateTime.MinValue.
        /// </summary>
        private DateTime? _fecha;
        private DateTime? _fechaCancelacion;
        private string _serieFolioRelacionados;
        /// <summary>
        /// FechaRelacionados is a string, not a DateTime. It holds already formatted text and
        /// cannot be compared as a date without parsing.
        /// </summary>
        private string _fechaRelacionados;
        #endregion

        #endregion

        #region Propiedades
        public long Id
        {
            get { return _id; }
            set { _id = value; }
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
        public int SucursalDestinoClave
        {
            get { return _sucursalDestinoClave; }
            set { _sucursalDestinoClave = value; }
        }
        public string SucursalDestinoNombre
        {
            get { return _sucursalDestinoNombre; }
            set { _sucursalDestinoNombre = value; }
        }

        public int SucursalClaveOrigen
        {
            get { return _sucursalClaveOrigen; }
            set { _sucursalClaveOrigen = value; }
        }
        public string SucursalNombreOrigen
        {
            get { return _sucursalNombreOrigen; }
            set { _sucursalNombreOrigen = value; }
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
        public Int64 Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        public string SerieFolio
        {
            get { return _serieFolio; }
            set { _serieFolio = value; }
        }
        public string SerieOrigen
        {
            get { return _serieOrigen; }
            set { _serieOrigen = value; }
        }
        public Int64 FolioOrigen
        {
            get { return _folioOrigen; }
            set { _folioOrigen = value; }
        }
        public string SerieFolioOrigen
        {
            get { return _serieFolioOrigen; }
            set { _serieFolioOrigen = value; }
        }
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        public decimal TotalKilos
        {
            get { return _totalKilos; }
            set { _totalKilos = value; }
        }

        public DateTime? Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        public DateTime? FechaCancelacion
        {
            get { return _fechaCancelacion; }
            set { _fechaCancelacion = value; }
        }

        public string SerieFolioRelacionados
        {
            get { return _serieFolioRelacionados; }
            set { _serieFolioRelacionados = value; }
        }
        public string FechaRelacionados
        {
            get { return _fechaRelacionados; }
            set { _fechaRelacionados = value; }
        }

        #endregion

    }
}
