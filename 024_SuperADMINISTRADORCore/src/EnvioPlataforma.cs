/*
 * Defines the serializable record of one platform shipment and the child records attached to it:
 * destination branches, change history, related purchase and sale documents, and merchandise
 * delivered per branch. EnvioPlataforma holds five lists of these children, and each child keeps
 * an EnvioPlataforma back-reference. That back-reference has no DataMember, so the DataContract
 * serializer writes only the parent-to-child direction, and after a round trip the back-references
 * are null until code sets them again. Every value sits in a private field behind a get/set
 * property with no validation, so nulls, zeros and out-of-order dates are stored exactly as given.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Root of a shipment: origin and destination company and branch, the platform, a folio, lock
    /// and in-progress flags, and a chain of nullable dates for the stages of the trip. Only
    /// members marked DataMember are serialized, and every property of this class carries one.
    /// </summary>
    [DataContract]
    public class EnvioPlataforma
    {
        private int _id;
        private EmpresaDTO _empresaOrigen;
        private SucursalDTO _sucursalOrigen;
        private EmpresaDTO _empresaDestino;
        private SucursalDTO _sucursalDestino;
        /// <summary>
        /// Not nullable, unlike the stage dates below, so a record that never had it set reports
        /// DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _fechaRegistro;
        /// <summary>
        /// EstaBloqueado and EnCurso are independent flags; nothing here keeps them consistent with
        /// each other or with the dates.
        /// </summary>
        private Boolean _estaBloqueado;
        /// <summary>
        /// Int64 folio of the shipment itself; the related purchase and sale records keep their own
        /// separate folios.
        /// </summary>
        private Int64 _folio;
        private Plataforma _plataforma;
        /// <summary>
        /// This field and the eight later stage dates are nullable, so null marks a stage with no
        /// recorded date; none of them is compared with another or with FechaRegistro.
        /// </summary>
        private DateTime? _fechaSalidaPuerto;
        private String _observaciones;
        private Boolean _enCurso;
        private DateTime? _fechaRecepcionPuertoDestino;
        private DateTime? _fechaSucursalDestinoVaAlPuerto;
        private DateTime? _fechaSucursalDestinoReparteMercancia;
        private DateTime? _fechaSucursalDestinEnviaPlataformaAlPuerto;
        private DateTime? _fechaPlataformaLlegaPuertoParaRegresar;
        private DateTime? _fechaSucursalDestinoRegresaPlataformaAlPuertoOrigen;
        private DateTime? _fechaPuertoRegresaPlataforma;
        private DateTime? _fechaPlataformaLlegaDeRegreso;
        /// <summary>
        /// Stored, not calculated here from the dates; it keeps whatever was last assigned and is 0
        /// by default.
        /// </summary>
        private int _diasTranscurridos;
        /// <summary>
        /// No constructor creates these lists, so each is null on a new object and after
        /// deserialization unless the payload carried it; check for null before iterating or
        /// adding.
        /// </summary>
        private IList<HistoricoModificacionesEnvioPlataforma> _historico;
        private IList<SucursalFinalDestino> _sucursalesDestino;
        private IList<MercanciaRepartidaSucursales> _mercanciaRepartidaSucursales;
        private IList<ComprasRelacionadas> _detalleCompras;
        private IList<VentasRelacionadas> _detalleVentas;

        /// <summary>
        /// Being a DataMember, its type must itself be serializable by the DataContract serializer
        /// for the shipment to serialize.
        /// </summary>
        private InformacionGenerica _informacionGenerica;

        /// <summary>
        /// Ten free-text status slots with no rules attached; PlataformaImpresion carries the same
        /// ten property names.
        /// </summary>
        private String _estado1;
        private String _estado2;
        private String _estado3;
        private String _estado4;
        private String _estado5;
        private String _estado6;
        private String _estado7;
        private String _estado8;
        private String _estado9;
        private String _estado10;

        [DataMember]
        public Int32 Id { get { return _id; } set { _id = value; } }
        [DataMember]
        public EmpresaDTO EmpresaOrigen { get { return _empresaOrigen; } set { _empresaOrigen = value; } }
        [DataMember]
        public SucursalDTO SucursalOrigen { get { return _sucursalOrigen; } set { _sucursalOrigen = value; } }
        [DataMember]
        public EmpresaDTO EmpresaDestino { get { return _empresaDestino; } set { _empresaDestino = value; } }
        [DataMember]
        public SucursalDTO SucursalDestino { get { return _sucursalDestino; } set { _sucursalDestino = value; } }
        [DataMember]
        public DateTime FechaRegistro { get { return _fechaRegistro; } set { _fechaRegistro = value; } }
        [DataMember]
        public Boolean EstaBloqueado { get { return _estaBloqueado; } set { _estaBloqueado = value; } }
        [DataMember]
        public Int64 Folio { get { return _folio; } set { _folio = value; } }
        [DataMember]
        public Plataforma Plataforma { get { return _plataforma; } set { _plataforma = value; } }
        [DataMember]
        public DateTime? FechaSalidaPuerto { get { return _fechaSalidaPuerto; } set { _fechaSalidaPuerto = value; } }
        [DataMember]
        public String Observaciones { get { return _observaciones; } set { _observaciones = value; } }
        [DataMember]
        public Boolean EnCurso { get { return _enCurso; } set { _enCurso = value; } }
        [DataMember]
        public DateTime? FechaRecepcionPuertoDestino { get { return _fechaRecepcionPuertoDestino; } set { _fechaRecepcionPuertoDestino = value; } }
        [DataMember]
        public DateTime? FechaSucursalDestinoVaAlPuerto { get { return _fechaSucursalDestinoVaAlPuerto; } set { _fechaSucursalDestinoVaAlPuerto = value; } }
        [DataMember]
        public DateTime? FechaSucursalDestinoReparteMercancia { get { return _fechaSucursalDestinoReparteMercancia; } set { _fechaSucursalDestinoReparteMercancia = value; } }
        [DataMember]
        public IList<HistoricoModificacionesEnvioPlataforma> Historico { get { return _historico; } set { _historico = value; } }
        [DataMember]
        public IList<SucursalFinalDestino> SucursalesDestino { get { return _sucursalesDestino; } set { _sucursalesDestino = value; } }
        [DataMember]
        public IList<MercanciaRepartidaSucursales> MercanciaRepartidaSucursales { get { return _mercanciaRepartidaSucursales; } set { _mercanciaRepartidaSucursales = value; } }
        [DataMember]
        public IList<ComprasRelacionadas> DetalleCompras { get { return _detalleCompras; } set { _detalleCompras = value; } }
        [DataMember]
        public IList<VentasRelacionadas> DetalleVentas { get { return _detalleVentas; } set { _detalleVentas = value; } }
        [DataMember]
        public DateTime? FechaSucursalDestinEnviaPlataformaAlPuerto { get { return _fechaSucursalDestinEnviaPlataformaAlPuerto; } set { _fechaSucursalDestinEnviaPlataformaAlPuerto = value; } }
        [DataMember]
        public DateTime? FechaPlataformaLlegaPuertoParaRegresar { get { return _fechaPlataformaLlegaPuertoParaRegresar; } set { _fechaPlataformaLlegaPuertoParaRegresar = value; } }
        [DataMember]
        public DateTime? FechaSucursalDestinoRegresaPlataformaAlPuertoOrigen { get { return _fechaSucursalDestinoRegresaPlataformaAlPuertoOrigen; } set { _fechaSucursalDestinoRegresaPlataformaAlPuertoOrigen = value; } }
        [DataMember]
        public DateTime? FechaPuertoRegresaPlataforma { get { return _fechaPuertoRegresaPlataforma; } set { _fechaPuertoRegresaPlataforma = value; } }
        [DataMember]
        public DateTime? FechaPlataformaLlegaDeRegreso { get { return _fechaPlataformaLlegaDeRegreso; } set { _fechaPlataformaLlegaDeRegreso = value; } }
        [DataMember]
        public int DiasTranscurridos { get { return _diasTranscurridos; } set { _diasTranscurridos = value; } }

        [DataMember]
        public InformacionGenerica InformacionGenerica { get { return _informacionGenerica; } set { _informacionGenerica = value; } }

        [DataMember]
        public String Estado1 { get { return _estado1; } set { _estado1 = value; } }
        [DataMember]
        public String Estado2 { get { return _estado2; } set { _estado2 = value; } }
        [DataMember]
        public String Estado3 { get { return _estado3; } set { _estado3 = value; } }
        [DataMember]
        public String Estado4 { get { return _estado4; } set { _estado4 = value; } }
        [DataMember]
        public String Estado5 { get { return _estado5; } set { _estado5 = value; } }
        [DataMember]
        public String Estado6 { get { return _estado6; } set { _estado6 = value; } }
        [DataMember]
        public String Estado7 { get { return _estado7; } set { _estado7 = value; } }
        [DataMember]
        public String Estado8 { get { return _estado8; } set { _estado8 = value; } }
        [DataMember]
        public String Estado9 { get { return _estado9; } set { _estado9 = value; } }
        [DataMember]
        public String Estado10 { get { return _estado10; } set { _estado10 = value; } }
    }

    /// <summary>
    /// One destination branch of a shipment, with its own remarks; a shipment can list several
    /// through SucursalesDestino in addition to its single SucursalDestino.
    /// </summary>
    [DataContract]
    public class SucursalFinalDestino
    {
        private Int32 _id;
        private SucursalDTO _sucursal;
        private String _observaciones;
        private EnvioPlataforma _envioPlataforma;

        [DataMember]
        public Int32 Id { get { return _id; } set { _id = value; } }
        [DataMember]
        public SucursalDTO Sucursal { get { return _sucursal; } set { _sucursal = value; } }
        [DataMember]
        public String Observaciones { get { return _observaciones; } set { _observaciones = value; } }
        /// <summary>
        /// Has no DataMember because serializing it would lead back into the parent whose list
        /// contains this object; it is left out of the payload and is null after deserialization.
        /// </summary>
        public EnvioPlataforma EnvioPlataforma { get { return _envioPlataforma; } set { _envioPlataforma = value; } }
    }

    /// <summary>
    /// One entry of a shipment's change log: when it happened, who made it and the comments;
    /// entries are neither ordered nor deduplicated here.
    /// </summary>
    [DataContract]
    public class HistoricoModificacionesEnvioPlataforma
    {
        private Int32 _id;
        private DateTime _fecha;
        private String _comentarios;
        private UsuarioDTO _usuario;
        private EnvioPlataforma _envioPlataforma;

        [DataMember]
        public Int32 Id { get { return _id; } set { _id = value; } }
        [DataMember]
        public DateTime Fecha { get { return _fecha; } set { _fecha = value; } }
        [DataMember]
        public String Comentarios { get { return _comentarios; } set { _comentarios = value; } }
        [DataMember]
        public UsuarioDTO Usuario { get { return _usuario; } set { _usuario = value; } }
        /// <summary>
        /// Not serialized, like every back-reference in this file.
        /// </summary>
        public EnvioPlataforma EnvioPlataforma { get { return _envioPlataforma; } set { _envioPlataforma = value; } }
    }

    /// <summary>
    /// Links a purchase document to a shipment by company, branch, document type, series and folio.
    /// </summary>
    [DataContract]
    public class ComprasRelacionadas
    {
        private int _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private TipoComprobanteCompra _tipoComprobante;
        private String _serie;
        private long _folio;
        private DateTime _fechaEmision;
        private EnvioPlataforma _envioPlataforma;

        [DataMember]
        public Int32 Id { get { return _id; } set { _id = value; } }
        [DataMember]
        public EmpresaDTO Empresa { get { return _empresa; } set { _empresa = value; } }
        [DataMember]
        public SucursalDTO Sucursal { get { return _sucursal; } set { _sucursal = value; } }
        [DataMember]
        public TipoComprobanteCompra TipoComprobante { get { return _tipoComprobante; } set { _tipoComprobante = value; } }
        [DataMember]
        public String Serie { get { return _serie; } set { _serie = value; } }
        [DataMember]
        public Int64 Folio { get { return _folio; } set { _folio = value; } }

        /// <summary>
        /// Joins series and folio with no separator: Serie "A" and Folio 1234 give "A1234", and a
        /// null Serie gives just "1234". Without a DataMember it is not sent, and it is rebuilt
        /// from Serie and Folio each time it is read.
        /// </summary>
        public String SerieFolio { get { return Serie + Folio; } }

        [DataMember]
        public DateTime FechaEmision { get { return _fechaEmision; } set { _fechaEmision = value; } }

        public EnvioPlataforma EnvioPlataforma { get { return _envioPlataforma; } set { _envioPlataforma = value; } }
    }

    /// <summary>
    /// Same shape as ComprasRelacionadas, but typed by TipoComprobanteVenta for sale documents.
    /// </summary>
    [DataContract]
    public class VentasRelacionadas
    {
        private int _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private TipoComprobanteVenta _tipoComprobante;
        private String _serie;
        private long _folio;
        private DateTime _fechaEmision;
        private EnvioPlataforma _envioPlataforma;

        [DataMember]
        public Int32 Id { get { return _id; } set { _id = value; } }
        [DataMember]
        public EmpresaDTO Empresa { get { return _empresa; } set { _empresa = value; } }
        [DataMember]
        public SucursalDTO Sucursal { get { return _sucursal; } set { _sucursal = value; } }
        /// <summary>
        /// Same joining rule as the purchase version: Serie "B" and Folio 7 give "B7".
        /// </summary>
        public String SerieFolio { get { return Serie + Folio; } }
        [DataMember]
        public TipoComprobanteVenta TipoComprobante { get { return _tipoComprobante; } set { _tipoComprobante = value; } }
        [DataMember]
        public String Serie { get { return _serie; } set { _serie = value; } }
        [DataMember]
        public Int64 Folio { get { return _folio; } set { _folio = value; } }
        [DataMember]
        public DateTime FechaEmision { get { return _fechaEmision; } set { _fechaEmision = value; } }

        public EnvioPlataforma EnvioPlataforma { get { return _envioPlataforma; } set { _envioPlataforma = value; } }
    }

    /// <summary>
    /// Records delivery of the shipment's merchandise to one branch; FechaSucursalRecibe is
    /// nullable, so an entry can exist before its receipt date is known.
    /// </summary>
    [DataContract]
    public class MercanciaRepartidaSucursales
    {
        private Int32 _id;
        private SucursalDTO _sucursal;
        private DateTime? _fechaSucursalRecibe;
        private String _observaciones;
        private EnvioPlataforma _envioPlataforma;

        [DataMember]
        public Int32 Id { get { return _id; } set { _id = value; } }
        [DataMember]
        public SucursalDTO Sucursal { get { return _sucursal; } set { _sucursal = value; } }
        [DataMember]
        public DateTime? FechaSucursalRecibe { get { return _fechaSucursalRecibe; } set { _fechaSucursalRecibe = value; } }
        [DataMember]
        public String Observaciones { get { return _observaciones; } set { _observaciones = value; } }

        public EnvioPlataforma EnvioPlataforma { get { return _envioPlataforma; } set { _envioPlataforma = value; } }
    }
}
