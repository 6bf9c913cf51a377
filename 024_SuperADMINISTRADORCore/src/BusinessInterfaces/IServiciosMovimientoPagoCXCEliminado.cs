/*
 * Declares the service contract for MovimientoPagoCXCEliminado keyed by int, adding one list query
 * by client and company.
 */
#region

using System.Collections.Generic;
using System.Collections;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

#endregion

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosMovimientoPagoCXCEliminado : IGenericServices<MovimientoPagoCXCEliminado, int>
    {
        IList<MovimientoPagoCXCEliminado> ObtenerMovimientosPagosCliente(int idCliente, int idEmpresa);
    }
}
