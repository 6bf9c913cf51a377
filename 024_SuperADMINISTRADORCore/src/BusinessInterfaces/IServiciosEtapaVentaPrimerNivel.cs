/*
 * Extends the generic int-keyed EtapaVentaPrimerNivel service with one query that returns
 * EtapaVenta items for a claveEtapa.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces; 
using System.Collections.Generic; 
namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
	public interface IServiciosEtapaVentaPrimerNivel : IGenericServices<EtapaVentaPrimerNivel, int>
    {
        IList<EtapaVenta> ObtenerCiclosPorEtapa(int claveEtapa);
    }
}
