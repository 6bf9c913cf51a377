namespace VelleLio.Services.WS_RP {
    
    
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WS_RP.DocumentoSoap")]
    public interface DocumentoSoap {
        
        // CODEGEN: La generación de un contrato de mensajes no se controla porque el nombre de la operación no está coincide con el simple ni con el completo y no se usa ningún nombre predeterminado.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerUUIDS", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Xml.XmlNode ObtenerUUIDS(System.Xml.XmlNode doc);
        
        // CODEGEN: La generación de un contrato de mensajes no se controla porque el nombre de la operación no está coincide con el simple ni con el completo y no se usa ningún nombre predeterminado.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AplicaciondeCostoPromedioGlobal", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Xml.XmlNode AplicaciondeCostoPromedioGlobal(string baseDatos, int idEmpresa);
        
        // CODEGEN: La generación de un contrato de mensajes no se controla porque el nombre de la operación no está coincide con el simple ni con el completo y no se usa ningún nombre predeterminado.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RegeneraKardexAutomatico", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Xml.XmlNode RegeneraKardexAutomatico(string baseDatos, int idEmpresa);
        
        // CODEGEN: La generación de un contrato de mensajes no se controla porque el nombre de la operación no está coincide con el simple ni con el completo y no se usa ningún nombre predeterminado.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GenerarFacturasParcialidadGlobal", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Xml.XmlNode GenerarFacturasParcialidadGlobal(int idTipoComp, string serie, int idEmpresa, int idSucursal, string fechaInicio, string fechaFin, string json, string baseDatos);
        
        // CODEGEN: La generación de un contrato de mensajes no se controla porque el nombre de la operación no está coincide con el simple ni con el completo y no se usa ningún nombre predeterminado.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RepararBaseDatos", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Xml.XmlNode RepararBaseDatos(string strDb);
        
        // CODEGEN: La generación de un contrato de mensajes no se controla porque el nombre de la operación no está coincide con el simple ni con el completo y no se usa ningún nombre predeterminado.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IniciarSesion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string IniciarSesion(string strDb);
        
        // CODEGEN: La generación de un contrato de mensajes no se controla porque el nombre de la operación no está coincide con el simple ni con el completo y no se usa ningún nombre predeterminado.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/LeerSocket", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string LeerSocket(string SessionId, int count);
        
        // CODEGEN: La generación de un contrato de mensajes no se controla porque el nombre de la operación no está coincide con el simple ni con el completo y no se usa ningún nombre predeterminado.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GenerarCFD", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Xml.XmlNode GenerarCFD(System.Xml.XmlNode CFD);
        
        // CODEGEN: La generación de un contrato de mensajes no se controla porque el nombre de la operación no está coincide con el simple ni con el completo y no se usa ningún nombre predeterminado.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CancelarCFD", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Xml.XmlNode CancelarCFD(System.Xml.XmlNode CFD);
        
        // CODEGEN: La generación de un contrato de mensajes no se controla porque el nombre de la operación no está coincide con el simple ni con el completo y no se usa ningún nombre predeterminado.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarCFD", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Xml.XmlNode ConsultarCFD(System.Xml.XmlNode CFD);
        
        // CODEGEN: La generación de un contrato de mensajes no se controla porque el nombre de la operación no está coincide con el simple ni con el completo y no se usa ningún nombre predeterminado.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EliminarCFD", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Xml.XmlNode EliminarCFD(System.Xml.XmlNode CFD);
        
        // CODEGEN: La generación de un contrato de mensajes no se controla porque el nombre de la operación no está coincide con el simple ni con el completo y no se usa ningún nombre predeterminado.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EnviarCFD", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Xml.XmlNode EnviarCFD(System.Xml.XmlNode CFD);
        
        // CODEGEN: La generación de un contrato de mensajes no se controla porque el nombre de la operación no está coincide con el simple ni con el completo y no se usa ningún nombre predeterminado.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerListaBaseDatos", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Xml.XmlNode ObtenerListaBaseDatos(string strTest);
        
        // CODEGEN: La generación de un contrato de mensajes no se controla porque el nombre de la operación no está coincide con el simple ni con el completo y no se usa ningún nombre predeterminado.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerListaEmpresas", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Xml.XmlNode ObtenerListaEmpresas(string strBaseDatos);
        
        // CODEGEN: La generación de un contrato de mensajes no se controla porque el nombre de la operación no está coincide con el simple ni con el completo y no se usa ningún nombre predeterminado.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerListaDocumentos", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Xml.XmlNode ObtenerListaDocumentos(string strBaseDatos);
        
        // CODEGEN: La generación de un contrato de mensajes no se controla porque el nombre de la operación no está coincide con el simple ni con el completo y no se usa ningún nombre predeterminado.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerComprobantesPendientes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Xml.XmlNode ObtenerComprobantesPendientes(string strBaseDatos, string usuario, string noImprimir, string soloImprimir, string esMatriz, string esTicket, string tipoTicketera, string esSalidaVenta, string fechaBusqueda, string formatoImpresion);
        
        // CODEGEN: La generación de un contrato de mensajes no se controla porque el nombre de la operación no está coincide con el simple ni con el completo y no se usa ningún nombre predeterminado.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerListaSeries", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Xml.XmlNode ObtenerListaSeries(System.Xml.XmlNode ConsultaSerie);
        
        // CODEGEN: La generación de un contrato de mensajes no se controla porque el nombre de la operación no está coincide con el simple ni con el completo y no se usa ningún nombre predeterminado.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerFolioSugerido", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Xml.XmlNode ObtenerFolioSugerido(System.Xml.XmlNode ConsultaFolioSugerido);
        
        // CODEGEN: La generación de un contrato de mensajes no se controla porque el nombre de la operación no está coincide con el simple ni con el completo y no se usa ningún nombre predeterminado.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ProbarConexion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string ProbarConexion();
    }
}
