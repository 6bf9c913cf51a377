using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;


namespace SuperADMINISTRADOR.Web.WS_SINCRO
{
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[ServiceContractAttribute(ConfigurationName="WS_SINCRO.SincronizarServiceSoap")]
	public interface SincronizarServiceSoap
	{
		
		[OperationContractAttribute(Action="http://tempuri.org/EnviarComprobantesAgregar", ReplyAction="*")]
		[XmlSerializerFormatAttribute(SupportFaults=true)]
		void EnviarComprobantesAgregar(string bdOrigen);
		
		[OperationContractAttribute(Action="http://tempuri.org/AgregarComprobante", ReplyAction="*")]
		[XmlSerializerFormatAttribute(SupportFaults=true)]
		long AgregarComprobante(string jsonVentas, string baseDatos);
		
		[OperationContractAttribute(Action="http://tempuri.org/ActualizaCliente", ReplyAction="*")]
		[XmlSerializerFormatAttribute(SupportFaults=true)]
		void ActualizaCliente(string jsonCliente, string baseDatos);
		
		[OperationContractAttribute(Action="http://tempuri.org/EnviarClientesAactualizar", ReplyAction="*")]
		[XmlSerializerFormatAttribute(SupportFaults=true)]
		void EnviarClientesAactualizar(string bdOrigen);
		
		[OperationContractAttribute(Action="http://tempuri.org/GuardarBitacoraActualizacion", ReplyAction="*")]
		[XmlSerializerFormatAttribute(SupportFaults=true)]
		void GuardarBitacoraActualizacion(string nombresucursal, string baseDatos, string fecha);
		
		[OperationContractAttribute(Action="http://tempuri.org/ObtenerCatalogosParte1", ReplyAction="*")]
		[XmlSerializerFormatAttribute(SupportFaults=true)]
		System.Data.DataSet ObtenerCatalogosParte1(string password, string baseDatos, int count);
		
		[OperationContractAttribute(Action="http://tempuri.org/ObtenerCatalogosParte2", ReplyAction="*")]
		[XmlSerializerFormatAttribute(SupportFaults=true)]
		System.Data.DataSet ObtenerCatalogosParte2(string password, string baseDatos, int count);
		
		[OperationContractAttribute(Action="http://tempuri.org/ObtenerCatalogosParte3", ReplyAction="*")]
		[XmlSerializerFormatAttribute(SupportFaults=true)]
		System.Data.DataSet ObtenerCatalogosParte3(string password, string baseDatos, int count);
		
		[OperationContractAttribute(Action="http://tempuri.org/ObtenerCatalogosParte4", ReplyAction="*")]
		[XmlSerializerFormatAttribute(SupportFaults=true)]
		System.Data.DataSet ObtenerCatalogosParte4(string password, string baseDatos, int count);
		
		[OperationContractAttribute(Action="http://tempuri.org/ObtenerCatalogosParte5", ReplyAction="*")]
		[XmlSerializerFormatAttribute(SupportFaults=true)]
		System.Data.DataSet ObtenerCatalogosParte5(string password, string baseDatos, int count);
		
		[OperationContractAttribute(Action="http://tempuri.org/ObtenerCatalogosParte6", ReplyAction="*")]
		[XmlSerializerFormatAttribute(SupportFaults=true)]
		System.Data.DataSet ObtenerCatalogosParte6(string password, string baseDatos, int count);
		
		[OperationContractAttribute(Action="http://tempuri.org/ObtenerTodasLasTablas", ReplyAction="*")]
		[XmlSerializerFormatAttribute(SupportFaults=true)]
		string ObtenerTodasLasTablas(string password);
		
		[OperationContractAttribute(Action="http://tempuri.org/ObtenerSAInstalacion", ReplyAction="*")]
		[XmlSerializerFormatAttribute(SupportFaults=true)]
		string ObtenerSAInstalacion(string password);
	}
}
