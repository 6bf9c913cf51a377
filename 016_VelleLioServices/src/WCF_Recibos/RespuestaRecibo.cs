namespace VelleLio.Services.WCF_Recibos {
    
    /// <summary>
    /// The answer of WCF_Recibos.GenerarFacturasParcialidadGlobal (027 SuperADMINISTRADOR.Web.Api.RespuestaRecibo):
    /// whether the receipt was made, the id of the sale it made, and the server's comment.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="RespuestaRecibo", Namespace="http://schemas.datacontract.org/2004/07/SuperADMINISTRADOR.Web.Api")]
    public partial class RespuestaRecibo {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Success { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IdVenta { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Comentario { get; set; }
    }
    
    /// <summary>
    /// Client of 027's WCF_Recibos service; its binding comes from the endpoint configuration named by the caller.
    /// </summary>
    public partial class WCF_RecibosClient : System.ServiceModel.ClientBase<WCF_Recibos>, WCF_Recibos {
        
        public WCF_RecibosClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RespuestaRecibo GenerarFacturasParcialidadGlobal(int idTipoComp, string serie, int idEmpresa, int idSucursal, string fechaInicio, string fechaFin, FacturaPagoParcialGlobal fp, string baseDatos) {
            return base.Channel.GenerarFacturasParcialidadGlobal(idTipoComp, serie, idEmpresa, idSucursal, fechaInicio, fechaFin, fp, baseDatos);
        }
    }
}
