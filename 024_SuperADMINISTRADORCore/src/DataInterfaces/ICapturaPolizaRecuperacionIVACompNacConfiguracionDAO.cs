using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CapturaPolizaRecuperacionIVACompNacConfiguracion entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICapturaPolizaRecuperacionIVACompNacConfiguracionDAO : IGenericDAO<CapturaPolizaRecuperacionIVACompNacConfiguracion, int>
    {
    }
}
