/*
 * Reads monthly branch budget assignments. One method works out the next month to assign for a
 * year from the highest stored month key. The other fetches the assignment stored for a given year
 * and month.
 */
using System.Collections.Generic;
using System.Linq;

using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;

namespace SuperADMINISTRADOR.Data
{
    public class AsignacionPresupuestoSucursalDAO : GenericNHibernateDAO<AsignacionPresupuestoSucursal, int>,  IAsignacionPresupuestoSucursalDAO
    {
        public AsignacionPresupuestoSucursalDAO(string sf) : base(sf) { }

        public int ObtenerUltimoMesAsignacionPresupuestoSucursal(int anio)
        {
            int mesProximoEmpezar = 0;

            List<int> UltimoMes = FindObjectsByQuery("select MAX(ap.Clave.Id) from AsignacionPresupuestoSucursal ap where ap.Anio = " + anio, 1).Cast<int>().ToList();
            
            // The result is the year's MAX(Clave.Id) plus one while that maximum is at most 12,
            // and otherwise stays 0. A maximum of 5 gives 6, and 12 gives 13.
            if (UltimoMes[0] <= 12)
            {
                mesProximoEmpezar = UltimoMes[0];
                mesProximoEmpezar++;
            }

            return mesProximoEmpezar;
        }

        public AsignacionPresupuestoSucursal BuscarPresupuestoSucursalAsignado(int anio, int mes)
        {
            AsignacionPresupuestoSucursal retorno = new AsignacionPresupuestoSucursal();
            List<AsignacionPresupuestoSucursal> tabla = FindObjectsByQuery("from AsignacionPresupuestoSucursal aps where aps.Anio = "+anio+ " and aps.Clave = "+mes).Cast<AsignacionPresupuestoSucursal>().ToList();
            IList<AsignacionPresupuestoSucursal> presupuesto = tabla.OrderBy(p => p.Clave).ToList();
            // If several rows match, the last one after sorting by Clave is returned. With no
            // match, a fresh empty AsignacionPresupuestoSucursal comes back instead of null.
            if (presupuesto.Count > 0) 
            {                
                int ultimo = presupuesto.Count - 1;
                return presupuesto[ultimo];
            }
            return retorno;
        }
    }
}
