using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Representa el contrato del servicio de la entidad ConductoEntrega
    /// </summary>
	public interface IServiciosConductoEntrega : IGenericServices<ConductoEntrega, int>
    {
        /// <summary>
        /// Returns only the delivery channel's name.
        /// </summary>
        string ObtenerNombreConductoEntrega(int id);
        /// <summary>
        /// Translates a textual clave into the numeric id.
        /// </summary>
        int ObtenerIdPorClave(string clave);
    }
}
