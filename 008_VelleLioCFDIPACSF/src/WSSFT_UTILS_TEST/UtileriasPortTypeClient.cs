// Client proxy and data contracts of the PAC's utilities web service (Utilerias), written from the calls in PAC.cs.
namespace VelleLio.CFDI.PAC_SF.WSSFT_UTILS_TEST
{
    /// <summary>
    /// WCF contract of the utilities service. XmlSerializerFormat makes the message bodies follow
    /// the XmlSerializer rules of the classes below, and SupportFaults lets SOAP faults reach the
    /// caller as faults.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName = "WSSFT_UTILS_TEST.UtileriasPortType")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
    public interface UtileriasPortType
    {
        /// <summary>
        /// Each operation is bound by its SOAP action, and ReplyAction "*" accepts a reply with any
        /// action.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action = "urn:getFecha", ReplyAction = "*")]
        System.Nullable<System.DateTime> getFecha();

        /// <summary>
        /// Sends the account credentials and an RFC and answers with the counters of
        /// ResponseTimbres.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action = "urn:getTimbres", ReplyAction = "*")]
        ResponseTimbres getTimbres(string usuario, string password, string rfc);

        /// <summary>
        /// Search call: only the filters set in ParametrosBuscar go into the request.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action = "urn:buscar", ReplyAction = "*")]
        ResponseBuscar buscar(string usuario, string password, ParametrosBuscar parametros);
    }

    public partial class ResponseTimbres
    {
        public string mensaje { get; set; }
        public int status { get; set; }
        /// <summary>
        /// These counters have no Specified partner, so a reply that lacks one of them leaves it at
        /// 0.
        /// </summary>
        public long contratados { get; set; }
        public long disponibles { get; set; }
        public long usados { get; set; }
    }

    public partial class ParametrosBuscar
    {
        /// <summary>
        /// XmlSerializer writes a member that has an XSpecified partner only when that flag is
        /// true. Setting cancelada alone therefore sends nothing, while string filters are simply
        /// left out when null.
        /// </summary>
        public System.Nullable<bool> cancelada { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool canceladaSpecified { get; set; }
        public string emisorNombre { get; set; }
        public string emisorRFC { get; set; }
        public System.Nullable<System.DateTime> fechaEmisionFin { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fechaEmisionFinSpecified { get; set; }
        public System.Nullable<System.DateTime> fechaEmisionInicio { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fechaEmisionInicioSpecified { get; set; }
        public System.Nullable<System.DateTime> fechaTimbradoFin { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fechaTimbradoFinSpecified { get; set; }
        public System.Nullable<System.DateTime> fechaTimbradoInicio { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fechaTimbradoInicioSpecified { get; set; }
        public string folio { get; set; }
        /// <summary>
        /// limit and offset are plain ints. A value of 0 is sent like any other, and only
        /// limitSpecified and offsetSpecified decide whether they go out at all.
        /// </summary>
        public int limit { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool limitSpecified { get; set; }
        public int offset { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool offsetSpecified { get; set; }
        public string receptorNombre { get; set; }
        public string receptorRFC { get; set; }
        public string serie { get; set; }
        public string uuid { get; set; }
    }

    public partial class ResponseBuscar
    {
        public int cantidad { get; set; }
        /// <summary>
        /// On reading a reply, XmlSerializer sets each Specified flag to true when the element was
        /// present, so a false flag means the service left the value out.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cantidadSpecified { get; set; }
        /// <summary>
        /// Read from repeated cfdis elements placed directly under the response, with no wrapping
        /// element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("cfdis")]
        public CFDIDatos[] cfdis { get; set; }
        public string mensaje { get; set; }
        public int status { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusSpecified { get; set; }
    }

    public partial class CFDIDatos
    {
        public System.Nullable<bool> cancelado { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool canceladoSpecified { get; set; }
        public string emisorNombre { get; set; }
        public string emisorRFC { get; set; }
        public System.Nullable<System.DateTime> fechaCancelacion { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fechaCancelacionSpecified { get; set; }
        public System.Nullable<System.DateTime> fechaEmision { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fechaEmisionSpecified { get; set; }
        public System.Nullable<System.DateTime> fechaTimbrado { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fechaTimbradoSpecified { get; set; }
        public string folio { get; set; }
        public string receptorNombre { get; set; }
        public string receptorRFC { get; set; }
        public string selloDigital { get; set; }
        public string selloSAT { get; set; }
        public string serie { get; set; }
        public System.Nullable<decimal> total { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalSpecified { get; set; }
        public string uuid { get; set; }
    }

    public partial class UtileriasPortTypeClient : System.ServiceModel.ClientBase<UtileriasPortType>, UtileriasPortType
    {
        /// <summary>
        /// Binding and address are given in code, so this client reads no endpoint configuration.
        /// </summary>
        public UtileriasPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        public System.Nullable<System.DateTime> getFecha()
        {
            // Each method forwards to the channel ClientBase creates. A failed call surfaces to
            // the caller as an exception.
            return base.Channel.getFecha();
        }

        public ResponseTimbres getTimbres(string usuario, string password, string rfc)
        {
            return base.Channel.getTimbres(usuario, password, rfc);
        }

        public ResponseBuscar buscar(string usuario, string password, ParametrosBuscar parametros)
        {
            return base.Channel.buscar(usuario, password, parametros);
        }
    }
}
