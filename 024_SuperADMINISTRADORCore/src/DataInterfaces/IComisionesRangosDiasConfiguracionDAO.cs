using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ComisionesRangosDiasConfiguracion entities keyed by int; only the generic operations.
    /// </summary>
    public interface IComisionesRangosDiasConfiguracionDAO : IGenericDAO<ComisionesRangosDiasConfiguracion, int>
    {
    }
}
