using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for LayoutBancoImportar entities keyed by int; only the generic operations.
    /// </summary>
    public interface ILayoutBancoImportarDAO : IGenericDAO<LayoutBancoImportar, int>
    {
    }
}
