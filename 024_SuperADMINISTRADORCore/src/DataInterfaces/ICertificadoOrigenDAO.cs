using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CertificadoOrigen entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICertificadoOrigenDAO : IGenericDAO<CertificadoOrigen, int>
    {
    }
}
