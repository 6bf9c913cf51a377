/*
 * Extends the generic int-keyed FaseProyecto service with one query that returns the phases for a
 * project id.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosFaseProyecto : IGenericServices<FaseProyecto, int>
    {
        List<FaseProyecto> ObtenerFasesPorProyecto(int idProyecto);
    }
}
