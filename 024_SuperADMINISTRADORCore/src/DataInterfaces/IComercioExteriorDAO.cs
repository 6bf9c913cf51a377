using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ComercioExterior entities keyed by int; only the generic operations.
    /// </summary>
    public interface IComercioExteriorDAO : IGenericDAO<ComercioExterior, int>
    {
    }
}
