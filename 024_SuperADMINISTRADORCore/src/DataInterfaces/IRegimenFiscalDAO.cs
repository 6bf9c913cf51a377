using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for RegimenFiscal entities keyed by int; only the generic operations.
    /// </summary>
    public interface IRegimenFiscalDAO : IGenericDAO<RegimenFiscal, int>
    {
    }
}
