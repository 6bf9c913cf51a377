using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CajaChica entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICajaChicaDAO : IGenericDAO<CajaChica, int>
    {
    }
}
