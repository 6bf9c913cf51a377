// Client proxy and data contracts of the PAC's query web service (WSConsultaService), written from the calls in
// PAC.cs.
namespace VelleLio.CFDI.PAC_FD.WS_CONSULTA
{
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName = "WS_CONSULTA.WSConsulta")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
    public interface WSConsulta
    {
        [System.ServiceModel.OperationContractAttribute(Action = "urn:ConsultaTransacciones", ReplyAction = "*")]
        respuestaTransacciones ConsultaTransacciones(accesos accesos);

        [System.ServiceModel.OperationContractAttribute(Action = "urn:ConsultaCFDI", ReplyAction = "*")]
        respuestaConsultaCFDI ConsultaCFDI(accesos accesos, parametroBusqueda[] parameters, int limit, int offset);
    }

    public partial class accesos
    {
        public string usuario { get; set; }
        public string password { get; set; }
    }

    public partial class parametroBusqueda
    {
        public string nombreParametro { get; set; }
        public string operador { get; set; }
        public string valorParametro { get; set; }
    }

    public partial class respuestaTransacciones
    {
        [System.Xml.Serialization.XmlElementAttribute("resumenesTransacciones")]
        public resumenTransacciones[] resumenesTransacciones { get; set; }
    }

    public partial class resumenTransacciones
    {
        public long totalContratadas { get; set; }
        public long totalDisponibles { get; set; }
    }

    public partial class respuestaConsultaCFDI
    {
        public long totalRegistros { get; set; }
        public string mensajeRespuesta { get; set; }
        public int codigoRespuesta { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("registrosCFDI")]
        public registroCFDI[] registrosCFDI { get; set; }
    }

    public partial class registroCFDI
    {
        public string UUID { get; set; }
        public string rfcEmisor { get; set; }
        public string rfcReceptor { get; set; }
        public string serie { get; set; }
        public string folio { get; set; }
        public string fechaEmision { get; set; }
        public string fechaTimbrado { get; set; }
        public decimal importe { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool importeSpecified { get; set; }
    }

    public partial class WSConsultaClient : System.ServiceModel.ClientBase<WSConsulta>, WSConsulta
    {
        public WSConsultaClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        public respuestaTransacciones ConsultaTransacciones(accesos accesos)
        {
            return base.Channel.ConsultaTransacciones(accesos);
        }

        public respuestaConsultaCFDI ConsultaCFDI(accesos accesos, parametroBusqueda[] parameters, int limit, int offset)
        {
            return base.Channel.ConsultaCFDI(accesos, parameters, limit, offset);
        }
    }
}
