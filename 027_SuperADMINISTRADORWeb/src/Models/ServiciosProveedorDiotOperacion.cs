/*
 * Service for ProveedorDiotOperacion records with integer keys, built on ServiciosBarraBotones.
 * Unlike its sibling services, Save runs no ExisteEntidadPorClave check before saving. Every
 * method is a direct pass-through to the stored DAO, which is the same instance handed to the base
 * constructor.
 */
using System.Collections.Generic;
using System.Web;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using Spring.Transaction;
using Spring.Transaction.Interceptor;


namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosProveedorDiotOperacion : ServiciosBarraBotones<ProveedorDiotOperacion, int>, IServiciosProveedorDiotOperacion
    {
        /// <summary>
        /// Same DAO given to the base constructor, kept with its typed interface.
        /// </summary>
        private IProveedorDiotOperacionDAO _DAO;

        public ServiciosProveedorDiotOperacion(IProveedorDiotOperacionDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public ProveedorDiotOperacion Save(ProveedorDiotOperacion entity)
        {
            // The entity goes straight to the DAO with no key check on Clave.
            return _DAO.Save(entity);
        }

        public ProveedorDiotOperacion FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ProveedorDiotOperacion> FindAll()
        {
            return _DAO.FindAll();
        }

        public ProveedorDiotOperacion Update(ProveedorDiotOperacion entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(ProveedorDiotOperacion entity)
        {
            // Deletion uses MakeTransient.
            _DAO.MakeTransient(entity);
        }
    }
}
