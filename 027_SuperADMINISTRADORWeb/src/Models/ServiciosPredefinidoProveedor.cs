/*
 * CRUD service for PredefinidoProveedor that forwards to its DAO. ObtenerPredefinidos adds one
 * lookup that selects the single record for a company and branch pair through an HQL query.
 */
using System.Collections.Generic;
using VelleLio.Base;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using NHibernate.Dialect;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context.Support;
namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosPredefinidoProveedor : ServiciosBarraBotones<PredefinidoProveedor, int>, IServiciosPredefinidoProveedor
    {
		private readonly IPredefinidoProveedorDAO _DAO;


        public ServiciosPredefinidoProveedor(IPredefinidoProveedorDAO dao) : base(dao)
        {
            _DAO = dao;
        }

		public SuperADMINISTRADOR.Core.PredefinidoProveedor Save(PredefinidoProveedor entity)
        {
            return _DAO.Save(entity); 
        }


         public PredefinidoProveedor FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<PredefinidoProveedor> FindAll()
        {
            return _DAO.FindAll();
        }


        public PredefinidoProveedor Update(PredefinidoProveedor entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(PredefinidoProveedor entity)
        {
            _DAO.MakeTransient(entity);
        }

        public PredefinidoProveedor ObtenerPredefinidos(int idEmpresa, int idSucursal)
        {
            // HQL names the entity and its IdEmpresa and IdSucursal properties, not table columns.
            // The ids are formatted into the text, so empty parameter arrays are passed, and the
            // returned object is cast to PredefinidoProveedor.
            return (PredefinidoProveedor)_DAO.FindObjectByQuery((string.Format("from PredefinidoProveedor where IdEmpresa= {0} and IdSucursal = {1}", idEmpresa, idSucursal)), new string[0], new object[0]);
        }


    }
}
