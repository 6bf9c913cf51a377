/*
 * Declares data access for Cotizacion, adding a report query built from rptCotizacionesUI
 * parameters and a deletion of an entity's details.
 */
namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    using System.Collections.Generic;
    using VelleLio.Infraestructure.Core.DataInterfaces;

    public interface ICotizacionDAO : IGenericDAO<Cotizacion, int>
    {
		List<object> ObtenerCotizaciones(rptCotizacionesUI rptParametros);
		void EliminarDetalles(Cotizacion entity);
    }
}
