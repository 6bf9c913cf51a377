/*
 * Service for c_TasaOCuota records. Each public CRUD method only forwards to a twin with the SL
 * suffix, and the twin does the work through the injected DAO. Save and Update first check the
 * session's company through the ServiciosEmpresa object from the Spring container, and they throw
 * ERROR0001 when it refuses. Reads and deletes skip that check.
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
    /// Service keyed by int whose DAO is passed both to the ServiciosBarraBotones base and to the
    /// local _DAO field.
    /// </summary>
    public class Serviciosc_TasaOCuota: ServiciosBarraBotones<SuperADMINISTRADOR.Core.c_TasaOCuota, int>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosc_TasaOCuota
    {
        private readonly SuperADMINISTRADOR.Core.DataInterfaces.Ic_TasaOCuotaDAO _DAO;
        private VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();

        public Serviciosc_TasaOCuota(SuperADMINISTRADOR.Core.DataInterfaces.Ic_TasaOCuotaDAO dao)
            : base(dao)
          {
              _DAO= dao;
          }

        /// <summary>
        /// Thin entry point; callers get exactly what SaveSL returns or throws.
        /// </summary>
        public c_TasaOCuota Save(c_TasaOCuota entity)
        {
              return SaveSL(entity);    
        }
        /// <summary>
        /// Writes only after ValidarAcceso accepts the company id parsed from Session["idEmpresa"];
        /// a missing or non-numeric session value throws before the check.
        /// </summary>
        public c_TasaOCuota SaveSL(c_TasaOCuota entity)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa iServiciosEmpresa = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            bool valido = iServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), default(int), false);

            if (!valido)
            {
                // A refused company raises VelleLioException with ERROR0001, and the DAO is never
                // called.
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            return _DAO.Save(entity);
        }

        public c_TasaOCuota FindById(int id)
        {
            return FindByIdSL(id);
        }
        /// <summary>
        /// Lookup goes straight to the DAO with no access check.
        /// </summary>
        public c_TasaOCuota FindByIdSL(int id)
        {

            return _DAO.FindById(id);
        }
        public IList<c_TasaOCuota> FindAll()
        {
           return FindAllSL();
        }
        public IList<c_TasaOCuota> FindAllSL()
         {

            return _DAO.FindAll();
         }


        public c_TasaOCuota Update(c_TasaOCuota entity)
        {
            return UpdateSL(entity);
        }
        /// <summary>
        /// Applies the same session company gate as SaveSL before updating.
        /// </summary>
        public c_TasaOCuota UpdateSL(c_TasaOCuota entity)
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

        public void Delete(c_TasaOCuota entity)
        {
            DeleteSL(entity);
        }
        /// <summary>
        /// Removal goes through MakeTransient without any company check.
        /// </summary>
        public void DeleteSL(c_TasaOCuota entity)
        {
            _DAO.MakeTransient(entity);
         
        }


    }
}
