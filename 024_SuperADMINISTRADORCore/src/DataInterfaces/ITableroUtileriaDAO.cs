using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TableroUtileria entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITableroUtileriaDAO : IGenericDAO<TableroUtileria, int>
    {
    }
}
