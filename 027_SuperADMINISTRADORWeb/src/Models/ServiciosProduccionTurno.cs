/*
 * Service layer for ProduccionTurno entities, persisting through the injected DAO. Every save and
 * update first resolves ServiciosEmpresa from the Spring context and checks access for the company
 * id stored in the web session, throwing a VelleLioException with ERROR0001 when the check fails.
 * Saves also run the inherited ExisteEntidadPorClave check on Clave before reaching the DAO;
 * updates skip it. Reads and deletes go straight to the DAO without the access check.
 */
using System;
using System.Collections.Generic;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using VelleLio.Base.Utils;
using System.Web;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosProduccionTurno : ServiciosBarraBotones<ProduccionTurno, int>, IServiciosProduccionTurno
    {
        #region "HEAD"
        private readonly IProduccionTurnoDAO _DAO;
        #endregion

        #region "CONSTRUCTORES"
        public ServiciosProduccionTurno(IProduccionTurnoDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        #endregion

        #region "METODOS PUBLICOS"
        public ProduccionTurno Save(ProduccionTurno entity)
        {
            Spring.Context.IApplicationContext contexto = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa sVal = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");

            // Session["idEmpresa"] must hold a value convertible to int; a missing key fails at
            // ToString before the access check runs.
            bool valido = sVal.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!valido)
                throw new VelleLioException(Mensajes.ERROR0001);

            // Runs only on save and only after access is granted, with Clave as the single key
            // field and the new entity's Clave as its value.
            this.ExisteEntidadPorClave(new string[] { "Clave" }, new object[] { entity.Clave });

            return _DAO.Save(entity);
        }

        public ProduccionTurno SaveSL(ProduccionTurno entity)
        {
            Spring.Context.IApplicationContext contexto = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa sVal = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");

            bool valido = sVal.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!valido)
                throw new VelleLioException(Mensajes.ERROR0001);

            this.ExisteEntidadPorClave(new string[] { "Clave" }, new object[] { entity.Clave });

            return _DAO.Save(entity);
        }

        public ProduccionTurno FindById(int id)
        {
            return _DAO.FindById(id);
        }
        public IList<ProduccionTurno> FindAll()
        {
            return _DAO.FindAll();
        }

        public ProduccionTurno Update(ProduccionTurno entity)
        {
            Spring.Context.IApplicationContext contexto = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa sVal = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");

            bool valido = sVal.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!valido)
                throw new VelleLioException(Mensajes.ERROR0001);

            return _DAO.Update(entity);
        }
        /// <summary>
        /// Same steps as Update: the access check runs but no Clave check, so a changed Clave is
        /// not checked here.
        /// </summary>
        public ProduccionTurno UpdateSL(ProduccionTurno entity)
        {
            Spring.Context.IApplicationContext contexto = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa sVal = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");

            bool valido = sVal.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!valido)
                throw new VelleLioException(Mensajes.ERROR0001);

            return _DAO.Update(entity);
        }

        public void Delete(ProduccionTurno entity)
        {
            _DAO.MakeTransient(entity);
        }
        #endregion
    }
}
