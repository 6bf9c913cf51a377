/*
 * Extends the generic int-keyed EtapaVenta service with report rows, requirements per stage, a
 * decimal percentage per stage and stages per opportunity.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
	public interface IServiciosEtapaVenta : IGenericServices<EtapaVenta, int>
    {
        /// <summary>
        /// Takes a raw HQL query string and returns untyped rows as objects.
        /// </summary>
        IList<object> ObtenerEtapasVentasReportes(string hql);
        IList<EtapaVentaRequisito> ObtenerRequisitosPorEtapa(int idEtapaVenta);
		decimal ObtenerPorcentajeEtapa(int idEtapa);
        IList<EtapaVenta> ObtenerEtapasPorOportunidad(int idOportunidad); 
	}
}
