/*
 * Reads and updates Cliente records through HQL on the current session and through the base
 * class's FindObjectByQuery and FindObjectsByQuery helpers. The methods count a branch's clients,
 * fetch a client's route or DTO, and list the clients of a branch. They also collect client ids by
 * balance up to a date and find a client by RFC in a branch or in its catalog branch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Criterion;
using System.Collections;
using System.Security.Cryptography;
using System.Data;
using System.Data.SqlClient;
using VelleLio.Base;

namespace SuperADMINISTRADOR.Data
{
    public class ClienteDAO : GenericNHibernateDAO<Cliente, int>, IClienteDAO
    {
        #region Constructor

        public ClienteDAO(string sf)
            : base(sf)
        {
        }
        #endregion

        #region IClienteDAO Members
        /// <summary>
        /// Bulk HQL update that sets AgregoConsignadoAutomatico to 1 and points Consignado at
        /// idConsignado for the one client; both ints are formatted into the query text.
        /// </summary>
        public void ActualizarAgregoConsignadoCliente(int idCliente, int idConsignado)
        {
            _sf.GetCurrentSession().CreateQuery(string.Format(" update Cliente set AgregoConsignadoAutomatico = 1, Consignado.Id = {0} where Id = {1} ", idConsignado, idCliente)).ExecuteUpdate();
        }

        public decimal ObtenerTipoDeCambio(int idCliente)
        {            
            Cliente c = new Cliente();
            decimal dtc= 0;
            return dtc;
        }

        public int ObtenerMoneda(int idCliente)
        {
            Cliente c = new Cliente();
            int mondaID = 0;
            return mondaID;
        }

        /// <summary>
        /// The count comes back as an object, so it is converted to text and parsed to int.
        /// </summary>
        public int TotalClientesSucursal(int idEmpresa, int idSucursal)
        {
            const string q = "select count(c.Id) from Cliente c " +
                "where c.Empresa.Id = :EmpresaId and c.Sucursal.Id = :SucursalId";
            string[] pName ={ "EmpresaId", "SucursalId" };
            object result = FindObjectByQuery(q, pName, new Object[] { idEmpresa, idSucursal });
            return Int32.Parse(result.ToString());
        }
        /// <summary>
        /// Joins the client to its Ruta; the as cast gives null if the result is not a Ruta.
        /// </summary>
        public Ruta ObtenerRutaVentaCliente(int idCliente)
        {

            const string q = "select r from Cliente as c join c.Ruta as r where c.Id=:id";

            string[] pName ={ "id" };

            Ruta r = FindObjectByQuery(q, pName, new Object[] { idCliente }) as Ruta;

            return r;

        }

        public ClienteDTO FindByIdDTO(int IdCliente)
        {
            const string q = "from ClienteDTO cliente where cliente.Id=:id";

            string[] pName ={ "id" };

            ClienteDTO r = FindObjectByQuery(q, pName, new Object[] { IdCliente }) as ClienteDTO;

            return r;
        }

        public List<Cliente> ObtenerClientesPorIdSucursal(int idSucursal)
        {
            string hql = string.Format("from Cliente cliente where cliente.Sucursal.Id={0}", idSucursal);
            IList clientes = FindObjectsByQuery(hql, 1);
            return clientes.Cast<Cliente>().ToList();
        }
        /// <summary>
        /// hql is a raw filter fragment. With conSaldo it must carry its own where clause, because
        /// " and " is appended after it. An empty fragment gets " where " instead.
        /// </summary>
        public List<int> ObtenerIdClientesConSaldo(string hql, bool conSaldo, string fecha)
        {
            string query = "";

            if (conSaldo)
            {
                // A client qualifies when charges minus credits plus differences, over detail
                // lines dated on or before fecha, sum to nonzero. Lines of type 'C' use the
                // movement date, and the others use the cancellation date, falling back to the
                // movement date. Dates are written as yyyymmdd by style 112, so comparing them as
                // strings keeps date order.
                query = string.Format(@"select Id from Cliente as c where 
                (0!= (select Sum(coalesce(det.ImporteCargo,0) - coalesce(det.ImporteAbono,0) + coalesce(det.Diferencia,0)) 
                from MovimientoCXCDetalle det inner join det.MovimientoCXC mov left join det.Venta venta " + (hql == "" ? " where " : hql + " and ") +
                @" c.Id = det.Cliente.Id and convert(varchar, coalesce(CASE det.CargoAbono WHEN 'C' THEN mov.Fecha ELSE det.FechaCancelacion END,mov.Fecha),112)<='" + FechaConsulta(fecha) + "'))");
            }
            else
            {
                // Without the balance check, the same fragment is made to filter Cliente directly
                // by replacing det.Cliente with the alias c.
                hql = hql.Replace("det.Cliente", "c");
                query = string.Format(@"select Id from Cliente as c " + hql + " ");
            }

            IList clientes = FindObjectsByQuery(query, 1);
            List<int> lista = clientes.Cast<int>().ToList();
            lista = lista.OrderBy(p => p).ToList();
            return lista;
        }

        /// <summary>
        /// Reorders a day/month/year string split on '/' into year, month, day without padding, so
        /// "1/2/3" yields "321". Fewer than three parts throws IndexOutOfRangeException, and any
        /// non-digit character in the result throws ArgumentException.
        /// </summary>
        private static string FechaConsulta(string fecha)
        {
            string[] partes = fecha.Split('/');
            string valor = partes[2] + partes[1] + partes[0];
            if (!valor.All(ch => ch >= '0' && ch <= '9'))
            {
                throw new ArgumentException("Formato de fecha inválido.", "fecha");
            }
            return valor;
        }

        /// <summary>
        /// RFC is bound as a parameter, with null becoming empty. A client matches in the given
        /// company and branch, or in the catalog company and branch that the given branch points
        /// to. The first match is returned, or null when there is none.
        /// </summary>
        public Cliente ObtenerClientePorRFCEmpresaSucursal(string RFC, int idEmpresa, int idSucursal)
        {
            Cliente cliente = null;
            string hql = "FROM Cliente as c WHERE c.Rfc = :rfc and ( (c.Empresa.Id = " + idEmpresa + " and c.Sucursal.Id = " + idSucursal + " ) " +
                "or (c.Empresa.Id = (SELECT suc.CodigoCatalogoEmpresa.Id FROM Sucursal as suc where suc.Id = " + idSucursal + " and suc.Empresa.Id = " + idEmpresa + " ) " +
                "and c.Sucursal.Id = (SELECT suc.CodigoCatalogoSucursal.Id FROM Sucursal as suc where suc.Id = " + idSucursal + " and suc.Empresa.Id = " + idEmpresa + " ) ) ) ";

            List<Cliente> cc = _sf.GetCurrentSession().CreateQuery(hql).SetString("rfc", RFC ?? "").List().Cast<Cliente>().ToList();

            if (cc != null && cc.Count > 0) 
            {
                cliente = cc[0];
            }

            return cliente;
        }

        #endregion
    }
}
