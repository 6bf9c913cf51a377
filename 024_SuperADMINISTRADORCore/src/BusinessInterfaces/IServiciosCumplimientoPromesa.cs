using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for CumplimientoPromesa entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosCumplimientoPromesa : IGenericServices<CumplimientoPromesa, int>
    {
    }
}
