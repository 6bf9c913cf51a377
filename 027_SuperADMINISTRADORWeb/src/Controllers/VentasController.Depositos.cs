using System;
using System.Data;
using System.Data.SqlClient;
using System.Web.Mvc;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class VentasController
    {
        /// <summary>
        /// The deposit data of the invoice that a payment by deposit replaces (015 PopupComprobanteDatosDeposito): the
        /// deposit (tblDocumentosVentasEmitidosDatosDepositos) of a payment of the live document of the company, branch,
        /// type, series and folio given, as DatosDeposito; empty when there is none. FechaEmision is the deposit's, else
        /// the document's emission date (the popup keeps the amount only when it is the replacing sale's day).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerDatosDepositoPorFactura(int idempresa, int idsucursal, int idTipoDocto, string serie, string folio)
        {
            long numero;
            if (!long.TryParse((folio ?? "").Trim(), out numero))
                return new JsonDataResult("");
            SqlTransaction t = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            var dt = new DataTable();
            using (var cmd = new SqlCommand(@"select top 1 dep.id, isnull(dep.fechaEmision, doc.fechaEmision), dep.idBanco, dep.idCuentaBancaria, isnull(dep.referencia,''),
                    dep.fecha, dep.importe, dep.confirmado, dep.sustituyeOtraFactura, isnull(dep.facturaSustituye,''), dep.conciliado
                from tblDocumentosVentasEmitidos doc with(nolock)
                inner join tblDocumentosVentasEmitidosPagos pago with(nolock) on pago.idDocumentoVentaEmitido = doc.id
                inner join tblDocumentosVentasEmitidosDatosDepositos dep with(nolock) on dep.id = pago.idDatosDeposito
                where doc.idEmpresa = @p0 and doc.idSucursal = @p1 and doc.idDocumentoVenta = @p2 and isnull(doc.serie,'') = @p3 and doc.folio = @p4
                and doc.fechaCancelacion is null order by pago.importe desc", t.Connection, t))
            {
                cmd.Parameters.AddWithValue("@p0", idempresa);
                cmd.Parameters.AddWithValue("@p1", idsucursal);
                cmd.Parameters.AddWithValue("@p2", idTipoDocto);
                cmd.Parameters.AddWithValue("@p3", serie ?? "");
                cmd.Parameters.AddWithValue("@p4", numero);
                using (IDataReader dr = cmd.ExecuteReader())
                    dt.Load(dr);
            }
            if (dt.Rows.Count == 0)
                return new JsonDataResult("");
            DataRow r = dt.Rows[0];
            var deposito = new DatosDeposito
            {
                Id = Convert.ToInt64(r[0]), FechaEmision = r[1] == DBNull.Value ? DateTime.MinValue : (DateTime)r[1],
                Banco = r[2] == DBNull.Value ? null : new Banco { Id = Convert.ToInt32(r[2]) },
                CuentaBancaria = r[3] == DBNull.Value ? null : new CuentaBancaria { Id = Convert.ToInt32(r[3]) },
                Referencia = r[4].ToString(), Fecha = (DateTime)r[5], Importe = Convert.ToDecimal(r[6]), Confirmado = Convert.ToBoolean(r[7]),
                SustituyeOtraFactura = Convert.ToBoolean(r[8]), FacturaSustituye = r[9].ToString(), Conciliado = Convert.ToBoolean(r[10])
            };
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(deposito, ""));
        }
    }
}
