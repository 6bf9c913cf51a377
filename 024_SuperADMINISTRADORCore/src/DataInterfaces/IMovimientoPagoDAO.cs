/*
 * Data-access contract for MovimientoPago with an Int64 key, adding deletions of related records
 * and a paged search.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using NHibernate;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IMovimientoPagoDAO : IGenericDAO<MovimientoPago, Int64>
    {
        /// <summary>
        /// Takes a ready hql string with start and limit and returns a non-generic IList.
        /// </summary>
        IList BusquedaPagos(string hql, Int32 start, Int32 limit);
        void EliminarMovimientoCXCRelacionado(Int64 idMovCXCDetalle);
        void EliminarMovimientoTesoreriaRelacionado(Int64 idMovPago);
    }
}
