/*
 * Provides deposit services over the injected deposit DAO. The basic save, find, update and delete
 * calls pass straight through to it. One ObtenerDepositos overload builds an HQL query from
 * optional filters and returns the matching deposits ordered by branch key. The other overload
 * prepares a deposit entity from raw ids and values without persisting it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;

using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Descripcion breve de ServiciosDeposito
    /// </summary>
    public class ServiciosDeposito : ServiciosBarraBotones<Core.Deposito, int>, IServiciosDeposito
    {
         /// <summary>
        /// DAO que realiza las operaciones de base de datos correspondiente a depósitos
        /// </summary>
        private readonly Core.DataInterfaces.IDepositoDAO _DAO;
        /// <summary>
        /// Constructor del objeto Servicios Deposito
        /// </summary>
        /// <param name="dao">dao que realizará el acceso a la fuente de datos</param>
        public ServiciosDeposito(Core.DataInterfaces.IDepositoDAO dao)
            : base(dao)
        {
            // Kept as the typed deposit DAO so this class can call deposit-specific members such
            // as FindObjectsByQuery on the same object handed to the base class.
            _DAO = dao;
        }

        public Core.Deposito Save(Core.Deposito entity)
        {
            return _DAO.Save(entity);
        }

        public Core.Deposito FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<Core.Deposito> FindAll()
        {
            return _DAO.FindAll();
        }

        public Core.Deposito Update(Core.Deposito entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(Core.Deposito entity)
        {
            // Removal goes through MakeTransient on the DAO, with no access check before it.
            _DAO.MakeTransient(entity);
        }

        public IList<Core.Deposito> ObtenerDepositos(int idEmpresa, int idSucursal, string claveComprobante, DateTime fechaInicio, DateTime fechafin)
        {
            StringBuilder hqlBuilder = new StringBuilder();
            hqlBuilder.Append("from Deposito d where ");
            // The company condition is written first without a leading 'and'; each later condition
            // starts with 'and' and so follows it in the where clause.
            if (idEmpresa > 0)
            {
                hqlBuilder.Append(string.Concat(" d.Empresa.Id = ", idEmpresa));
            }
            // A zero or negative branch id skips the branch filter, so deposits of every branch of
            // the company are returned.
            if (idSucursal > 0)
            {
                hqlBuilder.Append(string.Concat(" and d.Sucursal.Id = ", idSucursal));
            }
            if (!string.IsNullOrEmpty(claveComprobante))
            {
                // Keys arrive as one comma-separated string and ListaDeClaves turns them into the
                // IN list; for example "A, 12" becomes 'A',12.
                hqlBuilder.Append(" and d.TipoComprobante.Clave in (" + ListaDeClaves(claveComprobante) + ")");
            }
            // Both dates are compared by day only: convert with style 112 renders the stored
            // values as yyyyMMdd text, which matches the formatted parameters, so times of day are
            // ignored.
            hqlBuilder.Append(string.Format("and convert(varchar,d.FechaInicio,112) = '{0}' and convert(varchar,d.FechaFin,112) = '{1}'",fechaInicio.ToString("yyyyMMdd"),fechafin.ToString("yyyyMMdd")));
            hqlBuilder.Append(" order by d.Sucursal.Clave ");
            return _DAO.FindObjectsByQuery(hqlBuilder.ToString(), 1).Cast<Core.Deposito>().ToList();
        }

        /// <summary>
        /// Each comma-separated part is trimmed. Unquoted all-digit parts pass through bare, and
        /// every other non-empty part is single-quoted with its embedded quotes doubled. A part
        /// already wrapped in quotes is first unwrapped and its doubled quotes collapsed, so
        /// re-quoting does not double them twice. Example: "12, 'A''B', x," gives 12,'A''B','x';
        /// the trailing empty part is dropped, while a quoted empty '' is kept as ''.
        /// </summary>
        private static string ListaDeClaves(string claves)
        {
            List<string> valores = new List<string>();
            foreach (string parte in claves.Split(','))
            {
                string valor = parte.Trim();
                bool entreComillas = valor.Length >= 2 && valor.StartsWith("'") && valor.EndsWith("'");
                if (entreComillas)
                {
                    valor = valor.Substring(1, valor.Length - 2).Replace("''", "'");
                }
                // A quoted number such as '5' stays quoted, because the digit check applies only
                // to unquoted parts.
                if (!entreComillas && valor.Length > 0 && valor.All(c => c >= '0' && c <= '9'))
                {
                    valores.Add(valor);
                }
                else if (entreComillas || valor.Length > 0)
                {
                    valores.Add("'" + valor.Replace("'", "''") + "'");
                }
            }
            return string.Join(",", valores);
        }

        /// <summary>
        /// Builds a deposit in memory. With id &gt; 0 the stored deposit is loaded first, otherwise
        /// a new one is used. In both cases the related objects are replaced by new instances
        /// carrying only their ids, and the dates and amount are overwritten. Nothing is saved
        /// here.
        /// </summary>
        public Core.Deposito ObtenerDepositos(int id, int idEmpresa, int idSucursal, int idTipoComprobante, int idChequera, int idMetodo, DateTime fechaInicio, DateTime fechafin, decimal importe)
        {
            Core.Deposito obj = new Core.Deposito();
            if (id > 0)
            {
                obj = FindById(id);
            }
            obj.Empresa = new Core.EmpresaDTO() { Id = idEmpresa };
            obj.Sucursal = new Core.SucursalDTO() { Id = idSucursal };
            obj.TipoComprobante = new Core.TipoComprobanteVenta() { Id = idTipoComprobante };
            obj.Chequera = new Core.Chequera() { Id = idChequera };
            obj.Metodo = new Core.MetodoPagoIngreso() { Id = idMetodo };
            obj.FechaInicio = fechaInicio;
            obj.FechaFin = fechafin;
            obj.Importe = importe;
            return obj;
        }
    }
}
