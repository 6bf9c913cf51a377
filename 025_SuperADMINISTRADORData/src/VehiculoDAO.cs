/*
 * Lists in-service vehicles for a company, optionally narrowed to a branch or to vehicles not
 * excluded from loading. It also deletes a vehicle's performed-service rows that are no longer in
 * its collection. Queries are built as HQL text and run either through the base class or on the
 * session from _sf.GetCurrentSession().
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Data;
using NHibernate.Criterion;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class VehiculoDAO : GenericNHibernateDAO<Vehiculo, int>, IVehiculoDAO
    {
        public VehiculoDAO(string sf)
            : base(sf)
        {
        }

        public List<Vehiculo> ObtenerListaVehiculos(int idEmpresa, int idSucursal)
        {
            var lisItem = new List<Vehiculo>();
            var item = new Vehiculo();
            // FueraDeServicio = 0 keeps only vehicles in service, and an idSucursal of 0 drops the
            // branch filter. For example, (1, 0) lists every in-service vehicle of company 1,
            // while (1, 3) lists only those of branch 3.
            string query = string.Format("from Vehiculo v where v.FueraDeServicio = 0 and v.Empresa.Id={0} " + (idSucursal == 0 ? "" :
                 @" and v.Sucursal.Id={1}"), idEmpresa, idSucursal);

            var items = (ArrayList)FindObjectsByQuery(query);

            // The cast to ArrayList requires FindObjectsByQuery to return one, and each element
            // must be a Vehiculo for this foreach to succeed.
            foreach (Vehiculo _item in items)
            {
                lisItem.Add(_item);
            }

            return lisItem;
        }


        #region MyRegion
        public List<Vehiculo> ObtenerListaVehiculosCargaEntrega(int idEmpresa, int idSucursal)
        {
            var lisItem = new List<Vehiculo>();
            var item = new Vehiculo();
            // Uses the same company and branch filters as ObtenerListaVehiculos and also requires
            // OmitirParaCarga = 0.
            string query = string.Format("from Vehiculo v where v.FueraDeServicio = 0 and OmitirParaCarga = 0 and v.Empresa.Id={0} " + (idSucursal == 0 ? "" :
                 @" and v.Sucursal.Id={1}"), idEmpresa, idSucursal);

            var items = (ArrayList)FindObjectsByQuery(query);

            foreach (Vehiculo _item in items)
            {
                lisItem.Add(_item);
            }

            return lisItem;

        }

        #endregion

        public void EliminarServiciosRealizadosNoRelacionados(Vehiculo entity)
        {
            var servicioVehiculoRealizado = new ServicioVehiculoRealizado();

            string query = string.Format(@" delete ServicioVehiculoRealizado svr where svr.Vehiculo.Id = {0} ", entity.Id);
            // If ServiciosRealizados is null or empty, the not-in clause is left out and every
            // service row of the vehicle is deleted. Ids 4 and 9 give "not in (4,9)".
            if (entity.ServiciosRealizados != null && entity.ServiciosRealizados.Count > 0)
            {
                query = query + string.Format(@" and svr.Id not in ({0}) ", string.Join(",", entity.ServiciosRealizados.Select(f => f.Id).ToArray()));
            }

            // Any failure is rethrown as a VelleLioException with a fixed message, and the
            // original exception is not kept.
            try
            {
                _sf.GetCurrentSession().CreateQuery(query).ExecuteUpdate();
            }
            catch
            {
                throw new VelleLioException("No se puede eliminar el detalle ya que tiene relación con otro módulo.");
            }

        }
    }
}
