using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for SuperADMINISTRADOR.Core.c_TasaOCuota entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosc_TasaOCuota : IGenericServices<SuperADMINISTRADOR.Core.c_TasaOCuota, int>
    {
    }
}
