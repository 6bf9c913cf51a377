using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for c_ObjetoImp entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosc_ObjetoImp : IGenericServices<c_ObjetoImp, int>
    {
    }
}
