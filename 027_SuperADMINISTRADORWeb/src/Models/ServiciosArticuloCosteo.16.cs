/*
 * Builds a report of sales still pending delivery, each paired with one of its delivery documents
 * ("remisión"), with sale and delivery cost, gross profit and margin. A data-access object
 * produces the SQL text from the filters, the query runs inside the current transaction, and the
 * transaction is rolled back once the rows are in memory. The rows are then walked in order. A row
 * becomes a new list item only when its grouping values differ from the previous row's and its
 * movement key has not been seen before. Column positions in the result table are fixed, so the
 * query and this mapping must change together.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Spring.Context;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Clase que hereda de ServiciosBarraBotones para obtener la logica a ejecutar para los metodos de obtener, guardar, editar y consultar;
    /// así como también implementa la interfaz IServiciosArticuloCosteo para la obtención de listas de datos para los controles de captura (por ejemplo)
    /// AutoComplete, Dropdowns, Radios.
    /// </summary>
    public partial class ServiciosArticuloCosteo : ServiciosBarraBotones<ArticuloCosteo, long>, IServiciosArticuloCosteo, IGenericServices<ArticuloCosteo, long>
    {
        
        /// <summary>
        /// Devuelve una lista de ArticuloCostoVentaPendientesEntregarMovimientos con las ventas pendientes por entregar y sus entregas.
        /// </summary>
        public List<ArticuloCostoVentaPendientesEntregarMovimientos> ObtenerListadePendientesPorEntregarDetalleEntregas(string fechaInicial, string fechaFinal, string idEmpresa, string idSucursal, string idCuentaInventario, string linea, string subLinea, string conceptoVenta, string categoria, string claveCliente, string claveTipoComprobante, string serieComprobantes, string folioComprobantes, string idArticulo, bool asc = true, bool _unSoloTotal = false, string porcentaje = "", bool unSoloRango = false, bool soloRegistrosConSaldo = false, int _ordenadoPrimeroPor = 0, int _ordenadoDespuesPor1 = 0, int _ordenadoDespuesPor2 = 0, bool calcularConCostoUnitarioActual = true, bool _calcularConCostoUnitarioFechaFactura = false)
        {
            // Services are fetched by name from the Spring application context rather than
            // injected, so those object names must exist in the context configuration.
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos servBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            List<ArticuloCostoVentaPendientesEntregarMovimientos> _Lista = new List<ArticuloCostoVentaPendientesEntregarMovimientos>();
            IServiciosEmpresa servEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            Boolean esKN = false;
            // The company name is looked up from sm.idEmpresa, not from the idEmpresa parameter;
            // int.Parse throws if that value is not numeric.
            String nomEmpresa = servEmpresa.ObtenerNombreEmpresa(int.Parse(sm.idEmpresa));
            // The flag records whether the company name contains a fixed text. It only changes the
            // SQL the DAO builds.
            if (nomEmpresa.IndexOf("LANVEDOR") > -1) { esKN = true; }
            
            // Only some of the filter and ordering arguments reach the DAO; the query text itself
            // is built there.
            string query = _DAO.ObtenerQueryParaListadePendientesPorEntregarDetalleEntregas(fechaInicial, fechaFinal, idEmpresa, idSucursal, idCuentaInventario, linea, subLinea, conceptoVenta, categoria, claveCliente, claveTipoComprobante, serieComprobantes, folioComprobantes, idArticulo, asc, _unSoloTotal, porcentaje, unSoloRango, _ordenadoPrimeroPor, _ordenadoDespuesPor1, _ordenadoDespuesPor2, esKN);
            // Rows are read within the open transaction of sm.currentDataBase so the query sees
            // that connection's state.
            DataTable dt = servBaseDatos.ObtenerDataTable(transaction, query);
            // The transaction is rolled back right after reading, so nothing this method runs is
            // committed. The DataTable keeps its rows in memory for the loop below.
            NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
            // These three values hold the previous row's columns 46, 47 and 5 and start at zero,
            // so the first row always counts as new.
            int existeCompraAnteriorAlSegundoIf = 0;
            int existeEntradaAlmacenIf = 0;
            long dataTableFolioCompraAnteriorAlSegundoIf = 0;
            DateTime fechaComprobante;
            string serieComprobanteRemision = "";
            long folioComprobanteRemision = 0;
            int UnidadSoloEnteros = 0;
            int conversionArticulo = 0;
            int conversionSalidaAlmacen = 0;
            long fcfacentArticuloid = 0;
            string art = "";
            decimal cantidadMov = 0;
            // Keys of delivery movements already turned into list items, used to drop repeated
            // movements that are not consecutive.
            List<string> listaMovRepetidos = new List<string>();

            if (dt.Rows.Count > 0)
            {
                ArticuloCostoVentaPendientesEntregarMovimientos objeto = new ArticuloCostoVentaPendientesEntregarMovimientos();
                foreach (DataRow dr in dt.Rows)
                {
                    // Candidate grouping values for the current row; null or empty columns count
                    // as zero.
                    int tempCompraAnteriorAlSegundoIf = 0;
                    int tempEntradaAlmacenIf = 0;
                    long tempDataTableFolioCompraAnteriorAlSegundoIf = 0;

                    if (dr[46] != null) { if (!String.IsNullOrEmpty(dr[46].ToString())) { tempCompraAnteriorAlSegundoIf = int.Parse(dr[46].ToString()); } }
                    if (dr[47] != null) { if (!String.IsNullOrEmpty(dr[47].ToString())) { tempEntradaAlmacenIf = int.Parse(dr[47].ToString()); } }
                    if (dr[5] != null) { if (!String.IsNullOrEmpty(dr[5].ToString())) { tempDataTableFolioCompraAnteriorAlSegundoIf = int.Parse(dr[5].ToString()); } }

                    // A row is new when its pair of columns 46/47 or its folio differs from the
                    // previous row. For example, previous 1/2/100 and current 1/2/100 gives false,
                    // while current 1/2/101 gives true.
                    Boolean bandera = !(existeCompraAnteriorAlSegundoIf == tempCompraAnteriorAlSegundoIf && existeEntradaAlmacenIf == tempEntradaAlmacenIf) || !(dataTableFolioCompraAnteriorAlSegundoIf == tempDataTableFolioCompraAnteriorAlSegundoIf);

                    // These parses have no empty check, so every row needs values in columns 8, 4,
                    // 5, 47, 49, 48, 10 and 16, or a format exception ends the call.
                    fechaComprobante = Convert.ToDateTime(dr[8].ToString());
                    serieComprobanteRemision = dr[4].ToString();
                    folioComprobanteRemision = long.Parse(dr[5].ToString());
                    conversionSalidaAlmacen = int.Parse(dr[47].ToString());
                    UnidadSoloEnteros = int.Parse(dr[49].ToString());
                    conversionArticulo = int.Parse(dr[48].ToString());
                    art = dr[10].ToString();
                    cantidadMov = decimal.Parse(dr[16].ToString());
                    // The key joins date, series, folio, conversion, article and movement
                    // quantity. If it is already listed, the row is skipped even when the grouping
                    // test passed.
                    if (listaMovRepetidos.IndexOf(fechaComprobante.ToString() + serieComprobanteRemision + folioComprobanteRemision.ToString() + conversionArticulo.ToString() + art + cantidadMov.ToString()) > -1)
                    {
                        bandera = false;
                    }
                    if (bandera)
                    {
                        // Each accepted row gets its own object. Skipped rows add nothing and
                        // leave the previous item unchanged.
                        objeto = new ArticuloCostoVentaPendientesEntregarMovimientos();

                        objeto.IdEmpresaClave = int.Parse(dr[24].ToString());
                        objeto.IdEmpresaNombre = dr[25].ToString();

                        objeto.IdSucursalClave = int.Parse(dr[26].ToString());
                        objeto.IdSucursalNombre = dr[27].ToString();

                        // Optional columns are only assigned when present; otherwise the property
                        // keeps its default.
                        if (dr[32] != null) { if (!String.IsNullOrEmpty(dr[32].ToString())) { objeto.IdCuentaInventarioClave = int.Parse(dr[32].ToString()); } }
                        if (dr[33] != null) { if (!String.IsNullOrEmpty(dr[33].ToString())) { objeto.IdCuentaInventarioNombre = dr[33].ToString(); } }

                        objeto.LineaClave = int.Parse(dr[35].ToString());
                        objeto.LineaNombre = dr[36].ToString();

                        objeto.NivelClave = int.Parse(dr[37].ToString());

                        objeto.LineaImpresion = dr[38].ToString();
                        objeto.LineaImpresionNombre = dr[39].ToString();

                        objeto.ArticuloClave = dr[10].ToString();
                        objeto.ArticuloNombre = dr[11].ToString();
                        
                        if (dr[28] != null) { if (!String.IsNullOrEmpty(dr[28].ToString())) { objeto.ConceptoEntradaSalidaClave = int.Parse(dr[28].ToString()); } }
                        if (dr[29] != null) { if (!String.IsNullOrEmpty(dr[29].ToString())) { objeto.ConceptoEntradaSalidaNombre = dr[29].ToString(); } }

                        if (dr[30] != null) { if (!String.IsNullOrEmpty(dr[30].ToString())) { objeto.CategoriaClave = int.Parse(dr[30].ToString()); } }
                        if (dr[31] != null) { if (!String.IsNullOrEmpty(dr[31].ToString())) { objeto.CategoriaNombre = dr[31].ToString(); } }

                        if (dr[22] != null) { if (!String.IsNullOrEmpty(dr[22].ToString())) { objeto.ClienteClave = dr[22].ToString(); } }
                        if (dr[23] != null) { if (!String.IsNullOrEmpty(dr[23].ToString())) { objeto.ClienteNombre = dr[23].ToString(); } }

                        objeto.TipoComprobanteVentaClave = int.Parse(dr[20].ToString());
                        objeto.TipoComprobanteVentaNombre = dr[21].ToString();


                        objeto.UnidadNombre = dr[34].ToString();

                        // Columns 0–2 describe the sale document, while columns 4, 5 and 8 further
                        // down describe the delivery document.
                        objeto.SerieComprobante = dr[0].ToString(); // serie
                        objeto.FolioComprobante = long.Parse(dr[1].ToString()); // folio
                        objeto.FechaComprobante = Convert.ToDateTime(dr[2].ToString()); // Fecha
                        // Keys are trimmed concatenations; series "A " and folio "15" give "A15",
                        // and with article "X1" the article key is "A15X1".
                        objeto.SerieFolioComprobante = dr[0].ToString().Trim() + dr[1].ToString().Trim(); // serieFolio        
                        objeto.SerieFolioComprobanteArticulo = dr[0].ToString().Trim() + dr[1].ToString().Trim() + dr[10].ToString().Trim(); // serieFolioClaveArticulo

                        objeto.CantidadVenta = decimal.Parse(dr[12].ToString()); // cantidadVenta
                        objeto.CantidadVentaEntregada = decimal.Parse(dr[13].ToString()); // CantidadVentaEntregada
                        // Pending quantity is sold minus delivered, e.g. 10 sold and 4 delivered
                        // gives 6.
                        objeto.CantidadVentaRestante = objeto.CantidadVenta - objeto.CantidadVentaEntregada; //VentaPendienteEntregar

                        objeto.PrecioVenta = decimal.Parse(dr[40].ToString());
                        objeto.ImporteVenta = decimal.Parse(dr[41].ToString());
                        // The remaining sale amount is only parsed when the column has text, so it
                        // stays at its default otherwise.
                        if (!String.IsNullOrEmpty(dr[42].ToString())) { objeto.ImporteVentaRestante = decimal.Parse(dr[42].ToString()); }

                        if (dr[14] != null) { if (!String.IsNullOrEmpty(dr[14].ToString())) { objeto.Cantidad = decimal.Parse(dr[14].ToString()); } }// derel query es == | cantidad | con la que se calculara el costo
                        if (dr[15] != null) { if (!String.IsNullOrEmpty(dr[15].ToString())) { objeto.CostoUnitario = decimal.Parse(dr[15].ToString()); } }
                        // Cost uses column 14 as quantity and column 15 as unit cost; either one
                        // left empty stays zero, making the cost zero.
                        objeto.CostoVenta = objeto.Cantidad * objeto.CostoUnitario; // columna en donde debera estar el calculo 
                        objeto.UtilidadBruta = objeto.ImporteVenta - objeto.CostoVenta; // columna en donde debera estar el calculo                
                        if (objeto.ImporteVenta != 0 )
                        {
                            // Margin is profit over sale amount times 100. An amount of 200 with
                            // cost 150 gives profit 50 and 25. When the amount is zero, the margin
                            // keeps its default instead of dividing by zero.
                            objeto.Porcentaje = (objeto.UtilidadBruta / objeto.ImporteVenta) * 100; // Porcentaje
                        }

                        objeto.SerieComprobanteRemision = dr[4].ToString(); // serie
                        objeto.FolioComprobanteRemision = long.Parse(dr[5].ToString()); // folio
                        objeto.FechaComprobanteRemision = Convert.ToDateTime(dr[8].ToString()); // Fecha
                        objeto.SerieFolioComprobanteRemision = dr[4].ToString().Trim() + dr[5].ToString().Trim(); // serieFolio                        

                        // The movement key is rebuilt from the same columns and stored, so later
                        // rows with an identical movement are rejected by the check above.
                        fechaComprobante = Convert.ToDateTime(dr[8].ToString());
                        serieComprobanteRemision = dr[4].ToString();
                        folioComprobanteRemision = long.Parse(dr[5].ToString());
                        conversionSalidaAlmacen = int.Parse(dr[47].ToString());
                        conversionArticulo = int.Parse(dr[48].ToString());
                        art = dr[10].ToString();
                        cantidadMov = decimal.Parse(dr[16].ToString());
                        // The key is stored before the balance filter, so a movement filtered out
                        // below still blocks its repeats.
                        listaMovRepetidos.Add(fechaComprobante.ToString() + serieComprobanteRemision + folioComprobanteRemision.ToString() + conversionArticulo.ToString() + art + cantidadMov.ToString());

                        // Delivery quantities come from columns 16 and 17.
                        if (dr[16] != null) { if (!String.IsNullOrEmpty(dr[16].ToString())) { objeto.CantidadVentaRemision = decimal.Parse(dr[16].ToString()); } }
                        if (dr[17] != null) { if (!String.IsNullOrEmpty(dr[17].ToString())) { objeto.CantidadVentaEntregadaRemision = decimal.Parse(dr[17].ToString()); } }
                        objeto.CantidadVentaRestanteRemision = objeto.CantidadVenta - objeto.CantidadVentaEntregada; //VentaPendienteEntregar


                        // Delivery price and amount come from columns 43 and 44. Like the sale
                        // fields, the remaining delivery amount in column 45 is only parsed when
                        // the column has text.
                        if (dr[43] != null) { if (!String.IsNullOrEmpty(dr[43].ToString())) { objeto.PrecioVentaRemision = decimal.Parse(dr[43].ToString()); } }
                        if (dr[44] != null) { if (!String.IsNullOrEmpty(dr[44].ToString())) { objeto.ImporteVentaRemision = decimal.Parse(dr[44].ToString()); } }
                        if (!String.IsNullOrEmpty(dr[45].ToString())) { objeto.ImporteVentaRestanteRemision = decimal.Parse(dr[45].ToString()); }

                        if (dr[18] != null) { if (!String.IsNullOrEmpty(dr[18].ToString())) { objeto.CantidadRemision = decimal.Parse(dr[18].ToString()); } }// derel query es == | cantidad | con la que se calculara el costo
                        if (dr[19] != null) { if (!String.IsNullOrEmpty(dr[19].ToString())) { objeto.CostoUnitarioRemision = decimal.Parse(dr[19].ToString()); } }
                        // Delivery cost and profit use columns 18 and 19, following the same rule
                        // as the sale cost.
                        objeto.CostoVentaRemision = objeto.CantidadRemision * objeto.CostoUnitarioRemision; // columna en donde debera estar el calculo 
                        objeto.UtilidadBrutaRemision = objeto.ImporteVentaRemision - objeto.CostoVentaRemision; // columna en donde debera estar el calculo                
                        // Same zero-amount guard as the sale margin, using the delivery amount.
                        if (objeto.ImporteVentaRemision != 0)
                        {
                            objeto.PorcentajeRemision = (objeto.UtilidadBrutaRemision / objeto.ImporteVentaRemision) * 100; // Porcentaje
                        }
                        // With soloRegistrosConSaldo, items whose pending sale quantity is exactly
                        // zero are dropped. Otherwise every accepted row is added.
                        if (soloRegistrosConSaldo)
                        {
                            if (objeto.CantidadVentaRestante != 0)
                            {
                                _Lista.Add(objeto);
                            }
                        }
                        else { _Lista.Add(objeto); }
                    }
                    // The previous-row values are updated for every row, accepted or skipped, so
                    // the grouping test always compares consecutive rows.
                    if (dr[46] != null) { if (!String.IsNullOrEmpty(dr[46].ToString())) { existeCompraAnteriorAlSegundoIf = int.Parse(dr[46].ToString()); } }
                    if (dr[18] != null) { if (!String.IsNullOrEmpty(dr[18].ToString())) { existeEntradaAlmacenIf = int.Parse(dr[47].ToString()); } }
                    // The folio parse has no empty check here either; an empty column 5 throws.
                    dataTableFolioCompraAnteriorAlSegundoIf = long.Parse(dr[5].ToString());
                }
            }
            // An empty result table or a filter that rejects everything returns an empty list,
            // never null.
            return _Lista;
        }
    }
}
