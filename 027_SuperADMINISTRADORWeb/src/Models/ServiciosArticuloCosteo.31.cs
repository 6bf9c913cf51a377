/*
 * Computes suggested purchase quantities per article from daily sales, purchase lead times and
 * daily stock over a window of whole months, and stores each result as a row in
 * tblArticuloControlMaxMinPtoReorden. ObtenerListadodeCompraSugeridaPorParametros resolves its
 * services from the Spring context and takes the current SQL transaction. It then builds one
 * filter string from its parameters, with ListaValoresSql turning each comma list into SQL
 * literals, and reads the matching articles. Depending on contenido it either turns rows into
 * result entries, or it queries and computes each article's statistics, safety stock, reorder
 * point and maximum, inserts a control row and returns a matching entry. Every query and the
 * insert pass the same transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Data.SqlClient;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Core;
using Spring.Context;
using Spring.Context.Support;
using System.Data;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using NHibernate;
using NHibernate.Linq;



namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosArticuloCosteo : ServiciosBarraBotones<ArticuloCosteo, Int64>, IServiciosArticuloCosteo
    {
        /// <summary>
        /// Turns a comma-separated list into the body of a SQL IN list. Each token is trimmed.
        /// Tokens that parse as a 64-bit integer (a leading sign allowed) are re-emitted as
        /// invariant digits; the rest become quoted strings with every apostrophe doubled. Example:
        /// " 12, 'ab', o'k, -007" gives 12,'ab','o''k',-7. An empty input still yields one empty
        /// token, which becomes ''.
        /// </summary>
        private static string ListaValoresSql(string valores)
        {
            List<string> elementos = new List<string>();
            // Split keeps empty entries, so "1,,2" produces an empty middle token that ends up as
            // the literal ''.
            foreach (string v in valores.Split(','))
            {
                string e = v.Trim();
                long n;
                // Trim has already removed surrounding spaces, which matters because
                // AllowLeadingSign alone would reject padded numbers; "+5" and "007" come out as 5
                // and 7.
                if (Int64.TryParse(e, System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out n))
                {
                    elementos.Add(n.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
                else
                {
                    // A token already wrapped in apostrophes is unwrapped once so it is not quoted
                    // twice. The Length >= 2 test keeps a lone apostrophe from being cut to
                    // nothing. Doubled apostrophes inside are collapsed back so the escaping on
                    // the next line does not quadruple them: "'o''k'" becomes o'k and then 'o''k'.
                    if (e.Length >= 2 && e.StartsWith("'") && e.EndsWith("'"))
                    {
                        e = e.Substring(1, e.Length - 2).Replace("''", "'");
                    }
                    elementos.Add("'" + e.Replace("'", "''") + "'");
                }
            }
            // The result has no surrounding parentheses; every caller wraps it in "in ( ... )".
            return String.Join(",", elementos.ToArray());
        }


        /// <summary>
        /// Builds the suggested-purchase list for the given filters. fechaInicial (empty means now)
        /// anchors a sales window of mesesConsiderar whole months ending with the month before the
        /// anchor month. contenido chooses the work: 1 turns article rows into entries, 2
        /// calculates, inserts and returns per-article figures, and 3, 4 or any other value leave
        /// the returned list empty. For contenido 2, idEmpresa, idSucursal and idCuentaInventario
        /// must each be empty or a single integer, since they are parsed with Int32.Parse.
        /// </summary>
        public List<ArticuloMaxMinPRCompraSugerida> ObtenerListadodeCompraSugeridaPorParametros(string fechaInicial, int tipoExistencias
            , string idEmpresa, string idSucursal
            , string idCuentaInventario
            , string linea, string subLinea
            , string idArticulo
            , bool asc = true, string idCategoria = "", int orderByy = 1, string _proveedorAsignado = "", int ordenEspecialCantidadImporte = 0, string nombreArticulo = ""
            , string idEmpresaVenta = "", string idSucursalVenta = ""
            , int mesesConsiderar = 1
            , int contenido = 1
            )
        {
            // Services are looked up by object name in the Spring application context; each cast
            // throws if the named object does not implement the expected interface.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // This transaction is handed to every query and to the insert below, so they all run
            // inside it.
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            IServiciosLinea servicioslinea = (IServiciosLinea)ctx.GetObject("ServiciosLinea");
            IServiciosVenta servicioVenta = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            IServiciosCuentaInventario servicioCtaInventario = (IServiciosCuentaInventario)ctx.GetObject("ServiciosCuentaInventario");
            IServiciosArticuloMaxMinPRCompraSugerida servicioarticulomaxminCS = (IServiciosArticuloMaxMinPRCompraSugerida)ctx.GetObject("ServiciosArticuloMaxMinPRCompraSugerida");
            List<ArticuloExistencia> listaArticuloLServicio = new List<ArticuloExistencia>();
            List<ArticuloMaxMinPRCompraSugerida> artmaxmin = new List<ArticuloMaxMinPRCompraSugerida>();
            // The costing type is read for inventory account 0 once per call, before any article
            // is processed.
            enumTipoCosteoArticulo tipocosteo = servicioCtaInventario.ObtenerCosteoCuentaInventario(0);
            //Tomamos la informacion de usuario
            int _idUsuario = int.Parse(System.Web.HttpContext.Current.Session["idUsuario"].ToString());



            System.Boolean UsarConcentradoDeExistencias = false;
            // Reads a setting by its key with company and branch 0; when the setting comes back
            // null the flag stays false.
            var val = sbd.ObtenerDiversos(0, 0, "DiversosInventariosMostrarInformacionSoloSucursalesconPermiso", transaccion);

            if (val != null)
            {
                // Convert.ToBoolean on the setting's text accepts "True" or "False" in any letter
                // case and throws on any other text.
                UsarConcentradoDeExistencias = Convert.ToBoolean(val.ToString());
            }


            List<Int32> lst = new List<int>();
            // The user id comes from the web session just above; int.Parse there throws when the
            // session holds no idUsuario.
            DataTable dt = sbd.ObtenerDataTable(transaccion, "Select * from tblUsuarioSucursales where idUsuario = " + _idUsuario.ToString());
            foreach (DataRow dr in dt.Rows)
            {

                // Column index 2 of each assigned-branch row is parsed as Int32, so that column
                // must hold integers and no nulls.
                lst.Add(Int32.Parse(dr[2].ToString()));

            }




            //AQUI GENERAMOS ALGUNAS FECHAS Y VALORES QUE USAREMOS PARA ARMAR EL QUERY
            //DATE
            DateTime DateInicial = DateTime.Now;
            // Without a start date the window is anchored at the current moment; a given date is
            // parsed with the current culture's date format.
            if (!String.IsNullOrEmpty(fechaInicial))
            {
                DateInicial = Convert.ToDateTime(fechaInicial);
            }
            // First day of the month mesesConsiderar months before the anchor month. It is built
            // as "01/MM/yyyy" text and parsed with the current culture, so it reads correctly only
            // where that culture puts the day first. With mesesConsiderar = 3 and an anchor in
            // month M, this is day 1 of M-3, and AddMonths carries the year back across January.
            DateTime DateInicialVentas = Convert.ToDateTime("01/" + DateInicial.AddMonths((mesesConsiderar * -1)).Month.ToString().PadLeft(2, '0') + "/" + DateInicial.AddMonths((mesesConsiderar * -1)).Year.ToString().PadLeft(4, '0'));
            // Last day of the month before the anchor; DaysInMonth supplies 28 to 31 (29 in a leap
            // February). The window therefore never includes the anchor month, and with
            // mesesConsiderar = 1 it is exactly the previous calendar month.
            DateTime DateFinalVentas = Convert.ToDateTime(System.DateTime.DaysInMonth(DateInicial.AddMonths(-1).Year, DateInicial.AddMonths(-1).Month).ToString().PadLeft(2, '0') + "/" + DateInicial.AddMonths(-1).Month.ToString().PadLeft(2, '0') + "/" + DateInicial.AddMonths(-1).Year.ToString().PadLeft(4, '0'));
            //STRING
            string dti = DateInicialVentas.ToString("yyyyMMdd");
            // Both bounds use yyyyMMdd to match SQL Server style 112 in the queries. That
            // fixed-width form sorts in date order, so the textual BETWEEN acts as an inclusive
            // range by day.
            string dtf = DateFinalVentas.ToString("yyyyMMdd");



            //AQUI ARMAMOS LA CONDICION
            string condicion = "";
            if (!String.IsNullOrEmpty(idEmpresaVenta))
            {
                condicion = condicion + " and emp.clave in (" + ListaValoresSql(idEmpresa) + ") ";
            }


            //--Filtro por sucursal
            if (!String.IsNullOrEmpty(idSucursalVenta))
            {
                condicion = condicion + " and suc.clave in (" + ListaValoresSql(idSucursal) + ") ";
            }

            if (!String.IsNullOrEmpty(idArticulo))
            {
                condicion = condicion + " and art.clave = '" + idArticulo.Replace("'", "''") + "' ";
            }

            // cond collects the filters for the article query. Each block adds one AND clause only
            // when its parameter is non-empty, so an empty parameter means no restriction on that
            // column.
            String cond = "";

            // The article key is matched exactly, with apostrophes doubled inside the quoted
            // literal.
            if (!String.IsNullOrEmpty(idArticulo))
            {
                cond = cond + " and art.clave = '" + idArticulo.Replace("'", "''") + "' ";
            }

            //--Filtro por la empresa del movimiento del inventario
            if (!String.IsNullOrEmpty(idEmpresaVenta))
            {
                // The sales company and branch lists restrict the article's own company and branch
                // columns.
                cond = cond + " and art.idEmpresa in (" + ListaValoresSql(idEmpresaVenta) + ") ";
            }

            //--Filtro por sucursal del movimiento del inventario
            if (!String.IsNullOrEmpty(idSucursalVenta))
            {
                cond = cond + " and art.idSucursal in (" + ListaValoresSql(idSucursalVenta) + ") ";
            }


            // linea carries up to five level lists separated by '~'. Each part's position picks
            // the level column, empty parts are skipped and parts after the fifth are ignored.
            // Example: "3,4~~A" adds lineaNivel1 in (3,4) and lineaNivel3 in ('A').
            if (!String.IsNullOrEmpty(linea))
            {
                String[] arrLineas = linea.Split('~');
                if (arrLineas.Length > 0)
                {
                    int con = 0;
                    foreach (String sa in arrLineas)
                    {
                        // con counts every part, empty ones included, so positions stay aligned
                        // with levels even when a level is left blank.
                        con++;
                        if (!String.IsNullOrEmpty(sa))
                        {
                            switch (con)
                            {
                                case 1:
                                    cond = cond + "  and lin.lineaNivel1 in  (" + ListaValoresSql(sa) + ") ";
                                    break;
                                case 2:
                                    cond = cond + "  and lin.lineaNivel2 in  (" + ListaValoresSql(sa) + ") ";
                                    break;
                                case 3:
                                    cond = cond + "  and lin.lineaNivel3 in  (" + ListaValoresSql(sa) + ") ";
                                    break;
                                case 4:
                                    cond = cond + "  and lin.lineaNivel4 in  (" + ListaValoresSql(sa) + ") ";
                                    break;
                                case 5:
                                    cond = cond + "  and lin.lineaNivel5 in  (" + ListaValoresSql(sa) + ") ";
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }

            // Category and provider filters accept comma lists and go through ListaValoresSql like
            // the others.
            if (!String.IsNullOrEmpty(idCategoria))
            {
                cond = cond + " and art.idCategoria in (" + ListaValoresSql(idCategoria) + ") ";
            }

            if (!String.IsNullOrEmpty(_proveedorAsignado))
            {
                cond = cond + " and pro.id in (" + ListaValoresSql(_proveedorAsignado) + ") ";
            }

            if (!String.IsNullOrEmpty(nombreArticulo))
            {
                // The name is matched as a substring. Apostrophes are doubled, while % and _ typed
                // in the name still act as LIKE wildcards.
                cond = cond + " and art.nombre like ('%" + nombreArticulo.Replace("'", "''") + "%') ";
            }

            DataTable dtArticulos = new DataTable();
            // Sorting always starts with company and branch keys. orderByy values 1 to 6 append
            // provider, line print, category or article keys; any other value keeps only the first
            // two.
            String queryOrderBy = " Order By emp.clave, suc.clave ";
            switch (orderByy)
            {
                case 1:
                    queryOrderBy += " ,pro.Clave ,art.clave ";
                    break;
                case 2:
                    queryOrderBy += " ,pro.Clave, nil.lineaImpresion ,art.clave ";
                    break;
                case 3:
                    queryOrderBy += " ,pro.Clave, cat.clave,art.clave ";
                    break;
                case 4:
                    queryOrderBy += " ,art.clave ";
                    break;
                case 5:
                    queryOrderBy += "  ,nil.lineaImpresion ,art.clave ";
                    break;
                case 6:
                    queryOrderBy += " ,cat.clave,art.clave ";
                    break;
            }
            // Selects candidate articles with provider, company and branch data; only class key 1
            // passes. Provider and line use left joins, so articles without a provider still come
            // back with null provider columns. Later code reads columns 0 to 7 by position, so the
            // select order must stay as it is.
            string queryArticulos = " select art.id, art.clave, art.nombre,art.numeroDecimalesUno, pro.id, pro.clave, pro.nombre, art.saleCompraSugerida,emp.clave, emp.nombre, suc.clave, suc.Nombre "
                         + " from tblArticulos art "
                         + " inner join tblEmpresas emp on emp.id = art.idEmpresa "
                         + " inner join tblSucursales suc on suc.id = art.idSucursal "
                         + " left join tblProveedores pro on pro.id = art.proveedorAsignado "
                         + " inner join tblClasesArticulo cls on cls.id = art.idClase "
                         + "  left join tblNiveles nil on nil.id = art.idLinea left join tblLineas lin on lin.idNivel = nil.id where cls.clave = 1   "
                         + cond + queryOrderBy;

            // dtArticulos drives the per-article loop of case 2.
            dtArticulos = sbd.ObtenerDataTable(transaccion, queryArticulos);



            // contenido picks the output mode; only cases 1 and 2 put entries into the returned
            // list.
            switch (contenido)
            {
                case 1:

                    DataTable dtArticulosMaxMinMMPOCS = new DataTable();
                    // Text for reading stored control rows together with company, branch,
                    // inventory account and unit names, followed by the same filters and ordering
                    // as the article query.
                    String queryArticulosMaxMinMMPOCS = " SELECT emp.clave, emp.Nombre, suc.clave, suc.Nombre, cui.clave, cui.Nombre, art.clave, art.nombre,ume.Nombre, tipoCalculo,periodo,diasPeriodo,fechadeCalculo " 
                              + " ,ventaTotalCantidadPeriodo,ventaTotalCostoPeriodo,ventaPromedioPeriodo,ventaMaximaPeriodo,ventaMinimaPeriodo,ventaDesvEstandarPeriodo " 
	                          + " ,compraDiasdeEntregaPromedioPeriodo,compraDiasdeEntregaMaximaPeriodo,compraDiasdeEntregaMinimaPeriodo,compraDiasdeEntregaDesvEstandarPeriodo,compraDiasdeEntregaDentrodelRango,compraPorcentajedeConfiabilidad,compraFactorNsc " 
                              + " ,ExistenciaPromedioCantidadPeriodo,ExistenciaPromedioCostoPeriodo,ExistenciaInicialCostoPeriodo,ExistenciaFinalCostoPeriodo,ExistenciaPromedioIniFinCostoPeriodo,ExistenciaMaximaPeriodo,ExistenciaMinimaPeriodo,ExistenciaDesvEstandarPeriodo " 
                              + " ,minimodeSeguridad,minimodeInventarios,maximodeInventarios,PuntodeReOrden,mmp.existencia,cantidadAComprar "
                              + " FROM tblArticuloControlMaxMinPtoReorden mmp "
                              + " inner join tblArticulos art on art.id = mmp.idArticulo "
                              + " left join tblEmpresas emp on emp.id = mmp.idEmpresa "
                              + " left join tblSucursales suc on suc.id = mmp.idSucursal "
                              + " left join tblCuentasInventario cui  on cui.id = mmp.idCuentaInventario "
                              + " left join tblUnidadesMedida ume on ume.id = art.idUnidadMedidaUno  "
                              + cond + queryOrderBy;
                    String artClave, artNombre;
                    int decimalesArticulo;

                    dtArticulosMaxMinMMPOCS =  sbd.ObtenerDataTable(transaccion, queryArticulos);

                    if (dtArticulosMaxMinMMPOCS.Rows.Count > 0)
                    {

                        // One entry is added per row. Column 3 is parsed with Int32.Parse, so a
                        // null or non-integer value there throws.
                        foreach (DataRow dr in dtArticulosMaxMinMMPOCS.Rows)
                        {
                            artClave = dr[1].ToString();
                            artNombre = dr[2].ToString();
                            decimalesArticulo = Int32.Parse(dr[3].ToString());
                            ArticuloMaxMinPRCompraSugerida amm = new ArticuloMaxMinPRCompraSugerida();
                            artmaxmin.Add(amm);
                        }

                    }
                    break;
                case 2:

                    // Each article is handled on its own: three queries over the same window,
                    // statistics, and then one insert and one result entry when a non-zero safety
                    // stock results.
                    if (dtArticulos.Rows.Count > 0)
                    {
                        foreach (DataRow r in dtArticulos.Rows)
                        {
                            // Logica de los calculos

                            Func<CompraSugeridaVentasPeriodo, double> comp4 = null;
                            // These delegate locals start null for every article and are created
                            // on first use by the ?? assignments below. Their lambdas read the
                            // averages through closure, so each one runs after the average it uses
                            // has been set for this article.
                            Func<CompraSugeridaVentasPeriodo, double> comp5 = null;
                            Func<CompraSugeridaComprasPeriodo, double> comp6 = null;
                            Func<CompraSugeridaComprasPeriodo, double> comp7 = null;
                            Func<CompraSugeridaComprasPeriodo, bool> comp8 = null;
                            Func<CompraSugeridaExistenciasPeriodo, double> comp9 = null;
                            Func<CompraSugeridaExistenciasPeriodo, double> comp10 = null;


                            // Columns are read by position from the article query: 0 id, 1 key, 2
                            // name, 3 decimals, 4 to 6 provider id, key and name, 7 the flag.
                            Int64 articuloId = Int64.Parse(r[0].ToString());
                            String clavear = r[1].ToString();
                            String nombrear = r[2].ToString();
                            Int32 decimalescant = Int32.Parse(r[3].ToString());
                            Int32 proveedorId = 0;
                            Int32 proveedorClave = 0;
                            String prooveedorNombre = string.Empty;
                            // A database null arrives as DBNull, which is not null but has empty
                            // text. The IsNullOrEmpty test is what leaves the provider fields at 0
                            // and empty for articles without a provider.
                            if (r[4] != null)
                            {
                                if (!String.IsNullOrEmpty(r[4].ToString()))
                                {
                                    proveedorId = Int32.Parse(r[4].ToString());
                                }
                            }
                            if (r[5] != null)
                            {
                                if (!String.IsNullOrEmpty(r[5].ToString()))
                                {
                                    // The provider key is parsed as Int32, so a non-numeric
                                    // provider key throws here.
                                    proveedorClave = Int32.Parse(r[5].ToString());
                                }
                            }
                            if (r[6] != null)
                            {
                                if (!String.IsNullOrEmpty(r[6].ToString()))
                                {
                                    prooveedorNombre = r[6].ToString();
                                }
                            }
                            // Convert.ToBoolean on the text of column 7 throws when the value is
                            // null or is not "True" or "False".
                            Boolean saleDelaCompraSugerida = Convert.ToBoolean(r[7].ToString());
                            Int32 empresaid = 0;
                            Int32 Sucursalid = 0;
                            Int32 ctaInventarioId = 0;
                            // These ids come from the method parameters, not from the article row,
                            // so every inserted row and result entry carries the same company,
                            // branch and account ids. An empty parameter becomes 0.
                            if (!String.IsNullOrEmpty(idEmpresa))
                            {
                                empresaid = Int32.Parse(idEmpresa);
                            }
                            if (!String.IsNullOrEmpty(idSucursal))
                            {
                                Sucursalid = Int32.Parse(idSucursal);
                            }
                            if (!String.IsNullOrEmpty(idCuentaInventario))
                            {
                                ctaInventarioId = Int32.Parse(idCuentaInventario);
                            }

                            // Tipocalculo and Periodo are fixed at 1 and 0 and written as they
                            // are. DiasPerdiodo is filled in later, and only when sales exist.
                            Int32 Tipocalculo = 1;
                            Int32 Periodo = 0;
                            Int32 DiasPerdiodo = 0;
                            DataTable dtventas = new DataTable();

                            DataTable dtcompra = new DataTable();
                            DataTable dtexistencia = new DataTable();

                            // The three lists hold one element per day (sales, stock) or per
                            // matched purchase line, and they feed the LINQ aggregates below.
                            List<CompraSugeridaVentasPeriodo> comsugvenper = new List<CompraSugeridaVentasPeriodo>();
                            List<CompraSugeridaComprasPeriodo> comsugcomper = new List<CompraSugeridaComprasPeriodo>();
                            List<CompraSugeridaExistenciasPeriodo> comsugexiper = new List<CompraSugeridaExistenciasPeriodo>();



                            
                            // All statistics start at 0. An article lacking any data set keeps
                            // zeros, and those zeros flow into the later formulas.
                            Double ventaPromedioPeriodo = 0;
                            Decimal ventaMaximaPeriodo = 0;
                            Decimal ventaMinimaPeriodo = 0;
                            Double ventaTotalCantidadPeriodo = 0;
                            Decimal ventaTotalCostoPeriodo = 0;
                            Double ventaPromedioxrangoPeriodo = 0;
                            Double averageventassumasDevStad = 0;
                            Double ventaDesvEstandarPeriodo = 0;

                            // Daily sales of this article in the window: cantidadAbono summed and
                            // cost averaged per calendar day, limited to movement concept key 101.
                            // No company or branch filter applies. Days without such movements
                            // produce no row, so the statistics below are per day with sales, not
                            // per calendar day.
                            String queryventas = " select year(mid.fecha) Año, MONTH(mid.fecha) mes,DAY(mid.fecha) dia, "
                            + " art.clave, art.nombre, sum(aco.cantidadAbono) Venta, avg(aco.costo) CostoProm "
                            + " from tblMovimientosInventariosDetalle mid "
                            + " inner join tblArticuloCosteo aco on aco.idMovimientoInventarioDetalle = mid.id "
                            + " inner join tblArticulos art on art.id  = mid.idArticuloServicio "
                            + " inner join  tblConceptoEntradaSalida ces on ces.id = mid.idConceptoEntradaSalida "
                            + " inner join tblEmpresas emp on emp.id = aco.idEmpresa "
                            + " inner join tblSucursales suc on suc.id = aco.idSucursal "
                            + " where ces.clave in (101 ) "
                            + "  and art.clave = '" + clavear.Replace("'", "''") + "' "
                            + " and convert(varchar, mid.fecha,112) between '" + dti + "' and '" + dtf + "' "
                            + " group by year(mid.fecha), MONTH(mid.fecha),DAY(mid.fecha) , art.clave, art.nombre  ";
                            // The article key is quoted with apostrophes doubled, the same way as
                            // in the filter above.
                            dtventas = sbd.ObtenerDataTable(transaccion, queryventas);

                            // With no sales rows every sales figure stays 0. The later blocks test
                            // comsugvenper.Count, so the article then gets no purchase or stock
                            // query and no insert.
                            if (dtventas.Rows.Count > 0)
                            {
                                foreach (DataRow r1 in dtventas.Rows)
                                {
                                    CompraSugeridaVentasPeriodo v1 = new CompraSugeridaVentasPeriodo();
                                    v1.Anio = Int32.Parse(r1[0].ToString());
                                    v1.Mes = Int32.Parse(r1[1].ToString());
                                    v1.Dia = Int32.Parse(r1[2].ToString());
                                    v1.ClaveArticulo = r1[3].ToString();
                                    v1.NombreArticulo = r1[4].ToString();
                                    v1.VentaPeriodo = decimal.Parse(r1[5].ToString());
                                    v1.CostoPromedioPeriodo = decimal.Parse(r1[6].ToString());
                                    // Day cost amount = quantity × that day's average cost; for
                                    // example, 5 units at 12.50 give 62.50.
                                    v1.ImporteCosto = v1.VentaPeriodo * v1.CostoPromedioPeriodo;
                                    comsugvenper.Add(v1);
                                }

                                // Population statistics over daily totals: the mean divides by the
                                // number of days, and the deviation is the square root of the mean
                                // squared distance. Example: days of 2, 4 and 6 units give mean 4
                                // and squared distances 4, 0 and 4, whose sum is 8 and whose mean
                                // is about 2.667.
                                ventaPromedioPeriodo = (Double)comsugvenper.Average(p => p.VentaPeriodo);
                                ventaMaximaPeriodo = comsugvenper.Max(p => p.VentaPeriodo);
                                ventaMinimaPeriodo = comsugvenper.Min(p => p.VentaPeriodo);
                                ventaTotalCantidadPeriodo = (Double)comsugvenper.Sum(p => p.VentaPeriodo);
                                ventaTotalCostoPeriodo = comsugvenper.Sum(p => p.ImporteCosto);
                                // ventaPromedioxrangoPeriodo holds the sum of squared distances (8
                                // in the example); the next line averages the same squares.
                                ventaPromedioxrangoPeriodo = comsugvenper.Sum(comp4 ?? (comp4 = p => Math.Pow((double)p.VentaPeriodo - ventaPromedioPeriodo, 2)));
                                averageventassumasDevStad = comsugvenper.Average(comp5 ?? (comp5 = p => Math.Pow((double)p.VentaPeriodo - ventaPromedioPeriodo, 2)));
                                // Standard deviation of daily sales: √2.667 ≈ 1.633 in the
                                // example. A single day, or days with equal totals, give 0.
                                ventaDesvEstandarPeriodo = Math.Sqrt(averageventassumasDevStad);
                            }



                            Double compraDiasdeEntregaPromedioPeriodo = 0;
                            Decimal compraDiasdeEntregaMaximaPeriodo = 0;
                            Decimal compraDiasdeEntregaMinimaPeriodo = 0;
                            Double compraDiasdeEntregaTotalPeriodo = 0;
                            Decimal compraDiasdeEntregaPromedioxrangoPeriodo = 0;
                            Double compraSumasDevStad = 0;
                            Double averagecompraSumasDevStad = 0;

                            Decimal compraRegistroscumplenEntregaPeriodo = 0;
                            Decimal porcentajeCumplimientoEntregaPeriodo = 0;
                            Double porcentajenivelServicioClienteProveedor = 0;




                            Double comprasDevStad2 = 0;

                            // Purchase and stock queries run only for articles that had sales in
                            // the window.
                            if (comsugvenper.Count > 0)
                            {

                                // Pairs each purchase document of type key 10 with the document
                                // whose serieDocumentoCopia and folioDocumentoCopia point to it.
                                // For each detail line it returns the days between both emission
                                // dates and the ordered quantity. Documents with no such
                                // counterpart drop out through the inner join, and the window
                                // applies to the first document's date.
                                String querycompras = " select  YEAR(com.fechaEmision) Año,MONTH(com.fechaEmision) Mes,DAY(com.fechaEmision) Dia, pro.clave, pro.nombre, art.clave, "
                                    + " art.nombre,  com.serie, com.folio, com.fechaEmision, exc.serie, exc.folio, exc.fechaEmision,  "
                                    + " DATEDIFF(DAY,com.fechaEmision,exc.fechaEmision)  DIFERENCIA,cod.cantidad1 PEDIDO  "
                                    + " from  tblDocumentosComprasEmitidos com "
                                    + " inner join tblProveedores pro on pro.id = com.idProveedor "
                                    + " inner join tblDocumentosCompras tco on tco.id = com.idDocumentoCompra "
                                    + " inner join tblTiposDocumentosCompras ttc on ttc.id = tco.idComprobanteTipo "
                                    + " inner join tblDocumentosComprasEmitidosDetalle cod on cod.idDocumentoCompraEmitido = com.id "
                                    + " inner join tblArticulos art on art.id = cod.idArticulo "
                                    + " inner join tblEmpresas emp on emp.id = com.idEmpresa "
                                    + " inner join tblSucursales suc on suc.id = com.idSucursal "
                                    + " inner join tblDocumentosComprasEmitidos exc on exc.serieDocumentoCopia = com.serie and exc.folioDocumentoCopia = com.folio "
                                    + " where  art.clave = '" + clavear.Replace("'", "''") + "'   "
                                    + "  and ttc.clave = 10  "
                                    + " and convert(varchar, com.fechaEmision,112) between '" + dti + "' and '" + dtf + "' "
                                    + " order by pro.clave, YEAR(com.fechaEmision),MONTH(com.fechaEmision),DAY(com.fechaEmision)  ";
                                // Rows come back ordered by provider and date, one per detail
                                // line, so several lines of this article on one document count
                                // several times.
                                dtcompra = sbd.ObtenerDataTable(transaccion, querycompras);
                                if (dtcompra.Rows.Count > 0)
                                {
                                    foreach (DataRow r2 in dtcompra.Rows)
                                    {
                                        CompraSugeridaComprasPeriodo c2 = new CompraSugeridaComprasPeriodo();
                                        // Columns are read by position in select order. Every
                                        // parsed column must be non-null, and the provider key
                                        // must be numeric.
                                        c2.Anio = Int32.Parse(r2[0].ToString());
                                        c2.Mes = Int32.Parse(r2[1].ToString());
                                        c2.Dia = Int32.Parse(r2[2].ToString());
                                        c2.ClaveProveedor = Int32.Parse(r2[3].ToString());
                                        c2.NombreProveedor = r2[4].ToString();
                                        c2.ClaveArticulo = r2[5].ToString();
                                        c2.NombreArticulo = r2[6].ToString();
                                        c2.OrdenSerie = r2[7].ToString();
                                        c2.OrdenFolio = Int32.Parse(r2[8].ToString());
                                        c2.OrdenFechaEmision = Convert.ToDateTime(r2[9].ToString());
                                        c2.EntradaSerie = r2[10].ToString();
                                        c2.EntradaFolio = Int32.Parse(r2[11].ToString());
                                        c2.EntradaFechaEmision = Convert.ToDateTime(r2[12].ToString());
                                        c2.DiferenciaEnDias = decimal.Parse(r2[13].ToString());
                                        c2.CantidadPedida = decimal.Parse(r2[14].ToString());
                                        comsugcomper.Add(c2);
                                    }
                                    // Lead-time statistics use the same population formulas as
                                    // sales, with DiferenciaEnDias as the value.
                                    compraDiasdeEntregaPromedioPeriodo = (Double)comsugcomper.Average(p => p.DiferenciaEnDias);
                                    compraDiasdeEntregaMaximaPeriodo = comsugcomper.Max(p => p.DiferenciaEnDias);
                                    compraDiasdeEntregaMinimaPeriodo = comsugcomper.Min(p => p.DiferenciaEnDias);
                                    compraDiasdeEntregaTotalPeriodo = (Double)comsugcomper.Sum(p => p.DiferenciaEnDias);
                                    // This variable holds the total ordered quantity over all
                                    // matched rows.
                                    compraDiasdeEntregaPromedioxrangoPeriodo = comsugcomper.Sum(p => p.CantidadPedida);
                                    // Sum and mean of squared distances from the mean delay;
                                    // comprasDevStad2 on the next lines is the square root of that
                                    // mean.
                                    compraSumasDevStad = comsugcomper.Sum(comp6 ?? (comp6 = p => Math.Pow((double)p.DiferenciaEnDias - compraDiasdeEntregaPromedioPeriodo, 2)));
                                    averagecompraSumasDevStad = comsugcomper.Average(comp7 ?? (comp7 = p => Math.Pow((double)p.DiferenciaEnDias - compraDiasdeEntregaPromedioPeriodo, 2)));

                                    comprasDevStad2 = Math.Sqrt(averagecompraSumasDevStad);
                                    // Counts rows whose delay lies within one standard deviation
                                    // of the mean. With delays 2, 4 and 6 (mean 4, deviation ≈
                                    // 1.633) only the 4 qualifies, giving 1.
                                    compraRegistroscumplenEntregaPeriodo = comsugcomper.Count(comp8 ?? (comp8 = p => Math.Abs((double)p.DiferenciaEnDias - compraDiasdeEntregaPromedioPeriodo) <= comprasDevStad2));
                                    // The count is decimal, so this is decimal division: 1 / 3 ×
                                    // 100 ≈ 33.33. The value ranges from 0 to 100.
                                    porcentajeCumplimientoEntregaPeriodo = compraRegistroscumplenEntregaPeriodo / comsugcomper.Count * 100;

                                    // Looks up a service-level row whose percentage is at least
                                    // the delivery compliance, formatted with at least two integer
                                    // digits and two decimals.
                                    DataTable dtpctj = sbd.ObtenerDataTable(transaccion, " select top 1 * from tblNiveldeServicioPorUnidad where PorcentajenivelServicioClienteProveedor >=   " + porcentajeCumplimientoEntregaPeriodo.ToString("00.00"));

                                    if (dtpctj.Rows.Count > 0)
                                    {
                                        // Column index 1 of that row becomes the service factor
                                        // for safety stock. With no matching row the factor stays
                                        // 0, which later keeps safety stock at 0 and skips the
                                        // insert.
                                        porcentajenivelServicioClienteProveedor = double.Parse(dtpctj.Rows[0][1].ToString());
                                    }


                                }
                            }

                            // Stock statistics default to 0 when no stock rows exist for the
                            // window.
                            Double existenciaPromedioPeriodo = 0;
                            Decimal existenciaMaximaPeriodo = 0;
                            Decimal existenciaMinimaPeriodo = 0;
                            Double existenciaTotalPeriodo = 0;
                            Double existenciaPromedioxrangoPeriodo = 0;
                            Double averageventassumasDevStad2 = 0;
                            Double existenciasDevStad2 = 0;

                            Decimal existenciaInicialCostoPeriodo = 0;
                            Decimal existenciaFinalCostoPeriodo = 0;
                            Decimal existenciaInifinCostoPeriodo = 0;
                            Decimal existenciaTotalCostoPeriodo = 0;
                            Decimal existenciaPromedioCostoTotalPeriodo = 0;

                            if (comsugvenper.Count > 0)
                            {
                                // Daily stock of this article: average existencia, average
                                // costoFinal and average of existencia × costoFinal per day. It
                                // covers the same window without a company or branch filter and is
                                // ordered by date.
                                String queryexistencia = "  select  YEAR(aco.fecha) Año,MONTH(aco.fecha) Mes,DAY(aco.fecha) Dia,  art.clave, art.nombre, avg(aco.existencia) Existencia, avg(aco.costoFinal) CostoProm,"
                                + "avg(aco.existencia*aco.costoFinal) Importe from tblarticuloCosteo aco "
                                + "inner join tblArticulos art on art.id = aco.idArticuloServicio "
                                + "inner join tblEmpresas emp on emp.id = aco.idEmpresa "
                                + "inner join tblSucursales suc on suc.id = aco.idSucursal "
                                + " where art.clave = '" + clavear.Replace("'", "''") + "' "
                                + " and convert(varchar, aco.fecha,112) between '" + dti + "' and '" + dtf + "' "
                                + " Group by YEAR(aco.fecha),MONTH(aco.fecha),DAY(aco.fecha),  art.clave, art.nombre order by YEAR(aco.fecha),MONTH(aco.fecha),DAY(aco.fecha),  art.clave, art.nombre  ";
                                dtexistencia = sbd.ObtenerDataTable(transaccion, queryexistencia);

                                // Without stock rows the stock values stay 0, and the positivity
                                // test before the maximum then leaves the maximum at 0.
                                if (dtexistencia.Rows.Count > 0)
                                {
                                    foreach (DataRow r3 in dtexistencia.Rows)
                                    {
                                        CompraSugeridaExistenciasPeriodo v3 = new CompraSugeridaExistenciasPeriodo();
                                        v3.Anio = Int32.Parse(r3[0].ToString());
                                        v3.Mes = Int32.Parse(r3[1].ToString());
                                        v3.Dia = Int32.Parse(r3[2].ToString());
                                        v3.ClaveArticulo = r3[3].ToString();
                                        v3.NombreArticulo = r3[4].ToString();
                                        v3.Existencia = decimal.Parse(r3[5].ToString());
                                        v3.CostoPromedio = decimal.Parse(r3[6].ToString());
                                        v3.ImporteCosto = decimal.Parse(r3[7].ToString());
                                        comsugexiper.Add(v3);
                                    }

                                    // Same population mean, extremes and deviation as for sales,
                                    // applied to daily stock.
                                    existenciaPromedioPeriodo = (Double)comsugexiper.Average(p => p.Existencia);
                                    existenciaMaximaPeriodo = comsugexiper.Max(p => p.Existencia);
                                    existenciaMinimaPeriodo = comsugexiper.Min(p => p.Existencia);
                                    existenciaTotalPeriodo = (Double)comsugexiper.Sum(p => p.Existencia);
                                    existenciaPromedioxrangoPeriodo = comsugexiper.Sum(comp9 ?? (comp9 = p => Math.Pow((double)p.Existencia - existenciaPromedioPeriodo, 2)));

                                    averageventassumasDevStad2 = comsugexiper.Average(comp10 ?? (comp10 = p => Math.Pow((double)p.Existencia - existenciaPromedioPeriodo, 2)));
                                    existenciasDevStad2 = Math.Sqrt(averageventassumasDevStad2);

                                    // The first and last rows are the earliest and latest days
                                    // because the query orders by date. Each value is that day's
                                    // stock × average cost.
                                    existenciaInicialCostoPeriodo = comsugexiper[0].Existencia * comsugexiper[0].CostoPromedio;
                                    existenciaFinalCostoPeriodo = comsugexiper[comsugexiper.Count - 1].Existencia * comsugexiper[comsugexiper.Count - 1].CostoPromedio;
                                    // Midpoint of the initial and final stock values. Example: 10
                                    // units at 20 and 30 units at 20 give 200 and 600, so the
                                    // midpoint is 400.
                                    existenciaInifinCostoPeriodo = (existenciaFinalCostoPeriodo + existenciaInicialCostoPeriodo) / 2;

                                    // Sum and mean of the daily stock amounts; the mean is the one
                                    // written as ExistenciaPromedioCostoPeriodo.
                                    existenciaTotalCostoPeriodo = comsugexiper.Sum(p => p.ImporteCosto);
                                    existenciaPromedioCostoTotalPeriodo = comsugexiper.Average(p => p.ImporteCosto);

                                }
                            }
                            //----------
                            Double minimodeSeguridad = 0;
                            // Minimum, maximum and reorder point stay 0 unless the article had
                            // sales in the window.
                            Double minimodeinventarios = 0;
                            Decimal maximodeinventarios = 0;

                            Decimal MaximodeInvent = 0;
                            // puntodereorden is a double because it mixes the double averages; it
                            // is later compared with the stock converted to double.
                            Double puntodereorden = 0;



                            

                            //----------
                            if (comsugvenper.Count > 0)
                            {
                                // calculo de minimo de seguridad
                                TimeSpan datediffs = DateFinalVentas - DateInicialVentas;
                                // Window length in days with both ends included. End minus start
                                // is one day short of the span, so 1 is added; a three-month
                                // window of 31, 28 and 31 days gives 89 + 1 = 90.
                                DiasPerdiodo = (Int32)datediffs.Days + 1;


                                // Safety stock = service factor × √(mean lead days) × sales
                                // deviation. Example: factor 1.65, lead 4 days and deviation 1.633
                                // give 1.65 × 2 × 1.633 ≈ 5.39. Without matched purchases the mean
                                // lead time is 0 and safety stock stays 0.
                                if (compraDiasdeEntregaPromedioPeriodo > 0)
                                {
                                    minimodeSeguridad = porcentajenivelServicioClienteProveedor * (Math.Sqrt(compraDiasdeEntregaPromedioPeriodo)) * ventaDesvEstandarPeriodo;

                                }
                                // Minimum = safety stock + mean daily sales: 5.39 + 4 = 9.39.
                                minimodeinventarios = minimodeSeguridad + ventaPromedioPeriodo;

                                // Reorder point = expected sales during the mean lead time plus
                                // the minimum: 4 × 4 + 9.39 = 25.39.
                                puntodereorden = (compraDiasdeEntregaPromedioPeriodo * ventaPromedioPeriodo) + minimodeinventarios;

                                // All three must be positive, which keeps both divisions below
                                // away from zero.
                                if ((existenciaInifinCostoPeriodo > 0) && (ventaTotalCostoPeriodo > 0) && (DiasPerdiodo > 0))
                                {
                                    // MaximodeInvent is in days: window days ÷ turnover, where
                                    // turnover = sales cost ÷ average stock value. Example: 90
                                    // days, sales cost 9000 and stock value 3000 give turnover 3
                                    // and 30 days.
                                    MaximodeInvent = (decimal)DiasPerdiodo / (ventaTotalCostoPeriodo / existenciaInifinCostoPeriodo);
                                    // Turns days into a quantity: 30 ÷ 90 × 300 units sold = 100.
                                    // This equals units sold × stock value ÷ sales cost. The
                                    // double total is converted to decimal through its text form.
                                    maximodeinventarios = MaximodeInvent / (decimal)DiasPerdiodo * decimal.Parse(ventaTotalCantidadPeriodo.ToString());
                                }
                            }
                            

                            //---- BUSCANDO LA EXISTENCIA

                            Decimal existenciaArticulo = _DAO.ObtenerExistenciaArticulo(
                                 empresaid
                                , Sucursalid
                                , ctaInventarioId
                                , articuloId
                                , null);
                            // Current stock comes from _DAO for the parameter company, branch and
                            // account. It is converted to double through its text so it can be
                            // compared with the reorder point.
                            Double existenciaArticuloDo = Double.Parse(existenciaArticulo.ToString());
                            //----FIN

                            if (minimodeSeguridad != 0)
                            {
                                // Only articles with non-zero safety stock get a row and an entry.
                                // That requires a non-zero service factor, a positive mean lead
                                // time and sales that vary between days. Values are appended as
                                // literals in the order of the column list, so both lists must
                                // stay aligned one to one.
                                System.Text.StringBuilder cadenaquery = new System.Text.StringBuilder();
                                cadenaquery.Append(" INSERT INTO dbo.tblArticuloControlMaxMinPtoReorden ( ");
                                cadenaquery.Append(" idEmpresa");
                                cadenaquery.Append(" ,idSucursal");
                                cadenaquery.Append(" ,idCuentaInventario");
                                cadenaquery.Append(" ,idArticulo");
                                cadenaquery.Append(" ,tipoCalculo");
                                cadenaquery.Append(" ,periodo");
                                cadenaquery.Append(" ,diasPeriodo");
                                cadenaquery.Append(" ,fechadeCalculo");

                                cadenaquery.Append(" ,ventaTotalCantidadPeriodo");
                                cadenaquery.Append(" ,ventaTotalCostoPeriodo");
                                cadenaquery.Append(" ,ventaPromedioPeriodo");
                                cadenaquery.Append(" ,ventaMaximaPeriodo");
                                cadenaquery.Append(" ,ventaMinimaPeriodo");
                                cadenaquery.Append(" ,ventaDesvEstandarPeriodo");

                                cadenaquery.Append(" ,compraDiasdeEntregaPromedioPeriodo");
                                cadenaquery.Append(" ,compraDiasdeEntregaMaximaPeriodo");
                                cadenaquery.Append(" ,compraDiasdeEntregaMinimaPeriodo");
                                cadenaquery.Append(" ,compraDiasdeEntregaDesvEstandarPeriodo");
                                cadenaquery.Append(" ,compraDiasdeEntregaDentrodelRango");
                                cadenaquery.Append(" ,compraPorcentajedeConfiabilidad");
                                cadenaquery.Append(" ,compraFactorNsc");

                                cadenaquery.Append(" ,ExistenciaPromedioCantidadPeriodo");
                                cadenaquery.Append(" ,ExistenciaPromedioCostoPeriodo");
                                cadenaquery.Append(" ,ExistenciaInicialCostoPeriodo");
                                cadenaquery.Append(" ,ExistenciaFinalCostoPeriodo");
                                cadenaquery.Append(" ,ExistenciaPromedioIniFinCostoPeriodo");
                                cadenaquery.Append(" ,ExistenciaMaximaPeriodo");
                                cadenaquery.Append(" ,ExistenciaMinimaPeriodo");
                                cadenaquery.Append(" ,ExistenciaDesvEstandarPeriodo");



                                cadenaquery.Append(" ,minimodeSeguridad");
                                cadenaquery.Append(" ,minimodeInventarios");
                                cadenaquery.Append(" ,maximodeInventarios");
                                cadenaquery.Append(" ,PuntodeReOrden");
                                cadenaquery.Append(" ,existencia");
                                cadenaquery.Append(" ,cantidadAComprar)");
                                cadenaquery.Append(" VALUES ( ");
                                // The ids and fixed values go in first, matching the first eight
                                // columns.
                                cadenaquery.Append(empresaid.ToString() + ",");
                                cadenaquery.Append(Sucursalid.ToString() + ",");
                                cadenaquery.Append(ctaInventarioId.ToString() + ",");
                                cadenaquery.Append(articuloId.ToString() + ",");
                                cadenaquery.Append(Tipocalculo.ToString() + ",");
                                cadenaquery.Append(Periodo.ToString() + ",");
                                cadenaquery.Append(DiasPerdiodo.ToString() + ",");
                                // The calculation time is written as a quoted yyyyMMdd HH:mm:ss
                                // literal taken from the application server's clock.
                                cadenaquery.Append("'" + DateTime.Now.ToString("yyyyMMdd HH:mm:ss") + "',");

                                cadenaquery.Append(ventaTotalCantidadPeriodo.ToString() + ",");
                                cadenaquery.Append(ventaTotalCostoPeriodo.ToString() + ",");
                                cadenaquery.Append(ventaPromedioPeriodo.ToString() + ",");
                                cadenaquery.Append(ventaMaximaPeriodo.ToString() + ",");
                                cadenaquery.Append(ventaMinimaPeriodo.ToString() + ",");
                                cadenaquery.Append(ventaDesvEstandarPeriodo.ToString() + ",");

                                cadenaquery.Append(compraDiasdeEntregaPromedioPeriodo.ToString() + ",");
                                cadenaquery.Append(compraDiasdeEntregaMaximaPeriodo.ToString() + ",");
                                cadenaquery.Append(compraDiasdeEntregaMinimaPeriodo.ToString() + ",");
                                // The lead-time deviation column receives comprasDevStad2. The
                                // next three columns receive the in-range count, the compliance
                                // percentage and the service factor, in that order.
                                cadenaquery.Append(comprasDevStad2.ToString() + ",");
                                cadenaquery.Append(compraRegistroscumplenEntregaPeriodo.ToString() + ",");
                                cadenaquery.Append(porcentajeCumplimientoEntregaPeriodo.ToString() + ",");
                                cadenaquery.Append(porcentajenivelServicioClienteProveedor.ToString() + ",");

                                cadenaquery.Append(existenciaPromedioPeriodo.ToString() + ",");

                                // ExistenciaPromedioCostoPeriodo receives the average daily stock
                                // amount, not the total.
                                cadenaquery.Append(existenciaPromedioCostoTotalPeriodo.ToString() + ",");
                                cadenaquery.Append(existenciaInicialCostoPeriodo.ToString() + ",");
                                cadenaquery.Append(existenciaFinalCostoPeriodo.ToString() + ",");
                                cadenaquery.Append(existenciaInifinCostoPeriodo.ToString() + ",");
                                cadenaquery.Append(existenciaMaximaPeriodo.ToString() + ",");
                                cadenaquery.Append(existenciaMinimaPeriodo.ToString() + ",");
                                cadenaquery.Append(existenciasDevStad2.ToString() + ",");

                                // The four stock figures are written with exactly two decimals;
                                // the # placeholders add no padding.
                                cadenaquery.Append(minimodeSeguridad.ToString("##########0.00") + ",");
                                cadenaquery.Append(minimodeinventarios.ToString("##########0.00") + ",");
                                cadenaquery.Append(maximodeinventarios.ToString("##########0.00") + ",");
                                cadenaquery.Append(puntodereorden.ToString("##########0.00") + ",");

                                // The stored existencia is the current stock from _DAO, not a
                                // figure from the window.
                                cadenaquery.Append(existenciaArticulo.ToString() + ",");


                                // Quantity to buy: when current stock is at or below the reorder
                                // point, it is reorder point + mean sales × mean lead days −
                                // stock; otherwise it is 0. Example: stock 10, reorder point
                                // 25.39, sales 4 and lead 4 give 25.39 + 16 − 10 = 31.39.
                                double cac = existenciaArticuloDo <= puntodereorden ? puntodereorden + ventaPromedioPeriodo * compraDiasdeEntregaPromedioPeriodo - existenciaArticuloDo : 0;

                                cadenaquery.Append(cac.ToString("##########0.00") + ")");

                                // The insert runs inside the shared transaction, before the
                                // matching entry is added to the list.
                                int auch = sbd.EjecutarAccionTablaPorQuery(transaccion, cadenaquery.ToString());


                                // The returned entry mirrors the inserted row's main figures.
                                // Company and branch carry only their ids, and the article carries
                                // id, key and name. FechadeCalculo reads DateTime.Now again, so it
                                // can differ slightly from the stored timestamp.
                                ArticuloMaxMinPRCompraSugerida amm = new ArticuloMaxMinPRCompraSugerida();
                                amm.Empresa = new EmpresaDTO() { Id = empresaid };
                                amm.Sucursal = new SucursalDTO() { Id = Sucursalid };
                                amm.Articulo = new ArticuloDTO() { Id = articuloId, Clave = clavear, Nombre = nombrear };
                                amm.FechadeCalculo = DateTime.Now;
                                // The double figures are converted to decimal through their text
                                // form; the stored values were rounded to two decimals, but these
                                // are not.
                                amm.MinimodeSeguridad = decimal.Parse(minimodeSeguridad.ToString());
                                amm.MinimodeInventarios = decimal.Parse(minimodeinventarios.ToString());
                                amm.MaximodeInventarios = maximodeinventarios;
                                amm.PuntodeReOrden = decimal.Parse(puntodereorden.ToString());
                                amm.Existencia = existenciaArticulo;
                                amm.CantidadAComprar = decimal.Parse(cac.ToString());
                                artmaxmin.Add(amm);
                            }

                        }
                    }

                    break;
                // Cases 3, 4 and default add nothing to artmaxmin.
                case 3:


                    break;
                case 4:

                    string[] listaarticulos = new String[0];
                    IList<ArticuloMaxMinPRCompraSugerida> lstarticulos = servicioarticulomaxminCS.ObtenerListaArticulosMMPOCSPorParametros(listaarticulos);

                    break;
                default:
                    break;
            }





            // Entries follow the article query's order. For contenido 2 the list holds only the
            // articles that received an insert, and it is empty when none did.
            return artmaxmin;
        }
    }
}
