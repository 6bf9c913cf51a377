using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ExistenciaRegistroPuntual entities keyed by int; only the generic operations.
    /// </summary>
    public interface IExistenciaRegistroPuntualDAO : IGenericDAO<ExistenciaRegistroPuntual, int>
    {
    }
}
