using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for PeticionCotizacion entities keyed by int; only the generic operations.
    /// </summary>
    public interface IPeticionCotizacionDAO : IGenericDAO<PeticionCotizacion, int>
    {
    }
}
