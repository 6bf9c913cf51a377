/*
 * Holds sales-screen actions that each look up their services by name in the Spring application
 * context, query data and answer with JSON through JsonDataResult. The largest action,
 * GuardarParametrosVentasNetasSL, reads a pipe-delimited parameter string by fixed positions. It
 * builds report settings and the report rows and stores both in session, and it uses
 * FormarListaValores to turn comma lists into the values of SQL in-clauses. Several actions take
 * the current SQL transaction from NHibernateHelper for the database named in the session object
 * sm; ValidarVentaArticulo instead uses sm's connection string. The remaining actions mostly pass
 * their arguments to one service call and serialize the result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web.Mvc;
using VelleLio.Base;
using VelleLio.Base.Data;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using ActionFilters = VelleLio.Base.ActionFilters;
using ConsultaGenerica = SuperADMINISTRADOR.Core.ConsultaGenerica;

namespace SuperADMINISTRADOR.Web.Controllers
{
    // Controlador de Ventas
    public partial class VentasController : SuperAdminController
    {
        /// <summary>
        /// Prepares the net-sales report (or the sales-by-article-invoice report when field 25 is
        /// true) from a single pipe-delimited string. It stores the report settings under
        /// ImpresionParametros and the rows under ImpresionListObject in session. It returns the
        /// generated file path in the article-invoice case and {success:true} otherwise.
        /// </summary>
        [ActionFilters.TransaccionSinBloqueos]
        public ActionResult GuardarParametrosVentasNetasSL(String parametrosSL)
        {
            // Every value is read by its position in this array. Fields 0 through 25 are read on
            // every call and 26 and 27 only in the article-invoice branch, so a shorter string
            // makes GetValue throw.
            String[] parametros = parametrosSL.Split('|');
            ParametrosReporteDTO parametrosReporte = new ParametrosReporteDTO();
            Spring.Context.IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosLinea servicioLinea = (IServiciosLinea)context.GetObject("ServiciosLinea");
            String n = "";
            int colLinea = 13;
            int lineasSeleccionadas = 0;
            String periodos = "";
            String periodoActual = "";
            int nroDecimales = 0;

            // Field 19 must be an integer; an empty value makes int.Parse throw, whereas an empty
            // field 13 just leaves zero lines selected.
            nroDecimales = int.Parse(parametros.GetValue(19).ToString());

            if (parametros.GetValue(13).ToString() != "")
                lineasSeleccionadas = int.Parse(parametros.GetValue(13).ToString());

            periodos = parametros.GetValue(24).ToString();
            periodoActual = parametros.GetValue(22).ToString();
            colLinea++;

            // Runs once per selected line, from 1 to lineasSeleccionadas, advancing colLinea
            // whether or not that line's field has values.
            for (int linea = 1; linea < lineasSeleccionadas + 1; linea++)
            {
                if (parametros.GetValue(colLinea).ToString() != "")
                {
                    for (int cl = 0; cl < parametros.GetValue(colLinea).ToString().Split(',').Count(); cl++)
                    {
                        n = n + "(substring(li.LineaImpresion*X" + linea + "*Y" + linea + ") = '' or substring(li.LineaImpresion*X" + linea + "*Y" + linea + ") = " + parametros.GetValue(colLinea).ToString().Split(',')[cl].ToString() + ")";
                        if ((cl + 1) < parametros.GetValue(colLinea).ToString().Split(',').Count())
                            n += " or ";
                    }

                    // The separator is added after every non-empty line except the last index, so
                    // an empty final field can leave a trailing separator.
                    if (linea < lineasSeleccionadas)
                        n += " cmd ";
                }
                colLinea++;
            }

            if (n != "")
            {
                // Strips that trailing separator. Example: with two lines, field 14 = "1" and
                // field 15 empty, n ends in " cmd "; the last four characters are removed, leaving
                // the group followed by one space.
                if (n.Substring(n.Length - 4, 4) == "cmd ")
                    n = n.Substring(0, n.Length - 4);
            }

            // Turns the asterisks into commas, so "substring(li.LineaImpresion*X1*Y1)" becomes
            // "substring(li.LineaImpresion,X1,Y1)".
            String noImprimir = n.Replace('*', ',');
            String Fecha = parametros.GetValue(1).ToString();
            String FechaA = parametros.GetValue(2).ToString();
            IServiciosMovimientoInventario servicesMovInventario = (IServiciosMovimientoInventario)context.GetObject("ServiciosMovimientoInventario");
            //Procedemos a agregar los parametros del reporte.


            bool esvavPorArticuloFactura = System.Convert.ToBoolean(parametros.GetValue(25).ToString());
            // The period text from field 22 is appended directly to the title in field 0, with no
            // separator.
            parametrosReporte.Titulo = parametros.GetValue(0).ToString() + periodoActual;
            parametrosReporte.TipoReporte = "true";
            // The entity name selects which report layout is described in the session settings.
            if (esvavPorArticuloFactura)
                parametrosReporte.Entidad = "VENTAS ARTICULO FACTURA";
            else
                parametrosReporte.Entidad = "VENTAS NETAS";

            parametrosReporte.Hql = "";
            parametrosReporte.IsTotalesDetalles = "";
            parametrosReporte.NombrePantalla = "";
            parametrosReporte.NumeroCeros = "";
            // An empty end date gives "Del <start>"; otherwise the range reads "Del <start> al
            // <end>".
            if (FechaA == "")
                parametrosReporte.Rango = "Del " + parametros.GetValue(1).ToString();
            else
                parametrosReporte.Rango = "Del " + parametros.GetValue(1).ToString() + " al " + FechaA;
            // Packs eight values in this order: field 3, end date, field 6, field 4, field 5,
            // field 7, number of selected lines and decimals. This order differs from their
            // positions in the input.
            parametrosReporte.ExtraParams = parametros.GetValue(3).ToString() +
                                            "|" + FechaA +
                                            "|" + parametros.GetValue(6).ToString() +
                                            "|" + parametros.GetValue(4).ToString() +
                                            "|" + parametros.GetValue(5).ToString() +
                                            "|" + parametros.GetValue(7) +
                                            "|" + lineasSeleccionadas +
                                            "|" + nroDecimales;
            // Field 24 must be "True" or "False" (any case), otherwise Convert.ToBoolean throws.
            parametrosReporte.OcultarEncabezados = System.Convert.ToBoolean(periodos);

            String filtroLineas = "";

            // Fields 14 to 18 are read again here, one per line level. Each non-empty level adds
            // an in-list built by FormarListaValores, and every level after the first is prefixed
            // with "and".
            if (!string.IsNullOrEmpty(parametros.GetValue(14).ToString()))
                filtroLineas = filtroLineas + " li.LineaNivel1 in  (" + FormarListaValores(parametros.GetValue(14).ToString()) + ") ";

            if (!string.IsNullOrEmpty(parametros.GetValue(15).ToString()))
                filtroLineas = filtroLineas + " and li.LineaNivel2 in  (" + FormarListaValores(parametros.GetValue(15).ToString()) + ") ";

            if (!string.IsNullOrEmpty(parametros.GetValue(16).ToString()))
                filtroLineas = filtroLineas + " and li.LineaNivel3 in  (" + FormarListaValores(parametros.GetValue(16).ToString()) + ") ";

            if (!string.IsNullOrEmpty(parametros.GetValue(17).ToString()))
                filtroLineas = filtroLineas + " and li.LineaNivel4 in  (" + FormarListaValores(parametros.GetValue(17).ToString()) + ") ";

            if (!string.IsNullOrEmpty(parametros.GetValue(18).ToString()))
                filtroLineas = filtroLineas + " and li.LineaNivel5 in  (" + FormarListaValores(parametros.GetValue(18).ToString()) + ") ";

            // When no level has values, the service gets an empty string instead of a where
            // clause.
            IList<Linea> lstLineasSeleccionadas = servicioLinea.ObtenerLineasWhere((filtroLineas != "") ? (" where " + filtroLineas) : "");

            Session.Add("ImpresionParametros", parametrosReporte);

            // The where text in field 12 is kept only when "where" appears after the first
            // character; a value beginning with "where" at index 0, or lacking it, gives an empty
            // filter.
            int indexW = parametros.GetValue(12).ToString().IndexOf("where");
            String whereFechas = "";
            if (indexW > 0) //Si tiene la palabra where
                whereFechas = parametros.GetValue(12).ToString();

            var servicesVenta = (IServiciosVenta)context.GetObject("ServiciosVenta");
            string rutaReporte = string.Empty;
            if (esvavPorArticuloFactura)
            {
                string serie = parametros.GetValue(26).ToString();

                var folioSerie = parametros.GetValue(27).ToString();
                IList<VentaDetalleArticulosFactura> listaVentasPorArticuloFactura = new List<VentaDetalleArticulosFactura>();
                var rutaArchivo = string.Empty;
                // The leading arguments are fixed constants; the date range, where filter, serie
                // (field 26) and folio (field 27) come from the request.
                listaVentasPorArticuloFactura = servicesVenta.ObtenerVentasPorArticuloFactura(
                    1,
                    1,
                    1,
                    "J",
                    0,
                    Fecha,
                    FechaA,
                    whereFechas,
                    "",
                    serie,
                    folioSerie
                );
                // The file path is taken from the first row; with no rows the action returns an
                // empty path.
                if (listaVentasPorArticuloFactura.Count > 0)
                {
                    rutaArchivo = listaVentasPorArticuloFactura[0].FileNameFull;
                    rutaReporte = rutaArchivo;
                }
                Session.Add("ImpresionListObject", listaVentasPorArticuloFactura);
            }
            else
            {
                // In this branch fields 1, 2, 4 and 5 must all parse as dates; each is reformatted
                // with the server culture's default DateTime text before reaching the service.
                string StartDate = Convert.ToDateTime(parametros.GetValue(1).ToString()).ToString();

                string EndDate = Convert.ToDateTime(parametros.GetValue(2).ToString()).ToString();
                string startDateTime = Convert.ToDateTime(parametros.GetValue(4).ToString()).ToString();
                string endDateTime = Convert.ToDateTime(parametros.GetValue(5).ToString()).ToString();
                // The rows are cast to a List<object> here, whereas the other branch stores the
                // typed list.
                Session.Add("ImpresionListObject", servicesVenta.ObtenerVentasNetas(
                        lstLineasSeleccionadas,
                        StartDate,
                        EndDate,
                        whereFechas,
                        int.Parse(parametros.GetValue(3).ToString()),
                        startDateTime,
                        endDateTime,
                        parametros.GetValue(7).ToString(),
                        lineasSeleccionadas,
                        nroDecimales
                        ).Cast<object>().ToList());
            }

            if (esvavPorArticuloFactura)
                return new JsonDataResult(rutaReporte);
            else
                return new JsonDataResult("{success:true}");

        }

        // Arma una lista de valores numericos o literales entre comillas para una clausula in
        internal static string FormarListaValores(string valores)
        {
            // Example: "12, 'AB', x, 'O'Neil'" yields "12,'AB','O''Neil'". Integers pass through,
            // quoted text keeps its outer quotes with inner quotes doubled, and anything else such
            // as x is dropped. An input with no valid values returns an empty string.
            List<string> resultado = new List<string>();
            foreach (string valor in valores.Split(','))
            {
                string v = valor.Trim();
                long numero;
                if (long.TryParse(v, out numero))
                    resultado.Add(v);
                else if (v.Length >= 2 && v.StartsWith("'") && v.EndsWith("'"))
                    resultado.Add("'" + v.Substring(1, v.Length - 2).Replace("'", "''") + "'");
            }
            return string.Join(",", resultado);
        }

        /// <summary>
        /// Obtiene todos los datos de una direccion
        /// </summary>
        /// <param name="id">id de la direccion</param>
        /// <param name="entidad">Entidad</param>
        /// <returns>Objeto tipo direccion con todos sus valores</returns>
        [ActionFilters.SessionPerRequestFilter]
        public ActionResult ObtenerDirecciones(int id, string entidad)
        {
            // Returns an empty JSON string when the address is not found, otherwise the serialized
            // Direccion.
            Spring.Context.IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa servicesEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            Direccion direccion = servicesEmpresa.ObtenerDireccionEntidad(id, entidad);

            if (direccion == null)
            {
                return new JsonDataResult("");
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(direccion, ""));
        }

        /// <summary>
        /// Obtiene los formatos de la serie elegida
        /// </summary>
        /// <param name="idEmpresa">ID de la empresa</param>
        /// <param name="idSucursal">ID de la sucursal</param>
        /// <param name="idTipo">ID del tipo de comprobante</param>
        /// <param name="serie">Serie elegida</param>
        /// <returns></returns>
        [ActionFilters.SessionPerRequestFilter]
        public ActionResult ObtenerFormatosPorSerie(int idEmpresa, int idSucursal, int idTipo, string serie)
        {
            var context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosSerieFolioDocumento servSFD = (IServiciosSerieFolioDocumento)context.GetObject("ServiciosSerieFolioDocumento");
            // The service is called before serie is checked, so a null serie still reaches it;
            // either null then yields an empty answer.
            var sfd = servSFD.ObtenerSerieFolioDocumentoImpresion(idEmpresa, idSucursal, idTipo, serie);

            if (serie == null || sfd == null)
            {
                return new JsonDataResult("");
            }

            // Answers with three pipe-separated values: the select-format flag, the first print
            // format and the second print format.
            return new JsonDataResult(string.Format("{0}|{1}|{2}", sfd.SeleccionarFormato, sfd.FormatoImpresion, sfd.SegundoFormatoImpresion));
        }

        // Este metodo es para actualizar el control combo pero con todas las sucrsales aunque esten marcadas como no operativas
        [ActionFilters.TransaccionSinBloqueos]
        public ActionResult CargarSucursalesCompletas(int idEmpresa, string sucursales)
        {
            Spring.Context.IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos svBaseDatos = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            SqlTransaction cx;
            // Uses the open transaction of the database currently selected in the session.
            cx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            DataTable resultados;
            string sql = string.Empty;
            sql = string.Format(" select s.id, s.clave, s.nombre from tblSucursales as s with(nolock)  where idEmpresa =  {0}", idEmpresa);
            // Each key in sucursales is trimmed and stripped of single quotes, and only integers
            // are kept. Example: "'01', 3, abc" keeps "1,3".
            if (!string.IsNullOrEmpty(sucursales))
            {
                List<string> clavesValidas = new List<string>();
                foreach (string claveSucursal in sucursales.Split(','))
                {
                    int valorClave;
                    if (int.TryParse(claveSucursal.Trim().Trim('\''), out valorClave))
                        clavesValidas.Add(valorClave.ToString());
                }
                // The subquery adds the key of the session's own sucursal, so it is always allowed
                // even when no given key is valid.
                sql += " and s.clave in(" + (clavesValidas.Count > 0 ? string.Join(",", clavesValidas) + "," : "") + "(select clave from tblSucursales with(nolock) where id = " + sm.idSucursal + "))";
            }
            sql += " order by s.clave asc ";

            resultados = svBaseDatos.ObtenerDataTable(cx, sql);
            IList<ConsultaGenerica> lista = new List<ConsultaGenerica>();

            for (int i = 0; i < resultados.Rows.Count; i++)
            {
                ConsultaGenerica generica = new ConsultaGenerica();
                generica.Id = int.Parse(resultados.Rows[i][0].ToString());
                generica.Clave = resultados.Rows[i][1].ToString();
                generica.Nombre = resultados.Rows[i][2].ToString();
                generica.Abreviacion = resultados.Rows[i][2].ToString();
                // The key must be numeric for int.Parse and is padded to two digits: key 5 with
                // name Centro gives "05 Centro". Abreviacion repeats the name.
                generica.ClaveNombre = int.Parse(resultados.Rows[i][1].ToString()).ToString("00") + " " + resultados.Rows[i][2].ToString();
                lista.Add(generica);
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista, string.Empty));
        }

        //Carga los tipos de comprobante segun el perfil que posea el usuario actual
        [ActionFilters.TransaccionSinBloqueos]
        public ActionResult CargarTiposComprobantesPorPerfil(int idUsuario, int idEmpresa, int idSucursal, string comprobantesParaCopiar = "", bool esCotizaciones = false)
        {
            Spring.Context.IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosTipoComprobanteVenta serviciosTipoComprobanteVenta = (IServiciosTipoComprobanteVenta)context.GetObject("ServiciosTipoComprobanteVenta");
            // Each comprobante type returned for the user's profile becomes a ConsultaGenerica.
            // This dereferences Tipo and Efecto without null checks, so both must be loaded.
            IList<TipoComprobanteVenta> tiposComprobante = serviciosTipoComprobanteVenta.CargarTiposComprobantesPorPerfil(idUsuario, idEmpresa, idSucursal, comprobantesParaCopiar, esCotizaciones);
            IList<ConsultaGenerica> tiposComprobantesGenerica = new List<ConsultaGenerica>();
            // Extra packs ten space-separated values. Spaces inside Imprimir are replaced by
            // "_espacio_", so splitting Extra on spaces still yields ten fields. Missing related
            // entities are written as "0".
            tiposComprobantesGenerica = tiposComprobante.Select(c => new ConsultaGenerica
            {
                Id = c.Id,
                Clave = c.Clave.ToString(),
                Nombre = c.Nombre,
                SolicitarAtencionA = c.SolicitarAtencionA,
                AbreviacionAnterior = c.Tipo.Clave.ToString(),
                Abreviacion = c.CuentaInventario == null ? "0" : c.CuentaInventario.Id.ToString(),
                ClaveNombre = c.Clave.ToString("00") + " " + c.Nombre,
                Extra = String.Format("{0} {1} {2} {3} {4} {5} {6} {7} {8} {9}",
                                    c.CuentaInventario == null ? "0" : c.CuentaInventario.Id.ToString(),
                                    c.Tipo.Clave,
                                    c.ContracuentaInventario != null ? c.ContracuentaInventario.Id.ToString() : "0",
                                    c.ConceptoContracuentaInventario != null ? c.ConceptoContracuentaInventario.Id.ToString() : "0",
                                    c.ConceptoInventario != null ? c.ConceptoInventario.Clave.ToString() : "0",
                                    string.IsNullOrEmpty(c.Imprimir) ? "" : c.Imprimir.Replace(" ", "_espacio_"),
                                    c.ValidarPrecioDescPermitido,
                                    c.ComprobantesCopiar,
                                    c.ConceptoInventario == null ? "0" : c.ConceptoInventario.Id.ToString(),
                                    c.ImprimirEtiquetas ? "1" : "0"),
                Extra2 = c.NoCancelarConSurtidoParcialCompleto ? "1" : "0",
                TextoCancelado = c.TextoCancelado,
                SolicitaContrasena = c.SolicitaContrasenaGrabar,
                EfectoSAT = c.Efecto.Clave.ToString(),
                ObligarCopiar = c.ObligarCopiar,
                ConfirmarCopiar = c.ConfirmarSiNoCopia,
                ValidarArticulosDias = c.ValidarDiasMedicamentoSurtido,
                NumeroDiasValidarArticulos = c.NumeroDiasMedicamentoSurtido,
                DividirComprobante = c.Dividircomprobante,
                NoPermitirCopiarComprobantes = c.NoPermitirCopiarComprobantes,
                ValidarCreditoCotizaciones = c.ValidarCreditoCotizaciones,
                SiempreGenerarCartera = c.SiempreGenerarCarteraCXC,
                OrdenCompraObligatoriaCredito = c.OrdenCompraObligatoriaCredito,
                AbrirUsoCfdi = c.AbrirUsoCfdi,
                SolicitarConceptoInventario = c.SolicitarConceptoInventarioAlGrabar,
                ConceptosSolicitarInventario = c.ConceptosSolicitar,
                SolicitarDatosRentas = c.SolicitarDatosRentas,
                RegresarArticuloRentas = c.RegresarArticuloRentas,
                CalcularPrecioPorDia = false,
                EsRegresoAnticipo = c.EsRegresoAnticipo,
                ArticuloDevolucionAnticipo = c.ArticuloDevolucionAnticipo

            }).ToList(); ;
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(tiposComprobantesGenerica, string.Empty));
        }


        //Funcion que sirve para ver cuantos decimales se tienen que mandar a la conversion del total a letras
        [ActionFilters.TransaccionSinBloqueos]
        public ActionResult ConvertirLetra(Decimal total, int idMoneda)
        {
            // Builds the amount-in-words text using the currency chosen for the invoice.
            Spring.Context.IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosMoneda servicesMoneda = (IServiciosMoneda)context.GetObject("ServiciosMoneda");
            ConvertirImporteALetras numerosALetras = new ConvertirImporteALetras();
            numerosALetras.ApocoparUnoParteEntera = true;

            var monedaPF = servicesMoneda.ObtenerMonedaParaFactura(idMoneda, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString()));
            // The decimal output mask is "00" followed by the currency's cents legend.
            numerosALetras.MascaraSalidaDecimal = "00" + monedaPF.LeyendaCentavos;

            // Amounts below 2 use the singular currency name and all others the plural: 1.50 takes
            // NombreSingular, 2.00 takes NombrePlural.
            numerosALetras.SeparadorDecimalSalida = total < 2 ? monedaPF.NombreSingular : monedaPF.NombrePlural;

            String re = numerosALetras.Espanol(total);
            return new JsonDataResult(re);
        }

        /// <summary>
        /// Forwards the printed flag and reprint reason to the sales service inside the session
        /// database's current transaction, and returns an empty JSON string.
        /// </summary>
        [ActionFilters.SessionPerRequestFilter]
        public ActionResult MarcarComprobanteComoImpreso(long idComprobante, bool esImpreso, string motivoReimpresion)
        {
            var context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosVenta servVenta = (IServiciosVenta)context.GetObject("ServiciosVenta");
            servVenta.MarcarComprobanteComoImpreso(idComprobante, esImpreso, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString()), motivoReimpresion);
            return new JsonDataResult("");
        }

        /// <summary>
        /// Metodo que obtiene los comprobantes de Remision pendientes de salida o no cancelados con surtido parcial pero
        /// que se pueda hacer un tranpaso
        /// </summary>
        /// <param name="idEmp">id de Empresa</param>
        /// <param name="idSuc">id de Sucursal</param>
        /// <param name="idTipoCom">id de Tipo de comprobante de Origen</param>
        /// <param name="serie">Serie</param>
        /// <param name="folio">Folio</param>
        [ActionFilters.SessionPerRequestFilter]
        public ActionResult ObtenerRemisionesSalidas(int idEmp, int idSuc, int idTipoCom, string serie, long folio)
        {
            // The transfer comprobante type for the origin type supplies the Tipo.Clave passed on;
            // a null type or Tipo makes this throw.
            var context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosVenta servVenta = (IServiciosVenta)context.GetObject("ServiciosVenta");
            IServiciosTipoComprobanteVenta servTipoComprobanteVenta = (IServiciosTipoComprobanteVenta)context.GetObject("ServiciosTipoComprobanteVenta");
            var tipo = servTipoComprobanteVenta.ObtenerTipoComprobanteTraspaso(idTipoCom).Tipo.Clave;

            return new JsonDataResult(servVenta.ObtenerRemisionesSalidas(idEmp, idSuc, idTipoCom, serie, folio, tipo));
        }

        /// <summary>
        /// Finds the most recent non-cancelled sale of the same article group to the client for
        /// this company, sucursal and document type. It refuses when that sale is too recent.
        /// </summary>
        [ActionFilters.SessionPerRequestFilter]
        public ActionResult ValidarVentaArticulo(int idEmp, int idSuc, int idTipoCom, long idAgrupador, int idCliente, int maximoDias)
        {
            var context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos conSql = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            var queryUltiVenta = @"select 
                                    top 1 det.Cantidad1, doc.fechaEmision, isnull(doc.Serie,''), doc.Folio, trabajador.nombre, isnull(det.NumeroDiasTratamiento,0), det.codigobarra, det.descripcion
                                    from tblDocumentosVentasEmitidos doc with(nolock) 
                                    inner join tblDocumentosVentasEmitidosDetalle det with(nolock) on det.idDocumentoVentaEmitido = doc.id
                                    inner join tblArticulos art with(nolock) on art.id = det.idArticulo
                                    inner join tblUsuarios trabajador with(nolock) on trabajador.id = doc.idTrabajador
                                    where doc.idEmpresa = {0} 
                                    and doc.idSucursal = {1} 
                                    and doc.idDocumentoVenta = {2}
                                    and doc.fechaCancelacion is null
                                    and art.idAgrupador = {3}
                                    and doc.idCliente = {4}
                                    order by doc.fechaEmision desc";
            // The integer arguments are formatted straight into the query text in placeholder
            // order {0} to {4}.
            var sqlUltiVenta = string.Format(queryUltiVenta, idEmp, idSuc, idTipoCom, idAgrupador, idCliente);
            DataTable ultimaVenta = conSql.ObtenerDataTable(sm.cadenaConexion, sqlUltiVenta);
            if (ultimaVenta.Rows.Count > 0)
            {
                var row = ultimaVenta.Rows[0];
                // These casts require the columns to come back as decimal, DateTime, long and int;
                // the isnull on the days column keeps it from being DBNull.
                var cantidad = (decimal)row[0]; //Ej. 1.00
                var fecha = (DateTime)row[1]; // Ej. 09/07/2014 01:56:12 p.m.
                var serie = row[2].ToString(); // Ej. (CGTL) 'CGTL'
                var folioCom = (long)row[3]; // Ej 1
                var nomVendedor = row[4].ToString();
                var maxDiasTradUltiVnt = (int)row[5];
                var codBarras = row[6].ToString();
                var elArt = row[7].ToString();

                //Calcular y validar que sea dentro de las fechas permitidas para que no chille el sistema
                var diasTrans = (DateTime.Now - fecha).Days;

                // Example: with maximoDias 7, a sale 3 days old returns success:false with its
                // details, while one 7 days old passes.
                if (diasTrans < maximoDias)
                {
                    return new JsonDataResult("{success:false, message:'" +
                        "\nFecha: " + fecha.ToString("dd/MM/yyyy HH:mm") +
                        "\nSerie: " + serie +
                        "\nFolio: " + folioCom +
                        "\nTrabajador: " + nomVendedor +
                        "\nCantidad: " + cantidad.ToString("#,##0.####") +
                        "\nTratamiento para: " + maxDiasTradUltiVnt + " días" +
                        "\nArtículo: " + codBarras + " " + elArt +
                        "\n'}");
                }
            }

            // Also returned when the client has no earlier sale of that group.
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Example: with idEmp 2 and sucursal 7 having no catalog sucursal the answer is "2|7";
        /// otherwise it gives the catalog company id and catalog sucursal id. A missing sucursal
        /// makes this throw.
        /// </summary>
        [ActionFilters.SessionPerRequestFilter]
        public ActionResult BuscarIdSucursalCatalagos(int idEmp, int idSuc)
        {
            var context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosSucursal servSucursal = (IServiciosSucursal)context.GetObject("ServiciosSucursal");
            String resultado = "";

            var sucursalACambiar = servSucursal.FindById(idSuc);
            resultado = sucursalACambiar.CodigoCatalogoSucursal == null ? idEmp + "|" + sucursalACambiar.Id : sucursalACambiar.CodigoCatalogoEmpresa.Id + "|" + sucursalACambiar.CodigoCatalogoSucursal.Id;

            return new JsonDataResult(resultado);
        }

        /// <summary>
        /// Always passes true, so this action can only set the updatable flag, never clear it.
        /// </summary>
        [ActionFilters.SessionPerRequestFilter]
        public ActionResult MarcarComprobanteComoActualizable(long idComprobante)
        {
            var context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosVenta servVenta = (IServiciosVenta)context.GetObject("ServiciosVenta");
            servVenta.MarcarComprobanteComoActualizable(idComprobante, true);
            return new JsonDataResult("");
        }

        /// <summary>
        /// Returns the level structure for the given tipo, which defaults to 1 when not supplied.
        /// </summary>
        [ActionFilters.SessionPerRequestFilter]
        public ActionResult CargarLineasSL(int tipo = 1)
        {
            Spring.Context.IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();

            IServiciosEstructuraNivel servEst = (IServiciosEstructuraNivel)context.GetObject("ServiciosEstructuraNivel");
            EstructuraNivel estructura = servEst.BuscarEstructuraPorTipo(tipo);

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(estructura, string.Empty));
        }

        /// <summary>
        /// Serializes the service's list of sales of the given article for the company and
        /// sucursal.
        /// </summary>
        [ActionFilters.SessionPerRequestFilter]
        public ActionResult ObtenerVentasConArticulosCostoIdentificado(int idEmpresa, int idSucursal, int idArticulo)
        {
            Spring.Context.IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosVenta svVenta = (IServiciosVenta)context.GetObject("ServiciosVenta");
            IList<CompraArticuloCostoIdentificado> listaVentas = svVenta.ObtenerVentasConArticulosCostoIdentificado(idEmpresa, idSucursal, idArticulo);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(listaVentas, ""));
        }

        /// <summary>
        /// Metodo que obtendra la fecha actual del servidor para la sucursal actual
        /// </summary>
        /// <param name="empresa">Id de la Empresa</param>
        /// <param name="sucursal">Id de la Sucursal</param>
        /// <returns>Fecha de la sucursal actual en formato yyyy/MM/dd HH:mm:ss</returns>
        [ActionFilters.SessionPerRequestFilter]
        public ActionResult ObtenerFechaServisorPacSL(int empresa, int sucursal, int documento = 0, string serie = "")
        {
            // Returns the local time for the sucursal as yyyy/MM/dd HH:mm:ss inside a success
            // message.
            Spring.Context.IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosSucursal servDoc = (IServiciosSucursal)context.GetObject("ServiciosSucursal");

            try
            {
                DateTime? fechaServidor = DateTime.Now;
                // The service result replaces the initial value, and a null result falls back to
                // the web server's current time.
                fechaServidor = servDoc.ObtenerHoraSegunCodigoPostal(sucursal);

                if (!fechaServidor.HasValue)
                {
                    fechaServidor = DateTime.Now;
                }

                return new JsonDataResult("{success:true,message:'" + fechaServidor.Value.ToString("yyyy/MM/dd HH:mm:ss") + "'}");
            }
            catch (Exception error)
            {
                // On any error the session database's transaction is rolled back and the exception
                // message is returned with success:false.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false,message:'" + error.Message + "'}");
            }
        }

        /// <summary>
        /// Returns the promissory-note text from the pagare service unchanged.
        /// </summary>
        [ActionFilters.SessionPerRequestFilter]
        public ActionResult ObtenerPagareVelleLioSL()
        {
            Spring.Context.IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosPagare servPagare = (IServiciosPagare)context.GetObject("ServiciosPagare");
            String pagare = servPagare.ObtenerPagareVelleLio();
            return new JsonDataResult(pagare);
        }

        /// <summary>
        /// Returns the service's comprobante count for the company, sucursal, type and serie as
        /// text.
        /// </summary>
        [ActionFilters.SessionPerRequestFilter]
        public ActionResult ObtenerNumeroComprobantes(int idEmpresa, int idSucursal, int idTipoComprobante, string serie)
        {
            Spring.Context.IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosVenta servVenta = (IServiciosVenta)context.GetObject("ServiciosVenta");
            return new JsonDataResult(servVenta.ObtenerNumeroComprobantes(idEmpresa, idSucursal, idTipoComprobante, serie).ToString());
        }
    }
}
