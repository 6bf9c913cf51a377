using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for OrdenadoPrimeroDetalleContabilidad entities keyed by int; only the generic operations.
    /// </summary>
    public interface IOrdenadoPrimeroDetalleContabilidadDAO : IGenericDAO<OrdenadoPrimeroDetalleContabilidad, int>
    {
    }
}
