/*
 * Extends the generic service for ActividadesPorMovimiento with a lookup of one record by an int
 * clave.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosActividadesPorMovimiento : IGenericServices<ActividadesPorMovimiento, int>
    {
        ActividadesPorMovimiento ObtenerActividadesPorClave(int clave);
    }
}
