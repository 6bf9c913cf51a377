/*
 * Exposes save, lookup, listing, update and delete for CartaPorteAutoTransporte records. Each call
 * goes straight to the DAO given at construction, and the class adds no checks of its own.
 */
using System.Collections.Generic;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosCartaPorteAutoTransporte : ServiciosBarraBotones<CartaPorteAutoTransporte, int>, IServiciosCartaPorteAutoTransporte
    {
        private readonly ICartaPorteAutoTransporteDAO _DAO;
        /// <summary>
        /// The same DAO goes to the base class and is also kept in _DAO, so the methods here and
        /// the inherited ones work through one data source.
        /// </summary>
        public ServiciosCartaPorteAutoTransporte(ICartaPorteAutoTransporteDAO dao) : base(dao) { _DAO = dao; }
        public CartaPorteAutoTransporte Save(CartaPorteAutoTransporte entity)
        {
            return this._DAO.Save(entity);
        }
        public CartaPorteAutoTransporte FindById(int id)
        {
            return this._DAO.FindById(id);
        }
        public IList<CartaPorteAutoTransporte> FindAll()
        {
            return this._DAO.FindAll();
        }
        public CartaPorteAutoTransporte Update(CartaPorteAutoTransporte entity)
        {
            return this._DAO.Update(entity);
        }
        public void Delete(CartaPorteAutoTransporte entity)
        {
            this._DAO.MakeTransient(entity);
        }
    }
}
