/*
 * Declares the service contract for ComisionCompraVenta records keyed by int. It adds a print call
 * taking rptCompraVentaUI, a query of pending ComisionCompraVentaComprobante rows by company,
 * branch, string dates and an ids string, and a void call taking a commission id.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
	public interface IServiciosComisionCompraVenta : IGenericServices<ComisionCompraVenta, int>
	{
        void Imprimir(rptCompraVentaUI parametros);

		List<ComisionCompraVentaComprobante> ObtenerFacturasPendientes(int idEmpresa, int idSucursal, string fechaInicio
			, string fechaFin, string ids);

		void ObtenerComisiones(int idComision);
	}
}
