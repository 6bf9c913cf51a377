/*
 * Gives CartaPorteSeguro records the same save, find, update and delete calls as the other catalog
 * services. Each call is handed unchanged to the injected DAO.
 */
using System.Collections.Generic;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosCartaPorteSeguro : ServiciosBarraBotones<CartaPorteSeguro, int>, IServiciosCartaPorteSeguro
    {
        private readonly ICartaPorteSeguroDAO _DAO;
        /// <summary>
        /// The DAO is shared with the base class, which receives it through base(dao).
        /// </summary>
        public ServiciosCartaPorteSeguro(ICartaPorteSeguroDAO dao) : base(dao) { _DAO = dao; }
        public CartaPorteSeguro Save(CartaPorteSeguro entity)
        {
            return this._DAO.Save(entity);
        }
        public CartaPorteSeguro FindById(int id)
        {
            return this._DAO.FindById(id);
        }
        public IList<CartaPorteSeguro> FindAll()
        {
            return this._DAO.FindAll();
        }
        public CartaPorteSeguro Update(CartaPorteSeguro entity)
        {
            return this._DAO.Update(entity);
        }
        public void Delete(CartaPorteSeguro entity)
        {
            // Deletion goes through the DAO's MakeTransient, and any exception it raises reaches
            // the caller because nothing here catches it.
            this._DAO.MakeTransient(entity);
        }
    }
}
