/*
 * Exposes save, lookup by id, list-all, update and delete for EspecialPersona records, handing
 * each call straight to the injected IEspecialPersonaDAO with no checks of its own. The same DAO
 * is passed to the ServiciosBarraBotones base and kept in _DAO for these calls.
 */
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosEspecialPersona : ServiciosBarraBotones<EspecialPersona, int>,
                                        IServiciosEspecialPersona
    {
        /// <summary>
        /// Holds the constructor's DAO typed as IEspecialPersonaDAO for the members below.
        /// </summary>
        private IEspecialPersonaDAO _DAO;
        /// <summary>
        /// Crea una nueva instancia de ServiciosEspecialPersona.
        /// </summary>
        /// <param name="dao">El objeto DAO utilizado.</param>
        public ServiciosEspecialPersona(IEspecialPersonaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #region IServiciosEspecialPersona Definición de miembros

        public EspecialPersona Save(EspecialPersona entity)
        {
            return _DAO.Save(entity);
        }

        public EspecialPersona FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<EspecialPersona> FindAll()
        {
            return _DAO.FindAll();
        }

        public EspecialPersona Update(EspecialPersona entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(EspecialPersona entity)
        {
            // Deletion maps to the DAO's MakeTransient.
            _DAO.MakeTransient(entity);
        }


        #endregion
    }
}
