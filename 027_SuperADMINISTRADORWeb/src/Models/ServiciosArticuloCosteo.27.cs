/*
 * Builds inventory costing results: profit shares for a chart, weighted average cost per article
 * and branch, a log of applied global costs, and a day-by-day company-wide global average cost
 * that can also be written back as adjustments. Each method resolves its services from the Spring
 * context, takes the current SqlTransaction for the database named by sm.currentDataBase, asks
 * _DAO for SQL text, runs it through IServiciosBaseDatos and maps DataTable columns by position
 * into model objects. Settings come from global configuration entries, some picked per company.
 * Progress goes to the user over a socket tied to the current HTTP session, so the global-cost
 * method needs a live HttpContext.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.ServiceModel;
using VelleLio.Base.Sockets;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Utils;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using System.Data.SqlClient;
using SuperADMINISTRADOR.Core;
using System.Data;
using SuperADMINISTRADOR.Web.Models;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosArticuloCosteo : ServiciosBarraBotones<ArticuloCosteo, long>, IServiciosArticuloCosteo
    {
        /// <summary>
        /// Returns one chart entry per group with its gross profit and its share of the total.
        /// where must hold at least eight comma-separated values in a fixed order: company, branch,
        /// destination account, inventory account, first article, last article, first line, last
        /// line. With fewer, GetValue throws IndexOutOfRangeException.
        /// </summary>
        public System.Collections.Generic.IList<UtilidadGrafica> ObtenerDatosGraficaUtilidad(string where, int agrupado, string fechaInicio, string fechaFin)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // Stays empty when agrupado is neither 1 nor 2, so the method then returns an empty
            // list.
            IList<UtilidadGrafica> listUtilidadGrafica = new List<UtilidadGrafica>();

            List<ArticuloCostoVentaAcumulado> currentList = new List<ArticuloCostoVentaAcumulado>();

            string idEmpresa = string.Empty;
            string idSucursal = string.Empty;
            string idCuentaDestino = string.Empty;
            string idCuentaInventario = string.Empty;
            string idArticuloInicial = string.Empty;
            string idArticuloFinal = string.Empty;
            string idLineaInicial = string.Empty;
            string idLineaFinal = string.Empty;
            // Values stay as text and are not parsed here; "1,2,,4,5,6,7,8" gives an empty string
            // for the destination account.
            string[] valores = where.Split(',');
            idEmpresa = valores.GetValue(0).ToString();
            idSucursal = valores.GetValue(1).ToString();
            idCuentaDestino = valores.GetValue(2).ToString();
            idCuentaInventario = valores.GetValue(3).ToString();
            idArticuloInicial = valores.GetValue(4).ToString();
            idArticuloFinal = valores.GetValue(5).ToString();
            idLineaInicial = valores.GetValue(6).ToString();
            idLineaFinal = valores.GetValue(7).ToString();
            // Labels come from IdCategoriaNombre in this branch and from LineaNombre in the next
            // one, whatever the inline remarks say.
            if (agrupado == 1) //linea
            {
                // The two calls pass identical arguments except the fourteenth, which is 4 here
                // and 1 in the other branch. That argument decides how the totals come back
                // grouped.
                currentList = ObtenerListadeVentasCosteadasTotalesCategoria(fechaInicio, fechaFin, idEmpresa, idSucursal, "",
                       idCuentaInventario, idArticuloInicial,
                       "101,40,102", "", true, "", 1, 2, 4, false, true, idCuentaDestino, false, false, "", "", "", "", "", "", "");
                // A null result leaves the chart list empty instead of throwing.
                if (currentList != null)
                {
                    foreach (ArticuloCostoVentaAcumulado current in currentList)
                    {
                        listUtilidadGrafica.Add(new UtilidadGrafica { Concepto = current.IdCategoriaNombre, Importe = current.UtilidadBruta });
                    }
                }
            }
            // This is a separate if, not an else; since agrupado has one value, at most one branch
            // fills the list.
            if (agrupado == 2) //Categoria
            {
                currentList = ObtenerListadeVentasCosteadasTotalesCategoria(fechaInicio, fechaFin, idEmpresa, idSucursal, "",
                       idCuentaInventario, idArticuloInicial,
                       "101,40,102", "", true, "", 1, 2, 1, false, true, idCuentaDestino, false, false, "", "", "", "", "", "", "");
                if (currentList != null)
                {
                    foreach (ArticuloCostoVentaAcumulado current in currentList)
                    {
                        listUtilidadGrafica.Add(new UtilidadGrafica { Concepto = (current as ArticuloCostoVentaAcumulado).LineaNombre, Importe = (current as ArticuloCostoVentaAcumulado).UtilidadBruta });
                    }
                }
            }
            decimal TotalUtilidad;
            // The total is the plain sum of profits, so negative group profits lower it.
            TotalUtilidad = listUtilidadGrafica.Sum(P => P.Importe);

            foreach (UtilidadGrafica current in listUtilidadGrafica)
            {                
                // Each share is Importe / total × 100, rounded to two decimals. Example: 300 and
                // 100 give 75.00 and 25.00; 300 and -100 give 150.00 and -50.00. A non-empty list
                // whose profits sum to zero makes decimal division throw DivideByZeroException. An
                // empty list skips the loop.
                current.Porcentaje = Math.Round( (current.Importe / TotalUtilidad * 100),2);
            }           
            return listUtilidadGrafica;
        }

        /// <summary>
        /// Lists articles with their weighted average cost for a company, branch, inventory account
        /// and date range. Two configuration texts (concepts and accounts with opening balance)
        /// feed the DAO query, and each result row becomes one ArticuloPromedioPonderado. aplicar
        /// is only forwarded to the query builder.
        /// </summary>
        public List<ArticuloPromedioPonderado> ObtenerListadeArticulosConCostoPromedioPonderado(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, string fechaInicial, string fechaFinal, bool aplicar = false)
        {
            List<ArticuloPromedioPonderado> listPromedio = new List<ArticuloPromedioPonderado>();

            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosConfiguracionGlobal scg = (IServiciosConfiguracionGlobal)ctx.GetObject("ServiciosConfiguracionGlobal");
            // Running the query on the transaction already open for this database means it sees
            // uncommitted changes from the same unit of work.
            SqlTransaction sqlTrans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            string conceptoSalidas = string.Empty;
            string cuentasConSaldoInicial = string.Empty;

            // Only the first configuration entry is read, whatever company it belongs to. When
            // none exists, an empty string is passed on.
            IList<ConfiguracionGlobal> configuracionGlobal = scg.ObtenerConfiguracionGlobalporCampoValor("InventarioRelaciondeConceptosEnCalculoCostoPonderado");
            if (configuracionGlobal.Count > 0)
            {
                conceptoSalidas = configuracionGlobal[0].Valor.ToString();
            }

            IList<ConfiguracionGlobal> configuracionGlobalCtas = scg.ObtenerConfiguracionGlobalporCampoValor("InventarioRelaciondeCuentasConSaldoInicialPonderado");
            if (configuracionGlobalCtas.Count > 0)
            {
                cuentasConSaldoInicial = configuracionGlobalCtas[0].Valor.ToString();
            }

            string query = _DAO.ObtenerQueryParaListadeArticulosConCostoPromedioPonderado(idEmpresa, idSucursal, idCuentaInventario, idArticulo, fechaInicial, fechaFinal, aplicar, conceptoSalidas, cuentasConSaldoInicial);
            // The query text comes back whole from _DAO, and the rows are read in the column order
            // that query defines.
            DataTable dt = sbd.ObtenerDataTable(sqlTrans, query);
            // An empty result returns an empty list, never null.
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows) 
                {
                    ArticuloPromedioPonderado currentPromedio = new ArticuloPromedioPonderado();
                    // Columns 0–16 map in fixed order. int.Parse and decimal.Parse use the current
                    // culture and throw FormatException on a NULL column, because
                    // DBNull.ToString() yields "".
                    currentPromedio.IdEmpresa  = int.Parse(row[0].ToString());
                    currentPromedio.ClaveEmpresa = int.Parse(row[1].ToString());
                    currentPromedio.NombreEmpresa = row[2].ToString();
                    currentPromedio.IdSucursal = int.Parse(row[3].ToString());
                    currentPromedio.ClaveSucursal = int.Parse(row[4].ToString());
                    currentPromedio.NombreSucursal = row[5].ToString();
                    currentPromedio.IdCuentaInventario = int.Parse(row[6].ToString());                    
                    currentPromedio.ClaveCuentaInventario = int.Parse(row[7].ToString());
                    currentPromedio.NombreCuentaInventario = row[8].ToString();
                    currentPromedio.IdArticulo = int.Parse(row[9].ToString());
                    currentPromedio.ClaveArticulo = row[10].ToString();
                    currentPromedio.NombreArticulo = row[11].ToString();
                    currentPromedio.CostoImporte = decimal.Parse(row[12].ToString());
                    currentPromedio.CantidadTotal = decimal.Parse(row[13].ToString());
                    currentPromedio.CostoPromedioPonderado = decimal.Parse(row[14].ToString());
                    currentPromedio.ExistenciaInicial = decimal.Parse(row[15].ToString());
                    currentPromedio.CostoInicial = decimal.Parse(row[16].ToString());
                    listPromedio.Add(currentPromedio);
                }                
            }
            return listPromedio;
        }

        /// <summary>
        /// Reads the log of applied global average costs, filtered by company, account, article
        /// key, category and dates, plus the session user sm.idUsuario. Each row becomes one
        /// ArticuloPromedioGlobalporEmpresa.
        /// </summary>
        public List<ArticuloPromedioGlobalporEmpresa> ObtenerBitacoraCostoPromedioGloal( int idEmpresa, int idCuentaInventario,  string claveArticulo, string categoria, string fechaInicial, string fechaFinal)
        {
            List<ArticuloPromedioGlobalporEmpresa> listPromedioGlobal = new List<ArticuloPromedioGlobalporEmpresa>();

            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosConfiguracionGlobal scg = (IServiciosConfiguracionGlobal)ctx.GetObject("ServiciosConfiguracionGlobal");
            SqlTransaction sqlTrans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());


            // The user id goes into the query so the log can be tied to the caller.
            string query = _DAO.ObtenerBitacoraCostoPromedioGloal( idEmpresa, idCuentaInventario,  claveArticulo,  categoria,  fechaInicial,  fechaFinal, sm.idUsuario);
            DataTable dt = sbd.ObtenerDataTable(sqlTrans, query);
            // No rows means an empty list.
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows) 
                {
                    ArticuloPromedioGlobalporEmpresa currentPromedio = new ArticuloPromedioGlobalporEmpresa();
                    currentPromedio.IdEmpresa = int.Parse(row[0].ToString());
                    currentPromedio.ClaveEmpresa = int.Parse(row[1].ToString());
                    currentPromedio.NombreEmpresa = row[2].ToString();
                    currentPromedio.IdCuentaInventario = int.Parse(row[3].ToString());
                    currentPromedio.ClaveCuentaInventario = int.Parse(row[4].ToString());                    
                    // Column 5 is skipped; mapping resumes at the user columns.
                    currentPromedio.IdUsuario = int.Parse(row[6].ToString());
                    currentPromedio.ClaveUsuario = int.Parse(row[7].ToString());
                    currentPromedio.NombreUsuario = row[8].ToString();
                    // Convert.ToDateTime parses the cell's text with the current culture, so dates
                    // depend on the server's regional settings.
                    currentPromedio.FechaAfectada = Convert.ToDateTime(row[9].ToString());
                    // A SQL NULL arrives as DBNull.Value, not null, and its ToString() is "", so
                    // these columns become empty strings either way.
                    currentPromedio.NombreCategoria = row[10] != null ? row[10].ToString() : "";
                    currentPromedio.SucursalesExcluir = row[11] != null ? row[11].ToString() : "";
                    currentPromedio.ClaveArticulo = row[12] != null ? row[12].ToString(): "";                    
                    currentPromedio.NombreArticulo = row[13] != null ? row[13].ToString() : "";
                    // Numeric columns still go through decimal.Parse and int.Parse, which throw on
                    // NULL cells.
                    currentPromedio.CostoPromedioGlobal = decimal.Parse(row[14].ToString());
                    currentPromedio.FechadeAplicacion = Convert.ToDateTime(row[15].ToString());
                    currentPromedio.IdSucursal = int.Parse(row[16].ToString());
                    currentPromedio.ClaveSucursal = int.Parse(row[17].ToString());
                    currentPromedio.NombreSucursal = row[18].ToString();
                    currentPromedio.CostoPromedio = decimal.Parse(row[19].ToString());
                    currentPromedio.Existencia = decimal.Parse(row[20].ToString());

                    listPromedioGlobal.Add(currentPromedio);
                }                
            }
            return listPromedioGlobal;
        }

        /// <summary>
        /// Computes, for each day from fechaInicial to fechaFinal, a company-wide cost per article.
        /// It averages each branch's cost weighted by stock and optionally records adjustment
        /// movements. With automatico, it skips a company already processed today and replaces the
        /// caller's filters with that company's configured ones. Only the last day's rows are
        /// returned.
        /// </summary>
        public List<ArticuloPromedioGlobalporEmpresa> ObtenerListadeArticulosConCostoProemdioGlobal(int idEmpresa, string sucursalesExcluir, int idCuentaInventario,  string claveArticulo, string categoria, string fechaInicial, string fechaFinal, bool aplicar = false, bool automatico = false)
        {
            List<ArticuloPromedioGlobalporEmpresa> listPromedioGlobal = new List<ArticuloPromedioGlobalporEmpresa>();

            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosConfiguracionGlobal scg = (IServiciosConfiguracionGlobal)ctx.GetObject("ServiciosConfiguracionGlobal");
            SqlTransaction sqlTrans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            string conceptoEntradas = string.Empty;
            string conceptoSalidas = string.Empty;
            int idEmpresaGlobal = 0;   
            
            string sucursalesExcluirGlobal = "";
            int idCuentaInventarioGlobal = 0;
            string claveArticuloGlobal = "";
            string categoriaGlobal = "";
            string configHoraAplicacionCostoPromedioGlobal = "";
            int masterId = 0;

           if (idEmpresa == 10001)
                configHoraAplicacionCostoPromedioGlobal = "";

            // When several entries match the company, the loop has no break, so the last match
            // wins. The same holds for every per-company lookup below.
            IList<ConfiguracionGlobal> configHoraAplicacionCostoPromedioGlobalxempresa = scg.ObtenerConfiguracionGlobalporCampoValor("InventarioHoradeAplicacionCostoPromedioGlobal");
            if (configHoraAplicacionCostoPromedioGlobalxempresa.Count > 0)
            {
                foreach (ConfiguracionGlobal current in configHoraAplicacionCostoPromedioGlobalxempresa)
                {
                    if (current.Empresa.Id == idEmpresa)
                        configHoraAplicacionCostoPromedioGlobal = current.Valor.ToString();
                }                
            }
            // Holds the date text stored after a previous run for this company, or "" when there
            // is none.
            string yaSeAplicio = "";
            IList<ConfiguracionGlobal> configYaSeAplicio = scg.ObtenerConfiguracionGlobalporCampoValor("InventarioYaSeAplicoHoyCostoPromedioGlobal");
            if (configYaSeAplicio.Count > 0)
            {                
                //La hora en que se puede ejecutar el programa automatico
                DateTime hoyHoraCostoPromedio = Convert.ToDateTime(DateTime.Now.ToString("dd/MM/yyyy") + " " + configHoraAplicacionCostoPromedioGlobal);
                // A company with no matching entry keeps "", which never equals today's date, so
                // the run goes ahead.
                foreach (ConfiguracionGlobal current in configYaSeAplicio)
                {
                    if (current.Empresa.Id == idEmpresa)
                        yaSeAplicio = current.Valor.ToString();
                }                
            }            

            // Only automatic runs stop here. The stored value is written below as the start date
            // in dd/MM/yyyy, while this side uses the current culture's short date, so the skip
            // needs both texts to match exactly. Manual runs always continue.
            if (yaSeAplicio == DateTime.Today.ToShortDateString() && automatico)
                return listPromedioGlobal;

            // Exit and entry concepts come from the first entry of each setting, not per company.
            IList<ConfiguracionGlobal> configuracionGlobal = scg.ObtenerConfiguracionGlobalporCampoValor("InventarioConceptoESParaSalidasCostoPromedioGlobal");
            if (configuracionGlobal.Count > 0)
            {
                conceptoSalidas = configuracionGlobal[0].Valor.ToString();
            }            

            IList<ConfiguracionGlobal> configuracionGlobal1 = scg.ObtenerConfiguracionGlobalporCampoValor("InventarioConceptoESParaEntradasCostoPromedioGlobal");
            if (configuracionGlobal1.Count > 0)
            {
                conceptoEntradas = configuracionGlobal1[0].Valor.ToString();
            }
            
            // In automatic mode every filter is replaced by this company's configuration, so the
            // caller's values for company, branches to exclude, account, article and category are
            // ignored.
            if (automatico) 
            {
                
                IList<ConfiguracionGlobal> configuracionGlobalEmpresa = scg.ObtenerConfiguracionGlobalporCampoValor("InventarioEmpresaParaCostoPromedioGlobal");
                if (configuracionGlobalEmpresa.Count > 0)
                {
                    foreach (ConfiguracionGlobal current in configuracionGlobalEmpresa)
                    {
                        if (current.Empresa.Id == idEmpresa)
                            idEmpresaGlobal = int.Parse(current.Valor.ToString());
                    }                    
                }

                IList<ConfiguracionGlobal> configuracionGlobalSuc = scg.ObtenerConfiguracionGlobalporCampoValor("InventarioRelaciondeSucursalesaExcluirenCostoPromedioGlobal");               
                if (configuracionGlobalSuc.Count > 0)
                {
                    foreach (ConfiguracionGlobal current in configuracionGlobalSuc)
                    {
                        if (current.Empresa.Id == idEmpresa)
                            sucursalesExcluirGlobal = current.Valor.ToString();
                    }
                }
                IList<ConfiguracionGlobal> configuracionGlobalcuentas = scg.ObtenerConfiguracionGlobalporCampoValor("InventarioCuentaInventariosCostoPromedioGlobal");
                if (configuracionGlobalcuentas.Count > 0)
                {
                    foreach (ConfiguracionGlobal current in configuracionGlobalcuentas)
                    {
                        if (current.Empresa.Id == idEmpresa)
                            idCuentaInventarioGlobal = int.Parse(current.Valor.ToString());
                    }
                }
                IList<ConfiguracionGlobal> configuracionGlobalArticulo = scg.ObtenerConfiguracionGlobalporCampoValor("InventarioArticuloenCostoPromedioGlobal");
                if (configuracionGlobalArticulo.Count > 0)
                {
                    foreach (ConfiguracionGlobal current in configuracionGlobalArticulo)
                    {
                        if (current.Empresa.Id == idEmpresa)
                            claveArticuloGlobal = current.Valor.ToString();
                    }
                }
                IList<ConfiguracionGlobal> configuracionGlobalCategoria = scg.ObtenerConfiguracionGlobalporCampoValor("InventarioCategoriasCostoPromedioGlobal");
                if (configuracionGlobalCategoria.Count > 0)
                {
                    foreach (ConfiguracionGlobal current in configuracionGlobalCategoria)
                    {
                        if (current.Empresa.Id == idEmpresa)
                            categoriaGlobal = current.Valor.ToString();
                    }
                }



                // From here on idEmpresa is the configured company, which is also the company
                // whose "already applied" date gets updated at the end.
                idEmpresa = idEmpresaGlobal;
                idCuentaInventario = idCuentaInventarioGlobal;
                claveArticulo = claveArticuloGlobal;
                categoria = categoriaGlobal;
                sucursalesExcluir = sucursalesExcluirGlobal;
                // Stops with an empty list when no company or account is configured, or when both
                // article and category are empty.
                if( idEmpresa == 0 || idCuentaInventario == 0 || ( claveArticulo == "" && categoria == ""))
                    return listPromedioGlobal;
            }
            // Sends an opening progress message at 0%. sm.idUsuario must parse as an int.
            EnviarMensajeCliente(int.Parse(sm.idUsuario.ToString()), "Calculo de Costos Globales", "Obteniendo lista de registros", 0);
            // Both bounds are parsed with the current culture. If the start is after the end, the
            // loop never runs, the empty list is returned and nothing is updated.
            DateTime fechaDesde = Convert.ToDateTime(fechaInicial);
            DateTime fechaHasta = Convert.ToDateTime(fechaFinal);
            // Inclusive of both ends, one day per step: 1st to 3rd gives three passes.
            for (DateTime date = fechaDesde; date <= fechaHasta; date = date.AddDays(1) )
            {
                // The same yyyyMMdd text is passed as both start and end, so each query covers
                // exactly one day.
                string strInicioi = date.ToString("yyyyMMdd");
                string strFindi = fechaHasta.ToString("yyyyMMdd");
                // A new list each day means the value returned at the end holds only the final
                // day's rows.
                listPromedioGlobal = new List<ArticuloPromedioGlobalporEmpresa>(); // Limpia la lista para unirla al ultimo analisis por dia                
                string query = _DAO.ObtenerQueryParaListadeArticulosConCostoPromedioGlobal(idEmpresa, sucursalesExcluir, idCuentaInventario, claveArticulo, categoria, strInicioi, strInicioi, aplicar, conceptoSalidas, conceptoEntradas, sm.idUsuario);


                DataTable dt = sbd.ObtenerDataTable(sqlTrans, query);
                // Parallel lists: position i of descArticList names the article whose total stock
                // and total stock × cost are at position i of the other two.
                decimal TotalExist = 0;
                int NumSuc = 0;
                decimal TotalCosGlo = 0;
                decimal CostoGlobal = 0;
                string descripcionArticuloAnt = "";
                List<string> descArticList = new List<string>();
                List<decimal> totalExistList = new List<decimal>();
                List<decimal> totalCosGloList = new List<decimal>();
                if (dt.Rows.Count > 0)
                {

                    // Column positions 0–16 follow the query text; column 14's value is
                    // overwritten later by the computed global cost.
                    foreach (DataRow row in dt.Rows)
                    {
                        ArticuloPromedioGlobalporEmpresa currentPromedioGlobal = new ArticuloPromedioGlobalporEmpresa();
                        currentPromedioGlobal.IdEmpresa = int.Parse(row[0].ToString());
                        currentPromedioGlobal.ClaveEmpresa = int.Parse(row[1].ToString());
                        currentPromedioGlobal.NombreEmpresa = row[2].ToString();
                        currentPromedioGlobal.IdSucursal = int.Parse(row[3].ToString());
                        currentPromedioGlobal.ClaveSucursal = int.Parse(row[4].ToString());
                        currentPromedioGlobal.NombreSucursal = row[5].ToString();
                        currentPromedioGlobal.IdCuentaInventario = int.Parse(row[6].ToString());
                        currentPromedioGlobal.ClaveCuentaInventario = int.Parse(row[7].ToString());
                        currentPromedioGlobal.NombreCuentaInventario = row[8].ToString();
                        currentPromedioGlobal.IdArticulo = int.Parse(row[9].ToString());
                        currentPromedioGlobal.ClaveArticulo = row[10].ToString();
                        currentPromedioGlobal.NombreArticulo = row[11].ToString();
                        currentPromedioGlobal.CostoPromedio = decimal.Parse(row[12].ToString());
                        currentPromedioGlobal.CostoPromedioGlobal = decimal.Parse(row[14].ToString());
                        currentPromedioGlobal.Existencia = decimal.Parse(row[13].ToString());
                        //Para Calcular Costo Global
                        if (descripcionArticuloAnt == "" || descripcionArticuloAnt != currentPromedioGlobal.ClaveArticulo)
                        {
                            // A group closes each time the article key changes, so rows must come
                            // ordered by article. An article whose rows are split gets several
                            // groups, and the lookup below uses the first.
                            if (descripcionArticuloAnt != "")
                            {
                                totalExistList.Add(TotalExist);
                                totalCosGloList.Add(TotalCosGlo);
                                descArticList.Add(descripcionArticuloAnt); 
                            }
                            TotalExist = 0;
                            TotalCosGlo = 0;
                            NumSuc = 0;
                            descripcionArticuloAnt = currentPromedioGlobal.ClaveArticulo;
                        }
                        // Only rows with positive stock and positive cost count. Example: branch A
                        // 10 units at 5, B 30 at 7, C 0 units give totals 40 and 260, so the
                        // global cost is 6.5.
                        if (currentPromedioGlobal.Existencia > 0 && currentPromedioGlobal.CostoPromedio > 0)
                        {
                            TotalExist = TotalExist + currentPromedioGlobal.Existencia;
                            TotalCosGlo = TotalCosGlo + (currentPromedioGlobal.Existencia * currentPromedioGlobal.CostoPromedio);
                            NumSuc++;
                        }
                        currentPromedioGlobal.ClaveCategoria = int.Parse(row[15].ToString());
                        currentPromedioGlobal.NombreCategoria = row[16].ToString();
                        listPromedioGlobal.Add(currentPromedioGlobal);                        
                    }
                    // Closes the last group after the loop; this runs only when the day had rows.
                    totalExistList.Add(TotalExist);
                    totalCosGloList.Add(TotalCosGlo);
                    descArticList.Add(descripcionArticuloAnt); 
                }
                int idConceptoSalidas = 0;
                int idConceptoEntradas = 0;
                // A missing concept stays 0, and a zero concept disables the adjustment step
                // below. A non-numeric value throws FormatException.
                if (!string.IsNullOrEmpty(conceptoSalidas))                    
                        idConceptoSalidas = int.Parse( conceptoSalidas);
                if (!string.IsNullOrEmpty(conceptoEntradas))
                        idConceptoEntradas = int.Parse(conceptoEntradas);

                foreach (ArticuloPromedioGlobalporEmpresa currentPromedioGlobal in listPromedioGlobal)
                {
                    
                    // Finds this row's article group; -1 leaves the global cost at 0.
                    int indexiq = descArticList.IndexOf(currentPromedioGlobal.ClaveArticulo);
                    int indexi = listPromedioGlobal.IndexOf(currentPromedioGlobal);                    
                    CostoGlobal = 0;
                    decimal porcenatajeAvance = 0;
                    // Stock-weighted average cost = total stock × cost / total stock. The progress
                    // percentage divides the group position by the row count: the third article
                    // (index 2) among 30 rows gives 6.67, which Convert.ToInt32 rounds to 7.
                    if (indexiq >= 0 )
                    {
                        if (totalCosGloList[indexiq] > 0 && totalExistList[indexiq] > 0)
                        {
                            CostoGlobal = totalCosGloList[indexiq] / totalExistList[indexiq];
                            porcenatajeAvance = decimal.Parse(indexiq.ToString()) / (decimal)listPromedioGlobal.Count * 100;
                        }
                    }
                    masterId = 30;
                    //----------------------------------------
                    string strDifTime = "00:00:00";
                    // Elapsed time since this.currentProcess is shown as hh:mm:ss from its Hours,
                    // Minutes and Seconds; whole days are not included.
                    TimeSpan currentTime = DateTime.Now - this.currentProcess;
                    if ((currentTime.Hours) >0 || (currentTime.Minutes)>0 || (currentTime.Seconds)>0)
                        strDifTime= currentTime.Hours.ToString("00") + ":" + currentTime.Minutes.ToString("00") + ":" + currentTime.Seconds.ToString("00");

                    // The article name is cut to 30 characters. The "##,###,###" format prints 0
                    // as an empty string and 1234 as "1,234", using the culture's group separator.
                    string mensajeaEnviar = "Generación y Aplicación de Costos Globales" +
                        "\n Procesando: " + date.ToString("dd/MM/yyyy") + " - " + currentPromedioGlobal.NombreEmpresa + " - " + currentPromedioGlobal.NombreSucursal + 
                        "- Articulo : " + currentPromedioGlobal.ClaveArticulo + " - " + currentPromedioGlobal.NombreArticulo.Substring(0, currentPromedioGlobal.NombreArticulo.Length > 30 ? 30 : currentPromedioGlobal.NombreArticulo.Length) +
                        "\n"  + 
                        "  -  Movtos.(" + indexi.ToString("##,###,###") + "/" + listPromedioGlobal.Count.ToString("##,###,###") + ")   " + 
                        "\nTranscurrido:  " + strDifTime;

                    // One socket message per row, so message volume grows with row count.
                    EnviarMensajeCliente(int.Parse(sm.idUsuario.ToString()), "Calculo de Costos Global Diario", mensajeaEnviar, Convert.ToInt32(porcenatajeAvance));
                    //-------------------------------------

                    currentPromedioGlobal.CostoPromedioGlobal = CostoGlobal;
                    // Adjustments are written only when aplicar is set, the branch has positive
                    // stock and both concept ids are positive. Each adjustment passes the branch's
                    // own cost and the global cost computed above, and the affected-row count is
                    // not checked.
                    if (aplicar)
                    {
                        if ( currentPromedioGlobal.Existencia > 0 )
                        {
                            // obtenemos los id's de los conceptos de entrada y salida
                            if (idConceptoSalidas > 0 && idConceptoEntradas > 0)
                            {
                                string queryi = _DAO.GeneraciondeQueryParaRegistrodeAjustedeCostoGlobal(currentPromedioGlobal.IdEmpresa, currentPromedioGlobal.IdSucursal,
                                    currentPromedioGlobal.IdCuentaInventario, idConceptoEntradas, idConceptoSalidas, currentPromedioGlobal.IdArticulo, currentPromedioGlobal.CostoPromedio,
                                    currentPromedioGlobal.CostoPromedioGlobal, currentPromedioGlobal.Existencia, strInicioi, int.Parse(sm.idUsuario), currentPromedioGlobal.ClaveArticulo,
                                    sucursalesExcluir, categoria, false);

                                int regAfectadosi = sbd.EjecutarAccionTablaPorQuery(sqlTrans, queryi);
                            }
                        }
                    }
                }
                // Runs after every day's pass, even when aplicar is false. It stores the range
                // start date, not the day just processed, for the current idEmpresa. The update
                // goes through the same transaction as the adjustments.
                string queryii = "update tblConfiguracionGlobal set valor = '" + fechaDesde.ToString("dd/MM/yyyy") + "' where campo = 'InventarioYaSeAplicoHoyCostoPromedioGlobal'  and idEmpresa =  " + idEmpresa.ToString();
                int regAfectados = sbd.EjecutarAccionTablaPorQuery(sqlTrans, queryii);
            }
            // An empty list comes back when the last day had no rows or an early exit fired.
            return listPromedioGlobal;
        }

        /// <summary>
        /// Wraps the text in a SocketMessage, using it as both message and activity title. The
        /// second argument goes into NombreBaseDatos, and callers pass a caption there.
        /// </summary>
        private static void EnviarMensajeCliente( int IdUsuario,string nombreBaseDatos, string Mensaje , int Porcentage ) {
            string tituloMensaje = Mensaje;
            SocketMessage msg = new SocketMessage { IdUsuario = IdUsuario, Message = Mensaje, Porcentage = Porcentage, NombreBaseDatos = nombreBaseDatos, TituloActividad = tituloMensaje };
            // The message is serialized to JSON and addressed by the current session id. A call
            // with no HttpContext or session throws NullReferenceException.
            CFSocketServer.EscribirSocket(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(msg), System.Web.HttpContext.Current.Session.SessionID);
        }

    }
}
