/*
 * Service layer for CotizacionSNArticuloDetalle records, built on ServiciosBarraBotones and backed
 * by an injected DAO. Each public method forwards to an SL counterpart that does the work. Save
 * and update first get the company service from the Spring context and check access for the
 * company id held in the web session. When access is refused they throw VelleLioException. Save
 * also runs the base class lookup on Clave before persisting. Reads and delete go straight to the
 * DAO with no checks.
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

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosCotizacionSNArticuloDetalle
        : ServiciosBarraBotones<CotizacionSNArticuloDetalle, int>, IServiciosCotizacionSNArticuloDetalle
    {
        private readonly ICotizacionSNArticuloDetalleDAO _DAO;
        
        /// <summary>
        /// The same DAO goes to the base class, which uses it for the key lookup in SaveSL, and is
        /// also kept here for the CRUD calls.
        /// </summary>
        public ServiciosCotizacionSNArticuloDetalle(ICotizacionSNArticuloDetalleDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public CotizacionSNArticuloDetalle Save(CotizacionSNArticuloDetalle entity)
        {
            return SaveSL(entity);
        }

        public CotizacionSNArticuloDetalle SaveSL(CotizacionSNArticuloDetalle entity)
        {
            #region Validaci&oacute;n de permisos
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // A live HTTP context with idEmpresa in session is needed: a missing key makes
            // ToString throw NullReferenceException, and a non-numeric value makes Convert.ToInt32
            // throw FormatException.
            bool tieneAcceso = servicioEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));
            if (!tieneAcceso)
                throw new VelleLioException(Mensajes.ERROR0001);
            #endregion


            #region Validaci&oacute;n de campos unicos
            // Field names pair with the values array by position, so Clave is checked against
            // entity.Clave.
            string[] campos = new String[] { "Clave" };
            this.ExisteEntidadPorClave(campos, new Object[] { entity.Clave });
            #endregion


            return _DAO.Save(entity);
        }

        public CotizacionSNArticuloDetalle FindById(int id)
        {
            return FindByIdSL(id);
        }

        public CotizacionSNArticuloDetalle FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<CotizacionSNArticuloDetalle> FindAll()
        {
            return FindAllSL();
        }

        public IList<CotizacionSNArticuloDetalle> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public CotizacionSNArticuloDetalle Update(CotizacionSNArticuloDetalle entity)
        {
            return UpdateSL(entity);
        }

        /// <summary>
        /// Only the access check runs here; the Clave lookup that SaveSL performs is not repeated
        /// on update.
        /// </summary>
        public CotizacionSNArticuloDetalle UpdateSL(CotizacionSNArticuloDetalle entity)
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

        public void Delete(CotizacionSNArticuloDetalle entity)
        {
            DeleteSL(entity);
        }

        public void DeleteSL(CotizacionSNArticuloDetalle entity)
        {
            // Deletion skips the access check that save and update perform.
            _DAO.MakeTransient(entity);
        }
    }
}
