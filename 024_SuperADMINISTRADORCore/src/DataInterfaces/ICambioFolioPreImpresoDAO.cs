using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CambioFolioPreImpreso entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICambioFolioPreImpresoDAO : IGenericDAO<CambioFolioPreImpreso, int>
    {
    }
}
