/*
 * Wraps the injected bank-account DAO: reads, updates and deletes go straight to it, while saves
 * first attach generic audit data when the entity has none. That audit data takes the user id from
 * the session manager held in the field and the current local time. Save and SaveSL follow the
 * same steps, and so do Update and UpdateSL.
 */
#region

using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Services;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

#endregion

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosCuentaBancaria : ServiciosBarraBotones<CuentaBancaria, int>, IServiciosCuentaBancaria
    {
        private readonly ICuentaBancariaDAO _DAO;
        /// <summary>
        /// A new session manager is created for each service instance; its idUsuario is read on
        /// every save of an entity that has no generic info.
        /// </summary>
        VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();
        public ServiciosCuentaBancaria(ICuentaBancariaDAO dao)
			: base(dao)
		{
             _DAO = dao;
        }

        #region IServices<CuentaBancaria,int> Members

        public CuentaBancaria Save(CuentaBancaria entity)
        {
            // Audit data is filled only when InformacionGenerica is missing; an existing one keeps
            // its CodigoPersona and Alta untouched.
            if (entity.InformacionGenerica == null)
            {
                entity.InformacionGenerica = new InformacionGenerica();
                if (entity.InformacionGenerica.CodigoPersona == null) entity.InformacionGenerica.CodigoPersona = new UsuarioDTO();
                // int.Parse throws when idUsuario is null or not numeric, so a session without a
                // user id stops the save before the DAO call.
                entity.InformacionGenerica.CodigoPersona.Id = int.Parse(sm.idUsuario);
                entity.InformacionGenerica.Alta = DateTime.Now;
            }
          
            return _DAO.Save(entity);
        }
        /// <summary>
        /// Same steps as Save: the audit fill, then _DAO.Save.
        /// </summary>
        public CuentaBancaria SaveSL(CuentaBancaria entity)
        {
            if (entity.InformacionGenerica == null)
            {
                entity.InformacionGenerica = new InformacionGenerica();
                if (entity.InformacionGenerica.CodigoPersona == null) entity.InformacionGenerica.CodigoPersona = new UsuarioDTO();
                entity.InformacionGenerica.CodigoPersona.Id = int.Parse(sm.idUsuario);
                entity.InformacionGenerica.Alta = DateTime.Now;
            }
        	
            return _DAO.Save(entity);
        }
        public CuentaBancaria FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<CuentaBancaria> FindAll()
        {
            return _DAO.FindAll();
        }

        public CuentaBancaria Update(CuentaBancaria entity)
        {
            return _DAO.Update(entity);
        }
        public CuentaBancaria UpdateSL(CuentaBancaria entity)
        {
  
            return _DAO.Update(entity);
        }
        public void Delete(CuentaBancaria entity)
        {
            // Removal goes through MakeTransient rather than a separate delete call.
            _DAO.MakeTransient(entity);
        }



        #endregion
    }
}
