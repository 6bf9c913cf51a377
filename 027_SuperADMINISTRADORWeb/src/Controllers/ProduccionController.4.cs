/*
 * Serves JSON actions for production data. It saves a manually captured annual indicator and turns
 * comma-separated entity keys into database ids. It lists upcoming service orders and fetches unit
 * production and indirect cost movements by company, branch, date and folio. It also manages work
 * orders: reopening and closing detail lines, printing a verifier report, keeping one shared
 * configuration, listing print formats and finding an order. Every action fetches its services by
 * name from the Spring application context on each call. Raw SQL runs through the database service
 * with the connection string in `sm`, and the upcoming-services listing also leaves its rows and
 * report parameters in the session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using SuperADMINISTRADOR.Core;
using System.Data;
using Ionic.Zip;
using log4net;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.Security;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Data.SqlClient;
using SuperADMINISTRADOR.Validation;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;
using VelleLio.CFD;
using NHibernate;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ProduccionController : SuperAdminController
    {
        #region Carga Masiva
        #region INDICADORES

        /// <summary>
        /// Deserializes the posted JSON into an IndicadorAnualCapturaManual and links it to the
        /// operation indicator named by idIndicador. It then saves it and echoes the same instance
        /// back as JSON. Whatever indicator the JSON carried is discarded, because a fresh
        /// IndicadordeOperacion holding only the id replaces it.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarIndicador(string indicadorAnual, int idIndicador)
        {
            SessionManager sessionManager = new SessionManager();

            IApplicationContext contexto = ContextRegistry.GetContext();

            IServiciosIndicadorAnualCapturaManual servicioIndicadorAnual = (IServiciosIndicadorAnualCapturaManual)contexto.GetObject("ServiciosIndicadorAnualCapturaManual");

            IndicadorAnualCapturaManual indicadorAnualCapturaManual = (IndicadorAnualCapturaManual)JsonManager.ConvertJsonToObject(typeof(IndicadorAnualCapturaManual), indicadorAnual);

            // A new object with only Id set is enough to link the indicator. Any other fields the
            // client sent for it are dropped here.
            indicadorAnualCapturaManual.IndicadordeOperacion = new IndicadordeOperacion();

            indicadorAnualCapturaManual.IndicadordeOperacion.Id = idIndicador;

            servicioIndicadorAnual.Save(indicadorAnualCapturaManual);
            // The object serialized back is the same instance handed to Save, so the client sees
            // it as it stands after saving.
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(indicadorAnualCapturaManual));
        }

        #endregion

        /// <summary>
        /// Turns a comma-separated list of numeric keys, each either single or an "a-b" pair, into
        /// the matching database ids, in the same order and joined the same way. tipo picks the
        /// entity: 1 company, 2 branch, 3 inventory account, 5 entry/exit concept. Unknown keys
        /// become "0". Example with tipo 1, where key 10 is id 3, key 20 is id 7 and key 25 is
        /// missing: "10,20-25" gives "3,7-0". A null or empty rango returns "". Any tipo without a
        /// branch below, including the default 0, gives one empty value per field.
        /// </summary>
        public string ExtraeClaves(string rango, int tipo = 0)
        {
            string Resultado = string.Empty;

            if (rango != null)
            {
                if (rango.Length > 0)
                {
                    IApplicationContext contexto = ContextRegistry.GetContext();
                    IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
                    IServiciosSucursal ServiciosSucursal = (IServiciosSucursal)contexto.GetObject("ServiciosSucursal");
                    IServiciosCuentaInventario ServiciosCuentaInventario = (IServiciosCuentaInventario)contexto.GetObject("ServiciosCuentaInventario");
                    IServiciosArticuloServicio ServiciosArticuloServicio = (IServiciosArticuloServicio)contexto.GetObject("ServiciosArticuloServicio");
                    IServiciosConceptoEntradaSalida ServiciosConceptoEntradaSalida = (IServiciosConceptoEntradaSalida)contexto.GetObject("ServiciosConceptoEntradaSalida");
                    IServiciosLinea ServiciosLinea = (IServiciosLinea)contexto.GetObject("ServiciosLinea");

                    // The first pass fills two parallel lists: Claves holds the key before the
                    // dash and Claves2 the key after it, or "0" when there is no dash.
                    string[] ListaCampos = rango.Split(',');
                    IList<string> Claves = new List<string>();
                    IList<string> Claves2 = new List<string>();
                    string Clave = string.Empty;
                    for (int j = 0; j < ListaCampos.Length; j++)
                    {
                        // With tipo 4 each comma field is replaced by the whole rango, unsplit. No
                        // branch below handles 4, so each field only adds an empty value and a
                        // comma.
                        string[] ListaClaves = { rango };
                        if (tipo != 4)
                        {
                            ListaClaves = ListaCampos.GetValue(j).ToString().Split('-');
                            //Por si ingresan un rango se necesita tomar el primero y el último valor
                        }
                        // Only the first two pieces of a dashed field are read, so "1-2-3" is
                        // handled as "1-2".
                        if (ListaClaves.Length > 1)
                        {
                            Claves.Add(ListaClaves.GetValue(0).ToString());
                            Claves2.Add(ListaClaves.GetValue(1).ToString()); //Guarda el valor despues del guión

                        }
                        else
                        {
                            Claves.Add(ListaClaves.GetValue(0).ToString());
                            // "0" means there is no second key. It is tested below, so a literal
                            // second key of 0 is also treated as absent.
                            Claves2.Add("0");
                        }

                    }

                    // The second pass resolves each key pair through the service that tipo
                    // selects. Each branch follows the same pattern: the first key becomes an id
                    // or "0", and "-" plus the second id is appended only when a second key
                    // exists.
                    Resultado = string.Empty;
                    for (int j = 0; j < Claves.Count; j++)
                    {
                        string Valor = string.Empty;

                        if (tipo == 1) //Empresa
                        {
                            // int.Parse throws a FormatException on a non-numeric key, which ends
                            // the whole call. The lookup runs twice, once to test for null and
                            // once to read Id.
                            if (ServiciosEmpresa.ObtenerEmpresaPorClave(int.Parse(Claves[j].ToString())) != null)
                            {
                                Valor = ServiciosEmpresa.ObtenerEmpresaPorClave(int.Parse(Claves[j].ToString())).Id.ToString();
                            }
                            else {
                                Valor = "0";
                            }

                            // A single key such as "5" yields one id, while "5-8" yields "id-id"
                            // with "0" on either side when that key is not found.
                            if (int.Parse(Claves2[j].ToString()) != 0)
                            {
                                if (ServiciosEmpresa.ObtenerEmpresaPorClave(int.Parse(Claves2[j].ToString())) != null)
                                {
                                    Valor += "-" + ServiciosEmpresa.ObtenerEmpresaPorClave(int.Parse(Claves2[j].ToString())).Id.ToString();
                                }
                                else
                                {
                                    Valor += "-0";
                                }
                            }
                           
                        }

                        // Branches are resolved by the same pattern through
                        // ObtenerSucursalPorClave.
                        if (tipo == 2) //Sucursales
                        {
                            if (ServiciosSucursal.ObtenerSucursalPorClave(int.Parse(Claves[j].ToString())) != null)
                            {
                                Valor = ServiciosSucursal.ObtenerSucursalPorClave(int.Parse(Claves[j].ToString())).Id.ToString();
                            }
                            else {
                                Valor = "0";
                            }

                            if (int.Parse(Claves2[j].ToString()) != 0)
                            {
                                if (ServiciosSucursal.ObtenerSucursalPorClave(int.Parse(Claves2[j].ToString())) != null)
                                {
                                    Valor += "-" + ServiciosSucursal.ObtenerSucursalPorClave(int.Parse(Claves2[j].ToString())).Id.ToString();
                                }
                                else
                                {
                                    Valor += "-0";
                                }
                            }
                            
                        }
                        // Inventory accounts are resolved through
                        // ObtenerCuentaInventariosPorClave.
                        if (tipo == 3) //CuentaInventario
                        {
                            if (ServiciosCuentaInventario.ObtenerCuentaInventariosPorClave(int.Parse(Claves[j].ToString())) != null)
                            {
                                Valor = ServiciosCuentaInventario.ObtenerCuentaInventariosPorClave(int.Parse(Claves[j].ToString())).Id.ToString();
                            }
                            else {
                                Valor = "0";
                            }

                            if (int.Parse(Claves2[j].ToString()) != 0)
                            {
                                if (ServiciosCuentaInventario.ObtenerCuentaInventariosPorClave(int.Parse(Claves2[j].ToString())) != null)
                                {
                                    Valor += "-" + ServiciosCuentaInventario.ObtenerCuentaInventariosPorClave(int.Parse(Claves2[j].ToString())).Id.ToString();
                                }
                                else
                                {
                                    Valor += "-0";
                                }
                            }
                           
                        }
                        // Entry/exit concepts are resolved through ObtenerPorClave.
                        if (tipo == 5) //ConceptoEntradaSalida
                        {
                            if (ServiciosConceptoEntradaSalida.ObtenerPorClave(int.Parse(Claves[j].ToString())) != null)
                            {
                                Valor = ServiciosConceptoEntradaSalida.ObtenerPorClave(int.Parse(Claves[j].ToString())).Id.ToString();
                            }
                            else {
                                Valor = "0";
                            }

                            if (int.Parse(Claves2[j].ToString()) != 0)
                            {
                                if (ServiciosConceptoEntradaSalida.ObtenerPorClave(int.Parse(Claves2[j].ToString())) != null)
                                {
                                    Valor += "-" + ServiciosConceptoEntradaSalida.ObtenerPorClave(int.Parse(Claves2[j].ToString())).Id.ToString();
                                }
                                else
                                {
                                    Valor += "-0";
                                }
                            }
                            
                        }

                        // Every field adds its value and a comma, even an empty one. The single
                        // trailing comma is cut off below.
                        Resultado += Valor + ",";
                    }

                }
            }

            //Borra la última coma de Resultado
            if (Resultado.Length > 0)
            {
                // Drops the last character, which is the trailing comma. For fields "3" and "7-0"
                // the text "3,7-0," becomes "3,7-0".
                Resultado = Resultado.Substring(0, Resultado.Length - 1);
            }

            return Resultado;
        }
        #endregion

        #region Reportes listas de precios
        /// <summary>
        /// Lists unfinished work order detail lines (terminado null or 0) whose next service date
        /// lies no more than the configuration's numeroDias days from today. Past-due dates count
        /// too, because DATEDIFF is then negative. The result is returned as JSON and also stored
        /// in the session with report parameters. where arrives Base64-encoded, and its decoded
        /// text is pasted right after the numeroDias test, so it has to begin with its own "and".
        /// When ordenadoPantalla is false, rows are grouped by service type key before the date.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerOrdenesProximoServicio(string where = "", bool ordenadoPantalla = true)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos Bd = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            IList<OrdeDeTrabajoImprimir> Listado = new List<OrdeDeTrabajoImprimir>();
            if (!string.IsNullOrEmpty(where))
            {
                where = VelleLio.Base.Security.EncryptionHelper.Base64Decode(where);
            }
            // The client name is the alternate address name when the order has one, otherwise the
            // client's own name. The service type comes from a left join, so orders without a type
            // still appear, with an empty type name.
            string Consulta = string.Format(@"
                      select 
                        otd.id, 
                        isnull(dir.nombre, CLI.nombre),
                        otd.fechaSiguienteServicio, 
                        isnull(otd.equipo,''), 
                        isnull(otd.marca,''), 
                        isnull(otd.modelo,''), 
                        isnull(otd.numeroSerie,''),
                        ot.folio,
                        isnull(ts.nombre,'')
                      from tblOrdenesDeTrabajo ot WITH(NOLOCK)
                        inner join tblOrdenesTrabajoDetalle otd WITH(NOLOCK) on otd.idOrdenTrabajo = ot.id
                        inner join tblConfiguracionOrdenTrabajo con WITH(NOLOCK) on con.idEmpresa = ot.idEmpresa 
                        inner join tblClientes cli WITH(NOLOCK) on cli.id = ot.idCliente
                        left join tblTipoServicioOrdenTrabajo ts on ts.id = ot.idTipoServicio
                        left join tblDirecciones dir WITH(NOLOCK) on dir.id = ot.idOtraDireccion
                        where isnull(otd.terminado,0) = 0 and DATEDIFF(day, GETDATE(),otd.fechaSiguienteServicio) <= con.numeroDias {0} order by {1} otd.fechaSiguienteServicio asc", where,ordenadoPantalla ? "" : "ts.clave,");
            // The direct casts expect column 0 as int, column 2 as a non-null datetime and column
            // 7 as bigint. A null next-service date would make the cast throw.
            DataTable Dt = Bd.ObtenerDataTable(sm.cadenaConexion, Consulta);
            foreach (DataRow item in Dt.Rows)
            {
                Listado.Add(new OrdeDeTrabajoImprimir()
                {
                    IdDetalle = (int)item[0],
                    Cliente = new Cliente() { Nombre = item[1].ToString() },
                    FechaSiguienteServicio = (DateTime)item[2],
                    Equipo = item[3].ToString(),
                    Marca = item[4].ToString(),
                    Modelo = item[5].ToString(),
                    Serie = item[6].ToString(),
                    Folio = (long)item[7],
                    TipoServicioNombre = item[8].ToString()
                });
            }
            // Report header for the printed listing. ExtraParams carries the ordering flag as the
            // text "True" or "False".
            ParametrosReporteDTO Parametros = new ParametrosReporteDTO();
            Parametros.Titulo = "PRÓXIMOS SERVICIOS";
            Parametros.Entidad = "OrdenesDeServicios";
            Parametros.Hql = "";
            Parametros.TipoReporte = "true";
            Parametros.NombrePantalla = "";
            Parametros.NumeroCeros = "";
            Parametros.ExtraParams = ordenadoPantalla.ToString();
            // HttpSessionState.Add overwrites an existing key, so each call replaces the listing
            // and parameters left by the previous one.
            this.Session.Add("ImpresionListObject", Listado);
            this.Session.Add("ImpresionParametros", Parametros);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(Listado));
        }
        #endregion

        #region Ajuste con formula
        /// <summary>
        /// Finds a unit production record by company, branch, date and folio. When fecha is empty
        /// the current date and time are used. Otherwise Convert.ToDateTime parses it with the
        /// current culture and throws on text it cannot read. A miss returns a plain message
        /// instead of an object, so the caller has to tell the two apart.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerProduccionUnitariaPorParametros(int IdEmpresa, int idSucursal, string fecha, int folio)
        {
            DateTime FechaConvertida = DateTime.Now;

            if (!string.IsNullOrEmpty(fecha))
            {
                FechaConvertida = Convert.ToDateTime(fecha);
            }

            SessionManager sessionManager = new SessionManager();

            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosProduccionUnitaria servicioProduccion = (IServiciosProduccionUnitaria)contexto.GetObject("ServiciosProduccionUnitaria");

            ProduccionUnitaria Produccion = servicioProduccion.BuscarProduccionUnitariaPorEmpresaSucursal(IdEmpresa, idSucursal, FechaConvertida, folio);

            if (Produccion != null)
            {
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(Produccion));
            }
            else
            {
                return new JsonDataResult("Producción Unitaria no encontrada");
            }
        }

        /// <summary>
        /// Same lookup pattern for a direct/indirect cost movement detail. An empty fecha means
        /// now, and a miss returns a plain text message in place of the JSON object.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerMovimientoCostoIndirectoPorPropiedades(int IdEmpresa, int idSucursal, string fecha, int folio)
        {
            DateTime FechaConvertida = DateTime.Now;

            if (!string.IsNullOrEmpty(fecha))
            {
                FechaConvertida = Convert.ToDateTime(fecha);
            }

            SessionManager sessionManager = new SessionManager();

            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosCostoDirectosIndirectosMovimientoDetalle servicioMovimiento = (IServiciosCostoDirectosIndirectosMovimientoDetalle)contexto.GetObject("ServiciosCostoDirectosIndirectosMovimientoDetalle");

            CostoDirectosIndirectosMovimientoDetalle Movimiento = servicioMovimiento.BuscarMovimientoCostoIndirectoDirectoPorEmpresaSucursal(IdEmpresa, idSucursal, FechaConvertida, folio);

            if (Movimiento != null)
            {
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(Movimiento));
            }
            else
            {
                return new JsonDataResult("Movimiento de Costo Indirecto no encontrado");
            }
        }
        #endregion

        #region Ordenes de servicio
        /// <summary>
        /// Reopens a detail line by setting terminado back to 0 and returns the folio of its parent
        /// order. Both statements go in one batch, and the scalar read comes from the trailing
        /// select, since the update returns no rows. An id that does not parse leaves idDetalle at
        /// 0. This resets only terminado, leaving terminadoEnTablero and the recorded user as they
        /// were.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ActivarDetalleOrdenTrabajo(string id)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos Bd = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            long idDetalle = 0;
            long.TryParse(id, out idDetalle);
            string Resultado = (Bd.ExecuteScalar(this.sm.cadenaConexion, "update tblOrdenesTrabajoDetalle set terminado = 0 where id= "+idDetalle+" \n"+
                                @"select ot.folio from tblOrdenesTrabajoDetalle det inner join tblOrdenesDeTrabajo ot on ot.id = det.idOrdenTrabajo where det.id = " + idDetalle)).ToString();                      
            return new JsonDataResult(Resultado);
        }


        /// <summary>
        /// Closes a detail line: it records the current session user and sets both the board flag
        /// and terminado to 1. After this the line no longer appears in
        /// ObtenerOrdenesProximoServicio, which filters on terminado. The response is always an
        /// empty string.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult TerminarOrdenDeTrabajo(int idDetalle)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos Bd = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            string Resultado = string.Empty;
            Bd.ExecuteNonQuery(this.sm.cadenaConexion, @"update tblOrdenesTrabajoDetalle set idUsuarioTerminoTablero = " + this.sm.idUsuario + ", terminadoEnTablero = 1, terminado = 1 where id = " + idDetalle);
            return new JsonDataResult(Resultado);
        }

        /// <summary>
        /// Builds the verifier report of work orders and returns the printed file's path inside a
        /// hand-built success/failure message. where is used as given, with no Base64 step, and is
        /// appended after "1=1", so it has to begin with "and".
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult VerificadorOrdenesTrabajo(string nombreReporte, string fechaInicioEntrada, string fechaFinEntrada, string fechaInicioEntrega, string fechaFinEntrega, string fechaInicioProximoServicio, string fechaFinPoximoServicio, string where)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos Bd = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            IServiciosOrdenDeTrabajo ServiciosOrdenDeTrabajo = (IServiciosOrdenDeTrabajo)contexto.GetObject("ServiciosOrdenDeTrabajo");
            IList<OrdeDeTrabajoImprimir> Listado = new List<OrdeDeTrabajoImprimir>();
            // Each date range is applied only when both ends are present. Style 112 renders dates
            // as eight-digit year-month-day text, so the bounds must be in that form to compare
            // correctly as strings.
            if (!string.IsNullOrEmpty(fechaInicioEntrada) && !string.IsNullOrEmpty(fechaFinEntrada))
            {
                where += string.Format(" and (convert(varchar, ot.fecha, 112) between '{0}' and '{1}') ", fechaInicioEntrada, fechaFinEntrada);
            }
            if (!string.IsNullOrEmpty(fechaInicioEntrega) && !string.IsNullOrEmpty(fechaFinEntrega))
            {
                where += string.Format(" and (convert(varchar, otd.fechaEntrega, 112) between '{0}' and '{1}') ", fechaInicioEntrega, fechaFinEntrega);
            }
            if (!string.IsNullOrEmpty(fechaInicioProximoServicio) && !string.IsNullOrEmpty(fechaFinPoximoServicio))
            {
                where += string.Format(" and (convert(varchar, otd.fechaSiguienteServicio, 112) between '{0}' and '{1}') ", fechaInicioProximoServicio, fechaFinPoximoServicio);
            }
            // The inner joins on type, technician, company and branch drop any order or line that
            // lacks one of them. Only the alternate address is optional. Column 14 is the number
            // of days from the order date to today.
            string Consulta = string.Format(@"
                                    SELECT 
                                    emp.clave,
                                    emp.nombre,
                                    suc.clave,
                                    suc.nombre,
                                    ot.fecha,
                                    ot.folio,
                                    cli.nombre,
                                    isnull(otd.equipo,''), 
                                    isnull(otd.marca,''),
                                    isnull(otd.modelo,''),
                                    isnull(otd.numeroSerie,''),
                                    isnull(otd.problema,''),
                                    tec.nombre,
                                    isnull(otd.observaciones,''),
                                    DATEDIFF(day, ot.fecha, getdate()),
                                    isnull(otd.ordenesDeServicio,''),
                                    otd.fechaEntrega,
                                    otd.fechaSiguienteServicio,
                                    isnull(dir.nombre,''),
                                    isnull(ts.nombre,'')
                                    from tblOrdenesDeTrabajo ot with(nolock)
                                    inner join tblOrdenesTrabajoDetalle otd with(nolock) on otd.idOrdenTrabajo = ot.id
                                    inner join tblTipoServicioOrdenTrabajo ts with(nolock) on ts.id = ot.idTipoServicio
                                    inner join tblClientes cli with(nolock) on cli.id = ot.idCliente
                                    inner join tblTecnicos tec with(nolock) on tec.id = otd.idTecnico
                                    inner join tblEmpresas emp with(nolock) on emp.id = ot.idEmpresa
                                    inner join tblSucursales suc with(nolock) on suc.id = ot.idSucursal
                                    left join tblDirecciones dir on dir.id = ot.idOtraDireccion
                                    where 1=1 {0}
                                    order by suc.id, ot.fecha, ot.folio asc ", where);

            // A null table is skipped, so the report is then printed from an empty list.
            DataTable Dt = Bd.ObtenerDataTable(sm.cadenaConexion, Consulta);
            if (Dt != null)
            {
                // One timestamp is taken before the loop so every row carries the same print time.
                DateTime fechaImpresion = DateTime.Now;
                foreach (DataRow item in Dt.Rows)
                {
                    // The client name prefers the alternate address name (column 18) when it is
                    // non-empty, otherwise the client's name (column 6). Delivery and next-service
                    // dates stay null when the database value is DBNull.
                    Listado.Add(new OrdeDeTrabajoImprimir()
                    {
                        FechaImpresion = fechaImpresion,
                        NombreReporte = nombreReporte,
                        EmpresaClave = item[0].ToString(),
                        EmpresaNombre = item[1].ToString(),
                        SucursalClave = item[2].ToString(),
                        SucursalNombre = item[3].ToString(),
                        Fecha = (DateTime)item[4],
                        Folio = (long)item[5],
                        Cliente = new Cliente() { Nombre = item[18].ToString() == "" ? item[6].ToString() : item[18].ToString() },
                        Equipo = item[7].ToString(),
                        Marca = item[8].ToString(),
                        Modelo = item[9].ToString(),
                        Serie = item[10].ToString(),
                        Problema = item[11].ToString(),
                        TecnicoNombre = item[12].ToString(),
                        Observaciones = item[13].ToString(),
                        Dias = (int)item[14],
                        OrdenServicio = item[15].ToString(),
                        FechaEntrega = (item[16] != DBNull.Value ? (DateTime?)item[16] : null),
                        FechaSiguienteServicio = (item[17] != DBNull.Value ? (DateTime?)item[17] : null),
                        TipoServicioNombre = item[19].ToString()
                    });
                }
            }
            // Only printing is inside the try. Exceptions from the query or the row mapping above
            // propagate out of the action.
            try
            {
                string ubicacionArchivo = ServiciosOrdenDeTrabajo.ImprimirVerificador(Listado);
                // Backslashes in the returned path become forward slashes before it goes into the
                // message.
                return new JsonDataResult("{success:true, message:'" + ubicacionArchivo.Replace('\\', '/') + "'}");
            }
            catch (Exception Error)
            {
                // On a print failure the open NHibernate transaction on the current database is
                // rolled back. The error is then logged under a logger named after the request
                // URL, and its message is returned with success false.
                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                var Logger = LogManager.GetLogger(this.HttpContext.Request.Url.ToString());
                Logger.Error("Error imprimir orden de trabajo: " + Error.Message);
                return new JsonDataResult("{success:false, message:'" + Error.Message + "'}");
            }
        }

        /// <summary>
        /// Stores the work order configuration as a single record. If FindAll returns none, a new
        /// one is created from the arguments. Otherwise only the first record returned is
        /// overwritten field by field and updated, and any other records stay untouched.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarConfiguracionOrdenTrabajo(string formato, int dias, string copias, int meses, string formatoVerificador, int idEmpresa, int idSucursal, int idComprobante, string serie, string nombreArticulo, int idEmpresa2, int idSucursal2, int idComprobante2, string serie2)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosConfiguracionOrdenTrabajo ServiciosConfiguracionOrdenTrabajo = (IServiciosConfiguracionOrdenTrabajo)contexto.GetObject("ServiciosConfiguracionOrdenTrabajo");
            IList<ConfiguracionOrdenTrabajo> Configuraciones = ServiciosConfiguracionOrdenTrabajo.FindAll();
            if (Configuraciones.Count == 0) {
                //Crea una configuración
                ServiciosConfiguracionOrdenTrabajo.Save(new ConfiguracionOrdenTrabajo() {
                    Copias = copias,
                    NombreFormato = formato,
                    NumeroDias = dias,
                    Meses = meses,
                    NombreFormatoVerificador = formatoVerificador,
                    IdEmpresa = idEmpresa,
                    IdSucursal = idSucursal,
                    TipoComprobante = idComprobante,
                    Serie = serie,
                    NombreArticulo = nombreArticulo,
                    IdEmpresa2 = idEmpresa2,
                    IdSucursal2 = idSucursal2,
                    TipoComprobante2 = idComprobante2,
                    Serie2 = serie2
                });
            }else{
                 //Guarda configuración
                Configuraciones[0].Copias = copias;
                Configuraciones[0].NombreFormato = formato;
                Configuraciones[0].NumeroDias = dias;
                Configuraciones[0].Meses = meses;
                Configuraciones[0].NombreFormatoVerificador = formatoVerificador;
                Configuraciones[0].IdEmpresa = idEmpresa;
                Configuraciones[0].IdSucursal = idSucursal;
                Configuraciones[0].TipoComprobante = idComprobante;
                Configuraciones[0].Serie = serie;
                Configuraciones[0].IdEmpresa2 = idEmpresa2;
                Configuraciones[0].IdSucursal2 = idSucursal2;
                Configuraciones[0].TipoComprobante2 = idComprobante2;
                Configuraciones[0].Serie2 = serie2;
                Configuraciones[0].NombreArticulo = nombreArticulo;
                // Update is called on the same instance read from FindAll, after every field has
                // been assigned from the arguments.
                ServiciosConfiguracionOrdenTrabajo.Update(Configuraciones[0]);
            }
            return new JsonDataResult("");
        }

        /// <summary>
        /// Returns the first configuration record as JSON, or an empty string when none exists yet.
        /// The client has to handle both shapes.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerConfiguracionOrdenTrabajo()
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosConfiguracionOrdenTrabajo ServiciosConfiguracionOrdenTrabajo = (IServiciosConfiguracionOrdenTrabajo)contexto.GetObject("ServiciosConfiguracionOrdenTrabajo");
            IList<ConfiguracionOrdenTrabajo> Configuraciones = ServiciosConfiguracionOrdenTrabajo.FindAll();
            if (Configuraciones.Count == 0)
            {
                return new JsonDataResult("");
            }
            else
            {
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(Configuraciones[0]));
            }
        }

        /// <summary>
        /// Wraps each print format name in a ConsultaGenerica whose Id and Clave are its 1-based
        /// position in the list.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerFormatoImpresion()
        {
            IList<ConsultaGenerica> Lista = new List<ConsultaGenerica>(); ;
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosOrdenDeTrabajo ServiciosOrdenDeTrabajo = (IServiciosOrdenDeTrabajo)contexto.GetObject("ServiciosOrdenDeTrabajo");
            IList<string> TodosLosReportes = ServiciosOrdenDeTrabajo.ObtenerFormatoImpresion();
            foreach (string Reporte in TodosLosReportes)
            {
                ConsultaGenerica Consulta = new ConsultaGenerica();
                // IndexOf returns the first match, so a repeated name gets the id of its first
                // copy. For example ["A","B","A"] gives ids 1, 2, 1.
                int indice = (TodosLosReportes.IndexOf(Reporte)+1);
                Consulta.Clave = indice.ToString();
                Consulta.ClaveNombre = Reporte;
                Consulta.EstaBaja = false;
                Consulta.Id = indice;
                Consulta.Nombre = Reporte;
                Lista.Add(Consulta);
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(Lista.Cast<ConsultaGenerica>().ToList()));
        }

        /// <summary>
        /// Finds a work order by company, branch, folio and client. A miss comes back as an empty
        /// string and a hit as the order's JSON.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarOrdenTrabajo(int idEmpresa, int idSucursal, long folio,int idCliente)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosOrdenDeTrabajo ServiciosOrdenDeTrabajo = (IServiciosOrdenDeTrabajo)contexto.GetObject("ServiciosOrdenDeTrabajo");
            OrdenDeTrabajo Orden = ServiciosOrdenDeTrabajo.BuscarOrdenTrabajo(idEmpresa, idSucursal, folio, idCliente);
            return new JsonDataResult(Orden == null ? "" : JsonManager.ConvertObjectToJSON(Orden));
        }
        #endregion
    }
}
