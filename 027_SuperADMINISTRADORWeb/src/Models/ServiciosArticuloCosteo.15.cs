/*
 * Builds a report of sale lines whose goods are still waiting for delivery, with cost, gross
 * margin and remaining quantities, plus shortage summaries by branch and by article.
 * ObtenerListadePendientesPorEntregar asks _DAO for a SQL text built from the filters, runs it
 * through the database service on the current transaction, and turns each row into an
 * ArticuloCostoVentaPendientesEntregar by reading fixed column positions. When
 * soloRegistrosConSaldo is set, rows that still have a balance are also summed into two
 * ArticuloPendientePorEntregarAcumulado lists. Those lists are then filled with stock and
 * three-month sales from ObtenerExistenciaArticulo and ObtenerVentaTresMesesArticulo. The two
 * summary lists are returned attached to the first element of the result list.
 */
using System;
using System.Collections.Generic;
using VelleLio.Base.Data;
using System.Data;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context.Support;
using Spring.Context;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosArticuloCosteo : ServiciosBarraBotones<ArticuloCosteo, long>, IServiciosArticuloCosteo
    {
        /// <summary>
        /// Returns one entry per query row, in the order the query gives them. The filters go to
        /// the DAO unchanged, with two exceptions: idSucursal may hold comma-separated branch ids
        /// that the totals step parses with int.Parse, and fechaInicial must be readable by
        /// Convert.ToDateTime. soloRegistrosConSaldo, calcularConCostoUnitarioActual and
        /// calcularConCostoUnitarioFechaFactura are never sent to the query; they only change how
        /// each row is handled here. With the defaults, current cost is used and every row is
        /// returned, with no summary lists.
        /// </summary>
        public List<ArticuloCostoVentaPendientesEntregar> ObtenerListadePendientesPorEntregar(string fechaInicial, string fechaFinal, string idEmpresa,string idSucursal,string idCuentaInventario,string linea,string subLinea,string conceptoVenta,string categoria,string claveCliente,string claveTipoComprobante,string serieComprobantes,string folioComprobantes,string idArticulo,bool asc=true,bool _unSoloTotal = false,string porcentaje="",bool unSoloRango=false,bool soloRegistrosConSaldo=false,int _ordenadoPrimeroPor=0,int _ordenadoDespuesPor1=0,int _ordenadoDespuesPor2=0,string claveTipoComprobanteSalida="21",bool calcularConCostoUnitarioActual=true, bool calcularConCostoUnitarioFechaFactura = false)
        {
            // Services are fetched by name from the Spring application context, so
            // "ServiciosBaseDatos" and "ServiciosEmpresa" must match object names defined in that
            // context.
            IApplicationContext ctx = ContextRegistry.GetContext(); 
            IServiciosBaseDatos _serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // The DataTable below is read on this transaction, which NHibernateHelper returns for
            // the current database name.
            SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            List<ArticuloCostoVentaPendientesEntregar> lstArticuloCostoVentaPendientesEntregar=new List<ArticuloCostoVentaPendientesEntregar>();
            IServiciosEmpresa _serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool esKN = false;
            // The company name is looked up by the numeric id of the current context, and
            // int.Parse throws if that id is not numeric. If the name contains the fixed marker
            // text, esKN becomes true. It is only passed on to the DAO, which can then build a
            // different query.
            string nombreEmpresa = _serviciosEmpresa.ObtenerNombreEmpresa(int.Parse(sm.idEmpresa));
            if (nombreEmpresa.IndexOf("LANVEDOR") > -1)
            {
                esKN = true;
            }
            // All filters, the sort choices and esKN are packed into one SQL string by the DAO.
            // Every column index read below depends on the column order of that query.
            string query = _DAO.ObtenerQueryParaListadePendientesPorEntregar( fechaInicial, fechaFinal, idEmpresa, idSucursal, idCuentaInventario, linea, subLinea, conceptoVenta, categoria, claveCliente, claveTipoComprobante, serieComprobantes, folioComprobantes, idArticulo, asc, _unSoloTotal, porcentaje, unSoloRango, _ordenadoPrimeroPor, _ordenadoDespuesPor1, _ordenadoDespuesPor2, esKN, claveTipoComprobanteSalida);
            // The rows are loaded at once into a DataTable. The loop below relies on the query
            // order to place rows of the same company, branch, document and article next to each
            // other.
            DataTable dt = _serviciosBaseDatos.ObtenerDataTable(tx, query);
            // Running total of the delivered quantity still to be shared among the rows of the
            // current key. It is reloaded from column 32 each time the key changes.
            decimal cantidadVentaEntregadaAcumulada = 0;
            string llaveAnterior = "";
            string llaveSiguiente = "";
            long idArticuloAnterior = 0;
            // listaAcumulado groups pending rows by article, branch and company.
            // listaAcumuladoTotal groups them by article alone. Both stay empty unless
            // soloRegistrosConSaldo is true.
            List<ArticuloPendientePorEntregarAcumulado> listaAcumulado = new List<ArticuloPendientePorEntregarAcumulado>();
            List<ArticuloPendientePorEntregarAcumulado> listaAcumuladoTotal = new List<ArticuloPendientePorEntregarAcumulado>();
            // Second running copy of the delivered quantity for the current key. It feeds the
            // first capping step and is reset to zero whenever the key changes.
            decimal decimalAuxiliar = 0;
            // Key of the previous row. It starts empty, so the first row always counts as a new
            // key.
            string llaveRegistro = string.Empty;
            // An empty result skips all processing, and an empty list is returned with no
            // summaries.
            if (dt.Rows.Count > 0)
            {
                ArticuloCostoVentaPendientesEntregar artCostoVentaPendEntregar = new ArticuloCostoVentaPendientesEntregar();
                foreach (DataRow row in dt.Rows)
                {
                    // A new object is created for each row, so every list entry and every summary
                    // built from it refers to its own instance.
                    artCostoVentaPendEntregar = new ArticuloCostoVentaPendientesEntregar();
                    // Columns 0-5 hold company and branch as key, name and id. They are parsed
                    // with no empty check, so the query must always fill them.
                    artCostoVentaPendEntregar.IdEmpresaClave = int.Parse(row[0].ToString());
                    artCostoVentaPendEntregar.IdEmpresaNombre = row[1].ToString();
                    artCostoVentaPendEntregar.IdEmpresa = int.Parse(row[2].ToString());
                    artCostoVentaPendEntregar.IdSucursalClave = int.Parse(row[3].ToString());
                    artCostoVentaPendEntregar.IdSucursalNombre = row[4].ToString();
                    artCostoVentaPendEntregar.IdSucursal = int.Parse(row[5].ToString());
                    // A database NULL arrives as DBNull, whose ToString gives an empty string. The
                    // IsNullOrEmpty test is what actually skips missing values here and in the
                    // checks below.
                    if (row[6] != null)
                    {
                        if (!string.IsNullOrEmpty(row[6].ToString()))
                        {
                            artCostoVentaPendEntregar.IdCuentaInventarioClave = int.Parse(row[6].ToString());
                            artCostoVentaPendEntregar.IdCuentaInventarioNombre = row[7].ToString();
                            artCostoVentaPendEntregar.IdCuentaInventario = int.Parse(row[8].ToString());
                        }
                    }
                    // Line key (column 9) and line name (column 10) are optional. Column 12, the
                    // level key, is required and serves as their fallback.
                    if (row[9] != null)
                    {
                        if (!string.IsNullOrEmpty(row[9].ToString()))
                        {
                            artCostoVentaPendEntregar.LineaClave = int.Parse(row[9].ToString());
                        }
                    }
                    if (row[10] != null)
                    {
                        if (!string.IsNullOrEmpty(row[10].ToString()))
                        {
                            artCostoVentaPendEntregar.LineaNombre = row[10].ToString();
                        }
                    }
                    artCostoVentaPendEntregar.LineaImpresion = row[11].ToString();
                    artCostoVentaPendEntregar.NivelClave = int.Parse(row[12].ToString());
                    artCostoVentaPendEntregar.LineaImpresionNombre = row[13].ToString();

                    // An article with no line takes the level key as LineaClave and the print-line
                    // name as LineaNombre. The grouping fields are then never left blank.
                    if (artCostoVentaPendEntregar.LineaClave == 0)
                    {
                        artCostoVentaPendEntregar.LineaClave = artCostoVentaPendEntregar.NivelClave;
                    }
                    if (artCostoVentaPendEntregar.LineaNombre == "")
                    {
                        artCostoVentaPendEntregar.LineaNombre = artCostoVentaPendEntregar.LineaImpresionNombre;
                    }
                    artCostoVentaPendEntregar.ArticuloClave = row[14].ToString();
                    artCostoVentaPendEntregar.ArticuloNombre = row[15].ToString();
                    artCostoVentaPendEntregar.Articulo = Int32.Parse(row[16].ToString());
                    // The entry/exit concept fields (columns 26-28) are filled only when the
                    // concept id in column 27 is present. Its key in column 26 is then parsed
                    // without its own check.
                    if (row[27] != null)
                    {
                        if (!string.IsNullOrEmpty(row[27].ToString()))
                        {
                            artCostoVentaPendEntregar.IdConceptoEntradaSalida = int.Parse(row[27].ToString());
                            artCostoVentaPendEntregar.ConceptoEntradaSalidaClave = int.Parse(row[26].ToString());
                            artCostoVentaPendEntregar.ConceptoEntradaSalidaNombre = row[28].ToString();
                        }
                    }
                    artCostoVentaPendEntregar.CategoriaClave = int.Parse(row[35].ToString());
                    artCostoVentaPendEntregar.CategoriaNombre = row[36].ToString();
                    // The sale price is read this early so the 85 percent cost fallback below has
                    // a value to work from. It is read again later from the same column.
                    if (row[33] != null)
                    {
                        if (!string.IsNullOrEmpty(row[33].ToString()))
                        {
                            artCostoVentaPendEntregar.PrecioVenta = decimal.Parse(row[33].ToString());
                        }
                    }
                    if (row[18] != null)
                    {
                        if (!string.IsNullOrEmpty(row[18].ToString()))
                        {
                            artCostoVentaPendEntregar.Cantidad = decimal.Parse(row[18].ToString());
                        }
                    }
                    // Unit cost is chosen in steps: first the invoice-date cost from column 20
                    // (only when that flag is set), then a possible reset to zero when current
                    // cost is requested, then the service-account cost from column 43, and finally
                    // 85 percent of the sale price.
                    if (calcularConCostoUnitarioFechaFactura) {
                        if (row[20] != null)
                        {
                            if (!string.IsNullOrEmpty(row[20].ToString()))
                            {
                                artCostoVentaPendEntregar.CostoUnitario = decimal.Parse(row[20].ToString());
                            }
                        }
                    }
                    
                    // CambioCostoUnitario marks rows that had no invoice-date cost. This includes
                    // every row when calcularConCostoUnitarioFechaFactura is false.
                    if (artCostoVentaPendEntregar.CostoUnitario == 0)
                    {
                        artCostoVentaPendEntregar.CambioCostoUnitario = true;
                    }

                    // When both cost flags are true, this reset discards the invoice-date cost, so
                    // current cost wins for CostoUnitario. CostoVenta is also cleared so it is
                    // rebuilt below.
                    if (calcularConCostoUnitarioActual)
                    {
                        artCostoVentaPendEntregar.CostoUnitario = 0;
                        artCostoVentaPendEntregar.CostoVenta = 0;
                    }

                    // Example fallback: column 43 empty or zero and sale price 200 give a unit
                    // cost of 200 × 0.85 = 170. A zero price leaves the cost at zero.
                    if (artCostoVentaPendEntregar.CostoUnitario == 0)
                    {
                        if (row[43] != null)
                        {
                            if (!string.IsNullOrEmpty(row[43].ToString()))
                            {
                                artCostoVentaPendEntregar.CostoUnitario = decimal.Parse(row[43].ToString());
                            }
                        }

                        if (artCostoVentaPendEntregar.CostoUnitario == 0)
                        {
                            //si no hay costo en la cuenta de servicio poner el 85 porciento del precio de venta
                            artCostoVentaPendEntregar.CostoUnitario = artCostoVentaPendEntregar.PrecioVenta * 0.85M;
                        }
                    }
                    // With current cost, CostoVenta is Cantidad (column 18) times the chosen unit
                    // cost. Otherwise the stored cost of sale in column 21 is used, and the same
                    // product applies only when that column is zero or empty.
                    if (calcularConCostoUnitarioActual)
                    {
                        if (artCostoVentaPendEntregar.Cantidad!=0 && artCostoVentaPendEntregar.CostoUnitario!=0)
                        {
                            artCostoVentaPendEntregar.CostoVenta = artCostoVentaPendEntregar.Cantidad * artCostoVentaPendEntregar.CostoUnitario;
                        }
                    }
                    else
                    {
                        if (row[21] != null)
                        {
                            if (!string.IsNullOrEmpty(row[21].ToString()))
                            {
                                artCostoVentaPendEntregar.CostoVenta = decimal.Parse(row[21].ToString());
                            }
                        }
                        if (artCostoVentaPendEntregar.CostoVenta == 0 && artCostoVentaPendEntregar.Cantidad != 0 && artCostoVentaPendEntregar.CostoUnitario != 0)
                        {
                            artCostoVentaPendEntregar.CostoVenta = artCostoVentaPendEntregar.Cantidad * artCostoVentaPendEntregar.CostoUnitario;
                        }
                    }
                    
                    // CantidadVenta is parsed from column 23 with no empty check. Column 23 must
                    // always hold a number for the row to be read.
                    artCostoVentaPendEntregar.CantidadVenta = decimal.Parse(row[23].ToString());
                    // When the cost of sale is still zero with current cost, it is rebuilt as the
                    // service-account unit cost times the sold quantity. Example: 12.5 × 4 = 50.
                    if (calcularConCostoUnitarioActual)
                    {
                        if (artCostoVentaPendEntregar.CostoVenta == 0)
                        {
                            if (row[43] != null)
                            {
                                if (!string.IsNullOrEmpty(row[43].ToString()))
                                {
                                    artCostoVentaPendEntregar.CostoVenta = decimal.Parse(row[43].ToString()) * artCostoVentaPendEntregar.CantidadVenta;
                                }
                            }
                        }
                    }
                    // Final fallback uses the chosen unit cost. With the 85 percent rule a cost of
                    // sale is therefore always available when the price and sold quantity are
                    // non-zero.
                    if (artCostoVentaPendEntregar.CostoVenta == 0)
                    {
                        artCostoVentaPendEntregar.CostoVenta = artCostoVentaPendEntregar.CostoUnitario * artCostoVentaPendEntregar.CantidadVenta;
                    }
                    // This date is replaced further down by column 29 whenever that column has a
                    // value.
                    if (row[22] != null)
                    {
                        artCostoVentaPendEntregar.FechaComprobante = Convert.ToDateTime(row[22].ToString());
                    }
                    // The key joins company key, branch key, trimmed series, trimmed folio and
                    // article key. Example: 1, 2, "A", "100", "X7" give "12A100X7". Rows that
                    // share it belong to one article line of one sale document.
                    llaveSiguiente = row[0].ToString() + row[3].ToString() + row[30].ToString().Trim() + row[31].ToString().Trim() + row[14].ToString();
                    // On the first row of a new key, both running counters are loaded with that
                    // key's delivered quantity from column 32. Later rows with the same key keep
                    // using the counters as they were left by the row before.
                    if (llaveRegistro != llaveSiguiente)  
                    {
                        decimalAuxiliar = 0;
                        if (row[32] != null)
                        {
                            if (!string.IsNullOrEmpty(row[32].ToString()))
                            {
                                decimalAuxiliar = decimal.Parse(row[32].ToString());
                                cantidadVentaEntregadaAcumulada = decimal.Parse(row[32].ToString());
                            }
                        }
                    }
                    
                    // CantidadVenta is read from column 23 again. CantidadVentaEntregada starts as
                    // the raw delivered figure in column 32, before the capping steps below.
                    if (row[23] != null)
                    {
                        if (!string.IsNullOrEmpty(row[23].ToString()))
                        {
                            artCostoVentaPendEntregar.CantidadVenta = decimal.Parse(row[23].ToString());
                        }
                    }
                    if (row[32] != null)
                    {
                        if (!string.IsNullOrEmpty(row[32].ToString()))
                        {
                            artCostoVentaPendEntregar.CantidadVentaEntregada = decimal.Parse(row[32].ToString());
                        }
                    }
                    // First cap: if the raw delivered figure is larger than this row's sold
                    // quantity, it is limited to the sold quantity or to what is left in
                    // decimalAuxiliar, and the counter is reduced by the amount given.
                    if (artCostoVentaPendEntregar.CantidadVentaEntregada > artCostoVentaPendEntregar.CantidadVenta && decimalAuxiliar > artCostoVentaPendEntregar.CantidadVenta)
                    {
                        artCostoVentaPendEntregar.CantidadVentaEntregada = artCostoVentaPendEntregar.CantidadVenta;
                        decimalAuxiliar -= artCostoVentaPendEntregar.CantidadVenta;
                    }
                    else if (artCostoVentaPendEntregar.CantidadVentaEntregada > artCostoVentaPendEntregar.CantidadVenta && decimalAuxiliar <= artCostoVentaPendEntregar.CantidadVenta)
                    {
                        artCostoVentaPendEntregar.CantidadVentaEntregada = decimalAuxiliar;
                        decimalAuxiliar = 0;
                    }

                    // The delivered quantity is shared out in row order. Example: 10 delivered
                    // across rows selling 6 and 7 give the first row 6 (counter 4) and the second
                    // row 4 (counter 0), so 0 and 3 stay pending. For non-negative sold quantities
                    // this step sets the final delivered value.
                    if (cantidadVentaEntregadaAcumulada > 0 && cantidadVentaEntregadaAcumulada >= artCostoVentaPendEntregar.CantidadVenta)
                    {
                        artCostoVentaPendEntregar.CantidadVentaEntregada = artCostoVentaPendEntregar.CantidadVenta;
                        cantidadVentaEntregadaAcumulada -= artCostoVentaPendEntregar.CantidadVenta;
                    }
                    else if (cantidadVentaEntregadaAcumulada <= artCostoVentaPendEntregar.CantidadVenta)
                    {
                        artCostoVentaPendEntregar.CantidadVentaEntregada = cantidadVentaEntregadaAcumulada;
                        cantidadVentaEntregadaAcumulada = 0;
                    }

                    // The key is saved only after sharing out, so the next row is compared with
                    // this row's key.
                    llaveRegistro = row[0].ToString() + row[3].ToString() + row[30].ToString().Trim() + row[31].ToString().Trim() + row[14].ToString();

                    // Column 34 gives the remaining quantity directly. If it is zero or empty, the
                    // remainder is sold minus delivered. Anything below 0.01, including negative
                    // results, is set to 0.
                    if (row[34] != null)
                    {
                        if (!string.IsNullOrEmpty(row[34].ToString()))
                        {
                            artCostoVentaPendEntregar.CantidadVentaRestante = decimal.Parse(row[34].ToString());
                        }
                    }
                    if (artCostoVentaPendEntregar.CantidadVentaRestante == 0)
                    {
                        artCostoVentaPendEntregar.CantidadVentaRestante = artCostoVentaPendEntregar.CantidadVenta - artCostoVentaPendEntregar.CantidadVentaEntregada;
                        if (artCostoVentaPendEntregar.CantidadVentaRestante < .01M)
                        {
                            artCostoVentaPendEntregar.CantidadVentaRestante = 0;
                        }
                    }
                    // Price (column 33) and sale amount (column 25) are set here. UtilidadBruta
                    // below depends on the sale amount.
                    if (row[33] != null)
                    {
                        if (!string.IsNullOrEmpty(row[33].ToString()))
                        {
                            artCostoVentaPendEntregar.PrecioVenta = decimal.Parse(row[33].ToString());
                        }
                    }
                    if (row[25] != null)
                    {
                        if (!string.IsNullOrEmpty(row[25].ToString()))
                        {
                            artCostoVentaPendEntregar.ImporteVenta = decimal.Parse(row[25].ToString());
                        }
                    }
                    // When present, the date in column 29 replaces the one from column 22.
                    if (row[29] != null)
                    {
                        if (!string.IsNullOrEmpty(row[29].ToString()))
                        {
                            artCostoVentaPendEntregar.FechaComprobante = Convert.ToDateTime(row[29].ToString());
                        }
                    }
                    // Remaining sale amount is the undelivered quantity at sale price. Example:
                    // sold 7, delivered 4, price 50 give (7 - 4) × 50 = 150.
                    artCostoVentaPendEntregar.ImporteVentaRestante=(artCostoVentaPendEntregar.CantidadVenta-artCostoVentaPendEntregar.CantidadVentaEntregada)*artCostoVentaPendEntregar.PrecioVenta;
                    // The remaining cost is worked out only when column 42 has a value or some
                    // sale amount is still undelivered. Otherwise CostoVentaRestante keeps
                    // whatever the new object started with.
                    if ((!string.IsNullOrEmpty(row[42].ToString())) || artCostoVentaPendEntregar.ImporteVentaRestante!=0)
                    {
                        decimal costoUnitarioCuentaServicio = 0;
                        if (!string.IsNullOrEmpty(row[43].ToString()))
                        {
                            costoUnitarioCuentaServicio = decimal.Parse(row[43].ToString());
                        }
                        decimal costoUnitarioFechaFactura = 0;
                        if (!string.IsNullOrEmpty(row[20].ToString()))
                        {
                            costoUnitarioFechaFactura = decimal.Parse(row[20].ToString());
                        }
                        // The base choice uses the service-account cost if the unit cost is zero,
                        // and otherwise the invoice-date cost. The two flags then override that
                        // choice in order, so calcularConCostoUnitarioFechaFactura wins when both
                        // are true. Example: remaining 3, column 20 = 40 gives 120.
                        if (artCostoVentaPendEntregar.CostoUnitario == 0)
                        {
                            artCostoVentaPendEntregar.CostoVentaRestante = artCostoVentaPendEntregar.CantidadVentaRestante * costoUnitarioCuentaServicio;
                        }
                        else
                        {
                            artCostoVentaPendEntregar.CostoVentaRestante = artCostoVentaPendEntregar.CantidadVentaRestante * costoUnitarioFechaFactura;
                        }
                        if (calcularConCostoUnitarioActual)
                        {
                            artCostoVentaPendEntregar.CostoVentaRestante = artCostoVentaPendEntregar.CantidadVentaRestante * costoUnitarioCuentaServicio;
                        }
                        if (calcularConCostoUnitarioFechaFactura)
                        {
                            artCostoVentaPendEntregar.CostoVentaRestante = artCostoVentaPendEntregar.CantidadVentaRestante * costoUnitarioFechaFactura;
                        }
                    }
                    
                    // SerieFolioComprobante uses the same trimmed series and folio as the grouping
                    // key.
                    artCostoVentaPendEntregar.SerieFolioComprobante = row[30].ToString().Trim() + row[31].ToString().Trim();
                    // Column 37 replaces the article name taken earlier from column 15. This later
                    // name is the one copied into the summary entries.
                    artCostoVentaPendEntregar.ArticuloNombre = row[37].ToString();
                    artCostoVentaPendEntregar.ClienteClave = row[38].ToString();
                    artCostoVentaPendEntregar.ClienteNombre = row[39].ToString();
                    artCostoVentaPendEntregar.TipoComprobanteVentaClave = int.Parse(row[40].ToString());
                    artCostoVentaPendEntregar.TipoComprobanteVentaNombre = row[41].ToString();
                    artCostoVentaPendEntregar.UnidadNombre = row[24].ToString();
                    // Example: sale amount 1000 and cost 850 give a gross profit of 150 and
                    // Porcentaje 150 / 1000 × 100 = 15. A zero sale amount gives 0 instead of
                    // dividing by zero.
                    artCostoVentaPendEntregar.UtilidadBruta = artCostoVentaPendEntregar.ImporteVenta - artCostoVentaPendEntregar.CostoVenta;
                    if (artCostoVentaPendEntregar.ImporteVenta != 0)
                    {
                        artCostoVentaPendEntregar.Porcentaje = artCostoVentaPendEntregar.UtilidadBruta / artCostoVentaPendEntregar.ImporteVenta * 100;
                    }
                    else
                    {
                        artCostoVentaPendEntregar.Porcentaje = 0;
                    }
                    
                    // With soloRegistrosConSaldo, rows with nothing left to deliver are dropped,
                    // and only the rows kept feed the two summaries. Without it, every row is
                    // returned and no summary is built.
                    if (soloRegistrosConSaldo)
                    {
                        if (artCostoVentaPendEntregar.CantidadVentaRestante != 0)
                        {
                            lstArticuloCostoVentaPendientesEntregar.Add(artCostoVentaPendEntregar);
                            // Every entry of listaAcumulado is checked against the article key,
                            // branch key and company key. A new entry is added only when none
                            // matches, so each such combination appears at most once and its
                            // quantities keep adding up.
                            if (listaAcumulado.Count > 0)
                            {
                                bool encontrado = false;
                                ArticuloPendientePorEntregarAcumulado oldArticuloPendientePorEntregar;
                                foreach (var ar in listaAcumulado)
                                {
                                    oldArticuloPendientePorEntregar = ar;
                                    if (oldArticuloPendientePorEntregar.ClaveArticulo == artCostoVentaPendEntregar.ArticuloClave && oldArticuloPendientePorEntregar.Sucursal.Clave == artCostoVentaPendEntregar.IdSucursalClave && oldArticuloPendientePorEntregar.Empresa.Clave == artCostoVentaPendEntregar.IdEmpresaClave)
                                    {
                                        oldArticuloPendientePorEntregar.CantidadPedida += artCostoVentaPendEntregar.CantidadVenta;
                                        oldArticuloPendientePorEntregar.CantidadEntregada += artCostoVentaPendEntregar.CantidadVentaEntregada;
                                        oldArticuloPendientePorEntregar.CantidadPendiente += artCostoVentaPendEntregar.CantidadVentaRestante;
                                        encontrado = true;
                                    }
                                }
                                // A new group copies its identifying data and unit from the
                                // current row. CostoFaltante is the unit cost of the first row
                                // that opened the group; later rows add quantities but do not
                                // change it.
                                if (!encontrado)
                                {
                                    ArticuloPendientePorEntregarAcumulado newArticuloPendientePorEntregar = new ArticuloPendientePorEntregarAcumulado();
                                    newArticuloPendientePorEntregar.ClaveArticulo = artCostoVentaPendEntregar.ArticuloClave;
                                    newArticuloPendientePorEntregar.IdArticulo = artCostoVentaPendEntregar.Articulo;
                                    newArticuloPendientePorEntregar.Articulo = new ArticuloServicio() { Id = newArticuloPendientePorEntregar.IdArticulo, Clave = newArticuloPendientePorEntregar.ClaveArticulo, Nombre = artCostoVentaPendEntregar.ArticuloNombre };
                                    newArticuloPendientePorEntregar.Empresa = new EmpresaDTO() { Id = artCostoVentaPendEntregar.IdEmpresa, Clave = artCostoVentaPendEntregar.IdEmpresaClave, Nombre = artCostoVentaPendEntregar.IdEmpresaNombre };
                                    newArticuloPendientePorEntregar.Sucursal = new SucursalDTO() { Id = artCostoVentaPendEntregar.IdSucursal, Clave = artCostoVentaPendEntregar.IdSucursalClave, Nombre = artCostoVentaPendEntregar.IdSucursalNombre };
                                    newArticuloPendientePorEntregar.CantidadPedida += artCostoVentaPendEntregar.CantidadVenta;
                                    newArticuloPendientePorEntregar.CantidadEntregada += artCostoVentaPendEntregar.CantidadVentaEntregada;
                                    newArticuloPendientePorEntregar.CantidadPendiente += artCostoVentaPendEntregar.CantidadVentaRestante;
                                    newArticuloPendientePorEntregar.UnidadMedida = artCostoVentaPendEntregar.UnidadNombre;
                                    newArticuloPendientePorEntregar.CostoFaltante = artCostoVentaPendEntregar.CostoUnitario;
                                    listaAcumulado.Add(newArticuloPendientePorEntregar);
                                }
                            }
                            else
                            {
                                // The first pending row starts listaAcumulado with the same fields
                                // as the not-found case above.
                                ArticuloPendientePorEntregarAcumulado newArticuloPendientePorEntregar = new ArticuloPendientePorEntregarAcumulado();
                                newArticuloPendientePorEntregar.ClaveArticulo = artCostoVentaPendEntregar.ArticuloClave;
                                newArticuloPendientePorEntregar.IdArticulo = artCostoVentaPendEntregar.Articulo;
                                newArticuloPendientePorEntregar.Articulo = new ArticuloServicio() { Id = newArticuloPendientePorEntregar.IdArticulo, Clave = newArticuloPendientePorEntregar.ClaveArticulo, Nombre = artCostoVentaPendEntregar.ArticuloNombre };
                                newArticuloPendientePorEntregar.Empresa = new EmpresaDTO() { Id = artCostoVentaPendEntregar.IdEmpresa, Clave = artCostoVentaPendEntregar.IdEmpresaClave, Nombre = artCostoVentaPendEntregar.IdEmpresaNombre };
                                newArticuloPendientePorEntregar.Sucursal = new SucursalDTO() { Id = artCostoVentaPendEntregar.IdSucursal, Clave = artCostoVentaPendEntregar.IdSucursalClave, Nombre = artCostoVentaPendEntregar.IdSucursalNombre };
                                newArticuloPendientePorEntregar.CantidadPedida += artCostoVentaPendEntregar.CantidadVenta;
                                newArticuloPendientePorEntregar.CantidadEntregada += artCostoVentaPendEntregar.CantidadVentaEntregada;
                                newArticuloPendientePorEntregar.CantidadPendiente += artCostoVentaPendEntregar.CantidadVentaRestante;
                                newArticuloPendientePorEntregar.UnidadMedida = artCostoVentaPendEntregar.UnidadNombre;
                                newArticuloPendientePorEntregar.CostoFaltante = artCostoVentaPendEntregar.CostoUnitario;
                                listaAcumulado.Add(newArticuloPendientePorEntregar);
                            }
                            // The total list is matched on article key only, so quantities from
                            // every company and branch add up together. Empresa, Sucursal and
                            // CostoFaltante come from the first row seen for that article.
                            if (listaAcumuladoTotal.Count > 0)
                            {
                                bool encontrado = false;
                                ArticuloPendientePorEntregarAcumulado oldArticuloPendientePorEntregarTotal;
                                foreach (var art in listaAcumuladoTotal)
                                {
                                    oldArticuloPendientePorEntregarTotal = art;
                                    if (oldArticuloPendientePorEntregarTotal.ClaveArticulo == artCostoVentaPendEntregar.ArticuloClave)
                                    {
                                        oldArticuloPendientePorEntregarTotal.CantidadPedida += artCostoVentaPendEntregar.CantidadVenta;
                                        oldArticuloPendientePorEntregarTotal.CantidadEntregada += artCostoVentaPendEntregar.CantidadVentaEntregada;
                                        oldArticuloPendientePorEntregarTotal.CantidadPendiente += artCostoVentaPendEntregar.CantidadVentaRestante;
                                        encontrado = true;
                                    }
                                }
                                if (!encontrado)
                                {
                                    ArticuloPendientePorEntregarAcumulado newArticuloPendientePorEntregar = new ArticuloPendientePorEntregarAcumulado();
                                    newArticuloPendientePorEntregar.ClaveArticulo = artCostoVentaPendEntregar.ArticuloClave;
                                    newArticuloPendientePorEntregar.IdArticulo = artCostoVentaPendEntregar.Articulo;
                                    newArticuloPendientePorEntregar.Articulo = new ArticuloServicio() { Id = newArticuloPendientePorEntregar.IdArticulo, Clave = newArticuloPendientePorEntregar.ClaveArticulo, Nombre = artCostoVentaPendEntregar.ArticuloNombre };
                                    newArticuloPendientePorEntregar.Empresa = new EmpresaDTO() { Id = artCostoVentaPendEntregar.IdEmpresa, Clave = artCostoVentaPendEntregar.IdEmpresaClave, Nombre = artCostoVentaPendEntregar.IdEmpresaNombre };
                                    newArticuloPendientePorEntregar.Sucursal = new SucursalDTO() { Id = artCostoVentaPendEntregar.IdSucursal, Clave = artCostoVentaPendEntregar.IdSucursalClave, Nombre = artCostoVentaPendEntregar.IdSucursalNombre };
                                    newArticuloPendientePorEntregar.CantidadPedida += artCostoVentaPendEntregar.CantidadVenta;
                                    newArticuloPendientePorEntregar.CantidadEntregada += artCostoVentaPendEntregar.CantidadVentaEntregada;
                                    newArticuloPendientePorEntregar.CantidadPendiente += artCostoVentaPendEntregar.CantidadVentaRestante;
                                    newArticuloPendientePorEntregar.UnidadMedida = artCostoVentaPendEntregar.UnidadNombre;
                                    newArticuloPendientePorEntregar.CostoFaltante = artCostoVentaPendEntregar.CostoUnitario;
                                    listaAcumuladoTotal.Add(newArticuloPendientePorEntregar);
                                }
                            }
                            else
                            {
                                ArticuloPendientePorEntregarAcumulado newArticuloPendientePorEntregar = new ArticuloPendientePorEntregarAcumulado();
                                newArticuloPendientePorEntregar.ClaveArticulo = artCostoVentaPendEntregar.ArticuloClave;
                                newArticuloPendientePorEntregar.IdArticulo = artCostoVentaPendEntregar.Articulo;
                                newArticuloPendientePorEntregar.Articulo = new ArticuloServicio() { Id = newArticuloPendientePorEntregar.IdArticulo, Clave = newArticuloPendientePorEntregar.ClaveArticulo, Nombre = artCostoVentaPendEntregar.ArticuloNombre };
                                newArticuloPendientePorEntregar.Empresa = new EmpresaDTO() { Id = artCostoVentaPendEntregar.IdEmpresa, Clave = artCostoVentaPendEntregar.IdEmpresaClave, Nombre = artCostoVentaPendEntregar.IdEmpresaNombre };
                                newArticuloPendientePorEntregar.Sucursal = new SucursalDTO() { Id = artCostoVentaPendEntregar.IdSucursal, Clave = artCostoVentaPendEntregar.IdSucursalClave, Nombre = artCostoVentaPendEntregar.IdSucursalNombre };
                                newArticuloPendientePorEntregar.CantidadPedida += artCostoVentaPendEntregar.CantidadVenta;
                                newArticuloPendientePorEntregar.CantidadEntregada += artCostoVentaPendEntregar.CantidadVentaEntregada;
                                newArticuloPendientePorEntregar.CantidadPendiente += artCostoVentaPendEntregar.CantidadVentaRestante;
                                newArticuloPendientePorEntregar.UnidadMedida = artCostoVentaPendEntregar.UnidadNombre;
                                newArticuloPendientePorEntregar.CostoFaltante = artCostoVentaPendEntregar.CostoUnitario;
                                listaAcumuladoTotal.Add(newArticuloPendientePorEntregar);
                            }
                        }
                    }
                    else
                    {
                        // Without the balance filter, rows are added with no grouping, and both
                        // summary lists stay empty.
                        lstArticuloCostoVentaPendientesEntregar.Add(artCostoVentaPendEntregar);
                    }
                }
            }
            // Each branch-level group gets the stock and the three-month sales for its own
            // company, branch and article id. The constant 1 is passed unchanged to both lookups.
            if (listaAcumulado.Count > 0)
            {
                decimal existenciaArticulo = 0;
                decimal venta3meses = 0;
                foreach (var artAcum in listaAcumulado)
                {
                    ArticuloPendientePorEntregarAcumulado artPendEntregar = artAcum;
                    existenciaArticulo = 0;
                    venta3meses = 0;
                    existenciaArticulo = ObtenerExistenciaArticulo(artPendEntregar.Empresa.Id, artPendEntregar.Sucursal.Id, 1, artPendEntregar.IdArticulo);
                    // fechaFinal is passed as given, while fechaInicial is parsed and reformatted
                    // as yyyyMMdd for this lookup.
                    venta3meses = ObtenerVentaTresMesesArticulo(artPendEntregar.Empresa.Id, artPendEntregar.Sucursal.Id, 1, artPendEntregar.IdArticulo, null, false, "", fechaFinal, Convert.ToDateTime(fechaInicial).ToString("yyyyMMdd"));
                    artPendEntregar.Existencia = existenciaArticulo;
                    artPendEntregar.Venta3Meses = venta3meses;
                    // A negative difference means stock does not cover the pending quantity.
                    // Example: stock 5, pending 8 and cost 20 give a difference of -3, a shortage
                    // cost of 3 × 20 = 60, and Faltante set to true.
                    artPendEntregar.Diferencia = existenciaArticulo - artPendEntregar.CantidadPendiente;
                    decimal costo = artPendEntregar.CostoFaltante;
                    artPendEntregar.Faltante = false;
                    if (artPendEntregar.Diferencia < 0)
                    {
                        artPendEntregar.ImporteCostoFaltante = Math.Abs(artPendEntregar.Diferencia) * costo;
                        
                        artPendEntregar.Faltante = true;
                    }
                    else
                    {
                        artPendEntregar.ImporteCostoFaltante = 0;
                    }
                }
            }
            if (listaAcumuladoTotal.Count > 0)
            {
                decimal existenciaArticulo = 0;
                decimal venta3meses = 0;
                // Article totals repeat the same shortage calculation, but their stock and sales
                // come from the branches named in the idSucursal filter instead of from a single
                // group branch.
                foreach (var artAcumTotal in listaAcumuladoTotal)
                {
                    ArticuloPendientePorEntregarAcumulado artPendEntregar = artAcumTotal;
                    decimal costo = 0;
                    existenciaArticulo = 0;
                    venta3meses = 0;
                    // With a branch filter, each comma-separated id is parsed and its stock and
                    // sales are added together. Example: "2,5" sums the figures of branches 2 and
                    // 5. A blank part of the list makes int.Parse throw.
                    if (!string.IsNullOrEmpty(idSucursal))
                    {
                        string[] idSucursales;
                        int idSucursalAux;
                        if (idSucursal.Split(',').Length > 0)
                        {
                            idSucursales = idSucursal.Split(',');
                            existenciaArticulo = 0;
                            venta3meses = 0;
                            foreach (var t in idSucursales)
                            {
                                idSucursalAux = int.Parse(t);
                                existenciaArticulo += ObtenerExistenciaArticulo(artPendEntregar.Empresa.Id, idSucursalAux, 1, artPendEntregar.IdArticulo);
                                venta3meses += ObtenerVentaTresMesesArticulo(artPendEntregar.Empresa.Id, idSucursalAux, 1, artPendEntregar.IdArticulo, null, false, "", fechaFinal, Convert.ToDateTime(fechaInicial).ToString("yyyyMMdd"));
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(idSucursal))
                            {
                                existenciaArticulo = ObtenerExistenciaArticulo(artPendEntregar.Empresa.Id, 0, 1, artPendEntregar.IdArticulo);
                                venta3meses = ObtenerVentaTresMesesArticulo(artPendEntregar.Empresa.Id, artPendEntregar.Sucursal.Id, 1, artPendEntregar.IdArticulo, null, false, "", fechaFinal, Convert.ToDateTime(fechaInicial).ToString("yyyyMMdd"));
                            }
                        }
                    }
                    else
                    {
                        // With no branch filter, stock is asked for with branch 0, while sales use
                        // the branch stored on the total entry, which is taken from its first row.
                        if (string.IsNullOrEmpty(idSucursal))
                        {
                            existenciaArticulo = ObtenerExistenciaArticulo(artPendEntregar.Empresa.Id, 0, 1, artPendEntregar.IdArticulo);
                            venta3meses = ObtenerVentaTresMesesArticulo(artPendEntregar.Empresa.Id, artPendEntregar.Sucursal.Id, 1, artPendEntregar.IdArticulo, null, false, "", fechaFinal, Convert.ToDateTime(fechaInicial).ToString("yyyyMMdd"));
                        }
                    }
                    artPendEntregar.Existencia = existenciaArticulo;
                    artPendEntregar.Venta3Meses = venta3meses;
                    artPendEntregar.Diferencia = existenciaArticulo - artPendEntregar.CantidadPendiente;
                    costo = artPendEntregar.CostoFaltante;
                    artPendEntregar.Faltante = false;
                    if (artPendEntregar.Diferencia < 0)
                    {
                        artPendEntregar.ImporteCostoFaltante = Math.Abs(artPendEntregar.Diferencia) * costo;

                        artPendEntregar.Faltante = true;
                    }
                    else
                    {
                        artPendEntregar.ImporteCostoFaltante = 0;
                    }
                }
                // The current transaction is rolled back once the totals are filled. This happens
                // only when listaAcumuladoTotal has entries, after all lookups for this report
                // have run.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
            }
            // The summaries are attached to the first result entry only. If no row passed the
            // filter there is no entry to carry them, and they are not returned.
            if (lstArticuloCostoVentaPendientesEntregar.Count > 0 && listaAcumulado.Count > 0)
            {
                lstArticuloCostoVentaPendientesEntregar[0].ListaAcumulado = listaAcumulado;
            }
            if (lstArticuloCostoVentaPendientesEntregar.Count > 0 && listaAcumuladoTotal.Count > 0)
            {
                lstArticuloCostoVentaPendientesEntregar[0].ListaAcumuladoTotal = listaAcumuladoTotal;
            }
            return lstArticuloCostoVentaPendientesEntregar;
        }
    }
}
