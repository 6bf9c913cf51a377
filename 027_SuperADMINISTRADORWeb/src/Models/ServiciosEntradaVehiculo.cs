/*
 * Service for vehicle entry records that forwards saves, updates, lookups and deletes to the
 * injected DAO and builds HQL text for folio-based queries scoped by company and branch. The
 * report methods run HQL supplied by the caller and turn the returned rows into dynamic objects
 * with named fields.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Collections;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosEntradaVehiculo : ServiciosBarraBotones<EntradaVehiculo,Int64>, IServiciosEntradaVehiculo
    {
        private readonly IEntradaVehiculoDAO _DAO;

        public ServiciosEntradaVehiculo(IEntradaVehiculoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Declared with new, not override, so a call made through a reference typed as the base
        /// class reaches the base method and not this one; the same holds for each new member
        /// below.
        /// </summary>
        public new EntradaVehiculo Save(EntradaVehiculo entity)
        {
            return _DAO.Save(entity);
        }

        public new EntradaVehiculo Update(EntradaVehiculo entity)
        {
            return _DAO.Update(entity);
        }
        
        /// <summary>
        /// Does exactly what Save does; the separate name matches the interface this class
        /// implements.
        /// </summary>
        public new EntradaVehiculo SaveSL(EntradaVehiculo entity)
        {
            return _DAO.Save(entity);
        }

        public new EntradaVehiculo UpdateSL(EntradaVehiculo entity)
        {
            return _DAO.Update(entity);
        }

        new public EntradaVehiculo FindById(Int64 id)
        {
            return _DAO.FindById(id);
        }

        new public IList<EntradaVehiculo> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Sets the linked exit record's state to 1 before the entry is removed, so SalidaVehiculo
        /// must not be null.
        /// </summary>
        public new void Delete(EntradaVehiculo entity)
        {
            // Estado de salida vehiculo se actualiza a 1
            entity.SalidaVehiculo.Estado = 1;
            _DAO.MakeTransient(entity);
        }

        public EntradaVehiculo BuscarEntradaPorFolio(Int64 folio, int idEmpresa, int idSucursal)
        {
            return (EntradaVehiculo)_DAO.FindObjectByQuery(string.Format("from EntradaVehiculo where Folio = {0} and Empresa.Id = {1} and Sucursal.Id = {2}"
                , folio, idEmpresa, idSucursal), new string[0], new object[0]);
        }

        public Int64 ObtenerFolioEntrada(int idEmpresa, int idSucursal)
        {
            // The query returns the next folio as one more than the highest, so folios 3 and 7
            // give 8. With no rows for that company and branch, max returns null and the method
            // returns 1.
            object folio = _DAO.FindObjectByQuery(string.Format("select max(Folio+1) from EntradaVehiculo where Empresa.Id = {0} and Sucursal.Id = {1}"
                , idEmpresa, idSucursal), new string[0], new object[0]) ;
            return folio == null ? 1 : (long)folio;
        }

        public bool ExisteEntradaPorFolio(Int64 folio, int idEmpresa, int idSucursal)
        {
            object id = _DAO.FindObjectByQuery(string.Format("select Id from EntradaVehiculo where Folio = {0} and Empresa.Id = {1} and Sucursal.Id = {2}"
                , folio, idEmpresa, idSucursal), new string[0], new object[0]);
            return id == null ? false : true;
        }

        public int? ExisteVentaEnEntrada(Int64 id)
        {
            // Returns the lowest detail state among entries whose detail references the given sale
            // detail, or null when no entry matches.
            return (int?)_DAO.FindObjectByQuery("select min(det.Estado.Id) from EntradaVehiculo e left join e.Detalle det where det.VentaDetalle.Id = " + id, new string[0], new object[0]);
        }

        public IList<object> ObtenerComprobantesNoEntregados(string hql)
        {
            // The result is cast to ArrayList, so the DAO must return that type or the cast
            // throws.
            ArrayList comprobantes = (ArrayList)_DAO.FindObjectsByQuery(hql, 1);
            // The helper gets these names together with each row, so the caller's query must
            // return rows that fit them.
            string[] fields = new string[] { "FolioSalida", "FolioEntrada", "Serie", "Folio", "FechaEmision", "ClienteClave", "ClienteNombre", "Total"
                , "ChoferClave", "ChoferNombre", "SucursalClave", "SucursalNombre", "Observaciones", "EmpresaClave", "EmpresaNombre", "SerieFolio" };

            return VelleLio.Base.Utils.Tools.GetDynamicObjects(comprobantes, fields, "NoEntregadas");
        }

        public IList<object> ObtenerKilometrajes(string hql)
        {
            ArrayList kilometrajes = (ArrayList)_DAO.FindObjectsByQuery(hql, 1);
            string[] fields = new string[] { "Fecha", "VehiculoClave", "VehiculoNombre", "Folio", "KilometrajeSalida"
                , "KilometrajeEntrada", "EmpresaClave", "SucursalClave", "EmpresaNombre", "SucursalNombre" ,"Kilometros", "ClaveNombre"};

            IList<object> kilometrajesDin = VelleLio.Base.Utils.Tools.GetDynamicObjects(kilometrajes, fields, "EntregaDiaria");
            // Kilometros and ClaveNombre are listed among the fields but only filled here. For
            // example, an exit reading of 12380 and an entry reading of 12500 give 120, and key
            // V01 with name Truck gives V01-Truck.
            foreach (dynamic km in kilometrajesDin)
            {
                km.Kilometros = km.KilometrajeEntrada - km.KilometrajeSalida;
                km.ClaveNombre = km.VehiculoClave + "-" + km.VehiculoNombre;
            }

            return kilometrajesDin;
        }        
    }
}
