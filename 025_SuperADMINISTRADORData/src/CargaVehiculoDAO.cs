/*
 * Handles CargaVehiculo entities, keyed by long, on top of the generic NHibernate base. Its one
 * query method builds an HQL string and runs it through the inherited FindObjectsByQuery. It
 * returns the active rows for one empresa, sucursal and tipo, sorted by date.
 */
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;
using System.Collections;
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Data
{
    public class CargaVehiculoDAO : GenericNHibernateDAO<CargaVehiculo, long>, ICargaVehiculoDAO
    {

        public CargaVehiculoDAO(string sf): base(sf)
        {
            
        }

        /// <summary>
        /// Busca los CargaVehiculos por sucursal y por tipo
        /// </summary>
        /// <param name="idSucursal">Parametro de busqueda</param>
        /// <param name="tipo">Parametro de busqueda</param>
        /// <returns></returns>
        public List<CargaVehiculo> ObtenerCargasVehiculo(int idEmpresa, int idSucursal, int tipo)
        {
            List<CargaVehiculo> lstCarga = new List<CargaVehiculo>();
            // Keeps only rows with Estado = 1 and sorts them by Fecha ascending. The result is
            // cast to ArrayList, so any other list type from the helper throws
            // InvalidCastException here.
            ArrayList lstIds = (ArrayList)FindObjectsByQuery("from CargaVehiculo cv where 1=1 and cv.Empresa.Id  = " + idEmpresa + " and cv.Sucursal.Id = " + idSucursal + " and cv.Tipo = " + tipo.ToString() + " and cv.Estado = 1 order by cv.Fecha ", 1);
            // Copies each entity into the typed list; a query with no rows returns an empty list,
            // not null.
            foreach (CargaVehiculo res in lstIds)
            {
                lstCarga.Add(res);
            }
            return lstCarga;
        }
    }
}
