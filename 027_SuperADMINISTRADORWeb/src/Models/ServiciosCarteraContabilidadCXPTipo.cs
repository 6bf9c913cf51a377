/*
 * Serves CarteraContabilidadCXPTipo records, the type that ObtenerSaldosMensuales attaches to
 * balances when column 34 is positive. Each public method forwards to an SL variant. SaveSL and
 * UpdateSL check access for the session's company through ServiciosEmpresa and throw
 * VelleLioException when it is denied. SaveSL also runs the base class's ExisteEntidadPorClave on
 * Clave before saving, which UpdateSL does not do. Reads and Delete call the DAO directly.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

using System.Web;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.Excepciones;

#endregion


namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosCarteraContabilidadCXPTipo :
        ServiciosBarraBotones<CarteraContabilidadCXPTipo, int>,
        IServiciosCarteraContabilidadCXPTipo
    {
        #region Métodos de Acceso a Datos

        private readonly ICarteraContabilidadCXPTipoDAO _DAO;


        private VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();


        public ServiciosCarteraContabilidadCXPTipo(ICarteraContabilidadCXPTipoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }


        public CarteraContabilidadCXPTipo Save(CarteraContabilidadCXPTipo entity)
        {
            return SaveSL(entity);
        }

        public CarteraContabilidadCXPTipo SaveSL(CarteraContabilidadCXPTipo entity)
        {
            var context = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");

            // The company id comes from the session, so this check needs a live request with
            // idEmpresa stored as a number.
            bool hasAccess = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()));

            if (!hasAccess)
                throw new VelleLioException(Mensajes.ERROR0001);


            // ExisteEntidadPorClave from the base class receives the property name Clave and the
            // entity's Clave value. It runs after the access check and before the DAO save.
            ExisteEntidadPorClave(new[] { "Clave" }, entity.Clave);

            return _DAO.Save(entity);
        }

        /// <summary>
        /// The new modifier hides the base member; calls through a base-class reference use the
        /// base version.
        /// </summary>
        public new CarteraContabilidadCXPTipo FindById(int id)
        {
            return FindByIdSL(id);
        }

        public CarteraContabilidadCXPTipo FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public new IList<CarteraContabilidadCXPTipo> FindAll()
        {
            return FindAllSL();
        }

        public IList<CarteraContabilidadCXPTipo> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public CarteraContabilidadCXPTipo Update(CarteraContabilidadCXPTipo entity)
        {
            return UpdateSL(entity);
        }

        public CarteraContabilidadCXPTipo UpdateSL(CarteraContabilidadCXPTipo entity)
        {
            var context = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");

            bool hasAccess = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()));

            if (!hasAccess)
                throw new VelleLioException(Mensajes.ERROR0001);


            // Unlike SaveSL, no ExisteEntidadPorClave call runs here, so an update reaches the DAO
            // without it.
            return _DAO.Update(entity);
        }

        public new void Delete(CarteraContabilidadCXPTipo entity)
        {
            DeleteSL(entity);
        }

        /// <summary>
        /// Deletion has no access check and goes straight to MakeTransient.
        /// </summary>
        public void DeleteSL(CarteraContabilidadCXPTipo entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
}
