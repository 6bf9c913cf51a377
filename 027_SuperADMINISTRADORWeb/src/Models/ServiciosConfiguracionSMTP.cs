/*
 * Service for ConfiguracionSMTP records in which each public operation funnels into an SL method
 * that calls the injected DAO. Saving and updating first resolve ServiciosEmpresa from the Spring
 * context and check access for the company id stored in the web session. When the check fails they
 * throw a VelleLioException with Mensajes.ERROR0001. Saving also assigns the next Clave before the
 * DAO insert. Reads and deletes skip the access check.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosConfiguracionSMTP : ServiciosBarraBotones<ConfiguracionSMTP, Int32>, IServiciosConfiguracionSMTP
    {
        private readonly IConfiguracionSMTPDAO _DAO;
        public ServiciosConfiguracionSMTP(IConfiguracionSMTPDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public ConfiguracionSMTP Save(ConfiguracionSMTP entity)
        {
            return SaveSL(entity);
        }

        public ConfiguracionSMTP SaveSL(ConfiguracionSMTP entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosEmpresa sE = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // The session must hold an idEmpresa whose text is an integer. A missing entry makes
            // ToString throw NullReferenceException, and non-numeric text makes Convert.ToInt32
            // throw FormatException.
            bool valida = sE.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0);
            if (!valida)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001);
            }

            // Any Clave already on the incoming entity is overwritten. The access check runs
            // first, so a rejected save never computes a key.
            entity.Clave = Convert.ToInt32(this.ObtenerClaveSiguiente());
            return _DAO.Save(entity);
        }
        private int ObtenerClaveSiguiente()
        {
            int claveSiguiente = 1;
            IList<object> data = this.BuscarUltimaEntidad(0,0);
            // The key starts at 1 when BuscarUltimaEntidad returns nothing. Otherwise it is the
            // first element's Clave plus one, so a last Clave of 7 gives 8.
            if (data.Count > 0)
                claveSiguiente = ((ConfiguracionSMTP)data[0]).Clave + 1;
            return claveSiguiente;
        }

        public ConfiguracionSMTP FindById(Int32 id)
        {
            return this.FindByIdSL(id);
        }

        public ConfiguracionSMTP FindByIdSL(Int32 id)
        {
            return _DAO.FindById(id);
        }

        public IList<ConfiguracionSMTP> FindAll()
        {
            return this.FindAllSL();
        }

        public IList<ConfiguracionSMTP> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public ConfiguracionSMTP Update(ConfiguracionSMTP entity)
        {
            return this.UpdateSL(entity);
        }

        public ConfiguracionSMTP UpdateSL(ConfiguracionSMTP entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosEmpresa sE = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool valida = sE.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0);
            if (!valida)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001);
            }

            return _DAO.Update(entity);

        }

        public void Delete(ConfiguracionSMTP entity)
        {
            this.DeleteSL(entity);
        }

        public void DeleteSL(ConfiguracionSMTP entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
