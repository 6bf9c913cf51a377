/*
 * Passes AutorizacionNotaCredito entities between callers and their DAO. It also turns the rows of
 * a caller-supplied HQL query into dynamic objects. The CRUD methods delegate straight to the DAO
 * with no checks.
 */
#region

using System.Collections;
using System.Collections.Generic;
using VelleLio.Base.Data;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

#endregion

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosAutorizacionNotaCredito : ServiciosBarraBotones<AutorizacionNotaCredito, long>, IServiciosAutorizacionNotaCredito
    {
        private readonly IAutorizacionNotaCreditoDAO _DAO;

        public ServiciosAutorizacionNotaCredito(IAutorizacionNotaCreditoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Hides the base Save through new, so the method that runs depends on the type of the
        /// reference the caller holds.
        /// </summary>
        public new AutorizacionNotaCredito Save(AutorizacionNotaCredito entity)
        {
            return _DAO.Save(entity);
        }

        public AutorizacionNotaCredito FindById(long id)
        {
            return _DAO.FindById(id);
        }

        public IList<AutorizacionNotaCredito> FindAll()
        {
            return _DAO.FindAll();
        }

        public new AutorizacionNotaCredito Update(AutorizacionNotaCredito entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(AutorizacionNotaCredito entity)
        {
            _DAO.MakeTransient(entity);
        }

        /// <summary>
        /// The hql string runs exactly as given, so the caller decides the filters and the selected
        /// columns. The DAO result must be an ArrayList, or the cast throws InvalidCastException.
        /// </summary>
        public IList<object> ObtenerAutorizacionesNotasCredito(string hql)
        {
            ArrayList informacion = (ArrayList)_DAO.FindObjectsByQuery(hql, 1);
            // Fifteen property names are handed to Tools.GetDynamicObjects together with the raw
            // rows. If the query's select list changes, this array has to change with it.
            string[] returntype = new string[]
                {
                    "EmpresaClave",
                    "EmpresaNombre",
                    "SucursalClave",
                    "SucursalNombre",
                    "AutorizaClave",
                    "AutorizaNombre",
                    "ClienteClave",
                    "ClienteNombre",
                    "Serie",
                    "Folio",
                    "FechaEmisionFactura",
                    "FechaAutorizacion",
                    "Subtotal",
                    "Iva",
                    "Total"
                };
            return Tools.GetDynamicObjects(informacion, returntype, "NoEntregadas");
        }
    }
}
