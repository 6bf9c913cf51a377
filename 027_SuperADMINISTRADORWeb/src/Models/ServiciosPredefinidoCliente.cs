/*
 * Wraps the PredefinidoCliente DAO: the CRUD calls delegate directly, and ObtenerPredefinidos
 * fetches the defaults for one company and branch.
 */
#region

using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

#endregion

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosPredefinidoCliente : ServiciosBarraBotones<PredefinidoCliente, int>, IServiciosPredefinidoCliente
    {
        private readonly IPredefinidoClienteDAO _DAO;

        public ServiciosPredefinidoCliente(IPredefinidoClienteDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public new PredefinidoCliente Save(PredefinidoCliente entity)
        {
            return _DAO.Save(entity);
        }

        public PredefinidoCliente FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<PredefinidoCliente> FindAll()
        {
            return _DAO.FindAll();
        }

        public new PredefinidoCliente Update(PredefinidoCliente entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(PredefinidoCliente entity)
        {
            _DAO.MakeTransient(entity);
        }

        /// <summary>
        /// Builds the HQL by formatting both ids into the text, so no named parameters are passed
        /// and the name and value arrays are empty. The DAO's single-object result is cast to
        /// PredefinidoCliente, which throws InvalidCastException if the query yields any other
        /// type.
        /// </summary>
        public PredefinidoCliente ObtenerPredefinidos(int idEmpresa, int idSucursal)
        {
            return (PredefinidoCliente) _DAO.FindObjectByQuery(string.Format("from PredefinidoCliente where IdEmpresa= {0} and IdSucursal = {1}", idEmpresa, idSucursal), new string[0], new object[0]);
        }
    }
}
