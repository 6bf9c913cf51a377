/*
 * Turns unprocessed sales rows from an external interface table into inventory movement headers
 * with detail lines, and builds the data for a commission-movements report.
 * ObtenerMovimientoInventarioDesdeInterfazVenta reads the rows and saves one movement per sales
 * folio. It returns a comma-separated list of "folio|clave" pairs.
 * MarcarVentasenInterfazProcesadas takes that list and flags the matching interface rows as
 * processed, so the two are meant to be called in that order. Both methods read the same three
 * company settings, take the ids from the web session, and run their SQL through the current
 * NHibernate transaction. ObtenerMovimientosComisionistas stores its report parameters and result
 * rows in the session for a later print step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoInventario : ServiciosBarraBotones<MovimientoInventario, int>, IServiciosMovimientoInventario
    {

        #region Metodos Generados

        /// <summary>
        /// Reads every unprocessed interface row, optionally limited to a date range, and groups
        /// consecutive rows with the same folio into one MovimientoInventario. For each row it
        /// looks up the article by its code, adds a charge line for the sold article, then either
        /// credit lines for each kit component (plus shrinkage lines) or one line for a non-kit
        /// article. Returns every "folio|clave" pair it read. If any article could not be found, it
        /// appends "~" and the error text.
        /// </summary>
        public string ObtenerMovimientoInventarioDesdeInterfazVenta(string fechaInicial, string fechaFinal)
        {
            // Services are resolved by name from the Spring context on each call, so the object
            // names here must match the context configuration.
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosArticuloCosteo sArticuloCosteo = (IServiciosArticuloCosteo)contexto.GetObject("ServiciosArticuloCosteo");
            IServiciosArticuloIdentificado sArticuloIdentificado = (IServiciosArticuloIdentificado)contexto.GetObject("ServiciosArticuloIdentificado");
            IServiciosInformacionAduanera sIA = (IServiciosInformacionAduanera)contexto.GetObject("ServiciosInformacionAduanera");
            IServiciosConfiguracionGlobal sServiciosConfiguracionGlobal = (IServiciosConfiguracionGlobal)contexto.GetObject("ServiciosConfiguracionGlobal");
            IServiciosBaseDatos sServiciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            IServiciosVenta sServiciosVenta = (IServiciosVenta)contexto.GetObject("ServiciosVenta");
            // Every SQL read in this method is passed this transaction, so it sees the same
            // connection state as the saves made through SaveSL.
            SqlTransaction TransactionSQL = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            string DiversosInventariosDB = "PANDWInterfaz";
            string DiversosInventariosTabla = "tblVentas";
            int DiversosInventariosTipoPoliza = 1;
            StringBuilder Error = new StringBuilder();
            List<long> listafoliosprocesados = new List<long>();
            List<string> listaFolios = new List<string>();
            // The company, branch and user ids must be present in the session as integer text;
            // int.Parse throws otherwise, before any query runs.
            int idEmpresa = int.Parse(System.Web.HttpContext.Current.Session["idEmpresa"].ToString());
            int idSucursal = int.Parse(System.Web.HttpContext.Current.Session["idSucursal"].ToString());
            int idUsuario = int.Parse(System.Web.HttpContext.Current.Session["idUsuario"].ToString());

            ConfiguracionGlobal DiversosInventariosNombreBasedeDatosParaInterfaz = sServiciosConfiguracionGlobal.ObtenerCampoValorByCampo(idEmpresa, 1, "DiversosInventariosNombreBasedeDatosParaInterfaz");
            ConfiguracionGlobal DiversosInventariosNombreTabladeDatosParaInterfaz = sServiciosConfiguracionGlobal.ObtenerCampoValorByCampo(idEmpresa, 1, "DiversosInventariosNombreTabladeDatosParaInterfaz");
            ConfiguracionGlobal DiversosTipodePolizaparaMovtosInterfaz = sServiciosConfiguracionGlobal.ObtenerCampoValorByCampo(idEmpresa, 1, "DiversosTipodePolizaparaMovtosInterfaz");

            if (DiversosInventariosNombreBasedeDatosParaInterfaz != null) { if (!String.IsNullOrEmpty(DiversosInventariosNombreBasedeDatosParaInterfaz.Valor)) { DiversosInventariosDB = DiversosInventariosNombreBasedeDatosParaInterfaz.Valor; } }
            if (DiversosInventariosNombreTabladeDatosParaInterfaz != null) { if (!String.IsNullOrEmpty(DiversosInventariosNombreTabladeDatosParaInterfaz.Valor)) { DiversosInventariosTabla = DiversosInventariosNombreTabladeDatosParaInterfaz.Valor; } }
            // A non-numeric policy-type setting makes int.Parse throw here, so the whole import
            // fails rather than falling back to the default.
            if (DiversosTipodePolizaparaMovtosInterfaz != null) { if (!String.IsNullOrEmpty(DiversosTipodePolizaparaMovtosInterfaz.Valor)) { DiversosInventariosTipoPoliza = int.Parse(DiversosTipodePolizaparaMovtosInterfaz.Valor); } }
            #region CONSULTA


            MovimientoInventario movinventario = new MovimientoInventario();
            IList<MovimientoInventarioDetalle> movdetalle = new List<MovimientoInventarioDetalle>();

            #region Dates

            // A date filter is added only when both bounds are given. Style 112 renders fecha as
            // yyyymmdd text, so the bounds must be yyyymmdd strings for the text BETWEEN to act as
            // a date range. Single quotes are doubled before concatenation.
            string dates = " ";
            if (!String.IsNullOrEmpty(fechaInicial) && !String.IsNullOrEmpty(fechaFinal))
            {
                dates = "  and convert(varchar,fecha,112) between '" + fechaInicial.Replace("'", "''") + "' and  '" + fechaFinal.Replace("'", "''") + "'   ";
            }

            #endregion

            // The ORDER BY fecha, notven, platillo keeps rows of one sale next to each other,
            // which the folio-change grouping below relies on. A folio that reappears after
            // another one would start a second header.
            string query = String.Format(" select * from [{0}].dbo.{1} where isnull(procesada,0) = 0   " + dates + " order by fecha , notven,platillo ", DiversosInventariosDB, DiversosInventariosTabla);
            DataTable dtmovimientos = sServiciosBaseDatos.ObtenerDataTable(TransactionSQL, query);
            // folio holds the interface folio of the header being filled (0 before the first row);
            // orden numbers the detail lines within that header.
            int folio = 0;
            int orden = 0;

            if (dtmovimientos.Rows.Count > 0)
            {

                foreach (DataRow item in dtmovimientos.Rows)
                {

                    // Columns are read by position: 0 is the date, 2 the folio, 5 the article
                    // code, 7 the quantity and 8 the cost. The marking method treats the folio and
                    // code as notven and platillo.
                    DateTime fecha = Convert.ToDateTime(item[0].ToString());
                    int foliointerfaz = int.Parse(item[2].ToString());
                    // A new header starts when the folio changes. For rows with folios 100, 100,
                    // 101, the header for 100 is saved when the 101 row arrives, and the header
                    // for 101 is saved after the loop. Any row while folio is still 0 also starts
                    // a header.
                    if (foliointerfaz != folio || folio == 0)
                    {
                        // The previous header is saved here without checking whether it received
                        // any detail lines; only the save after the loop requires at least one.
                        if (folio != 0)
                        {
                            movinventario.MovimientosDetalle = movdetalle;
                            this.SaveSL(movinventario);
                            orden = 0;
                            listafoliosprocesados.Add(folio);
                        }

                        // The header key is the next one for this company, branch, configured
                        // policy type and the row's date. It is taken once per folio, so every
                        // line of a sale shares it.
                        int clave = ObtenerClaveSiguienteMovimientoInventarioPorTipoPoliza(idEmpresa, idSucursal, DiversosInventariosTipoPoliza, fecha);
                        movdetalle = new List<MovimientoInventarioDetalle>();



                        // Hora adds the current hours, minutes and seconds to fecha. For a fecha
                        // at midnight and a run at 14:05:09, Hora is 14:05:09 on that day; a fecha
                        // that already carries a time is shifted further.
                        movinventario = new MovimientoInventario
                        {
                            Empresa = new EmpresaDTO { Id = idEmpresa },
                            Sucursal = new SucursalDTO { Id = idSucursal },
                            TipoPoliza = new TipoPoliza { Id = 1 },
                            Fecha = fecha,
                            FechaCancelado = null,
                            Hora = fecha.AddHours(DateTime.Now.Hour).AddMinutes(DateTime.Now.Minute).AddSeconds(DateTime.Now.Second),
                            Clave = clave,
                            Anio = fecha.Year,
                            Mes = fecha.Month,
                            Observaciones = "Importada desde Interfaz para procesar Ventas"

                        };

                        folio = foliointerfaz;
                    }

                    // Every row's pair is collected, including rows whose article is not found.
                    // MarcarVentasenInterfazProcesadas will therefore flag those rows as well.
                    string clavenodo = item[5].ToString();
                    listaFolios.Add(folio + "|" + clavenodo);
                    // The article is matched on codigosExtras against the trimmed code, with
                    // quotes doubled. A result of 0 is treated as not found and sends the row to
                    // the error text instead of producing lines.
                    int articulo = int.Parse(sServiciosBaseDatos.ObtenerFieldArticuloCosteo(TransactionSQL, String.Format("  select id from tblArticulos arti WITH(NOLOCK) where arti.codigosExtras = '{0}'", clavenodo.Trim().Replace("'", "''"))).ToString());



                    if (articulo != 0)
                    {


                        // Quantity and cost come from the interface row. A zero cost is replaced
                        // below with the article's last purchase cost for its inventory account.
                        decimal cantidad = decimal.Parse(item[7].ToString());
                        decimal costo = decimal.Parse(item[8].ToString());
                        int cuenta = int.Parse(sServiciosBaseDatos.ObtenerFieldArticuloCosteo(TransactionSQL, String.Format("select idCuentaSAInventario from tblArticulos where id = " + articulo.ToString())).ToString());

                        if (costo == 0)
                        {
                            decimal costocompra = sArticuloCosteo.ObtenerCostoUltimaCompraNuevo(idEmpresa, idSucursal, cuenta, articulo);
                            costo = costocompra;
                        }

                        #region Movimiento Articulo Principal
                        // The sold article gets a charge line with concept 7 and ImporteCargo =
                        // cantidad × costo; for 3 units at 40 that is 120. Zero quantities produce
                        // no line.
                        if (cantidad != 0)
                        {
                            MovimientoInventarioDetalle movimiento1 = new MovimientoInventarioDetalle
                           {
                               MovimientoInventario = movinventario,
                               CuentaInventario = new CuentaInventario { Id = cuenta },
                               ArticuloServicio = new ArticuloDTO { Id = articulo },
                               ConceptoEntradaSalida = new ConceptoEntradaSalida { Id = 7 },
                               Orden = orden,
                               ComprobanteSerie = "VDI",
                               ComprobanteFolio = folio,
                               MovimientoAutomatico = true,
                               CantidadCompra = cantidad,
                               CantidadVenta = cantidad,
                               FactorConversion = 1,
                               CostoUnitarioCompra = costo,
                               CostoUnitarioVenta = costo,
                               ImporteCargo = cantidad * costo,
                               ImporteAbono = 0,
                               CargoAbono = "C",
                               CantidadDos = 0,
                               Usuario = new UsuarioDTO { Id = idUsuario },
                               Fecha = fecha,
                               Hora = fecha.AddHours(DateTime.Now.Hour).AddMinutes(DateTime.Now.Minute).AddSeconds(DateTime.Now.Second)

                           };

                            // orden grows by one for every line added, so lines within one header
                            // are numbered 0, 1, 2… across the main, component and shrinkage
                            // entries.
                            orden = orden + 1;

                            movdetalle.Add(movimiento1);
                        }
                        #endregion

                        #region Obtener Componentes KIT
                        // When the article has kit components, each component gets credit lines
                        // and the non-kit line is skipped. The charge line for the sold article is
                        // written in both cases.
                        List<ArticuloKIT> componentes = new List<ArticuloKIT>();
                        componentes = this.ObtenerComponentesKIT(articulo);

                        if (componentes.Count > 0)
                        {
                            foreach (var item1 in componentes)
                            {

                                // A component with account 0 falls back to the inventory account
                                // stored on the component's own article record.
                                int cuentax = item1.CuentaInventario.Id;
                                int cuenta1 = cuentax;

                                int cuentapadre = int.Parse(sServiciosBaseDatos.ObtenerFieldArticuloCosteo(TransactionSQL, String.Format("select idCuentaSAInventario from tblArticulos where id = " + item1.Articulo.Id.ToString())).ToString());
                                if (cuentax == 0)
                                {

                                    cuenta1 = cuentapadre;

                                }
                                // Component cost is the article's final cost for that account, or
                                // its last purchase cost when the final cost is 0; the interface
                                // cost is not used here.
                                decimal costox = sArticuloCosteo.ObtenerCostoFinalNuevo(idEmpresa, idSucursal, cuenta1, item1.Articulo.Id);


                                if (costox == 0)
                                {
                                    decimal costocompra = sArticuloCosteo.ObtenerCostoUltimaCompraNuevo(idEmpresa, idSucursal, cuenta1, item1.Articulo.Id);
                                    costox = costocompra;
                                }

                                // Component quantity is the sold quantity times the component's
                                // quantity per kit. Selling 3 of a kit needing 0.25 of a component
                                // at 40 credits 0.75 units and ImporteAbono 30.
                                decimal cantidadx = decimal.Parse(item[7].ToString());
                                if (cantidadx != 0)
                                {
                                    MovimientoInventarioDetalle movimientox = new MovimientoInventarioDetalle
                                    {
                                        MovimientoInventario = movinventario,
                                        CuentaInventario = new CuentaInventario { Id = cuenta1 },
                                        ArticuloServicio = new ArticuloDTO { Id = item1.Articulo.Id },
                                        ConceptoEntradaSalida = new ConceptoEntradaSalida { Id = item1.ConceptoES.Id },
                                        Orden = orden,
                                        ComprobanteSerie = "VDI",
                                        ComprobanteFolio = folio,
                                        MovimientoAutomatico = true,
                                        CantidadCompra = cantidadx * item1.Cantidad,
                                        CantidadVenta = cantidadx * item1.Cantidad,
                                        FactorConversion = 1,
                                        CostoUnitarioCompra = costox,
                                        CostoUnitarioVenta = costox,
                                        ImporteCargo = 0,
                                        ImporteAbono = cantidadx * item1.Cantidad * costox,
                                        CargoAbono = "A",
                                        CantidadDos = 0,
                                        Usuario = new UsuarioDTO { Id = idUsuario },
                                        Fecha = fecha,
                                        Hora = fecha.AddHours(DateTime.Now.Hour).AddMinutes(DateTime.Now.Minute).AddSeconds(DateTime.Now.Second)

                                    };

                                    orden = orden + 1;

                                    movdetalle.Add(movimientox);


                                    #region Merma

                                    // A non-zero shrinkage percentage on the component adds a
                                    // further credit line with concept 18. With the figures above
                                    // and 10%, that line is 0.075 units and 3.00.
                                    if (item1.Articulo.PorcentajeMermasSobreSalida != 0)
                                    {
                                        decimal porcentaje = item1.Articulo.PorcentajeMermasSobreSalida;
                                        MovimientoInventarioDetalle movimiento3 = new MovimientoInventarioDetalle
                                        {
                                            MovimientoInventario = movinventario,
                                            CuentaInventario = new CuentaInventario { Id = cuenta1 },
                                            ArticuloServicio = new ArticuloDTO { Id = item1.Articulo.Id },
                                            ConceptoEntradaSalida = new ConceptoEntradaSalida { Id = 18 },
                                            Orden = orden,
                                            ComprobanteSerie = "VDI",
                                            ComprobanteFolio = folio,
                                            MovimientoAutomatico = true,
                                            CantidadCompra = cantidadx * item1.Cantidad * (porcentaje / 100),
                                            CantidadVenta = cantidadx * item1.Cantidad * (porcentaje / 100),
                                            FactorConversion = 1,
                                            CostoUnitarioCompra = costox,
                                            CostoUnitarioVenta = costox,
                                            ImporteCargo = 0,
                                            ImporteAbono = cantidadx * item1.Cantidad * costox * (porcentaje / 100),
                                            CargoAbono = "A",
                                            CantidadDos = 0,
                                            Usuario = new UsuarioDTO { Id = idUsuario },
                                            Fecha = fecha,
                                            Hora = fecha.AddHours(DateTime.Now.Hour).AddMinutes(DateTime.Now.Minute).AddSeconds(DateTime.Now.Second)

                                        };

                                        orden = orden + 1;

                                        movdetalle.Add(movimiento3);
                                    }

                                    #endregion
                                }

                            }

                        }

                        #endregion

                        #region SIN KIT
                        else
                        {
                            // A non-kit article gets a second line with concept 11, costed with
                            // the final cost and falling back to last purchase cost. Its amount is
                            // placed in ImporteCargo while CargoAbono is "A".
                            int cuenta1 = int.Parse(sServiciosBaseDatos.ObtenerFieldArticuloCosteo(TransactionSQL, String.Format("select idCuentaSAInventario from tblArticulos where id = " + articulo.ToString())).ToString());
                            decimal costo1 = sArticuloCosteo.ObtenerCostoFinalNuevo(idEmpresa, idSucursal, cuenta1, articulo);


                            if (costo1 == 0)
                            {
                                decimal costocompra = sArticuloCosteo.ObtenerCostoUltimaCompraNuevo(idEmpresa, idSucursal, cuenta1, articulo);
                                costo1 = costocompra;
                            }

                            decimal cantidad1 = decimal.Parse(item[7].ToString());
                            if (cantidad1 != 0)
                            {
                                MovimientoInventarioDetalle movimiento2 = new MovimientoInventarioDetalle
                                {
                                    MovimientoInventario = movinventario,
                                    CuentaInventario = new CuentaInventario { Id = cuenta1 },
                                    ArticuloServicio = new ArticuloDTO { Id = articulo },
                                    ConceptoEntradaSalida = new ConceptoEntradaSalida { Id = 11 },
                                    Orden = orden,
                                    ComprobanteSerie = "VDI",
                                    ComprobanteFolio = folio,
                                    MovimientoAutomatico = true,
                                    CantidadCompra = cantidad1,
                                    CantidadVenta = cantidad1,
                                    FactorConversion = 1,
                                    CostoUnitarioCompra = costo1,
                                    CostoUnitarioVenta = costo1,
                                    ImporteCargo = cantidad1 * costo1,
                                    ImporteAbono = 0,
                                    CargoAbono = "A",
                                    CantidadDos = 0,
                                    Usuario = new UsuarioDTO { Id = idUsuario },
                                    Fecha = fecha,
                                    Hora = fecha.AddHours(DateTime.Now.Hour).AddMinutes(DateTime.Now.Minute).AddSeconds(DateTime.Now.Second)

                                };

                                orden = orden + 1;

                                movdetalle.Add(movimiento2);


                            }

                        }
                        #endregion

                    }
                    else
                    {
                        // Each unmatched row adds "timestamp |  folio |  code, " to the error
                        // text. The folio written is the one of the header currently open.
                        Error.Append(DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " |  ");
                        Error.Append(folio.ToString() + " |  ");
                        Error.Append(clavenodo + ", ");
                    }
                }

                // The last header is saved only if it has detail lines, so a final folio whose
                // rows all failed lookup is not stored.
                if (movdetalle.Count > 0)
                {
                    movinventario.MovimientosDetalle = movdetalle;
                    this.SaveSL(movinventario);
                    orden = 0;
                    listafoliosprocesados.Add(folio);
                }


            }

            #endregion

            string listafolios1 = String.Join(",", listafoliosprocesados);
            string listafolios = String.Join(",", listaFolios);
            string foliosprocesados = listafolios1.ToString();

            // With errors the result looks like "100|A1,100|B2~timestamp |  100 |  B2, "; callers
            // must split on "~" before handing the list to MarcarVentasenInterfazProcesadas.
            if (!String.IsNullOrEmpty(Error.ToString()))
            {
                return listafolios + "~" + Error.ToString();

            }

            return listafolios;

        }

        /// <summary>
        /// Flags interface rows as processed, one UPDATE per "folio|clave" entry, using the same
        /// configured database and table as the import. Returns the number of entries in the list,
        /// not the number of rows changed. An empty or null list returns 0 and runs nothing.
        /// </summary>
        public int MarcarVentasenInterfazProcesadas(string listaFolios)
        {

            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos sServiciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            IServiciosVenta sServiciosVenta = (IServiciosVenta)contexto.GetObject("ServiciosVenta");
            IServiciosConfiguracionGlobal sServiciosConfiguracionGlobal = (IServiciosConfiguracionGlobal)contexto.GetObject("ServiciosConfiguracionGlobal");
            SqlTransaction TransactionSQL = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            string DiversosInventariosDB = "PANDWInterfaz";
            string DiversosInventariosTabla = "tblVentas";
            string result = "";
            int DiversosInventariosTipoPoliza = 1;
            int cantidadfolios = 0;

            int idEmpresa = int.Parse(System.Web.HttpContext.Current.Session["idEmpresa"].ToString());
            int idSucursal = int.Parse(System.Web.HttpContext.Current.Session["idSucursal"].ToString());
            int idUsuario = int.Parse(System.Web.HttpContext.Current.Session["idUsuario"].ToString());

            ConfiguracionGlobal DiversosInventariosNombreBasedeDatosParaInterfaz = sServiciosConfiguracionGlobal.ObtenerCampoValorByCampo(idEmpresa, 1, "DiversosInventariosNombreBasedeDatosParaInterfaz");
            ConfiguracionGlobal DiversosInventariosNombreTabladeDatosParaInterfaz = sServiciosConfiguracionGlobal.ObtenerCampoValorByCampo(idEmpresa, 1, "DiversosInventariosNombreTabladeDatosParaInterfaz");
            ConfiguracionGlobal DiversosTipodePolizaparaMovtosInterfaz = sServiciosConfiguracionGlobal.ObtenerCampoValorByCampo(idEmpresa, 1, "DiversosTipodePolizaparaMovtosInterfaz");

            if (DiversosInventariosNombreBasedeDatosParaInterfaz != null) { if (!String.IsNullOrEmpty(DiversosInventariosNombreBasedeDatosParaInterfaz.Valor)) { DiversosInventariosDB = DiversosInventariosNombreBasedeDatosParaInterfaz.Valor; } }
            if (DiversosInventariosNombreTabladeDatosParaInterfaz != null) { if (!String.IsNullOrEmpty(DiversosInventariosNombreTabladeDatosParaInterfaz.Valor)) { DiversosInventariosTabla = DiversosInventariosNombreTabladeDatosParaInterfaz.Valor; } }
            if (DiversosTipodePolizaparaMovtosInterfaz != null) { if (!String.IsNullOrEmpty(DiversosTipodePolizaparaMovtosInterfaz.Valor)) { DiversosInventariosTipoPoliza = int.Parse(DiversosTipodePolizaparaMovtosInterfaz.Valor); } }

            #region CONSULTA

            if (!String.IsNullOrEmpty(listaFolios))
            {
                string[] folios = listaFolios.ToString().Split(',');
                // This count is what the method returns, including entries whose update matched no
                // rows.
                cantidadfolios = listaFolios.ToString().Split(',').Length;



                foreach (var item in folios)
                {

                    string foliox = item;
                    // Each entry must contain a '|'; GetValue(1) throws on an entry without one.
                    // The part after the first '|' is the article code.
                    string foliotexto = foliox.Split('|').GetValue(0).ToString();
                    string foliotexto2 = foliox.Split('|').GetValue(1).ToString();


                    // Only rows still unprocessed are touched, so marking the same list twice
                    // changes nothing the second time. Both values have quotes doubled before
                    // concatenation.
                    string query2 = String.Format(" update vtas set procesada = 1 from [{0}].dbo.{1} vtas   where isnull(procesada,0) = 0  and  notven in ('" + foliotexto.Replace("'", "''") + "')  and platillo in ('" + foliotexto2.Replace("'", "''") + "' ) ", DiversosInventariosDB, DiversosInventariosTabla);

                    object resultado = sServiciosBaseDatos.ExecuteScalar(TransactionSQL, query2);
                    if (resultado != null)
                    {
                        result = resultado.ToString();
                    }

                }
            }


            #endregion



            return cantidadfolios;
        }

        /// <summary>
        /// Passes straight to the data-access object; all lookup logic lives there.
        /// </summary>
        public int ObtenerIdMovimientoInventarioPorComprobanteCompra(long idCompra)
        {
            return this._DAO.ObtenerIdMovimientoInventarioPorComprobanteCompra(idCompra);
        }

        /// <summary>
        /// Passes straight to the data-access object, which decides by document type which articles
        /// belong to the document.
        /// </summary>
        public List<long> ObtenerListaIdArticulosEnDocumento(string serieDocumento, string folioDocumento, string numeroMovimientoinventario, enumTipoDocumentoRegenerarKardex tipoDcomento)
        {
            return this._DAO.ObtenerListaIdArticulosEnDocumento(serieDocumento, folioDocumento, numeroMovimientoinventario, tipoDcomento);
        }

        /// <summary>
        /// Builds the commission-movements report from a positional parameter array. It sets up the
        /// title, ORDER BY clause, pipe-separated display flags and filter. It then loads rows from
        /// either the accrued (invoicing) or the regular DAO query and stores both parameters and
        /// rows in the session. It returns nothing; callers read the session keys.
        /// </summary>
        public void ObtenerMovimientosComisionistas(Array parametros)
        {
            IList<object> vListObject = new List<object>();
            IList<Linea> listaLineas = new List<Linea>();
            bool ejecutarConsulta = true;
            ParametrosReporteDTO parametrosReporte = new ParametrosReporteDTO();

            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosLinea sLinea = (IServiciosLinea)contexto.GetObject("ServiciosLinea");
            IServiciosMovimientoInventario sMI = (IServiciosMovimientoInventario)contexto.GetObject("ServiciosMovimientoInventario");

            // Each parameter is read by the array index given by the
            // ParametrosMovimientoComisionista enum value, so the caller must fill the array in
            // that order.
            bool isFacturacion = Convert.ToBoolean(parametros.GetValue((int)ServiciosReportes.ParametrosMovimientoComisionista.isFactura).ToString());
            string[] agrupacion = parametros.GetValue((int)ServiciosReportes.ParametrosMovimientoComisionista.Agrupacion).ToString().Split(',');
            string totalesDetalles = parametros.GetValue((int)ServiciosReportes.ParametrosMovimientoComisionista.MostrarTotalesComisionistas).ToString();
            string totalesclaveAnterior = parametros.GetValue((int)ServiciosReportes.ParametrosMovimientoComisionista.MostrarTotalesClaveAnterior).ToString();
            string ordenClaveAscDesc = "asc";
            StringBuilder condicion = new StringBuilder();
            StringBuilder clausulaOrderBy = new StringBuilder();
            StringBuilder selecciones = new StringBuilder();
            string nombrePantalla = parametros.GetValue((int)ServiciosReportes.ParametrosMovimientoComisionista.nombrePantalla).ToString();
            string numeroCeros = parametros.GetValue((int)ServiciosReportes.ParametrosMovimientoComisionista.NumeroDecimales).ToString();
            // The web filter arrives with '*' in place of commas and is restored here before being
            // used as a line WHERE clause.
            string filtroweb = parametros.GetValue((int)ServiciosReportes.ParametrosMovimientoComisionista.filtroweb).ToString().Replace('*', ',');



            // fechaFin starts as the start date and is replaced only when a non-empty end date is
            // supplied, giving a single-day range by default.
            string fechaInicial = parametros.GetValue((int)ServiciosReportes.ParametrosMovimientoComisionista.FechaInicial).ToString();
            string fechaFin = parametros.GetValue((int)ServiciosReportes.ParametrosMovimientoComisionista.FechaInicial).ToString();
            if (parametros.GetValue((int)ServiciosReportes.ParametrosMovimientoComisionista.FechaFin).ToString() != "")
                fechaFin = parametros.GetValue((int)ServiciosReportes.ParametrosMovimientoComisionista.FechaFin).ToString();

            // A one- or two-character date is taken as a month number of the current year. Start
            // month "3" becomes "01/03/" plus the current year.
            if (fechaInicial.Length == 1 || fechaInicial.Length == 2) fechaInicial = string.Format("01/{0}/{1}", Convert.ToInt32(fechaInicial).ToString("0#"), DateTime.Now.Year);
            if (fechaFin.Length == 1 || fechaFin.Length == 2)
            {
                // End month n becomes the last day of that month: January 1 plus n months minus
                // one day. For n = 2 that is the last day of February, formatted dd/MM/yyyy.
                DateTime tmpFechaFin = new DateTime(DateTime.Now.Year, 1, 1).AddMonths(Convert.ToInt32(fechaFin)).AddDays(-1);
                fechaFin = string.Format("{0}/{1}/{2}", tmpFechaFin.Day.ToString("0#"), tmpFechaFin.Month.ToString("0#"), tmpFechaFin.Year.ToString());
            }
            parametrosReporte.Titulo = parametros.GetValue((int)ServiciosReportes.ParametrosMovimientoComisionista.tituloPantalla).ToString();
            parametrosReporte.TipoReporte = "true";
            parametrosReporte.Entidad = "VerificadorMovimientosComisionistas";
            parametrosReporte.Hql = "";
            parametrosReporte.IsTotalesDetalles = "";
            parametrosReporte.NombrePantalla = "";
            parametrosReporte.NumeroCeros = "";
            parametrosReporte.Seleccion = "";
            parametrosReporte.OcultarEncabezados = Boolean.Parse(parametros.GetValue((int)ServiciosReportes.ParametrosMovimientoComisionista.OcultarEncabezados).ToString());
            parametrosReporte.Rango = parametros.GetValue((int)ServiciosReportes.ParametrosMovimientoComisionista.rango).ToString();

            //Armar order by
            clausulaOrderBy.Append(" order by ");

            // Each grouping field becomes an ascending ORDER BY item; "Fecha" is replaced by the
            // date-only cast of the sale's issue date, or of the movement date when invoicing.
            foreach (string orden in agrupacion)
            {
                string campo = orden;

                if (campo == "Fecha")
                {
                    if (!isFacturacion)
                        campo = "CAST(v.FechaEmision AS date)";
                    else campo = "CAST(mi.Fecha AS date)";
                }

                clausulaOrderBy.Append(String.Format("{0} {1}, ", campo, ordenClaveAscDesc));

            }

            // Optional total fields are appended to the ordering, and a "true|" or "false|" flag
            // is recorded for each, in this order.
            if (totalesDetalles != "ninguno") { clausulaOrderBy.Append(String.Format("{0} {1}, ", totalesDetalles, ordenClaveAscDesc)); selecciones.Append("true|"); }
            else { selecciones.Append("false|"); }
            // The previous-key totals value must hold two comma-separated fields; both are added
            // to the ordering.
            if (totalesclaveAnterior != "ninguno") { string[] claveanetios = totalesclaveAnterior.Split(','); clausulaOrderBy.Append(String.Format("{0} {1}, {2} {1}, ", claveanetios[0], ordenClaveAscDesc, claveanetios[1])); selecciones.Append("true|"); }
            else { selecciones.Append("false|"); }
            // Removes the last comma and leaves its space. For "Fecha,mcxc.Clave" without totals:
            // " order by CAST(v.FechaEmision AS date) asc, mcxc.Clave asc ".
            clausulaOrderBy.Remove(clausulaOrderBy.Length - 2, 1);
            if (parametros.GetValue((int)ServiciosReportes.ParametrosMovimientoComisionista.mostrarDetalles).ToString() == "1") selecciones.Append("true|");
            else selecciones.Append("false|");

            // fechaFin is empty only when both supplied dates were empty, since it defaults to the
            // start date.
            if (fechaFin == "") selecciones.Append(String.Format("Al {0}|", fechaInicial));
            else selecciones.Append(String.Format("Del {0} al {1}|", fechaInicial, fechaFin));

            selecciones.Append(String.Format("{0}|{1}|", nombrePantalla, numeroCeros));

            string clausulaOrdenSeleccionada = parametros.GetValue((int)ServiciosReportes.ParametrosMovimientoComisionista.Agrupacion).ToString();
            // Seven grouping flags follow in the selection string. Each is "true|" only when the
            // grouping string exactly matches one of the combinations below.
            string vSeleccion1 = "false|", vSeleccion2 = "false|", vSeleccion3 = "false|", vSeleccion4 = "false|", vSeleccion5 = "false|", vSeleccion6 = "false|", vSeleccion7 = "false|";

            Compra compra = new Compra();
            CompraDetalle compraDetalle = new CompraDetalle();
            CompraComision compraComision = new CompraComision();

            MovimientoInventario movimientoInventario = new MovimientoInventario();
            MovimientoInventarioDetalle movimientoInventarioDetalle = new MovimientoInventarioDetalle();

            if (clausulaOrdenSeleccionada == "mcxc.Clave") vSeleccion7 = "true|";
            if (clausulaOrdenSeleccionada == "Fecha,mcxc.Clave") { vSeleccion6 = "true|"; vSeleccion7 = "true|"; }
            if (clausulaOrdenSeleccionada == "c.Cliente.Clave,Fecha") { vSeleccion2 = "true|"; vSeleccion6 = "true|"; }
            if (clausulaOrdenSeleccionada == "c.Cliente.Clave,c.DocumentoAfectaCxcFolio,mid.ConceptoCargoAbonoCXC.Clave,v.Folio") { vSeleccion2 = "true|"; vSeleccion3 = "true|"; vSeleccion4 = "true|"; vSeleccion5 = "true|"; }
            if (clausulaOrdenSeleccionada == "mid.ConceptoCargoAbonoCXC.Clave,v.Folio") { vSeleccion4 = "true|"; vSeleccion5 = "true|"; }
            if (clausulaOrdenSeleccionada == "dcc.Comisionista.Clave,Fecha") { vSeleccion1 = "true|"; vSeleccion6 = "true|"; }
            if (clausulaOrdenSeleccionada == "dcc.Comisionista.Clave,v.Cliente.Clave,v.DocumentoAfectaCxcFolio,mcxcd.ConceptoCargoAbonoCXC.Clave,v.Folio") { vSeleccion1 = "true|"; vSeleccion2 = "true|"; vSeleccion3 = "true|"; vSeleccion4 = "true|"; vSeleccion5 = "true|"; }
            // Final selection layout: two totals flags, a details flag, date text, screen name,
            // decimal count, then the seven grouping flags, all separated by '|'.
            selecciones.Append(vSeleccion1 + vSeleccion2 + vSeleccion3 + vSeleccion4 + vSeleccion5 + vSeleccion6 + vSeleccion7);
            parametrosReporte.Seleccion = selecciones.ToString();

            //Parametros filtro
            condicion.Append(parametros.GetValue((int)ServiciosReportes.ParametrosMovimientoComisionista.filtros).ToString());


            // The web filter selects last-level product lines; their ids restrict the report
            // through dvc.Linea.Id.
            if (filtroweb != "")
            {
                //Si filtro es llenado en web, obtener las lineas de ultimo nivel, llenar parametro "listaLineas"
                listaLineas = sLinea.ObtenerLineasReporteUltimoNivel(filtroweb != "" ? " where " + filtroweb : "");
            }

            //Adecuar clausulaWhere a lo obtenido en filtro web
            if (listaLineas.Count > 0)
            {
                // Without other filters the IN list opens its own WHERE; otherwise it is appended
                // directly after the existing filter text.
                if (condicion.Length == 0) { condicion.Append(" where dvc.Linea.Id in ("); }
                else { condicion.Append(" dvc.Linea.Id in ("); }

                foreach (Linea linea in listaLineas)
                {
                    condicion.Append(linea.Id.ToString() + ",");
                }

                // Drops the trailing comma of the id list before closing the parenthesis.
                condicion.Remove(condicion.Length - 1, 1);
                condicion.Append(")");
            }

            //Si filtro web sucede pero viene vacio, ejecutar consulta nula
            if (filtroweb != "" && listaLineas.Count == 0)
            {
                // A web filter that matches no lines yields an empty report instead of an
                // unfiltered one.
                vListObject = new List<object>();
                ejecutarConsulta = false;
            }

            if (ejecutarConsulta)
            {

                // The invoicing flag chooses the accrued-commission query; both receive the same
                // dates, filter and ordering.
                if (isFacturacion == true) vListObject = this._DAO.ObtenerMovimientosComisionistasDevengados(fechaInicial, fechaFin, condicion.ToString(), clausulaOrderBy.ToString());
                else vListObject = this._DAO.ObtenerMovimientosComisionistas(fechaInicial, fechaFin, condicion.ToString(), clausulaOrderBy.ToString());
            }

            // The print step reads these two session keys; adding them again replaces the values
            // from an earlier run.
            System.Web.HttpContext.Current.Session.Add("ImpresionParametros", parametrosReporte);
            System.Web.HttpContext.Current.Session.Add("ImpresionListObject", vListObject);
        }

        #endregion



    }
}
