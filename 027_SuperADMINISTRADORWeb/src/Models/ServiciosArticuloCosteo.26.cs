/*
 * Works out production quantities, stock-coverage percentages and cost-of-sales rows from raw SQL,
 * and passes plain create, read, update and delete calls through to _DAO. The three query methods
 * fetch their services from the Spring context by name and pass the transaction that
 * NHibernateHelper holds for the current database to each query. Two of them also read stock on
 * hand through ObtenerExistenciaArticulo. The two private static helpers take one accumulated
 * sales row, derive its net figures, cost, gross profit and margin, and add it to the caller's
 * list only if the margin passes an optional comparison filter such as ">=20". Because both
 * helpers change the row object before deciding, a row left out of the list still carries the
 * computed values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Base.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosArticuloCosteo : ServiciosBarraBotones<SuperADMINISTRADOR.Core.ArticuloCosteo, long>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosArticuloCosteo, VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<SuperADMINISTRADOR.Core.ArticuloCosteo, long>
    {
        /// <summary>
        /// Metodo que obtiene la cantidad Producida en base a las ordenes de venta no canceladas
        /// </summary>
        /// <param name="idEmpresa">idEmpresa</param>
        /// <param name="idSucursal">idSucursal</param>
        /// <param name="idCuentaInventarioPT">idCuentaInventarioPT</param>
        /// <param name="idArticuloPT">idArticuloPT</param>
        /// <param name="tipoComprobanteOrigen">tipoComprobanteOrigen</param>
        /// <param name="tipoComprobanteSurte">tipoComprobanteSurte</param>
        /// <param name="cantidadPedida">cantidadPedida</param>
        /// <param name="tipoComprobanteSurte1">tipoComprobanteSurte1</param>
        /// <param name="serieFolioDocumentoActual">serieFolioDocumentoActual</param>
        /// <returns></returns>
        public decimal ObtenerCantidadAProducirEnBasePedidos(int idEmpresa, int idSucursal, int idCuentaInventarioPT = 0, long idArticuloPT = 0, int tipoComprobanteOrigen = 0, int tipoComprobanteSurte = 0, decimal cantidadPedida = 0, int tipoComprobanteSurte1 = 0, string serieFolioDocumentoActual = "")
        {
            // Services are looked up by their registered names and cast, so a missing or renamed
            // registration shows up as an error here, at call time.
            Spring.Context.IApplicationContext contextApplications = Spring.Context.Support.ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)contextApplications.GetObject("ServiciosBaseDatos");
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosCuentaInventario servicioCuentInventario = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosCuentaInventario)contextApplications.GetObject("ServiciosCuentaInventario");
            // This transaction is handed to every query in the method, tying them to the unit of
            // work open for the session's current database.
            System.Data.SqlClient.SqlTransaction sqlTranction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            System.Text.StringBuilder sqlBuilder = new System.Text.StringBuilder();
            String strSQL = string.Empty;
            decimal cantDocumeosSurtidos = 0;
            decimal cantExistenciaQty = 0;
            decimal itemsAProducir = 0;
            decimal existenciaActual = 0;
            decimal minimo = 0;


            // The first query sums cantidad1 for this article over uncancelled source documents
            // whose type clave equals tipoComprobanteOrigen. The total is the quantity already
            // promised on other pending orders.
            sqlBuilder.Append("  select isnull(sum(detp.cantidad1),0) ");
            sqlBuilder.Append("  from tblDocumentosVentasEmitidos venp  with(nolock) ");
            sqlBuilder.Append("  inner join tblDocumentosVentasEmitidosDetalle detp with(nolock) on detp.idDocumentoVentaEmitido = venp.id  ");
            sqlBuilder.Append("  inner join tblTiposComprobantesVentas tcv  with(nolock) on tcv.id = venp.idDocumentoVenta ");
            sqlBuilder.Append("  inner join tblArticulos art  with(nolock) on art.id = detp.idArticulo");
            // A null serieFolioDocumentoActual becomes empty, and quotes are doubled so the value
            // stays inside the SQL literal. The document being edited is left out by comparing
            // serie joined to folio as text, so serie "A" and folio 15 exclude the key "A15".
            sqlBuilder.Append("  where    venp.serie+CAST(venp.folio as varchar ) <> '" + (serieFolioDocumentoActual ?? "").Replace("'", "''") + "'  and venp.fechaCancelacion is null and  tcv.clave = " + tipoComprobanteOrigen.ToString() + " and detp.idArticulo = " + idArticuloPT.ToString());
            // A source line counts only while no uncancelled document of type tipoComprobanteSurte
            // has copied it for the same article. A copy is linked through serieDocumentoCopia and
            // folioDocumentoCopia.
            sqlBuilder.Append("  and ( isnull((   ");
            sqlBuilder.Append("    select count(venf.id) from tblDocumentosVentasEmitidos venf  with(nolock)     ");
            sqlBuilder.Append("  inner join tblDocumentosVentasEmitidosDetalle detf  with(nolock) on detf.idDocumentoVentaEmitido = venf.id  ");
            sqlBuilder.Append("  inner join tblTiposComprobantesVentas tcvf  with(nolock) on tcvf.id = venf.idDocumentoVenta      ");
            sqlBuilder.Append("  where venf.fechaCancelacion is null and tcvf.clave =  " + tipoComprobanteSurte.ToString() + "  ");
            sqlBuilder.Append("  and venf.serieDocumentoCopia = venp.serie   ");
            sqlBuilder.Append("  and venf.folioDocumentoCopia = venp.folio   ");
            sqlBuilder.Append("  and detf.idArticulo = detp.idArticulo ),0) = 0      ");
            sqlBuilder.Append("      ");
            // The second condition counts copies of type tipoComprobanteSurte1 that have no
            // uncancelled tblProduccionUnitaria record generated from them. A copy that already
            // has such a record is not counted, so the source line still counts as pending.
            sqlBuilder.Append("  and isnull((   ");
            sqlBuilder.Append("  select count(venf.id) from tblDocumentosVentasEmitidos venf  with(nolock)     ");
            sqlBuilder.Append("  inner join tblDocumentosVentasEmitidosDetalle detf  with(nolock) on detf.idDocumentoVentaEmitido = venf.id  ");
            sqlBuilder.Append("  inner join tblTiposComprobantesVentas tcvf  with(nolock) on tcvf.id = venf.idDocumentoVenta      ");
            sqlBuilder.Append("  left join tblProduccionUnitaria pru on pru.serieComprobanteGenera = venf.serie and pru.folioComprobanteGenera = venf.folio and pru.fechaCancelada is null  ");
            sqlBuilder.Append("  where venf.fechaCancelacion is null and tcvf.clave =  " + tipoComprobanteSurte1.ToString() + " and pru.id is null  ");
            sqlBuilder.Append("  and venf.serieDocumentoCopia = venp.serie   ");
            sqlBuilder.Append("  and venf.folioDocumentoCopia = venp.folio   ");
            sqlBuilder.Append("  and detf.idArticulo = detp.idArticulo ),0) = 0  )   ");
            // The where clause fixes one article, so the grouping yields at most one row. With no
            // matching lines it yields no row at all, not a zero.
            sqlBuilder.Append("  group by art.id, art.clave, art.nombre  ");

            strSQL = sqlBuilder.ToString();

            // The summed figure is the committed quantity that is subtracted from stock below.
            cantDocumeosSurtidos = servicioBaseDatos.ObtenerFieldArticuloCosteo(sqlTranction, strSQL);

            //obtenemos la cantidad de existencia del item
            cantExistenciaQty = ObtenerExistenciaArticulo(idEmpresa, idSucursal, idCuentaInventarioPT, idArticuloPT, null, false, "", "");

            //Obtener cantidad minimo
            sqlBuilder = new System.Text.StringBuilder();

            // idArticuloPT is numeric, so it is concatenated straight into the query. minimo is
            // the article's minimum, which is added on top of any shortfall.
            sqlBuilder.Append("  select minimo from tblarticulos where id =  " + idArticuloPT);

            strSQL = sqlBuilder.ToString();

            minimo = servicioBaseDatos.ObtenerFieldArticuloCosteo(sqlTranction, strSQL);

            // Available stock is stock on hand minus committed quantity, floored at zero. Stock 10
            // with 14 committed gives 0, not -4.
            existenciaActual = cantExistenciaQty - cantDocumeosSurtidos;

            if (existenciaActual < 0)
            {
                existenciaActual = 0;
            }

            //variable que servira para determinar cuanto se necesita producir, aqui es donde se comparara la existencia actual con la cantidad que necesitamos producir.
            itemsAProducir = cantidadPedida - existenciaActual;

            if (itemsAProducir <= 0)
            {
                itemsAProducir = 0;
            }

            // The minimum is added only when there is a real shortfall, so the result is either 0
            // or the shortfall plus minimo.
            if (itemsAProducir > 0)
            {
                itemsAProducir = itemsAProducir + minimo;
            }


            return itemsAProducir;

        }

        
        /// <summary>
        ///  Metodo que devuelve el porcentaje de existencia de los articulos de un documento
        /// </summary>
        /// <param name="idEmpresa">idEmpresa</param>
        /// <param name="idSucursal">idSucursal</param>
        /// <param name="idCuentaInventario">idCuentaInventario</param>
        /// <param name="folioDocumento">folioDocumento</param>
        /// <param name="serieDocumento">serieDocumento</param>
        /// <param name="tipoDocumento">tipoDocumento</param>
        /// <param name="SlSession">SlSession</param>
        /// <param name="global">global</param>
        /// <param name="filtro">filtro</param>
        /// <param name="fechaDocumento">fechaDocumento</param>
        /// <returns></returns>
        
        public decimal ObtenerExistenciaListaArticulosDocumento(int idEmpresa, int idSucursal, int idCuentaInventario, long folioDocumento, string serieDocumento, int tipoDocumento, NHibernate.IStatelessSession SlSession = null, bool global = false, string filtro = "", string fechaDocumento = "")
        {
            // ServiciosArticuloServicio supplies ObtenerTKL, which converts each quantity before
            // the lines are weighted against each other.
            Spring.Context.IApplicationContext contextApplications = Spring.Context.Support.ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)contextApplications.GetObject("ServiciosBaseDatos");
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosCuentaInventario servicioCuentInventario = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosCuentaInventario)contextApplications.GetObject("ServiciosCuentaInventario");
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosArticuloServicio servicioServicioArticulo = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosArticuloServicio)contextApplications.GetObject("ServiciosArticuloServicio");
            System.Data.SqlClient.SqlTransaction sqlTranction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // Holds one entry per document line. A second pass over this list needs the total of
            // all lines before any single weight can be computed.
            List<SuperADMINISTRADOR.Core.VentaDetalleMonitor> listaMonitor = new List<Core.VentaDetalleMonitor>();
            decimal PorcentajeExistencia = 0;

            // Selects every detail line of the document identified by company, branch, serie,
            // folio and document type. A null cantidadEntregada reads as 0. The three columns are
            // read by position below, so their order must not change.
            string sqlString = String.Format(" select ved.idArticulo, ved.cantidad1, isnull(ved.cantidadEntregada,0)  from tblDocumentosVentasEmitidos ven " +
                                             " inner join tblDocumentosVentasEmitidosDetalle ved on ved.idDocumentoVentaEmitido =  ven.id " +
                                             " where ven.idEmpresa = {0} " +
                                             " and ven.idsucursal = {1} " +
                                             " and ven.serie = '{2}' " +
                                             " and ven.folio = {3} " +
                                             " and idDocumentoVenta =  {4} ", idEmpresa, idSucursal, (serieDocumento ?? "").Replace("'", "''"), folioDocumento, tipoDocumento);

            System.Data.DataTable table = servicioBaseDatos.ObtenerDataTable(sqlTranction, sqlString);
            
            foreach (System.Data.DataRow item in table.Rows)
            {

                SuperADMINISTRADOR.Core.VentaDetalleMonitor DetalleMonitor = new SuperADMINISTRADOR.Core.VentaDetalleMonitor();

                DetalleMonitor.ArticuloId = Convert.ToInt64(item[0]);
                DetalleMonitor.Cantidad = Convert.ToDecimal(item[1]);
                DetalleMonitor.Entregado = Convert.ToDecimal(item[2]);

                // Diferencia is the quantity still to be delivered on the line.
                DetalleMonitor.Diferencia = DetalleMonitor.Cantidad - DetalleMonitor.Entregado;


                // TKL is the pending quantity converted through ObtenerTKL. It is used both as the
                // line's weight and as the denominator of its coverage.
                DetalleMonitor.TKL = servicioServicioArticulo.ObtenerTKL(DetalleMonitor.ArticuloId, DetalleMonitor.Diferencia);
                DetalleMonitor.Existencia = ObtenerExistenciaArticulo(idEmpresa, idSucursal, idCuentaInventario, DetalleMonitor.ArticuloId, null, false, "", "");

                decimal DiferenciaExistencia;

                // The stock that counts for a line is the smaller of stock on hand and pending
                // quantity. With 10 pending, stock 4 gives 4 and stock 15 gives 10, so surplus
                // stock never lifts coverage above full.
                if (DetalleMonitor.Existencia <= DetalleMonitor.Diferencia)
                {
                    DiferenciaExistencia = DetalleMonitor.Existencia;

                }
                else
                {
                    DiferenciaExistencia = DetalleMonitor.Diferencia;
                }

                // ExistenciaTKL converts the covered quantity the same way, so it can be compared
                // with TKL.
                DetalleMonitor.ExistenciaTKL = servicioServicioArticulo.ObtenerTKL(DetalleMonitor.ArticuloId, DiferenciaExistencia);

                listaMonitor.Add(DetalleMonitor);

            }

            // Sum of every line's TKL. It is the denominator that turns each line's TKL into a
            // weight.
            decimal DiferenciaTotalTKL = listaMonitor.Sum(f => f.TKL);

            foreach (var item in listaMonitor)
            {

                // When the total is zero, including a document with no lines, nothing is added and
                // the method returns 0.
                if (DiferenciaTotalTKL > 0)
                {
                    // Each term is the line's weight times its covered fraction. A line whose TKL
                    // is 0 has weight 0, and the divisor of 1 keeps that case from dividing by
                    // zero.
                    decimal Porcentaje = item.TKL / DiferenciaTotalTKL;
                    decimal Operacion = (item.ExistenciaTKL * Porcentaje) / (item.TKL == 0 ? 1 : item.TKL);
                    PorcentajeExistencia = PorcentajeExistencia + Operacion;
                }

            }

            // The terms reduce to total ExistenciaTKL over total TKL. With lines of TKL 30 and 10
            // covering 15 and 10, that is 0.75×15/30 + 0.25×10/10 = 0.625, returned as 62.5.
            decimal Existencia = PorcentajeExistencia * 100;

            return Existencia;
            
        }
        
        /// <summary>
        /// Metodo que verifica si existen salidas despues de una entrada
        /// </summary>
        /// <param name="Entrada">Objeto de costeo</param>
        /// <returns></returns>
        public bool ExistenSalidasDespuesDeEntrada( SuperADMINISTRADOR.Core.ArticuloCosteo Entrada)
        {
            Spring.Context.IApplicationContext contextApplications = Spring.Context.Support.ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicioBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)contextApplications.GetObject("ServiciosBaseDatos");
            System.Data.SqlClient.SqlTransaction sqlTranction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());


            // _DAO builds the query from the entry. Any returned row means at least one outflow
            // follows it, and column contents are never read.
            string strSQL = _DAO.ExistenSalidasDespuesDeEntradaSQL(Entrada);
            System.Data.DataTable table = servicioBaseDatos.ObtenerDataTable(sqlTranction, strSQL);

            if (table.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Fills the accumulated sales row acva from raw totals, applies the percentage projections
        /// and margin statistics, and adds it to costodeVentasAC only if it passes the porcentaje
        /// filter. Rows whose quantities, amounts and cost are all zero are skipped without being
        /// modified.
        /// </summary>
        private static void AgregaAcumulados(SuperADMINISTRADOR.Core.ArticuloCostoVentaAcumulado acva,List<SuperADMINISTRADOR.Core.ArticuloCostoVentaAcumulado> costodeVentasAC,decimal _vCantidad, string unidad1Nombre, decimal _vImporteVenta, decimal _vCostoUnitario, decimal _vcostoPromedio, decimal _vCostoVenta,string porcentaje = "",decimal _vCantidadDevolucionesSobreVenta = 0,decimal _vImporteDevolucionesSobreVenta = 0,decimal _vCostoDevolucionesSobreVenta = 0,decimal _vCostoUltimaCompra = 0,decimal _costoVentaUltimaCompra = 0,decimal _cantidadValorConversion1 = 0,bool esCostoUltimaCompra = false, decimal _vCostoPorTipoCosteo = 0,int _vRegistrosCosto = 0, string _proyeccionCategorias = "", string _proyeccionLineas = "", string _proyeccionSubLineas = "", decimal cantidadColumnaUno = 0, decimal cantidadColumnaDos = 0, bool costoCeroAl85 = false)
        {

            string SOperador = "";
            decimal nPorcentaje = 0;
            try
            {
                #region porcentaje
                // The filter counts how many '=', '>' or '<' characters appear and treats that
                // many leading characters as the operator and the rest as the number. So ">=20"
                // gives operator ">=" and 20, while "15" gives no operator and 15, which means
                // equality. A conversion failure lands in the catch, which leaves no filter.
                if (!string.IsNullOrEmpty(porcentaje))
                {
                    string regexpOpera;

                    regexpOpera = "=|>|<";
                    System.Text.RegularExpressions.MatchCollection MCregexpOpera;

                    MCregexpOpera = System.Text.RegularExpressions.Regex.Matches(porcentaje, regexpOpera, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                    if (MCregexpOpera.Count > 0)
                    {
                        char _CdOpera = porcentaje.Substring(2, 1).ToCharArray()[0];
                        if (MCregexpOpera.Count >= 1)
                        {
                            SOperador = porcentaje.Substring(0, MCregexpOpera.Count);
                            nPorcentaje = Convert.ToDecimal(porcentaje.Substring(MCregexpOpera.Count, porcentaje.Length - MCregexpOpera.Count));
                        }
                    }
                    else
                    {
                        nPorcentaje = Convert.ToDecimal(porcentaje);
                    }

                }
                #endregion
            }
            catch
            {
                SOperador = "";

                nPorcentaje = 0;
            }
            
            # region Proyecion Categorias - Lineas - SubLineas
            // Each projection is a comma-separated list of "clave percent" pairs separated by one
            // space. With "3 10", a row of category 3 has sales cost and returns cost raised 10%,
            // so 200 becomes 220. A malformed pair throws from the parse calls; this code sits
            // outside the try, so the exception reaches the caller.
            if (!string.IsNullOrEmpty(_proyeccionCategorias))
            {
                String[] todasProyCategorias = _proyeccionCategorias.Split(',');
                
                if (todasProyCategorias.Length > 0)
                {
                    foreach (var proyCategoria in todasProyCategorias)
                    {
                        string str = proyCategoria as string;
                        string[] arrIncrementaCategoria = str.Split(' ');

                       
                        // Scaling happens only while sales cost is nonzero, so returns cost alone
                        // is never projected. Repeated pairs for the same clave compound.
                        if (_vCostoVenta != 0)
                        {
                            if (acva.IdCategoriaClave == int.Parse(arrIncrementaCategoria.GetValue(0).ToString()))
                            {
                                _vCostoVenta  = _vCostoVenta * (1 + ( decimal.Parse(arrIncrementaCategoria.GetValue(1).ToString()) / 100));
                                _vCostoDevolucionesSobreVenta = _vCostoDevolucionesSobreVenta * (1 + (decimal.Parse(arrIncrementaCategoria.GetValue(1).ToString()) / 100));
                            }

                        }
                        
                    }
                }
            }


            // Line projections use the same format, matched on LineaClave, and apply after the
            // category ones. A row matching 10% by category and 5% by line ends at 200 × 1.10 ×
            // 1.05 = 231.
            if (!string.IsNullOrEmpty(_proyeccionLineas))
            {
                String[] todasProyLineas = _proyeccionLineas.Split(',');

                if (todasProyLineas.Length > 0)
                {
                    foreach (var proyLinea in todasProyLineas)
                    {
                        string str = proyLinea as string;
                        string[] arrIncrementaLinea = str.Split(' ');


                        if (_vCostoVenta != 0)
                        {
                            if (acva.LineaClave == int.Parse(arrIncrementaLinea.GetValue(0).ToString()))
                            {
                                _vCostoVenta = _vCostoVenta * (1 + (decimal.Parse(arrIncrementaLinea.GetValue(1).ToString()) / 100));
                                _vCostoDevolucionesSobreVenta = _vCostoDevolucionesSobreVenta * (1 + (decimal.Parse(arrIncrementaLinea.GetValue(1).ToString()) / 100));
                            }
                        }

                    }
                }
            }

            // Sub-line projections match on NivelClave and compound on top of both earlier passes.
            if (!string.IsNullOrEmpty(_proyeccionSubLineas))
            {
                String[] todasProySubLineas = _proyeccionSubLineas.Split(',');

                if (todasProySubLineas.Length > 0)
                {
                    foreach (var proySubLinea in todasProySubLineas)
                    {
                        string str = proySubLinea as string;
                        string[] arrIncrementaSubLinea = str.Split(' ');


                        if (_vCostoVenta != 0)
                        {
                            if (acva.NivelClave == int.Parse(arrIncrementaSubLinea.GetValue(0).ToString()))
                            {
                                _vCostoVenta = _vCostoVenta * (1 + (decimal.Parse(arrIncrementaSubLinea.GetValue(1).ToString()) / 100));
                                _vCostoDevolucionesSobreVenta = _vCostoDevolucionesSobreVenta * (1 + (decimal.Parse(arrIncrementaSubLinea.GetValue(1).ToString()) / 100));
                            }
                        }

                    }
                }
            }

            #endregion


            // Taken together, the condition keeps the row when any of quantity, sales amount,
            // sales cost, returned quantity or returned amount is nonzero. Otherwise acva is
            // neither filled nor added.
            if ((_vCantidad != 0) || (_vCantidad == 0 && _vImporteVenta != 0) || (_vCantidad == 0 && _vImporteVenta == 0 && _vCostoVenta != 0) || _vCantidadDevolucionesSobreVenta != 0 || _vImporteDevolucionesSobreVenta != 0)
            {
                #region Columnas Pedir
                acva.CostoDevoluciones = _vCostoDevolucionesSobreVenta;
                acva.CantidadDevolucion = _vCantidadDevolucionesSobreVenta;
                acva.ImporteDevolucion = _vImporteDevolucionesSobreVenta;
                acva.Cantidad = _vCantidad;
                acva.UnidadNombre = unidad1Nombre;
                acva.CostoUnitario = _vCostoUnitario;
                // Unless last-purchase costing was asked for, an average of the per-costing-type
                // total replaces the unit cost when both inputs are positive. A total of 300 over
                // 3 records gives 100.
                if (!esCostoUltimaCompra)
                {
                    if (_vCostoPorTipoCosteo > 0 && _vRegistrosCosto > 0)
                    {
                        acva.CostoUnitario = _vCostoPorTipoCosteo / _vRegistrosCosto;
                    }

                }


                // This average is provisional; it is recalculated further down from the net cost
                // and net quantity.
                if (_vCantidad > 0)
                {

                    acva.CostoPromedio = _vcostoPromedio / _vCantidad;
                }
                else
                {
                    acva.CostoPromedio = 0;
                }

                // When no converted quantity is supplied, the second quantity column falls back to
                // the sold quantity.
                if (_cantidadValorConversion1 != 0)
                {
                    acva.CantidadValorConversion1 = _cantidadValorConversion1;
                }
                else
                {
                    acva.CantidadValorConversion1 = _vCantidad;
                }

                // Cost, quantity and amount are stored net of returns. The margin below is then
                // based on the net cost.
                acva.CostoVenta = _vCostoVenta - _vCostoDevolucionesSobreVenta;
                acva.ImporteVenta = _vImporteVenta;

                acva.CantidadNeta = _vCantidad - _vCantidadDevolucionesSobreVenta;
                acva.ImporteVentaNeta = _vImporteVenta - _vImporteDevolucionesSobreVenta;
                #endregion

                #region estadisticas

                // With costoCeroAl85 set and a net cost of zero, the cost is set to 0.85 times the
                // sales amount. Net sales are used when there are returned amounts and gross sales
                // otherwise, so net sales of 1000 give a cost of 850.
                if (costoCeroAl85)
                {
                    if (_vImporteDevolucionesSobreVenta != 0)
                    {
                        if (acva.CostoVenta == 0)
                        {
                            if (acva.ImporteVentaNeta != 0)
                            {
                                acva.CostoVenta = (acva.ImporteVentaNeta * (decimal)0.85);
                            }
                        }
                    }
                    else
                    {
                        if (acva.CostoVenta == 0)
                        {
                            if (acva.ImporteVenta != 0)
                            {
                                acva.CostoVenta = (acva.ImporteVenta * (decimal)0.85);
                            }
                        }
                    }
                }
                

                // Gross profit uses net sales only when returned amounts exist. Sales of 1000 with
                // cost 850 give 150.
                if (_vImporteDevolucionesSobreVenta != 0)
                {
                    acva.UtilidadBruta = acva.ImporteVentaNeta - acva.CostoVenta;
                }
                else
                {
                    acva.UtilidadBruta = acva.ImporteVenta - acva.CostoVenta;
                }

                // The margin is profit over the same sales base times 100, so 150 over 1000 gives
                // 15. When the base is zero, Porcentaje keeps whatever value acva already held.
                if (_vImporteDevolucionesSobreVenta != 0 && acva.ImporteVentaNeta != 0)
                {
                    acva.Porcentaje = ((acva.UtilidadBruta) / (acva.ImporteVentaNeta)) * 100;
                }
                else if (acva.ImporteVenta > 0)
                {
                    acva.Porcentaje = ((acva.UtilidadBruta) / (acva.ImporteVenta)) * 100;
                }

                //costo de ultima compra
                if (_vCostoUltimaCompra != 0)
                {
                    acva.CostoUltimaCompra = _vCostoUltimaCompra;
                }

                // Without a supplied total, cost at last purchase price is the unit last-purchase
                // cost times the net quantity.
                if (_costoVentaUltimaCompra != 0)
                {
                    acva.CostoVentaUltimaCompra = _costoVentaUltimaCompra;
                }
                else
                {
                    acva.CostoVentaUltimaCompra = acva.CostoUltimaCompra * acva.CantidadNeta;
                }

                // Overwrites the earlier average with net cost over net quantity. The result is
                // zero when the net quantity is zero or negative.
                if (acva.CantidadNeta > 0)
                {
                    acva.CostoPromedio = acva.CostoVenta / acva.CantidadNeta;
                }
                else
                {
                    acva.CostoPromedio = 0;
                }

                // Both differences are last-purchase figures minus actual figures, one for the
                // totals and one per unit.
                acva.CostoDiferencia = acva.CostoVentaUltimaCompra - acva.CostoVenta;
                acva.CostoUCUnitarioDiferencia = acva.CostoUltimaCompra - acva.CostoPromedio;

                #endregion

                #region AgregarVenta
                // A threshold of zero turns off every operator, so "0" or "=0" keeps all rows. The
                // comparison uses the unrounded margin, because rounding happens later: ">=15"
                // rejects 14.996 even though it is stored as 15.00.
                bool siAgrega = true;

                switch (SOperador)
                {
                    case "":
                    case "=":
                        if (nPorcentaje != 0)
                        {
                            if (acva.Porcentaje != nPorcentaje)
                            {
                                siAgrega = false;
                            }
                        }
                        break;
                    case ">":
                        if (nPorcentaje != 0)
                        {
                            if (acva.Porcentaje <= nPorcentaje)
                            {
                                siAgrega = false;
                            }
                        }

                        break;
                    case "<":
                        if (nPorcentaje != 0)
                        {
                            if (acva.Porcentaje >= nPorcentaje)
                            {
                                siAgrega = false;
                            }
                        }

                        break;
                    case ">=":
                        if (nPorcentaje != 0)
                        {
                            if (acva.Porcentaje < nPorcentaje)
                            {
                                siAgrega = false;
                            }
                        }

                        break;
                    case "<=":
                        if (nPorcentaje != 0)
                        {
                            if (acva.Porcentaje > nPorcentaje)
                            {
                                siAgrega = false;
                            }

                        }

                        break;
                    // Reached only by an operator string the switch does not list, such as "=>" or
                    // "<>". Since porcentaje is not empty in that case, the row is rejected.
                    default:
                        if (!string.IsNullOrEmpty(porcentaje))
                        {
                            siAgrega = false;
                        }

                        break;
                }

                // Credit notes of type 1 have their cost and profit figures zeroed after the
                // filter has been decided on the computed margin.
                if (acva.TipoNotadeCredito == 1)
                {
                    acva.Porcentaje = 0;
                    acva.UtilidadBruta = 0;
                    acva.CostoVenta = 0;
                    acva.CostoUnitario = 0;
                    acva.CostoPromedio = 0;
                }

                // When either override is given, both quantity columns are replaced, even if one
                // of them is zero.
                if (cantidadColumnaUno != 0 || cantidadColumnaDos != 0)
                {
                    acva.Cantidad = cantidadColumnaUno;
                    acva.CantidadValorConversion1 = cantidadColumnaDos;
                }

                // Formatting and parsing again rounds each figure to two decimals; 14.996 becomes
                // 15.00.
                acva.Porcentaje = decimal.Parse(acva.Porcentaje.ToString("#############0.00"));
                acva.CostoVenta = decimal.Parse(acva.CostoVenta.ToString("#############0.00"));
                acva.UtilidadBruta = decimal.Parse(acva.UtilidadBruta.ToString("#############0.00"));
                acva.CostoPromedio = decimal.Parse(acva.CostoPromedio.ToString("#############0.00"));

                // The row is added only when it passes the filter, but it has been changed either
                // way.
                if (siAgrega)
                {
                    costodeVentasAC.Add(acva);
                }
                #endregion
            }
            
        }
        /// <summary>
        /// Fills a pending-delivery row in the same way, without returns, projections,
        /// last-purchase figures or rounding. It parses porcentaje with the same rules as
        /// AgregaAcumulados.
        /// </summary>
        private static void AgregaAcumuladosPendientesPorEntregar(SuperADMINISTRADOR.Core.ArticuloCostoVentaPendientesEntregar acvpe, List<SuperADMINISTRADOR.Core.ArticuloCostoVentaPendientesEntregar> costodeVentasAC, decimal _vCantidad, string unidad1Nombre, decimal _vImporteVenta, decimal _vCostoUnitario, decimal _vcostoPromedio, decimal _vCostoVenta, string porcentaje = "")
        {

            string SOperador = "";
            decimal nPorcentaje = 0;
            try
            {
                #region porcentaje
                if (!string.IsNullOrEmpty(porcentaje))
                {
                    string regexpOpera;

                    regexpOpera = "=|>|<";
                    System.Text.RegularExpressions.MatchCollection MCregexpOpera;

                    MCregexpOpera = System.Text.RegularExpressions.Regex.Matches(porcentaje, regexpOpera, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                    if (MCregexpOpera.Count > 0)
                    {
                        char _CdOpera = porcentaje.Substring(2, 1).ToCharArray()[0];
                        if (MCregexpOpera.Count >= 1)
                        {
                            SOperador = porcentaje.Substring(0, MCregexpOpera.Count);
                            nPorcentaje = Convert.ToDecimal(porcentaje.Substring(MCregexpOpera.Count, porcentaje.Length - MCregexpOpera.Count));
                        }
                    }
                    else
                    {
                        nPorcentaje = Convert.ToDecimal(porcentaje);
                    }

                }
                #endregion
            }
            catch
            {
                SOperador = "";

                nPorcentaje = 0;
            }

            // Here a row needs a nonzero quantity or a nonzero sales amount; cost alone is not
            // enough to keep it.
            if ((_vCantidad != 0) || (_vCantidad == 0 && _vImporteVenta != 0))
            {
                acvpe.Cantidad = _vCantidad;
                acvpe.UnidadNombre = unidad1Nombre;
                acvpe.CostoUnitario = _vCostoUnitario;

                // Average cost is the total cost passed in divided by quantity, and it is not
                // recalculated later.
                if (_vCantidad > 0)
                {

                    acvpe.CostoPromedio = _vcostoPromedio / _vCantidad;
                }
                else
                {
                    acvpe.CostoPromedio = 0;
                }


                acvpe.CostoVenta = _vCostoVenta;
                acvpe.ImporteVenta = _vImporteVenta;

                // Profit is sales minus cost. When the sales amount is zero or negative,
                // Porcentaje is left as it was.
                acvpe.UtilidadBruta = acvpe.ImporteVenta - acvpe.CostoVenta;

                if (acvpe.ImporteVenta > 0)
                {
                    acvpe.Porcentaje = ((acvpe.UtilidadBruta) / (acvpe.ImporteVenta)) * 100;
                }




                bool siAgrega = true;
                // The filter works as in AgregaAcumulados, on a margin that is never rounded in
                // this method.
                switch (SOperador)
                {
                    case "":
                    case "=":
                        if (nPorcentaje != 0)
                        {
                            if (acvpe.Porcentaje != nPorcentaje)
                            {
                                siAgrega = false;
                            }
                        }


                        break;
                    case ">":
                        if (nPorcentaje != 0)
                        {
                            if (acvpe.Porcentaje <= nPorcentaje)
                            {
                                siAgrega = false;
                            }
                        }

                        break;
                    case "<":
                        if (nPorcentaje != 0)
                        {
                            if (acvpe.Porcentaje >= nPorcentaje)
                            {
                                siAgrega = false;
                            }

                        }
                        break;
                    case ">=":
                        if (nPorcentaje != 0)
                        {
                            if (acvpe.Porcentaje < nPorcentaje)
                            {
                                siAgrega = false;
                            }
                        }

                        break;
                    case "<=":
                        if (nPorcentaje != 0)
                        {
                            if (acvpe.Porcentaje > nPorcentaje)
                            {
                                siAgrega = false;
                            }

                        }

                        break;
                    default:
                        if (!string.IsNullOrEmpty(porcentaje))
                        {
                            siAgrega = false;
                        }

                        break;
                }
                if (siAgrega)
                {
                    costodeVentasAC.Add(acvpe);
                }


            }


        }

        /// <summary>
        /// Method. Saves a ArticuloCosteo to the repository. Alias of Save
        /// </summary>
        /// <param name="entity">The instance to be saved</param>
        /// <returns>The saved instance</returns>
        public SuperADMINISTRADOR.Core.ArticuloCosteo Save(SuperADMINISTRADOR.Core.ArticuloCosteo entity)
        {
            // A nonzero Id means the entity already exists and is updated; Id 0 means it is
            // inserted. The same instance is returned to the caller.
            if (entity.Id != 0)
                _DAO.Update(entity);
            else
                _DAO.Save(entity);
            return entity;
        }

       
        /// <summary>
        /// Method. Saves a ArticuloCosteo to the repository. Alias of Save
        /// </summary>
        /// <param name="entity">The instance to be saved</param>
        /// <returns>The saved instance</returns>
        public SuperADMINISTRADOR.Core.ArticuloCosteo SaveSL(SuperADMINISTRADOR.Core.ArticuloCosteo entity)
        {

            // Follows exactly the same update-or-insert rule as Save.
            if (entity.Id != 0)
                _DAO.Update(entity);
            else
                _DAO.Save(entity);
            return entity;
        }

        /// <summary>
        /// Method. Returns a ArticuloCosteo by id
        /// </summary>
        /// <param name="id">The ArticuloCosteo's Id</param>
        /// <returns>The ArticuloCosteo instance matching the id given</returns>
        public SuperADMINISTRADOR.Core.ArticuloCosteo FindById(long id)
        {
            // Passes straight through to _DAO with no checks.
            return _DAO.FindById(id);
        }
        /// <summary>
        /// Method. Returns all ArticuloCosteo
        /// </summary>
        /// <returns>A generic list of ArticuloCosteo</returns>
        public IList<SuperADMINISTRADOR.Core.ArticuloCosteo> FindAll()
        {
            // Returns every record that _DAO holds for this entity.
            return _DAO.FindAll();
        }


        public SuperADMINISTRADOR.Core.ArticuloCosteo Update(SuperADMINISTRADOR.Core.ArticuloCosteo entity)
        {
            // Returns whatever _DAO.Update returns, not necessarily the instance passed in.
            return _DAO.Update(entity);
            
        }

        public SuperADMINISTRADOR.Core.ArticuloCosteo UpdateSL(SuperADMINISTRADOR.Core.ArticuloCosteo entity)
        {
            // Same call as Update.
            return _DAO.Update(entity);
        }
        public void Delete(SuperADMINISTRADOR.Core.ArticuloCosteo entity)
        {
            // Removal goes through _DAO.MakeTransient.
            _DAO.MakeTransient(entity);
        }
    }

	
}
