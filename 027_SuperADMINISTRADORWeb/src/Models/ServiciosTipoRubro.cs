/*
 * Service for TipoRubro records keyed by int, in which each public method delegates to an SL
 * counterpart that uses the injected ITipoRubroDAO. Saving and updating first check company
 * access. They fetch ServiciosEmpresa from the Spring context and pass it the idEmpresa value from
 * the current web session, so they only work inside a request that has that session key set.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure;
using VelleLio.Base.Excepciones;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context;
using VelleLio.Base;
using SuperADMINISTRADOR.Web.Models;
using System.Collections;
using System.Web;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoRubro : ServiciosBarraBotones<TipoRubro, int>, IServiciosTipoRubro
    {
        private readonly SuperADMINISTRADOR.Core.DataInterfaces.ITipoRubroDAO _DAO;

        public ServiciosTipoRubro(SuperADMINISTRADOR.Core.DataInterfaces.ITipoRubroDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public TipoRubro Save(TipoRubro entity)
        {
            return SaveSL(entity);
        }

        public TipoRubro SaveSL(TipoRubro entity)
        {
            // Resolved on every call from the Spring registry by the name ServiciosEmpresa, not
            // injected.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // A missing idEmpresa session entry, or no current HttpContext, throws
            // NullReferenceException here; a non-numeric value throws FormatException.
            bool valores = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!valores)
            {
                // A false result stops the save with a VelleLioException carrying
                // Mensajes.ERROR0001.
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            // Inherited check on the Clave property. Its return value is not used, and the save
            // goes ahead once the call returns.
            ExisteEntidadPorClave(new string[] { "Clave" }, new object[] { entity.Clave });//Validar clave duplicada

            return _DAO.Save(entity);

        }

        public TipoRubro FindById(int id)
        {
            return FindByIdSL(id);
        }

        public TipoRubro FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoRubro> FindAll()
        {
            return FindAllSL();
        }

        public IList<TipoRubro> FindAllSL()
        {
            return _DAO.FindAll();
        }


        public TipoRubro Update(TipoRubro entity)
        {
            return UpdateSL(entity);
        }

        /// <summary>
        /// Runs the same access check as SaveSL, but not the Clave check.
        /// </summary>
        public TipoRubro UpdateSL(TipoRubro entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool valores = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!valores)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            return _DAO.Update(entity);

        }

        public void Delete(TipoRubro entity)
        {
            DeleteSL(entity);
        }

        /// <summary>
        /// Deletion runs no access check.
        /// </summary>
        public void DeleteSL(TipoRubro entity)
        {
            _DAO.MakeTransient(entity);
        }

    }
}
