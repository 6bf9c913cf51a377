using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ConstanciaReceptor entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosConstanciaReceptor : IGenericServices<ConstanciaReceptor, int>
    {
    }
}
