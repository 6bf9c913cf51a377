/*
 * Service layer for FiltrosDetalleContabilidad records on ServiciosBarraBotones, with public
 * methods forwarding to SL counterparts. Save and update check company access through the
 * Spring-registered company service, using the session's idEmpresa. Save also runs the base class
 * lookup on the pair Clave plus report id, so a key is compared within one ReporteContabilidad.
 * Reads go through the DAO. Delete bypasses the DAO and runs a SQL statement through the database
 * service, inside the NHibernate transaction for the session's current database.
 */
using System;
using System.Collections.Generic;
using VelleLio.Base.Excepciones;

using VelleLio.Infraestructure.Core.BusinessInterfaces;

using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

using VelleLio.Base.Data;
using System.Data.SqlClient;
using System.Collections;

using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;

using System.Web;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosFiltrosDetalleContabilidad
        : ServiciosBarraBotones<FiltrosDetalleContabilidad, int>, IServiciosFiltrosDetalleContabilidad
    {
        private readonly IFiltrosDetalleContabilidadDAO _DAO;
        /// <summary>
        /// Supplies currentDataBase, which selects the transaction that DeleteSL passes along.
        /// </summary>
        private SessionManager sm = new SessionManager();
        
        public ServiciosFiltrosDetalleContabilidad(IFiltrosDetalleContabilidadDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public FiltrosDetalleContabilidad Save(FiltrosDetalleContabilidad entity)
        {
            return SaveSL(entity);
        }

        public FiltrosDetalleContabilidad SaveSL(FiltrosDetalleContabilidad entity)
        {
            #region Validaci&oacute;n de permisos
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool tieneAcceso = servicioEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));
            if (!tieneAcceso)
                throw new VelleLioException(Mensajes.ERROR0001);
            #endregion

            #region Validaci&oacute;n de campos unicos
            string[] campos = new String[] { "Clave", "ReporteContabilidad.Id" };
            // Both values pair with the field names by position. A null ReporteContabilidad throws
            // NullReferenceException here, before the DAO is reached.
            this.ExisteEntidadPorClave(campos, new Object[] { entity.Clave, entity.ReporteContabilidad.Id });
            #endregion


            return _DAO.Save(entity);
        }

        public FiltrosDetalleContabilidad FindById(int id)
        {
            return FindByIdSL(id);
        }

        public FiltrosDetalleContabilidad FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<FiltrosDetalleContabilidad> FindAll()
        {
            return FindAllSL();
        }

        public IList<FiltrosDetalleContabilidad> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public FiltrosDetalleContabilidad Update(FiltrosDetalleContabilidad entity)
        {
            return UpdateSL(entity);
        }

        /// <summary>
        /// Checks access only; the Clave and report pair is not looked up again on update.
        /// </summary>
        public FiltrosDetalleContabilidad UpdateSL(FiltrosDetalleContabilidad entity)
        {
            #region Validaci&oacute;n de permisos
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool tieneAcceso = servicioEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));
            if (!tieneAcceso)
                throw new VelleLioException(Mensajes.ERROR0001);
            #endregion

            return _DAO.Update(entity);
        }

        public void Delete(FiltrosDetalleContabilidad entity)
        {
            DeleteSL(entity);
        }

        public void DeleteSL(FiltrosDetalleContabilidad entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos ejec = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // The delete is given the transaction NHibernateHelper reports for sm.currentDataBase,
            // goes through the database service instead of the DAO, and no access check comes
            // first.
            System.Data.SqlClient.SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            // The row is chosen by Id alone: an entity with Id 42 produces "delete
            // tblFiltrosDetalleContabilidad where id = 42;".
            ejec.ExecuteNonQuery("delete tblFiltrosDetalleContabilidad where id = " + entity.Id.ToString() + ";", sqlTran);
        }
    }
}
