using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for PromedioInteresDetalle entities keyed by int; only the generic operations.
    /// </summary>
    public interface IPromedioInteresDetalleDAO : IGenericDAO<PromedioInteresDetalle, int>
    {
    }
}
