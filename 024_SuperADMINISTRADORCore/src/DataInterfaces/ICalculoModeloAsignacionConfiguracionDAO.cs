using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CalculoModeloAsignacionConfiguracion entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICalculoModeloAsignacionConfiguracionDAO : IGenericDAO<CalculoModeloAsignacionConfiguracion, int>
    {
    }
}
