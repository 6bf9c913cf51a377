/*
 * Data-access contract for MovimientoPagoCXP with an Int64 key, adding two void deletions of
 * related records keyed by Int64 ids.
 */
using System;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IMovimientoPagoCXPDAO : IGenericDAO<MovimientoPagoCXP, Int64>
    {
        void EliminarMovimientoCXPRelacionado(Int64 idMovCXPDetalle);
        void EliminarMovimientoTesoreriaRelacionado(Int64 idMovPago);
    }
}
