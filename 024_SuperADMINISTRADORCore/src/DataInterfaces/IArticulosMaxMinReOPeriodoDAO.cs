using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ArticulosMaxMinReOPeriodo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IArticulosMaxMinReOPeriodoDAO : IGenericDAO<ArticulosMaxMinReOPeriodo, int>
    {
    }
}
