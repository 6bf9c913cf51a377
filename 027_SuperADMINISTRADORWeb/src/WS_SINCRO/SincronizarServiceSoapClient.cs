namespace SuperADMINISTRADOR.Web.WS_SINCRO {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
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
        
        public long AgregarComprobante(string jsonVentas, string baseDatos) {
            return base.Channel.AgregarComprobante(jsonVentas, baseDatos);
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
        
        public string ObtenerSAInstalacion(string password) {
            return base.Channel.ObtenerSAInstalacion(password);
        }
    }
}
