/*
 * Stores one flattened row as plain fields behind get/set properties. The groups are the
 * document's identifiers, its requisition and remission references, the vehicle load with driver,
 * helper and loading user, the customer and address strings, and the route figures: distance,
 * duration, coordinates and a JSON route. Nothing is computed, validated or kept in step between
 * related fields, so whoever fills the row decides what each one holds.
 * ListaFacturasDireccionRutas gathers rows for binding, and Orden and EntregaFinalizada are plain
 * values a caller can sort or filter on.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Carries no DataContract or DataMember attributes, so no member selection for serialization
    /// is declared here.
    /// </summary>
    public class FacturasDireccionRutas
    {
        #region Local
        /// <summary>
        /// _id is a long, wider than the int keys used for the company, branch, vehicle and person
        /// fields.
        /// </summary>
        long _id;
        /// <summary>
        /// Company and branch each keep a numeric key and a display name in separate fields, and
        /// nothing ties a name to its key.
        /// </summary>
        int _empresaClave;
        string _empresaNombre;
        int _sucursalClave;
        string _sucursalNombre;
        /// <summary>
        /// _serie and _folio identify the document itself; _serieFolio below is a separate string
        /// and is not built from them.
        /// </summary>
        string _serie;
        long _folio;
        /// <summary>
        /// The requisition reference is a long id, an int _tcRequisicion value, a series string and
        /// a folio, each set on its own.
        /// </summary>
        long _requisicionId;
        int _tcRequisicion;
        string _serieRequisicion;
        long _folioRequisicion;
        /// <summary>
        /// The remission reference has the same four-part shape as the requisition group, with no
        /// link between the two groups.
        /// </summary>
        long _remisionId;
        int _tcRemision;
        string _serieRemision;
        long _folioRemision;
        /// <summary>
        /// _idCargaVehiculo is a long, while the vehicle, driver and helper keys are ints.
        /// </summary>
        long _idCargaVehiculo;
        /// <summary>
        /// Vehicle and driver each have both an Id and a Clave, but the helper has only a Clave, so
        /// a lookup by Id is not possible for the helper from this row.
        /// </summary>
        int _vehiculoId;
        int _vehiculoClave;
        string _vehiculoNombre;
        /// <summary>
        /// _choferId and _choferClave are two distinct ints, and neither is derived from the other.
        /// </summary>
        int _choferId;
        int _choferClave;
        string _choferNombre;
        /// <summary>
        /// _chofer is a third driver string beside _choferClave and _choferNombre; no code here
        /// composes it from them, so all three can disagree.
        /// </summary>
        string _chofer;
        int _ayudanteClave;
        string _ayudanteNombre;
        /// <summary>
        /// _ayudante is likewise a free string beside the helper's key and name, set independently.
        /// </summary>
        string _ayudante;
        /// <summary>
        /// Both dates are nullable, and null stands for no date; readers must check HasValue before
        /// Value, which throws InvalidOperationException when empty.
        /// </summary>
        DateTime? _fechaEmision;
        DateTime? _fechaCarga;
        /// <summary>
        /// _abreviacion is a standalone string with no link to any other field here.
        /// </summary>
        string _abreviacion;
        string _serieFolio;
        /// <summary>
        /// Customer key and name, then the address split into seven strings from country down to
        /// number; none has an initializer, so each starts as null.
        /// </summary>
        int _clienteClave;
        string _clienteNombre;
        string _pais;
        string _estado;
        string _municipio;
        string _ciudad;
        string _colonia;
        string _calle;
        /// <summary>
        /// _numero is a string, so values containing letters fit without conversion.
        /// </summary>
        string _numero;
        /// <summary>
        /// The loading user follows the same pattern as driver and helper: an int key, a name and a
        /// third free string, none derived from the others.
        /// </summary>
        int _usuarioCargaClave;
        string _usuarioCargaNombre;
        string _usuarioCarga;
        /// <summary>
        /// _distancia is an int and _cadenaDistancia is its text counterpart; the class never
        /// formats one from the other, so the caller must set both.
        /// </summary>
        int _distancia;
        string _cadenaDistancia;
        /// <summary>
        /// _duracion is a decimal, unlike the int distance, and _cadenaDuracion is again set
        /// independently.
        /// </summary>
        decimal _duracion;
        string _cadenaDuracion;
        /// <summary>
        /// Coordinates are kept as strings with no parsing or range check here, so any conversion
        /// to numbers is left to the reader and depends on the text it was given.
        /// </summary>
        string _latitud;
        string _longitud;
        /// <summary>
        /// Starts false on a new row until a caller sets it.
        /// </summary>
        bool _entregaFinalizada;
        /// <summary>
        /// _rutaJson holds JSON text as an opaque string and is never parsed or checked here.
        /// </summary>
        string _rutaJson;
        /// <summary>
        /// _orden defaults to 0, so rows whose order is never set all share 0 and sort together.
        /// </summary>
        int _orden;
        #endregion

        #region Propiedades
        /// <summary>
        /// Every property below only reads or writes its backing field, with no checks and no
        /// change notification, so a bound view does not refresh when code changes a property.
        /// </summary>
        public long Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public int EmpresaClave
        {
            get
            {
                return _empresaClave;
            }
            set
            {
                _empresaClave = value;
            }
        }

        public string EmpresaNombre
        {
            get
            {
                return _empresaNombre;
            }
            set
            {
                _empresaNombre = value;
            }
        }

        public int SucursalClave
        {
            get
            {
                return _sucursalClave;
            }
            set
            {
                _sucursalClave = value;
            }
        }

        public string SucursalNombre
        {
            get
            {
                return _sucursalNombre;
            }
            set
            {
                _sucursalNombre = value;
            }
        }

        public string Serie
        {
            get
            {
                return _serie;
            }
            set
            {
                _serie = value;
            }
        }

        public long Folio
        {
            get
            {
                return _folio;
            }
            set
            {
                _folio = value;
            }
        }

        public long RequisicionId
        {
            get
            {
                return _requisicionId;
            }
            set
            {
                _requisicionId = value;
            }
        }

        public int TcRequisicion
        {
            get
            {
                return _tcRequisicion;
            }
            set
            {
                _tcRequisicion = value;
            }
        }

        public string SerieRequisicion
        {
            get
            {
                return _serieRequisicion;
            }
            set
            {
                _serieRequisicion = value;
            }
        }

        public long FolioRequisicion
        {
            get
            {
                return _folioRequisicion;
            }
            set
            {
                _folioRequisicion = value;
            }
        }

        public long RemisionId
        {
            get
            {
                return _remisionId;
            }
            set
            {
                _remisionId = value;
            }
        }

        public int TcRemision
        {
            get
            {
                return _tcRemision;
            }
            set
            {
                _tcRemision = value;
            }
        }

        public string SerieRemision
        {
            get
            {
                return _serieRemision;
            }
            set
            {
                _serieRemision = value;
            }
        }

        public long FolioRemision
        {
            get
            {
                return _folioRemision;
            }
            set
            {
                _folioRemision = value;
            }
        }

        public long IdCargaVehiculo
        {
            get
            {
                return _idCargaVehiculo;
            }
            set
            {
                _idCargaVehiculo = value;
            }
        }

        public int VehiculoId
        {
            get
            {
                return _vehiculoId;
            }
            set
            {
                _vehiculoId = value;
            }
        }

        public int VehiculoClave
        {
            get
            {
                return _vehiculoClave;
            }
            set
            {
                _vehiculoClave = value;
            }
        }

        public string VehiculoNombre
        {
            get
            {
                return _vehiculoNombre;
            }
            set
            {
                _vehiculoNombre = value;
            }
        }

        public int ChoferId
        {
            get
            {
                return _choferId;
            }
            set
            {
                _choferId = value;
            }
        }

        public int ChoferClave
        {
            get
            {
                return _choferClave;
            }
            set
            {
                _choferClave = value;
            }
        }

        public string ChoferNombre
        {
            get
            {
                return _choferNombre;
            }
            set
            {
                _choferNombre = value;
            }
        }

        public string Chofer
        {
            get
            {
                return _chofer;
            }
            set
            {
                _chofer = value;
            }
        }

        public int AyudanteClave
        {
            get
            {
                return _ayudanteClave;
            }
            set
            {
                _ayudanteClave = value;
            }
        }

        public string AyudanteNombre
        {
            get
            {
                return _ayudanteNombre;
            }
            set
            {
                _ayudanteNombre = value;
            }
        }

        public string Ayudante
        {
            get
            {
                return _ayudante;
            }
            set
            {
                _ayudante = value;
            }
        }

        public DateTime? FechaEmision
        {
            get
            {
                return _fechaEmision;
            }
            set
            {
                _fechaEmision = value;
            }
        }

        public DateTime? FechaCarga
        {
            get
            {
                return _fechaCarga;
            }
            set
            {
                _fechaCarga = value;
            }
        }

        public string Abreviacion
        {
            get
            {
                return _abreviacion;
            }
            set
            {
                _abreviacion = value;
            }
        }

        public string SerieFolio
        {
            get
            {
                return _serieFolio;
            }
            set
            {
                _serieFolio = value;
            }
        }

        public int ClienteClave
        {
            get
            {
                return _clienteClave;
            }
            set
            {
                _clienteClave = value;
            }
        }

        public string ClienteNombre
        {
            get
            {
                return _clienteNombre;
            }
            set
            {
                _clienteNombre = value;
            }
        }

        public string Pais
        {
            get
            {
                return _pais;
            }
            set
            {
                _pais = value;
            }
        }

        public string Estado
        {
            get
            {
                return _estado;
            }
            set
            {
                _estado = value;
            }
        }

        public string Municipio
        {
            get
            {
                return _municipio;
            }
            set
            {
                _municipio = value;
            }
        }

        public string Ciudad
        {
            get
            {
                return _ciudad;
            }
            set
            {
                _ciudad = value;
            }
        }

        public string Colonia
        {
            get
            {
                return _colonia;
            }
            set
            {
                _colonia = value;
            }
        }

        public string Calle
        {
            get
            {
                return _calle;
            }
            set
            {
                _calle = value;
            }
        }

        public string Numero
        {
            get
            {
                return _numero;
            }
            set
            {
                _numero = value;
            }
        }

        public int UsuarioCargaClave
        {
            get
            {
                return _usuarioCargaClave;
            }
            set
            {
                _usuarioCargaClave = value;
            }
        }

        public string UsuarioCargaNombre
        {
            get
            {
                return _usuarioCargaNombre;
            }
            set
            {
                _usuarioCargaNombre = value;
            }
        }

        public string UsuarioCarga
        {
            get
            {
                return _usuarioCarga;
            }
            set
            {
                _usuarioCarga = value;
            }
        }

        public int Distancia
        {
            get
            {
                return _distancia;
            }
            set
            {
                _distancia = value;
            }
        }

        public string CadenaDistancia
        {
            get
            {
                return _cadenaDistancia;
            }
            set
            {
                _cadenaDistancia = value;
            }
        }

        public decimal Duracion
        {
            get
            {
                return _duracion;
            }
            set
            {
                _duracion = value;
            }
        }

        public string CadenaDuracion
        {
            get
            {
                return _cadenaDuracion;
            }
            set
            {
                _cadenaDuracion = value;
            }
        }

        public string Latitud
        {
            get
            {
                return _latitud;
            }
            set
            {
                _latitud = value;
            }
        }

        public string Longitud
        {
            get
            {
                return _longitud;
            }
            set
            {
                _longitud = value;
            }
        }

        public bool EntregaFinalizada
        {
            get
            {
                return _entregaFinalizada;
            }
            set
            {
                _entregaFinalizada = value;
            }
        }

        public string RutaJson
        {
            get
            {
                return _rutaJson;
            }
            set
            {
                _rutaJson = value;
            }
        }

        public int Orden
        {
            get
            {
                return _orden;
            }
            set
            {
                _orden = value;
            }
        }
        #endregion
    }
    /// <summary>
    /// ObservableCollection raises CollectionChanged when rows are added, removed or moved, but
    /// editing a row's properties raises nothing because the row class implements no change
    /// notification.
    /// </summary>
    public class ListaFacturasDireccionRutas : ObservableCollection<FacturasDireccionRutas> { }
}
