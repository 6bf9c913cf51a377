/*
 * Two flat record shapes live here. EvaluacionClienteVentas is a plain object describing a
 * customer, their company and branch, and up to three related documents in parallel Uno/Dos/Tres
 * slots, plus some credit-note fields. MercadoPagoNoEstructuradoResp is a data contract for one
 * charge and sale line, and ListaMercadoPagoNoEstructuradoResp is its observable list. Neither
 * class computes anything: properties only store and return what callers set. Dates and times in
 * the first class are strings, while the second uses DateTime and decimal, so conversion between
 * them happens outside these classes.
 */
using System.Runtime.Serialization;
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core {
    /// <summary>
    /// Not marked [DataContract]. Unlike the other classes here, its members carry no serialization
    /// attributes.
    /// </summary>
    public class EvaluacionClienteVentas
    {
        private int _empresaId;
        private int _empresaClave;
        /// <summary>
        /// No initializer, so EmpresaNombre starts null while the other name and key strings start
        /// as "".
        /// </summary>
        private string _empresaNombre;
        private int _sucursalId;
        /// <summary>
        /// The "" initializers mean these strings read as empty, not null, on a fresh instance,
        /// until a caller assigns null.
        /// </summary>
        private string _sucursalClave = "";
        private string _sucursalNombre = "";
        private int _clienteId;
        private string _clienteClave = "";
        private string _clienteNombre = "";
        /// <summary>
        /// The three document slots repeat the same id/key/name pattern. An unused slot simply
        /// keeps 0 and "" values.
        /// </summary>
        private int _TipoDocumentoUnoId;
        private string _TipoDocumentoUnoClave = "";
        private string _TipoDocumentoUnoNombre = "";
        private int _TipoDocumentoDosId;
        private string _TipoDocumentoDosClave = "";
        private string _TipoDocumentoDosNombre = "";
        private int _TipoDocumentoTresId;
        private string _TipoDocumentoTresClave = "";
        private string _TipoDocumentoTresNombre = "";
        private string _serieDocumentoUno= "";
        private string _serieDocumentoDos = "";
        private string _serieDocumentoTres = "";
        private long _folioDocumentoUno;
        private long _folioDocumentoDos;
        private long _folioDocumentoTres;
        /// <summary>
        /// Dates and times are stored as text. Comparing or sorting them is character by character,
        /// not chronological, unless every value uses the same fixed-width, year-first layout.
        /// </summary>
        private string _fechaEmisionDocumentoUno= "";
        private string _fechaEmisionDocumentoDos= "";
        private string _fechaEmisionDocumentoTres= "";
        private string _horaEmisionDocumentoUno= "";
        private string _horaEmisionDocumentoDos = "";
        private string _horaEmisionDocumentoTres= "";
        /// <summary>
        /// Day counts per slot are stored, not computed from the date strings. Nothing keeps them
        /// in step with FechaEmision.
        /// </summary>
        private int _diasEmisionDocumentoUno;
        private int _diasEmisionDocumentoDos;
        private int _diasEmisionDocumentoTres;


        public int EmpresaId { get => _empresaId; set => _empresaId = value; }
        public int EmpresaClave { get => _empresaClave; set => _empresaClave = value; }
        public string EmpresaNombre { get => _empresaNombre; set => _empresaNombre = value; }
        public int SucursalId { get => _sucursalId; set => _sucursalId = value; }
        public string SucursalClave { get => _sucursalClave; set => _sucursalClave = value; }
        public string SucursalNombre { get => _sucursalNombre; set => _sucursalNombre = value; }
        public int ClienteId { get => _clienteId; set => _clienteId = value; }
        public string ClienteClave { get => _clienteClave; set => _clienteClave = value; }
        public string ClienteNombre { get => _clienteNombre; set => _clienteNombre = value; }
        public int TipoDocumentoUnoId { get => _TipoDocumentoUnoId; set => _TipoDocumentoUnoId = value; }
        public string TipoDocumentoUnoClave { get => _TipoDocumentoUnoClave; set => _TipoDocumentoUnoClave = value; }
        public string TipoDocumentoUnoNombre { get => _TipoDocumentoUnoNombre; set => _TipoDocumentoUnoNombre = value; }
        public int TipoDocumentoDosId { get => _TipoDocumentoDosId; set => _TipoDocumentoDosId = value; }
        public string TipoDocumentoDosClave { get => _TipoDocumentoDosClave; set => _TipoDocumentoDosClave = value; }
        public string TipoDocumentoDosNombre { get => _TipoDocumentoDosNombre; set => _TipoDocumentoDosNombre = value; }
        public int TipoDocumentoTresId { get => _TipoDocumentoTresId; set => _TipoDocumentoTresId = value; }
        public string TipoDocumentoTresClave { get => _TipoDocumentoTresClave; set => _TipoDocumentoTresClave = value; }
        public string TipoDocumentoTresNombre { get => _TipoDocumentoTresNombre; set => _TipoDocumentoTresNombre = value; }
        public string SerieDocumentoUno { get => _serieDocumentoUno; set => _serieDocumentoUno = value; }
        public string SerieDocumentoDos { get => _serieDocumentoDos; set => _serieDocumentoDos = value; }
        public string SerieDocumentoTres { get => _serieDocumentoTres; set => _serieDocumentoTres = value; }
        public long FolioDocumentoUno { get => _folioDocumentoUno; set => _folioDocumentoUno = value; }
        public long FolioDocumentoDos { get => _folioDocumentoDos; set => _folioDocumentoDos = value; }
        public long FolioDocumentoTres { get => _folioDocumentoTres; set => _folioDocumentoTres = value; }
        public string FechaEmisionDocumentoUno { get => _fechaEmisionDocumentoUno; set => _fechaEmisionDocumentoUno = value; }
        public string FechaEmisionDocumentoDos { get => _fechaEmisionDocumentoDos; set => _fechaEmisionDocumentoDos = value; }
        public string FechaEmisionDocumentoTres { get => _fechaEmisionDocumentoTres; set => _fechaEmisionDocumentoTres = value; }
        public string HoraEmisionDocumentoUno { get => _horaEmisionDocumentoUno; set => _horaEmisionDocumentoUno = value; }
        public string HoraEmisionDocumentoDos { get => _horaEmisionDocumentoDos; set => _horaEmisionDocumentoDos = value; }
        public string HoraEmisionDocumentoTres { get => _horaEmisionDocumentoTres; set => _horaEmisionDocumentoTres = value; }
        public int DiasEmisionDocumentoUno { get => _diasEmisionDocumentoUno; set => _diasEmisionDocumentoUno = value; }
        public int DiasEmisionDocumentoDos { get => _diasEmisionDocumentoDos; set => _diasEmisionDocumentoDos = value; }
        public int DiasEmisionDocumentoTres { get => _diasEmisionDocumentoTres; set => _diasEmisionDocumentoTres = value; }
        /// <summary>
        /// These auto-properties have no initializer. Strings start null and numbers 0, unlike the
        /// "" defaults above.
        /// </summary>
        public string SerieOrigina { get; set; }
        public long FolioOrigina { get; set; }
        public string SerieFolioAfecta { get; set; }
        public decimal ImporteAfecta { get; set; }
        public string Justificacion { get; set; }
        public int TipoNotaCredito { get; set; }
    }

    /// <summary>
    /// Every property carries [DataMember], so all of them round-trip through
    /// DataContractSerializer.
    /// </summary>
    [DataContract]
    public class MercadoPagoNoEstructuradoResp
    {
        private long _id;
        private string _numFactFiscal;
        /// <summary>
        /// An unset DateTime reads as DateTime.MinValue, not null. Callers must treat that value as
        /// "no date".
        /// </summary>
        private DateTime _fechaCargo;
        private string _numCargo;
        private string _detalle;
        private string _descontadoOp;
        private string _estadoCargo;
        private string _cargoBonifica;
        /// <summary>
        /// Amounts are independent decimals. For example, TotalVenta is not derived from
        /// CantidadVenta times PrecioUnitario or from any discount here.
        /// </summary>
        private decimal _valorCargo;
        private decimal _porcCategoria;
        private decimal _costoCategoria;
        private decimal _costoFijo;
        private decimal _subtotSinDescto;
        private decimal _valorDescto;
        private string _motivoDescto;
        /// <summary>
        /// NumVenta is numeric, while NumCargo, NumEnvio, NumPaquete and NumPublicacion are
        /// strings. Values with leading zeros or letters fit only the string fields.
        /// </summary>
        private long _numVenta;
        private string _pago;
        private DateTime _fechaVenta;
        private string _canalVenta;
        private string _clienteML;
        private int _cantidadVenta;
        private decimal _precioUnitario;
        private decimal _totalVenta;
        private string _numEnvio;
        private string _numPaquete;
        private decimal _envioACargoCli;
        private string _numPublicacion;
        private string _tituloPublicacion;
        private string _tipoPublicacion;
        private string _categPublicacion;
        private string _codigoML;

        [DataMember]
        public long Id { get { return _id; } set { _id = value; } }
        [DataMember]
        public string NumFactFiscal { get { return _numFactFiscal; } set { _numFactFiscal = value; } }
        [DataMember]
        public DateTime FechaCargo { get { return _fechaCargo; } set { _fechaCargo = value; } }
        [DataMember]
        public string NumCargo { get { return _numCargo; } set { _numCargo = value; } }
        [DataMember]
        public string Detalle { get { return _detalle; } set { _detalle = value; } }
        [DataMember]
        public string DescontadoOp { get { return _descontadoOp; } set { _descontadoOp = value; } }
        [DataMember]
        public string EstadoCargo { get { return _estadoCargo; } set { _estadoCargo = value; } }
        [DataMember]
        public string CargoBonifica { get { return _cargoBonifica; } set { _cargoBonifica = value; } }
        [DataMember]
        public decimal ValorCargo { get { return _valorCargo; } set { _valorCargo = value; } }
        [DataMember]
        public decimal PorcCategoria { get { return _porcCategoria; } set { _porcCategoria = value; } }
        [DataMember]
        public decimal CostoCategoria { get { return _costoCategoria; } set { _costoCategoria = value; } }
        [DataMember]
        public decimal CostoFijo { get { return _costoFijo; } set { _costoFijo = value; } }
        [DataMember]
        public decimal SubtotSinDescto { get { return _subtotSinDescto; } set { _subtotSinDescto = value; } }
        [DataMember]
        public decimal ValorDescto { get { return _valorDescto; } set { _valorDescto = value; } }
        [DataMember]
        public string MotivoDescto { get { return _motivoDescto; } set { _motivoDescto = value; } }
        [DataMember]
        public long NumVenta { get { return _numVenta; } set { _numVenta = value; } }
        [DataMember]
        public string Pago { get { return _pago; } set { _pago = value; } }
        [DataMember]
        public DateTime FechaVenta { get { return _fechaVenta; } set { _fechaVenta = value; } }
        [DataMember]
        public string CanalVenta { get { return _canalVenta; } set { _canalVenta = value; } }
        [DataMember]
        public string ClienteML { get { return _clienteML; } set { _clienteML = value; } }
        [DataMember]
        public int CantidadVenta { get { return _cantidadVenta; } set { _cantidadVenta = value; } }
        [DataMember]
        public decimal PrecioUnitario { get { return _precioUnitario; } set { _precioUnitario = value; } }
        [DataMember]
        public decimal TotalVenta { get { return _totalVenta; } set { _totalVenta = value; } }
        [DataMember]
        public string NumEnvio { get { return _numEnvio; } set { _numEnvio = value; } }
        [DataMember]
        public string NumPaquete { get { return _numPaquete; } set { _numPaquete = value; } }
        [DataMember]
        public decimal EnvioACargoCli { get { return _envioACargoCli; } set { _envioACargoCli = value; } }
        [DataMember]
        public string NumPublicacion { get { return _numPublicacion; } set { _numPublicacion = value; } }
        [DataMember]
        public string TituloPublicacion { get { return _tituloPublicacion; } set { _tituloPublicacion = value; } }
        [DataMember]
        public string TipoPublicacion { get { return _tipoPublicacion; } set { _tipoPublicacion = value; } }
        [DataMember]
        public string CategPublicacion { get { return _categPublicacion; } set { _categPublicacion = value; } }
        [DataMember]
        public string CodigoML { get { return _codigoML; } set { _codigoML = value; } }
    }
    /// <summary>
    /// Raises collection events on add and remove. The items themselves raise no property-change
    /// events.
    /// </summary>
    public class ListaMercadoPagoNoEstructuradoResp : ObservableCollection<MercadoPagoNoEstructuradoResp> { }
}
