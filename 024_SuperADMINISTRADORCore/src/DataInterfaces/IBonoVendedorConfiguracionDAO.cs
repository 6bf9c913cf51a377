using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for BonoVendedorConfiguracion entities keyed by int; only the generic operations.
    /// </summary>
    public interface IBonoVendedorConfiguracionDAO : IGenericDAO<BonoVendedorConfiguracion, int>
    {
    }
}
