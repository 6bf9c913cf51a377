using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for SuperADMINISTRADOR.Core.InformacionGenerica entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosInformacionGenerica : IGenericServices<SuperADMINISTRADOR.Core.InformacionGenerica, int>
    {
    }
}
