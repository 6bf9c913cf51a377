/*
 * Service for MovimientosTarjetaDetalle that checks the current company's system access before
 * every save or update and then passes the work to the injected DAO. The check gets the company
 * service from the Spring context and reads idEmpresa from the HTTP session on each call. These
 * methods therefore need a live request with that session key set. Lookups and deletes go to the
 * DAO without the check.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Web;
using Spring.Context.Support;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosMovimientosTarjetaDetalle : ServiciosBarraBotones<MovimientosTarjetaDetalle, Int32>, IServiciosMovimientosTarjetaDetalle
    {
        private readonly IMovimientosTarjetaDetalleDAO _DAO;

        public ServiciosMovimientosTarjetaDetalle(IMovimientosTarjetaDetalleDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public MovimientosTarjetaDetalle SaveSL(MovimientosTarjetaDetalle entity)
        {
            var ctx = ContextRegistry.GetContext();
            var serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // idEmpresa is read as text and then converted, so a missing key or a non-numeric
            // value throws before the access check runs.
            bool accesoSistema = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            // When access is denied nothing is written, and the caller gets a VelleLioException
            // carrying ERROR0001.
            if (!accesoSistema)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Repeats the same access check as SaveSL instead of delegating to it.
        /// </summary>
        public MovimientosTarjetaDetalle Save(MovimientosTarjetaDetalle entity)
        {
            var ctx = ContextRegistry.GetContext();
            var serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool accesoSistema = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!accesoSistema)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            return _DAO.Save(entity);

        }

        public MovimientosTarjetaDetalle FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<MovimientosTarjetaDetalle> FindAll()
        {
            return _DAO.FindAll();

        }

        /// <summary>
        /// Both update paths apply the same access check before calling _DAO.Update.
        /// </summary>
        public MovimientosTarjetaDetalle UpdateSL(MovimientosTarjetaDetalle entity)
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

        public MovimientosTarjetaDetalle Update(MovimientosTarjetaDetalle entity)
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

        /// <summary>
        /// Delete does not run the access check.
        /// </summary>
        public void Delete(MovimientosTarjetaDetalle entity)
        {
            _DAO.MakeTransient(entity);
        }

    }
}
