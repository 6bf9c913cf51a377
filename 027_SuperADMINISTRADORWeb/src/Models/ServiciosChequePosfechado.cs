using System;
using System.Collections;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Utils;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Post-dated cheques and promissory notes received from customers, with the invoices each one pays.
    /// </summary>
    public class ServiciosChequePosfechado : ServiciosBarraBotones<ChequePosfechado, long>, IServiciosChequePosfechado
    {
        private readonly IChequePosfechadoDAO _DAO;

        public ServiciosChequePosfechado(IChequePosfechadoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public ChequePosfechado BuscarChequePosfechadoPorFolio(long folio, int idEmpresa, int idSucursal)
        {
            return _DAO.FindByProperties(new[] { "Folio", "Empresa.Id", "Sucursal.Id" }, folio, idEmpresa, idSucursal);
        }

        /// <summary>
        /// The folio of the branch's next cheque: one above its highest.
        /// </summary>
        public long ObtenerChequePosfechado(int idEmpresa, int idSucursal)
        {
            object maximo = _DAO.FindObjectByQuery("select max(c.Folio) from ChequePosfechado c where c.Empresa.Id = :idEmpresa and c.Sucursal.Id = :idSucursal",
                new[] { "idEmpresa", "idSucursal" }, idEmpresa, idSucursal);
            return (maximo == null ? 0 : Convert.ToInt64(maximo)) + 1;
        }

        public bool ExisteChequePosfechadoPorFolio(long folio, int idEmpresa, int idSucursal)
        {
            return BuscarChequePosfechadoPorFolio(folio, idEmpresa, idSucursal) != null;
        }

        /// <summary>
        /// The rows of the verifier's HQL (Ventas/VerificadorChequesPosfechados), named as its columns: the cheque's
        /// company, branch, kind, bank, customer, folio, number, amount and date, then each paid invoice's series,
        /// folio, date, original amount, payment and balance.
        /// </summary>
        public IList<object> ObtenerVerificadorChequesPosfechados(string hql)
        {
            IList filas = _DAO.FindObjectsByQuery(hql, 1);
            string[] columnas =
            {
                "EmpresaClave", "SucursalClave", "EmpresaNombre", "SucursalNombre", "TipoClave", "TipoNombre", "BancoClave", "BancoNombre",
                "ClienteClave", "ClienteNombre", "Folio", "NumeroCheque", "ImporteCheque", "FechaAplicaCheque",
                "Serie", "FolioFactura", "FechaEmision", "ImporteOriginalFactura", "Abonar", "SaldoFactura"
            };
            return Tools.GetDynamicObjects(filas, columnas, "VerificadorChequePosfechado");
        }
    }
}
