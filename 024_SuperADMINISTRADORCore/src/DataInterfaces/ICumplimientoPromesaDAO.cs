using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CumplimientoPromesa entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICumplimientoPromesaDAO : IGenericDAO<CumplimientoPromesa, int>
    {
    }
}
