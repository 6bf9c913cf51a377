/*
 * Reads treasury movement data for numbering, lookup and report summaries, on top of the inherited
 * GenericNHibernateDAO operations. BuscarNumeroPorTipoPoliza finds the largest Clave for a
 * company, branch and TipoPoliza within the period that the policy type's IniciaNumeracion
 * selects, and ObtenerMovimientosTesoreriaPorPoliza fetches one movement either by month or by
 * exact day and number. ObtenerMovimientoPolizaDia returns at most one movement for a day,
 * matching a yyyymmdd string against SQL Server date style 112. ProcesarVerificadorMovimiento
 * works only in memory, folding report rows into one detail per concept. The class declares no
 * fields of its own, so the methods need no call order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Collections;

namespace SuperADMINISTRADOR.Data
{
    public class MovimientoTesoreriaDAO : GenericNHibernateDAO<MovimientoTesoreria, int>, IMovimientoTesoreriaDAO
    {
        public MovimientoTesoreriaDAO(string sf)
            : base(sf)
        {
        }

        /// <summary>
        /// Returns the largest Clave among movements of the given company, branch and policy type,
        /// limited to a date window chosen by the TipoPoliza's IniciaNumeracion, or 0 when nothing
        /// matches.
        /// </summary>
        public int BuscarNumeroPorTipoPoliza(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha)
        {
            // The policy type is loaded first because its IniciaNumeracion decides which of the
            // three max queries runs.
            TipoPoliza tipoPoliza = FindObjectByQuery("from TipoPoliza where Id = " + idTipoPoliza, new string[0], new object[0]) as TipoPoliza;
            // Stays 0 when IniciaNumeracion is not 1, 2 or 3, so such types always yield 0.
            int? clavemax = 0;
            switch (tipoPoliza.IniciaNumeracion)
            {
                case 1://El Mes
                    // Dates are compared as yyyymmdd strings: for fecha in March the window is
                    // YYYY0301 to YYYY0331. DaysInMonth gives 28 to 31, always two digits, so both
                    // bounds stay eight characters.
                    clavemax = FindObjectByQuery("select max(p.Clave) from MovimientoTesoreria p where p.Empresa.Id = "
                           + idEmpresa + " and p.Sucursal.Id = " + idSucursal + " and p.TipoPoliza.Id = " 
                           + idTipoPoliza + " and p.Fecha between '" + fecha.Year.ToString() + fecha.Month.ToString("00")  
                           + "01' and  '" + fecha.Year.ToString() + fecha.Month.ToString("00") + DateTime.DaysInMonth(fecha.Year, fecha.Month).ToString() + "'", new string[0], new object[0]) as int?;
                    break;
                case 2://El Año
                    // The window starts on January 1 and ends on the last day of fecha's month,
                    // not of the year; for fecha in April it runs YYYY0101 to YYYY0430.
                    clavemax = FindObjectByQuery("select max(p.Clave) from MovimientoTesoreria p where p.Empresa.Id = "
                           + idEmpresa + " and p.Sucursal.Id = " + idSucursal + " and p.TipoPoliza.Id = "
                           + idTipoPoliza + " and p.Fecha between '" + fecha.Year.ToString() + "0101' and  '" + fecha.Year.ToString() + fecha.Month.ToString("00") + DateTime.DaysInMonth(fecha.Year, fecha.Month).ToString() + "'", new string[0], new object[0]) as int?;
                    break;
                case 3://Nunca
                    // No date filter here: the maximum is taken over every period for this
                    // company, branch and type.
                    clavemax = FindObjectByQuery("select max(p.Clave) from MovimientoTesoreria p where p.Empresa.Id = "
                           + idEmpresa + " and p.Sucursal.Id = " + idSucursal + " and p.TipoPoliza.Id = "
                    + idTipoPoliza, new string[0], new object[0]) as int?;
                    break;
            }
            // max over no rows comes back null, and the as int? cast also gives null for any
            // non-int result; both cases map to 0.
            if (clavemax.HasValue)
            {
                return clavemax.Value;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Converting Fecha with style 112 and testing between :fecha and :fecha amounts to
        /// equality, so fecha must be a yyyymmdd string. Returns one matching MovimientoTesoreria,
        /// or null when none exists, since SetMaxResults(1) caps the rows before UniqueResult.
        /// </summary>
        public object ObtenerMovimientoPolizaDia(string fecha, int idTipoPoliza, int idEmp, int idSuc)
        {
            return _sf.GetCurrentSession().CreateQuery(String.Format("from MovimientoTesoreria mov where convert(varchar,mov.Fecha,112) between :fecha and :fecha and mov.TipoPoliza.Id = {0} and mov.Empresa.Id = {1} and mov.Sucursal.Id = {2} ",idTipoPoliza,idEmp,idSuc)).SetString("fecha", fecha).SetMaxResults(1).UniqueResult();
        }

        public void ProcesarVerificadorMovimiento(IList<rptMovimientosdeTesoreria> movs, out IList<MovimientoTesoreriaDetalle> mdtc, out IList<MovimientoTesoreriaDetalle> mdtConceptos )
        {
            mdtc = new List<MovimientoTesoreriaDetalle>();
            mdtConceptos = new List<MovimientoTesoreriaDetalle>();
            // Records each clave that already has a detail, so every concept gets exactly one
            // entry in mdtConceptos.
            List<int>  conceptosAgregarTotal = new List<int>();
            
            for (var i = 0; i < movs.Count; i++)
            {
                // Rows with clave 0 are skipped entirely.
                if (movs[i].ConceptoClave != 0)
                {
                    if (conceptosAgregarTotal.Contains(movs[i].ConceptoClave))
                    {
                        // Linear search for the concept's existing detail; break stops the loop
                        // once the amount has been added.
                        for (var l = 0; l < mdtConceptos.Count; l++)
                        {
                            if (movs[i].ConceptoClave == mdtConceptos[l].ConceptoIngresoEgreso.Clave)
                            {
                                if (movs[i].IngresoEgreso == "I")
                                {
                                    mdtConceptos[l].ImporteIngreso = mdtConceptos[l].ImporteIngreso + movs[i].ImporteCargo;
                                    break;
                                }
                                else if (movs[i].IngresoEgreso == "E")
                                {
                                    mdtConceptos[l].ImporteEgreso = mdtConceptos[l].ImporteEgreso + movs[i].ImporteAbono;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        MovimientoTesoreriaDetalle mnt = new MovimientoTesoreriaDetalle();
                        mnt.ConceptoIngresoEgreso =  new ConceptoIngresoEgresoTesoreria();
                        mnt.ConceptoIngresoEgreso.Clave = movs[i].ConceptoClave;
                        mnt.ConceptoIngresoEgreso.Nombre = movs[i].ConceptoNombre;
                        mnt.IngresoEgreso = movs[i].IngresoEgreso;
                        if (movs[i].IngresoEgreso == "E")
                        {
                            mnt.ImporteEgreso = mnt.ImporteEgreso + movs[i].ImporteAbono;
                        }
                        else if (movs[i].IngresoEgreso == "I")
                        {
                            mnt.ImporteIngreso = mnt.ImporteIngreso + movs[i].ImporteCargo;
                        }
                        mdtConceptos.Add(mnt);
                        conceptosAgregarTotal.Add(movs[i].ConceptoClave);
                    }
                }
            }

            // Sorting builds a new list and reassigns the out parameter, so callers receive the
            // ordered copy.
            mdtConceptos = mdtConceptos.OrderBy(p => p.ConceptoIngresoEgreso.Clave).ToList();                        
        }

        /// <summary>
        /// Returns the last movement of a result ordered by Clave, for the company, branch and type
        /// in fecha's month or, when numero is given, on fecha's exact day with that Clave. With no
        /// match it returns a new MovimientoTesoreria instead of null.
        /// </summary>
        public MovimientoTesoreria ObtenerMovimientosTesoreriaPorPoliza(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha, int? numero)
        {
            MovimientoTesoreria movimiento = new MovimientoTesoreria();
            IList<MovimientoTesoreria> res = new List<MovimientoTesoreria>();

            if (!numero.HasValue)
            {
                // The month window is built from yyyymmdd strings the same way as in
                // BuscarNumeroPorTipoPoliza, and the query itself orders by Clave.
                res = FindObjectsByQuery("from MovimientoTesoreria mt where mt.Empresa.Id = " + idEmpresa + " and mt.Sucursal.Id = " + idSucursal + " and mt.TipoPoliza.Id = " + idTipoPoliza + " and mt.Fecha between convert(varchar,'" + fecha.Year.ToString() + fecha.Month.ToString("00") + "01',112) and  convert(varchar,'" + fecha.Year.ToString() + fecha.Month.ToString("00") + DateTime.DaysInMonth(fecha.Year, fecha.Month).ToString() + "',112) order by Clave",1).Cast<MovimientoTesoreria>().ToList();
            }
            else
            {
                // Matches the exact day through style 112 plus the given Clave; the in-memory
                // OrderBy gives the same ordering as the month branch before the last element is
                // taken.
                var punta = FindObjectsByQuery("from MovimientoTesoreria mt where mt.Empresa.Id = " + idEmpresa + " and mt.Sucursal.Id = " + idSucursal + " and mt.TipoPoliza.Id = " + idTipoPoliza + " and convert(varchar, mt.Fecha,112) = '" + fecha.Year.ToString() + fecha.Month.ToString("00") + fecha.Day.ToString("00") + "' and mt.Clave = "+ numero,1).Cast<MovimientoTesoreria>().ToList();
                res = punta.OrderBy(p => p.Clave).ToList();
            }
           
            if (res.Count > 0)
            {
                return res[res.Count - 1];
            }            
            return  movimiento;
        }
    }
}
