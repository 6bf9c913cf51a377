using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for Departamento entities keyed by int; only the generic operations.
    /// </summary>
    public interface IDepartamentoDAO : IGenericDAO<Departamento, int>
    {
    }
}
