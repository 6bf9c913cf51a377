using System;

#pragma warning disable 1591

namespace VelleLio.Infraestructure.WS_SINCRO {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName = "WS_SINCRO.SincronizarServiceSoap")]
    public interface SincronizarServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EnviarComprobantesAgregar", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void EnviarComprobantesAgregar(string bdOrigen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AgregarComprobante", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        long AgregarComprobante(string jsonVentas, string baseDatos);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ActualizaCliente", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void ActualizaCliente(string jsonCliente, string baseDatos);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EnviarClientesAactualizar", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void EnviarClientesAactualizar(string bdOrigen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GuardarBitacoraActualizacion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void GuardarBitacoraActualizacion(string nombresucursal, string baseDatos, string fecha);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerCatalogosParte1", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet ObtenerCatalogosParte1(string password, string baseDatos, int count);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerCatalogosParte2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet ObtenerCatalogosParte2(string password, string baseDatos, int count);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerCatalogosParte3", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet ObtenerCatalogosParte3(string password, string baseDatos, int count);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerCatalogosParte4", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet ObtenerCatalogosParte4(string password, string baseDatos, int count);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerCatalogosParte5", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet ObtenerCatalogosParte5(string password, string baseDatos, int count);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerCatalogosParte6", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet ObtenerCatalogosParte6(string password, string baseDatos, int count);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerTodasLasTablas", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string ObtenerTodasLasTablas(string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerSAInstalacion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string ObtenerSAInstalacion(string password);
    }
}
#pragma warning restore 1591
