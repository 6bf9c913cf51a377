/*
 * Manages dashboard utility records. Each public method forwards to its SL counterpart, which
 * calls the DAO. Saves and updates first require that the session's company passes ValidarAcceso
 * and throw ERROR0001 otherwise. A save also runs the base class's ExisteEntidadPorClave check on
 * Clave before writing. Finds and deletes go straight to the DAO without any access check.
 */
using System;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Collections.Generic;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.Excepciones;
using System.Data.SqlClient;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.View;
using System.Web;
namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTableroUtileria : ServiciosBarraBotones<TableroUtileria, int>, IServiciosTableroUtileria
    {
        private readonly ITableroUtileriaDAO _DAO;
        public ServiciosTableroUtileria(ITableroUtileriaDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        #region Metodos Genéricos
        public TableroUtileria Save(TableroUtileria entity)
        {
            return SaveSL(entity);
        }

        /// <summary>
        /// The access check comes first, so an unauthorized request throws before the key check or
        /// the DAO is reached.
        /// </summary>
        public TableroUtileria SaveSL(TableroUtileria entity)
        {

            IApplicationContext contexto = ContextRegistry.GetContext();

            IServiciosEmpresa servicio = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
            Boolean mostrar = servicio.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!mostrar)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            string[] props = { "Clave" };
            var valoresUnicos = new object[] { entity.Clave };
        
            // Checks Clave as the unique property before saving. An update skips this check, so
            // changing the clave there is not checked.
            ExisteEntidadPorClave(props, valoresUnicos);

            return _DAO.Save(entity);
        }

        public TableroUtileria FindById(int id)
        {
            return FindByIdSL(id);
        }

        public TableroUtileria FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TableroUtileria> FindAll()
        {
            return FindAllSL();
        }
        public IList<TableroUtileria> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public TableroUtileria Update(TableroUtileria entity)
        {
            return UpdateSL(entity);
        }

        public TableroUtileria UpdateSL(TableroUtileria entity)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();

            IServiciosEmpresa servicio = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
            Boolean mostrar = servicio.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!mostrar)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
         
            return _DAO.Update(entity);
        }

        public void Delete(TableroUtileria entity)
        {
            DeleteSL(entity);
        }

        /// <summary>
        /// Deletes without any access check, unlike the save and update paths.
        /// </summary>
        public void DeleteSL(TableroUtileria entity)
        {
          
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
}
