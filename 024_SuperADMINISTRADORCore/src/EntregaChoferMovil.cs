/*
 * Holds one mobile delivery record for a driver. It links a requisition, a remission and an
 * invoice, each by id, series, folio and a Tc number, and adds the driver, the vehicle, an
 * address, coordinates and a finished flag. ListaEntregaChoferMovil gathers these records in an
 * ObservableCollection. Every property passes straight through to its field with no checks. The
 * class carries no DataContract attributes.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Unset members keep their defaults: 0 for numbers, false for EntregaFinalizada and null for
    /// every string, so readers must allow null text. No property raises a change notification, so
    /// a bound list sees rows added or removed but not edits inside a row.
    /// </summary>
    public class EntregaChoferMovil
    {
        #region Campos
        
        /// <summary>
        /// Invoice key. With SerieFactura and FolioFactura it forms the invoice reference, parallel
        /// to the remission and requisition triples.
        /// </summary>
        private long _idFactura;
        private string _serieFactura;
        private long _folioFactura;
        private long _idRemision;
        private string _serieRemision;
        private long _folioRemision;        
        private int idChofer;
        /// <summary>
        /// The driver is held three ways (id, clave and name), and the vehicle likewise. Each is
        /// stored independently, so nothing keeps a name matching its id.
        /// </summary>
        private int _choferClave;
        private string _choferNombre;
        private int _idVehiculo;
        private int _vehiculoClave;
        private string _vehiculoNombre;
        private string _direccion;
        /// <summary>
        /// Coordinates are kept as strings with no parsing or range check, so any text, empty
        /// included, is accepted.
        /// </summary>
        private string _latitud;
        private string _longitud;
        /// <summary>
        /// The three Tc fields pair with the requisition, remission and invoice triples. They are
        /// int, while the ids and folios are long.
        /// </summary>
        private int _tcRequisicion;
        private int _tcRemision;
        private int _tcFactura;
        private bool _entregaFinalizada;
        private long _idRequisicion;
        private string _serieRequisicion;
        private long _folioRequisicion;
        

        #endregion

        #region Propiedades

        public long IdRequisicion
        {
            get { return _idRequisicion; }
            set { _idRequisicion = value; }
        }
        public int TcRequisicion
        {
            get { return _tcRequisicion; }
            set { _tcRequisicion = value; }
        }
        public string SerieRequisicion
        {
            get { return _serieRequisicion; }
            set { _serieRequisicion = value; }
        }        
        public long FolioRequisicion
        {
            get { return _folioRequisicion; }
            set { _folioRequisicion = value; }
        }        
        /// <summary>
        /// False until a caller sets it; nothing in this class changes it on its own.
        /// </summary>
        public bool EntregaFinalizada
        {
            get { return _entregaFinalizada; }
            set { _entregaFinalizada = value; }
        }
        public long IdFactura
        {
            get { return _idFactura; }
            set { _idFactura = value; }
        }
        public string SerieFactura
        {
            get { return _serieFactura; }
            set { _serieFactura = value; }
        }
        
        public long FolioFactura
        {
            get { return _folioFactura; }
            set { _folioFactura = value; }
        }
        
        public long IdRemision
        {
            get { return _idRemision; }
            set { _idRemision = value; }
        }
        
        public string SerieRemision
        {
            get { return _serieRemision; }
            set { _serieRemision = value; }
        }
        
        public long FolioRemision
        {
            get { return _folioRemision; }
            set { _folioRemision = value; }
        }
        
        public int IdChofer
        {
            get { return idChofer; }
            set { idChofer = value; }
        }
        public int ChoferClave
        {
            get { return _choferClave; }
            set { _choferClave = value; }
        }

        public string ChoferNombre
        {
            get { return _choferNombre; }
            set { _choferNombre = value; }
        }

        public int IdVehiculo
        {
            get { return _idVehiculo; }
            set { _idVehiculo = value; }
        }

        public int VehiculoClave
        {
            get { return _vehiculoClave; }
            set { _vehiculoClave = value; }
        }

        public string VehiculoNombre
        {
            get { return _vehiculoNombre; }
            set { _vehiculoNombre = value; }
        }

        public string Direccion
        {
            get { return _direccion; }
            set { _direccion = value; }
        }

        public string Latitud
        {
            get { return _latitud; }
            set { _latitud = value; }
        }

        public string Longitud
        {
            get { return _longitud; }
            set { _longitud = value; }
        }

        public int TcRemision
        {
            get { return _tcRemision; }
            set { _tcRemision = value; }
        }

        public int TcFactura
        {
            get { return _tcFactura; }
            set { _tcFactura = value; }
        }

        #endregion
    }

   /// <summary>
   /// Adding, removing, replacing or moving items raises CollectionChanged so bound views refresh,
   /// and Clear raises a Reset event.
   /// </summary>
   public class ListaEntregaChoferMovil : ObservableCollection<EntregaChoferMovil> { }
}
