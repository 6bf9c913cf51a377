/*
 * Service for AreaEmpresa records that builds on ServiciosBarraBotones and hands persistence to
 * the injected DAO. Save and Update first ask the ServiciosEmpresa object registered in the Spring
 * context whether the session's company may proceed. When it may not, they throw VelleLioException
 * with ERROR0001. SaveSL and UpdateSL route through Save and Update, so they get the same check.
 * Save also runs the inherited key check. When that check reports a clash, the record is stored
 * under the replacement key the check supplies. Reads and Delete go straight to the DAO with no
 * access check.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System;
using System.Collections.Generic;
using VelleLio.Base.View;
using VelleLio.Base.Excepciones;
using Spring.Context;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosAreaEmpresa : ServiciosBarraBotones<AreaEmpresa, int>, IServiciosAreaEmpresa
    {
        private readonly IAreaEmpresaDAO _DAO;
        /// <summary>
        /// Session wrapper whose idEmpresa feeds the access check. It must convert to an integer,
        /// or Convert.ToInt32 throws before any save or update.
        /// </summary>
        SessionManager sm = new SessionManager();

        public ServiciosAreaEmpresa(IAreaEmpresaDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public AreaEmpresa SaveSL(AreaEmpresa entity)
        {
            return Save(entity);
        }

        public AreaEmpresa UpdateSL(AreaEmpresa entity)
        {
            return Update(entity);
        }

        public AreaEmpresa Save(AreaEmpresa entity)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa _servicios = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool temp = _servicios.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0);
            if (!temp)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            try
            {
                String[] nameParams = { "Clave" };
                // A key clash arrives as a ClaveExistenteException rather than being rejected. If
                // ClaveNueva is "15", the entity is saved with Clave 15. A non-numeric ClaveNueva
                // makes Int32.Parse throw instead.
                this.ExisteEntidadPorClave(nameParams, entity.Clave);
            }
            catch(ClaveExistenteException exe)
            {
                    entity.Clave = Int32.Parse(exe.ClaveNueva);
                    return _DAO.Save(entity);
            }
            catch (Exception e)
            {
                throw e;
            }
            return _DAO.Save(entity);
        }

        public AreaEmpresa FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<AreaEmpresa> FindAll()
        {
            return _DAO.FindAll();
        }

        public AreaEmpresa Update(AreaEmpresa entity)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa _servicios = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool temp = _servicios.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0);
            if (!temp)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            return _DAO.Update(entity);
        }

        public void Delete(AreaEmpresa entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
