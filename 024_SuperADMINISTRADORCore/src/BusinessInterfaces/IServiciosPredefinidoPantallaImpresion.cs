using System.Collections.Generic;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Print presets per screen. With idUsuario left at 0, no user is passed to filter by.
    /// </summary>
    public interface IServiciosPredefinidoPantallaImpresion : IGenericServices<PredefinidoPantallaImpresion, int>
    {
        /// <summary>
        /// Obtiene la lista de predefinidos por pantallas y el usuario, si el usuario no es superadministrador
        /// </summary>
        List<PredefinidoPantallaImpresion> ObtenerPredefinidosPorPantalla(string nombrePantalla, int idUsuario = 0);
    }
}
