/*
 * Flat record describing one article returned from a delivery. It holds the company, branch,
 * document series and folio, issue and return dates, the article, and the delivered and returned
 * quantities. It also holds the driver, customer, delivery place, return reason, who handed the
 * goods back and a service rating. Each related entity is stored as a key plus a copy of its name
 * rather than as an object reference, so the record can be filled and read without loading other
 * types. It carries no DataContract attributes, and every property simply stores and returns its
 * field.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class ArticuloDevolucionMovil
    {
        /// <summary>
        /// IdEmpresa and ClaveEmpresa are two separate numbers, and nothing here derives one from
        /// the other or from NombreEmpresa. The caller must fill all three consistently.
        /// </summary>
        private int _idEmpresa;
        private int _claveEmpresa;
        private string _nombreEmpresa;
        private int _idSucursal;
        private int _claveSucursal;
        private string _nombreSucursal;
        /// <summary>
        /// Serie together with Folio is the document reference; neither is checked for empty or
        /// zero.
        /// </summary>
        private string _serie;
        private long _folio;
        /// <summary>
        /// Unset dates stay at DateTime.MinValue, and no rule here keeps FechaDevolucion on or
        /// after FechaEmision.
        /// </summary>
        private DateTime _fechaEmision;
        private DateTime _fechaDevolucion;
        /// <summary>
        /// The article is held three ways, as a long id, a string key and a name, with no check
        /// that they match.
        /// </summary>
        private long _idArticulo;
        private string _claveArticulo;
        private string _nombreArticulo;
        /// <summary>
        /// Quantities are decimal, so fractional units are kept exactly; nothing limits
        /// CantidadDevuelta to CantidadEntregada or rejects negatives.
        /// </summary>
        private decimal _cantidadEntregada;
        private decimal _cantidadDevuelta;
        /// <summary>
        /// Driver and customer keys differ in width: ClaveChofer is an int and ClaveCliente is a
        /// long.
        /// </summary>
        private int _claveChofer;
        private string _nombreChofer;
        private long _claveCliente;
        private string _nombreCliente;
        private int _claveEntregadoEn;
        private string _nombreEntgregadoEn;
        /// <summary>
        /// The reason key, reason name and free-text remarks are independent of each other; the
        /// remarks may be null.
        /// </summary>
        private int _claveMotivoDevolucion;
        private string _nombreMotivoDevolucion;
        private string _observacionesMotivoDevolucion;
        private string _nombreDevuelveMercancia;
        /// <summary>
        /// A plain int with no range enforced, so any scale or value the caller uses is stored as
        /// given.
        /// </summary>
        private int _calificacionServicio;
        
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }
        public int ClaveEmpresa
        {
            get { return _claveEmpresa; }
            set { _claveEmpresa = value; }
        }
        public string NombreEmpresa
        {
            get { return _nombreEmpresa; }
            set { _nombreEmpresa = value; }
        }
        public int IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }
        public int ClaveSucursal
        {
            get { return _claveSucursal; }
            set { _claveSucursal = value; }
        }
        public string NombreSucursal
        {
            get { return _nombreSucursal; }
            set { _nombreSucursal = value; }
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
        public DateTime FechaEmision
        {
            get { return _fechaEmision; }
            set { _fechaEmision = value; }
        }
        public DateTime FechaDevolucion
        {
            get { return _fechaDevolucion; }
            set { _fechaDevolucion = value; }
        }
        public long IdArticulo
        {
            get { return _idArticulo; }
            set { _idArticulo = value; }
        }
        public string ClaveArticulo
        {
            get { return _claveArticulo; }
            set { _claveArticulo = value; }
        }
        public string NombreArticulo
        {
            get { return _nombreArticulo; }
            set { _nombreArticulo = value; }
        }
        public decimal CantidadEntregada
        {
            get { return _cantidadEntregada; }
            set { _cantidadEntregada = value; }
        }
        public decimal CantidadDevuelta
        {
            get { return _cantidadDevuelta; }
            set { _cantidadDevuelta = value; }
        }
        public int ClaveChofer
        {
            get { return _claveChofer; }
            set { _claveChofer = value; }
        }
        public string NombreChofer
        {
            get { return _nombreChofer; }
            set { _nombreChofer = value; }
        }
        public long ClaveCliente
        {
            get { return _claveCliente; }
            set { _claveCliente = value; }
        }
        public string NombreCliente
        {
            get { return _nombreCliente; }
            set { _nombreCliente = value; }
        }
        public int ClaveEntregadoEn
        {
            get { return _claveEntregadoEn; }
            set { _claveEntregadoEn = value; }
        }
        public string NombreEntgregadoEn
        {
            get { return _nombreEntgregadoEn; }
            set { _nombreEntgregadoEn = value; }
        }
        public int ClaveMotivoDevolucion
        {
            get { return _claveMotivoDevolucion; }
            set { _claveMotivoDevolucion = value; }
        }
        public string NombreMotivoDevolucion
        {
            get { return _nombreMotivoDevolucion; }
            set { _nombreMotivoDevolucion = value; }
        }
        public string ObservacionesMotivoDevolucion
        {
            get { return _observacionesMotivoDevolucion; }
            set { _observacionesMotivoDevolucion = value; }
        }
        public string NombreDevuelveMercancia
        {
            get { return _nombreDevuelveMercancia; }
            set { _nombreDevuelveMercancia = value; }
        }
        public int CalificacionServicio
        {
            get { return _calificacionServicio; }
            set { _calificacionServicio = value; }
        }
    }
}
