using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for CapturaPolizaRecuperacionIVACompNacConfiguracion entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosCapturaPolizaRecuperacionIVACompNacConfiguracion : IGenericServices<CapturaPolizaRecuperacionIVACompNacConfiguracion, int>
    {
    }
}
