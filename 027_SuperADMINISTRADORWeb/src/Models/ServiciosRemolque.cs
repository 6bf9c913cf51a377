/*
 * Remolque service that offers two paths for each write. Save and Update resolve the
 * ServiciosEmpresa object from the Spring context and need ValidarAcceso to approve the session's
 * company before touching the DAO. Otherwise they throw VelleLioException with ERROR0001. Save
 * also runs the inherited key check. SaveSL and UpdateSL call the DAO directly and skip both
 * checks, and reads and Delete check nothing.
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
    public class ServiciosRemolque : ServiciosBarraBotones<Remolque, int>, IServiciosRemolque
    {
        private readonly IRemolqueDAO _DAO;
        /// <summary>
        /// Each service instance creates its own SessionManager. Every guarded write parses its
        /// idEmpresa through ToString and Convert.ToInt32.
        /// </summary>
        SessionManager sm = new SessionManager();

        public ServiciosRemolque(IRemolqueDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public Remolque Save(Remolque entity)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa _servicios = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool temp = _servicios.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0);
            if (!temp)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            String[] nameParams = { "Clave" };
            // This comes after the access check, so a caller without access gets ERROR0001 even
            // when the key also clashes. A clash here throws and prevents the insert.
            this.ExisteEntidadPorClave(nameParams, entity.Clave);
            return _DAO.Save(entity);
        }

        public Remolque SaveSL(Remolque entity)
        {
            return _DAO.Save(entity);
        }

        public Remolque FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<Remolque> FindAll()
        {
            return _DAO.FindAll();
        }

        public Remolque Update(Remolque entity)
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

        public Remolque UpdateSL(Remolque entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(Remolque entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
