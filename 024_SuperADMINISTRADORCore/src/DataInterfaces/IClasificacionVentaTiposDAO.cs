using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ClasificacionVentaTipos entities keyed by int; only the generic operations.
    /// </summary>
    public interface IClasificacionVentaTiposDAO : IGenericDAO<ClasificacionVentaTipos, int>
    {
    }
}
