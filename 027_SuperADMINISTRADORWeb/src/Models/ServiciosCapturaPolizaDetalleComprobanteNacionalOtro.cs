/*
 * Offers save, find, update and delete for CapturaPolizaDetalleComprobanteNacionalOtro records,
 * with each public method forwarding to an SL counterpart that does the work through the injected
 * DAO. Before writing, the save and update paths fetch the ServiciosEmpresa object from the Spring
 * context and ask it to validate the company id held in the web session. Reads and deletes go to
 * the DAO with no such call. The same DAO instance is also handed to the ServiciosBarraBotones
 * base.
 */
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Transaction.Interceptor;
using System;
using VelleLio.Infraestructure.Services;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Base.Excepciones;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosCapturaPolizaDetalleComprobanteNacionalOtro : ServiciosBarraBotones<CapturaPolizaDetalleComprobanteNacionalOtro, int>,
          IServiciosCapturaPolizaDetalleComprobanteNacionalOtro
    {
        /// <summary>
        /// Kept under its specific interface type so the SL methods can call Save, Update,
        /// FindById, FindAll and MakeTransient on it directly.
        /// </summary>
        private readonly ICapturaPolizaDetalleComprobanteNacionalOtroDAO _DAO;


        public ServiciosCapturaPolizaDetalleComprobanteNacionalOtro(ICapturaPolizaDetalleComprobanteNacionalOtroDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        
        
        /// <summary>
        /// Routing through SaveSL means the company access check also applies to callers of this
        /// method.
        /// </summary>
        public CapturaPolizaDetalleComprobanteNacionalOtro Save(CapturaPolizaDetalleComprobanteNacionalOtro entity)
        {
            return this.SaveSL(entity);
        }

        /// <summary>
        /// Saves only if the company in session passes ValidarAcceso; otherwise throws
        /// VelleLioException with ERROR0001 and nothing is written.
        /// </summary>
        public CapturaPolizaDetalleComprobanteNacionalOtro SaveSL(CapturaPolizaDetalleComprobanteNacionalOtro entity)
        {
            // The service is fetched at call time from the Spring registry rather than injected,
            // so a context without a "ServiciosEmpresa" object makes this method fail before
            // anything is saved.
            var context = Spring.Context.Support.ContextRegistry.GetContext();
            var servicioEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");

            // The session value is turned into a string and then into an int. If "idEmpresa" is
            // missing from the session, ToString throws NullReferenceException. A non-numeric
            // value makes Convert.ToInt32 throw FormatException.
            bool resultado = servicioEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!resultado)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            return _DAO.Save(entity);
        }

        public CapturaPolizaDetalleComprobanteNacionalOtro FindById(int id)
        {
            return this.FindByIdSL(id);
        }

        public CapturaPolizaDetalleComprobanteNacionalOtro FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<CapturaPolizaDetalleComprobanteNacionalOtro> FindAll()
        {
            return this.FindAllSL();
        }

        public IList<CapturaPolizaDetalleComprobanteNacionalOtro> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public CapturaPolizaDetalleComprobanteNacionalOtro Update(CapturaPolizaDetalleComprobanteNacionalOtro entity)
        {
            return this.UpdateSL(entity);
        }

        /// <summary>
        /// Runs the same company check as SaveSL. If it fails, nothing is updated.
        /// </summary>
        public CapturaPolizaDetalleComprobanteNacionalOtro UpdateSL(CapturaPolizaDetalleComprobanteNacionalOtro entity)
        {
            var context = Spring.Context.Support.ContextRegistry.GetContext();
            var servicioEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");

            bool resultado = servicioEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!resultado)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            return _DAO.Update(entity);
        }

        public void Delete(CapturaPolizaDetalleComprobanteNacionalOtro entity)
        {
            this.DeleteSL(entity);
        }

        /// <summary>
        /// Removal goes directly to the DAO's MakeTransient, with no ValidarAcceso call first.
        /// </summary>
        public void DeleteSL(CapturaPolizaDetalleComprobanteNacionalOtro entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
