/*
 * Builds an aging balance for receivables or, when tipo is 2, for payables from a pipe-delimited
 * parameter string, then either emails it customer by customer or stores it for printing and
 * returns it as JSON. The action reads positional options and lets ConstruccionParaConsultaSaldo
 * produce the filter, paging flag and grouping expressions. It turns those expressions into the
 * numeric grouping codes that ObtenerSaldo on the CXC or CXP movement service takes. In the mail
 * path, each customer gets its own query, a file rendered by visualizador and a message to the
 * customer's contact addresses. In the screen path, results go into the session entries
 * "ImpresionParametros", "ImpresionListObject" and "ImpresionObjetos", and the receivables detail
 * is also written as an .xls workbook under the application folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Mvc;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CuentasPorCobrarController : SuperAdminController
    {
        /// <summary>
        /// Single action behind both report paths. tipo 2 selects payables and any other value
        /// selects receivables. correo chooses between mailing per customer and the screen/print
        /// result. clientes is a comma list of customer keys that only the mail path reads.
        /// ActualizarTC makes the receivables query return just the joined internal row ids.
        /// ClaveEmpresa is passed to int.Parse in the mail path, so there it must be numeric.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult GuardarParametrosSaldosCXCSL(string parametrosSL, int tipo = 1, bool correo = false, string clientes = "", string ClaveEmpresa = "", string ClaveSucursal = "", bool UsaFechaActual = false, bool usarFechaFacturaProveedor = false, bool ActualizarTC = false, bool mostrarColumnas = false, bool mostrarNombreClienteDetalle = false)
        {
            // Print data for visualizador in the mail path; each receivables pass replaces it with
            // that customer's rows.
            IList<object> dataSourseImpresion = new List<object>();
            string clienteFiltro = "";
            // Services are fetched by object name from the Spring.NET application context and cast
            // to their interfaces; the same context is reused for every lookup below.
            var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            var serviciosCliente = (IServiciosCliente)ctx.GetObject("ServiciosCliente");

            // The positions of this array must stay in step with whatever builds parametrosSL.
            // Most paths read positions 0 to 16 without a length check, so a shorter string makes
            // indexing throw.
            string[] parametros = parametrosSL.Split('|');
            IList<CorreoEnviadoSaldo> correosEnviados = new List<CorreoEnviadoSaldo>();
            // From position 23 on, each option is read only when the array is long enough and
            // otherwise gets a default. For example, with 24 items position 23 is parsed, and 24
            // and later fall back to false, 0 or "". Position 28 is not read here.
            int esVistaNormalseleccionadaFCYC = parametros.Count() < 24 ? 0 : int.Parse(parametros.GetValue(23).ToString());
            string[] claves = clientes.Split(',');
            List<int> idsClientes = new List<int>();
            // The && short-circuits, so bool.Parse on position 24 runs only when that item exists.
            bool mostrarRefsCXC_CXP = (parametros.Count() > 24) && bool.Parse(parametros[24]);
            bool esConsigna = (parametros.Count() > 25) ? bool.Parse(parametros[25]) : false;
            bool usaFechaActual = (parametros.Count() > 26) ? bool.Parse(parametros[26]) : false;
            // An empty minimum amount becomes "0" before conversion, and an absent one gives 0
            // directly, so only a non-empty non-numeric value throws.
            decimal importeMinimoAut = (parametros.Count() > 27) ? Convert.ToDecimal(String.IsNullOrEmpty(parametros[27]) ? "0" : parametros[27]) : 0;
            bool mostrarSaldosFavor = (parametros.Count() > 29) ? bool.Parse(parametros[29]) : false;
            bool mostrarColumnasTablaDinamica = (parametros.Count() > 30) ? bool.Parse(parametros[30]) : false;
            bool consolidarLugaresFacturacion = (parametros.Count() > 31) ? bool.Parse(parametros[31]) : false;
            bool mostrarColumnaCartera = (parametros.Count() > 32) ? bool.Parse(parametros[32]) : false;
            bool agruparEsSaldo = (parametros.Count() > 33) ? bool.Parse(parametros[33]) : false;
            bool mostrarColumnaSaldoInicial = (parametros.Count() > 34) ? bool.Parse(parametros[34]) : false;
            bool mostrarColumnaAdicional = (parametros.Count() > 35) ? bool.Parse(parametros[35]) : false;
            string clave = (parametros.Count() > 36) ? parametros[36].ToString() : "";
            int tipoFactura = (parametros.Count() > 37) ? int.Parse(parametros[37]) : 0;
            string footer = (parametros.Count() > 38) ? parametros[38] : "";
            string textoDeta = (parametros.Count() > 39) ? parametros[39] : "";
            int empresaSelecc = (parametros.Count() > 40) ? int.Parse(parametros[40]) : 0;
            int sucursalSelecc = (parametros.Count() > 41) ? int.Parse(parametros[41]) : 0;

            // A non-empty detail text forces saldo grouping. It also overwrites position 33 in the
            // array that ConstruccionParaConsultaSaldo receives later, so the helper sees the same
            // choice. textoDeta can only be non-empty when the array has at least 40 items, so
            // index 33 always exists here.
            if (!string.IsNullOrEmpty(textoDeta))
            {
                parametros[33] = "true";
                agruparEsSaldo = true;
            }
            // Mail path: one query, one rendered file and one message per customer. Any failure
            // ends the request early with an "ERROR|" text.
            if (correo)
            {
                // Customers with a balance are looked up only for receivables with no explicit
                // list, using position 11 and the date text at position 0.
                if (tipo == 1)
                {
                    if (clientes == "")
                    {
                        idsClientes = serviciosCliente.ObtenerIdClientesConSaldo(parametros[11].ToString(), true, parametros.GetValue(0).ToString());
                    }
                    // Joins the ids into an IN filter; ids 5 and 9 give " and (det.Cliente.Id in
                    // (5,9))".
                    if (idsClientes.Count > 0)
                    {
                        var ids = String.Join(",", idsClientes.ToArray());
                        clienteFiltro = " and (det.Cliente.Id in (" + ids + "))";
                    }
                }

                var serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
                var servicioSucursal = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
                var serviciosConfiguracionGlobal = (IServiciosConfiguracionGlobal)ctx.GetObject("ServiciosConfiguracionGlobal");

                // Resolves the internal company id from the numeric key; a non-numeric
                // ClaveEmpresa throws FormatException before any mail is sent.
                int idEmpresa = serviciosEmpresa.ObtenerIdEmpresaPorClave(int.Parse(ClaveEmpresa));
                string mensaje = "", mensajeSubject = "";
                // The body and subject come from the global configuration entries
                // "DiversosSaldoCXCHTML" and "DiversosSaldoCXCANombreDe". When an entry is
                // missing, its text stays empty.
                var htmlBody = serviciosConfiguracionGlobal.ObtenerDiversos(new string[] { "Campo" }, new object[] { "DiversosSaldoCXCHTML" });
                var subject = serviciosConfiguracionGlobal.ObtenerDiversos(new string[] { "Campo" }, new object[] { "DiversosSaldoCXCANombreDe" });

                if (htmlBody != null)
                {
                    mensaje = htmlBody.Valor;
                    // A stored body containing a "<section" tag, matched case-insensitively
                    // through ToLower, is treated as XAML and converted to HTML before use.
                    if (mensaje.ToLower().Contains("<section"))
                    {
                        mensaje = VelleLio.Base.Utils.Tools.ConvertXAMLToHTML(mensaje);
                    }
                }
                if (subject != null)
                {
                    mensajeSubject = subject.Valor;
                }
                // One pass per customer. With no clientes, the pass count is the number of
                // looked-up ids; otherwise it is the number of comma items, so "12,15" gives two
                // passes with keys "12" and "15". When tipo is not 1 and clientes is empty,
                // idsClientes stays empty, no pass runs and the method returns an empty list at
                // the end.
                for (int i = 0; i < (clientes == "" ? idsClientes.Count : claves.Length); i++)
                {
                    ParametrosReporteDTO parametrosReporte;
                    bool ordenarPorEmpresaSucursal;
                    string consultaWhere;
                    bool paginar;
                    string[] arregString;
                    bool esFiltroGeneral;
                    bool parametrosTiempo;
                    int consNumero;
                    string alias;
                    string tabla;
                    // In the lookup case the value handed on is the internal id; otherwise it is
                    // the customer key typed by the caller.
                    string claveCliente = clientes == "" ? idsClientes[i].ToString() : claves[i];
                    // ConstruccionParaConsultaSaldo assigns every out value: report parameters,
                    // where clause, paging and filter flags, grouping expressions in arregString,
                    // and the alias and tabla names that the comparisons below are built from.
                    ConstruccionParaConsultaSaldo(tipo, serviciosCliente, parametros, out parametrosReporte, out ordenarPorEmpresaSucursal, out consultaWhere, out paginar, out arregString, out esFiltroGeneral, out parametrosTiempo, out consNumero, out alias, out tabla, claveCliente, correo, clientes == "", false);
                    // Position 6 is split on commas into consolidation expressions, while position
                    // 7 is kept whole as a single element.
                    string[] arrConsolidacionLP = parametros.GetValue(6).ToString().Split(',');
                    string[] arrGrupoTipoTransaccion = new string[] { parametros.GetValue(7).ToString() };
                    int agruparPor = 0;
                    int ivaTraslados1 = 0;
                    int mostrarSaldoAfavorDepositos = 0;
                    // Maps a single grouping expression to a numeric code. If tabla were
                    // "Cliente", "det.Cliente.Clave" gives 1, "det.Cliente.Nombre" gives 3 and
                    // "det.Cliente.Grupo.Tipo.Clave,det.Cliente.Clave" gives 4. An empty string
                    // gives 2 and the literal "6" gives 6. "ninguno" or any other text leaves 0.
                    if (arregString.Length == 1)
                    {
                        if (arregString[0] != "ninguno")
                        {
                            if (arregString[0] == "det." + tabla + ".Clave")
                            {
                                agruparPor = 1;
                            }
                            else if (arregString[0] == "")
                            {
                                agruparPor = 2;
                            }
                            else if (arregString[0] == "det." + tabla + ".Nombre")
                            {
                                agruparPor = 3;
                            }
                            else if (arregString[0] == "det." + tabla + ".Grupo.Tipo.Clave,det." + tabla + ".Clave")
                            {
                                agruparPor = 4;
                            }
                            else if (arregString[0] == "det." + tabla + ".Grupo.Tipo.Clave,det." + tabla + ".Nombre")
                            {
                                agruparPor = 5;
                            }
                            else if (arregString[0] == "6")
                            {
                                agruparPor = 6;
                            }
                        }
                    }
                    // Assigns the same group-type codes 4 and 5 when the expressions arrive as two
                    // separate items instead of one comma-joined string.
                    if (arregString.Length == 2)
                    {
                        if (arregString[0] == "det." + tabla + ".Grupo.Tipo.Clave" && arregString[1] == "det." + tabla + ".Clave")
                        {
                            agruparPor = 4;
                        }
                        else if (arregString[0] == "det." + tabla + ".Grupo.Tipo.Clave" && arregString[1] == "det." + tabla + ".Nombre")
                        {
                            agruparPor = 5;
                        }
                    }
                    // Consolidation code: 1 for the alias key and 2 for the assigned seller key;
                    // anything else keeps 0. The currency code 3 is recognised only in the screen
                    // path.
                    if (arrConsolidacionLP.Length == 1)
                    {
                        if (arrConsolidacionLP[0] != "ninguno")
                        {
                            if (arrConsolidacionLP[0] == "det." + alias + ".Clave")
                            {
                                ivaTraslados1 = 1;
                            }
                            if (arrConsolidacionLP[0] == "det." + tabla + ".VendedorAsignado.Clave")
                            {
                                ivaTraslados1 = 2;
                            }
                        }
                    }
                    // The array is built with exactly one element, so this block always runs. The
                    // company-plus-branch expression gives 1, "3" gives 3, and any other text
                    // keeps 0.
                    if (arrGrupoTipoTransaccion.Length == 1)
                    {
                        mostrarSaldoAfavorDepositos = arrGrupoTipoTransaccion[0] == "det.MovimientoCXC.Empresa.Clave,det.MovimientoCXC.Sucursal.Clave" ? 1 : mostrarSaldoAfavorDepositos;
                        mostrarSaldoAfavorDepositos = arrGrupoTipoTransaccion[0] == "3" ? 3 : mostrarSaldoAfavorDepositos;
                    }
                    var Servicio = (IServiciosMovimientoCXC)ctx.GetObject("ServiciosMovimientoCXC");
                    var ServicioMovCXP = (IServiciosMovimientoCXP)ctx.GetObject("ServiciosMovimientoCXP");
                    var servicioSucursalFacturacion = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
                    int sucursal = 0;
                    int sucursalFacturacion = 0;

                    // Branch and billing branch come from positions 15 and 16; an empty item means
                    // 0 and a non-numeric one throws.
                    if (!string.IsNullOrEmpty(parametros.GetValue(15).ToString()))
                    {
                        sucursal = int.Parse(parametros.GetValue(15).ToString());
                    }
                    if (!string.IsNullOrEmpty(parametros.GetValue(16).ToString()))
                    {
                        sucursalFacturacion = int.Parse(parametros.GetValue(16).ToString());
                    }
                    IList<AnalisisSaldoDTO> listado = new List<AnalisisSaldoDTO>();
                    IList<AnalisisSaldoCXPDTO> AnalisisSaldoCXP = new List<AnalisisSaldoCXPDTO>();
                    if (tipo == 2)
                    {
                        // This payables call passes paginar but fixed defaults for the optional
                        // flags, unlike the screen path, which forwards them.
                        AnalisisSaldoCXP = ServicioMovCXP.ObtenerSaldo(consultaWhere, Convert.ToBoolean(parametros.GetValue(1)), Convert.ToBoolean(parametros.GetValue(2)), parametros.GetValue(0).ToString(), agruparPor, ivaTraslados1, mostrarSaldoAfavorDepositos, sucursal, sucursalFacturacion, paginar, esFiltroGeneral, false, 0, false, false, consolidarLugaresFacturacion, mostrarColumnaCartera, false, 1);
                        if (ordenarPorEmpresaSucursal)
                        {
                            AnalisisSaldoCXP = AnalisisSaldoCXP.OrderBy(P => P.EmpresaClave).ThenBy(P => P.SucursalClave).ToList();
                            AnalisisSaldoCXP.GroupBy(P => P.EmpresaClave);
                            AnalisisSaldoCXP.GroupBy(P => P.SucursalClave);
                        }
                        // When the main query is paginated, a second query with paging and the
                        // general filter turned off fills the print collection with all rows.
                        // Session.Add replaces any existing entry of the same name, so each pass
                        // overwrites the previous one.
                        if (paginar)
                        {
                            Session.Add("ImpresionObjetos", ServicioMovCXP.ObtenerSaldo(consultaWhere, Convert.ToBoolean(parametros.GetValue(1)), Convert.ToBoolean(parametros.GetValue(2)), parametros.GetValue(0).ToString(), agruparPor, ivaTraslados1, mostrarSaldoAfavorDepositos, sucursal, sucursalFacturacion, false, false, false, 0, false, false, consolidarLugaresFacturacion, mostrarColumnaCartera, false, 1).Cast<object>().ToList());
                        }
                        else
                        {
                            Session.Add("ImpresionObjetos", AnalisisSaldoCXP.Cast<object>().ToList());
                        }
                    }
                    else
                    {
                        listado = Servicio.ObtenerSaldo(consultaWhere, Convert.ToBoolean(parametros.GetValue(1)), Convert.ToBoolean(parametros.GetValue(2)), parametros.GetValue(0).ToString(), agruparPor, ivaTraslados1, mostrarSaldoAfavorDepositos, sucursal, sucursalFacturacion, paginar, esFiltroGeneral, consNumero, parametrosTiempo, 1, false, false, false, 0, false, agruparEsSaldo, false, false, "", 0, empresaSelecc, sucursalSelecc);
                        if (ordenarPorEmpresaSucursal)
                        {
                            listado = listado.OrderBy(P => P.EmpresaClave).ThenBy(P => P.SucursalClave).ToList();
                            listado.GroupBy(P => P.EmpresaClave);
                            listado.GroupBy(P => P.SucursalClave);
                        }
                        // The full unpaged re-query runs only when paging is on and position 13 is
                        // true; otherwise the printed data is the list just fetched.
                        if (paginar && bool.Parse(parametros.GetValue(13).ToString()))
                        {
                            dataSourseImpresion = Servicio.ObtenerSaldo(consultaWhere, Convert.ToBoolean(parametros.GetValue(1)), Convert.ToBoolean(parametros.GetValue(2)), parametros.GetValue(0).ToString(), agruparPor, ivaTraslados1, mostrarSaldoAfavorDepositos, sucursal, sucursalFacturacion, false, false, consNumero, false, 1, false, false, false, 0, false, false, false, false, "", 0, 0, 0).Cast<object>().ToList();
                        }
                        else
                        {
                            dataSourseImpresion = listado.Cast<object>().ToList();
                        }
                    }
                    string ids = "";
                    // With ActualizarTC and at least one row, the internal ids are joined and the
                    // trailing comma is dropped: ids 3 and 7 give "3,7," and then "3,7". Returning
                    // here ends the request before any file or mail is produced. Only the
                    // receivables branch fills listado, so with tipo 2 this never returns.
                    if (ActualizarTC)
                    {
                        if (listado.Count > 0)
                        {
                            foreach (AnalisisSaldoDTO item in listado)
                            {
                                ids += item.IdInterno + ",";
                            }
                            ids = ids.Substring(0, ids.Length - 1);
                            return new VelleLio.Base.View.JsonDataResult(ids);
                        }
                    }
                    // The string returned by visualizador is used as the attachment for
                    // EnviarCorreo and is recorded with the addresses in correosEnviados.
                    string file = visualizador(parametrosReporte, dataSourseImpresion, textoDeta);
                    var pathSettings = (VelleLio.Base.Handlers.PathSettings)System.Configuration.ConfigurationManager.GetSection("pathSettings");
                    ConfiguracionController ConfiguracionController = new ConfiguracionController();
                    VelleLio.Base.View.SessionManager sessionManager = new VelleLio.Base.View.SessionManager();
                    // The sender company and branch come from the current session manager, not
                    // from the request parameters.
                    int empresa = Convert.ToInt32(sessionManager.idEmpresa.ToString());
                    int sucursalCorreos = Convert.ToInt32(sessionManager.idSucursal.ToString());
                    int sucursalSeleccionada = servicioSucursalFacturacion.ObtenerClaveSucursal(sucursalCorreos);
                    // The ClaveSucursal argument is replaced by the key of the session's branch,
                    // so the customer lookup below uses the logged-in branch whatever the caller
                    // sent.
                    ClaveSucursal = sucursalSeleccionada.ToString();
                    int clienteSel = 0;
                    if (clientes != "")
                    {
                        // An explicit key is resolved to an internal customer id within the given
                        // company and that branch. In the lookup case, the id from idsClientes is
                        // used as is.
                        clienteSel = serviciosCliente.ObtenerIdClientePorClaveEmpresaSucursal(int.Parse(claves[i]), int.Parse(ClaveEmpresa), int.Parse(ClaveSucursal));
                    }
                    else
                    {
                        clienteSel = idsClientes[i];
                    }
                    // The pair is recorded before sending, so the returned list covers every
                    // customer that reached this point.
                    var correostring = serviciosCliente.ObtenerCuentasCorreoContactosClienteSQL(clienteSel, true);
                    correosEnviados.Add(new CorreoEnviadoSaldo()
                    {
                        Correo = correostring,
                        Archivo = file
                    });
                    try
                    {
                        // A customer without any contact address stops the whole loop with an
                        // error text. Customers handled in earlier passes have already been
                        // mailed, and the same holds when an exception is caught below.
                        if (!string.IsNullOrEmpty(correostring))
                        {
                            ConfiguracionController.EnviarCorreo(correostring, "Antiguedad de Saldo", mensaje, file, empresa, sucursalCorreos, mensajeSubject, true, false, 0, empresa, sucursalCorreos, true, false, "", "", 0);
                        }
                        else
                        {
                            return new VelleLio.Base.View.JsonDataResult("ERROR|No hay un correo registrado para ese Cliente, vreifique.");
                        }
                    }
                    catch (Exception ex)
                    {
                        return new VelleLio.Base.View.JsonDataResult("ERROR|" + ex.Message);
                    }
                }
            }
            else
            {
                // Screen path: a single query with no customer key, where the helper also receives
                // mostrarColumnasTablaDinamica.
                ParametrosReporteDTO parametrosReporte;
                bool ordenarPorEmpresaSucursal;
                string consultaWhere;
                bool paginar;
                string[] arregString;
                bool esFiltroGeneral;
                bool parametrosTiempo;
                int consNumero;
                string alias;
                string tabla;
                // Unlike the mail path, the correo flag and the empty-client flag are both passed
                // as false here.
                ConstruccionParaConsultaSaldo(tipo, serviciosCliente, parametros, out parametrosReporte, out ordenarPorEmpresaSucursal, out consultaWhere, out paginar, out arregString, out esFiltroGeneral, out parametrosTiempo, out consNumero, out alias, out tabla, "", false, false, mostrarColumnasTablaDinamica);
                string[] arrConsolidacionLP = parametros.GetValue(6).ToString().Split(',');
                string[] arrGrupoTipoTransaccion = new string[] { parametros.GetValue(7).ToString() };
                int agruparPor = 0;
                int ivaTraslados1 = 0;
                int mostrarSaldoAfavorDepositos = 0;
                if (arregString.Length == 1)
                {
                    if (arregString[0] != "ninguno")
                    {
                        if (arregString[0] == "det." + tabla + ".Clave")
                        {
                            agruparPor = 1;
                        }
                        else if (arregString[0] == "")
                        {
                            agruparPor = 2;
                        }
                        else if (arregString[0] == "det." + tabla + ".Nombre")
                        {
                            agruparPor = 3;
                        }
                        else if (arregString[0] == "det." + tabla + ".Grupo.Tipo.Clave,det." + tabla + ".Clave")
                        {
                            agruparPor = 4;
                        }
                        else if (arregString[0] == "det." + tabla + ".Grupo.Tipo.Clave,det." + tabla + ".Nombre")
                        {
                            agruparPor = 5;
                        }
                        else if (arregString[0] == "6")
                        {
                            agruparPor = 6;
                        }
                    }
                }
                if (arregString.Length == 2)
                {
                    if (arregString[0] == "det." + tabla + ".Grupo.Tipo.Clave" && arregString[1] == "det." + tabla + ".Clave")
                    {
                        agruparPor = 4;
                    }
                    else if (arregString[0] == "det." + tabla + ".Grupo.Tipo.Clave" && arregString[1] == "det." + tabla + ".Nombre")
                    {
                        agruparPor = 5;
                    }
                    else if (arregString[0] == "det.Cliente.Clave" && arregString[1] == "con.Clave")
                    {
                        agruparPor = 9;
                    }
                }
                if (arrConsolidacionLP.Length == 1)
                {
                    if (arrConsolidacionLP[0] != "ninguno")
                    {
                        if (arrConsolidacionLP[0] == "det." + alias + ".Clave")
                        {
                            ivaTraslados1 = 1;
                        }
                        if (arrConsolidacionLP[0] == "det." + tabla + ".VendedorAsignado.Clave")
                        {
                            ivaTraslados1 = 2;
                        }
                        // Code 3 for grouping by currency exists only in this path.
                        if (arrConsolidacionLP[0] == "det.Moneda.Clave")
                        {
                            ivaTraslados1 = 3;
                        }
                    }
                }
                if (arrGrupoTipoTransaccion.Length == 1)
                {
                    mostrarSaldoAfavorDepositos = arrGrupoTipoTransaccion[0] == "det.MovimientoCXC.Empresa.Clave,det.MovimientoCXC.Sucursal.Clave" ? 1 : mostrarSaldoAfavorDepositos;
                    mostrarSaldoAfavorDepositos = arrGrupoTipoTransaccion[0] == "3" ? 3 : mostrarSaldoAfavorDepositos;
                }

                var Servicio = (IServiciosMovimientoCXC)ctx.GetObject("ServiciosMovimientoCXC");
                var ServicioMovCXP = (IServiciosMovimientoCXP)ctx.GetObject("ServiciosMovimientoCXP");
                IList<AnalisisSaldoDTO> listado = new List<AnalisisSaldoDTO>();
                IList<AnalisisSaldoCXPDTO> AnalisisSaldoCXP = new List<AnalisisSaldoCXPDTO>();
                int sucursal = 0;
                int sucursalFacturacion = 0;
                if (!string.IsNullOrEmpty(parametros.GetValue(15).ToString()))
                {
                    sucursal = int.Parse(parametros.GetValue(15).ToString());
                }
                if (!string.IsNullOrEmpty(parametros.GetValue(16).ToString()))
                {
                    sucursalFacturacion = int.Parse(parametros.GetValue(16).ToString());
                }
                if (tipo == 2)
                {
                    // The payables query gets both usaFechaActual from position 26 and the
                    // UsaFechaActual argument. They are independent values, and only the argument
                    // controls the filtering below.
                    AnalisisSaldoCXP = ServicioMovCXP.ObtenerSaldo(consultaWhere, Convert.ToBoolean(parametros.GetValue(1)), Convert.ToBoolean(parametros.GetValue(2)), parametros.GetValue(0).ToString(), agruparPor, ivaTraslados1, mostrarSaldoAfavorDepositos, sucursal, sucursalFacturacion, paginar, esFiltroGeneral, usaFechaActual, importeMinimoAut, UsaFechaActual, usarFechaFacturaProveedor, consolidarLugaresFacturacion, mostrarColumnaCartera, false, 1);
                    // Drops rows whose to-become-due date is later than the date at position 0,
                    // which must then parse with DateTime.Parse. Rows are collected first and
                    // removed afterwards, because removing inside the foreach would break the
                    // enumeration. A row without that date compares false and is kept.
                    if (UsaFechaActual)
                    {
                        IList<AnalisisSaldoCXPDTO> AnalisisSaldoCXPBorrar = new List<AnalisisSaldoCXPDTO>();
                        foreach (var item in AnalisisSaldoCXP)
                        {
                            if (item.FechaVencimientoVencer > DateTime.Parse(parametros[0])) AnalisisSaldoCXPBorrar.Add(item);
                        }
                        foreach (var item in AnalisisSaldoCXPBorrar)
                        {
                            AnalisisSaldoCXP.Remove(item);
                        }
                    }
                    if (ordenarPorEmpresaSucursal)
                    {
                        AnalisisSaldoCXP = AnalisisSaldoCXP.OrderBy(P => P.EmpresaClave).ThenBy(P => P.SucursalClave).ToList();
                        AnalisisSaldoCXP.GroupBy(P => P.EmpresaClave);
                        AnalisisSaldoCXP.GroupBy(P => P.SucursalClave);
                    }
                    // A report kind of 3 at position 4 switches the report name to "DIFERENCIA";
                    // other values keep the name set by the helper.
                    if (Convert.ToInt32(parametros.GetValue(4)) == 3)
                    {
                        parametrosReporte.Reporte = "DIFERENCIA";
                    }
                    // The parameters and the filtered list are stored for printing.
                    // ImpresionObjetos follows the same unpaged re-query rule as the mail path.
                    Session.Add("ImpresionParametros", parametrosReporte);
                    Session.Add("ImpresionListObject", AnalisisSaldoCXP.Cast<object>().ToList());
                    if (paginar)
                    {
                        Session.Add("ImpresionObjetos", ServicioMovCXP.ObtenerSaldo(consultaWhere, Convert.ToBoolean(parametros.GetValue(1)), Convert.ToBoolean(parametros.GetValue(2)), parametros.GetValue(0).ToString(), agruparPor, ivaTraslados1, mostrarSaldoAfavorDepositos, sucursal, sucursalFacturacion, false, false, false, 0, false, false, consolidarLugaresFacturacion, mostrarColumnaCartera, false, 1).Cast<object>().ToList());
                    }
                    else
                    {
                        Session.Add("ImpresionObjetos", AnalisisSaldoCXP.Cast<object>().ToList());
                    }
                    // Payables always end here with the filtered list as JSON, so the spreadsheet
                    // step is never reached for tipo 2.
                    return new VelleLio.Base.View.JsonDataResult(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(AnalisisSaldoCXP, ""));
                }
                else
                {
                    // Grouping by customer and consignment at position 5 selects the
                    // "SALDOS_CONSIGNADO" report.
                    if (parametros.GetValue(5).ToString().Equals("det.Cliente.Clave,con.Clave"))
                    {
                        parametrosReporte.Reporte = "SALDOS_CONSIGNADO";
                    }
                    // Appends "|True" or "|False" to Seleccion depending on whether position 4 is
                    // "4"; a Seleccion of "A" becomes "A|True".
                    parametrosReporte.Seleccion = parametrosReporte.Seleccion + "|" + (parametros.GetValue(4).ToString() == "4");
                    // This receivables call forwards every optional position read at the top,
                    // including consignment, minimum amount and company/branch selection.
                    listado = Servicio.ObtenerSaldo(consultaWhere, Convert.ToBoolean(parametros.GetValue(1)), Convert.ToBoolean(parametros.GetValue(2)), parametros.GetValue(0).ToString(), agruparPor, ivaTraslados1, mostrarSaldoAfavorDepositos, sucursal, sucursalFacturacion, paginar, esFiltroGeneral, consNumero, parametrosTiempo, esVistaNormalseleccionadaFCYC, mostrarRefsCXC_CXP, esConsigna, usaFechaActual, importeMinimoAut, mostrarSaldosFavor, agruparEsSaldo, mostrarColumnaSaldoInicial, mostrarColumnaAdicional, clave, tipoFactura, empresaSelecc, sucursalSelecc);

                    if (Convert.ToInt32(parametros.GetValue(4)) == 3)
                    {
                        parametrosReporte.Reporte = "DIFERENCIA";
                    }
                    // Report kind 4 orders the rows by company key and then by branch key.
                    if (Convert.ToInt32(parametros.GetValue(4)) == 4)
                    {
                        listado = listado.OrderBy(f => f.EmpresaClave).ThenBy(f => f.SucursalClave).ToList();
                    }
                    // ExtraParams carries the consignment flag as the text "True" or "False".
                    parametrosReporte.ExtraParams = esConsigna.ToString();

                    string ids = "";
                    if (ActualizarTC)
                    {
                        if (listado.Count > 0)
                        {
                            foreach (AnalisisSaldoDTO item in listado)
                            {
                                ids += item.IdInterno + ",";
                            }
                            ids = ids.Substring(0, ids.Length - 1);
                            return new VelleLio.Base.View.JsonDataResult(ids);
                        }
                    }

                    Session.Add("ImpresionParametros", parametrosReporte);
                    // With mostrarColumnas, the list entry holds the per-customer due-date summary
                    // from ObtenerResumenVencimientosPorCliente. The report name becomes
                    // "ResumenClientes", and neither the spreadsheet nor ImpresionObjetos is
                    // produced.
                    if (mostrarColumnas)
                    {
                        var resumenClientes = Servicio.ObtenerResumenVencimientosPorCliente(listado);

                        parametrosReporte.Reporte = "ResumenClientes";
                        Session.Add("ImpresionListObject", resumenClientes);
                    }
                    else
                    {

                        Session.Add("ImpresionListObject", listado.Cast<object>().ToList());
                        // The file name ends with today's date as day, month and four-digit year,
                        // giving one file name per day. Its folder under the application base
                        // directory is created on first use.
                        string nombreArchivo = "Analisis de Antiguedad de Saldos CxC " + DateTime.Now.ToString("ddMMyyyy") + ".xls";
                        string rutaArchivo = AppDomain.CurrentDomain.BaseDirectory + "AntiguedadSaldosCxC";
                        if (!System.IO.Directory.Exists(rutaArchivo))
                        {
                            System.IO.Directory.CreateDirectory(rutaArchivo);
                        }
                        rutaArchivo = System.IO.Path.Combine(rutaArchivo, nombreArchivo);
                        // A same-day file is deleted first. When listado is empty nothing new is
                        // written, so no file for that day remains.
                        if (System.IO.File.Exists(rutaArchivo))
                        {
                            System.IO.File.Delete(rutaArchivo);
                        }
                        if (listado.Count > 0)
                        {
                            // One worksheet: row 0 holds 19 headers in columns 0 to 18, and each
                            // balance row follows from row 1 in listado order.
                            var documento = new Bytescout.XLS.XLSDocument();
                            var hoja = documento.WorkBook.Worksheets.Add("Antiguedad de Saldos CxC");
                            string formatoImporte = "###,###,###.##";
                            // Gives every header cell the same bold font, gray fill and thick
                            // borders before the texts are set.
                            for (int columna = 0; columna <= 18; columna++)
                            {
                                hoja.Cell(0, columna).Type = Bytescout.XLS.Constants.CellType.String;
                                hoja.Cell(0, columna).FontColor = System.Drawing.Color.DarkBlue;
                                hoja.Cell(0, columna).Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold);
                                hoja.Cell(0, columna).FillPattern = Bytescout.XLS.Constants.PatternStyle.Solid;
                                hoja.Cell(0, columna).FillPatternForeColor = System.Drawing.Color.LightGray;
                                hoja.Cell(0, columna).RightBorderStyle = Bytescout.XLS.Constants.LineStyle.Thick;
                                hoja.Cell(0, columna).LeftBorderStyle = Bytescout.XLS.Constants.LineStyle.Thick;
                                hoja.Cell(0, columna).TopBorderStyle = Bytescout.XLS.Constants.LineStyle.Thick;
                                hoja.Cell(0, columna).BottomBorderStyle = Bytescout.XLS.Constants.LineStyle.Thick;
                            }
                            hoja.DefaultColumnWidth = 5000;
                            hoja.Cell(0, 0).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Centered;
                            hoja.Cell(0, 0).Value = "Empresa";
                            hoja.Cell(0, 1).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Centered;
                            hoja.Cell(0, 1).Value = "Sucursal";
                            hoja.Cell(0, 2).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Centered;
                            hoja.Cell(0, 2).Value = "Cuenta";
                            hoja.Cell(0, 3).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Centered;
                            hoja.Cell(0, 3).Value = "Grupo";
                            hoja.Cell(0, 4).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Centered;
                            hoja.Cell(0, 4).Value = "M/Pago ";
                            hoja.Cell(0, 5).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Centered;
                            hoja.Cell(0, 5).Value = "Movto";
                            hoja.Cell(0, 6).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Centered;
                            hoja.Cell(0, 6).Value = "Cliente";
                            hoja.Cell(0, 7).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Left;
                            hoja.Cell(0, 7).Wrap = true;
                            hoja.Cell(0, 7).Value = "Nombre";
                            hoja.Cell(0, 8).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Centered;
                            hoja.Cell(0, 8).Value = "Fecha";
                            hoja.Cell(0, 9).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Centered;
                            hoja.Cell(0, 9).Value = "Concepto";
                            hoja.Cell(0, 10).Value = "SerieFolio";
                            hoja.Cell(0, 11).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Centered;
                            hoja.Cell(0, 11).Value = "Vencimiento";
                            hoja.Cell(0, 12).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Centered;
                            hoja.Cell(0, 12).Value = "Vencido";
                            hoja.Cell(0, 13).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
                            hoja.Cell(0, 13).Value = "Dias Venc.";
                            hoja.Cell(0, 14).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
                            hoja.Cell(0, 14).Value = "Por Vencer";
                            hoja.Cell(0, 15).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Centered;
                            hoja.Cell(0, 15).Value = "Dias PV";
                            hoja.Cell(0, 16).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
                            hoja.Cell(0, 16).Value = "Es Saldo";
                            hoja.Cell(0, 17).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Centered;
                            hoja.Cell(0, 17).Value = "Vendedor";
                            hoja.Cell(0, 18).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Left;
                            hoja.Cell(0, 18).Wrap = true;
                            hoja.Cell(0, 18).Value = "Nombre Vendedor";
                            int fila = 1;
                            foreach (AnalisisSaldoDTO saldo in listado)
                            {
                                hoja.Cell(fila, 0).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Centered;
                                hoja.Cell(fila, 0).Value = saldo.EmpresaClave;
                                hoja.Cell(fila, 1).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Centered;
                                hoja.Cell(fila, 1).Value = saldo.SucursalClave;
                                hoja.Cell(fila, 2).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Centered;
                                hoja.Cell(fila, 2).Value = saldo.CuentaClave;
                                hoja.Cell(fila, 3).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Centered;
                                hoja.Cell(fila, 3).Value = saldo.GrupoClave;
                                hoja.Cell(fila, 4).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Centered;
                                // The payment method shows "PPD" when EsPPD is set and "PUE"
                                // otherwise.
                                hoja.Cell(fila, 4).Value = saldo.EsPPD ? "PPD" : "PUE";
                                hoja.Cell(fila, 5).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Centered;
                                hoja.Cell(fila, 5).Value = saldo.NumeroPoliza;
                                hoja.Cell(fila, 6).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Centered;
                                hoja.Cell(fila, 6).Value = saldo.ClienteClave;
                                hoja.Cell(fila, 7).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Left;
                                hoja.Cell(fila, 7).Wrap = true;
                                hoja.Cell(fila, 7).Value = saldo.ClienteNombre;
                                hoja.Cell(fila, 8).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Centered;
                                hoja.Cell(fila, 8).Value = saldo.Fecha.ToString("dd/MM/yyyy");
                                // Concept key and name are joined with " - ", for example "10 -
                                // Venta".
                                hoja.Cell(fila, 9).Value = string.Format("{0} - {1}", saldo.ConceptoClave, saldo.ConceptoNombre);
                                hoja.Cell(fila, 10).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Centered;
                                // Series and number are joined with no separator: series "A" and
                                // number 123 give "A123".
                                hoja.Cell(fila, 10).Value = string.Format("{0}{1}", saldo.DocuSerie, saldo.DocuNumero);
                                hoja.Cell(fila, 11).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Centered;
                                // The due-date column shows the overdue due date when one exists,
                                // and otherwise the to-become-due date.
                                if (!saldo.FechaVencimientoVencido.HasValue)
                                {
                                    hoja.Cell(fila, 11).Value = saldo.FechaVencimientoVencer.Value.ToString("dd/MM/yyyy");
                                }
                                else
                                {
                                    hoja.Cell(fila, 11).Value = saldo.FechaVencimientoVencido.Value.ToString("dd/MM/yyyy");
                                }
                                hoja.Cell(fila, 12).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
                                hoja.Cell(fila, 12).NumberFormat = formatoImporte;
                                hoja.Cell(fila, 12).Value = saldo.ImporteVencido;
                                hoja.Cell(fila, 13).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Centered;
                                // Negative day counts are shown as 0; -3 overdue days appear as 0.
                                hoja.Cell(fila, 13).Value = saldo.DiasVencido >= 0 ? saldo.DiasVencido : 0;
                                hoja.Cell(fila, 14).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
                                hoja.Cell(fila, 14).NumberFormat = formatoImporte;
                                hoja.Cell(fila, 14).Value = saldo.ImporteVencer;
                                hoja.Cell(fila, 15).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Centered;
                                hoja.Cell(fila, 15).Value = saldo.DiasVencer >= 0 ? saldo.DiasVencer : 0;
                                hoja.Cell(fila, 16).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
                                // "Es Saldo" joins the overdue type text and the to-become-due
                                // type text.
                                hoja.Cell(fila, 16).Value = string.Concat(saldo.TipoVencido, saldo.TipoVencer);
                                hoja.Cell(fila, 17).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Centered;
                                hoja.Cell(fila, 17).Value = saldo.VendedorClave;
                                hoja.Cell(fila, 18).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Left;
                                hoja.Cell(fila, 18).Wrap = true;
                                hoja.Cell(fila, 18).Value = saldo.VendedorNombre;
                                fila++;
                            }
                            // The workbook is written to the dated path and then disposed.
                            documento.SaveAs(rutaArchivo);
                            documento.Dispose();
                        }
                    }
                    // Whether the customer name appears in the detail is set on the report
                    // parameters in both the summary and detail cases.
                    parametrosReporte.DetalleNombreCliente = mostrarNombreClienteDetalle;
                    if (!mostrarColumnas)
                    {
                        // Same unpaged re-query rule as in the mail path, except this call also
                        // forwards esVistaNormalseleccionadaFCYC and mostrarColumnaAdicional.
                        if (paginar && bool.Parse(parametros.GetValue(13).ToString()))
                        {
                            Session.Add("ImpresionObjetos", Servicio.ObtenerSaldo(consultaWhere, Convert.ToBoolean(parametros.GetValue(1)), Convert.ToBoolean(parametros.GetValue(2)), parametros.GetValue(0).ToString(), agruparPor, ivaTraslados1, mostrarSaldoAfavorDepositos, sucursal, sucursalFacturacion, false, false, consNumero, false, esVistaNormalseleccionadaFCYC, false, false, false, 0, false, false, false, mostrarColumnaAdicional, "", 0, 0, 0).Cast<object>().ToList());
                        }
                        else
                        {
                            Session.Add("ImpresionObjetos", listado.Cast<object>().ToList());
                        }
                    }
                    // The JSON is always the detailed listado, even when the session holds the
                    // per-customer summary.
                    return new VelleLio.Base.View.JsonDataResult(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(listado, ""));
                }
            }
            // Reached only after every mail pass succeeds. It returns the address list and
            // rendered file for each customer, or an empty list when no pass ran.
            return new VelleLio.Base.View.JsonDataResult(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(correosEnviados, ""));
        }
    }
}
