/*
 * Wraps the AreaDepartamento DAO for the button-bar base class and adds a company access check
 * before every write. Save, SaveSL, Update and UpdateSL each get the ServiciosEmpresa object from
 * the Spring context and call ValidarAcceso with the company id held in the HTTP session. When
 * that returns false they throw VelleLioException with Mensajes.ERROR0001. The two save methods
 * then run the inherited ExisteEntidadPorClave on Clave before saving. Reads and Delete go
 * straight to the DAO.
 */
#region

using System;
using System.Collections.Generic;
using System.Web;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context.Support;

#endregion

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosAreaDepartamento : ServiciosBarraBotones<AreaDepartamento, int>, IServiciosAreaDepartamento
    {
        /// <summary>
        /// This is the same DAO handed to the base constructor, kept here with its own type so the
        /// entity-specific Save, Update and MakeTransient calls can be reached.
        /// </summary>
        private readonly IAreaDepartamentoDAO _DAO;

        public ServiciosAreaDepartamento(IAreaDepartamentoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Declared with new, so it hides the base Save instead of overriding it: a call made
        /// through a ServiciosBarraBotones-typed reference runs the base method and skips the
        /// access check below.
        /// </summary>
        public new AreaDepartamento Save(AreaDepartamento entity)
        {
            Spring.Context.IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa servEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // Session["idEmpresa"] must be present and numeric before any write happens. A missing
            // key makes ToString throw NullReferenceException, and a non-numeric value makes
            // Convert.ToInt32 throw FormatException.
            bool esValido = servEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!esValido)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            string[] propiedades = new string[] { "Clave" };
            // Runs before the save, with the property name and its value passed in matching
            // one-element arrays. Update and UpdateSL skip this step.
            ExisteEntidadPorClave(propiedades, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }

        public AreaDepartamento SaveSL(AreaDepartamento entity)
        {
            Spring.Context.IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa servEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool esValido = servEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!esValido)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            string[] propiedades = new string[] { "Clave" };
            ExisteEntidadPorClave(propiedades, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }

        public AreaDepartamento FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<AreaDepartamento> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Also hides the base Update through new; only the access check guards it.
        /// </summary>
        public new AreaDepartamento Update(AreaDepartamento entity)
        {
            Spring.Context.IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa servEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool esValido = servEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!esValido)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            return _DAO.Update(entity);
        }

        public AreaDepartamento UpdateSL(AreaDepartamento entity)
        {
            Spring.Context.IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa servEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool esValido = servEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!esValido)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            return _DAO.Update(entity);
        }

        public void Delete(AreaDepartamento entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
