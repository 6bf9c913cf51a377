/*
 * Reads monthly expense budget assignments for a company and year. It can fetch the assignment
 * stored for one month, or work out the month that follows the highest month already assigned.
 */
using System.Collections.Generic;
using System.Linq;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
	public class AsignacionPresupuestoGastoSucursalDAO : GenericNHibernateDAO<AsignacionPresupuestoGastoSucursal, int>, IAsignacionPresupuestoGastoSucursalDAO
	{
		public AsignacionPresupuestoGastoSucursalDAO(string sf)
			: base(sf)
		{
		}

		public AsignacionPresupuestoGastoSucursal BuscarPresupuestoSucursalGastoAsignado(int idEmpresa, int anio, int mes)
		{
			// This new instance is returned when nothing matches, so callers get an unsaved empty
			// object instead of null.
			var asign = new AsignacionPresupuestoGastoSucursal();
			List<AsignacionPresupuestoGastoSucursal> lis = FindObjectsByQuery(
				"from AsignacionPresupuestoGastoSucursal aps where aps.Anio = " + anio + " and aps.Clave = " + mes + " and aps.Empresa.Id = " + idEmpresa).Cast<AsignacionPresupuestoGastoSucursal>().ToList();

			IList<AsignacionPresupuestoGastoSucursal> ordemLis = lis.OrderBy(p => p.Clave).ToList(); //Se ordena por clave la lista

			int conteo = ordemLis.Count();

			if(conteo > 0)
			{
				// Every row already has Clave equal to mes, and OrderBy is stable, so the sort
				// keeps the query's order and this picks the last row returned.
				return ordemLis[conteo -1]; //El último elemento
			}
			else
			{
				return asign;
			}

		}

		public int ObtenerUltimoMesAsignacionPresupuestoGastoSucursal(int idEmpresa, int anio)
		{
			var mesAsignacion = 0;

			List<int> buscarPresupuesto =
				FindObjectsByQuery("select MAX(ap.Clave.Id) from AsignacionPresupuestoGastoSucursal ap where ap.Anio = " +
					anio +
					" and ap.Empresa.Id = " + idEmpresa).Cast<int?>().Select(m => m ?? 0).ToList();

			// MAX always yields one row, so index 0 exists; with no matches it is null, read as 0
			// (the first month is next).
			if(buscarPresupuesto[0] <= 12)
			{
				// For example, a highest stored month of 5 gives 6 and no stored month gives 1,
				// while a value above 12 leaves the result at 0.
				mesAsignacion = buscarPresupuesto[0];
				mesAsignacion += 1;
			}

			return mesAsignacion;
		}
	}
}
