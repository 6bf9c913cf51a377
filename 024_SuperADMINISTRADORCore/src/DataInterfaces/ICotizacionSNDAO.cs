/*
 * Declares data access for CotizacionSN with the same two added members as the Cotizacion
 * contract, typed to CotizacionSN instead.
 */
namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    using System.Collections.Generic;
    using VelleLio.Infraestructure.Core.DataInterfaces;

    public interface ICotizacionSNDAO : IGenericDAO<CotizacionSN, int>
    {
		List<object> ObtenerCotizaciones(rptCotizacionesUI rptParametros);
		void EliminarDetalles(CotizacionSN entity);
    }
}
