/*
 * Provides create, read, update and delete for TipoCajaChicaDetalleSubTipoConcepto, with each
 * public method forwarding to an SL counterpart that does the work against the injected DAO. Save
 * and Update first resolve ServiciosEmpresa from the Spring context and check access for the
 * company id held in the HTTP session, throwing VelleLioException with Mensajes.ERROR0001 when
 * access is denied. Save also runs the base-class Clave check before persisting. Reads and Delete
 * run no checks.
 */
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System;
using System.Collections.Generic;
using System.Web;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoCajaChicaDetalleSubTipoConcepto :  ServiciosBarraBotones<TipoCajaChicaDetalleSubTipoConcepto, int>, IServiciosTipoCajaChicaDetalleSubTipoConcepto
    {
        #region Constructor DAO

        private readonly ITipoCajaChicaDetalleSubTipoConceptoDAO _DAO;
        private SessionManager sm = new SessionManager();

        public ServiciosTipoCajaChicaDetalleSubTipoConcepto(ITipoCajaChicaDetalleSubTipoConceptoDAO dao)
            :base(dao)
        {
            _DAO = dao;
        }

        #endregion

        #region Metodos IServiciosTipoCajaChicaDetalleSubTipoConcepto Members


        public TipoCajaChicaDetalleSubTipoConcepto Save(TipoCajaChicaDetalleSubTipoConcepto entity)
        {
            return SaveSL(entity);
        }

        /// <summary>
        /// Requires HttpContext.Current and a session value "idEmpresa" that converts to an int. A
        /// missing key fails on ToString before the access check is reached.
        /// </summary>
        public TipoCajaChicaDetalleSubTipoConcepto SaveSL(TipoCajaChicaDetalleSubTipoConcepto entity)
        {
            var ctx = ContextRegistry.GetContext();
            IServiciosEmpresa Servicio = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // Only the session company varies here; the other two arguments are fixed at 0 and
            // false for every save and update.
            bool accesoEmpresa = Servicio.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!accesoEmpresa)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001);
            }

            // Validación para que no permita guardar una entidad repetida.
            ExisteEntidadPorClave(new string[] { "Clave" }, new object[] { entity.Clave });

            // Reached only when access was granted and the Clave check did not stop the call.
            return _DAO.Save(entity);
        }


        public TipoCajaChicaDetalleSubTipoConcepto FindById(int id)
        {
            return FindByIdSL(id);
        }

        public TipoCajaChicaDetalleSubTipoConcepto FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoCajaChicaDetalleSubTipoConcepto> FindAll()
        {
            return FindAllSL();
        }

        public IList<TipoCajaChicaDetalleSubTipoConcepto> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public TipoCajaChicaDetalleSubTipoConcepto Update(TipoCajaChicaDetalleSubTipoConcepto entity)
        {
            return UpdateSL(entity);
        }

        /// <summary>
        /// Runs the same access check as SaveSL but not the Clave check, then hands the entity to
        /// the DAO's Update.
        /// </summary>
        public TipoCajaChicaDetalleSubTipoConcepto UpdateSL(TipoCajaChicaDetalleSubTipoConcepto entity)
        {
            var ctx = ContextRegistry.GetContext();
            IServiciosEmpresa Servicio = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool accesoEmpresa = Servicio.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!accesoEmpresa)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001);
            }

            return _DAO.Update(entity);
        }

        public void Delete(TipoCajaChicaDetalleSubTipoConcepto entity)
        {
            DeleteSL(entity);
        }

        /// <summary>
        /// Unlike save and update, deletion runs no access check and goes straight to MakeTransient
        /// on the DAO.
        /// </summary>
        public void DeleteSL(TipoCajaChicaDetalleSubTipoConcepto entity)
        {
            _DAO.MakeTransient(entity);
        }
        #endregion

    }
}
