using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;


namespace SuperADMINISTRADOR.Web.ServicioBANXICO
{
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[ServiceContractAttribute(Namespace="http://ws.dgie.banxico.org.mx", ConfigurationName="ServicioBANXICO.DgieWSPort")]
	public interface DgieWSPort
	{
		
		[XmlSerializerFormat(Style=OperationFormatStyle.Rpc, Use=OperationFormatUse.Encoded, SupportFaults=true)]
		[OperationContractAttribute(Action="", ReplyAction="*")]
		[return: MessageParameter(Name="result")]
		string reservasInternacionalesBanxico();
		
		[XmlSerializerFormat(Style=OperationFormatStyle.Rpc, Use=OperationFormatUse.Encoded, SupportFaults=true)]
		[OperationContractAttribute(Action="", ReplyAction="*")]
		[return: MessageParameter(Name="result")]
		string tasasDeInteresBanxico();
		
		[XmlSerializerFormat(Style=OperationFormatStyle.Rpc, Use=OperationFormatUse.Encoded, SupportFaults=true)]
		[OperationContractAttribute(Action="", ReplyAction="*")]
		[return: MessageParameter(Name="result")]
		string tiposDeCambioBanxico();
		
		[XmlSerializerFormat(Style=OperationFormatStyle.Rpc, Use=OperationFormatUse.Encoded, SupportFaults=true)]
		[OperationContractAttribute(Action="", ReplyAction="*")]
		[return: MessageParameter(Name="result")]
		string udisBanxico();
	}
}
