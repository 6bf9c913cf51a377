using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CapturaPolizaConfiguracion entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICapturaPolizaConfiguracionDAO : IGenericDAO<CapturaPolizaConfiguracion, int>
    {
    }
}
