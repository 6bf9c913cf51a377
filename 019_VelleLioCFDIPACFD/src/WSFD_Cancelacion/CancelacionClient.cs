// Client proxy and data contracts of the PAC's cancellation web service (CancelacionService), written from the
// call in PAC.cs.
namespace VelleLio.CFDI.PAC_FD.WSFD_Cancelacion
{
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName = "WSFD_Cancelacion.Cancelacion")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
    public interface Cancelacion
    {
        [System.ServiceModel.OperationContractAttribute(Action = "urn:Cancela_1", ReplyAction = "*")]
        responseCancel Cancela_1(requestCancel1 request);
    }

    public partial class requestCancel1
    {
        [System.Xml.Serialization.XmlElementAttribute("folios")]
        public string[] folios { get; set; }
        public string rfc { get; set; }
        public string usuario_servicio { get; set; }
        public string password_servicio { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] privatekey { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] publickey { get; set; }
        public string password_certs { get; set; }
    }

    public partial class responseCancel
    {
        public string mensaje { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("folios")]
        public folioCancel[] folios { get; set; }
    }

    public partial class folioCancel
    {
        public string uuid { get; set; }
        public string estatusUUID { get; set; }
        public string mensaje { get; set; }
    }

    public partial class CancelacionClient : System.ServiceModel.ClientBase<Cancelacion>, Cancelacion
    {
        public CancelacionClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        public responseCancel Cancela_1(requestCancel1 request)
        {
            return base.Channel.Cancela_1(request);
        }
    }
}
