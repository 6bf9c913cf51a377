/*
 * Each public method forwards straight to the injected ICartaPorteCarroDAO and returns its result,
 * so this class adds no validation or access check of its own. The same DAO is also handed to the
 * ServiciosBarraBotones base, so inherited members and these methods work on one data source.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.View;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosCartaPorteCarro : ServiciosBarraBotones<CartaPorteCarro, int>, IServiciosCartaPorteCarro,IGenericServices<CartaPorteCarro,int>
    {
        private readonly ICartaPorteCarroDAO _DAO;

         public ServiciosCartaPorteCarro(ICartaPorteCarroDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public CartaPorteCarro Save(CartaPorteCarro entity)
        {
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Passes the id straight through, so what an unknown id yields is decided by the DAO.
        /// </summary>
        public CartaPorteCarro FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<CartaPorteCarro> FindAll()
        {
            return _DAO.FindAll();
        }

        public CartaPorteCarro Update(CartaPorteCarro entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Removal is delegated to the DAO's MakeTransient and returns nothing to the caller.
        /// </summary>
        public void Delete(CartaPorteCarro entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
