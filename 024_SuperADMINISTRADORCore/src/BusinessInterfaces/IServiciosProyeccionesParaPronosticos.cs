using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ProyeccionesParaPronosticos entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosProyeccionesParaPronosticos : IGenericServices<ProyeccionesParaPronosticos, int>
    {
    }
}
