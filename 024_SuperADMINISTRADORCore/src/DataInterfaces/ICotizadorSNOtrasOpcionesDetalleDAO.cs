using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CotizadorSNOtrasOpcionesDetalle entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICotizadorSNOtrasOpcionesDetalleDAO : IGenericDAO<CotizadorSNOtrasOpcionesDetalle, int>
    {
    }
}
