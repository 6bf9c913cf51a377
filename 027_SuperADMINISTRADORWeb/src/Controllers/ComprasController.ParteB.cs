using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// Prints and lookups of the purchase screens: purchase orders pending to supply and their "supplied" mark, net
    /// purchases by line.
    /// </summary>
    public partial class ComprasController
    {
        /// <summary>
        /// The purchase orders pending to supply (015 Compras/OrdenCompraPendienteDeSurtir, and the dashboard's order of
        /// Home/Principal): its values joined by '|' (title, from and to as yyyy/MM/dd, content (1 detail, 2 totals),
        /// first order (1 company-branch, 2 none), second order (1 kind-series-folio-state, " p.Clave ", " c.FechaEmision ",
        /// " a.Clave ", 5 purchase account and date), page breaks by company and by branch, the filter's where over the
        /// lines cd and their purchase c, range text, "false"); the pending lines (ServiciosCompra.ObtenerOrdenCompraPendDeSurtirSL)
        /// go to the session for Reportes/Visualizador (rptOrdenesCompraPendientesdeSurtir).
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult GuardarParametrosOrdenCompraPendDeSurtirSL(string parametrosSL)
        {
            string[] p = parametrosSL.Split('|');
            string segundo = p[5].Trim();
            // The sorts that the service knows by their text; the others go by kind, series and folio.
            string orden = segundo == "p.Clave" ? "order by e.Clave asc, s.Clave asc,   p.Clave  asc"
                : segundo == "5" ? "order by e.Clave asc, s.Clave asc,  5 asc , ctaCom.Clave asc, c.FechaEmision asc"
                : " order by e.Clave asc, s.Clave asc, tc.Clave asc, c.Serie asc, c.Folio asc";
            object lista = ServiciosCompra().ObtenerOrdenCompraPendDeSurtirSL(p[1], p[2], p[8], orden, true);
            Session.Add("ImpresionListObject", lista);
            Session.Add("ImpresionParametros", new ParametrosReporteDTO
            {
                Titulo = p[0],
                Entidad = "OrdenesCompraPendientesdeSurtir",
                // The report reads [0] "True" for the detail, [1] "1" for the company and branch groups, [2] the second
                // order, [3] "ninguno " without the company groups.
                ExtraParams = string.Join("|", (p[3] != "2").ToString(), p[4] == "2" ? "ninguno" : p[4], segundo, p[4] == "2" ? "ninguno " : p[4]),
                Rango = p[9]
            });
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// The purchases' extra charges verifier (015 Compras/VerificadorCargoExtraCompra): its values joined by '|' (title, from
        /// and to as yyyy/MM/dd, sort ("e.Clave asc,s.Clave asc,tc.Clave asc, serie asc, folio asc, estado asc"), the filter's
        /// where over the purchase c, content, range text); the charges (ServiciosCompra.ObtenerVerificadorCargoExtraCompra) go
        /// to the session for Reportes/Visualizador (rptVerificadorCargoExtraCompra).
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerVerificadorCargoExtraCompra(string parametrosSL)
        {
            string[] p = parametrosSL.Split('|');
            var lista = ServiciosCompra().ObtenerVerificadorCargoExtraCompra(p[1], p[2], p[4], p[3]);
            return GuardarVerificador(p[0], "VerificadorCargoExtraCompra", p[3], p[6], lista);
        }

        /// <summary>
        /// The purchase requests verifier (015 Compras/VerificadorSolicitudCompra): its values joined by '|' (title, from and
        /// to as yyyy/MM/dd, sort, the filter over the lines cd and their purchase c, content, range text, request state,
        /// lines, lines' level, purchase order's series and folio); the requests' lines (ServiciosCompra.ObtenerVerificadorSolicitudesCompras)
        /// go to the session for Reportes/Visualizador (rptSolicitudCompra).
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerVerificadorSolicitudCompra(string parametrosSL)
        {
            string[] p = parametrosSL.Split('|');
            var lista = ServiciosCompra().ObtenerVerificadorSolicitudesCompras(p[1], p[2], p[4], p[3], int.Parse(p[7]), p[10], p[11]);
            return GuardarVerificador(p[0], "SolicitudCompra", p[3], p[6], lista);
        }

        /// <summary>
        /// A verifier's rows and report (key Entidad) in the session; the reports read [0] the group after the company and
        /// branch ("ninguno" for none), [1] "1" for the company and branch groups, [3] "ninguno " without them.
        /// </summary>
        ActionResult GuardarVerificador<T>(string titulo, string entidad, string orden, string rango, IList<T> lista)
        {
            const string empresaSucursal = "e.Clave asc,s.Clave asc,";
            bool porEmpresa = orden.StartsWith(empresaSucursal);
            string grupo = porEmpresa ? orden.Substring(empresaSucursal.Length) : orden;
            // The reports fetch their rows from the list as the service types it.
            Session.Add("ImpresionListObject", lista);
            Session.Add("ImpresionParametros", new ParametrosReporteDTO
            {
                Titulo = titulo,
                Entidad = entidad,
                ExtraParams = string.Join("|", grupo == "" ? "ninguno" : grupo, porEmpresa ? "1" : "ninguno", "", porEmpresa ? "1" : "ninguno "),
                Rango = rango
            });
            return new JsonDataResult("{success:true}");
        }

        /// <summary>The dashboard's "mark as supplied" of a pending purchase order (015 Home/Principal).</summary>
        [SessionPerRequestFilter]
        public ActionResult SurtirCompra(long idCompra)
        {
            ServiciosCompra().MarcarComprobanteComoSurtido(idCompra, "");
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Net purchases by line (015 Ventas/VentasNetas with Tipo 2): the same values as the net sales' print (title, from
        /// and to as yyyy-MM-dd, accumulated kind, accumulated from and to, content, first order ("cd.Empresa.Clave*cd.Sucursal.Clave",
        /// "cd.Empresa.Clave" or "ninguno"), second and third order, page breaks, the filter's where over CompraDetalle cDetalle,
        /// the lines selected and each level's keys [14..18], lines per company, ..., range text [22]); the lines' net purchases
        /// (ServiciosCompra.ObtenerComprasNetasSL) go to the session for Reportes/Visualizador (rptComprasNetas).
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult GuardarParametrosComprasNetasSL(string parametrosSL)
        {
            string[] p = parametrosSL.Split('|');
            int lineasSeleccionadas = p[13] == "" ? 0 : int.Parse(p[13]);
            string filtroLineas = string.Join(" and ", Enumerable.Range(1, 5).Where(n => p[13 + n] != "")
                .Select(n => " li.LineaNivel" + n + " in (" + VentasController.FormarListaValores(p[13 + n]) + ") "));
            IList<Linea> lineas = ((IServiciosLinea)ContextRegistry.GetContext().GetObject("ServiciosLinea")).ObtenerLineasWhere(filtroLineas == "" ? "" : " where " + filtroLineas);
            string where = p[12].IndexOf("where") > 0 ? p[12] : "";
            var lista = ServiciosCompra().ObtenerComprasNetasSL(lineas, p[1], p[2], where, int.Parse(p[3]), p[4], p[5], p[7], lineasSeleccionadas, int.Parse(p[19]));
            Session.Add("ImpresionListObject", lista.Cast<object>().ToList());
            Session.Add("ImpresionParametros", new ParametrosReporteDTO
            {
                Titulo = p[0] + p[22],
                TipoReporte = "true",
                // The viewer's "COMPRAS NETAS" case is in a method it no longer calls: the key names the class.
                Entidad = "ComprasNetas",
                Rango = p[2] == "" ? "Del " + p[1] : "Del " + p[1] + " al " + p[2],
                // rptComprasNetas reads [0] the content ("2" totals), [3] the first order, [6] the lines selected.
                ExtraParams = string.Join("|", p[6], p[2], p[3], p[7], p[4], p[5], lineasSeleccionadas, p[19]),
                OcultarEncabezados = bool.Parse(p[24])
            });
            return new JsonDataResult("{success:true}");
        }
            /// <summary>
        /// The documents pending to supply that the capture may copy (015 Compras/PopupCopiarComprobantePendientePorSurtir:
        /// the company, branch and kind by key, series, supplier's key, from and to as yyyy/MM/dd, only the ones not supplied
        /// at all); their JSON list in base64.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerFoliosComprobantePendientePorSurtir(string Empresa, string Sucursal, string TipoComprobante, string Serie, string Proveedor,
            string fechaInicio, string fechaFin, string soloNoSurtidos)
        {
            var folios = ServiciosCompra().ObtenerFoliosComprobantePendientePorSurtir(Empresa, Sucursal, TipoComprobante, Serie, Proveedor, fechaInicio, fechaFin, bool.Parse(soloNoSurtidos));
            return new JsonDataResult(EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(folios, string.Empty)));
        }

        /// <summary>The customs' import declaration number series, as the declaration number control lists them (015 Catalagos/ctrlNumeroPedimento).</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerNumPedimentos()
        {
            var servicio = (IServiciosc_NumPedimentoAduana)ContextRegistry.GetContext().GetObject("Serviciosc_NumPedimentoAduana");
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(servicio.FindAll().OrderBy(n => n.Ejercicio).ThenBy(n => n.Aduana).ThenBy(n => n.Patente).ToList(), string.Empty));
        }

        /// <summary>A purchase's other charge of the catalogue by its id, as the other charge popup reads it (015 Compras/PopupComprobanteGenerarOtroCargo).</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerOtroCargoPorId(int id)
        {
            var servicio = (IServiciosOtroCargoCompra)ContextRegistry.GetContext().GetObject("ServiciosOtroCargoCompra");
            OtroCargoCompra cargo = servicio.FindById(id);
            return new JsonDataResult(cargo == null ? "" : JsonManager.ConvertObjectToJSON(cargo));
        }

        /// <summary>
        /// Whether the user who authorizes the purchase (idUsuario) gave his password (its MD5, as the capture sends it):
        /// "true" lets the save go on (015 Compras/EmitirComprobantesCompras).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult SolitarAutorizacionGuardar(int idEmp, int idSuc, int idUsuario, string contrasenaAutoriza)
        {
            var usuarios = (IServiciosUsuario)ContextRegistry.GetContext().GetObject("ServiciosUsuario");
            return new JsonDataResult(usuarios.ValidarContrasenaUsuario(idUsuario, contrasenaAutoriza ?? "") ? "true" : "false");
        }

        /// <summary>The vehicle's odometer as typed after its fuel purchase is cancelled (015 Compras/ctrlCambioOdometroVehiculo).</summary>
        [SessionPerRequestFilter]
        public ActionResult CambiaOdometroCompra(int idVehiculo, long idCompra, int odometro)
        {
            ServiciosCompra().CambiarOdometroVehiculo(idVehiculo, odometro);
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// The company snapshot's fishing totals (015 Contabilidad/FotografiaEmpresa): the purchases of the entry and
        /// victualling suppliers and articles and the raw material sold, from and to as yyyy/MM/dd; answers the service's
        /// comma-separated amounts as they are.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerTotalesPesca(string provEnt, string artEnt, string provVic, string artVic, string fechaInicio, string fechaFin,
            string cliMatPrim, string artMatPrim, string empresa, string sucursal, string tipoComprobanteMatPrim = "")
        {
            return new JsonDataResult(ServiciosCompra().ObtenerTotalesPesca(provEnt, artEnt, provVic, artVic, fechaInicio, fechaFin, cliMatPrim, artMatPrim, empresa, sucursal, tipoComprobanteMatPrim ?? ""));
        }

        /// <summary>
        /// The ids of the users with a right to a branch among the companies and branches by key (015
        /// Configuracion/PopupImpresionUsuarios; each filter as typed: keys and ranges "a-b" separated by commas, empty for
        /// all); message holds them separated by commas.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerIdUsuariosSucursales(string empresas, string sucursales)
        {
            var ids = ServiciosCompra().ObtenerIdUsuariosSucursales(empresas, sucursales);
            return new JsonDataResult("{success:true, message:'" + string.Join(",", ids) + "'}");
        }

        /// <summary>
        /// Where a purchase series' logo (tipo 1) or licence image (otherwise) is shown from (015
        /// Compras/SeriesFoliosComprobantesCompra): its path under the application with '|' for '/', where
        /// RecuperarLogoCedulaSL keeps it and the purchase print reads it; empty without a name.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult MostrarImagenSeriesSL(string nombre, string idEmpresa, string idSucursal, string idSerie, int tipo)
        {
            if (string.IsNullOrEmpty(nombre))
                return new JsonDataResult("");
            return new JsonDataResult(string.Join("|", CarpetaImagenSerie(idEmpresa, idSucursal, idSerie, tipo)) + "|" + nombre);
        }

        /// <summary>
        /// Keeps the image that the series screen uploads in the request body (015 Ventas/SeriesFoliosComprobantesView for a
        /// purchase series) as nombre in the series' logos (tipo 1 and 3) or licences (2) folder.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult RecuperarLogoCedulaSL(string nombre, int tipo, string idEmpresa, string idSucursal, string idSerie)
        {
            try
            {
                if (string.IsNullOrEmpty(nombre) || Path.GetFileName(nombre) != nombre || new[] { idEmpresa, idSucursal, idSerie }.Any(p => !p.All(char.IsDigit)))
                    return new JsonDataResult("{success:false}");
                string carpeta = Path.Combine(new[] { AppDomain.CurrentDomain.BaseDirectory }.Concat(CarpetaImagenSerie(idEmpresa, idSucursal, idSerie, tipo)).ToArray());
                Directory.CreateDirectory(carpeta);
                using (FileStream archivo = System.IO.File.Create(Path.Combine(carpeta, nombre)))
                    HttpContext.Request.InputStream.CopyTo(archivo);
                return new JsonDataResult("{success:true}");
            }
            catch (IOException)
            {
                return new JsonDataResult("{success:false}");
            }
        }

        /// <summary>Archivos, database, company, branch, Compras, series, Archivos, Logotipos (tipo 1 and 3) or Cedulas.</summary>
        string[] CarpetaImagenSerie(string idEmpresa, string idSucursal, string idSerie, int tipo)
        {
            return new[] { "Archivos", sm.idBaseDatos.ToString(), idEmpresa, idSucursal, "Compras", idSerie, "Archivos", tipo == 2 ? "Cedulas" : "Logotipos" };
        }

        /// <summary>
        /// The purchases cancelled after being paid (015 Compras/ComprasCanceladasPagadas): the rows that
        /// ServiciosCompraCanceladaPagada.Registar keeps in tblComprasCanceladasPagadas, cancelled from fechaI to fechaF
        /// (yyyyMMdd), of the series when given, and the screen's filter (its fields named as the rows' columns); printed by
        /// rptComprasCanceladasPagadas.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ImprimirComprasCanceladasPagadas(string nombreReporte, string fechaI, string fechaF, string where, string serie)
        {
            string sql = "select * from (select c.id, e.clave claveEmpresa, e.nombre nombreEmpresa, s.clave claveSucursal, s.nombre nombreSucursal, tc.clave claveTipoComprobante,"
                + " tc.nombre nombreTipoComprobante, c.serie, c.folio, c.fechaEmision, c.fechaCancelacion, c.fechaMovimiento, c.subtotal, c.iva, c.total, c.importePagado,"
                + " c.folioOtroCargo, c.folioFactura, p.clave claveProveedor, p.nombre nombreProveedor from tblComprasCanceladasPagadas c"
                + " inner join tblEmpresas e on e.id = c.idEmpresa inner join tblSucursales s on s.id = c.idSucursal"
                + " left join tblDocumentosCompras tc on tc.id = c.idTipoComprobante left join tblProveedores p on p.id = c.idProveedor) t"
                + " where convert(varchar, fechaCancelacion, 112) between @p0 and @p1" + (string.IsNullOrEmpty(serie) ? "" : " and serie = @p2")
                + (string.IsNullOrWhiteSpace(where) ? "" : " and " + where) + " order by claveEmpresa, claveSucursal, fechaCancelacion, serie, folio";
            var lista = new List<CompraCanceladaPagada>();
            var transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            using (var cmd = new System.Data.SqlClient.SqlCommand(sql, transaccion.Connection, transaccion))
            {
                cmd.Parameters.AddWithValue("@p0", fechaI);
                cmd.Parameters.AddWithValue("@p1", fechaF);
                cmd.Parameters.AddWithValue("@p2", serie ?? "");
                using (var dr = cmd.ExecuteReader())
                    while (dr.Read())
                        lista.Add(new CompraCanceladaPagada
                        {
                            Id = Convert.ToInt32(dr[0]), ClaveEmpresa = Convert.ToInt32(dr[1]), NombreEmpresa = dr[2].ToString(), ClaveSucursal = Convert.ToInt32(dr[3]),
                            NombreSucursal = dr[4].ToString(), ClaveTipoComprobante = dr[5] is DBNull ? 0 : Convert.ToInt32(dr[5]), NombreTipoComprobante = dr[6].ToString(),
                            Serie = dr[7].ToString(), Folio = Convert.ToInt64(dr[8]), FechaEmision = Convert.ToDateTime(dr[9]), FechaCancelacion = Convert.ToDateTime(dr[10]),
                            FechaMovimiento = dr[11] is DBNull ? DateTime.MinValue : Convert.ToDateTime(dr[11]), Subtotal = Convert.ToDecimal(dr[12]), Iva = Convert.ToDecimal(dr[13]),
                            Total = Convert.ToDecimal(dr[14]), ImportePagado = Convert.ToDecimal(dr[15]), FolioOtroCargo = dr[16].ToString(), FolioFactura = dr[17].ToString(),
                            ClaveProveedor = dr[18] is DBNull ? 0 : Convert.ToInt32(dr[18]), NombreProveedor = dr[19].ToString()
                        });
            }
            Session.Add("ImpresionListObject", lista);
            Session.Add("ImpresionParametros", new ParametrosReporteDTO { Titulo = nombreReporte, TipoReporte = "true", Entidad = "ComprasCanceladasPagadas" });
            return new JsonDataResult("{success:true}");
        }
    }
}
