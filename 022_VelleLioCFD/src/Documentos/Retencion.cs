/*
 * A retention document that keeps the base save steps: both overrides only call
 * ComprobanteFiscalBase's versions, so saving works as it does in the base class.
 */
using VelleLio.CFD.Core;


namespace VelleLio.CFD.Documentos
{
	/// <summary>
	/// Summary description for Retencion.
	/// </summary>
	public class Retencion : ComprobanteFiscalBase
	{
		protected override void PreGuardaDocumento()
		{
			base.PreGuardaDocumento ();
		}
	
		protected override void PostGuardaDocumento()
		{
			base.PostGuardaDocumento ();
		}	
	}
}
