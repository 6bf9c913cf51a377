using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;


namespace SuperADMINISTRADOR.Web.WS_ADD_SORIANA
{
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[ServiceContractAttribute(Namespace="http://www.sci-grupo.com.mx/", ConfigurationName="WS_ADD_SORIANA.wseDocReciboSoap")]
	public interface wseDocReciboSoap
	{
		
		[OperationContractAttribute(Action="http://www.sci-grupo.com.mx/RecibeCFD", ReplyAction="*")]
		SuperADMINISTRADOR.Web.WS_ADD_SORIANA.RecibeCFDResponse RecibeCFD(SuperADMINISTRADOR.Web.WS_ADD_SORIANA.RecibeCFDRequest request);
	}
}
