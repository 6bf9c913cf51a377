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
		XML
	}

	public enum TipoComprobante
	{
		ingreso=1,
		egreso=2,
		traslado=3,
		pago=5,
		Todos=0,
		retencion=6,
		nomina=7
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
