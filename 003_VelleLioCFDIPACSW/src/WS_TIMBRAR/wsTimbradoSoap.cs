namespace VelleLio.CFDI.PAC_SW.WS_TIMBRAR
{


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace = "http://sufacturacion.com/", ConfigurationName = "WS_TIMBRAR.wsTimbradoSoap")]
    public interface wsTimbradoSoap
    {
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        [System.ServiceModel.OperationContractAttribute(Action = "http://sufacturacion.com/TimbrarXML", ReplyAction = "*")]
        string TimbrarXML(string xmlComprobante, string tokenAutenticacion);

        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        [System.ServiceModel.OperationContractAttribute(Action = "http://sufacturacion.com/TimbrarXMLV2", ReplyAction = "*")]
        string TimbrarXMLV2(string xmlComprobante, string tokenAutenticacion);
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        [System.ServiceModel.OperationContractAttribute(Action = "http://sufacturacion.com/TimbrarXMLV3", ReplyAction = "*")]
        string TimbrarXMLV3(string xmlComprobante, string tokenAutenticacion);
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        [System.ServiceModel.OperationContractAttribute(Action = "http://sufacturacion.com/TimbrarXMLV4", ReplyAction = "*")]
        string TimbrarXMLV4(string xmlComprobante, string tokenAutenticacion);
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        [System.ServiceModel.OperationContractAttribute(Action = "http://sufacturacion.com/TimbrarXMLV5", ReplyAction = "*")]
        string TimbrarXMLV5(string xmlComprobante, string tokenAutenticacion);

        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        [System.ServiceModel.OperationContractAttribute(Action = "http://sufacturacion.com/TimbrarCFDI", ReplyAction = "*")]
        TimbrarCFDIResponse TimbrarCFDI(TimbrarCFDIRequest request);
    }
}
