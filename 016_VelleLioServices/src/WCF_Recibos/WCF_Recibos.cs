namespace VelleLio.Services.WCF_Recibos {
    using System.Runtime.Serialization;
    using System;
    
    /// <summary>
    /// Generar facturas de parcialidad de los que tienen un plan de pagos, con datos.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="", ConfigurationName="WCF_Recibos.WCF_Recibos")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface WCF_Recibos
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:WCF_Recibos/GenerarFacturasParcialidadGlobal", ReplyAction="urn:WCF_Recibos/GenerarFacturasParcialidadGlobalResponse")]
        RespuestaRecibo GenerarFacturasParcialidadGlobal(int idTipoComp, string serie, int idEmpresa, int idSucursal, string fechaInicio, string fechaFin, FacturaPagoParcialGlobal fp, string baseDatos);
    }

    /// <summary>
    /// Son los tipos de registros de catálogo que existen en el sistema
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="enumCatalogo", Namespace="http://schemas.datacontract.org/2004/07/SuperADMINISTRADOR.Core")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum enumCatalogo : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ninguno = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Empresas = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sucursales = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Usuarios = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Proveedores = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Clientes = 5,
    }
}
