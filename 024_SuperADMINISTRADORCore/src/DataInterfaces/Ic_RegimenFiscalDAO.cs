using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for c_RegimenFiscal entities keyed by int; only the generic operations.
    /// </summary>
    public interface Ic_RegimenFiscalDAO : IGenericDAO<c_RegimenFiscal, int>
    {
    }
}
