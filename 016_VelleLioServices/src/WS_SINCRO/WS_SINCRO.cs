namespace VelleLio.Services.WS_SINCRO {
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Data;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://www.sincro.example", ConfigurationName="WS_SINCRO.SincronizarServiceSoap")]
    public interface SincronizarServiceSoap {
        
        [OperationContractAttribute(Action="http://www.sincro.example/EnviarComprobantesAgregar", ReplyAction="*")]
        void EnviarComprobantesAgregar(string bdOrigen);
        
        [OperationContractAttribute(Action="http://www.sincro.example/AgregarComprobante", ReplyAction="*")]
        void AgregarComprobante(string jsonVentas, string baseDatos);
        
        [OperationContractAttribute(Action="http://www.sincro.example/ActualizaCliente", ReplyAction="*")]
        void ActualizaCliente(string jsonCliente, string baseDatos);
        
        [OperationContractAttribute(Action="http://www.sincro.example/EnviarClientesAactualizar", ReplyAction="*")]
        void EnviarClientesAactualizar(string bdOrigen);
        
        [OperationContractAttribute(Action="http://www.sincro.example/GuardarBitacoraActualizacion", ReplyAction="*")]
        void GuardarBitacoraActualizacion(string nombresucursal, string baseDatos, string fecha);
        
        [OperationContractAttribute(Action="http://www.sincro.example/ObtenerCatalogosParte1", ReplyAction="*")]
        System.Data.DataSet ObtenerCatalogosParte1(string password, string baseDatos, int count);
        
        [OperationContractAttribute(Action="http://www.sincro.example/ObtenerCatalogosParte2", ReplyAction="*")]
        System.Data.DataSet ObtenerCatalogosParte2(string password, string baseDatos, int count);
        
        [OperationContractAttribute(Action="http://www.sincro.example/ObtenerCatalogosParte3", ReplyAction="*")]
        System.Data.DataSet ObtenerCatalogosParte3(string password, string baseDatos, int count);
        
        [OperationContractAttribute(Action="http://www.sincro.example/ObtenerCatalogosParte4", ReplyAction="*")]
        System.Data.DataSet ObtenerCatalogosParte4(string password, string baseDatos, int count);
        
        [OperationContractAttribute(Action="http://www.sincro.example/ObtenerCatalogosParte5", ReplyAction="*")]
        System.Data.DataSet ObtenerCatalogosParte5(string password, string baseDatos, int count);
        
        [OperationContractAttribute(Action="http://www.sincro.example/ObtenerCatalogosParte6", ReplyAction="*")]
        System.Data.DataSet ObtenerCatalogosParte6(string password, string baseDatos, int count);

        [OperationContractAttribute(Action = "http://www.servicios-web.example/ObtenerTodasLasTablas", ReplyAction = "*")]
        [ServiceKnownType(typeof(System.Data.DataTable))]
        [ServiceKnownType(typeof(System.Data.DataSet))]
        string ObtenerTodasLasTablas(string password);
    }
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface SincronizarServiceSoapChannel : SincronizarServiceSoap, System.ServiceModel.IClientChannel {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SincronizarServiceSoapClient : System.ServiceModel.ClientBase<SincronizarServiceSoap>, SincronizarServiceSoap {
        public SincronizarServiceSoapClient() {
        }
        
        public SincronizarServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SincronizarServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SincronizarServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SincronizarServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public void EnviarComprobantesAgregar(string bdOrigen) {
            base.Channel.EnviarComprobantesAgregar(bdOrigen);
        }
        
        public void AgregarComprobante(string jsonVentas, string baseDatos) {
            base.Channel.AgregarComprobante(jsonVentas, baseDatos);
        }
        
        public void ActualizaCliente(string jsonCliente, string baseDatos) {
            base.Channel.ActualizaCliente(jsonCliente, baseDatos);
        }
        
        public void EnviarClientesAactualizar(string bdOrigen) {
            base.Channel.EnviarClientesAactualizar(bdOrigen);
        }
        
        public void GuardarBitacoraActualizacion(string nombresucursal, string baseDatos, string fecha) {
            base.Channel.GuardarBitacoraActualizacion(nombresucursal, baseDatos, fecha);
        }
        
        public System.Data.DataSet ObtenerCatalogosParte1(string password, string baseDatos, int count) {
            return base.Channel.ObtenerCatalogosParte1(password, baseDatos, count);
        }
        
        public System.Data.DataSet ObtenerCatalogosParte2(string password, string baseDatos, int count) {
            return base.Channel.ObtenerCatalogosParte2(password, baseDatos, count);
        }
        
        public System.Data.DataSet ObtenerCatalogosParte3(string password, string baseDatos, int count) {
            return base.Channel.ObtenerCatalogosParte3(password, baseDatos, count);
        }
        
        public System.Data.DataSet ObtenerCatalogosParte4(string password, string baseDatos, int count) {
            return base.Channel.ObtenerCatalogosParte4(password, baseDatos, count);
        }
        
        public System.Data.DataSet ObtenerCatalogosParte5(string password, string baseDatos, int count) {
            return base.Channel.ObtenerCatalogosParte5(password, baseDatos, count);
        }
        
        public System.Data.DataSet ObtenerCatalogosParte6(string password, string baseDatos, int count) {
            return base.Channel.ObtenerCatalogosParte6(password, baseDatos, count);
        }
        
        public string ObtenerTodasLasTablas(string password) {
            return base.Channel.ObtenerTodasLasTablas(password);
        }
    }
}
