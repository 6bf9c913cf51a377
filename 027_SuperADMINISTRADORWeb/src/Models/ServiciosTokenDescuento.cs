/*
 * Thin service for TokenDescuento records. Each method forwards to the injected DAO with no
 * session, access or uniqueness checks, and unlike the other services here it defines no SL
 * variants.
 */
using System.Collections.Generic;
using VelleLio.Base.Excepciones;

using VelleLio.Infraestructure.Core.BusinessInterfaces;

using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

using VelleLio.Base.Data;
using System.Data.SqlClient;
using System.Collections;

using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;

using System.Web;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTokenDescuento
        : ServiciosBarraBotones<TokenDescuento, int>, IServiciosTokenDescuento
    {
        private readonly ITokenDescuentoDAO _DAO;
        
        /// <summary>
        /// The DAO goes both to the ServiciosBarraBotones base and to _DAO, which every method here
        /// uses.
        /// </summary>
        public ServiciosTokenDescuento(ITokenDescuentoDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public TokenDescuento Save(TokenDescuento entity)
        {
            return _DAO.Save(entity);
        }

        public TokenDescuento FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TokenDescuento> FindAll()
        {
            return _DAO.FindAll();
        }

        public TokenDescuento Update(TokenDescuento entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(TokenDescuento entity)
        {
            // Delete is handed to MakeTransient, and no permission check runs first.
            _DAO.MakeTransient(entity);
        }
    }
}
