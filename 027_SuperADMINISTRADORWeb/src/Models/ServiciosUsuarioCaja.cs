/*
 * Business service for UsuarioCaja entities that passes save, lookup, listing, update and delete
 * calls straight to one injected DAO. The constructor gives that same DAO to the
 * ServiciosBarraBotones base and also keeps it in _DAO, so both layers work over one data source.
 * SaveSL and UpdateSL run the same DAO calls as Save and Update.
 */
using System.Collections.Generic;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <class>ServiciosUsuarioCaja</class>
    /// <summary>
    /// Classe que implementa los metodos de negocio que se encargan de donar funcionalidad a la Entidad UsuarioCaja.
    /// </summary>
    public class ServiciosUsuarioCaja : ServiciosBarraBotones<UsuarioCaja, int>, IServiciosUsuarioCaja
    {
        private readonly IUsuarioCajaDAO _DAO;

        public ServiciosUsuarioCaja(IUsuarioCajaDAO dao)
            : base(dao)
        {
            // Kept as IUsuarioCajaDAO so the methods below can reach its members.
            _DAO = dao;
        }

        public UsuarioCaja Save(UsuarioCaja entity)
        {
            return _DAO.Save(entity);
        }

        public UsuarioCaja SaveSL(UsuarioCaja entity)
        {
            return _DAO.Save(entity);
        }

        public UsuarioCaja FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<UsuarioCaja> FindAll()
        {
            return _DAO.FindAll();
        }

        public UsuarioCaja Update(UsuarioCaja entity)
        {
            return _DAO.Update(entity);
        }

        public UsuarioCaja UpdateSL(UsuarioCaja entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(UsuarioCaja entity)
        {
            // Deletion goes through the DAO's MakeTransient call.
            _DAO.MakeTransient(entity);
        }
    }
}
