/*
 * Thin service for CartaPorteTransporteFerroviario records. Every method forwards its argument to
 * the DAO received in the constructor and returns the DAO's result, with no validation, access
 * check or key check.
 */
using System.Collections.Generic;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosCartaPorteTransporteFerroviario : ServiciosBarraBotones<CartaPorteTransporteFerroviario, int>, IServiciosCartaPorteTransporteFerroviario
    {
        private readonly ICartaPorteTransporteFerroviarioDAO _DAO;
        /// <summary>
        /// base(dao) hands the same DAO to ServiciosBarraBotones, so inherited members and this
        /// class's own calls read and write through one object.
        /// </summary>
        public ServiciosCartaPorteTransporteFerroviario(ICartaPorteTransporteFerroviarioDAO dao) : base(dao) { _DAO = dao; }
        public CartaPorteTransporteFerroviario Save(CartaPorteTransporteFerroviario entity)
        {
            return this._DAO.Save(entity);
        }
        public CartaPorteTransporteFerroviario FindById(int id)
        {
            // Whatever the DAO returns for an id with no row is passed back as is; nothing here
            // turns it into an error.
            return this._DAO.FindById(id);
        }
        public IList<CartaPorteTransporteFerroviario> FindAll()
        {
            return this._DAO.FindAll();
        }
        public CartaPorteTransporteFerroviario Update(CartaPorteTransporteFerroviario entity)
        {
            return this._DAO.Update(entity);
        }
        public void Delete(CartaPorteTransporteFerroviario entity)
        {
            this._DAO.MakeTransient(entity);
        }
    }
}
