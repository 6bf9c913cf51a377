using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for Beneficiario entities keyed by int; only the generic operations.
    /// </summary>
    public interface IBeneficiarioDAO : IGenericDAO<Beneficiario, int>
    {
    }
}
