#pragma warning disable 1591

namespace VelleLio.Infraestructure.WS_CONSULTA_SAT {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WS_CONSULTA_SAT.IConsultaCFDIService")]
    public interface IConsultaCFDIService {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConsultaCFDIService/Consulta", ReplyAction="http://tempuri.org/IConsultaCFDIService/ConsultaResponse")]
        VelleLio.Infraestructure.WS_CONSULTA_SAT.Acuse Consulta(string expresionImpresa);
    }
}

#pragma warning restore 1591
