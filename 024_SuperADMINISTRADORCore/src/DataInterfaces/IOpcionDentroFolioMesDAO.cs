using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for OpcionDentroFolioMes entities keyed by int; only the generic operations.
    /// </summary>
    public interface IOpcionDentroFolioMesDAO : IGenericDAO<OpcionDentroFolioMes, int>
    {
    }
}
