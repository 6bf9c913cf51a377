using System.ServiceModel;

namespace SuperADMINISTRADOR.Web.ServicioRegistroEmpresa
{
    // The rest of the service reference to the registration service (Service1Soap, Service2.cs hold the contract and the
    // bodies): its request and response messages and the client proxy that ConfiguracionController.6 calls. The client
    // takes its endpoint from the <client> element named "ServicioRegistroEmpresa.Service1Soap" of Web.config.

    [MessageContract(IsWrapped = false)]
    public class RegistrarInstalacionRequest
    {
        [MessageBodyMember(Name = "RegistrarInstalacion", Namespace = "http://registro.proveedor.example/", Order = 0)]
        public RegistrarInstalacionRequestBody Body;

        public RegistrarInstalacionRequest()
        {
        }

        public RegistrarInstalacionRequest(RegistrarInstalacionRequestBody Body)
        {
            this.Body = Body;
        }
    }

    [MessageContract(IsWrapped = false)]
    public class RegistrarInstalacionResponse
    {
        [MessageBodyMember(Name = "RegistrarInstalacionResponse", Namespace = "http://registro.proveedor.example/", Order = 0)]
        public RegistrarInstalacionResponseBody Body;

        public RegistrarInstalacionResponse()
        {
        }

        public RegistrarInstalacionResponse(RegistrarInstalacionResponseBody Body)
        {
            this.Body = Body;
        }
    }

    public class Service1SoapClient : ClientBase<Service1Soap>, Service1Soap
    {
        public Service1SoapClient()
        {
        }

        RegistrarInstalacionResponse Service1Soap.RegistrarInstalacion(RegistrarInstalacionRequest request)
        {
            return Channel.RegistrarInstalacion(request);
        }

        public string RegistrarInstalacion(string Sistema, string NombreEmpresa, string Modulos, string Clave, string Identificador, string Fecha, string Version, string Email, string Tipo)
        {
            RegistrarInstalacionRequest request = new RegistrarInstalacionRequest(
                new RegistrarInstalacionRequestBody(Sistema, NombreEmpresa, Modulos, Clave, Identificador, Fecha, Version, Email, Tipo));
            return ((Service1Soap)this).RegistrarInstalacion(request).Body.RegistrarInstalacionResult;
        }
    }
}
