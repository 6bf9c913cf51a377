using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for SubModulo entities keyed by int; only the generic operations.
    /// </summary>
    public interface ISubModuloDAO : IGenericDAO<SubModulo, int>
    {
    }
}
