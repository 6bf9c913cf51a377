using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
	/// <summary>
	/// Esta interfase regula los servicios que están disponibles para ComisionLinea
	/// </summary>
	public interface IServiciosComisionLinea : IGenericServices<ComisionLinea, int>
	{
		List<ComisionLinea> ObtenerComisionLinea(long idVenta);
		/// <summary>
		/// Returns false when the copy does not happen; origin comes first and destination second.
		/// </summary>
		bool CopiarComisionesVenta(long idVentaOrigen, long idVentaDestino);

		List<ComisionLineaReporte> ObtenerComisionesPorLinea(rptComisionesLinea rpt);

		/// <summary>
		/// Uses the same report parameters as ObtenerComisionesPorLinea.
		/// </summary>
		List<ComisionLineaReporte> ObtenerComisionesSinVendedorTrabajador(rptComisionesLinea rpt);
	}
}
