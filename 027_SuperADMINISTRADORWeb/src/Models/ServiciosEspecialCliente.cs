/*
 * Thin service over an IEspecialClienteDAO. Save, FindById, FindAll, Update and Delete each
 * forward the entity or id to the DAO unchanged, with no defaults, stamps, key check or access
 * check; Delete maps to MakeTransient.
 */
using System.Collections.Generic;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosEspecialCliente : ServiciosBarraBotones<EspecialCliente,int>, IServiciosEspecialCliente
    {
        /// <summary>
        /// Typed reference to the same DAO passed to the ServiciosBarraBotones base constructor.
        /// </summary>
        private IEspecialClienteDAO _DAO;

        public ServiciosEspecialCliente(IEspecialClienteDAO dao)
            : base(dao)
        {
            this._DAO = dao;
        }

        public EspecialCliente Save(EspecialCliente entity)
        {
            return _DAO.Save(entity);
        }

        public EspecialCliente FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public System.Collections.Generic.IList<EspecialCliente> FindAll()
        {
            return _DAO.FindAll();
        }

        public EspecialCliente Update(EspecialCliente entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(EspecialCliente entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
