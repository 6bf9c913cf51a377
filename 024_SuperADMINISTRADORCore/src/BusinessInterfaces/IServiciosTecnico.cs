using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for Tecnico entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTecnico : IGenericServices<Tecnico, int>
    {
    }
}
