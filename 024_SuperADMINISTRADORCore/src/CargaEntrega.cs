/*
 * Groups a delivery's route and coordinate text, customer and address fields, folios, volume,
 * audit users and times, and a list of CargaEntregaDetalle lines, along with links to a
 * CargaVehiculo and a SalidaVehiculo. The constructor starts Detalle as an empty List so a new
 * instance can take lines at once. Only members marked DataMember travel with the contract.
 * CodigoPostal, CargaVehiculo and Salida stay in memory, so across the boundary the load is known
 * only by CargaVehiculoId. No member validates or derives another; every value is stored and
 * returned as given.
 */
using System;
using System.Xml.XPath;
using System.Linq.Expressions;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Collections.Generic;
using System.Runtime.Serialization;

using VelleLio.Base.Data;
using VelleLio.Base;


namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class CargaEntrega
    {
        /// <summary>
        /// Detalle is null on a fresh instance, so the constructor always assigns a new empty list.
        /// DataContractSerializer skips constructors and field initializers when it deserializes,
        /// so after a round trip Detalle is whatever the sender serialized, and that can be null if
        /// the sender set it to null.
        /// </summary>
        public CargaEntrega()
        {

            if (Detalle == null)
            {
                Detalle = new List<CargaEntregaDetalle>();
            }
        }
        #region Campos

            private long _id;
            private long _comprobanteId;
            /// <summary>
            /// Longitud and Latitud are stored as strings, so no numeric range is enforced here and
            /// any parsing happens in the code that reads them.
            /// </summary>
            private string _longitud;
            private string _latitud;
            /// <summary>
            /// The suggested and real routes are kept as separate opaque strings; nothing in this
            /// class compares them or derives one from the other.
            /// </summary>
            private string _rutaSugerida;
            private string _rutaReal;
            /// <summary>
            /// The empty-string initializer applies only to objects created with new; a
            /// deserialized instance gets the value that was sent, which may be null.
            /// </summary>
            private string _cadenaDistanciaRuta = "";
            private string _distanciaRecorridaReal;
            private string _tiempoRecorridoReal;
            /// <summary>
            /// As with _cadenaDistanciaRuta, the empty default holds only for instances built with
            /// new.
            /// </summary>
            private string _cadenaDuracionRuta = "";
            private int _orden;
            /// <summary>
            /// DistanciaRuta and DuracionRuta are ints that default to 0, while the matching Cadena
            /// fields are strings. Nothing here converts between them or keeps them in step, so
            /// updating one leaves the other unchanged.
            /// </summary>
            private int _distanciaRuta;
            private int _duracionRuta;
            /// <summary>
            /// FechaHora is non-nullable and reads DateTime.MinValue until it is assigned, whereas
            /// FechaHoraCambio below can be null.
            /// </summary>
            private DateTime _fechaHora;
            /// <summary>
            /// The customer is copied in as separate Id, Clave and Nombre values rather than as one
            /// object, so these three are only as consistent as the code that fills them.
            /// </summary>
            private int _clienteId;
            private int _clienteClave;
            private string _clienteNombre;
            private string _serieFolio;
            private string _serieFolioOrigen;
            private string _textoComentario;
            /// <summary>
            /// Volumen is a plain decimal, and UnidadMedidaMostrar is held separately; the class
            /// applies no unit conversion.
            /// </summary>
            private decimal _volumen;
            private string _region;
            /// <summary>
            /// The address parts are separate free-text strings, and none of them is format-checked
            /// here.
            /// </summary>
            private string _direccion;
            private string _codigoPostal;
            private string _colonia;
            private string _ciudad;
            private string _municipio;
            private string _estado;
            private string _observaciones;
            /// <summary>
            /// The constructor supplies a List, but the setter can replace it with any IList
            /// implementation or with null.
            /// </summary>
            private IList<CargaEntregaDetalle> _detalle;
            /// <summary>
            /// CargaTotal and EntregaFinalizada are plain flags, and no logic ties them to the
            /// detail lines or to each other.
            /// </summary>
            private bool _cargaTotal;
            private bool _entregaFinalizada;

            /// <summary>
            /// Both audit users are UsuarioDTO references that start null.
            /// </summary>
            private UsuarioDTO _usuarioAlta;
            private UsuarioDTO _usuarioCambio;
            private DateTime? _fechaHoraCambio;
            private UnidadMedida _unidadMedidaMostrar;
            private long _remisionId;
            private MotivoRegresoMaterial _motivo;
            private CargaVehiculo _cargaVehiculo;
            private long _cargaVehiculoId;
            private SalidaVehiculo _salida;

            //Comercio Electronico
            private string _formaPago;
            private string _observacionesFormaPago;

        #endregion Campos

        #region <Propiedades>

            [DataMember()]
            public long Id
            {
                get { return _id; }
                set { _id = value; }
            }

            [DataMember()]
            public long ComprobanteId
            {
                get { return _comprobanteId; }
                set { _comprobanteId = value; }
            }

            [DataMember()]
            public string Longitud
            {
                get { return _longitud; }
                set { _longitud = value; }
            }

            [DataMember()]
            public string Latitud
            {
                get { return _latitud; }
                set { _latitud = value; }
            }

            [DataMember()]
            public string RutaSugerida
            {
                get { return _rutaSugerida; }
                set { _rutaSugerida = value; }
            }

            [DataMember()]
            public string RutaReal
            {
                get { return _rutaReal; }
                set { _rutaReal = value; }
            }

            [DataMember()]
            public string CadenaDistanciaRuta
            {
                get { return _cadenaDistanciaRuta; }
                set { _cadenaDistanciaRuta = value; }
            }

            [DataMember()]
            public string DistanciaRecorridaReal
            {
                get { return _distanciaRecorridaReal; }
                set { _distanciaRecorridaReal = value; }
            }

            [DataMember()]
            public string TiempoRecorridoReal
            {
                get { return _tiempoRecorridoReal; }
                set { _tiempoRecorridoReal = value; }
            }

            [DataMember()]
            public int Orden
            {
                get { return _orden; }
                set { _orden = value; }
            }

            [DataMember()]
            public int DistanciaRuta
            {
                get { return _distanciaRuta; }
                set { _distanciaRuta = value; }
            }

            [DataMember()]
            public string CadenaDuracionRuta
            {
                get { return _cadenaDuracionRuta; }
                set { _cadenaDuracionRuta = value; }
            }

            [DataMember()]
            public int DuracionRuta
            {
                get { return _duracionRuta; }
                set { _duracionRuta = value; }
            }

            [DataMember()]
            public DateTime FechaHora
            {
                get { return _fechaHora; }
                set { _fechaHora = value; }
            }

            [DataMember()]
            public int ClienteId
            {
                get { return _clienteId; }
                set { _clienteId = value; }
            }

            [DataMember()]
            public int ClienteClave
            {
                get { return _clienteClave; }
                set { _clienteClave = value; }
            }

            [DataMember()]
            public string ClienteNombre
            {
                get { return _clienteNombre; }
                set { _clienteNombre = value; }
            }

            [DataMember()]
            public string SerieFolio
            {
                get { return _serieFolio; }
                set { _serieFolio = value; }
            }

            [DataMember()]
            public string SerieFolioOrigen
            {
                get { return _serieFolioOrigen; }
                set { _serieFolioOrigen = value; }
            }

            [DataMember()]
            public string TextoComentario
            {
                get { return _textoComentario; }
                set { _textoComentario = value; }
            }

            [DataMember()]
            public decimal Volumen
            {
                get { return _volumen; }
                set { _volumen = value; }
            }

            [DataMember()]
            public string Region
            {
                get { return _region; }
                set { _region = value; }
            }

            [DataMember()]
            public string Direccion
            {
                get { return _direccion; }
                set { _direccion = value; }
            }

            /// <summary>
            /// This member has no DataMember attribute, so DataContractSerializer neither writes
            /// nor reads CodigoPostal and it arrives null on the other side.
            /// </summary>
            public string CodigoPostal
            {
                get { return _codigoPostal; }
                set { _codigoPostal = value; }
            }

            [DataMember()]
            public string Colonia
            {
                get { return _colonia; }
                set { _colonia = value; }
            }

            [DataMember()]
            public string Ciudad
            {
                get { return _ciudad; }
                set { _ciudad = value; }
            }

            [DataMember()]
            public string Municipio
            {
                get { return _municipio; }
                set { _municipio = value; }
            }

            [DataMember()]
            public string Estado
            {
                get { return _estado; }
                set { _estado = value; }
            }

            [DataMember()]
            public string Observaciones
            {
                get { return _observaciones; }
                set { _observaciones = value; }
            }

            /// <summary>
            /// Setting Detalle replaces the list reference, so a caller still holding the old list
            /// keeps seeing the old contents.
            /// </summary>
            [DataMember()]
            public IList<CargaEntregaDetalle> Detalle
            {
                get { return _detalle; }
                set { _detalle = value; }
            }

            [DataMember()]
            public bool CargaTotal
            {
                get { return _cargaTotal; }
                set { _cargaTotal = value; }
            }

            [DataMember()]
            public bool EntregaFinalizada
            {
                get { return _entregaFinalizada; }
                set { _entregaFinalizada = value; }
            }

            [DataMember()]
            public UsuarioDTO UsuarioAlta
            {
                get { return _usuarioAlta; }
                set { _usuarioAlta = value; }
            }

            [DataMember()]
            public UsuarioDTO UsuarioCambio
            {
                get { return _usuarioCambio; }
                set { _usuarioCambio = value; }
            }

            [DataMember()]
            public DateTime? FechaHoraCambio
            {
                get { return _fechaHoraCambio; }
                set { _fechaHoraCambio = value; }
            }

            [DataMember()]
            public UnidadMedida UnidadMedidaMostrar
            {
                get { return _unidadMedidaMostrar; }
                set { _unidadMedidaMostrar = value; }
            }

            [DataMember()]
            public long RemisionId
            {
                get { return _remisionId; }
                set { _remisionId = value; }
            }

            [DataMember()]
            public MotivoRegresoMaterial Motivo
            {
                get { return _motivo; }
                set { _motivo = value; }
            }

            /// <summary>
            /// This property is not a DataMember, so the object link is dropped on serialization
            /// and only CargaVehiculoId travels. This class never sets one from the other.
            /// </summary>
            public CargaVehiculo CargaVehiculo
            {
                get { return _cargaVehiculo; }
                set { _cargaVehiculo = value; }
            }

            [DataMember()]
            public long CargaVehiculoId
            {
                get { return _cargaVehiculoId; }
                set { _cargaVehiculoId = value; }
            }

            /// <summary>
            /// Salida is also not a DataMember, so the SalidaVehiculo link lives only in memory.
            /// </summary>
            public SalidaVehiculo Salida
            {
                get { return _salida; }
                set { _salida = value; }
            }

            /// <summary>
            /// Unlike the other members this is an auto-property, but it is still a DataMember and
            /// serializes like the rest. It defaults to false.
            /// </summary>
            [DataMember()]
            public bool EsVentaComercioElectronico { get; set; }

            /// <summary>
            /// FormaPago and ObservacionesFormaPago are free text, and this class does not tie them
            /// to EsVentaComercioElectronico.
            /// </summary>
            [DataMember()]
            public string FormaPago
            {
                get { return _formaPago; }
                set { _formaPago = value; }
            }

            [DataMember()]
            public string ObservacionesFormaPago
            {
                get { return _observacionesFormaPago; }
                set { _observacionesFormaPago = value; }
            }

        #endregion </Propiedades>
  }
}
