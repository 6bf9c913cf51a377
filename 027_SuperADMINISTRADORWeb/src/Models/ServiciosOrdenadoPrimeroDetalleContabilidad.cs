/*
 * Service for OrdenadoPrimeroDetalleContabilidad in which every plain method forwards to its SL
 * counterpart, so both entry points behave the same. Saves and updates first confirm system access
 * for the company in the HTTP session, using the company service from the Spring context. Saves
 * also run the base class key check. Deletes bypass the DAO and remove the row with SQL inside the
 * transaction currently open for the session's database.
 */
using System;
using System.Collections.Generic;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context.Support;
using System.Data.SqlClient;
using VelleLio.Infraestructure.Core;
using VelleLio.Base.View;
using System.Web;
using VelleLio.Base.Excepciones;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosOrdenadoPrimeroDetalleContabilidad : ServiciosBarraBotones<OrdenadoPrimeroDetalleContabilidad, int>, IServiciosOrdenadoPrimeroDetalleContabilidad
    {
        private readonly IOrdenadoPrimeroDetalleContabilidadDAO _DAO;
        /// <summary>
        /// Supplies currentDataBase, which DeleteSL uses to find the open transaction.
        /// </summary>
        private SessionManager sm = new SessionManager();

        public ServiciosOrdenadoPrimeroDetalleContabilidad(IOrdenadoPrimeroDetalleContabilidadDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public OrdenadoPrimeroDetalleContabilidad Save(OrdenadoPrimeroDetalleContabilidad entity)
        {
            // Routed through SaveSL so the access and key checks also apply to this entry point.
            return SaveSL(entity);

        }

        public OrdenadoPrimeroDetalleContabilidad SaveSL(OrdenadoPrimeroDetalleContabilidad entity)
        {
            var ctx = ContextRegistry.GetContext();
            var serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool accesoSistema = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!accesoSistema)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            // The pair of Clave and ReporteContabilidad.Id goes to the base class key check before
            // the save, so it is the combination that is tested. ReporteContabilidad must be set,
            // or reading its Id throws.
            ExisteEntidadPorClave(new[] { "Clave", "ReporteContabilidad.Id"}, new object[] { entity.Clave, entity.ReporteContabilidad.Id });

            return _DAO.Save(entity);
        }

        public OrdenadoPrimeroDetalleContabilidad FindById(int id)
        {
            return FindByIdSL(id);

        }

        public OrdenadoPrimeroDetalleContabilidad FindByIdSL(int id)
        {
            return _DAO.FindById(id);

        }

        public IList<OrdenadoPrimeroDetalleContabilidad> FindAll()
        {
            return FindAllSL();
        }

        public IList<OrdenadoPrimeroDetalleContabilidad> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public OrdenadoPrimeroDetalleContabilidad Update(OrdenadoPrimeroDetalleContabilidad entity)
        {
            return UpdateSL(entity);
        }

        /// <summary>
        /// Unlike SaveSL, no key check is made on update.
        /// </summary>
        public OrdenadoPrimeroDetalleContabilidad UpdateSL(OrdenadoPrimeroDetalleContabilidad entity)
        {
            var ctx = ContextRegistry.GetContext();
            var serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool accesoSistema = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!accesoSistema)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            return _DAO.Update(entity);
        }

        public void Delete(OrdenadoPrimeroDetalleContabilidad entity)
        {
            DeleteSL(entity);
        }

        /// <summary>
        /// Runs the delete through ServiciosBaseDatos rather than the DAO. It passes the
        /// transaction that NHibernateHelper holds for sm.currentDataBase so the statement runs
        /// within it. No access check is made here.
        /// </summary>
        public void DeleteSL(OrdenadoPrimeroDetalleContabilidad entity)
        {
            var ctx = ContextRegistry.GetContext();
            var ServiciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            //Borrado fisico
            ServiciosBaseDatos.ExecuteNonQuery("delete tblOrdenadosPrimeroDetalleContabilidad where id = " + entity.Id + ";", transaccion);
        }
    }
}
