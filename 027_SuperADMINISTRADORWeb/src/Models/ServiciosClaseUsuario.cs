/*
 * Manages ClaseUsuario records by passing each call to an IClaseUsuarioDAO, which the constructor
 * also hands to the ServiciosBarraBotones base. Save first runs the inherited
 * ExisteEntidadPorClave lookup on the Clave property, then inserts; Find, Update and Delete go
 * straight to the DAO.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Objects.Factory;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate.SqlCommand;
using NHibernate.Criterion;


namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosClaseUsuario : ServiciosBarraBotones<ClaseUsuario, Int32>, IServiciosClaseUsuario
    {

        /// <summary>
        /// Holds the same DAO instance the base receives, typed as IClaseUsuarioDAO so the
        /// entity-specific DAO methods can be called directly.
        /// </summary>
        private IClaseUsuarioDAO _DAO;

        #region IGenericServices<ClaseUsuario> Members
        #region Public Constructors

        public ServiciosClaseUsuario(IClaseUsuarioDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #endregion Public Constructors

        #region Public Methods

        public ClaseUsuario Save(ClaseUsuario entity)
        {
            // Property names and values are passed as parallel arrays, so index 0 pairs "Clave"
            // with entity.Clave; the return value is not used here.
            ExisteEntidadPorClave(new string[]{"Clave"}, new object[]{entity.Clave});
            return _DAO.Save(entity);

        }
        
        public ClaseUsuario FindById(int id)
        {
            return _DAO.FindById(id);
        }


        public IList<ClaseUsuario> FindAll()
        {
            return _DAO.FindAll();
        }

        public ClaseUsuario Update(ClaseUsuario entity)
        {
            return _DAO.Update(entity);
        }

      
        #endregion Public Methods
        public void Delete(ClaseUsuario entity)
        {
            // Removal goes through MakeTransient on the DAO; no Clave or access check runs first.
            _DAO.MakeTransient(entity);
        }

        #endregion IGenericServices<ClaseUsuario> Members
    }

   

}
