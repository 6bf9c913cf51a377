/*
 * Holds one row of a report on tonnes loaded and delivered: company, branch, vehicle and driver
 * keys and names, load and document dates, document series and folio, kilos, client, and
 * origin-document references. Every field has a DataMember property, so DataContractSerializer
 * writes all of them. An observable list gathers the rows for binding. No member derives one value
 * from another.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class rptToneladaCargaEntrega
    {
        #region Miembros
        /// <summary>
        /// Most keys here are strings, while ClienteClave is an int. Sorting a string key compares
        /// text, so "10" comes before "9".
        /// </summary>
        private string _empresaClave;
        private string _empresaNombre;
        private string _sucursalClave;
        private string _sucursalNombre;
        private string _vehiculoClave;
        private string _vehiculoNombre;
        private string _choferClave;
        private string _choferNombre;
        /// <summary>
        /// FechaCarga and Fecha are strings, not DateTime, so their format is whatever the producer
        /// wrote. Ordering them by text matches date order only if the format puts the year first
        /// with fixed widths.
        /// </summary>
        private string _fechaCarga;
        private string _fecha;
        private string _serie;
        private string _folio;
        /// <summary>
        /// Kilos is decimal, so fractional weights stay exact when rows are summed.
        /// </summary>
        private decimal _kilos;
        private int _clienteClave;
        private string _clienteNombre;

        /// <summary>
        /// FolioOrigen is an int while Folio is a string, so comparing a folio with its origin
        /// needs a conversion first.
        /// </summary>
        private int _folioOrigen;
        private string _serieOrigen;
        /// <summary>
        /// SerieFolioOrigen and SerieFolio are stored apart from their parts. Setting Serie or
        /// Folio never updates SerieFolio, so the combined and split values can disagree unless the
        /// caller fills both.
        /// </summary>
        private string _serieFolioOrigen;
        private string _serieFolio;
        #endregion

        #region Propiedades
        [DataMember]
        public string EmpresaClave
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
        public string SucursalClave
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
        public string VehiculoClave
        {
            get { return _vehiculoClave; }
            set { _vehiculoClave = value; }
        }
        [DataMember]
        public string VehiculoNombre
        {
            get { return _vehiculoNombre; }
            set { _vehiculoNombre = value; }
        }
        [DataMember]
        public string ChoferClave
        {
            get { return _choferClave; }
            set { _choferClave = value; }
        }
        [DataMember]
        public string ChoferNombre
        {
            get { return _choferNombre; }
            set { _choferNombre = value; }
        }
        [DataMember]
        public string FechaCarga
        {
            get { return _fechaCarga; }
            set { _fechaCarga = value; }
        }
        [DataMember]
        public string Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        [DataMember]
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        [DataMember]
        public string Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        [DataMember]
        public decimal Kilos
        {
            get { return _kilos; }
            set { _kilos = value; }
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
        public int FolioOrigen
        {
            get { return _folioOrigen; }
            set { _folioOrigen = value; }
        }

        [DataMember]
        public string SerieOrigen
        {
            get { return _serieOrigen; }
            set { _serieOrigen = value; }
        }

        [DataMember]
        public string SerieFolioOrigen
        {
            get { return _serieFolioOrigen; }
            set { _serieFolioOrigen = value; }
        }

        [DataMember]
        public string SerieFolio
        {
            get { return _serieFolio; }
            set { _serieFolio = value; }
        }

        #endregion

        #region Constructor
        public rptToneladaCargaEntrega() { }
        #endregion

        #region Metodos
        #endregion
    }
    /// <summary>
    /// Starts empty and raises CollectionChanged on each change, so a bound grid refreshes as rows
    /// are added.
    /// </summary>
    public class ListarptToneladaCargaEntrega : ObservableCollection<rptToneladaCargaEntrega>
    {
        public ListarptToneladaCargaEntrega() { }
    }
}
