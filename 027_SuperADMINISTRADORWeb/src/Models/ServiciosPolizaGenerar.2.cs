/*
 * Turns the rows of a per-module query into ResultadoConsulta records for the poliza being
 * generated. ObtenerRegistros first rewrites the query text so its status literals and entity
 * paths fit the module given by idModuloGenerar. It then runs the query through _DAO with
 * ConsecutivoPoliza as the parameter and copies each row's columns, by position, into a
 * ResultadoConsulta. Modules 13, 14 and 19 run extra scalar lookups on the current transaction,
 * and several modules add to the shared lists _idVentas, _idCompras and _pagosFacturas. Module 23
 * reads _pagosFacturas, so its results depend on module 10 calls made earlier on the same
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Collections;
using System.Web.UI;
namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosPolizaGenerar : ServiciosBarraBotones<PolizaGenerar, int>, IServiciosPolizaGenerar
    {

        /// <summary>
        /// Returns one ResultadoConsulta per row that the rewritten query produces, or null when
        /// ConsecutivoPoliza is 20 or more. Rows are object arrays read strictly by column
        /// position, so the select list of each module's query must keep the order the matching
        /// branch below expects. Adding, removing or reordering a column shifts every later index
        /// and breaks the mapping, either with a cast or parse exception or, worse, silently.
        /// considerarCargos defaults to false and only changes the Total assignment inside the
        /// fallback branch. If a row has no column at an index a branch reads, an
        /// IndexOutOfRangeException ends the whole call.
        /// </summary>
        private IList<ResultadoConsulta> ObtenerRegistros(string query, int ConsecutivoPoliza, int idModuloGenerar, bool considerarCargos = false)
        {
            // Only values below 20 take the query path. For 20 and above the method skips the
            // database entirely and returns null, so callers have to handle null as well as an
            // empty list. An empty list comes back when the query finds no rows.
            if (ConsecutivoPoliza < 20)
            {
                // The Spring application context is looked up on every call rather than cached in
                // a field. The ServiciosBaseDatos object taken from it is used only for the scalar
                // lookups in modules 13, 14 and 19.
                var _applicationContext = ContextRegistry.GetContext();
                var _servicios = (IServiciosBaseDatos)_applicationContext.GetObject("ServiciosBaseDatos");
                // The current SQL transaction for sm.currentDataBase is handed to every
                // ExecuteScalar call below, so those extra lookups run on the same connection and
                // transaction as the rest of the poliza work.
                System.Data.SqlClient.SqlTransaction transaction = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
                // Replacements run in sequence, so each pattern sees the output of the ones before
                // it. Quoted status words become bit literals, for example "v.Estado =
                // 'Cancelado'" becomes "v.Estado = 0". Equality tests on ac.FechaCancelado become
                // null checks, so "ac.FechaCancelado = 0" becomes "ac.FechaCancelado is null". The
                // quoted words are replaced first, so they are already numbers by the time the
                // FechaCancelado patterns are applied.
                query = query.Replace("'Vigente'", "1").Replace("'Cancelado'", "0").Replace("ac.FechaCancelado = 1", "ac.FechaCancelado is not null").Replace("ac.FechaCancelado = 0", "ac.FechaCancelado is null");
                // Each case rewrites entity paths in the query so that one shared query text fits
                // the aliases used for that module. Modules not listed keep their text unchanged
                // apart from the literal replacements above. Replace is ordinal and
                // case-sensitive, and it replaces every occurrence. A path that appears with other
                // spacing or casing is left as it is.
                switch (idModuloGenerar)
                {
                    // Module 1 maps detail-based paths (det.MovimientoCXC..., det.DocuSerie,
                    // det.DocuNumero) onto the v alias. Module 10 below does the reverse, turning
                    // v paths into det.MovimientoCXC paths.
                    case 1: query = query.Replace("det.MovimientoCXC.Empresa.Clave", "v.Empresa.Clave").Replace("det.MovimientoCXC.Sucursal.Clave", "v.Sucursal.Clave").Replace("det.DocuSerie", "v.Serie").Replace("det.DocuNumero", "v.Folio"); break;
                    // Module 3 points company, branch and receipt type at the emp, suc and tcv
                    // aliases. It also renames tc.Clave to tcv.Clave so that both spellings end up
                    // on the same alias.
                    case 3: query = query.Replace("v.Empresa.Clave", "emp.Clave").Replace("v.Sucursal.Clave", "suc.Clave").Replace("v.TipoComprobanteVenta.Clave", "tcv.Clave").Replace("v.Serie", "v.Serie").Replace("v.Folio", "v.Folio").Replace("v.Cliente.Clave", "v.Cliente.Clave").Replace("v.Moneda.Clave", "v.Moneda.Clave").Replace("tc.Clave", "tcv.Clave"); break;
                    // Module 5 sends serie and folio to the detail's DocuSerie and DocuNumero, and
                    // routes company and branch through det.MovimientoCXP. Because "v.Empresa" is
                    // matched without ".Clave", every property path under it, for example
                    // v.Empresa.Clave, is redirected as well.
                    case 5: query = query.Replace("v.Serie", "det.DocuSerie").Replace("v.Folio", "det.DocuNumero").Replace("v.Empresa", "det.MovimientoCXP.Empresa").Replace("v.Sucursal", "det.MovimientoCXP.Sucursal").Replace("v.Proveedor", "det.Proveedor"); break;
                    // Module 6 reads the folio from det.FolioCheque rather than from a document
                    // number.
                    case 6: query = query.Replace("v.Serie", "det.DocuSerie").Replace("v.Folio", "det.FolioCheque"); break;
                    // Module 10 is the mirror of module 1. Company and branch go through
                    // det.MovimientoCXC, and serie and folio become det.DocuSerie and
                    // det.DocuNumero.
                    case 10: query = query.Replace("v.Empresa", "det.MovimientoCXC.Empresa")
                                          .Replace("v.Sucursal", "det.MovimientoCXC.Sucursal")
                                          .Replace("v.Serie", "det.DocuSerie")
                                          .Replace("v.Folio", "det.DocuNumero");
                        break;
                    // Module 11 maps both the v alias and any det.MovimientoCXC paths onto
                    // det.Deposito. That way a query written in either style resolves company and
                    // branch through the deposit.
                    case 11: query = query.Replace("v.Empresa", "det.Deposito.Empresa").Replace("det.MovimientoCXC.Empresa", "det.Deposito.Empresa").Replace("v.Sucursal", "det.Deposito.Sucursal").Replace("det.MovimientoCXC.Sucursal", "det.Deposito.Sucursal"); break;
                    // Module 12 reads company and branch from the inventory movement, and reads
                    // receipt type, client, currency and status through
                    // det.ComprobanteVentaDetalle.Venta. Serie and folio come from the detail's
                    // own ComprobanteSerie and ComprobanteFolio columns.
                    case 12: query = query.Replace("v.Empresa.Clave", "det.MovimientoInventario.Empresa.Clave").Replace("v.Sucursal.Clave", "det.MovimientoInventario.Sucursal.Clave").Replace("v.TipoComprobanteVenta.Clave", "det.ComprobanteVentaDetalle.Venta.TipoComprobanteVenta.Clave").Replace("v.Serie", "det.ComprobanteSerie").Replace("v.Folio", "det.ComprobanteFolio").Replace("v.Cliente.Clave", "det.ComprobanteVentaDetalle.Venta.Cliente.Clave").Replace("v.Moneda.Clave", "det.ComprobanteVentaDetalle.Venta.Moneda.Clave").Replace("v.Estado", "det.ComprobanteVentaDetalle.Venta.Estado"); break;
                    // Module 13 swaps in the purchase's currency and puts the supplier key where
                    // the query names v.Cliente.Clave.
                    case 13: query = query.Replace("v.Moneda", "det.Compra.Moneda").Replace("v.Cliente.Clave", "det.Compra.Proveedor.Clave"); break;
                    // Module 14 reads folio, company and branch from det.Cheque.
                    case 14: query = query.Replace("v.Folio", "det.Cheque.Folio").Replace("v.Empresa.Clave", "det.Cheque.Empresa.Clave").Replace("v.Sucursal.Clave", "det.Cheque.Sucursal.Clave"); break;
                    // Module 15 reads company, branch and type from the gasto alias. The type
                    // replaces v.TipoComprobanteVenta.Clave.
                    case 15: query = query.Replace("v.Empresa.Clave", "gasto.Empresa.Clave").Replace("v.Sucursal.Clave", "gasto.Sucursal.Clave").Replace("v.TipoComprobanteVenta.Clave", "gasto.Tipo.Clave"); break;
                    // Module 16 reads company and branch from ccd.CajaChica, the type from
                    // ccd.Tipo, and puts ccd.CajaChica.TipoCajaChica.Clave where the query names
                    // v.Cliente.Clave.
                    case 16: query = query.Replace("v.Empresa.Clave", "ccd.CajaChica.Empresa.Clave").Replace("v.Sucursal.Clave", "ccd.CajaChica.Sucursal.Clave").Replace("v.TipoComprobanteVenta.Clave", "ccd.Tipo.Clave").Replace("v.Cliente.Clave", "ccd.CajaChica.TipoCajaChica.Clave"); break;
                    // Module 19 resolves every listed v path through det.Compra, including status,
                    // currency and supplier.
                    case 19: query = query.Replace("v.Empresa.Clave", "det.Compra.Empresa.Clave").Replace("v.Sucursal.Clave", "det.Compra.Sucursal.Clave").Replace("v.Serie", "det.Compra.Serie").Replace("v.Folio", "det.Compra.Folio").Replace("v.TipoComprobanteVenta.Clave", "det.Compra.TipoComprobanteVenta.Clave").Replace("v.Estado", "det.Compra.Estado").Replace("v.Moneda.Clave", "det.Compra.Moneda.Clave").Replace("v.Proveedor.Clave", "det.Compra.Proveedor.Clave"); break;
                    case 24:
                    case 25:
                    case 26:
                    case 27:
                    case 30:
                    case 33:
                    case 34:
                        // Modules 24, 25, 26, 27, 30, 33 and 34 only need company and branch keys,
                        // which map to the emp and suc aliases.
                        query = query.Replace("v.Empresa.Clave", "emp.Clave").Replace("v.Sucursal.Clave", "suc.Clave"); break;
                }
                // The result list starts empty and gets exactly one entry per row, because every
                // branch below ends with lista.Add.
                IList<ResultadoConsulta> lista = new List<ResultadoConsulta>();
                // The DAO result is cast to ArrayList and each element is later treated as an
                // object[]. A different return type makes this cast throw InvalidCastException.
                ArrayList arrayList = (ArrayList)_DAO.FindObjectsByQuery(query, ConsecutivoPoliza);
                // For module 10, an empty result still leaves a "0" in _idVentas. Code that later
                // reads that list therefore never finds it empty after a module 10 call.
                if (idModuloGenerar == 10 && arrayList.Count == 0) { _idVentas.Add("0"); }
                // Rows are processed in the order the query returns them. For modules 4, 10 and 13
                // that order is also the order of the entries appended to the shared id lists.
                for (int i = 0; i < arrayList.Count; i++)
                {
                    var resultado = new ResultadoConsulta();
                    // The same array is also reached as ((object[])arrayList[i]) in many branches.
                    // Both forms read the same row.
                    var row = (object[])arrayList[i];

                    // Module 1 reads columns 0 to 45 through the Obt helpers. TipoCambio is the
                    // exception and uses Convert.ToDecimal directly, which yields 0 for a null
                    // column. Column 32 must hold the exchange rate, and each later index must
                    // line up with the select list.
                    if (idModuloGenerar == 1) ////Ventas
                    {
                        resultado.IdEmpresa = ObtInt(row[0]);
                        resultado.Empresa = ObtInt(row[1]);
                        resultado.EmpresaNombre = ObtStr(row[2]);
                        resultado.IdSucursal = ObtInt(row[3]);
                        resultado.Sucursal = ObtInt(row[4]);
                        resultado.SucursalNombre = ObtStr(row[5]);
                        resultado.Subtotal = ObtDec(row[6], true);
                        resultado.Iva = ObtDec(row[7], true);
                        resultado.Total = ObtDec(row[8], true);
                        resultado.TipoComprobante = ObtInt(row[9]);
                        resultado.TipoComprobanteNombre = ObtStr(row[10]);
                        resultado.Serie = ObtStr(row[11]);
                        resultado.Folio = ObtInt(row[12]);
                        resultado.Estado = ObtBool(row[13]);
                        resultado.CuentaVenta = ObtInt(row[14]);
                        resultado.FechaEmision = ObtDat(row[15]);
                        resultado.IdVenta = ObtInt64(row[16]);
                        resultado.NombreClienteProveedor = ObtStr(row[17]);
                        resultado.AfectaSerie = ObtStr(row[18]);
                        resultado.AfectaFolio = ObtInt64(row[19]);
                        resultado.CuentaAlterna = ObtStr(row[20]);
                        resultado.SubTotalParaIva = ObtDec(row[21], true);
                        resultado.SubTotalParaTasaCero = ObtDec(row[22], true);
                        resultado.CodigoContable = ObtStr(row[23]);
                        resultado.SubTotalAnticipo = ObtDec(row[24], true);
                        resultado.IvaAnticipo = ObtDec(row[25], true);
                        resultado.TotalSinAnticipo = ObtDec(row[26], true);
                        resultado.SubtotalAnticipoAplicado = ObtDec(row[27], true);
                        resultado.IvaAnticipoAplicado = ObtDec(row[28], true);
                        resultado.IvaAnticipoFacturado = ObtDec(row[29], true);
                        resultado.SubtotalAnticipoFacturado = ObtDec(row[30], true);
                        resultado.SucursalRecibe = ObtInt(row[31]);
                        // Convert.ToDecimal on a boxed value turns null into 0, so a missing
                        // exchange rate gives 0 rather than an exception.
                        resultado.TipoCambio = Convert.ToDecimal(row[32]);
                        resultado.SubTotalParaIvaAntesDescuentoRenglon = ObtDec(row[33], true);
                        resultado.TipoMoneda = ObtStr(row[34]);
                        resultado.FechaVencimiento = ObtDat(row[35]);
                        resultado.CodigoContableVendedor = ObtStr(row[36]);
                        resultado.TotalIVaRetenido = ObtDec(row[37], true);
                        resultado.CodigoContableSucursal = ObtStr(row[38]);
                        resultado.SucursalTraspasoId = ObtInt(row[39]);
                        resultado.SucursalTraspasoClave = ObtInt(row[40]);
                        resultado.SucursalTraspasoNombre = ObtStr(row[41]);
                        resultado.SucursalTraspasoCodigoContable = ObtStr(row[42]);
                        resultado.SucursalCentroCosto = ObtStr(row[43]);
                        resultado.TipoNotaCredito = ObtInt(row[44]);
                        resultado.CodigoContable2 = ObtStr(row[45]);
                        lista.Add(resultado);

                    }
                    else if (idModuloGenerar == 2) //Cobros
                    {
                        // Module 2 parses with int.Parse and decimal.Parse on ToString(). A null
                        // in any of these columns throws NullReferenceException, and non-numeric
                        // text throws FormatException, which aborts the whole list. decimal.Parse
                        // uses the current culture.
                        resultado.IdEmpresa = int.Parse(((object[])arrayList[i])[0].ToString());
                        resultado.Empresa = int.Parse(((object[])arrayList[i])[1].ToString());
                        resultado.EmpresaNombre = ((object[])arrayList[i])[2].ToString();
                        resultado.IdSucursal = int.Parse(((object[])arrayList[i])[3].ToString());
                        resultado.Sucursal = int.Parse(((object[])arrayList[i])[4].ToString());
                        resultado.SucursalNombre = ((object[])arrayList[i])[5].ToString();
                        resultado.Subtotal = decimal.Parse(((object[])arrayList[i])[6].ToString());
                        resultado.Iva = decimal.Parse(((object[])arrayList[i])[7].ToString());
                        resultado.Total = decimal.Parse(((object[])arrayList[i])[8].ToString());
                        resultado.TipoComprobante = Convert.ToInt32(((object[])arrayList[i])[9].ToString());
                        resultado.Serie = ((object[])arrayList[i])[10].ToString();
                        resultado.Folio = Convert.ToInt32(((object[])arrayList[i])[11].ToString());
                        // Convert.ToBoolean on a null column gives false, so a null status reads
                        // as false rather than failing.
                        resultado.Estado = Convert.ToBoolean(((object[])arrayList[i])[12]);
                        resultado.CuentaVenta = Convert.ToInt32(((object[])arrayList[i])[13].ToString());
                        // Convert.ToDateTime on a null column gives DateTime.MinValue, not an
                        // exception.
                        resultado.FechaEmision = Convert.ToDateTime(((object[])arrayList[i])[14]);
                        resultado.TipoComprobanteNombre = ((object[])arrayList[i])[15].ToString();
                        resultado.ImporteAbono = Convert.ToDecimal(((object[])arrayList[i])[16].ToString());
                        resultado.Diferencia = Convert.ToDecimal(((object[])arrayList[i])[17].ToString());
                        resultado.CodigoContable = ((object[])arrayList[i])[18].ToString();
                        resultado.CodigoContableTesoreria = ((object[])arrayList[i])[19].ToString();
                        resultado.ImporteFacturaCXCDiferencia = Convert.ToDecimal(((object[])arrayList[i])[20].ToString());
                        resultado.TotalIVaRetenido = Convert.ToDecimal(((object[])arrayList[i])[21].ToString());
                        // A non-null column 22 marks the collection as cancelled. It must hold a
                        // boxed DateTime, because the direct cast throws on any other type. The
                        // cancelled subtotal copies Subtotal, and column 23 is read as the sale id
                        // only inside this block.
                        if (((object[])arrayList[i])[22] != null)
                        {
                            resultado.FechaCancelacion = (DateTime)((object[])arrayList[i])[22];
                            resultado.SubtotalCancelado = resultado.Subtotal;
                            if (((object[])arrayList[i])[23] != null)
                                resultado.IdVenta = (long)((object[])arrayList[i])[23];
                            // Cancelled IVA and total are filled only for negative subtotals. For
                            // example, Subtotal -100 and Iva -16 give TotalCancelado (-100 + -16)
                            // * -1 = 116, a positive amount. With a positive subtotal,
                            // IvaCancelado and TotalCancelado keep their defaults.
                            if (resultado.SubtotalCancelado < 0)
                            {
                                resultado.IvaCancelado = resultado.Iva;
                                resultado.TotalCancelado = (resultado.SubtotalCancelado + resultado.Iva) * (-1);
                            }
                        }
                        // FechaComprobante is set only when column 24 is present. Otherwise it
                        // keeps whatever default ResultadoConsulta gives it.
                        if (((object[])arrayList[i])[24] != null)
                            resultado.FechaComprobante = (DateTime)((object[])arrayList[i])[24];
                        // Column 25 must not be null, because ToString() is called on it directly.
                        resultado.ConceptoClave = ((object[])arrayList[i])[25].ToString();
                        lista.Add(resultado);
                    }
                    else if (idModuloGenerar == 3) //Depositos
                    {
                        // Module 3 reads 21 columns with strict parsing. Only columns 13, 14 and
                        // 16 tolerate null: 13 and 14 through Convert, and 16 through the explicit
                        // check.
                        resultado.IdEmpresa = int.Parse(((object[])arrayList[i])[0].ToString());
                        resultado.Empresa = int.Parse(((object[])arrayList[i])[1].ToString());
                        resultado.EmpresaNombre = ((object[])arrayList[i])[2].ToString();
                        resultado.IdSucursal = int.Parse(((object[])arrayList[i])[3].ToString());
                        resultado.Sucursal = int.Parse(((object[])arrayList[i])[4].ToString());
                        resultado.SucursalNombre = ((object[])arrayList[i])[5].ToString();
                        // The subtotal, IVA and exchange rate are read into locals and combined
                        // into one converted total, and none of the three is stored on the record
                        // by itself.
                        var subtotal = decimal.Parse(((object[])arrayList[i])[6].ToString());
                        var iva = decimal.Parse(((object[])arrayList[i])[7].ToString());
                        var tc = decimal.Parse(((object[])arrayList[i])[8].ToString());
                        // Total is (subtotal + iva) * tc. For example, 100 + 16 at a rate of 17.5
                        // gives 116 * 17.5 = 2030. A rate of 0 gives a total of 0.
                        resultado.Total = (subtotal + iva) * tc;
                        resultado.TipoComprobante = Convert.ToInt32(((object[])arrayList[i])[9].ToString());
                        resultado.TipoComprobanteNombre = ((object[])arrayList[i])[10].ToString();
                        resultado.Serie = ((object[])arrayList[i])[11].ToString();
                        resultado.Folio = Convert.ToInt32(((object[])arrayList[i])[12].ToString());
                        resultado.Estado = Convert.ToBoolean(((object[])arrayList[i])[13]);
                        resultado.FechaEmision = Convert.ToDateTime(((object[])arrayList[i])[14]);
                        resultado.ImporteAbono = Convert.ToDecimal(((object[])arrayList[i])[15].ToString());
                        // FechaCancelacion stays unset for active deposits and is filled only when
                        // column 16 has a value.
                        if (((object[])arrayList[i])[16] != null)
                            resultado.FechaCancelacion = Convert.ToDateTime(((object[])arrayList[i])[16]);
                        // IdCategoria is parsed from text, so a null column 17 throws.
                        resultado.IdCategoria = Convert.ToInt32(((object[])arrayList[i])[17].ToString());
                        resultado.CodigoContableSucursal = ((object[])arrayList[i])[18].ToString();
                        resultado.SucursalCentroCosto = ((object[])arrayList[i])[19].ToString();
                        resultado.CodigoContableCategoria = ((object[])arrayList[i])[20].ToString();
                        lista.Add(resultado);
                    }
                    else if (idModuloGenerar == 4) //Compras 
                    {
                        // Module 4 uses the Obt helpers for columns 0 to 30, except TipoCambio,
                        // which uses Convert.ToDecimal (null gives 0).
                        resultado.IdEmpresa = ObtInt(row[0]);
                        resultado.Empresa = ObtInt(row[1]);
                        resultado.EmpresaNombre = ObtStr(row[2]);
                        resultado.IdSucursal = ObtInt(row[3]);
                        resultado.Sucursal = ObtInt(row[4]);
                        resultado.SucursalNombre = ObtStr(row[5]);
                        resultado.Subtotal = ObtDec(row[6], true);
                        resultado.Iva = ObtDec(row[7], true);
                        resultado.Total = ObtDec(row[8], true);
                        resultado.TipoComprobante = ObtInt(row[9]);
                        resultado.TipoComprobanteNombre = ObtStr(row[10]);
                        resultado.Serie = ObtStr(row[11]);
                        resultado.Folio = ObtInt(row[12]);
                        resultado.Estado = ObtBool(row[13]);
                        resultado.CuentaCompra = ObtInt(row[14]);
                        resultado.FechaEmision = ObtDat(row[15]);
                        resultado.IdVenta = ObtInt64(row[16]);
                        resultado.NombreClienteProveedor = ObtStr(row[17]);

                        resultado.FacturaProveedor = ObtStr(row[18]);
                        resultado.CodigoContable = ObtStr(row[19]);
                        resultado.TipoCambio = Convert.ToDecimal(row[20]);
                        resultado.TotalIVaRetenido = ObtDec(row[21], true);
                        resultado.TotalISRRetenido = ObtDec(row[22], true);
                        resultado.SubTotalParaIva = ObtDec(row[23], true);
                        resultado.RFC = ObtStr(row[24]);
                        resultado.FormaPago = ObtStr(row[25]);
                        resultado.MetodoPago = ObtStr(row[26]);
                        resultado.CodigoContableSucursal = ObtStr(row[27]);
                        // Each purchase row appends exactly one entry to _idCompras: the text of
                        // column 28, or "0" when it is empty. The list therefore grows by the row
                        // count of this call and keeps the rows' order.
                        if (!string.IsNullOrEmpty(ObtStr(row[28])))
                            _idCompras.Add(ObtStr(row[28]));
                        else
                            _idCompras.Add("0");
                        // Columns 29 and 30 carry the supplier's id and key, stored in the shared
                        // ClienteProveedor fields.
                        resultado.IdClienteProveedor = ObtInt(row[29]);
                        resultado.ClaveClienteProveedor = ObtInt(row[30]);
                        lista.Add(resultado);
                    }
                    else if (idModuloGenerar == 5) //Nota de Cargos
                    {
                        // Module 5 reads 26 columns with strict parsing. A null in any column read
                        // through ToString() or Parse throws. Column 10 goes through
                        // Convert.ToDateTime, so a null there gives DateTime.MinValue instead.
                        resultado.IdEmpresa = int.Parse(((object[])arrayList[i])[0].ToString());
                        resultado.Empresa = int.Parse(((object[])arrayList[i])[1].ToString());
                        resultado.EmpresaNombre = ((object[])arrayList[i])[2].ToString();
                        resultado.IdSucursal = int.Parse(((object[])arrayList[i])[3].ToString());
                        resultado.Sucursal = int.Parse(((object[])arrayList[i])[4].ToString());
                        resultado.SucursalNombre = ((object[])arrayList[i])[5].ToString();
                        resultado.Total = decimal.Parse(((object[])arrayList[i])[6].ToString());
                        resultado.Serie = ((object[])arrayList[i])[7].ToString();
                        resultado.Folio = Convert.ToInt32(((object[])arrayList[i])[8].ToString());
                        resultado.CuentaVenta = Convert.ToInt32(((object[])arrayList[i])[9].ToString());
                        resultado.FechaEmision = Convert.ToDateTime(((object[])arrayList[i])[10]);
                        resultado.ImporteAbono = Convert.ToDecimal(((object[])arrayList[i])[11].ToString());
                        resultado.IdBanco = Convert.ToInt32(((object[])arrayList[i])[12].ToString());
                        resultado.RFC = ((object[])arrayList[i])[13].ToString();
                        resultado.CodigoContable = ((object[])arrayList[i])[14].ToString();
                        // Subtotal and IVA sit after the total and account columns here (15 and
                        // 16), unlike module 2, where they are columns 6 and 7.
                        resultado.Subtotal = Convert.ToDecimal(((object[])arrayList[i])[15].ToString());
                        resultado.Iva = Convert.ToDecimal(((object[])arrayList[i])[16].ToString());
                        resultado.TipoCambio = Convert.ToDecimal(((object[])arrayList[i])[17].ToString());
                        // The purchase id comes from column 18 as text parsed to long.
                        resultado.IdCompra = Convert.ToInt64(((object[])arrayList[i])[18].ToString());
                        resultado.CodigoContableTesoreria = ((object[])arrayList[i])[19].ToString();
                        resultado.FormaPago = ((object[])arrayList[i])[20].ToString();
                        resultado.TipoMoneda = ((object[])arrayList[i])[21].ToString();
                        resultado.TipoMonedaComprobante = ((object[])arrayList[i])[22].ToString();
                        // The receipt's own currency and exchange rate (columns 22 and 23) are
                        // kept apart from the payment's currency and rate (columns 21 and 17).
                        resultado.TipoCambioComprobante = Convert.ToDecimal(((object[])arrayList[i])[23].ToString());
                        resultado.TipoComprobante = Convert.ToInt32(((object[])arrayList[i])[24].ToString());
                        resultado.FacturaProveedor = ((object[])arrayList[i])[25].ToString();
                        lista.Add(resultado);

                    }
                    else if (idModuloGenerar == 6) //Cheques de bombeo
                    {
                        // Module 6 puts the company key in column 0 and the company id in column
                        // 1, the reverse of the order most other modules use.
                        resultado.Empresa = int.Parse(((object[])arrayList[i])[0].ToString());
                        resultado.IdEmpresa = int.Parse(((object[])arrayList[i])[1].ToString());
                        resultado.Sucursal = int.Parse(((object[])arrayList[i])[2].ToString());
                        // Total is rounded to two decimals by formatting and re-parsing. A null
                        // column becomes "0", and 12.344 becomes "12.34" and then 12.34. Decimal
                        // formatting rounds a midpoint away from zero, so 12.345 gives 12.35. Both
                        // steps use the current culture, so they agree with each other.
                        resultado.Total = decimal.Parse(decimal.Parse(((object[])arrayList[i])[3] == null ? "0" : ((object[])arrayList[i])[3].ToString()).ToString("0.00"));
                        resultado.NombreBanco = ((object[])arrayList[i])[4].ToString();
                        resultado.CodigoContableTesoreria = ((object[])arrayList[i])[5].ToString();
                        resultado.CuentaBanco = ((object[])arrayList[i])[6].ToString();
                        // The direct cast needs a boxed DateTime. A null column 7 throws
                        // NullReferenceException.
                        resultado.FechaEmision = (DateTime)((object[])arrayList[i])[7];
                        resultado.ConceptoClave = ((object[])arrayList[i])[8].ToString();
                        // Unboxing needs column 9 to be a boxed decimal exactly. Any other numeric
                        // type throws InvalidCastException.
                        resultado.TipoCambio = ((decimal)((object[])arrayList[i])[9]);
                        resultado.TipoMoneda = ((object[])arrayList[i])[10].ToString();
                        // IdBanco is assigned only for a non-null, positive boxed int. Zero or
                        // negative ids leave the default in place.
                        if (((object[])arrayList[i])[11] != null)
                            if ((int)((object[])arrayList[i])[11] > 0)
                                resultado.IdBanco = (int)((object[])arrayList[i])[11];
                        // Subtotal and IVA use the same null-to-zero, two-decimal rounding as
                        // Total.
                        resultado.Subtotal = decimal.Parse(decimal.Parse(((object[])arrayList[i])[12] == null ? "0" : ((object[])arrayList[i])[12].ToString()).ToString("0.00"));
                        resultado.Iva = decimal.Parse(decimal.Parse(((object[])arrayList[i])[13] == null ? "0" : ((object[])arrayList[i])[13].ToString()).ToString("0.00"));
                        resultado.CodigoContable = ((object[])arrayList[i])[14].ToString();
                        resultado.IdSucursal = int.Parse(((object[])arrayList[i])[15].ToString());
                        resultado.Referencia = ((object[])arrayList[i])[16].ToString();
                        resultado.CodigoContableTesoreria2 = ((object[])arrayList[i])[17].ToString();
                        // Column 18 is read through ObtInt while the rest of this branch parses
                        // directly.
                        resultado.Folio = ObtInt(row[18]);
                        lista.Add(resultado);
                    }
                    else if (idModuloGenerar == 10) //Aplicacion de Cobros
                    {
                        // Module 10 reads columns 0 to 46 and also feeds two shared lists. A null
                        // in any column parsed from ToString() aborts the call.
                        resultado.IdEmpresa = int.Parse(((object[])arrayList[i])[0].ToString());
                        resultado.Empresa = int.Parse(((object[])arrayList[i])[1].ToString());
                        resultado.EmpresaNombre = ((object[])arrayList[i])[2].ToString();
                        resultado.IdSucursal = int.Parse(((object[])arrayList[i])[3].ToString());
                        resultado.Sucursal = int.Parse(((object[])arrayList[i])[4].ToString());
                        resultado.SucursalNombre = ((object[])arrayList[i])[5].ToString();
                        resultado.Total = decimal.Parse(((object[])arrayList[i])[6].ToString());
                        resultado.Serie = ((object[])arrayList[i])[7].ToString();
                        resultado.Folio = Convert.ToInt32(((object[])arrayList[i])[8].ToString());
                        resultado.CuentaVenta = Convert.ToInt32(((object[])arrayList[i])[9].ToString());
                        resultado.FechaEmision = Convert.ToDateTime(((object[])arrayList[i])[10]);
                        resultado.ImporteAbono = Convert.ToDecimal(((object[])arrayList[i])[11].ToString());
                        resultado.Diferencia = Convert.ToDecimal(((object[])arrayList[i])[12].ToString());
                        resultado.IdBanco = Convert.ToInt32(((object[])arrayList[i])[13].ToString());
                        resultado.IdCuentaBancaria = Convert.ToInt32(((object[])arrayList[i])[14].ToString());
                        resultado.FolioPago = Convert.ToInt32(((object[])arrayList[i])[15].ToString());
                        resultado.FormaPago = ((object[])arrayList[i])[16].ToString();
                        resultado.CodigoContable = ((object[])arrayList[i])[17].ToString();
                        resultado.Subtotal = Convert.ToDecimal(((object[])arrayList[i])[18].ToString());
                        resultado.Iva = Convert.ToDecimal(((object[])arrayList[i])[19].ToString());
                        resultado.TipoCambio = Convert.ToDecimal(((object[])arrayList[i])[20].ToString());
                        // The sale id is parsed before the shared lists are updated, because both
                        // of them use it.
                        resultado.IdVenta = Convert.ToInt64(((object[])arrayList[i])[21].ToString());
                        _idVentas.Add(resultado.IdVenta.ToString());
                        // Each row records what was paid against one sale: subtotal, IVA and total
                        // paid, plus the invoice total from column 37. Module 23 later uses these
                        // entries to prorate sale amounts, so a module 10 call has to come first
                        // on this instance for that proration to happen.
                        _pagosFacturas.Add(new PagosFacturas()
                        {
                            IdVenta = resultado.IdVenta,
                            SubtotalAbonado = resultado.Subtotal,
                            IVAAbonado = resultado.Iva,
                            TotalAbonado = resultado.Total,
                            TotalFactura = Convert.ToDecimal(((object[])arrayList[i])[37].ToString())
                        });
                        resultado.IdVentaAfecta = Convert.ToInt64(((object[])arrayList[i])[22].ToString());
                        resultado.CodigoContableTesoreria = ((object[])arrayList[i])[23].ToString();
                        resultado.TipoCambioComprobante = Convert.ToDecimal(((object[])arrayList[i])[24].ToString());
                        resultado.TipoMonedaComprobante = ((object[])arrayList[i])[25].ToString();
                        resultado.TipoMoneda = ((object[])arrayList[i])[26].ToString();
                        // The bank application date is kept as text in day/month/year form, for
                        // example "05/03/2024". It is an empty string when the column is null.
                        resultado.FechaAplicacionBanco = ((object[])arrayList[i])[27] == null ? "" : Convert.ToDateTime(((object[])arrayList[i])[27]).ToString("dd/MM/yyyy");
                        resultado.CodigoContableSucursal = ((object[])arrayList[i])[28].ToString();
                        resultado.CodigoContableCuentaBancaria = ((object[])arrayList[i])[29].ToString();
                        resultado.CuentaBanco = ((object[])arrayList[i])[30].ToString();
                        resultado.NombreClienteProveedor = ((object[])arrayList[i])[31].ToString();
                        resultado.TotalIVaRetenido = Convert.ToDecimal(((object[])arrayList[i])[32].ToString());
                        // A folio of 0 in column 15 falls back to the folio in column 33. A
                        // non-zero value is kept.
                        if (resultado.FolioPago == 0)
                            resultado.FolioPago = ObtInt(row[33]);
                        resultado.CodigoContableChequera = ObtStr(row[34]);
                        resultado.CodigoContable2 = ObtStr(row[35]);
                        resultado.CodigoContable3 = ObtStr(row[36]);
                        resultado.CodigoContable4 = ObtStr(row[38]);
                        resultado.CodigoContable5 = ObtStr(row[39]);
                        resultado.CodigoContable6 = ObtStr(row[40]);
                        resultado.CodigoContable7 = ObtStr(row[41]);
                        resultado.CodigoContable8 = ObtStr(row[42]);
                        resultado.CodigoContable9 = ObtStr(row[43]);
                        resultado.IdMovimientoDetalle = ObtInt64(row[44]);
                        resultado.MetodoPagoClave = ObtInt(row[45]);
                        resultado.MetodoPagoNombre = ObtStr(row[46]);
                        lista.Add(resultado);
                    }
                    else if (idModuloGenerar == 11) //Depositos de Cobros
                    {
                        // Module 11 reads 13 columns with strict parsing. The sale id comes from
                        // column 11 and the bank terminal text from column 12.
                        resultado.IdEmpresa = int.Parse(((object[])arrayList[i])[0].ToString());
                        resultado.Empresa = int.Parse(((object[])arrayList[i])[1].ToString());
                        resultado.EmpresaNombre = ((object[])arrayList[i])[2].ToString();
                        resultado.IdSucursal = int.Parse(((object[])arrayList[i])[3].ToString());
                        resultado.Sucursal = int.Parse(((object[])arrayList[i])[4].ToString());
                        resultado.SucursalNombre = ((object[])arrayList[i])[5].ToString();
                        resultado.Total = decimal.Parse(((object[])arrayList[i])[6].ToString());
                        resultado.FechaEmision = Convert.ToDateTime(((object[])arrayList[i])[7]);
                        resultado.ImporteAbono = Convert.ToDecimal(((object[])arrayList[i])[8].ToString());
                        resultado.IdBanco = Convert.ToInt32(((object[])arrayList[i])[9].ToString());
                        resultado.IdCuentaBancaria = Convert.ToInt32(((object[])arrayList[i])[10].ToString());
                        resultado.IdVenta = Convert.ToInt64(((object[])arrayList[i])[11].ToString());
                        resultado.TerminalBancaria = ((object[])arrayList[i])[12].ToString();
                        lista.Add(resultado);
                    }
                    else if (idModuloGenerar == 12) //Movimiento Inventario
                    {
                        // Module 12 reads up to column 38. Columns 36 and 38 are read, but column
                        // 37 is not.
                        resultado.IdEmpresa = int.Parse(((object[])arrayList[i])[0].ToString());
                        resultado.Empresa = int.Parse(((object[])arrayList[i])[1].ToString());
                        resultado.EmpresaNombre = ((object[])arrayList[i])[2].ToString();
                        resultado.IdSucursal = int.Parse(((object[])arrayList[i])[3].ToString());
                        resultado.Sucursal = int.Parse(((object[])arrayList[i])[4].ToString());
                        resultado.SucursalNombre = ((object[])arrayList[i])[5].ToString();
                        resultado.Total = decimal.Parse(((object[])arrayList[i])[6].ToString());
                        resultado.Serie = ((object[])arrayList[i])[7].ToString();
                        resultado.Folio = Convert.ToInt32(((object[])arrayList[i])[8].ToString());
                        // Status is true only when column 9 is null. Any value there, such as a
                        // cancellation date, makes it false.
                        resultado.Estado = ((object[])arrayList[i])[9] == null ? true : false;
                        resultado.FechaEmision = Convert.ToDateTime(((object[])arrayList[i])[10]);
                        resultado.ImporteAbono = Convert.ToDecimal(((object[])arrayList[i])[11].ToString());
                        // The else branch writes null explicitly, so FechaCancelacion is always
                        // set for inventory rows.
                        if (((object[])arrayList[i])[12] != null)
                            resultado.FechaCancelacion = Convert.ToDateTime(((object[])arrayList[i])[12]);
                        else
                            resultado.FechaCancelacion = null;
                        resultado.IdCategoria = Convert.ToInt32(((object[])arrayList[i])[13].ToString());
                        resultado.CodigoContableOrigen = ((object[])arrayList[i])[14].ToString();
                        resultado.CodigoContableDestino = ((object[])arrayList[i])[15].ToString();
                        resultado.ObservacionesDestino = ((object[])arrayList[i])[16].ToString();
                        resultado.CodigoContableSucursal = ((object[])arrayList[i])[17].ToString();
                        // Cantidad is stored as formatted text with group separators and two
                        // decimals, for example 1234.5 becomes "1,234.50" under a culture that
                        // uses commas for grouping.
                        resultado.Cantidad = Convert.ToDecimal(((object[])arrayList[i])[18].ToString()).ToString("#,##0.00");
                        resultado.NombreArticulo = ((object[])arrayList[i])[19].ToString();
                        resultado.Referencia = ((object[])arrayList[i])[20].ToString();
                        resultado.NumeroMovimiento = ((object[])arrayList[i])[21].ToString();
                        resultado.CodigoContableCategoria = ((object[])arrayList[i])[22].ToString();
                        resultado.OtraSucursal = Convert.ToInt32(((object[])arrayList[i])[23].ToString());
                        resultado.CodigoContableOtraSucursal = ((object[])arrayList[i])[24].ToString();
                        resultado.ClaveArticulo = ((object[])arrayList[i])[25].ToString();
                        resultado.CodigoContable = ((object[])arrayList[i])[26].ToString();
                        resultado.CodigoContableInventario = ((object[])arrayList[i])[27].ToString();
                        resultado.CodigoContableConcepto = ((object[])arrayList[i])[28].ToString();
                        resultado.SucursalCentroCosto = ((object[])arrayList[i])[29].ToString();
                        resultado.CentroCosto = ((object[])arrayList[i])[30].ToString();
                        resultado.CentroCostoOrigen = ((object[])arrayList[i])[31].ToString();
                        resultado.CentroCostoDestino = ((object[])arrayList[i])[32].ToString();
                        resultado.CodigoContableActividad = ((object[])arrayList[i])[33].ToString();
                        resultado.CentroCostoActividad = ((object[])arrayList[i])[34].ToString();
                        resultado.CodigoContableTipoArticulo = ((object[])arrayList[i])[35].ToString();
                        resultado.CodigoContableArticulo = ((object[])arrayList[i])[26].ToString();
                        resultado.ConceptoClave = ((object[])arrayList[i])[36].ToString();
                        resultado.CuentaCompraCodigoContable = ((object[])arrayList[i])[38].ToString();
                        // Only the concept keys "70" and "170" are copied into TipoComprobante as
                        // numbers. Any other key leaves TipoComprobante at its default.
                        if (resultado.ConceptoClave == "70" || resultado.ConceptoClave == "170")
                        {
                            resultado.TipoComprobante = int.Parse(resultado.ConceptoClave);
                        }
                        lista.Add(resultado);

                    }
                    else if (idModuloGenerar == 13) ////Gastos
                    {
                        // Module 13 reads columns up to 51 through the Obt helpers. Columns 11, 43
                        // and 50 are not read. Like module 6, it puts the company key in column 0
                        // and the id in column 1.
                        resultado.Empresa = ObtInt(row[0]);
                        resultado.IdEmpresa = ObtInt(row[1]);
                        resultado.Sucursal = ObtInt(row[2]);
                        resultado.Subtotal = ObtDec(row[3], true);
                        resultado.Iva = ObtDec(row[4], true);
                        resultado.Total = ObtDec(row[5], true);
                        resultado.TipoComprobante = ObtInt(row[6]);
                        resultado.TipoComprobanteNombre = ObtStr(row[7]);
                        resultado.Serie = ObtStr(row[8]);
                        resultado.Folio = ObtInt64(row[9]);
                        // Status is true when column 10 is null and false otherwise.
                        resultado.Estado = row[10] == null ? true : false;
                        resultado.FechaEmision = ObtDat(row[12]);
                        resultado.IdVenta = ObtInt64(row[13]);
                        resultado.NombreClienteProveedor = ObtStr(row[14]);
                        resultado.FacturaProveedor = ObtStr(row[15]);
                        resultado.CodigoContable = ObtStr(row[16]);
                        resultado.CodigoContableDestino = ObtStr(row[17]);
                        resultado.TipoCambio = Convert.ToDecimal(row[18]);
                        resultado.NombreArticulo = ObtStr(row[19]);
                        resultado.FechaVencimiento = row[20] == null ? resultado.FechaEmision : ObtDat(row[20]);
                        resultado.TotalIVaRetenido = ObtDec(row[21], true);
                        resultado.TotalISRRetenido = ObtDec(row[22], true);
                        resultado.CodigoContableGasto = ObtStr(row[23]);
                        resultado.CentroCosto = ObtStr(row[24]);
                        resultado.TipoMoneda = ObtStr(row[25]);
                        resultado.IEPS = ObtDec(row[26], true);
                        resultado.IdSucursal = ObtInt(row[27]);
                        resultado.SubTotalParaIva = ObtDec(row[28], true);
                        resultado.RFC = ObtStr(row[29]);
                        resultado.CodigoContableInventario = ObtStr(row[30]);
                        resultado.FormaPago = ObtStr(row[31]);
                        resultado.MetodoPago = ObtStr(row[32]);
                        resultado.CuentaCompra = ObtInt(row[33]);
                        resultado.SubTotalParaIvaAntesDescuentoRenglon = ObtDec(row[34], true);
                        resultado.CodigoContableArticulo = ObtStr(row[35]);
                        resultado.CantidadArticulo = ObtDec(row[36], true);
                        // Like module 4, each row appends one entry to _idCompras: column 37, or
                        // "0" when it is empty.
                        if (!string.IsNullOrEmpty(ObtStr(row[37])))
                            _idCompras.Add(ObtStr(row[37]));
                        else
                            _idCompras.Add("0");
                        resultado.CodigoContableSucursal = ObtStr(row[38]);
                        resultado.IdClienteProveedor = ObtInt(row[39]);
                        resultado.ClaveClienteProveedor = ObtInt(row[40]);
                        // The item account code falls back to column 41 only when column 35 gave
                        // an empty string or null.
                        if (string.IsNullOrEmpty(resultado.CodigoContableArticulo))
                            resultado.CodigoContableArticulo = ObtStr(row[41]);
                        resultado.IdCategoria = ObtInt(row[42]);
                        resultado.VehiculoClave = ObtInt(row[44]);
                        resultado.VehiculoNombre = ObtStr(row[45]);
                        resultado.CodigoContableVehiculo = ObtStr(row[46]);
                        resultado.VehiculoCentroCosto = ObtStr(row[47]);
                        resultado.PorcentajeProntoPago = ObtDec(row[48], true);
                        resultado.NotaCreditoNumero = ObtStr(row[49]);
                        resultado.CentroCostoOrigenDestino = ObtStr(row[51]);
                        // Runs one scalar query per row on the shared transaction. It takes the
                        // due date of the first payment row for the purchase document and falls
                        // back to the document's fechaEmision when there is none. The id is
                        // concatenated into the SQL text, and a null scalar result becomes
                        // DateTime.MinValue through Convert.ToDateTime.
                        resultado.FechaVencimiento = Convert.ToDateTime(_servicios.ExecuteScalar(transaction, "select ISNULL((select top 1 vencimiento from tblDocumentosComprasEmitidosPagos with(NOLOCK) where idDocumentoCompraEmitido = " + resultado.IdVenta.ToString() + "),(select fechaEmision from tblDocumentosComprasEmitidos with(NOLOCK) where id = " + resultado.IdVenta.ToString() + "))"));
                        lista.Add(resultado);
                    }
                    else if (idModuloGenerar == 14) ////Cheques
                    {
                        // Module 14 reads columns 0 to 55. Amounts use the null-to-zero,
                        // two-decimal rounding, and exchange rates use direct decimal unboxing.
                        // The company id comes late, from column 45.
                        resultado.Empresa = int.Parse(((object[])arrayList[i])[0].ToString());
                        resultado.Sucursal = int.Parse(((object[])arrayList[i])[1].ToString());
                        resultado.Subtotal = decimal.Parse(decimal.Parse(((object[])arrayList[i])[2] == null ? "0" : ((object[])arrayList[i])[2].ToString()).ToString("0.00"));
                        resultado.Iva = decimal.Parse(decimal.Parse(((object[])arrayList[i])[3] == null ? "0" : ((object[])arrayList[i])[3].ToString()).ToString("0.00"));
                        resultado.Total = decimal.Parse(decimal.Parse(((object[])arrayList[i])[4] == null ? "0" : ((object[])arrayList[i])[4].ToString()).ToString("0.00"));
                        resultado.TipoComprobante = int.Parse(((object[])arrayList[i])[5].ToString());
                        resultado.Serie = ((object[])arrayList[i])[6].ToString();
                        resultado.Folio = int.Parse(((object[])arrayList[i])[7].ToString());
                        resultado.TipoCambio = ((decimal)((object[])arrayList[i])[8]);
                        resultado.TipoCambioComprobante = ((decimal)((object[])arrayList[i])[9]);
                        resultado.CuentaBanco = ((object[])arrayList[i])[10].ToString();
                        resultado.CodigoContableTesoreria = ((object[])arrayList[i])[11].ToString();
                        resultado.FechaEmision = (DateTime)((object[])arrayList[i])[12];
                        resultado.CodigoContable = ((object[])arrayList[i])[13].ToString();
                        // A nullable cast, so a null column 14 gives a null FechaCancelacion
                        // instead of throwing.
                        resultado.FechaCancelacion = (DateTime?)((object[])arrayList[i])[14];
                        resultado.FacturaProveedor = ((object[])arrayList[i])[15].ToString();
                        resultado.NombreBeneficiario = ((object[])arrayList[i])[16].ToString();
                        resultado.TipoMoneda = ((object[])arrayList[i])[17].ToString();
                        resultado.TipoMonedaComprobante = (row[55]).ToString();
                        resultado.TotalCheque = decimal.Parse(decimal.Parse(((object[])arrayList[i])[19] == null ? "0" : ((object[])arrayList[i])[19].ToString()).ToString("0.00"));
                        resultado.SubTotalAnticipo = decimal.Parse(decimal.Parse(((object[])arrayList[i])[20] == null ? "0" : ((object[])arrayList[i])[20].ToString()).ToString("0.00"));
                        resultado.IdSucursal = int.Parse(((object[])arrayList[i])[21].ToString());
                        // CuentaBanco is written from column 10 and again from column 22, and the
                        // column 22 value is the one kept.
                        resultado.CuentaBanco = ((object[])arrayList[i])[22].ToString();
                        resultado.idMonedaSAT = int.Parse(((object[])arrayList[i])[23].ToString());
                        resultado.idBancoSAT = int.Parse(((object[])arrayList[i])[24].ToString());
                        resultado.NumeroCheque = int.Parse(((object[])arrayList[i])[25].ToString());
                        resultado.RFC = ((object[])arrayList[i])[26].ToString();
                        resultado.NombreClienteProveedor = ((object[])arrayList[i])[27].ToString();
                        resultado.CodigoContableSucursal = ((object[])arrayList[i])[28].ToString();
                        if (((object[])arrayList[i])[29] != null) //FechaComprobante
                            resultado.FechaComprobante = Convert.ToDateTime(((object[])arrayList[i])[29]);
                        // Convert.ToDecimal turns null tax columns into 0 here, unlike the strict
                        // decimal.Parse used elsewhere.
                        resultado.SubTotalParaIva = Convert.ToDecimal(((object[])arrayList[i])[30]);
                        resultado.IVAGravado = Convert.ToDecimal(((object[])arrayList[i])[31]);
                        resultado.IVARetenido = Convert.ToDecimal(((object[])arrayList[i])[32]);
                        resultado.TotalIVaRetenido = resultado.IVARetenido;
                        resultado.ISRetenido = Convert.ToDecimal(((object[])arrayList[i])[33]);
                        resultado.SubTotalParaTasaCero = Convert.ToDecimal(((object[])arrayList[i])[34]);
                        resultado.SubTotalParaExcento = Convert.ToDecimal(((object[])arrayList[i])[35]);
                        resultado.IdClienteProveedor = Convert.ToInt32(((object[])arrayList[i])[36]);
                        resultado.ClaveClienteProveedor = Convert.ToInt32(((object[])arrayList[i])[37]);
                        resultado.IdCompra = Convert.ToInt64(((object[])arrayList[i])[38]);
                        // IdVenta mirrors the purchase id, so code that keys on IdVenta also works
                        // for cheque rows.
                        resultado.IdVenta = resultado.IdCompra;
                        resultado.CodigoContableTesoreria2 = ObtStr(row[39]);
                        resultado.CodigoContable2 = ObtStr(row[40]);
                        resultado.CodigoContable3 = ObtStr(row[41]);
                        resultado.Diferencia = ObtDec(row[42], true);
                        // Column 43 replaces the supplier invoice from column 15 only when it is
                        // non-empty and different. Otherwise the column 15 value stays.
                        string facProv = ObtStr(row[43]);
                        if (!string.IsNullOrEmpty(facProv))
                            if (facProv != resultado.FacturaProveedor)
                                resultado.FacturaProveedor = facProv;
                        resultado.UUID = ObtStr(row[44]);
                        resultado.IdEmpresa = ObtInt(row[45]);
                        resultado.SubTotalParaIvaAntesDescuentoRenglon = ObtDec(row[46], true);
                        resultado.CodigoContableTipoCheque = ObtStr(row[47]);
                        resultado.CentroCostoTipoCheque = ObtStr(row[48]);
                        resultado.CodigoContable3 = ObtStr(row[49]);
                        resultado.CodigoContable4 = ObtStr(row[50]);
                        resultado.CodigoContable5 = ObtStr(row[51]);
                        resultado.CodigoContable6 = ObtStr(row[52]);
                        resultado.CodigoContable7 = ObtStr(row[53]);
                        resultado.CodigoContable8 = ObtStr(row[54]);
                        resultado.CodigoContable9 = ObtStr(row[55]);
                        // Reads the RFC of the first row of tblEmpresas, or an empty string when
                        // there is none. The comparison is done on the upper-cased value.
                        string rfcEmpresa = _servicios.ExecuteScalar(transaction, "select isnull((select top 1 emp.rfc from tblEmpresas emp with(NOLOCK)),'')").ToString();
                        if (rfcEmpresa.ToUpper() == "ALA001011181")
                        {
                            // For the matching RFC, this reads impMonedaExtranjera from the first
                            // credit-side ('A') CXP detail of the purchase, or 0.
                            decimal tcComprobante = Convert.ToDecimal(_servicios.ExecuteScalar(transaction, @"select isnull((select top 1 md.impMonedaExtranjera from tblMovimientosCXPDetalle md with(NOLOCK) where md.idCompra = " + resultado.IdCompra + " and md.cargoAbono='A'),0)"));
                            // A zero result keeps the rate read from column 9, so only a non-zero
                            // amount replaces TipoCambioComprobante.
                            if (tcComprobante != 0)
                            {
                                resultado.TipoCambioComprobante = tcComprobante;
                            }
                        }
                        lista.Add(resultado);
                    }
                    else if (idModuloGenerar == 15 ////Comprobante de Gastos
                        || idModuloGenerar == 16 ////Caja Chica
                        || idModuloGenerar == 17 ////Caja Chica Cargos
                        || idModuloGenerar == 21 ////Comprobante de Gastos - Por Acreedor
                        )
                    {
                        // Modules 15, 16, 17 and 21 share columns 0 to 25. After that, 15 and 21
                        // read expense category and creditor columns, while 16 and 17 read
                        // subtype, vehicle and cheque columns. Amounts use the null-to-zero,
                        // two-decimal rounding.
                        resultado.Empresa = int.Parse(((object[])arrayList[i])[0].ToString());
                        resultado.Sucursal = int.Parse(((object[])arrayList[i])[1].ToString());
                        resultado.Subtotal = decimal.Parse(decimal.Parse(((object[])arrayList[i])[2] == null ? "0" : ((object[])arrayList[i])[2].ToString()).ToString("0.00"));
                        resultado.Iva = decimal.Parse(decimal.Parse(((object[])arrayList[i])[3] == null ? "0" : ((object[])arrayList[i])[3].ToString()).ToString("0.00"));
                        // Each tax amount is copied into a second field (IVAGravado, IVARetenido,
                        // ISRetenido) so the same values sit in the fields the cheque module also
                        // fills.
                        resultado.IVAGravado = resultado.Iva;
                        resultado.TotalIVaRetenido = decimal.Parse(decimal.Parse(((object[])arrayList[i])[4] == null ? "0" : ((object[])arrayList[i])[4].ToString()).ToString("0.00"));
                        resultado.IVARetenido = resultado.TotalIVaRetenido;
                        resultado.TotalISRRetenido = decimal.Parse(decimal.Parse(((object[])arrayList[i])[5] == null ? "0" : ((object[])arrayList[i])[5].ToString()).ToString("0.00"));
                        resultado.ISRetenido = resultado.TotalISRRetenido;
                        resultado.Total = decimal.Parse(decimal.Parse(((object[])arrayList[i])[6] == null ? "0" : ((object[])arrayList[i])[6].ToString()).ToString("0.00"));
                        resultado.FacturaProveedor = ((object[])arrayList[i])[7].ToString();
                        resultado.TipoComprobante = int.Parse(((object[])arrayList[i])[8].ToString());
                        resultado.TipoComprobanteNombre = ((object[])arrayList[i])[9].ToString();
                        resultado.TipoComprobanteCodigoContable = ((object[])arrayList[i])[10].ToString();
                        resultado.CodigoContableTesoreria = ((object[])arrayList[i])[11].ToString();
                        resultado.CuentaTesoreriaNombre = ((object[])arrayList[i])[12].ToString();
                        resultado.CodigoContableBeneficiario = ((object[])arrayList[i])[13].ToString();
                        resultado.NombreBeneficiario = ((object[])arrayList[i])[14].ToString();
                        resultado.TipoCambio = Convert.ToDecimal(((object[])arrayList[i])[15]);
                        resultado.FechaEmision = (DateTime)((object[])arrayList[i])[16];
                        resultado.TotalCheque = decimal.Parse(decimal.Parse(((object[])arrayList[i])[17] == null ? "0" : ((object[])arrayList[i])[17].ToString()).ToString("0.00"));
                        resultado.TipoMoneda = ((object[])arrayList[i])[18].ToString();
                        resultado.TipoMonedaComprobante = ((object[])arrayList[i])[19].ToString();
                        resultado.IdSucursal = int.Parse(((object[])arrayList[i])[20].ToString());
                        resultado.CodigoContableSucursal = ((object[])arrayList[i])[21].ToString();
                        resultado.CodigoContable = ((object[])arrayList[i])[22].ToString();
                        resultado.NombreClienteProveedor = ((object[])arrayList[i])[23].ToString();
                        resultado.RFC = ((object[])arrayList[i])[24].ToString();
                        resultado.FormaPago = ((object[])arrayList[i])[25].ToString();
                        // Expense receipts, also by creditor, read columns 26 to 48. The mixed
                        // parse and helper reads mean a null in columns 26 to 30 throws, while
                        // later columns go through the Obt helpers.
                        if (idModuloGenerar == 15 || idModuloGenerar == 21)
                        {
                            resultado.CategoriaClave = int.Parse(((object[])arrayList[i])[26].ToString());
                            resultado.CategoriaNombre = ((object[])arrayList[i])[27].ToString();
                            resultado.CodigoContableCategoria = ((object[])arrayList[i])[28].ToString();
                            resultado.SucursalCentroCosto = ((object[])arrayList[i])[29].ToString();
                            resultado.CentroCosto = ((object[])arrayList[i])[30].ToString();
                            resultado.SubTotalParaIva = ObtDec(row[31], true);
                            resultado.SubTotalParaTasaCero = ObtDec(row[32], true);
                            resultado.SubTotalParaExcento = ObtDec(row[33], true);
                            resultado.IdClienteProveedor = ObtInt(row[34]);
                            resultado.ClaveClienteProveedor = ObtInt(row[35]);
                            resultado.IdAcreedor = ObtInt(row[36]);
                            resultado.ClaveAcreedor = ObtInt(row[37]);
                            resultado.NombreAcreedor = ObtStr(row[38]);
                            resultado.RFCAcreedor = ObtStr(row[39]);
                            resultado.CodigoContableAcreedor = ObtStr(row[40]);
                            resultado.Concepto = ObtStr(row[41]);
                            resultado.IdGasto = ObtInt(row[42]);
                            resultado.CodigoContableClase = ObtStr(row[43]);
                            resultado.CentroCostoClase = ObtStr(row[44]);
                            resultado.CentroCostoCategoria = ObtStr(row[45]);
                            resultado.TipoCambioComprobante = ObtDec(row[46], true);
                            resultado.IdTipoGasto = ObtInt(row[47]);
                            resultado.OtrosImpuestos = ObtDec(row[48], true);
                        }
                        // Petty-cash modules read columns 26 to 47. The column 33 cheque number
                        // and column 26 subtype key are parsed strictly, so they must not be null.
                        if (idModuloGenerar == 16 || idModuloGenerar == 17)
                        {

                            resultado.SubTipoClave = int.Parse(((object[])arrayList[i])[26].ToString());
                            resultado.SubTipoNombre = ((object[])arrayList[i])[27].ToString();
                            resultado.CodigoContableSubTipo = ((object[])arrayList[i])[28].ToString();
                            resultado.VehiculoClave = int.Parse(((object[])arrayList[i])[29].ToString());
                            resultado.VehiculoNombre = ((object[])arrayList[i])[30].ToString();
                            resultado.CodigoContableVehiculo = ((object[])arrayList[i])[31].ToString();
                            resultado.Concepto = ((object[])arrayList[i])[32].ToString();
                            resultado.NumeroCheque = int.Parse(((object[])arrayList[i])[33].ToString());
                            if (((object[])arrayList[i])[34] != null) //FechaComprobante
                                resultado.FechaComprobante = Convert.ToDateTime(((object[])arrayList[i])[34]);
                            resultado.SubTotalParaExcento = Convert.ToDecimal(((object[])arrayList[i])[35]);
                            resultado.SubTotalParaTasaCero = Convert.ToDecimal(((object[])arrayList[i])[36]);
                            resultado.IdClienteProveedor = Convert.ToInt32(((object[])arrayList[i])[37]);
                            resultado.ClaveClienteProveedor = Convert.ToInt32(((object[])arrayList[i])[38]);
                            resultado.CentroCosto = ((object[])arrayList[i])[39].ToString();
                            resultado.SucursalCentroCosto = ((object[])arrayList[i])[40].ToString();
                            resultado.IEPS = Convert.ToDecimal(((object[])arrayList[i])[41]);
                            resultado.ImpLocTras = Convert.ToDecimal(((object[])arrayList[i])[42]);
                            resultado.UUID = ObtStr(row[43]);
                            resultado.IdCajaChicaDetalle = ObtInt64(row[44]);
                            resultado.CodigoContableGasto = ObtStr(row[46]);
                            resultado.CodigoContableCajaChica = ObtStr(row[47]);
                            // Column 45 is read after columns 46 and 47, but it is only used by
                            // the check that follows.
                            decimal otrosImpuestos = ObtDec(row[45], true);
                            // When subtotal, exempt and zero-rate amounts together format as
                            // "0.00", for example 0 + 0 + 0.004, Subtotal is replaced by the
                            // amount from column 45. The fields below are then refreshed from the
                            // final values.
                            if ((resultado.Subtotal + resultado.SubTotalParaExcento + resultado.SubTotalParaTasaCero).ToString("0.00") == "0.00")
                                resultado.Subtotal = otrosImpuestos;
                            resultado.SubTotalParaIva = resultado.Subtotal;
                            resultado.IVAGravado = resultado.Iva;
                            resultado.IVARetenido = resultado.TotalIVaRetenido;
                            resultado.ISRetenido = resultado.TotalISRRetenido;
                        }

                        lista.Add(resultado);
                    }
                    else if (idModuloGenerar == 18) ////Cheques - Anticipos
                    {
                        // Module 18 always reads columns 0 to 17. The detailed tax block is read
                        // only when the row is longer.
                        resultado.Empresa = int.Parse(((object[])arrayList[i])[0].ToString());
                        resultado.Sucursal = int.Parse(((object[])arrayList[i])[1].ToString());
                        resultado.TotalCheque = decimal.Parse(decimal.Parse(((object[])arrayList[i])[2] == null ? "0" : ((object[])arrayList[i])[2].ToString()).ToString("0.00"));
                        resultado.SubTotalAnticipo = decimal.Parse(decimal.Parse(((object[])arrayList[i])[3] == null ? "0" : ((object[])arrayList[i])[3].ToString()).ToString("0.00"));
                        resultado.TipoComprobante = int.Parse(((object[])arrayList[i])[4].ToString());
                        resultado.NombreClienteProveedor = ((object[])arrayList[i])[5].ToString();
                        resultado.CuentaBanco = ((object[])arrayList[i])[6].ToString();
                        resultado.CodigoContableTesoreria = ((object[])arrayList[i])[7].ToString();
                        resultado.FechaEmision = (DateTime)((object[])arrayList[i])[8];
                        resultado.CodigoContable = ((object[])arrayList[i])[9].ToString();
                        resultado.FechaCancelacion = (DateTime?)((object[])arrayList[i])[10];
                        resultado.TipoCambio = ((decimal)((object[])arrayList[i])[11]);
                        resultado.TipoMoneda = ((object[])arrayList[i])[12].ToString();
                        resultado.IdSucursal = int.Parse(((object[])arrayList[i])[13].ToString());
                        resultado.NombreBeneficiario = ((object[])arrayList[i])[14].ToString();
                        resultado.CodigoContable2 = ObtStr(row[15]);
                        resultado.CodigoContableSucursal = ObtStr(row[16]);
                        resultado.NumeroCheque = ObtInt(row[17]);
                        // Rows with 20 or more columns fill the tax and document fields. Shorter
                        // rows leave them at their defaults. Column 28 is not read.
                        if (row.Length > 19)
                        {
                            // These are direct unboxing casts, so each of columns 18 to 27 and 29
                            // must hold a boxed decimal, and column 31 a boxed long. A null or
                            // another numeric type throws.
                            resultado.Iva = (decimal)((object[])arrayList[i])[18];
                            resultado.IVAGravado = (decimal)((object[])arrayList[i])[19];
                            resultado.IVARetenido = (decimal)((object[])arrayList[i])[20];
                            resultado.Subtotal = (decimal)((object[])arrayList[i])[21];
                            resultado.SubTotalParaIva = (decimal)((object[])arrayList[i])[22];
                            resultado.SubTotalParaExcento = (decimal)((object[])arrayList[i])[23];
                            resultado.SubTotalParaTasaCero = (decimal)((object[])arrayList[i])[24];
                            resultado.ISRetenido = (decimal)((object[])arrayList[i])[25];
                            resultado.IEPS = (decimal)((object[])arrayList[i])[26];
                            resultado.ImporteAbono = (decimal)((object[])arrayList[i])[29];
                            resultado.Total = (decimal)((object[])arrayList[i])[27];
                            resultado.Serie = ((object[])arrayList[i])[30].ToString();
                            resultado.Folio = (long)((object[])arrayList[i])[31];
                        }
                        lista.Add(resultado);
                    }
                    else if (idModuloGenerar == 19) ////Notas Cargo (Cuentas por Pagar)
                    {
                        // Module 19 reads columns 0 to 47. Column 11 is skipped. Amounts use the
                        // null-to-zero, two-decimal rounding.
                        resultado.Empresa = int.Parse(((object[])arrayList[i])[0].ToString());
                        resultado.IdEmpresa = int.Parse(((object[])arrayList[i])[1].ToString());
                        resultado.Sucursal = int.Parse(((object[])arrayList[i])[2].ToString());
                        resultado.Subtotal = decimal.Parse(decimal.Parse(((object[])arrayList[i])[3] == null ? "0" : ((object[])arrayList[i])[3].ToString()).ToString("0.00"));
                        resultado.Iva = decimal.Parse(decimal.Parse(((object[])arrayList[i])[4] == null ? "0" : ((object[])arrayList[i])[4].ToString()).ToString("0.00"));
                        resultado.Total = decimal.Parse(decimal.Parse(((object[])arrayList[i])[5] == null ? "0" : ((object[])arrayList[i])[5].ToString()).ToString("0.00"));
                        resultado.TipoComprobante = int.Parse(((object[])arrayList[i])[6].ToString());
                        resultado.TipoComprobanteNombre = ((object[])arrayList[i])[7].ToString();
                        // A null serie becomes an empty string, while a null folio in column 9
                        // throws on parse.
                        resultado.Serie = ((object[])arrayList[i])[8] != null ? ((object[])arrayList[i])[8].ToString() : "";
                        resultado.Folio = long.Parse(((object[])arrayList[i])[9].ToString());
                        // Status is true only when column 10 is null.
                        resultado.Estado = ((object[])arrayList[i])[10] == null ? true : false;
                        resultado.FechaEmision = (DateTime)((object[])arrayList[i])[12];
                        resultado.IdVenta = ((long)((object[])arrayList[i])[13]);
                        resultado.NombreClienteProveedor = ((object[])arrayList[i])[14].ToString();
                        resultado.FacturaProveedor = ((object[])arrayList[i])[15].ToString();
                        resultado.CodigoContable = ((object[])arrayList[i])[16].ToString();
                        resultado.CodigoContableCargoExtra = ((object[])arrayList[i])[17].ToString();
                        resultado.TipoCambioComprobante = ((decimal)((object[])arrayList[i])[18]);
                        resultado.NombreArticulo = ((object[])arrayList[i])[19].ToString();
                        // A null due date falls back to the emission date. Otherwise column 20
                        // must be a boxed DateTime.
                        resultado.FechaVencimiento = ((object[])arrayList[i])[20] == null ? resultado.FechaEmision : (DateTime)((object[])arrayList[i])[20];
                        resultado.TotalIVaRetenido = decimal.Parse(decimal.Parse(((object[])arrayList[i])[21] == null ? "0" : ((object[])arrayList[i])[21].ToString()).ToString("0.00"));
                        resultado.TotalISRRetenido = decimal.Parse(decimal.Parse(((object[])arrayList[i])[22] == null ? "0" : ((object[])arrayList[i])[22].ToString()).ToString("0.00"));
                        resultado.CodigoContableGasto = ((object[])arrayList[i])[23].ToString();
                        resultado.CentroCosto = ((object[])arrayList[i])[24].ToString();
                        resultado.TipoMoneda = ((object[])arrayList[i])[25].ToString();
                        resultado.IEPS = decimal.Parse(decimal.Parse(((object[])arrayList[i])[26] == null ? "0" : ((object[])arrayList[i])[26].ToString()).ToString("0.00"));
                        resultado.IdSucursal = int.Parse(((object[])arrayList[i])[27].ToString());
                        resultado.SubTotalParaIva = decimal.Parse(decimal.Parse(((object[])arrayList[i])[28] == null ? "0" : ((object[])arrayList[i])[28].ToString()).ToString("0.00"));
                        resultado.RFC = ((object[])arrayList[i])[29].ToString();
                        resultado.CodigoContableInventario = ((object[])arrayList[i])[30].ToString();
                        resultado.FormaPago = ((object[])arrayList[i])[31].ToString();
                        resultado.MetodoPago = ((object[])arrayList[i])[32].ToString();
                        resultado.CuentaCompra = int.Parse(((object[])arrayList[i])[33].ToString());
                        // Convert.ToBoolean reads column 34. A null gives false, and the text
                        // "True" or "False" also converts.
                        resultado.AplicoCargo = Convert.ToBoolean(((object[])arrayList[i])[34]);
                        resultado.TipoComprobanteCodigoContable = ((object[])arrayList[i])[35].ToString();
                        resultado.TotalCheque = ObtDec(row[36], true);
                        resultado.TipoMonedaComprobante = ObtStr(row[37]);
                        resultado.TipoCambio = Convert.ToDecimal(row[38]);
                        resultado.CodigoContable2 = ObtStr(row[39]);
                        resultado.NombreBeneficiario = ObtStr(row[40]);
                        resultado.CodigoContableSucursal = ObtStr(row[41]);
                        resultado.IdClienteProveedor = ObtInt(row[42]);
                        resultado.ClaveClienteProveedor = ObtInt(row[43]);
                        resultado.CategoriaClave = ObtInt(row[44]);
                        resultado.CategoriaNombre = ObtStr(row[45]);
                        resultado.CodigoContableCategoria = ObtStr(row[46]);
                        resultado.IdCFD = ObtInt64(row[47]);
                        // Runs a scalar query per row on the shared transaction. It returns a
                        // valor from tblDocumentosComprasEmitidosOtros for this document, or an
                        // empty string when there is none.
                        resultado.Otro1 = _servicios.ExecuteScalar(transaction, "select isnull( (select top 1 valor from tblDocumentosComprasEmitidosOtros where idDocumentoCompraEmitido = " + resultado.IdVenta.ToString() + "),'')").ToString();
                        // Same lookup, but ordered by descending id, so it takes the value with
                        // the highest id. With a single matching row, Otro1 and Otro2 are equal.
                        resultado.Otro2 = _servicios.ExecuteScalar(transaction, "select isnull( (select top 1 valor from tblDocumentosComprasEmitidosOtros where idDocumentoCompraEmitido = " + resultado.IdVenta.ToString() + " order by id desc),'')").ToString();
                        lista.Add(resultado);
                    }
                    else if (idModuloGenerar == 20)
                    {
                        // Module 20 uses column 0 only as the key for the payment lookup and does
                        // not store it on the record.
                        var idCajaChicaDetalle = int.Parse(((object[])arrayList[i])[0].ToString());
                        resultado.IdEmpresa = int.Parse(((object[])arrayList[i])[1].ToString());
                        resultado.Empresa = int.Parse(((object[])arrayList[i])[2].ToString());
                        resultado.EmpresaNombre = ((object[])arrayList[i])[3].ToString();
                        resultado.IdSucursal = int.Parse(((object[])arrayList[i])[4].ToString());
                        resultado.Sucursal = int.Parse(((object[])arrayList[i])[5].ToString());
                        resultado.SucursalNombre = ((object[])arrayList[i])[6].ToString();
                        resultado.Subtotal = decimal.Parse(((object[])arrayList[i])[7].ToString());
                        resultado.Iva = decimal.Parse(((object[])arrayList[i])[8].ToString());
                        resultado.TotalIVaRetenido = decimal.Parse(((object[])arrayList[i])[9].ToString());
                        resultado.TotalISRRetenido = decimal.Parse(((object[])arrayList[i])[10].ToString());
                        resultado.Total = decimal.Parse(((object[])arrayList[i])[11].ToString());
                        resultado.FacturaProveedor = ((object[])arrayList[i])[12].ToString();
                        resultado.TipoComprobante = int.Parse(((object[])arrayList[i])[13].ToString());
                        resultado.TipoComprobanteNombre = ((object[])arrayList[i])[14].ToString();
                        resultado.TipoComprobanteCodigoContable = ((object[])arrayList[i])[15].ToString();
                        resultado.FechaEmision = (DateTime)((object[])arrayList[i])[16];
                        resultado.TipoMoneda = ((object[])arrayList[i])[17].ToString();
                        resultado.TipoCambio = Convert.ToDecimal(((object[])arrayList[i])[18]);
                        // Payment data is copied only when ObtenerPagoPorIdCajaChicaDetalle
                        // returns an object. Otherwise the payment fields keep their defaults. The
                        // copy dereferences CT and Proveedor directly.
                        var pago = ObtenerPagoPorIdCajaChicaDetalle(idCajaChicaDetalle);
                        if (pago != null)
                        {
                            resultado.TotalPago = pago.Abonado;
                            resultado.CodigoContableTesoreria = pago.CT.CodigoContable;
                            resultado.CuentaTesoreriaNombre = pago.CT.Nombre;
                            resultado.CodigoContable = pago.Proveedor.CodigoContable;
                            resultado.NombreClienteProveedor = pago.Proveedor.Nombre;
                            resultado.FolioPago = pago.Folio;
                        }
                        lista.Add(resultado);
                    }
                    else if (idModuloGenerar == 22) //Aplicacion de Compras
                    {
                        // Module 22 keeps the payment id from column 0 only in a local variable.
                        // Columns 13, 14 and 18 are not read.
                        long idComprobanteGastoPago = long.Parse(((object[])arrayList[i])[0].ToString());
                        resultado.IdEmpresa = int.Parse(((object[])arrayList[i])[1].ToString());
                        resultado.Empresa = int.Parse(((object[])arrayList[i])[2].ToString());
                        resultado.EmpresaNombre = ((object[])arrayList[i])[3].ToString();
                        resultado.IdSucursal = int.Parse(((object[])arrayList[i])[4].ToString());
                        resultado.Sucursal = int.Parse(((object[])arrayList[i])[5].ToString());
                        resultado.SucursalNombre = ((object[])arrayList[i])[6].ToString();
                        resultado.Subtotal = decimal.Parse(((object[])arrayList[i])[7].ToString());
                        resultado.Iva = decimal.Parse(((object[])arrayList[i])[8].ToString());
                        resultado.TotalIVaRetenido = decimal.Parse(((object[])arrayList[i])[9].ToString());
                        resultado.TotalISRRetenido = decimal.Parse(((object[])arrayList[i])[10].ToString());
                        resultado.Total = decimal.Parse(((object[])arrayList[i])[11].ToString());
                        resultado.FacturaProveedor = ((object[])arrayList[i])[12].ToString();
                        resultado.FechaEmision = (DateTime)((object[])arrayList[i])[15];
                        resultado.FormaPago = ((object[])arrayList[i])[16].ToString();
                        resultado.ConceptoClave = ((object[])arrayList[i])[17].ToString();
                        resultado.TipoMoneda = ((object[])arrayList[i])[19].ToString();
                        resultado.TipoCambio = Convert.ToDecimal(((object[])arrayList[i])[20]);
                        resultado.CuentaTesoreriaNombre = ((object[])arrayList[i])[21].ToString();
                        resultado.CodigoContableTesoreria = ((object[])arrayList[i])[22].ToString();
                        resultado.CodigoContable = ((object[])arrayList[i])[23].ToString();
                        resultado.TipoMonedaComprobante = ((object[])arrayList[i])[24].ToString();
                        resultado.TipoCambioComprobante = Convert.ToDecimal(((object[])arrayList[i])[25]);
                        resultado.IdCompra = ObtInt64(row[26]);
                        resultado.Serie = ObtStr(row[27]);
                        resultado.Folio = ObtInt64(row[28]);
                        lista.Add(resultado);
                    }
                    else if (idModuloGenerar == 23) //Remisiones 
                    {
                        // Module 23 reads columns 0 to 66 through the helpers and adjusts signs
                        // for negative totals.
                        resultado.IdEmpresa = ObtInt(row[0]);
                        resultado.Empresa = ObtInt(row[1]);
                        resultado.EmpresaNombre = ObtStr(row[2]);
                        resultado.IdSucursal = ObtInt(row[3]);
                        resultado.Sucursal = ObtInt(row[4]);
                        resultado.SucursalNombre = ObtStr(row[5]);
                        resultado.Subtotal = ObtDec(row[6], true);
                        resultado.Iva = ObtDec(row[7], true);
                        resultado.Total = ObtDec(row[8], true);
                        resultado.TipoComprobante = ObtInt(row[9]);
                        resultado.TipoComprobanteNombre = ObtStr(row[10]);
                        resultado.Serie = ObtStr(row[11]);
                        resultado.Folio = ObtInt(row[12]);
                        resultado.Estado = ObtBool(row[13]);
                        resultado.CuentaVenta = ObtInt(row[14]);
                        resultado.FechaEmision = ObtDat(row[15]);
                        resultado.IdVenta = ObtInt64(row[16]);
                        resultado.NombreClienteProveedor = ObtStr(row[17]);
                        resultado.AfectaSerie = ObtStr(row[18]);
                        resultado.AfectaFolio = ObtInt64(row[19]);
                        resultado.CuentaAlterna = ObtStr(row[20]);
                        resultado.SubTotalParaIva = ObtDec(row[21], true);
                        // Negative totals turn the taxable subtotal negative. For example, Total
                        // -116 with SubTotalParaIva 100 gives -100.
                        if (resultado.Total < 0)
                        {
                            resultado.SubTotalParaIva = resultado.SubTotalParaIva * (-1);
                        }
                        resultado.SubTotalParaTasaCero = ObtDec(row[22], true);
                        // A non-zero zero-rate subtotal clears the taxable subtotal, so only one
                        // of the two stays non-zero.
                        if (resultado.SubTotalParaTasaCero != 0)
                        {
                            resultado.SubTotalParaIva = 0;
                        }
                        // The zero-rate amount is negated when the total is negative, in step with
                        // the taxable subtotal above.
                        if (resultado.Total < 0)
                        {
                            resultado.SubTotalParaTasaCero = resultado.SubTotalParaTasaCero * (-1);
                        }
                        resultado.CodigoContable = ObtStr(row[23]);
                        resultado.SubTotalAnticipo = ObtDec(row[24], true);
                        resultado.IvaAnticipo = ObtDec(row[25], true);
                        resultado.TotalSinAnticipo = ObtDec(row[26], true);
                        resultado.SubtotalAnticipoAplicado = ObtDec(row[27], true);
                        resultado.IvaAnticipoAplicado = ObtDec(row[28], true);
                        resultado.IvaAnticipoFacturado = ObtDec(row[29], true);
                        resultado.SubtotalAnticipoFacturado = ObtDec(row[30], true);
                        resultado.SucursalRecibe = ObtInt(row[31]);
                        resultado.TipoCambio = Convert.ToDecimal(row[32]);
                        resultado.SubTotalParaIvaAntesDescuentoRenglon = ObtDec(row[33], true);
                        resultado.TipoMoneda = ObtStr(row[34]);
                        resultado.FechaVencimiento = ObtDat(row[35]);
                        resultado.CodigoContableVendedor = ObtStr(row[36]);
                        resultado.TotalIVaRetenido = ObtDec(row[37], true);
                        resultado.CodigoContableSucursal = ObtStr(row[38]);
                        resultado.SucursalTraspasoId = ObtInt(row[39]);
                        resultado.SucursalTraspasoClave = ObtInt(row[40]);
                        resultado.SucursalTraspasoNombre = row[41].ToString();
                        resultado.SucursalTraspasoCodigoContable = row[42].ToString();
                        resultado.ClaveArticulo = ObtStr(row[43]);
                        resultado.NombreArticulo = ObtStr(row[44]);
                        resultado.CodigoContableArticulo = ObtStr(row[45]);
                        // ObtInt's result is cast to int and stored in CantidadArticulo.
                        resultado.CantidadArticulo = (int)ObtInt(row[46]);
                        resultado.IdCategoria = ObtInt(row[47]);
                        resultado.CodigoContableCategoria = ObtStr(row[48]);
                        resultado.CodigoContableConsigandoA = ObtStr(row[49]);
                        resultado.CentroCostoConsigandoA = ObtStr(row[50]);
                        resultado.CentroCostoClienteZona = ObtStr(row[51]);
                        resultado.CentroCostoCliente = ObtStr(row[52]);
                        resultado.Costo = ObtDec(row[53], true);
                        resultado.CodigoContable2 = ObtStr(row[54]);
                        resultado.CodigoContable3 = ObtStr(row[55]);
                        resultado.CodigoContable4 = ObtStr(row[56]);
                        resultado.CodigoContable5 = ObtStr(row[57]);
                        resultado.CodigoContable6 = ObtStr(row[58]);
                        resultado.CodigoContable7 = ObtStr(row[59]);
                        resultado.CodigoContable8 = ObtStr(row[60]);
                        resultado.CodigoContable9 = ObtStr(row[61]);
                        resultado.TipoClienteCodigoContable = ObtStr(row[62]);
                        resultado.LineaCodigoContable = ObtStr(row[63]);
                        resultado.IEPSBebidas = ObtDec(row[64], true);
                        resultado.SubTotalParaExcento = ObtDec(row[65], true);
                        // Column 66 is read for IEPS and then again for Costo, so the Costo from
                        // column 53 is replaced.
                        resultado.IEPS = ObtDec(row[66], true);
                        resultado.Costo = ObtDec(row[66], true);
                        // Prorating happens only when module 10 calls on this instance left a
                        // payment entry for the same sale in _pagosFacturas. Without one, the
                        // row's own amounts stay.
                        if (_pagosFacturas.Where(d => d.IdVenta == resultado.IdVenta).ToList().Count > 0)
                        {
                            decimal subtotalAbonado = 0, ivaAbonado = 0, totalAbonado = 0;
                            foreach (var item in _pagosFacturas.Where(d => d.IdVenta == resultado.IdVenta))
                            {
                                // The share is the row total as a percentage of the invoice total.
                                // For example, Total 500 of an invoice of 1000 gives 50, so a 200
                                // paid subtotal adds 200 * 50 / 100 = 100. Several payments for
                                // one sale are summed. A TotalFactura of 0 throws
                                // DivideByZeroException.
                                decimal porcentajeAbono = resultado.Total * Convert.ToDecimal("100") / item.TotalFactura;
                                subtotalAbonado += item.SubtotalAbonado * porcentajeAbono / 100;
                                ivaAbonado += item.IVAAbonado * porcentajeAbono / 100;
                                totalAbonado += item.TotalAbonado * porcentajeAbono / 100;
                            }
                            resultado.Subtotal = subtotalAbonado;
                            resultado.Iva = ivaAbonado;
                            resultado.Total = totalAbonado;
                        }
                        lista.Add(resultado);

                    }
                    else if (idModuloGenerar == 24)
                    {
                        // Module 24 reads only company, branch and a total from columns 0 to 6.
                        resultado.IdEmpresa = int.Parse(((object[])arrayList[i])[0].ToString());
                        resultado.Empresa = int.Parse(((object[])arrayList[i])[1].ToString());
                        resultado.EmpresaNombre = ((object[])arrayList[i])[2].ToString();
                        resultado.IdSucursal = int.Parse(((object[])arrayList[i])[3].ToString());
                        resultado.Sucursal = int.Parse(((object[])arrayList[i])[4].ToString());
                        resultado.SucursalNombre = ((object[])arrayList[i])[5].ToString();
                        resultado.Total = decimal.Parse(((object[])arrayList[i])[6].ToString());
                        lista.Add(resultado);
                    }
                    else if (idModuloGenerar == 25)
                    {
                        // Module 25 reads company, branch, bank, total, cheque number text, bank
                        // account code and date through the helpers.
                        resultado.IdEmpresa = ObtInt(row[0]);
                        resultado.Empresa = ObtInt(row[1]);
                        resultado.EmpresaNombre = ObtStr(row[2]);
                        resultado.IdSucursal = ObtInt(row[3]);
                        resultado.Sucursal = ObtInt(row[4]);
                        resultado.SucursalNombre = ObtStr(row[5]);
                        resultado.IdBanco = ObtInt(row[6]);
                        resultado.Total = ObtDec(row[7], true);
                        resultado.NumeroChequeString = ObtStr(row[8]);
                        resultado.CodigoContableCuentaBancaria = ObtStr(row[9]);
                        resultado.FechaEmision = ObtDat(row[10]);
                        lista.Add(resultado);
                    }
                    else if (idModuloGenerar == 26)
                    {
                        // Module 26 skips column 6 and reads the reference from column 7 and the
                        // total from column 8.
                        resultado.IdEmpresa = int.Parse(((object[])arrayList[i])[0].ToString());
                        resultado.Empresa = int.Parse(((object[])arrayList[i])[1].ToString());
                        resultado.EmpresaNombre = ((object[])arrayList[i])[2].ToString();
                        resultado.IdSucursal = int.Parse(((object[])arrayList[i])[3].ToString());
                        resultado.Sucursal = int.Parse(((object[])arrayList[i])[4].ToString());
                        resultado.SucursalNombre = ((object[])arrayList[i])[5].ToString();
                        resultado.Referencia = ((object[])arrayList[i])[7].ToString();
                        resultado.Total = decimal.Parse(((object[])arrayList[i])[8].ToString());
                        // CuentaAlterna and NombreTipo are set only when column 9 has non-empty
                        // text. Column 10 is read only in that case.
                        if (((object[])arrayList[i])[9] != null)
                        {
                            if (!string.IsNullOrEmpty(((object[])arrayList[i])[9].ToString()))
                            {
                                resultado.CuentaAlterna = ((object[])arrayList[i])[9].ToString();
                                resultado.NombreTipo = ((object[])arrayList[i])[10].ToString();
                            }
                        }
                        lista.Add(resultado);
                    }
                    else if (idModuloGenerar == 27)
                    {
                        // Module 27 also skips column 6. Column 8 must be a boxed DateTime.
                        resultado.IdEmpresa = int.Parse(((object[])arrayList[i])[0].ToString());
                        resultado.Empresa = int.Parse(((object[])arrayList[i])[1].ToString());
                        resultado.EmpresaNombre = ((object[])arrayList[i])[2].ToString();
                        resultado.IdSucursal = int.Parse(((object[])arrayList[i])[3].ToString());
                        resultado.Sucursal = int.Parse(((object[])arrayList[i])[4].ToString());
                        resultado.SucursalNombre = ((object[])arrayList[i])[5].ToString();
                        resultado.Referencia = ((object[])arrayList[i])[7].ToString();
                        resultado.FechaEmision = (DateTime)((object[])arrayList[i])[8];
                        resultado.Total = decimal.Parse(((object[])arrayList[i])[9].ToString());
                        lista.Add(resultado);
                    }
                    else if (idModuloGenerar == 30)
                    {
                        // Module 30 reads the total from column 7 and the date from column 8.
                        resultado.IdEmpresa = int.Parse(((object[])arrayList[i])[0].ToString());
                        resultado.Empresa = int.Parse(((object[])arrayList[i])[1].ToString());
                        resultado.EmpresaNombre = ((object[])arrayList[i])[2].ToString();
                        resultado.IdSucursal = int.Parse(((object[])arrayList[i])[3].ToString());
                        resultado.Sucursal = int.Parse(((object[])arrayList[i])[4].ToString());
                        resultado.SucursalNombre = ((object[])arrayList[i])[5].ToString();
                        resultado.FechaEmision = (DateTime)((object[])arrayList[i])[8];
                        resultado.Total = decimal.Parse(((object[])arrayList[i])[7].ToString());
                        lista.Add(resultado);
                    }
                    else if(idModuloGenerar == 33)
                    {
                        // Module 33 reads the same seven columns as module 24.
                        resultado.IdEmpresa = int.Parse(((object[])arrayList[i])[0].ToString());
                        resultado.Empresa = int.Parse(((object[])arrayList[i])[1].ToString());
                        resultado.EmpresaNombre = ((object[])arrayList[i])[2].ToString();
                        resultado.IdSucursal = int.Parse(((object[])arrayList[i])[3].ToString());
                        resultado.Sucursal = int.Parse(((object[])arrayList[i])[4].ToString());
                        resultado.SucursalNombre = ((object[])arrayList[i])[5].ToString();
                        resultado.Total = decimal.Parse(((object[])arrayList[i])[6].ToString());
                        lista.Add(resultado);
                    }
                    else if (idModuloGenerar == 34)
                    {
                        // Module 34 reads the same seven columns as modules 24 and 33.
                        resultado.IdEmpresa = int.Parse(((object[])arrayList[i])[0].ToString());
                        resultado.Empresa = int.Parse(((object[])arrayList[i])[1].ToString());
                        resultado.EmpresaNombre = ((object[])arrayList[i])[2].ToString();
                        resultado.IdSucursal = int.Parse(((object[])arrayList[i])[3].ToString());
                        resultado.Sucursal = int.Parse(((object[])arrayList[i])[4].ToString());
                        resultado.SucursalNombre = ((object[])arrayList[i])[5].ToString();
                        resultado.Total = decimal.Parse(((object[])arrayList[i])[6].ToString());
                        lista.Add(resultado);
                    }
                    else ////Otros Modulos
                    {
                        // Any module number not handled above uses this generic layout: company
                        // and branch keys first, then the amounts, receipt type, serie, folio,
                        // status, date, names and company id in columns 0 to 14.
                        resultado.Empresa = int.Parse(((object[])arrayList[i])[0].ToString());
                        resultado.Sucursal = int.Parse(((object[])arrayList[i])[1].ToString());
                        // Subtotal and Total round to two decimals with midpoint away from zero,
                        // so 2.345 gives 2.35. IVA uses the format-and-parse rounding, which turns
                        // null into 0.
                        resultado.Subtotal = Math.Round(decimal.Parse(((object[])arrayList[i])[2].ToString()), 2, MidpointRounding.AwayFromZero);
                        resultado.Iva = decimal.Parse(decimal.Parse(((object[])arrayList[i])[3] == null ? "0" : ((object[])arrayList[i])[3].ToString()).ToString("0.00"));
                        if (idModuloGenerar != 3)
                            resultado.Total = Math.Round(decimal.Parse(((object[])arrayList[i])[4].ToString()), 2, MidpointRounding.AwayFromZero);
                        else
                        {
                            if (((object[])arrayList[i])[4] != null)
                                resultado.Total = decimal.Parse(((object[])arrayList[i])[4].ToString());
                            if (((object[])arrayList[i])[17] != null)
                                resultado.IdCategoria = int.Parse(((object[])arrayList[i])[17].ToString());
                            resultado.IdSucursal = int.Parse(((object[])arrayList[i])[18].ToString());
                        }
                        // TipoComprobante is parsed strictly, so a null column 5 throws.
                        resultado.TipoComprobante = int.Parse(((object[])arrayList[i])[5].ToString());
                        // A null serie becomes an empty string, so Serie is never null in this
                        // layout.
                        if (((object[])arrayList[i])[6] != null)
                            resultado.Serie = ((object[])arrayList[i])[6].ToString();
                        else
                            resultado.Serie = "";
                        resultado.Folio = long.Parse(((object[])arrayList[i])[7].ToString());
                        // Status is true when column 8 is null and false otherwise.
                        resultado.Estado = ((object[])arrayList[i])[8] == null ? true : false;
                        resultado.CuentaVenta = int.Parse(((object[])arrayList[i])[9].ToString());
                        // The direct cast needs column 10 to be a boxed DateTime.
                        resultado.FechaEmision = (DateTime)((object[])arrayList[i])[10];
                        resultado.EmpresaNombre = ((object[])arrayList[i])[11].ToString();
                        resultado.SucursalNombre = ((object[])arrayList[i])[12].ToString();
                        resultado.TipoComprobanteNombre = ((object[])arrayList[i])[13].ToString();
                        // The company id sits at column 14 in this layout, after the name columns.
                        resultado.IdEmpresa = int.Parse(((object[])arrayList[i])[14].ToString());
                        if (idModuloGenerar == 1 || idModuloGenerar == 4)
                        {
                            if (((object[])arrayList[i])[15] != null)
                                resultado.IdVenta = ((long)((object[])arrayList[i])[15]);
                            resultado.NombreClienteProveedor = ((object[])arrayList[i])[16].ToString();
                            if (idModuloGenerar == 4)
                            {
                                resultado.FacturaProveedor = ((object[])arrayList[i])[17] != null ? ((object[])arrayList[i])[17].ToString() : "";
                                resultado.CodigoContable = ((object[])arrayList[i])[18] != null ? ((object[])arrayList[i])[18].ToString() : "";
                                resultado.TipoCambio = ((object[])arrayList[i])[19] != null ? (decimal)((object[])arrayList[i])[19] : 0;
                                resultado.TotalIVaRetenido = decimal.Parse(decimal.Parse(((object[])arrayList[i])[20] == null ? "0" : ((object[])arrayList[i])[20].ToString()).ToString("0.00"));
                                resultado.TotalISRRetenido = decimal.Parse(decimal.Parse(((object[])arrayList[i])[21] == null ? "0" : ((object[])arrayList[i])[21].ToString()).ToString("0.00"));
                                resultado.IdSucursal = int.Parse(((object[])arrayList[i])[22].ToString());
                                resultado.SubTotalParaIva = decimal.Parse(decimal.Parse(((object[])arrayList[i])[23] == null ? "0" : ((object[])arrayList[i])[23].ToString()).ToString("0.00"));
                                resultado.RFC = ((object[])arrayList[i])[24].ToString();
                                resultado.FormaPago = ((object[])arrayList[i])[25].ToString();
                                resultado.MetodoPago = ((object[])arrayList[i])[26].ToString();
                            }
                            if (idModuloGenerar == 1)
                            {
                                if (((object[])arrayList[i])[17] != null)
                                    resultado.AfectaSerie = ((object[])arrayList[i])[17].ToString();
                                if (((object[])arrayList[i])[18] != null)
                                    if ((long)((object[])arrayList[i])[18] > 0)
                                        resultado.AfectaFolio = (long)((object[])arrayList[i])[18];
                                if (((object[])arrayList[i])[19] != null)
                                    if (!string.IsNullOrEmpty(((object[])arrayList[i])[19].ToString()))
                                        resultado.CuentaAlterna = ((object[])arrayList[i])[19].ToString();
                                if (((object[])arrayList[i])[20] != null)
                                    if (!string.IsNullOrEmpty(((object[])arrayList[i])[20].ToString()))
                                        resultado.SubTotalParaIva = (decimal)((object[])arrayList[i])[20];
                                if (((object[])arrayList[i])[21] != null)
                                    if (!string.IsNullOrEmpty(((object[])arrayList[i])[21].ToString()))
                                        resultado.SubTotalParaTasaCero = (decimal)((object[])arrayList[i])[21];
                                if (((object[])arrayList[i])[22] != null)
                                    if (!string.IsNullOrEmpty(((object[])arrayList[i])[22].ToString()))
                                        resultado.CodigoContable = ((object[])arrayList[i])[22].ToString();

                                if (((object[])arrayList[i])[23] != null)
                                    if (!string.IsNullOrEmpty(((object[])arrayList[i])[23].ToString()))
                                        resultado.SubTotalAnticipo = (decimal)((object[])arrayList[i])[23];
                                if (((object[])arrayList[i])[24] != null)
                                    if (!string.IsNullOrEmpty(((object[])arrayList[i])[24].ToString()))
                                        resultado.IvaAnticipo = (decimal)((object[])arrayList[i])[24];
                                if (((object[])arrayList[i])[25] != null)
                                    if (!string.IsNullOrEmpty(((object[])arrayList[i])[25].ToString()))
                                        resultado.TotalSinAnticipo = Math.Round((decimal)((object[])arrayList[i])[25], 2, MidpointRounding.AwayFromZero);

                                if (((object[])arrayList[i])[26] != null)
                                    if (!string.IsNullOrEmpty(((object[])arrayList[i])[26].ToString()))
                                        resultado.SubtotalAnticipoAplicado = Math.Round((decimal)(((object[])arrayList[i])[26]), 2, MidpointRounding.AwayFromZero);
                                if (((object[])arrayList[i])[27] != null)
                                    if (!string.IsNullOrEmpty(((object[])arrayList[i])[27].ToString()))
                                        resultado.IvaAnticipoAplicado = Math.Round((decimal)(((object[])arrayList[i])[27]), 2, MidpointRounding.AwayFromZero);
                                if (((object[])arrayList[i])[28] != null)
                                    if (!string.IsNullOrEmpty(((object[])arrayList[i])[28].ToString()))
                                        resultado.IvaAnticipoFacturado = Math.Round((decimal)(((object[])arrayList[i])[28]), 2, MidpointRounding.AwayFromZero);

                                if (((object[])arrayList[i])[29] != null)
                                    if (!string.IsNullOrEmpty(((object[])arrayList[i])[29].ToString()))
                                        resultado.SubtotalAnticipoFacturado = Math.Round((decimal)(((object[])arrayList[i])[29]), 2, MidpointRounding.AwayFromZero);

                                if (((object[])arrayList[i])[30] != null)
                                    if (!string.IsNullOrEmpty(((object[])arrayList[i])[30].ToString()))
                                        resultado.SucursalRecibe = (int)(((object[])arrayList[i])[30]);
                                if (((object[])arrayList[i])[31] != null)
                                    if (!string.IsNullOrEmpty(((object[])arrayList[i])[31].ToString()))
                                        resultado.TipoCambio = (decimal)(((object[])arrayList[i])[31]);

                                if (((object[])arrayList[i])[32] != null)
                                    if (!string.IsNullOrEmpty(((object[])arrayList[i])[32].ToString()))
                                        resultado.SubTotalParaIvaAntesDescuentoRenglon = (decimal)(((object[])arrayList[i])[32]);

                                if (((object[])arrayList[i])[33] != null)
                                    if (!string.IsNullOrEmpty(((object[])arrayList[i])[33].ToString()))
                                        resultado.TipoMoneda = ((object[])arrayList[i])[33].ToString();
                                if (((object[])arrayList[i])[34] != null)
                                    if (!string.IsNullOrEmpty(((object[])arrayList[i])[34].ToString()))
                                        resultado.FechaVencimiento = (DateTime)(((object[])arrayList[i])[34]);
                                if (((object[])arrayList[i])[35] != null)
                                    if (!string.IsNullOrEmpty(((object[])arrayList[i])[35].ToString()))
                                        resultado.CodigoContableVendedor = ((object[])arrayList[i])[35].ToString();

                                if (((object[])arrayList[i])[36] != null)
                                    if (!string.IsNullOrEmpty(((object[])arrayList[i])[36].ToString()))
                                        resultado.TotalIVaRetenido = (decimal)(((object[])arrayList[i])[36]);

                                if (((object[])arrayList[i])[38] != null)
                                    if (!string.IsNullOrEmpty(((object[])arrayList[i])[38].ToString()))
                                        resultado.IdSucursal = (int)(((object[])arrayList[i])[38]);
                            }
                        }

                        if (idModuloGenerar == 12)
                        {
                            if (((object[])arrayList[i])[17] != null)
                                resultado.IdCategoria = int.Parse(((object[])arrayList[i])[17].ToString());
                            if (((object[])arrayList[i])[18] != null)
                                resultado.CodigoContableOrigen = ((object[])arrayList[i])[18].ToString();
                            if (((object[])arrayList[i])[19] != null)
                                resultado.CodigoContableDestino = ((object[])arrayList[i])[19].ToString();
                            if (((object[])arrayList[i])[20] != null)
                                resultado.ObservacionesDestino = ((object[])arrayList[i])[20].ToString();
                            if (((object[])arrayList[i])[21] != null)
                                resultado.CodigoContableSucursal = ((object[])arrayList[i])[21].ToString();
                            if (((object[])arrayList[i])[22] != null)
                                resultado.Cantidad = decimal.Parse(((object[])arrayList[i])[22].ToString()).ToString("0.##");
                            if (((object[])arrayList[i])[23] != null)
                                resultado.NombreArticulo = ((object[])arrayList[i])[23].ToString();
                            if (((object[])arrayList[i])[24] != null)
                                resultado.Referencia = ((object[])arrayList[i])[24].ToString();
                            if (((object[])arrayList[i])[25] != null)
                                resultado.NumeroMovimiento = ((object[])arrayList[i])[25].ToString();
                            if (((object[])arrayList[i])[26] != null)
                                resultado.CodigoContableCategoria = ((object[])arrayList[i])[26].ToString();
                            if (((object[])arrayList[i])[27] != null)
                                resultado.OtraSucursal = (int)((object[])arrayList[i])[27];
                            if (((object[])arrayList[i])[28] != null)
                                resultado.CodigoContableOtraSucursal = ((object[])arrayList[i])[28].ToString();
                            if (((object[])arrayList[i])[29] != null)
                                resultado.ClaveArticulo = ((object[])arrayList[i])[29].ToString();
                            if (((object[])arrayList[i])[30] != null)
                                resultado.CodigoContable = ((object[])arrayList[i])[30].ToString();
                            if (((object[])arrayList[i])[31] != null)
                                resultado.IdSucursal = int.Parse(((object[])arrayList[i])[31].ToString());
                        }
                        if (idModuloGenerar == 2 || idModuloGenerar == 5 || idModuloGenerar == 10 || idModuloGenerar == 11)
                        {
                            resultado.ImporteAbono = decimal.Parse(((object[])arrayList[i])[15].ToString());
                            resultado.Diferencia = ((object[])arrayList[i])[16] == null ? 0 : decimal.Parse(((object[])arrayList[i])[16].ToString());
                            resultado.Total = resultado.ImporteAbono;
                            resultado.IdBanco = ((object[])arrayList[i])[17] == null ? 0 : int.Parse(((object[])arrayList[i])[17].ToString());
                            resultado.IdCuentaBancaria = int.Parse(((object[])arrayList[i])[18].ToString());
                            if (idModuloGenerar == 2)
                            {
                                resultado.CodigoContable = ((object[])arrayList[i])[19] == null ? "" : ((object[])arrayList[i])[19].ToString();
                                resultado.CodigoContableTesoreria = ((object[])arrayList[i])[20] == null ? "" : ((object[])arrayList[i])[20].ToString();
                                resultado.ImporteFacturaCXCDiferencia = ((object[])arrayList[i])[21] == null ? 0 : (decimal)(((object[])arrayList[i])[21]);
                                resultado.IdSucursal = int.Parse(((object[])arrayList[i])[22].ToString());
                            }
                            if (idModuloGenerar == 5)
                            {
                                resultado.CodigoContableTesoreria = ((object[])arrayList[i])[27] == null ? "" : ((object[])arrayList[i])[27].ToString();
                                resultado.IdSucursal = int.Parse(((object[])arrayList[i])[28].ToString());
                                resultado.FormaPago = ((object[])arrayList[i])[29].ToString();
                            }
                            if (idModuloGenerar == 10 || idModuloGenerar == 5)
                            {
                                resultado.FolioPago = long.Parse(((object[])arrayList[i])[19].ToString());
                                resultado.Subtotal = ((object[])arrayList[i])[22] != null ? (decimal)((object[])arrayList[i])[22] : 0;
                                resultado.Iva = ((object[])arrayList[i])[23] != null ? (decimal)((object[])arrayList[i])[23] : 0;
                                resultado.TipoCambio = ((object[])arrayList[i])[24] != null ? decimal.Parse(((object[])arrayList[i])[24].ToString()) : 0;
                                if (idModuloGenerar == 5)
                                {
                                    resultado.IdCompra = ((object[])arrayList[i])[25] != null ? long.Parse(((object[])arrayList[i])[25].ToString()) : 0;
                                }
                                else
                                {
                                    resultado.IdVenta = ((object[])arrayList[i])[25] != null ? long.Parse(((object[])arrayList[i])[25].ToString()) : 0;
                                    resultado.IdSucursal = int.Parse(((object[])arrayList[i])[27].ToString());
                                    resultado.CodigoContableTesoreria = ((object[])arrayList[i])[28].ToString();
                                    resultado.TipoCambioComprobante = decimal.Parse(((object[])arrayList[i])[29].ToString());
                                    resultado.TipoMonedaComprobante = ((object[])arrayList[i])[30].ToString();
                                }
                                if (considerarCargos == true)
                                {
                                    resultado.Total = (decimal)((object[])arrayList[i])[4];
                                }
                                if (((object[])arrayList[i])[20] != null)
                                    resultado.FormaPago = ((object[])arrayList[i])[20].ToString();
                                resultado.CodigoContable = ((object[])arrayList[i])[21].ToString();
                            }
                            if (idModuloGenerar == 11)
                            {
                                resultado.TerminalBancaria = ((object[])arrayList[i])[20].ToString();
                                resultado.IdVenta = long.Parse(((object[])arrayList[i])[19].ToString());
                                resultado.IdSucursal = int.Parse(((object[])arrayList[i])[21].ToString());
                            }
                        }
                        if ((idModuloGenerar == 10 || idModuloGenerar == 5) && resultado.TipoCambio > 0)
                            resultado.IdVentaAfecta = (((object[])arrayList[i])[26] != null ? Convert.ToInt64(((object[])arrayList[i])[26]) : 0);
                        if (idModuloGenerar == 10)
                            resultado.TipoMoneda = ((object[])arrayList[i])[31].ToString();

                        lista.Add(resultado);
                    }
                }
                // The list holds one record per query row, in query order.
                return lista;
            }
            else
            {
                // Reached when ConsecutivoPoliza is 20 or more. Nothing is queried and none of the
                // shared lists is touched.
                return null;
            }
        }
    }
}
