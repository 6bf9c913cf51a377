using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for OpcionDentroFolioMes entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosOpcionDentroFolioMes : IGenericServices<OpcionDentroFolioMes, int>
    {
    }
}
