using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;


namespace SuperADMINISTRADOR.Web.ServicioRegistroEmpresa
{
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[ServiceContractAttribute(Namespace="http://registro.proveedor.example/", ConfigurationName="ServicioRegistroEmpresa.Service1Soap")]
	public interface Service1Soap
	{
		
		[OperationContractAttribute(Action="http://registro.proveedor.example/RegistrarInstalacion", ReplyAction="*")]
		SuperADMINISTRADOR.Web.ServicioRegistroEmpresa.RegistrarInstalacionResponse RegistrarInstalacion(SuperADMINISTRADOR.Web.ServicioRegistroEmpresa.RegistrarInstalacionRequest request);
	}
}
