/*
 * Declares the contract for BancoOtroMovimiento services keyed by int, adding a search by a date
 * passed as text.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosBancoOtroMovimiento : IGenericServices<BancoOtroMovimiento, int>
    {
        IList<BancoOtroMovimiento> BuscarMovimientosPorFecha(string fecha);
    }
}
