/*
 * Exposes a document's header data and its per-row field values, which ObtenerValorCampo looks up
 * by field name.
 */
using System;

namespace VelleLio.CFD.Documentos
{
	public interface IDatosDocumento
	{
		int Renglones { get; }

		long IdDocumento { get; }

		int IdTipoDocumento { get; }

		bool TieneFirma { get; }

		bool TieneDireccionEmision { get; }

		DateTime FechaDocumento { get; }

		VelleLio.CFD.Core.Comprobante ComprobanteFiscal { get; set; }

		/// <summary>
		/// Callers that omit renglon read row 0, because the default comes from this interface at
		/// each call site.
		/// </summary>
		object ObtenerValorCampo(string campo, int renglon = 0);
	}
}
