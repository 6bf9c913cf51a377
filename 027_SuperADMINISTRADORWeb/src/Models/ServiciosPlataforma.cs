/*
 * Serves Plataforma entities. The plain Save and Update go directly to the DAO. SaveSL and
 * UpdateSL first stamp InformacionGenerica with today's date (Alta on create, Cambio on update)
 * and with a CodigoPersona for the session user, looked up through ServiciosUsuario from the
 * Spring context. FindById, FindAll and Delete hide the base versions and call the DAO directly.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;

using VelleLio.Base.Excepciones;

#endregion


namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosPlataforma :
        ServiciosBarraBotones<Plataforma, int>,
        IServiciosPlataforma
    {
        #region Métodos de Acceso a Datos

        private readonly IPlataformaDAO _DAO;


        private VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();

        public ServiciosPlataforma(IPlataformaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }


        /// <summary>
        /// Saves with no audit stamping; SaveSL is the path that fills Alta and CodigoPersona.
        /// </summary>
        public Plataforma Save(Plataforma entity)
        {
            return _DAO.Save(entity);
        }

        public Plataforma SaveSL(Plataforma entity)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa _STE = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
            IServiciosUsuario _STU = (IServiciosUsuario)contexto.GetObject("ServiciosUsuario");


            // A missing InformacionGenerica is created so the stamping below has somewhere to
            // write.
            if (entity.InformacionGenerica == null)
            {
                entity.InformacionGenerica = new InformacionGenerica();
            }
            // DateTime.Today gives the current date with the time set to midnight.
            entity.InformacionGenerica.Alta = DateTime.Today;
            // The session user id goes through ToString and int.Parse, so it must be present and
            // numeric. The user service turns that id into the stored CodigoPersona.
            entity.InformacionGenerica.CodigoPersona = _STU.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));

            return _DAO.Save(entity);
        }

        public new Plataforma FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public new IList<Plataforma> FindAll()
        {
            return _DAO.FindAll();
        }

        public Plataforma Update(Plataforma entity)
        {
            return _DAO.Update(entity);
        }

        public Plataforma UpdateSL(Plataforma entity)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa _STE = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
          
            IServiciosUsuario _STU = (IServiciosUsuario)contexto.GetObject("ServiciosUsuario");
 
            // InformacionGenerica must already be set, because unlike SaveSL this method does not
            // create it. Only Cambio and CodigoPersona change; Alta keeps its loaded value.
            entity.InformacionGenerica.Cambio = DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = _STU.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));

            return _DAO.Update(entity);
        }

        /// <summary>
        /// Hides the base Delete and passes the entity to MakeTransient without any check.
        /// </summary>
        public new void Delete(Plataforma entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
}
