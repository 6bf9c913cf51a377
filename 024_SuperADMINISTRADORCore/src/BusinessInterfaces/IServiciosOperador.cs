using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for Operador entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosOperador : IGenericServices<Operador, int>
    {
    }
}
