using System;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Representa el contrato del servicio de la entidad CompraCanceladaPagada
    /// </summary>
	public interface IServiciosCompraCanceladaPagada : IGenericServices<CompraCanceladaPagada, int> 
    {
		/// <summary>
		/// Records the amount already paid on a purchase that is later cancelled, along with the
		/// invoice folio and the cancellation date.
		/// </summary>
		void Registar(long idCompra, decimal importePagado, string folioFactura, DateTime fechaCancelacion);
    }
}
