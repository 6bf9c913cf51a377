/*
 * Declares the service contract for MovimientoEfectivoTesoreria on top of IGenericServices keyed
 * by int, adding deletion by long id and a list query filtered by company, branch and bank.
 */
#region

using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

#endregion

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosMovimientoEfectivoTesoreria :
        IGenericServices<MovimientoEfectivoTesoreria, int>
    {

        void EliminarMovimientoEfectivo(long id);
        IList<MovimientoEfectivoTesoreria> ConsultarMovimientosEfectivos(int IdEmpresa, int IdSucursal, int idBanco);        

    }
}
