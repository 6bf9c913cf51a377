using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ComisionVentaGeneradaConfiguracion entities keyed by int; only the generic operations.
    /// </summary>
    public interface IComisionVentaGeneradaConfiguracionDAO : IGenericDAO<ComisionVentaGeneradaConfiguracion, int>
    {
    }
}
