/*
 * Data-access contract for BancoOtroMovimiento records keyed by int, filtered by a date string.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IBancoOtroMovimientoDAO : IGenericDAO<BancoOtroMovimiento, int>
    {
        IList<BancoOtroMovimiento> BuscarMovimientosPorFecha(string fecha);
    }
}
