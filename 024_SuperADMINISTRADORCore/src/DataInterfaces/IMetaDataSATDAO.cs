using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for MetaDataSAT entities keyed by int; only the generic operations.
    /// </summary>
    public interface IMetaDataSATDAO : IGenericDAO<MetaDataSAT, int>
    {
    }
}
