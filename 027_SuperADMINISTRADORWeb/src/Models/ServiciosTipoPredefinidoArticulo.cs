/*
 * Service for TipoPredefinidoArticulo records whose public and SL methods repeat the same bodies
 * rather than one calling the other. Save and SaveSL look up ServiciosEmpresa in the Spring
 * context, check access for the company held under "idEmpresa" in the HTTP session, throw
 * ERROR0001 if refused, then run the key check on Clave before saving through the DAO. Update and
 * UpdateSL make the same access check but no key check. Lookups and Delete reach the DAO directly.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Excepciones;
using Spring.Context;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoPredefinidoArticulo : ServiciosBarraBotones<TipoPredefinidoArticulo, int>, IServiciosTipoPredefinidoArticulo
    {
        private readonly ITipoPredefinidoArticuloDAO _DAO;

        public ServiciosTipoPredefinidoArticulo(ITipoPredefinidoArticuloDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #region Metodos

        /// <summary>
        /// Save repeats this body line for line, so a change to the save rules has to be made in
        /// both methods.
        /// </summary>
        public TipoPredefinidoArticulo SaveSL(TipoPredefinidoArticulo entity)
        {
            IApplicationContext oServicesContainer = ContextRegistry.GetContext();
            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)
                oServicesContainer.GetObject("ServiciosEmpresa");

            // Requires an active HTTP request whose session holds a numeric idEmpresa; ToString
            // and Convert.ToInt32 throw otherwise.
            bool v = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!v)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            // Reached only after access is granted; an exception from the key check prevents the
            // save.
            ExisteEntidadPorClave(new string[] { "Clave" }, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }

        public TipoPredefinidoArticulo Save(TipoPredefinidoArticulo entity)
        {
            IApplicationContext oServicesContainer = ContextRegistry.GetContext();
            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)
                oServicesContainer.GetObject("ServiciosEmpresa");

            bool v = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!v)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            ExisteEntidadPorClave(new string[] { "Clave" }, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }

        public TipoPredefinidoArticulo FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoPredefinidoArticulo> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Same access check as the save path, then the update; no key check is made, so a changed
        /// Clave is not checked here.
        /// </summary>
        public TipoPredefinidoArticulo UpdateSL(TipoPredefinidoArticulo entity)
        {
            IApplicationContext oServicesContainer = ContextRegistry.GetContext();
            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)
                oServicesContainer.GetObject("ServiciosEmpresa");

            bool v = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!v)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }


            return _DAO.Update(entity);
        }

        /// <summary>
        /// Same body as UpdateSL; keep the two in step.
        /// </summary>
        public TipoPredefinidoArticulo Update(TipoPredefinidoArticulo entity)
        {
            IApplicationContext oServicesContainer = ContextRegistry.GetContext();
            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)
                oServicesContainer.GetObject("ServiciosEmpresa");

            bool v = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!v)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }


            return _DAO.Update(entity);
        }

        /// <summary>
        /// No access check is made before the DAO removes the entity.
        /// </summary>
        public void Delete(TipoPredefinidoArticulo entity)
        {
            _DAO.MakeTransient(entity);
        }
        #endregion

    }
}
