using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for SuperADMINISTRADOR.Core.PolizaTomarCuentaDe entities keyed by System.Int32; only the generic operations.
    /// </summary>
    public interface IServiciosPolizaTomarCuentaDe : IGenericServices<SuperADMINISTRADOR.Core.PolizaTomarCuentaDe, System.Int32>
    {
    }
}
