/*
 * Computes minimum, maximum and reorder-point figures per article from summed cantidadAbono of
 * costing records, stores them in tblArticulosMaxMinReOPeriodo, and reads them back as a
 * purchase-suggestion list. ListaSql turns comma-separated filter text into SQL IN-list text, and
 * the main method uses it to build WHERE fragments that are spliced into a single SQL batch. That
 * batch runs on one transaction and takes one of three paths. When a global configuration flag is
 * on, it updates existing rows. Otherwise it deletes and reinserts them, or, with soloImprimir,
 * only reads them. The final SELECT's columns are read by position into
 * CompraSugeridaPorExistenciaVentaPeriodoAnterior objects, so the select list and the row-loop
 * indexes must change together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;

using VelleLio.Base;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using log4net;
using Spring.Context;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Clase que se encarga de implementar la interfaz de la capa de Servicios para las operaciones realizadas sobre la entidad Articulo Costeo
    /// </summary>
    public partial class ServiciosArticuloCosteo : ServiciosBarraBotones<ArticuloCosteo, Int64>,
        IServiciosArticuloCosteo
    {
        /// <summary>
        /// Builds the body of a SQL IN list from comma-separated input. Whole numbers are emitted
        /// bare in invariant form, and everything else is emitted as a single-quoted literal.
        /// Example: "1, 007,'A',O'Brien" gives "1,7,'A','O''Brien'".
        /// </summary>
        private static string ListaSql(string valores)
        {
            List<string> partes = new List<string>();
            // Empty pieces, such as those from "1,,2" or a trailing comma, are dropped after
            // trimming, so they never produce an empty literal.
            foreach (string parte in valores.Split(','))
            {
                string valor = parte.Trim();
                if (valor.Length == 0) continue;
                long numero;
                // NumberStyles.Integer allows surrounding whitespace and a leading sign, so "-3"
                // stays numeric as "-3". A value outside the long range fails TryParse and is
                // quoted as text instead.
                if (long.TryParse(valor, NumberStyles.Integer, CultureInfo.InvariantCulture, out numero))
                {
                    partes.Add(numero.ToString(CultureInfo.InvariantCulture));
                }
                else
                {
                    // A value already wrapped in single quotes is unwrapped and its doubled quotes
                    // are collapsed. This keeps it from being quoted twice: "'A''B'" becomes A'B
                    // here and then 'A''B' below.
                    if (valor.Length >= 2 && valor.StartsWith("'") && valor.EndsWith("'"))
                    {
                        valor = valor.Substring(1, valor.Length - 2).Replace("''", "'");
                    }
                    // Every quote inside the value is doubled, so the text stays inside one SQL
                    // string literal.
                    partes.Add("'" + valor.Replace("'", "''") + "'");
                }
            }
            // When nothing survives, for example for input "," or "", the result is NULL. "IN
            // (NULL)" matches no row, so the filter excludes everything rather than producing
            // invalid SQL.
            return partes.Count > 0 ? string.Join(",", partes) : "NULL";
        }
        /// <summary>
        /// Runs the max/min calculation for the filtered articles and returns one entry per stored
        /// row. Empty filter strings mean that dimension is not restricted. mesesConsiderar is used
        /// as a SQL divisor, so it must be nonzero. Percentages are given as whole numbers, for
        /// example 30 for 30%.
        /// </summary>
        public List<CompraSugeridaPorExistenciaVentaPeriodoAnterior> GeneraryRegistrarMaximosMinimosyPuntosdeReordenPorParametros(string fechaInicial,
                                                                                                                                  string idEmpresa, 
                                                                                                                                  string idSucursal,
                                                                                                                                  string linea,
                                                                                                                                  string idArticulo,
                                                                                                                                  string idCategoria = "",
                                                                                                                                  int orderByy = 1,
                                                                                                                                  string _proveedorAsignado = "",
                                                                                                                                  string nombreArticulo = "",
                                                                                                                                  int mesesConsiderar = 1,
                                                                                                                                  string conceptosES = "101",
                                                                                                                                  decimal porcentajeParaMaximo = 30.00m,
                                                                                                                                  decimal porcentajeParaMinimo = 15.00m,
                                                                                                                                  decimal porcentajeParaPRo = 40.00m,
                                                                                                                                  bool soloImprimir = false,
                                                                                                                                  string cuentaInventario = "",
                                                                                                                                  string fechaRangoInicial = "",
                                                                                                                                  string fechaRangoFinal = "")
        {
            // Services are resolved by name from the Spring context. Each query below is passed
            // the same transaction object, so they all run against that one transaction.
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            var transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            IServiciosLinea _serviciosLinea = (IServiciosLinea)contexto.GetObject("ServiciosLinea");

            IServiciosVenta _serviciosVenta = (IServiciosVenta)contexto.GetObject("ServiciosVenta");
       
            IServiciosCuentaInventario _serviciosCuentaInventario = (IServiciosCuentaInventario)contexto.GetObject("ServiciosCuentaInventario");
            IServiciosArticuloMaxMinPRCompraSugerida _servicioArticuloMaxMinPRCompraSugerida = (IServiciosArticuloMaxMinPRCompraSugerida)contexto.GetObject("ServiciosArticuloMaxMinPRCompraSugerida");
            List<ArticuloExistencia> listaExistencias = new List<ArticuloExistencia>();
            List<CompraSugeridaPorExistenciaVentaPeriodoAnterior> lstCompraSug = new List<CompraSugeridaPorExistenciaVentaPeriodoAnterior>();


            int porfacturacion = 0;
            enumTipoCosteoArticulo tipoCosteoArticulo = _serviciosCuentaInventario.ObtenerCosteoCuentaInventario(0);
            bool esCostoPromedioSucursal = false;
            // esCostoPromedioSucursal is false here, so porfacturacion is 0, and that value is
            // written into the porFacturacion column on insert.
            porfacturacion = esCostoPromedioSucursal ? 1 : 0;

            /*ValidarConfiguracionCaractes*/
            string sqlCantidades = 
                string.Format("select top 1 valor " +
                " FROM tblConfiguracionGlobal  " +
                " where idEmpresa = {0} " +
                " and campo like ('DiversosInventariosCompraSegeridaEnBasealMaximo')", 1);

            bool esCSEnbaseAlMaximo = false;

            // The query reads the flag stored for idEmpresa 1. The LIKE pattern has no wildcards,
            // so it acts as an equality test. Convert.ToBoolean on the text accepts "True" or
            // "False" in any case and throws FormatException for other text such as "1". A missing
            // row leaves the flag false.
            object configuraciondecompraSugerida = serviciosBaseDatos.ExecuteScalar(transaccion, sqlCantidades);
            esCSEnbaseAlMaximo = configuraciondecompraSugerida != null ? Convert.ToBoolean(configuraciondecompraSugerida.ToString()) : false;

            // An idUsuario entry must be present in the session. int.Parse throws if it is not a
            // whole number.
            int idUsuario = int.Parse(HttpContext.Current.Session["idUsuario"].ToString());
            bool soloSucursalesporPermiso = false;
            dynamic DiversosInventariosMostrarInformacionSoloSucursalesconPermiso = serviciosBaseDatos.ObtenerDiversos(0, 0, "DiversosInventariosMostrarInformacionSoloSucursalesconPermiso", transaccion);

            if (DiversosInventariosMostrarInformacionSoloSucursalesconPermiso != null)
            {
                soloSucursalesporPermiso = Convert.ToBoolean(DiversosInventariosMostrarInformacionSoloSucursalesconPermiso.ToString());
            }

            /*Asignacion de sucursales por permiso*/
            List<int> _IdSucOr = new List<int>();
            // The sucursal id is read from column index 2 of tblUsuarioSucursales, so the list
            // depends on that table's column order.
            DataTable dt = serviciosBaseDatos.ObtenerDataTable(transaccion, string.Format("Select * from tblUsuarioSucursales where idUsuario = {0}", idUsuario));

            foreach (DataRow row in dt.Rows)
            {
                _IdSucOr.Add(int.Parse(row[2].ToString()));
            }
           
            #region "Fechas"
            // Defaults to today when neither a full range nor fechaInicial is given.
            DateTime fechaFinal = DateTime.Now;
            string fechaOrigen = "";
            string fechaDestino = "";
            string fechafinInventarios = "";
            // Range mode needs both bounds. If only one is given, the code falls to the
            // month-based window below. Bounds are expected as yyyyMMdd, because the year, month
            // and day are cut by position.
            if (!string.IsNullOrEmpty(fechaRangoFinal) && !string.IsNullOrEmpty(fechaRangoInicial)) {
                fechaFinal = new DateTime(int.Parse(fechaRangoFinal.Substring(0,4)), int.Parse(fechaRangoFinal.Substring(4, 2)), int.Parse(fechaRangoFinal.Substring(6, 2)));
                // Doubling quotes lets the raw range text be placed inside quoted SQL literals.
                // The bounds are compared as text against CONVERT(varchar, fecha, 112) output.
                fechaOrigen = fechaRangoInicial.Replace("'", "''");
                fechaDestino = fechaRangoFinal.Replace("'", "''");
                fechafinInventarios = fechaRangoFinal.Replace("'", "''");
            } else
            {
                if (!string.IsNullOrEmpty(fechaInicial))
                {
                    fechaFinal = new DateTime(int.Parse(fechaInicial.Substring(0, 4)), int.Parse(fechaInicial.Substring(4, 2)), int.Parse(fechaInicial.Substring(6, 2)));
                }
                // The window starts on the first day of the month mesesConsiderar months before
                // fechaFinal. Example: a mid-March fechaFinal with mesesConsiderar 3 gives the
                // first of the previous December. The text is parsed by Convert.ToDateTime under
                // the thread's current culture, in day/month/year order.
                DateTime fechaInicialDT = Convert.ToDateTime("01/" + fechaFinal.AddMonths(mesesConsiderar * -1).Month.ToString().PadLeft(2,'0') + "/" + fechaFinal.AddMonths(mesesConsiderar * -1).Year.ToString().PadLeft(4, '0'));
                // The window ends on the last day of the month before fechaFinal. For mid-March
                // that is the last day of February: DaysInMonth yields 29 in a leap year and 28
                // otherwise. The current month is never included.
                DateTime fechaFinalDT = Convert.ToDateTime(System.DateTime.DaysInMonth(fechaFinal.AddMonths(-1).Year, fechaFinal.AddMonths(-1).Month).ToString().PadLeft(2,'0') + "/" + fechaFinal.AddMonths(-1).Month.ToString().PadLeft(2, '0') + "/" + fechaFinal.AddMonths(-1).Year.ToString().PadLeft(4, '0'));
                fechaOrigen = fechaInicialDT.ToString("yyyyMMdd");
                fechaDestino = fechaFinalDT.ToString("yyyyMMdd");
                // In month mode, the inventory cut-off used to pick articles is fechaInicial
                // itself, quote-escaped, not the computed window end.
                fechafinInventarios = (fechaInicial ?? "").Replace("'", "''");
            }
            #endregion

            #region "FiltrosParaVentas"
            // These fragments all start with " and ", so they can be appended after any WHERE that
            // already has a condition.
            string where = ""; string filtrosAdicionales = " ";
            string filtrosAdicionalesC = " ";
            /*EMPRESAS*/
            if (!string.IsNullOrEmpty(idEmpresa))
            {
                where = where + " and emp.clave in (" + ListaSql(idEmpresa) + ") ";
            }
            /*SUCURSALES*/
            if (!string.IsNullOrEmpty(idSucursal))
            {
                where = where + " and suc.clave in (" + ListaSql(idSucursal) + ") ";
            }

            // The account filter is kept in two forms. filtrosAdicionales uses the cuiv alias,
            // which only exists inside the VentaPeriodo subquery and the DELETE.
            // filtrosAdicionalesC uses the cui alias of the outer article queries.
            if (!string.IsNullOrEmpty(cuentaInventario))
            {
                filtrosAdicionales = filtrosAdicionales + " and cuiv.clave in (" + ListaSql(cuentaInventario) + ") ";
                filtrosAdicionalesC = filtrosAdicionalesC + " and cui.clave in (" + ListaSql(cuentaInventario) + ") ";
            }


            /*IDARTICULO QUE TRAE VIRTUALMENTE LA DESCRIPCION*/
            if (!string.IsNullOrEmpty(idArticulo))
            {
                where = where + " and art.clave = '" + idArticulo.Replace("'", "''") + "' ";
            }
            #endregion

            #region "Filtros las tablas maestras"
            // whereb holds filters on master tables such as article, line, category and supplier.
            // where holds company, branch and article-key filters that are also reused inside the
            // correlated sum.
            string whereb = "";
            if (!string.IsNullOrEmpty(idArticulo))
            {
                whereb = whereb + " and art.clave = '" + idArticulo.Replace("'", "''") + "' ";
            }
            /*LINEAS DEPENDIENDO DE SUS NIVELES*/
            if (!string.IsNullOrEmpty(linea))
            {
                // Levels are separated by '~' and each level holds a comma list. Example: "A,B~~C"
                // filters lineaNivel1 in ('A','B') and lineaNivel3 in ('C'). The empty middle
                // segment still advances the level counter. Segments past the fifth are ignored.
                String[] lineas = linea.Split('~');
                if (lineas.Length > 0)
                {
                    int iNivel = 0;
                    foreach (string linString in lineas)
                    {
                        iNivel += 1;
                        if (!string.IsNullOrEmpty(linString))
                        {
                            switch (iNivel)
                            {
                                case 1:
                                    whereb = whereb + "  and lin.lineaNivel1 in  (" + ListaSql(linString) + ") ";
                                    break;
                                case 2:
                                    whereb = whereb + "  and lin.lineaNivel2 in  (" + ListaSql(linString) + ") ";
                                    break;
                                case 3:
                                    whereb = whereb + "  and lin.lineaNivel3 in  (" + ListaSql(linString) + ") ";
                                    break;
                                case 4:
                                    whereb = whereb + "  and lin.lineaNivel4 in  (" + ListaSql(linString) + ") ";
                                    break;
                                case 5:
                                    whereb = whereb + "  and lin.lineaNivel5 in  (" + ListaSql(linString) + ") ";
                                    break;
                            }
                        }
                    }
                }
            }
            /*Categoriass*/
            if (!string.IsNullOrEmpty(idCategoria))
            {
                // Category keys go through ListaSql, so numeric keys are emitted bare and others
                // are quoted.
                whereb = whereb + " and cat.clave in (" + ListaSql(idCategoria) + ") ";
            }
            /*Proveedores*/
            if (!string.IsNullOrEmpty(_proveedorAsignado))
            {
                // The supplier filter matches on pro.id, not on pro.Clave. Because the supplier is
                // left-joined, articles with no assigned supplier drop out once this filter is
                // set.
                whereb = whereb + " and pro.id in (" + ListaSql(_proveedorAsignado) + ") ";
            }
            /*Busqueda por parte de nombre*/
            if (!string.IsNullOrEmpty(nombreArticulo))
            {
                // The name is matched as a substring with LIKE. Quotes are doubled, but % and _
                // typed by the user still act as wildcards.
                whereb = whereb + " and art.nombre like ('%" + nombreArticulo.Replace("'", "''") + "%') ";
            }
            #endregion

            // With the default "101", this yields "101". A null or empty value yields NULL, which
            // makes every VentaPeriodo sum 0.
            string conceptosESLista = ListaSql(conceptosES ?? "");

            #region "Ordenacion"
            // Every ordering starts with the company key. Option 7 omits the branch key up front
            // and appends it last instead. A value outside 1 to 7 keeps only the base company (and
            // branch) ordering. Example: orderByy 2 gives " Order By emp.clave, suc.clave
            // ,pro.Clave, nil.lineaImpresion ,art.clave ".
            string orderBy = "";
            //01 Clave  Proveedor, Clave Articulo
            //02 Proveedor, Linea, Clave Articulo
            //03 Proveedor, Categoria, Clave Articulo
            //04 Clave Artículo
            //05 Línea
            //06 Categorías
            //07 Empresa, Sucursal
            if (orderByy == 7)
            {
                orderBy = " Order By emp.clave  ";
            }
            else
            {
                orderBy = " Order By emp.clave, suc.clave ";
            }
            switch (orderByy)
            {
                case 1:
                    orderBy += " ,pro.Clave ,art.clave ";
                    break;
                case 2:
                    orderBy += " ,pro.Clave, nil.lineaImpresion ,art.clave ";
                    break;
                case 3:
                    orderBy += " ,pro.Clave, cat.clave,art.clave ";
                    break;
                case 4:
                    orderBy += " ,art.clave ";
                    break;
                case 5:
                    orderBy += "  ,nil.lineaImpresion ,art.clave ";
                    break;
                case 6:
                    orderBy += " ,cat.clave,art.clave ";
                    break;
                case 7:
                    orderBy += " ,pro.Clave ,art.clave,suc.clave ";
                    break;
            }
            #endregion
            /*CONSULTA*/
            StringBuilder sbTmpVtasPer = new StringBuilder();

            // Three mutually exclusive batches follow. The flag path only refreshes figures on
            // rows that already exist. The non-print path deletes the matching rows and recreates
            // them. The print path just reads.
            if (esCSEnbaseAlMaximo)
            {

                #region "Tabla temporal"
                // ##tmpVtasPer is a global temporary table, so its name is shared across
                // connections. The batch creates it and drops it again before the final SELECT,
                // and it must not already exist when the batch starts.
                sbTmpVtasPer.Append("  CREATE TABLE ##tmpVtasPer(" +
                    " [idEmpresa] [int] NOT NULL,"+
                    " [idSucursal] [int] NOT NULL,"+
                    " [idProveedor] [int]   NULL,"+
                    " [idArticulo] [bigint] NOT NULL,"+
                    " VentaPeriodo [decimal](18, 6) NULL, " +
                    " ) ");

                /*(INSERT)*/
                sbTmpVtasPer.Append("   insert into ##tmpVtasPer ");
                // One row is produced per company, branch, supplier and article that has any
                // costing record up to the cut-off. Its VentaPeriodo is the correlated sum
                // computed by the subquery.
                sbTmpVtasPer.Append("  select emp.id idEmpresa,    suc.id idSucursal,     pro.id idProveedor,     art.id idArticulo, ");
                // isnull turns an empty sum into 0, so articles with no qualifying movements still
                // get a row with VentaPeriodo 0 instead of NULL.
                sbTmpVtasPer.Append(" (select isnull(sum(aco1.cantidadAbono),0) from tblArticuloCosteo aco1     ");
                sbTmpVtasPer.Append(" inner join tblCuentasInventario cuiv on cuiv.id = aco1.idCuentaInventario       ");
                sbTmpVtasPer.Append(" inner join tblSucursales sucv on sucv.id = aco1.idSucursal  ");
                sbTmpVtasPer.Append(" inner join tblEmpresas empv on empv.id = aco1.idEmpresa    ");
                sbTmpVtasPer.Append(" inner join tblMovimientosInventariosDetalle mid on  mid.id = aco1.idMovimientoInventarioDetalle     ");
                sbTmpVtasPer.Append(" inner join tblConceptoEntradaSalida ces on ces.id = mid.idConceptoEntradaSalida    ");
                // Style 112 renders dates as yyyyMMdd. Comparing these 8-character strings
                // lexically matches chronological order, and BETWEEN includes both ends.
                sbTmpVtasPer.Append("  where CONVERT(varchar,aco1.fecha,112) between '" + fechaOrigen + "' and '" + fechaDestino + "'  and ces.clave in (" + conceptosESLista + ") ");
                // The subquery is correlated to the outer row through art.id and the company and
                // branch keys. The where fragment appended next refers to the outer emp, suc and
                // art aliases. filtrosAdicionales refers to this subquery's cuiv, so the account
                // filter limits which movements are summed.
                sbTmpVtasPer.Append("  and aco1.idArticuloServicio = art.id   and empv.clave = emp.clave and sucv.clave = suc.clave ");
                sbTmpVtasPer.Append(where + filtrosAdicionales);
                sbTmpVtasPer.Append("   ) as VentaPeriodo ");
                sbTmpVtasPer.Append("  from  tblArticulos art    ");
                sbTmpVtasPer.Append("inner join tblArticuloCosteo aco on art.id = aco.idArticuloServicio    ");
                sbTmpVtasPer.Append(" inner join tblCuentasInventario cui on cui.id = aco.idCuentaInventario   ");
                sbTmpVtasPer.Append("inner join tblCategoriasArticulos cat on cat.id = art.idCategoria  ");
                sbTmpVtasPer.Append("inner join tblSucursales suc on suc.id = aco.idSucursal   ");
                sbTmpVtasPer.Append("inner join tblEmpresas emp on emp.id = aco.idEmpresa   ");
                sbTmpVtasPer.Append("left join tblProveedores pro on pro.id = art.proveedorAsignado   ");
                sbTmpVtasPer.Append(" left join tblNiveles nil on nil.id = art.idLinea   left join tblLineas lin on lin.idNivel = nil.id");
                // The cut-off limits which articles appear. It does not limit the summed
                // quantities, which follow the window dates above.
                sbTmpVtasPer.Append("  where convert(varchar,aco.fecha,112) <= '" + fechafinInventarios + "' ");
                sbTmpVtasPer.Append(whereb);
                sbTmpVtasPer.Append(where);
                // Grouping collapses the many costing rows of an article into one row per company,
                // branch, supplier and article. The flag path ignores the inventory account.
                sbTmpVtasPer.Append("  group by emp.id,emp.clave, emp.nombre,suc.id, suc.clave, suc.Nombre,pro.id, pro.clave, pro.nombre,art.id, art.clave, art.Nombre  ");
                sbTmpVtasPer.Append(" order by emp.clave, emp.nombre, suc.clave, suc.Nombre, pro.clave, pro.nombre, art.clave, art.Nombre  ");

                /*(Actualizacion de tabla)*/
                sbTmpVtasPer.Append(" UPDATE ammp set   ");
                // puntoReorden becomes an average per day: the window total divided by the number
                // of days, both ends included. Example: 910 units over a 91-day window give 10.
                sbTmpVtasPer.Append(" puntoReorden =  (vta.VentaPeriodo/(datediff(DAY,'" + fechaOrigen + "' , '" + fechaDestino + "' )+1)),  ");
                sbTmpVtasPer.Append(" ventaTotalPeriodos = vta.VentaPeriodo,  ");
                // The monthly average is the total divided by mesesConsiderar. Example: 300 units
                // over 3 months give 100.
                sbTmpVtasPer.Append(" ventaPromedioPeriodos = (VentaPeriodo/" + mesesConsiderar + ") , ");
                sbTmpVtasPer.Append(" periodosConsiderados = " + mesesConsiderar + "   , ");
                sbTmpVtasPer.Append(" porFacturacion = 0   ,  ");
                sbTmpVtasPer.Append(" periodo =  1  ,  ");
                sbTmpVtasPer.Append(" clave = 0,  ");
                sbTmpVtasPer.Append(" fechaCambio = getdate()    ");
                sbTmpVtasPer.Append(" from ##tmpVtasPer    vta ");
                // The inner join means only articles that already have a row for that company and
                // branch are updated. Nothing is inserted on this path.
                sbTmpVtasPer.Append(" inner join tblArticulosMaxMinReOPeriodo ammp on ammp.idEmpresa = vta.idEmpresa and ammp.idSucursal = vta.idSucursal and ammp.idArticulo = vta.idArticulo   ");

                /*Consulta final*/
                sbTmpVtasPer.Append("   drop table ##tmpVtasPer ");
                // The drop comes before the final SELECT, which reads the permanent table rather
                // than the temporary one.
                sbTmpVtasPer.Append(" ");


                // Column positions 0 to 24 of this select list are what the row loop reads by
                // index. Positions 0 to 5 are company and branch, 6 to 8 supplier, 9 to 11
                // article, 12 and 13 total and average, and 14 to 16 min, max and reorder.
                sbTmpVtasPer.Append("  select emp.id,emp.clave, emp.nombre,suc.id, suc.clave, suc.Nombre, ");
                sbTmpVtasPer.Append("  pro.id,pro.clave, pro.nombre, ");
                sbTmpVtasPer.Append("  art.id,art.clave, art.Nombre, ");
                sbTmpVtasPer.Append("  ammp.ventaTotalPeriodos, ammp.ventaPromedioPeriodos, ");
                sbTmpVtasPer.Append("  ammp.minimo,ammp.maximo,ammp.puntoReorden,nil.lineaImpresion, nil.nombre, ta.clave,art.porcentajeSobreCompraSugerida,periodosConsiderados,porFacturacion,ammp.fecha, ammp.fechaCambio ");
                sbTmpVtasPer.Append("  from tblArticulosMaxMinReOPeriodo ammp ");
                sbTmpVtasPer.Append("  inner join tblArticulos art on art.id = ammp.idArticulo ");
                sbTmpVtasPer.Append("  inner join tblCategoriasArticulos cat on cat.id = art.idCategoria ");
                sbTmpVtasPer.Append("  inner join tblSucursales suc on suc.id = ammp.idSucursal ");
                sbTmpVtasPer.Append("  inner join tblEmpresas emp on emp.id = ammp.idEmpresa ");
                sbTmpVtasPer.Append("  left join tblProveedores pro on pro.id = art.proveedorAsignado ");
                sbTmpVtasPer.Append("  left join tblTiposArticulo ta on ta.id = art.idTipo ");
                sbTmpVtasPer.Append("  left join tblNiveles nil on nil.id = art.idLinea ");
                sbTmpVtasPer.Append("  left join tblLineas lin on lin.idNivel = nil.id ");
                // The always-true first condition lets the " and " fragments that follow be
                // appended without a special case.
                sbTmpVtasPer.Append("  where ammp.id is not null  ");
                sbTmpVtasPer.Append(where);
                sbTmpVtasPer.Append(whereb);
                sbTmpVtasPer.Append(orderBy);

                #endregion
            } else
            {
                /*(SI NO SE SELECCIONA SOLO PARA IMPRIMIR*/
            if (!soloImprimir) {
                #region "Eliminar"
                // Matching rows are removed first, so the insert below rebuilds them instead of
                // duplicating them. The same filters used for the insert select what is deleted.
                sbTmpVtasPer.Append("  DELETE ammp FROM tblArticulosMaxMinReOPeriodo ammp  ");
                // The account table is left-joined under the cuiv alias so that
                // filtrosAdicionales, written for the subquery alias, also works in this DELETE.
                sbTmpVtasPer.Append("  inner join tblArticulos art on art.id = ammp.idArticulo   inner join tblCategoriasArticulos cat on cat.id = art.idCategoria      inner join tblSucursales suc on suc.id = ammp.idSucursal     inner join tblEmpresas emp on emp.id = ammp.idEmpresa     left join tblProveedores pro on pro.id = art.proveedorAsignado   left join tblCuentasInventario cuiv on cuiv.id = ammp.idCuentaInventario       ");
                sbTmpVtasPer.Append("  left join tblNiveles nil on nil.id = art.idLinea   left join tblLineas lin on lin.idNivel = nil.id  ");
                sbTmpVtasPer.Append("  where ammp.id is not null  ");
                sbTmpVtasPer.Append(where + filtrosAdicionales);
                sbTmpVtasPer.Append(whereb);
                #endregion
                #region "Tabla temporal"
                // This version keeps idCuentaInventario, because the stored rows are kept per
                // inventory account.
                sbTmpVtasPer.Append("  CREATE TABLE ##tmpVtasPer(" +
                    " [idEmpresa] [int] NOT NULL," +
                    " [idSucursal] [int] NOT NULL," +
                    " [idProveedor] [int]   NULL," +
                    " [idArticulo] [bigint] NOT NULL," +
                    " VentaPeriodo [decimal](18, 6) NULL," +
                    " [idCuentaInventario] [int] " +
                    " ) ");

                /*(INSERT)*/
                sbTmpVtasPer.Append("   insert into ##tmpVtasPer ");
                sbTmpVtasPer.Append("  select emp.id idEmpresa,    suc.id idSucursal,     pro.id idProveedor,     art.id idArticulo,  ");
                sbTmpVtasPer.Append(" (select isnull(sum(aco1.cantidadAbono),0) from tblArticuloCosteo aco1     ");
                sbTmpVtasPer.Append(" inner join tblCuentasInventario cuiv on cuiv.id = aco1.idCuentaInventario       ");
                sbTmpVtasPer.Append(" inner join tblSucursales sucv on sucv.id = aco1.idSucursal  ");
                sbTmpVtasPer.Append(" inner join tblEmpresas empv on empv.id = aco1.idEmpresa    ");
                sbTmpVtasPer.Append(" inner join tblMovimientosInventariosDetalle mid on  mid.id = aco1.idMovimientoInventarioDetalle     ");
                sbTmpVtasPer.Append(" inner join tblConceptoEntradaSalida ces on ces.id = mid.idConceptoEntradaSalida    ");
                sbTmpVtasPer.Append("  where CONVERT(varchar,aco1.fecha,112) between '" + fechaOrigen + "' and '" + fechaDestino + "'  and ces.clave in (" + conceptosESLista + ") ");
                sbTmpVtasPer.Append("  and aco1.idArticuloServicio = art.id   and empv.clave = emp.clave and sucv.clave = suc.clave ");
                sbTmpVtasPer.Append(where + filtrosAdicionales);
                // The sum is correlated on article, company and branch only, not on cui.id. Each
                // account row of the same article and branch therefore receives the same
                // VentaPeriodo.
                sbTmpVtasPer.Append("   ) as VentaPeriodo ,   cui.id idCuentaInventario");
                sbTmpVtasPer.Append("  from  tblArticulos art    ");
                sbTmpVtasPer.Append("inner join tblArticuloCosteo aco on art.id = aco.idArticuloServicio    ");
                sbTmpVtasPer.Append(" inner join tblCuentasInventario cui on cui.id = aco.idCuentaInventario   ");
                sbTmpVtasPer.Append("inner join tblCategoriasArticulos cat on cat.id = art.idCategoria  ");
                sbTmpVtasPer.Append("inner join tblSucursales suc on suc.id = aco.idSucursal   ");
                sbTmpVtasPer.Append("inner join tblEmpresas emp on emp.id = aco.idEmpresa   ");
                sbTmpVtasPer.Append("left join tblProveedores pro on pro.id = art.proveedorAsignado   ");
                sbTmpVtasPer.Append(" left join tblNiveles nil on nil.id = art.idLinea   left join tblLineas lin on lin.idNivel = nil.id");
                sbTmpVtasPer.Append("  where convert(varchar,aco.fecha,112) <= '" + fechafinInventarios + "' ");
                // Here the account filter also applies to the outer query through cui, so only the
                // selected accounts get rows.
                sbTmpVtasPer.Append(whereb + filtrosAdicionalesC);
                sbTmpVtasPer.Append(where);
                // Adding cui.id to the grouping yields one row per account in which the article
                // has costing records up to the cut-off.
                sbTmpVtasPer.Append("  group by emp.id,emp.clave, emp.nombre,suc.id, suc.clave, suc.Nombre,pro.id, pro.clave, pro.nombre,art.id, art.clave, art.Nombre , cui.id ");
                sbTmpVtasPer.Append(" order by emp.clave, emp.nombre, suc.clave, suc.Nombre, pro.clave, pro.nombre, art.clave, art.Nombre  ");

                /*(INSERT REAL)*/
                sbTmpVtasPer.Append("  INSERT INTO tblArticulosMaxMinReOPeriodo " +
                    " select idEmpresa,   idSucursal, idCuentaInventario,  idArticulo,  " +
                    " (VentaPeriodo/" + mesesConsiderar + ")*(1 +" + porcentajeParaMaximo / 100 + ") as maximo,  " +
                    " (VentaPeriodo/" + mesesConsiderar + ")* " + porcentajeParaMinimo / 100 + " as minimo,  " +
                    " (VentaPeriodo/" + mesesConsiderar + ")* " + porcentajeParaPRo / 100 + " as puntoReorden," +
                    " VentaPeriodo as ventaTotalPeriodos," +
                    " (VentaPeriodo/" + mesesConsiderar + ") as ventaPromedioPeriodos," +
                    mesesConsiderar + " as periodosConsiderados," +
                    porfacturacion + "  as porFacturacion,   " +
                    " 1 as periodo , 0 as clave, getdate() as fecha, null as fechaCambio" +
                    " from ##tmpVtasPer ");
                
                /*Consulta final*/
                sbTmpVtasPer.Append("   drop table ##tmpVtasPer ");
                // The INSERT appended above has no column list, so its select order must match
                // tblArticulosMaxMinReOPeriodo's column order. The percentages are divided by 100
                // in C#, and the resulting text is placed in the SQL. Example: VentaPeriodo 300
                // and mesesConsiderar 3 give an average of 100. With the defaults 30, 15 and 40,
                // that gives maximo 100×1.30 = 130, minimo 100×0.15 = 15 and puntoReorden 100×0.40
                // = 40.
                sbTmpVtasPer.Append(" ");


                // This select list has the same shape and positions as in the flag path, so the
                // same row loop reads both.
                sbTmpVtasPer.Append("  select emp.id,emp.clave, emp.nombre,suc.id, suc.clave, suc.Nombre, ");
                sbTmpVtasPer.Append("  pro.id,pro.clave, pro.nombre, ");
                sbTmpVtasPer.Append("  art.id,art.clave, art.Nombre, ");
                sbTmpVtasPer.Append("  ammp.ventaTotalPeriodos, ammp.ventaPromedioPeriodos, ");
                sbTmpVtasPer.Append("  ammp.minimo,ammp.maximo,ammp.puntoReorden,nil.lineaImpresion, nil.nombre, ta.clave,art.porcentajeSobreCompraSugerida,periodosConsiderados,porFacturacion,ammp.fecha, ammp.fechaCambio ");
                sbTmpVtasPer.Append("  from tblArticulosMaxMinReOPeriodo ammp ");
                sbTmpVtasPer.Append("  inner join tblArticulos art on art.id = ammp.idArticulo ");
                sbTmpVtasPer.Append("  inner join tblCategoriasArticulos cat on cat.id = art.idCategoria ");
                sbTmpVtasPer.Append("  inner join tblSucursales suc on suc.id = ammp.idSucursal ");
                sbTmpVtasPer.Append("  inner join tblEmpresas emp on emp.id = ammp.idEmpresa ");
                sbTmpVtasPer.Append("  left join tblProveedores pro on pro.id = art.proveedorAsignado ");
                sbTmpVtasPer.Append("  left join tblTiposArticulo ta on ta.id = art.idTipo ");
                sbTmpVtasPer.Append("  left join tblNiveles nil on nil.id = art.idLinea ");
                sbTmpVtasPer.Append("  left join tblLineas lin on lin.idNivel = nil.id ");
                // The inner join on the account drops stored rows that have no matching inventory
                // account, and lets filtrosAdicionalesC apply.
                sbTmpVtasPer.Append(" inner join tblCuentasInventario cui on cui.id = ammp.idCuentaInventario   ");
                sbTmpVtasPer.Append("  where ammp.id is not null  ");
                sbTmpVtasPer.Append(where);
                sbTmpVtasPer.Append(whereb + filtrosAdicionalesC);
                sbTmpVtasPer.Append(orderBy);
                #endregion
            }else
            {
            /*Consulta final*/               
                sbTmpVtasPer.Append("  select emp.id,emp.clave, emp.nombre,suc.id, suc.clave, suc.Nombre, ");
                // With soloImprimir, nothing is deleted or recalculated. Only the stored figures
                // are read, with the same filters and ordering.
                sbTmpVtasPer.Append("  pro.id,pro.clave, pro.nombre, ");
                sbTmpVtasPer.Append("  art.id,art.clave, art.Nombre, ");
                sbTmpVtasPer.Append("  ammp.ventaTotalPeriodos, ammp.ventaPromedioPeriodos, ");
                sbTmpVtasPer.Append("  ammp.minimo,ammp.maximo,ammp.puntoReorden,nil.lineaImpresion, nil.nombre, ta.clave,art.porcentajeSobreCompraSugerida,periodosConsiderados,porFacturacion,ammp.fecha, ammp.fechaCambio ");
                sbTmpVtasPer.Append("  from tblArticulosMaxMinReOPeriodo ammp ");
                sbTmpVtasPer.Append("  inner join tblArticulos art on art.id = ammp.idArticulo ");
                sbTmpVtasPer.Append("  inner join tblCategoriasArticulos cat on cat.id = art.idCategoria ");
                sbTmpVtasPer.Append("  inner join tblSucursales suc on suc.id = ammp.idSucursal ");
                sbTmpVtasPer.Append("  inner join tblEmpresas emp on emp.id = ammp.idEmpresa ");
                sbTmpVtasPer.Append("  left join tblProveedores pro on pro.id = art.proveedorAsignado ");
                sbTmpVtasPer.Append("  left join tblTiposArticulo ta on ta.id = art.idTipo ");
                sbTmpVtasPer.Append("  left join tblNiveles nil on nil.id = art.idLinea ");
                sbTmpVtasPer.Append("  left join tblLineas lin on lin.idNivel = nil.id ");
                sbTmpVtasPer.Append(" inner join tblCuentasInventario cui on cui.id = ammp.idCuentaInventario   ");
                sbTmpVtasPer.Append("  where ammp.id is not null  ");
                sbTmpVtasPer.Append(where);
                sbTmpVtasPer.Append(whereb + filtrosAdicionalesC);
                sbTmpVtasPer.Append(orderBy);

            }
            }

            /*Fin de consultas*/
            DataTable dtExistencias = new DataTable();
            // The whole batch is sent in one call. The returned table is the result of its final
            // SELECT, since the DDL, DELETE, INSERT and UPDATE statements return no rows.
            dtExistencias = serviciosBaseDatos.ObtenerDataTable(transaccion, sbTmpVtasPer.ToString());


            /*OBJETO A RETORNAR*/
            CompraSugeridaPorExistenciaVentaPeriodoAnterior articuloExistenciaSingular = new CompraSugeridaPorExistenciaVentaPeriodoAnterior();
            string linAnterior = "";


            // With no matching rows, an empty list is returned.
            if (dtExistencias.Rows.Count > 0)
            {
                foreach (DataRow row in dtExistencias.Rows)
                {
                    linAnterior = row[1].ToString();
                    string descripcionemPrimario = row[2].ToString();
                    // int.Parse throws if a company or branch key cannot be read as a whole
                    // number. Both keys are parsed as int here and below.
                    int clavesucPrimario = int.Parse(row[3].ToString());

                    articuloExistenciaSingular = new CompraSugeridaPorExistenciaVentaPeriodoAnterior();
                    articuloExistenciaSingular.IdEmpresa = int.Parse(row[0].ToString());
                    // IdSucursal receives the branch id (position 3), not its key (position 4).
                    articuloExistenciaSingular.IdSucursal = int.Parse(row[3].ToString());
                    articuloExistenciaSingular.Empresa = new EmpresaDTO() { Id = int.Parse(row[0].ToString()), Clave = int.Parse(row[1].ToString()), Nombre = row[2].ToString() };
                    articuloExistenciaSingular.Sucursal = new SucursalDTO() { Id = int.Parse(row[3].ToString()), Clave = int.Parse(row[4].ToString()), Nombre = row[5].ToString() };
                    // The supplier is left-joined, so position 6 holds DBNull when none is
                    // assigned. DBNull is not null, but its ToString() is empty, so the empty-text
                    // check is what skips it.
                    if (row[6] != null)
                    {
                        if (row[6].ToString() != "")
                        {
                            articuloExistenciaSingular.Proveedor = new ProveedorDTO() { Id = int.Parse(row[6].ToString()), Clave = int.Parse(row[7].ToString()), Nombre = row[8].ToString()};
                            articuloExistenciaSingular.ProveedorClave = int.Parse(row[7].ToString());
                        }
                    }
                    // The article id comes from a bigint column. int.Parse throws
                    // OverflowException for ids above Int32.MaxValue.
                    articuloExistenciaSingular.IdArticulo = int.Parse(row[9].ToString());
                    articuloExistenciaSingular.Articulo = new ArticuloDTO() { Id = int.Parse(row[9].ToString()), Clave = row[10].ToString(), Nombre = row[11].ToString() };
                    articuloExistenciaSingular.ArticuloClave = row[10].ToString();
                    articuloExistenciaSingular.ArticuloNombre = row[11].ToString();
                    articuloExistenciaSingular.FechadeCalculo = DateTime.Now;
                    // Position 12 is ventaTotalPeriodos, and it is stored in Existencia. The same
                    // DBNull-as-empty check leaves the property at its default when the value is
                    // missing.
                    if (row[12] != null)
                    {
                        if (row[12].ToString() != "")
                        {
                            articuloExistenciaSingular.Existencia = decimal.Parse(row[12].ToString());
                        }
                    }
                    // Positions 14, 15 and 16 hold minimo, maximo and puntoReorden in the order of
                    // the select list.
                    if (row[14] != null)
                    {
                        if (row[14].ToString() != "")
                        {
                            articuloExistenciaSingular.MinimodeArticulo = decimal.Parse(row[14].ToString());
                        }
                    }
                    if (row[15] != null)
                    {
                        if (row[15].ToString() != "")
                        {
                            articuloExistenciaSingular.MaximodeArticulo = decimal.Parse(row[15].ToString());
                        }
                    }
                    if (row[16] != null)
                    {
                        if (row[16].ToString() != "")
                        {
                            articuloExistenciaSingular.PuntodeReOrdenArticulo = decimal.Parse(row[16].ToString());
                        }
                    }
                    // Position 13 is ventaPromedioPeriodos. It is read last because the filter
                    // below depends on it.
                    if (row[13] != null)
                    {
                        if (row[13].ToString() != "")
                        {
                            articuloExistenciaSingular.VentaPromedioPeriodos = decimal.Parse(row[13].ToString());
                        }
                    }
        

                    // Only rows with a positive monthly average are returned, except on the flag
                    // path, which returns every row, including zero or missing averages.
                    if (articuloExistenciaSingular.VentaPromedioPeriodos > 0)
                    {
                        lstCompraSug.Add(articuloExistenciaSingular);
                    } else if (esCSEnbaseAlMaximo)
                    {
                       lstCompraSug.Add(articuloExistenciaSingular); 
                    }
       
                }
         
            }
            // The list keeps the SQL ordering chosen by orderByy, because rows are appended in
            // read order.
            return lstCompraSug;
        }
    }
}
