// The payment capture screen's reads (015 CuentasPorCobrar/CapturaPagosCXC, CambioCuentaCXC, PopupSaldosCliente): the
// customer by key, its general balance and its documents pending payment, from ServiciosCliente and ServiciosMovimientoCXC;
// the balance of one invoice (AplicacionAnticipos, Ventas/PopupSaldoFacturaNotaCredito).
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Web;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CuentasPorCobrarController
    {
        /// <summary>The customer of that key in the branch as JSON; empty when there is none.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerClienteCapturaPagos(string claveCliente, int empresa, int sucursal)
        {
            int clave;
            if (!int.TryParse(claveCliente, out clave))
                return new JsonDataResult("");
            IServiciosCliente servicios = (IServiciosCliente)ContextRegistry.GetContext().GetObject("ServiciosCliente");
            Cliente cliente = servicios.ObtenerClientePorClaveEmpresaSucursal(clave, empresa, sucursal);
            return new JsonDataResult(cliente == null ? "" : JsonManager.ConvertObjectToJSON(cliente));
        }

        /// <summary>The customer's balance in the account (company or branch 0: all), as the message of a ServerResult.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerSaldoGeneralCliente(int idEmp, int idSuc, int idCta, int idCliente)
        {
            decimal saldo = ServiciosEstadoCuenta().ObtenerSaldoGeneralCliente(idEmp, idSuc, idCta, idCliente, sm.cadenaConexion);
            return new JsonDataResult("{success:true, message:'" + saldo.ToString(CultureInfo.CurrentCulture) + "'}");
        }

        /// <summary>The customer's documents with a balance in the account, the page from start to limit.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerComprobantesPendientes(int idEmp, int idSuc, int idCta, int idCte, int start = 0, int limit = 0, bool esTotales = false)
        {
            IList<FacturaPorPagar> lista = ServiciosEstadoCuenta().ObtenerComprobantesPendientes(idEmp, idSuc, idCta, idCte, sm.cadenaConexion, start, limit);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista));
        }

        /// <summary>The documents with a balance of the customers of a seller in the account.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerComprobantesPendientesVendedor(int idEmp, int idSuc, int idCta, int idVendedor)
        {
            IList<FacturaPorPagar> lista = ServiciosEstadoCuenta().ObtenerComprobantesPendientesVendedor(idEmp, idSuc, idCta, idVendedor, sm.cadenaConexion);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista));
        }

        /// <summary>
        /// The balance of the invoice (series and folio; as Ventas/ObtenerSaldoFactura reads it), as "balance|total|customer key|customer
        /// name" in the message of a ServerResult; key 0 when the company has no such charge (of that customer, when given).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerSaldoFactura(int empresa, int sucursal, string serie, long folio, int idCliente = 0)
        {
            decimal saldo = ServiciosEstadoCuenta().ObtenerSaldoPorComprobante(empresa, sucursal, serie, folio, 0, idCliente, false);
            string[] cargos = CargosFactura(empresa, serie, folio, idCliente, 0);
            return new JsonDataResult("{success:true, message:'" + saldo.ToString(CultureInfo.CurrentCulture) + "|" + cargos[2] + "|" + cargos[0] + "|" + HttpUtility.JavaScriptStringEncode(cargos[1]) + "'}");
        }

        /// <summary>
        /// The invoice a transfer of movements takes from or gives to (015 TraspasoMovimientosCartera): its balance (in
        /// account idCXC, any when 0) as "balance|total|customer key|customer name|customer id|account id|amount already
        /// transferred" in the message of a ServerResult; key 0 when the company has no such charge.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerSaldoFacturaTraspaso(int empresa, int sucursal, string serie, string folio, int idCXC = 0)
        {
            long numero;
            if (!long.TryParse(folio, out numero)) numero = 0;
            decimal saldo = ServiciosEstadoCuenta().ObtenerSaldoPorComprobante(empresa, sucursal, serie, numero, idCXC);
            string[] cargos = CargosFactura(empresa, serie, numero, 0, idCXC);
            return new JsonDataResult("{success:true, message:'" + saldo.ToString(CultureInfo.CurrentCulture) + "|" + cargos[2] + "|" + cargos[0] + "|" + HttpUtility.JavaScriptStringEncode(cargos[1])
                + "|" + cargos[3] + "|" + cargos[4] + "|" + cargos[5] + "'}");
        }

        /// <summary>
        /// The charges of an invoice (series and folio) in the company, of customer idCliente and account idCXC (any when 0):
        /// customer key, name, total charged, customer id, (first) account id and amount already transferred; key 0 when none.
        /// </summary>
        private string[] CargosFactura(int empresa, string serie, long folio, int idCliente, int idCXC)
        {
            var transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            using (var comando = new SqlCommand("select cli.clave, cli.nombre, sum(det.importeCargo), cli.id, min(det.idCXC), sum(isnull(det.importeTraspasado, 0)) from tblMovimientosCXCDetalle det"
                + " inner join tblMovimientosCXC mov on mov.id = det.idMovimientoCXC inner join tblClientes cli on cli.id = det.idCliente where det.cargoAbono = 'C' and isnull(det.docuSerie, '') = @serie"
                + " and det.docuNumero = @folio and mov.idEmpresa = @idEmpresa and (@idCliente = 0 or det.idCliente = @idCliente) and (@idCXC = 0 or det.idCXC = @idCXC) group by cli.clave, cli.nombre, cli.id",
                transaccion.Connection, transaccion))
            {
                comando.Parameters.AddWithValue("@serie", serie ?? "");
                comando.Parameters.AddWithValue("@folio", folio);
                comando.Parameters.AddWithValue("@idEmpresa", empresa);
                comando.Parameters.AddWithValue("@idCliente", idCliente);
                comando.Parameters.AddWithValue("@idCXC", idCXC);
                using (SqlDataReader lector = comando.ExecuteReader())
                {
                    if (!lector.Read()) return new[] { "0", "", "0", "0", "0", "0" };
                    return new[] { lector[0].ToString(), lector[1].ToString(), Convert.ToDecimal(lector[2]).ToString(CultureInfo.CurrentCulture), lector[3].ToString(), lector[4].ToString(),
                        Convert.ToDecimal(lector[5]).ToString(CultureInfo.CurrentCulture) };
                }
            }
        }
    }
}
