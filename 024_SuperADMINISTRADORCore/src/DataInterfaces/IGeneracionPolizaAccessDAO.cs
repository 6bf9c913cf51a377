using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for GeneracionPolizaAccess entities keyed by int; only the generic operations.
    /// </summary>
    public interface IGeneracionPolizaAccessDAO : IGenericDAO<GeneracionPolizaAccess, int>
    {
    }
}
