namespace VelleLio.CFD.Core
{
	#region Enumeraciones
	public enum EnumTipoComprobanteEmitir
	{
		Ninguno,
		CFD,
		CFDI,
		CFDI33,
		Retencion,
		/// <summary>Factura de ingreso en CFDI 3.3: su cadena original es la del esquema 3.3.</summary>
		Ingreso,
		/// <summary>Comprobante recibido, leído de su XML: su cadena original es la del esquema 3.3.</summary>
		XML,
		/// <summary>Emisión ordinaria (valor por omisión de IServiciosCFD.Guardar): CFDI con el esquema vigente.</summary>
		Normal,
		/// <summary>Recibo (documento sin esquema 3.3 de ServiciosVenta): se emite como CFDI.</summary>
		ReciboDePago,
		/// <summary>Comprobante pedido por el servicio web de documentos (CFD/Documento.asmx): CFDI con el esquema vigente.</summary>
		WebService
	}

	public enum TipoComprobante
	{
		ingreso=1,
		egreso=2,
		traslado=3,
		pago=5,
		Todos=0,
		retencion=6,
		nomina=7,
		/// <summary>Ningún tipo elegido (filtro por omisión de IServiciosCFD): no filtra.</summary>
		Ninguno=-1
	}

	public enum TipoImpuestoRetencion
	{
		ISR,
		IVA
	}

	public enum TipoImpuestoTraslado
	{
		IEPS,
		IVA,
		ISR
	}

	/// <summary>
	/// Complemento del comprobante (valor de "TipoComplemento" en los datos externos).
	/// </summary>
	public enum TipoComplemento
	{
		COMERIOEXTERIOR = 4
	}
	#endregion
}
