/*
 * The CRUD methods forward to the DAO. ObtenerToken adds a query that finds an active
 * TokenDescuentoPrecio only when company, branch, client, article, authorized price and token text
 * all match at once.
 */
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTokenDescuentoPrecio : ServiciosBarraBotones<TokenDescuentoPrecio, int>, IServiciosTokenDescuentoPrecio
    {
        private readonly ITokenDescuentoPrecioDAO _DAO;

        public ServiciosTokenDescuentoPrecio(ITokenDescuentoPrecioDAO dao) : base(dao) { _DAO = dao; }

        public TokenDescuentoPrecio Save(TokenDescuentoPrecio entity)
        {
            return _DAO.Save(entity);
        }

        /// <summary>
        /// The six inputs are bound as named parameters rather than joined into the query text. The
        /// name array and value array are matched by position, so a new filter needs an entry in
        /// both at the same index. Only rows with Activo = 1 qualify, and PrecioAutorizado must
        /// equal the passed decimal.
        /// </summary>
        public TokenDescuentoPrecio ObtenerToken(int idEmp, int idSuc, int idCliente, long idArticulo, decimal precio, string token)
        {
            // FindObjectByQuery returns an untyped object, so the result is cast to
            // TokenDescuentoPrecio before it is returned.
            TokenDescuentoPrecio res = (TokenDescuentoPrecio)_DAO.FindObjectByQuery("select t from TokenDescuentoPrecio " +
                "t where t.Activo = 1 and t.IdEmpresa = :idEmp and t.IdSucursal = :idSuc and t.IdCliente = :idCliente and t.IdArticulo = :idArticulo and " +
                "t.PrecioAutorizado = :precio and t.Token = :token",
                new string[] { "idEmp", "idSuc", "idCliente", "idArticulo", "precio", "token" },
                new object[] { idEmp, idSuc, idCliente, idArticulo, precio, token });
            return res;
        }

        public TokenDescuentoPrecio FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TokenDescuentoPrecio> FindAll()
        {
            return _DAO.FindAll();
        }

        public TokenDescuentoPrecio Update(TokenDescuentoPrecio entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(TokenDescuentoPrecio entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
