using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for DespuesPorDetalleContabilidad entities keyed by System.Int32; only the generic operations.
    /// </summary>
    public interface IServiciosDespuesPorDetalleContabilidad : IGenericServices<DespuesPorDetalleContabilidad, System.Int32>
    {
    }
}
