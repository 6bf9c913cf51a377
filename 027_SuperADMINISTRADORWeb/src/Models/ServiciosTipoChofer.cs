/*
 * Thin service for TipoChofer records in which every method hands the entity or id straight to an
 * ITipoChoferDAO, with no access check, validation or key lookup.
 */
using System;
using System.Collections.Generic;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoChofer : ServiciosBarraBotones<TipoChofer, Int32>, IServiciosTipoChofer
    {
       private readonly ITipoChoferDAO _DAO;

       public ServiciosTipoChofer(ITipoChoferDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public TipoChofer Save(TipoChofer entity)
        {
            return _DAO.Save(entity);
        }

        /// <summary>
        /// SaveSL and UpdateSL make the same DAO calls as Save and Update.
        /// </summary>
        public TipoChofer SaveSL(TipoChofer entity)
        {
            return _DAO.Save(entity);
        }

        public TipoChofer FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoChofer> FindAll()
        {
            return _DAO.FindAll();
        }

        public TipoChofer Update(TipoChofer entity)
        {
            return _DAO.Update(entity);
        }

        public TipoChofer UpdateSL(TipoChofer entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(TipoChofer entity)
        {
            // Removal goes through the DAO's MakeTransient.
            _DAO.MakeTransient(entity);
        }
    }
}
