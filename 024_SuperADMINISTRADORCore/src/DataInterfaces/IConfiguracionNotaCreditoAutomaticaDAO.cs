using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConfiguracionNotaCreditoAutomatica entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConfiguracionNotaCreditoAutomaticaDAO : IGenericDAO<ConfiguracionNotaCreditoAutomatica, int>
    {
    }
}
