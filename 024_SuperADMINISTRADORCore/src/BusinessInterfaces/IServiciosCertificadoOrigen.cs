using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for CertificadoOrigen entities keyed by System.Int32; only the generic operations.
    /// </summary>
    public interface IServiciosCertificadoOrigen : IGenericServices<CertificadoOrigen, System.Int32>
    {
    }
}
