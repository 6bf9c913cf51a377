namespace VelleLio.Services.WS_RP {
    
    /// <summary>
    /// Client of 027's CFD/Api/Documento.asmx (DocumentoSoap), with the binding and address the caller gives.
    /// </summary>
    public partial class DocumentoSoapClient : System.ServiceModel.ClientBase<DocumentoSoap> {
        
        public DocumentoSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Xml.XmlNode AplicaciondeCostoPromedioGlobal(string baseDatos, int idEmpresa) {
            return base.Channel.AplicaciondeCostoPromedioGlobal(baseDatos, idEmpresa);
        }
        
        public System.Xml.XmlNode RegeneraKardexAutomatico(string baseDatos, int idEmpresa) {
            return base.Channel.RegeneraKardexAutomatico(baseDatos, idEmpresa);
        }
    }
}
