/*
 * Data-access contract for MovimientoTesoreria with an int key. It adds a numero lookup, a poliza
 * fetch, a daily poliza query and a verifier-row splitter.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.DataInterfaces;
using NHibernate;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IMovimientoTesoreriaDAO : IGenericDAO<MovimientoTesoreria, int>
    {
        Int32 BuscarNumeroPorTipoPoliza(Int32 idEmpresa, Int32 idSucursal, Int32 idTipoPoliza, DateTime fecha);
        
       /// <summary>
       /// numero is Nullable&lt;int&gt;, so null may be passed in its place.
       /// </summary>
       MovimientoTesoreria ObtenerMovimientosTesoreriaPorPoliza(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha, Nullable<int> numero);

       object ObtenerMovimientoPolizaDia(string fecha, int idTipoPoliza, int idEmp, int idSuc);


      
        /// <summary>
        /// Both out parameters have the same type, MovimientoTesoreriaDetalle. Only argument order
        /// decides which list receives which rows.
        /// </summary>
        void ProcesarVerificadorMovimiento(IList<rptMovimientosdeTesoreria> movs, out IList<MovimientoTesoreriaDetalle> mdtc, out IList<MovimientoTesoreriaDetalle> mdtConceptos);
    }
}
