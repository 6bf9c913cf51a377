/*
 * Handles c_TipoRelacion records through a thin service layer in which Save, FindById, FindAll,
 * Update and Delete each call an SL-suffixed counterpart. The counterparts work only through the
 * DAO given to the constructor. Before Save and Update reach the DAO, the session's company id
 * goes to ServiciosEmpresa.ValidarAcceso, resolved by name from the Spring container. If it is
 * refused, a VelleLioException with ERROR0001 is thrown.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using System.Data.SqlClient;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core.BusinessInterfaces;


namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The same DAO instance backs both the ServiciosBarraBotones base and the _DAO field used by
    /// the methods here.
    /// </summary>
    public class Serviciosc_TipoRelacion: ServiciosBarraBotones<SuperADMINISTRADOR.Core.c_TipoRelacion, int>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosc_TipoRelacion
    {
        private readonly SuperADMINISTRADOR.Core.DataInterfaces.Ic_TipoRelacionDAO _DAO;
        private VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();

        public Serviciosc_TipoRelacion(SuperADMINISTRADOR.Core.DataInterfaces.Ic_TipoRelacionDAO dao)
            : base(dao)
          {
              _DAO= dao;
          }

        /// <summary>
        /// Delegates to SaveSL, so the access check and the DAO save happen there.
        /// </summary>
        public c_TipoRelacion Save(c_TipoRelacion entity)
        {
              return SaveSL(entity);    
        }
        /// <summary>
        /// The company id comes from Session["idEmpresa"] as text; if the key is absent or the
        /// value is not an integer, the call throws before validation.
        /// </summary>
        public c_TipoRelacion SaveSL(c_TipoRelacion entity)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa iServiciosEmpresa = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            bool valido = iServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), default(int), false);

            if (!valido)
            {
                // Nothing is persisted when access is denied; the exception carries ERROR0001.
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            return _DAO.Save(entity);
        }

        public c_TipoRelacion FindById(int id)
        {
            return FindByIdSL(id);
        }
        /// <summary>
        /// No access check: returns whatever the DAO yields for the id.
        /// </summary>
        public c_TipoRelacion FindByIdSL(int id)
        {

            return _DAO.FindById(id);
        }
        public IList<c_TipoRelacion> FindAll()
        {
           return FindAllSL();
        }
        public IList<c_TipoRelacion> FindAllSL()
         {

            return _DAO.FindAll();
         }


        public c_TipoRelacion Update(c_TipoRelacion entity)
        {
            return UpdateSL(entity);
        }
        /// <summary>
        /// Update follows the same validate-then-persist order as SaveSL.
        /// </summary>
        public c_TipoRelacion UpdateSL(c_TipoRelacion entity)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa iServiciosEmpresa = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            bool valido = iServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), default(int), false);

            if (!valido)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            return _DAO.Update(entity);


        }

        public void Delete(c_TipoRelacion entity)
        {
            DeleteSL(entity);
        }
        /// <summary>
        /// Deletion skips the company check and calls the DAO's MakeTransient.
        /// </summary>
        public void DeleteSL(c_TipoRelacion entity)
        {
            _DAO.MakeTransient(entity);
         
        }


    }
}
