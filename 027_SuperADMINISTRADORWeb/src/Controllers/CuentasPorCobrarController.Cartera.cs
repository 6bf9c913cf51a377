// Small jobs of the receivables screens: the due-date summary of a customer (PopupResumenVencimiento), the due date of
// a document changed (CambiarFechaVencimiento) and the customer's quotation contacts (PopupContactoCotizacion).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CuentasPorCobrarController
    {
        /// <summary>The due-date summary of the customer's account at fecha (the client's short date), in the session's
        /// company and branch; its last row carries the total.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerResumenVencimientosCliente(string fecha, int idCliente, int idCuenta)
        {
            return ObtenerResumenVencimientosClienteProveedor(fecha, int.Parse(sm.idEmpresa.ToString()), int.Parse(sm.idSucursal.ToString()), idCliente, idCuenta, 1);
        }

        /// <summary>The document's charges in the receivables (series, folio and, when given, its sale) and the sale's
        /// payment terms fall due on fechaVencimiento (yyyyMMdd).</summary>
        [SessionPerRequestFilter]
        public ActionResult CambiarFechaVencimiento(long idVenta, string serie, string folio, string fechaVencimiento)
        {
            try
            {
                DateTime vence = DateTime.ParseExact(fechaVencimiento, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
                var sesion = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase);
                NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
                sesion.CreateSQLQuery("update tblMovimientosCXCDetalle set fechaVencimiento = :vence where cargoAbono = 'C' and ISNULL(docuSerie, '') = :serie "
                    + "and docuNumero = :folio and (:idVenta = 0 or idVenta is null or idVenta = :idVenta)")
                    .SetDateTime("vence", vence).SetString("serie", serie ?? "").SetInt64("folio", long.Parse(folio)).SetInt64("idVenta", idVenta).ExecuteUpdate();
                sesion.CreateSQLQuery("update tblDocumentosVentasEmitidosPagos set vencimiento = :vence where idDocumentoVentaEmitido = :idVenta")
                    .SetDateTime("vence", vence).SetInt64("idVenta", idVenta).ExecuteUpdate();
                return new JsonDataResult("{success:true}");
            }
            catch (Exception ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'" + ex.Message.Replace("'", "") + "'}");
            }
        }

        /// <summary>The customer's quotation contacts (tblContactosCotizacion), as CrmController answers a prospect's.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerContactosCotizacion(int idCliente)
        {
            IList<ContactoCotizacion> contactos = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase)
                .CreateSQLQuery("select id, ISNULL(correo, '') as correo, ISNULL(nombre, '') as nombre, ISNULL(comentario, '') as comentario from tblContactosCotizacion where idCliente = :idCliente order by id")
                .SetInt32("idCliente", idCliente).List<object[]>()
                .Select(r => new ContactoCotizacion { Id = Convert.ToInt32(r[0]), Cliente = new Cliente { Id = idCliente }, Correo = (string)r[1], Nombre = (string)r[2], Comentario = (string)r[3] }).ToList();
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(contactos, ""));
        }
    }
}
