/*
 * Stores and retrieves BonoVendedorConfiguracionDetalle entities through the injected DAO, with no
 * SQL of its own. Each public method simply calls its SL-suffixed counterpart. The writes (SaveSL,
 * UpdateSL, DeleteSL) first validate the session's company through ServiciosEmpresa, while the
 * lookups go straight to the DAO.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context.Support;
using Spring.Context;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosBonoVendedorConfiguracionDetalle : ServiciosBarraBotones<BonoVendedorConfiguracionDetalle, System.Int32>, IServiciosBonoVendedorConfiguracionDetalle
    {
        /// <summary>
        /// Receives the DAO from the constructor; every operation in this class ends in a call on
        /// it.
        /// </summary>
        private readonly IBonoVendedorConfiguracionDetalleDAO _DAO;
        VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();

        public ServiciosBonoVendedorConfiguracionDetalle(IBonoVendedorConfiguracionDetalleDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        #region Metodos para el uso de Spring y Silverlight

        public BonoVendedorConfiguracionDetalle Save(BonoVendedorConfiguracionDetalle entity)
        {
            return SaveSL(entity);
        }

        /// <summary>
        /// Session["idEmpresa"] must be present and numeric, or the conversion fails before the
        /// access check. A denied check throws VelleLioException with ERROR0001 and the entity is
        /// not saved.
        /// </summary>
        public BonoVendedorConfiguracionDetalle SaveSL(BonoVendedorConfiguracionDetalle entity)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
            bool accesoValido = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));
			if (!accesoValido)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0);
            }
            return _DAO.Save(entity);
        }
        public BonoVendedorConfiguracionDetalle FindById(int id)
        {
            return FindByIdSL(id);
        }

        /// <summary>
        /// No access check is made here, unlike the write methods.
        /// </summary>
        public BonoVendedorConfiguracionDetalle FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<BonoVendedorConfiguracionDetalle> FindAll()
        {
            return FindAllSL();
        }

        public IList<BonoVendedorConfiguracionDetalle> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public BonoVendedorConfiguracionDetalle Update(BonoVendedorConfiguracionDetalle entity)
        {
            return UpdateSL(entity);
        }

        /// <summary>
        /// Uses the same access check as SaveSL, then calls DAO.Update. The entity passes through
        /// unchanged.
        /// </summary>
        public BonoVendedorConfiguracionDetalle UpdateSL(BonoVendedorConfiguracionDetalle entity)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
            bool accesoValido = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));
			if (!accesoValido)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0);
            }
            return _DAO.Update(entity);

        }

        public void Delete(BonoVendedorConfiguracionDetalle entity)
        {
            DeleteSL(entity);
        }

        /// <summary>
        /// Checks access and then has the DAO make the entity transient. When access is denied, the
        /// exception is thrown before the DAO is called.
        /// </summary>
        public void DeleteSL(BonoVendedorConfiguracionDetalle entity)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
            bool accesoValido = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));
            if (!accesoValido)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0);
            }
            _DAO.MakeTransient(entity);
        }
        #endregion
    }
}
