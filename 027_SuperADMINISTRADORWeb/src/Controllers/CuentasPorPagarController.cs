/*
 * Serves accounts-payable screens with JSON answers and one print job. It finds a neighbouring
 * supplier key for record navigation, loads a payable movement by id or by company, branch, policy
 * type, date and number, and loads one supplier with its payment form. It also builds a tax audit
 * list of payments and leaves it in session for a later print request. Each action resolves its
 * services from the Spring context on every call. The SQL runs either on the request's current
 * NHibernate transaction or on the connection string held by `sm`.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using VelleLio.Base;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;

#endregion

namespace SuperADMINISTRADOR.Web.Controllers
{
	public partial class CuentasPorPagarController : SuperAdminController
	{
	    #region

        /// <summary>
        /// Returns a supplier key for navigation: tipo 1 gives the first key, 4 the last, 2 the
        /// previous and any other value the next. With keys 3, 7 and 9 and folio 7, tipo 2 selects
        /// keys below 7 in descending order and gets 3, while tipo 3 selects keys above 7 in
        /// ascending order and gets 9.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ProveedorNavegacionClave(int idEmpresa, int idSucursal, int folio, int tipo)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            var bd = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            var bdTransaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            var consulta = "";
            // Shared FROM/WHERE fragment, so every query variant is limited to the same company
            // and branch.
            string filtrosCondicion = string.Format(" from tblProveedores p where p.idEmpresa={0} and p.idSucursal={1} ", idEmpresa, idSucursal);
            // MIN over no matching suppliers yields NULL, so isnull makes the first key 1 for an
            // empty branch.
            var primero = string.Format("select isnull((select top 1 min(p.clave) {0}),1)", filtrosCondicion);
            // The last-key query is the first-key query with its aggregate swapped to MAX.
            var ultimo = primero.Replace("min", "max");
            if (tipo == 1 || tipo == 4)
            {
                consulta = tipo == 1 ? primero : ultimo;
            }
            else
            {
                // When no key lies beyond folio, the fallback is the first or last key. For
                // example, tipo 2 with folio 3 over keys 3, 7 and 9 finds nothing below 3 and
                // returns 3 again.
                consulta = string.Format(
                    "select isnull(( select top 1 p.clave {0}  and p.clave {1} {2} order by p.idEmpresa ,p.idSucursal ,p.clave {3} ),({4}))",
                    filtrosCondicion/*{0}*/,
                    tipo == 2 ? "<" : ">"/*{1}*/,
                    folio/*2*/,
                    tipo == 2 ? "desc" : ""/*{3}*/,
                    tipo == 2 ? primero : ultimo/*{4}*/);
            }
            var result = Convert.ToInt32(bd.ExecuteScalar(bdTransaccion, consulta));

            // The key travels as a string inside the message field, not as a number.
            return new JsonDataResult("{success:true,message:'" + result + "'}");
        }

        /// <summary>
        /// Loads a movement by id and returns an empty result both when it is not found and when it
        /// has no detail lines; idmovimiento defaults to 0.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarMovimientoPrimeroDelMesCompletoId(long idmovimiento = 0)
        {

            IApplicationContext contexto = ContextRegistry.GetContext();
            var sc = (IServiciosMovimientoCXP)contexto.GetObject("ServiciosMovimientoCXP");
            SessionManager sm = new SessionManager();
            MovimientoCXP movimiento = (sc.ObtenerMovimientoPorId(idmovimiento));
            if (movimiento == null) return new JsonDataResult("");
            if (movimiento.MovimientosCXPDetalles.Count == 0) return new JsonDataResult("");
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(movimiento, ""));


        }

        /// <summary>
        /// Loads a movement by its business identity. When it has no detail lines, only its key is
        /// returned instead of the full JSON.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarMovimientoPorNumeroCompleto(int idEmpresa, int idSucursal, int idTipoPoliza, string fecha, int numero)
        {

            IApplicationContext contexto = ContextRegistry.GetContext();
            var sc = (IServiciosMovimientoCXP)contexto.GetObject("ServiciosMovimientoCXP");
            SessionManager sm = new SessionManager();
            // fecha is parsed with Convert.ToDateTime, so its accepted format follows the current
            // culture.
            MovimientoCXP movimiento = (sc.ObtenerMovimientoCXP(idEmpresa, idSucursal, idTipoPoliza, Convert.ToDateTime(fecha), numero, sm.cadenaConexion.ToString()));
            if (movimiento.MovimientosCXPDetalles.Count == 0) return new JsonDataResult(movimiento != null ? movimiento.Clave.ToString() : "");
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(movimiento, ""));

        }

        /// <summary>
        /// Loads one supplier through a raw query and maps it by hand; when no row matches, an
        /// empty Proveedor is serialized.
        /// </summary>
        [SessionPerRequestFilterNoLock]
        public ActionResult ObtenerProveedorPorId(int idProveedor)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            var bd = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            var serviciosProveedor = (IServiciosProveedor)contexto.GetObject("ServiciosProveedor");
            var bdTransaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            Proveedor proveedor = new Proveedor();
            // Column positions matter to the mapping below: payment form id (4) and its days (5)
            // come back as 0 when the left join finds no payment form.
            DataTable datos = bd.ObtenerDataTable(bdTransaccion, "select p.id,p.clave,p.nombre,p.rfc,isnull(p.idFormaPago,0),isnull(fp.numeroDias,0),p.alta,p.baja,p.cambio,ISNULL(p.comentarios,'') " +
                                                                 " from tblProveedores p " +
                                                                 " left join tblFormasPago fp on fp.id=p.idFormaPago " +
                                                                 " where p.id = " + idProveedor);
            // Only the first row is mapped; the break after it ends the loop.
            foreach (DataRow row in datos.Rows)
            {
                proveedor = new Proveedor
                {
                    Id = Convert.ToInt32(row[0]),
                    Clave = Convert.ToInt32(row[1]),
                    Nombre = row[2].ToString(),
                    Rfc = row[3].ToString(),
                    InformacionGenerica = new InformacionGenerica
                    {
                        Alta = Convert.ToDateTime(row[6]),
                        Comentario = row[9].ToString()
                    }
                };
                // Baja and Cambio are left unset when the column is NULL, since converting DBNull
                // to DateTime would throw.
                if (row[7].GetType() != typeof(DBNull))
                {
                    proveedor.InformacionGenerica.Baja = Convert.ToDateTime(row[7]);
                }
                if (row[8].GetType() != typeof(DBNull))
                {
                    proveedor.InformacionGenerica.Cambio = Convert.ToDateTime(row[8]);
                }
                // A FormaPago is attached only when the id is above 0, which the isnull above
                // produces when the supplier has none.
                if (Convert.ToInt32(row[4]) > 0)
                {
                    proveedor.FormaPago = new FormaPago { Id = Convert.ToInt32(row[4]), NumeroDias = Convert.ToInt32(row[5]) };
                }
                break;
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(proveedor, null));

        }

        /// <summary>
        /// Builds the payment tax audit and stores it in session for printing. parametros must hold
        /// at least nine '|'-separated fields: start date, end date, extra SQL filter, series,
        /// folio, title suffix, title, iva selector and TipoIVA. int.Parse throws on a non-numeric
        /// iva or TipoIVA.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ImprimirAuditoriaPagosImpuestos(string parametros)
        { 
            IApplicationContext contexto = ContextRegistry.GetContext();
            var bd = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
             
            var lista = new List<AuditoriaPagoImpuesto>();
            var listaFiltrada = new List<AuditoriaPagoImpuesto>();
            string[] paramsxml = parametros.Split('|');
            var fechaInicial = paramsxml[0].Replace("'", "''");
            var fechaFinal = paramsxml[1].Replace("'", "''");
            var filtrosControl = paramsxml[2];
            var serie = paramsxml[3];
            var folio = paramsxml[4];
            var titulo1 = paramsxml[5];
            var titulo = paramsxml[6];
            var iva = int.Parse(paramsxml[7]);
            var TipoIVA = int.Parse(paramsxml[8]);
            var vCantidades = "";

            // With TipoIVA 1 the 16 column is the tax itself (taxable subtotal 1000 gives 160);
            // otherwise it is the taxable subtotal. The 8 column is always 0 in both cases.
            if (TipoIVA == 1)
            {
                vCantidades = @" 0 pago8,
                    (md.subtotalGrabado * 0.16) pago16,
                    md.subtotalTasa0 pago0,
                    md.subtotalExento pagoExento";
            }
            else
            {
                vCantidades = @" 0 pago8,
                    md.subtotalGrabado pago16,
                    md.subtotalTasa0 pago0,
                    md.subtotalExento pagoExento";
            }
            // The third field is raw SQL appended after "and"; an empty one becomes a condition
            // that is always true.
            if (string.IsNullOrEmpty(filtrosControl)) { filtrosControl = " and 1=1 "; }
            else { filtrosControl = " and " + filtrosControl; }
            if (!string.IsNullOrEmpty(serie)) filtrosControl += " and (md.docuSerie = '" + serie.Replace("'", "''") + "')";
            if (!string.IsNullOrEmpty(folio))
            {
                long folioNumero;
                // A folio that does not parse as a number adds "1=0", so the report comes back
                // empty rather than ignoring the folio.
                filtrosControl += long.TryParse(folio, out folioNumero) ? " and (md.docuNumero = " + folioNumero + ")" : " and 1=0";
            }

            // Before the report, totalComprobante of every emitted purchase document is recomputed
            // from the sum of its detail totals. This update uses the connection string, not the
            // request transaction.
            bd.ExecuteNonQuery(sm.cadenaConexion, @" update doc
                                                    set totalComprobante = (select sum(total) from tblDocumentosComprasEmitidosDetalle where idDocumentoCompraEmitido = doc.id)
                                                from tbldocumentoscomprasemitidos doc", null);
            // Dates are compared against CONVERT style 112 (yyyymmdd text), so both date fields
            // must be in that form. Only concepts with a key below 100 and uncancelled detail
            // lines are included.
            var queryVentasNotasCredito = @"select emp.clave, emp.nombre,
                                            suc.clave, suc.nombre,
	                                          pro.clave, pro.nombre,
	                                          m.fecha, m.clave,
	                                          md.docuSerie, 
	                                          md.docuNumero, 
	                                          md.importeCargo,
                                            {3}
                                            from tblMovimientosCXPDetalle as md 
                                            inner join tblMovimientosCXP as m on m.id  = md.idMovimientoCXP
                                            inner join tblEmpresas as emp on emp.id  = m.idEmpresa
                                            inner join tblSucursales as suc on suc.id  = m.idSucursal
                                            inner join tblProveedores as pro on pro.id = md.idProveedor 
                                            inner join tblConceptosCargosAbonosCuentasPorPagar as ccxp on ccxp.id = md.idConceptoCargoAbonoCXP
                                            where CONVERT(varchar, m.fecha, 112) between '{0}' and '{1}' and ccxp.clave < 100
                                       and md.fechaCancelacion is null {2} 
                                       order by emp.clave, suc.clave, m.fecha, md.docuSerie, md.docuNumero";
            // Placeholders: {0} and {1} are the dates, {2} the accumulated filters, {3} the four
            // amount columns chosen above.
            var modelo = string.Format(queryVentasNotasCredito, fechaInicial, fechaFinal, filtrosControl, vCantidades);
            var datos = bd.ObtenerDataTable(sm.cadenaConexion, modelo);
            foreach (DataRow row in datos.Rows)
            {
                var detallenota = new AuditoriaPagoImpuesto();
                detallenota.ClaveEmpresa = (int)row[0];
                detallenota.NombreEmpresa = row[1].ToString();
                detallenota.ClaveSucursal = (int)row[2];
                detallenota.NombreSucursal = row[3].ToString();
                detallenota.ClienteClave = (int)row[4];
                detallenota.ClienteNombre = row[5].ToString();
                detallenota.FechaEmision = (DateTime)row[6];
                detallenota.FechaPago = (DateTime)row[6];//en las notas la fecha del pago es la misma de la descripcion
                // The movement key is read as text and parsed to long, so the column's numeric
                // type does not matter here.
                detallenota.FolioPago = long.Parse(row[7].ToString());
                detallenota.SerieFactura = row[8].ToString();
                detallenota.FolioFactura = (long)row[9];
                detallenota.SerieFolio = row[8].ToString() + row[9].ToString();
                detallenota.Abonado = decimal.Parse(row[10].ToString());
                detallenota.Abonado8 = decimal.Parse(row[11].ToString());
                detallenota.Abonado16 = decimal.Parse(row[12].ToString());
                detallenota.Abonado0 = decimal.Parse(row[13].ToString());
                detallenota.AbonadoExento = decimal.Parse(row[14].ToString());
                // Total adds the four tax columns (indexes 11 to 14) and leaves out importeCargo.
                // For example, 0 + 160 + 50 + 0 gives 210.
                detallenota.Total = decimal.Parse(row[11].ToString()) + decimal.Parse(row[12].ToString()) + decimal.Parse(row[13].ToString()) + decimal.Parse(row[14].ToString());
                lista.Add(detallenota);
            }
            titulo = titulo + " " + titulo1;
            // The title suffix depends on iva; values outside 1 to 4 add nothing.
            switch (iva)
            {
                case 1:
                    titulo += " de IVA Tasa 0 y Exento";
                    break;
                case 2:
                    titulo += "de IVA 8";
                    break;
                case 3:
                    titulo += "de IVA 16";
                    break;
                case 4:
                    titulo += "de IVA 0,Exento,8 y 16";
                    break;
            }
            // iva 1 keeps rows with a nonzero Abonado0, 2 nonzero Abonado8, 3 nonzero Abonado16,
            // and 4 keeps every row. Any other value leaves the list empty.
            foreach (var item in lista)
            {
                switch (iva)
                {
                    case 1:
                        if (item.Abonado0 != 0)
                        {
                            listaFiltrada.Add(item);
                        }
                        break;
                    case 2:
                        if (item.Abonado8 != 0)
                        {
                            listaFiltrada.Add(item);
                        }
                        break;
                    case 3:
                        if (item.Abonado16 != 0)
                        {
                            listaFiltrada.Add(item);
                        }
                        break;
                    case 4:
                        listaFiltrada.Add(item);
                        break;
                }
            }
            // Report settings read by the print step; Entidad names the layout, and the remaining
            // string fields are sent empty.
            var parametrosReporte = new ParametrosReporteDTO();
            parametrosReporte.Titulo = titulo + " " + titulo1;
            parametrosReporte.TipoReporte = "true";
            parametrosReporte.Entidad = "AuditoriaPagosImpuestosCXP";
            parametrosReporte.Hql = "";
            parametrosReporte.IsTotalesDetalles = "";
            parametrosReporte.NombrePantalla = "";
            parametrosReporte.NumeroCeros = "";
            // A later print request reads these two session keys, so this action must run first in
            // the same session.
            Session.Add("ImpresionParametros", parametrosReporte);
            Session.Add("ImpresionListObject", listaFiltrada);
            return new JsonDataResult("{success: true}");
        }
        #endregion
    }
}
