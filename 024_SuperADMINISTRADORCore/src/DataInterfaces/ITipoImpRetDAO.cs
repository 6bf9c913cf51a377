using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoImpRet entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoImpRetDAO : IGenericDAO<TipoImpRet, int>
    {
    }
}
