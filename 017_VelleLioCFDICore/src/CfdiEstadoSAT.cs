namespace VelleLio.CFDI.Core
{
	/// <summary>
	/// Tax-authority status of one CFDI. All values are free strings taken from the service, so
	/// comparisons must match the exact text listed in each summary.
	/// </summary>
	public class CfdiEstadoSAT
	{
		#region Properties

		/// <summary>
		/// Código específico del estatus del CFDI en el SAT.
		/// Posibles valores: N - 601: 
		/// La expresión impresa proporcionada no es válida.
		/// 
		/// S - 123456: Se puede cancelar, cadena devuelta 
		/// por la llamada SOAP.
		/// 
		/// S - 201: UUID ya cancelado previamente.
		/// 
		/// S - 202: UUID previamente cancelado, 
		/// puede volver a cancelarlo.
		/// </summary>
		public string CodigoEstatus { get; set; }

		/// <summary>
		/// Cancelabilidad final del comprobante. 
		/// Posibles valores:  "No cancelable", 
		/// "cancelable con aceptación" o "cancelable sin aceptación"
		/// </summary>
		public string EsCancelable { get; set; }

		/// <summary>
		/// Representa el estatus del comprobante. 
		/// Posibles valores:
		/// y "Vigente", "Cancelado" o "No encontrado"
		/// </summary>
		public string Estado { get; set; }

		/// <summary>
		/// Información adicional en el caso de que el comprobante esté cancelado. 
		/// Puede mostrar alguno de los siguientes valores según la acción realizada 
		/// por la contraparte:  "Cancelado sin aceptación", 
		/// "Cancelado con aceptación" o "Cancelado con aceptación 
		/// fuera de plazo", "Plazo vencido", 
		/// "Solicitud rechazada", "Solicitud en proceso"
		/// </summary>
		public string EstatusCancelacion { get; set; }

		#endregion
	}
}
