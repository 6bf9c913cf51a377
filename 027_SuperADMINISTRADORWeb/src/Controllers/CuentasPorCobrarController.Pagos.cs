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
            string total = "0", clave = "0", nombre = "";
            var transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            using (var comando = new SqlCommand("select cli.clave, cli.nombre, sum(det.importeCargo) from tblMovimientosCXCDetalle det inner join tblMovimientosCXC mov on mov.id = det.idMovimientoCXC"
                + " inner join tblClientes cli on cli.id = det.idCliente where det.cargoAbono = 'C' and isnull(det.docuSerie, '') = @serie and det.docuNumero = @folio"
                + " and mov.idEmpresa = @idEmpresa and (@idCliente = 0 or det.idCliente = @idCliente) group by cli.clave, cli.nombre", transaccion.Connection, transaccion))
            {
                comando.Parameters.AddWithValue("@serie", serie ?? "");
                comando.Parameters.AddWithValue("@folio", folio);
                comando.Parameters.AddWithValue("@idEmpresa", empresa);
                comando.Parameters.AddWithValue("@idCliente", idCliente);
                using (SqlDataReader lector = comando.ExecuteReader())
                {
                    if (lector.Read())
                    {
                        clave = lector[0].ToString();
                        nombre = lector[1].ToString();
                        total = Convert.ToDecimal(lector[2]).ToString(CultureInfo.CurrentCulture);
                    }
                }
            }
            return new JsonDataResult("{success:true, message:'" + saldo.ToString(CultureInfo.CurrentCulture) + "|" + total + "|" + clave + "|" + HttpUtility.JavaScriptStringEncode(nombre) + "'}");
        }
    }
}
