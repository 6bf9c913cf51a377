using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for Medico entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosMedico : IGenericServices<Medico, int>
    {
    }
}
