using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for AreaDepartamento entities keyed by int; only the generic operations.
    /// </summary>
    public interface IAreaDepartamentoDAO : IGenericDAO<AreaDepartamento, int>
    {
    }
}
