/*
 * Application service for AgenciaAduanera records that passes create, read, update and delete
 * calls to the injected DAO, which is also handed to the ServiciosBarraBotones base. Save first
 * checks the Clave for duplicates and, when a ClaveExistenteException is raised, stores the record
 * under the replacement key that the exception carries. The SL variants stamp the date and the
 * session user into InformacionGenerica before calling Save or Update.
 */
using System;
using System.Collections.Generic;
using System.Web;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosAgenciaAduanera :
         ServiciosBarraBotones<AgenciaAduanera, int>, IServiciosAgenciaAduanera
    {
        private readonly SuperADMINISTRADOR.Core.DataInterfaces.IAgenciaAduaneraDAO _DAO;
        SessionManager sm = new SessionManager();        
        public ServiciosAgenciaAduanera(SuperADMINISTRADOR.Core.DataInterfaces.IAgenciaAduaneraDAO dao) : base(dao)
        {
            _DAO = dao;
        }

      
        /// <summary>
        /// If ExisteEntidadPorClave returns normally, the entity is saved with its own Clave. Any
        /// exception other than ClaveExistenteException is rethrown, and nothing is saved.
        /// </summary>
        public AgenciaAduanera Save(AgenciaAduanera entity)
        {
            string[] listaExistente = { "Clave" };
            try
            {
                this.ExisteEntidadPorClave(listaExistente, entity.Clave);
            }
            catch (ClaveExistenteException ce)
            {
                
                // ClaveNueva is a string, so it must hold an integer or int.Parse throws and the
                // record is not saved.
                entity.Clave = int.Parse(ce.ClaveNueva);
                return _DAO.Save(entity);
            }
            catch (Exception ne)
            {
                throw ne;
            }
                    
            return _DAO.Save(entity);
        }
        public AgenciaAduanera Update(AgenciaAduanera entity)
        {
            return _DAO.Update(entity);
        }

        public AgenciaAduanera SaveSL(AgenciaAduanera entity)
        {
            // DateTime.Today has no time part. The user id goes through ToString and int.Parse, so
            // a non-numeric session value throws before saving.
            entity.InformacionGenerica.Alta = System.DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = new UsuarioDTO(int.Parse(sm.idUsuario.ToString())); 
            return Save(entity);
        }
        public AgenciaAduanera UpdateSL(AgenciaAduanera entity)
        {
            entity.InformacionGenerica.Cambio = System.DateTime.Today;
            entity.InformacionGenerica.CodigoPersona = new UsuarioDTO(int.Parse(sm.idUsuario.ToString()));
            return Update(entity);
        }
        public AgenciaAduanera FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<AgenciaAduanera> FindAll()
        {
            return _DAO.FindAll();
        }
        
        public void Delete(AgenciaAduanera entity)
        {
            _DAO.MakeTransient(entity);
        }

     
    }
}
