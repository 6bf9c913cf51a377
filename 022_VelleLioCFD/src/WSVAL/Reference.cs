namespace VelleLio.CFD.WSVAL {
    using System.Runtime.Serialization;
    using System;
    
    
    /// <summary>
    /// Representa los tipos de comprobantes
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="enumTipoComprobante", Namespace="http://tempuri.org/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum enumTipoComprobante : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ninguno = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CFD = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CFDI = 2,
    }
}

namespace VelleLio.CFD.WSVAL {

    /// <summary>
    /// Servicio que regresa las funciones ValidarComprobante,ValidarComprobanteCIFDR3,ValidarComprobanteUnitario,descargarfoliosCFD, descargarCSD , ActualizarFoliosCFD y ActualizarCSD
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WSVAL.ValidationCFDSoap")]
    public interface ValidationCFDSoap {
        
        /// <summary>
        /// Valida el comprobante y lo timbra.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ValidarComprobante", ReplyAction="*")]
        ValidarComprobanteResponse ValidarComprobante(ValidarComprobanteRequest request);
        
        /// <summary>
        /// Valida el comprobante y lo timbra.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ValidarComprobanteUnitario", ReplyAction="*")]
        ValidarComprobanteUnitarioResponse ValidarComprobanteUnitario(ValidarComprobanteUnitarioRequest request);
        
        /// <summary>
        /// Descarga los folios para que el comprobante se puede timbrar.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/descargarfoliosCFD", ReplyAction="*")]
        descargarfoliosCFDResponse descargarfoliosCFD(descargarfoliosCFDRequest request);
        
        /// <summary>
        /// Descarga el CSD que específica.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/descargarCSD", ReplyAction="*")]
        descargarCSDResponse descargarCSD(descargarCSDRequest request);
        
        /// <summary>
        /// Posiciona los folios desde donde se comienza hacer la validación.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ActualizarFoliosCFD", ReplyAction="*")]
        ActualizarFoliosCFDResponse ActualizarFoliosCFD(ActualizarFoliosCFDRequest request);
        
        /// <summary>
        /// Se actualiza el número de saldos de un CSD
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ActualizarCSD", ReplyAction="*")]
        ActualizarCSDResponse ActualizarCSD(ActualizarCSDRequest request);
        
        /// <summary>
        /// Método que elimina los archivos timbrados de la carpeta temporal.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/LimpiarCarpetaTemporal", ReplyAction="*")]
        void LimpiarCarpetaTemporal();
    }
}
