/*
 * Builds receivable balance reports from a pipe-delimited string of positional fields, then either
 * returns the rows as JSON for printing or renders one report per client and mails it to that
 * client's contacts. GuardarParametrosSaldosCXCSLNUEVO decodes the fields and has
 * ConstruccionParaConsultaSaldoNUEVO produce the filter and report settings. It turns the
 * grouping, responsible and entity selections into numeric codes and asks IServiciosMovimientoCXC
 * for the rows. On the printing path it stores the settings and rows in the session under the
 * Impresion keys; on the mail path it returns the address and file pairs it sent.
 * EnviarCorreosGeneradosSaldos accepts such a list back as JSON and sends each entry with the
 * configured body and sender name. ObtenerNombreEmpresaFiltro takes a company name from the first
 * row of a report source and falls back to a report parameter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Xml.Xsl;
using Spring.Context;
using Spring.Context.Support;
using Spring.Transaction;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.View;
using VelleLio.Base.Handlers;
using System.Configuration;
using DataDynamics.ActiveReports;
using VelleLio.Infraestructure;
using System.Net.Mail; //EMAIL
using VelleLio.Base.Utils;
using System.Data.SqlClient;
using VelleLio.Base.ActionFilters;
using System.Data.OleDb;
using DataDynamics.ActiveReports.Export.Pdf;
using System.Collections;
using Ionic.Zip;
using System.Security.Cryptography.X509Certificates;
using System.Net.Mime;
using ClosedXML.Excel;
using System.Transactions;
using SuperADMINISTRADOR.Validation;
using VelleLio.CFD;
using VelleLio.CFDI.Core;
using SuperADMINISTRADOR.Web.CFD;
using DataDynamics.ActiveReports.Document;
using DataDynamics.ActiveReports.Web;
using DataDynamics.ActiveReports.Export.Rtf;
using ExcelDataReader;
using HtmlAgilityPack;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// Clase que contiene los métodos y funciones para acceder al modelo del sistema y generar Cuentas por cobrar.
    /// </summary>
    public partial class CuentasPorCobrarController : SuperAdminController
    {
        /// <summary>
        /// Runs one balance query per client and mails the rendered report when correo is true;
        /// otherwise it runs one query and answers with its rows as JSON. tipo, ClaveEmpresa and
        /// clientes matter only on the mail path. ClaveEmpresa must parse as an integer there, and
        /// clientes is a comma-separated list of client claves or empty, which means every client
        /// with a balance.
        /// </summary>
        [TransaccionSinBloqueos()]
        public ActionResult GuardarParametrosSaldosCXCSLNUEVO(string parametrosSL, int tipo = 1, Boolean correo = false, String clientes = "", String ClaveEmpresa = "", String ClaveSucursal = "", Boolean UsaFechaActual = false, Boolean usarFechaFacturaProveedor = false) //tipo.- dependiendo del tipo se envia a un controlador de objetos DTO reporteDTO(1(CUENTAS POR COBRAR)) ó DTOCXP(2(CUENTAS POR PAGAR)); correo.- variable para enviar saldos de clientes
        {
            IList<object> fuente = new List<object>();
            String filtroClientes = "";
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCliente servicios = (IServiciosCliente)ctx["ServiciosCliente"];
            // Every setting after this point is read by position from this array, so a caller that
            // inserts a field moves all the later ones.
            string[] parametrosSaldoSL = parametrosSL.Split('|');
            IList<CorreoEnviadoSaldo> objListCorreos = new List<CorreoEnviadoSaldo>();
            // Older, shorter strings still work. With 23 or fewer fields the value is 0, and with
            // 24 or more the field at index 23 is parsed as an integer.
            int agruparCtasBancId = Int32.Parse(parametrosSaldoSL.Count() <= 23 ? "0" : parametrosSaldoSL.GetValue(23).ToString());
            string[] clientesS = clientes.Split(',');
            List<Int32> lstClaves = new List<Int32>();

            // Each optional flag defaults to false when its field is absent. When the field is
            // present it must be "True" or "False" in any letter case, because Boolean.Parse
            // throws on any other text, including an empty field.
            Boolean exentarTasa0 = parametrosSaldoSL.Count() > 24 ? Boolean.Parse(parametrosSaldoSL[24].ToString()) : false;
            Boolean mostrarTasaBaja = parametrosSaldoSL.Count() > 25 ? Boolean.Parse(parametrosSaldoSL[25].ToString()) : false;
            Boolean mostrarCuentasInversion = parametrosSaldoSL.Count() > 26 ? Boolean.Parse(parametrosSaldoSL[26].ToString()) : false;
            // Three cases give the margin. A string with fewer than 28 fields gives 0, and an
            // empty field 27 also becomes "0" and so 0. Any other text is converted with the
            // current culture's decimal rules.
            decimal margenError = parametrosSaldoSL.Count() > 27 ? Convert.ToDecimal(String.IsNullOrEmpty(parametrosSaldoSL[27]) ? "0" : parametrosSaldoSL[27]) : 0;
            Boolean mostrarFacturasImpagadas = parametrosSaldoSL.Count() > 29 ? Boolean.Parse(parametrosSaldoSL[29]) : false;
            Boolean agruparImpagas = parametrosSaldoSL.Count() > 30 ? Boolean.Parse(parametrosSaldoSL[30]) : false;
            Boolean mostrarFolio = parametrosSaldoSL.Count() > 31 ? Boolean.Parse(parametrosSaldoSL[31]) : false;
            Boolean mostrarTasa = parametrosSaldoSL.Count() > 32 ? Boolean.Parse(parametrosSaldoSL[32]) : false;
            Boolean mostrarGastosNoIngreso = parametrosSaldoSL.Count() > 33 ? Boolean.Parse(parametrosSaldoSL[33]) : false;
            Boolean mostrarUtilidadSinIva = parametrosSaldoSL.Count() > 34 ? Boolean.Parse(parametrosSaldoSL[34]) : false;
            Boolean mostrarFolFacturaAntiguedad = parametrosSaldoSL.Count() > 35 ? Boolean.Parse(parametrosSaldoSL[35]) : false;
            Boolean mostrarContrarecibosCXP = parametrosSaldoSL.Count() > 36 ? Boolean.Parse(parametrosSaldoSL[36]) : false;

            // The mail path renders and sends a separate report for each client inside the loop
            // below. Any failure returns an "ERROR|" string rather than the address list.
            if (correo)
            {
                if (tipo == 1)
                {
                    // The client ids are looked up only when no clientes were given for tipo 1.
                    // They come from clients with a balance for fields 11 and 0.
                    if (clientes == "")
                        lstClaves = servicios.ObtenerIdClientesConSaldo(parametrosSaldoSL[11].ToString(), true, parametrosSaldoSL.GetValue(0).ToString());

                    if (lstClaves.Count > 0)
                    {
                        string filtro = string.Join<Int32>(",", lstClaves.ToArray());
                        filtroClientes = " and (cli.Id in (" + filtro + "))";
                    }
                }
                IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx["ServiciosEmpresa"];
                IServiciosSucursal serviciosSucursal = (IServiciosSucursal)ctx["ServiciosSucursal"];
                IServiciosConfiguracionGlobal servicioConfigGlobal = (IServiciosConfiguracionGlobal)ctx["ServiciosConfiguracionGlobal"];
                int IdEmpresaHTML = serviciosEmpresa.ObtenerIdEmpresaPorClave(int.Parse(ClaveEmpresa));
                string textoCuerpoCorreo = "";
                string nombreRemitente = "";
                // DIVERSOS MAIL
                ConfiguracionGlobal cuerpoHTML = servicioConfigGlobal.ObtenerDiversos(new String[] { "Campo" }, new String[] { "DiversosSaldoCXCHTML" });
                ConfiguracionGlobal remitente = servicioConfigGlobal.ObtenerDiversos(new String[] { "Campo" }, new String[] { "DiversosSaldoCXCANombreDe" });

                if (cuerpoHTML != null)
                {
                    textoCuerpoCorreo = cuerpoHTML.Valor;
                    // A body that holds a "<section" element is converted from XAML to HTML before
                    // sending. Any other text is sent as stored.
                    if (textoCuerpoCorreo.ToLower().Contains("<section"))
                    {
                        textoCuerpoCorreo =
                            VelleLio.Base.Utils.Tools.ConvertXAMLToHTML(textoCuerpoCorreo);
                    }
                }
                if (remitente != null)
                {
                    nombreRemitente = remitente.Valor;
                }

                // The loop runs over the ids found above when clientes is empty and over the given
                // claves otherwise. With clientes empty and tipo other than 1, lstClaves stays
                // empty, so nothing is sent and an empty list is returned.
                for (int i = 0; i < (clientes == "" ? lstClaves.Count : clientesS.Length); i++)
                {
                    ParametrosReporteDTO parametrosReporte;
                    bool entidad; string filtro; bool columnasSaldo;
                    string[] agrupadores; Boolean esManoDeObra; Boolean union;
                    int agrupador; string nombreOrden; string nombreTipoOrden;
                    // The builder gets this client's key as text and the correo flag. The next
                    // argument is true only when the key is an id from lstClaves rather than a
                    // clave typed by the caller. The unpaid-grouping argument is always false on
                    // this path.
                    ConstruccionParaConsultaSaldoNUEVO(tipo, servicios, parametrosSaldoSL, out parametrosReporte, out entidad, out filtro, out columnasSaldo, out agrupadores, out esManoDeObra, out union, out agrupador, out nombreOrden, out nombreTipoOrden, (clientes == "" ? lstClaves[i].ToString() : clientesS[i].ToString()), correo, clientes == "" ? true : false, false);

                    // Field 6 holds the responsible selection and field 7 the entity selection.
                    // Field 7 is kept whole as a single entry, so its check below always sees
                    // length 1.
                    string[] idsResp = parametrosSaldoSL.GetValue(6).ToString().Split(',');
                    string[] filtrosFactSelect = new string[1] { parametrosSaldoSL.GetValue(7).ToString() };

                    int filtroGlobal = 0; int filtroGlobalV = 0; int filtroGlobal2 = 0;
                    // A single grouping entry maps to codes 1 to 6, and "ninguno" or any unknown
                    // text leaves 0. For example, "cli.Nombre" gives 3, and
                    // "tipoGrupo.Clave,cli.Clave" as one entry gives 4.
                    if (agrupadores.Length == 1)//para agrupar el nivel 1
                    {
                        if (agrupadores[0] != "ninguno")
                        {
                            if (agrupadores[0] == "cli.Clave")
                            { filtroGlobal = 1; }
                            else if (agrupadores[0] == "")
                            { filtroGlobal = 2; }
                            else if (agrupadores[0] == "cli.Nombre")
                            { filtroGlobal = 3; }
                            else if (agrupadores[0] == "tipoGrupo.Clave,cli.Clave")
                            { filtroGlobal = 4; }
                            else if (agrupadores[0] == "tipoGrupo.Clave,cli.Nombre")
                            { filtroGlobal = 5; }
                            else if (agrupadores[0] == "6")
                            { filtroGlobal = 6; }
                        }
                    }
                    // The two-level grouping arrives split into two entries. ["tipoGrupo.Clave",
                    // "cli.Clave"] gives the same code 4 as the joined single entry, and any other
                    // pair leaves 0.
                    if (agrupadores.Length == 2) //para agrupar el nivel dos
                    {
                        if (agrupadores[0] == "tipoGrupo.Clave" && agrupadores[1] == "cli.Clave")
                        { filtroGlobal = 4; }
                        else if (agrupadores[0] == "tipoGrupo.Clave" && agrupadores[1] == "cli.Nombre")
                        { filtroGlobal = 5; }
                    }

                    // "cuenta.Clave" gives 1 and "va.Clave" gives 2. The mail path does not map
                    // the currency option, so it stays 0 here.
                    if (idsResp.Length == 1) //filtro global responsable global VENDEDOR
                    {
                        if (idsResp[0] != "ninguno")
                        {
                            if (idsResp[0] == "cuenta.Clave")//para la factura
                            { filtroGlobalV = 1; }
                            if (idsResp[0] == "va.Clave")
                            { filtroGlobalV = 2; }
                        }
                    }

                    // "emp.Clave,suc.Clave" gives 1 and "3" gives 3. Any other value keeps 0.
                    if (filtrosFactSelect.Length == 1)
                    {
                        filtroGlobal2 = (filtrosFactSelect[0] == "emp.Clave,suc.Clave") ? 1 : filtroGlobal2;
                        filtroGlobal2 = (filtrosFactSelect[0] == "3") ? 3 : filtroGlobal2;//entidad
                    }

                    IServiciosMovimientoCXC servicio = (IServiciosMovimientoCXC)ctx["ServiciosMovimientoCXC"];
                    IServiciosMovimientoCXP servicioP = (IServiciosMovimientoCXP)ctx["ServiciosMovimientoCXP"];
                    IServiciosSucursal serviciosSuc = (IServiciosSucursal)ctx["ServiciosSucursal"];

                    // Fields 15 and 16 are optional integer ids where an empty field means 0.
                    // Non-numeric text makes Int32.Parse throw.
                    int idAgenteg = 0; int idSolg = 0;
                    if (!string.IsNullOrEmpty(parametrosSaldoSL.GetValue(15).ToString())) { idAgenteg = Int32.Parse(parametrosSaldoSL.GetValue(15).ToString()); }
                    if (!string.IsNullOrEmpty(parametrosSaldoSL.GetValue(16).ToString())) { idSolg = Int32.Parse(parametrosSaldoSL.GetValue(16).ToString()); }

                    IList<AnalisisSaldoDTO> lstObjetosReporte = new List<AnalisisSaldoDTO>();
                    IList<AnalisisSaldoCXPDTO> lstObjetosReporteCXP = new List<AnalisisSaldoCXPDTO>();

                    // The mail query passes fixed defaults after union: bank grouping 1, every
                    // display flag false and margin 0. The optional flags decoded at the top
                    // therefore do not affect emailed reports.
                    lstObjetosReporte = servicio.ObtenerSaldoNuevo(filtro, Convert.ToBoolean(parametrosSaldoSL.GetValue(1)), Convert.ToBoolean(parametrosSaldoSL.GetValue(2)),
                                                    parametrosSaldoSL.GetValue(0).ToString(), filtroGlobal, filtroGlobalV, filtroGlobal2, idAgenteg, idSolg, columnasSaldo, esManoDeObra, agrupador, union,
                                                    1, false, false, false, 0, false, false, false, false, false);

                    // When the builder reports an entity layout, rows are ordered by company and
                    // then branch. The trailing ThenBy sorts again by branch inside that order.
                    if (entidad)
                        lstObjetosReporte = (from P in lstObjetosReporte orderby P.EmpresaClave, P.SucursalClave select P).ThenBy(P => P.SucursalClave).ToList<AnalisisSaldoDTO>();//Ordeno en la clace la fuente seleccionada.

                    // When balance columns are on and field 13 is true, the report is fed by the
                    // ObtenerSaldo query with columns, labour and union switched off. Otherwise it
                    // uses the rows just fetched.
                    if (columnasSaldo && Boolean.Parse(parametrosSaldoSL.GetValue(13).ToString()))
                    {
                        fuente = (from P in servicio.ObtenerSaldo(filtro, Convert.ToBoolean(parametrosSaldoSL.GetValue(1)), Convert.ToBoolean(parametrosSaldoSL.GetValue(2)),
                                                parametrosSaldoSL.GetValue(0).ToString(), filtroGlobal, filtroGlobalV, filtroGlobal2, idAgenteg, idSolg, false, false, agrupador, false, 1,
                                                false, false, false, 0, false, false, false, false,
                                                "", 0, 0, 0) select P).ToList<object>();
                    }
                    else
                    {
                        fuente = (from P in lstObjetosReporte select P).ToList<object>();
                    }

                    // The string visualizador returns for this client's rendered report is passed
                    // to EnviarCorreo and kept in the returned list.
                    String archivo = visualizador(parametrosReporte, fuente, "");
                    VelleLio.Base.Handlers.PathSettings sLicInfo = (VelleLio.Base.Handlers.PathSettings)ConfigurationManager.GetSection("pathSettings");
                    ConfiguracionController con = new ConfiguracionController();
                    SessionManager sMgr = new SessionManager();
                    // The sending company and branch come from the current session, not from the
                    // request. The session branch's clave also replaces the ClaveSucursal
                    // argument, so the lookup below uses the request's company with the session's
                    // branch.
                    int empresaClave = Convert.ToInt32(sMgr.idEmpresa.ToString());
                    int sucursalClave = Convert.ToInt32(sMgr.idSucursal.ToString());
                    ClaveSucursal = serviciosSuc.ObtenerClaveSucursal(sucursalClave).ToString();

                    // A caller-given clave is resolved to a client id within the request company
                    // and session branch. Otherwise the id from lstClaves is used directly.
                    int clavecliente = 0;
                    if (clientes != "")
                        clavecliente = servicios.ObtenerIdClientePorClaveEmpresaSucursal(Int32.Parse(clientesS[i]), Int32.Parse(ClaveEmpresa), Int32.Parse(ClaveSucursal)); //correo para clientes globales
                    else
                        clavecliente = lstClaves[i];

                    string cadenaCorreos = servicios.ObtenerCuentasCorreoContactosClienteSQL(clavecliente, true);
                    // The entry is recorded before the address is checked. An empty address
                    // returns an error at once, so a returned list only holds clients whose mail
                    // was sent.
                    objListCorreos.Add(new CorreoEnviadoSaldo() { Correo = cadenaCorreos, Archivo = archivo });
                    try
                    {
                        if (!string.IsNullOrEmpty(cadenaCorreos))
                        {
                            con.EnviarCorreo(cadenaCorreos, "Antiguedad de Saldo", textoCuerpoCorreo, archivo, empresaClave, sucursalClave, nombreRemitente, true, false, 0, empresaClave, sucursalClave, true, false, "", "", 0);
                        }
                        else
                        {
                            // Clients handled earlier in the loop have already been mailed when
                            // this error ends the request. Nothing undoes those sends.
                            return new JsonDataResult("ERROR|No hay un correo registrado para ese Cliente, vreifique.");
                        }
                    }
                    catch (Exception ex)
                    { return new JsonDataResult("ERROR|" + ex.Message + ""); }

                }
            }
            else
            {
                // The printing path runs one query for all clients. The unpaid-grouping flag from
                // field 30 is passed to the builder as its last argument.
                Boolean respGVE = agruparImpagas;
                ParametrosReporteDTO parametrosReporte;
                bool entidad; string filtro; bool columnasSaldo;
                string[] agrupadores; Boolean esManoDeObra; Boolean union;
                int agrupador; string nombreOrden; string nombreTipoOrden;
                ConstruccionParaConsultaSaldoNUEVO(tipo, servicios, parametrosSaldoSL, out parametrosReporte, out entidad, out filtro, out columnasSaldo, out agrupadores, out esManoDeObra, out union, out agrupador, out nombreOrden, out nombreTipoOrden, "", false, false, respGVE);

                string[] idsResp = parametrosSaldoSL.GetValue(6).ToString().Split(',');
                string[] filtrosFactSelect = new string[1] { parametrosSaldoSL.GetValue(7).ToString() };

                int filtroGlobal = 0; int filtroGlobalV = 0; int filtroGlobal2 = 0;
                if (agrupadores.Length == 1)//para agrupar el nivel 1
                {
                    if (agrupadores[0] != "ninguno")
                    {
                        if (agrupadores[0] == "cli.Clave")
                        { filtroGlobal = 1; }
                        else if (agrupadores[0] == "")
                        { filtroGlobal = 2; }
                        else if (agrupadores[0] == "cli.Nombre")
                        { filtroGlobal = 3; }
                        else if (agrupadores[0] == "tipoGrupo.Clave,cli.Clave")
                        { filtroGlobal = 4; }
                        else if (agrupadores[0] == "tipoGrupo.Clave,cli.Nombre")
                        { filtroGlobal = 5; }
                        else if (agrupadores[0] == "6")
                        { filtroGlobal = 6; }
                    }
                }
                if (agrupadores.Length == 2) //para agrupar el nivel dos
                {
                    if (agrupadores[0] == "tipoGrupo.Clave" && agrupadores[1] == "cli.Clave")
                    { filtroGlobal = 4; }
                    else if (agrupadores[0] == "tipoGrupo.Clave" && agrupadores[1] == "cli.Nombre")
                    { filtroGlobal = 5; }
                }

                if (idsResp.Length == 1) //filtro global responsable global VENDEDOR
                {
                    if (idsResp[0] != "ninguno")
                    {
                        if (idsResp[0] == "cuenta.Clave")//para la factura
                        { filtroGlobalV = 1; }
                        if (idsResp[0] == "va.Clave")
                        { filtroGlobalV = 2; }
                        // The currency option exists only on this path, giving code 3.
                        if (idsResp[0] == "moneda.Clave")
                        { filtroGlobalV = 3; }
                    }
                }

                if (filtrosFactSelect.Length == 1)
                {
                    filtroGlobal2 = (filtrosFactSelect[0] == "emp.Clave,suc.Clave") ? 1 : filtroGlobal2;
                    filtroGlobal2 = (filtrosFactSelect[0] == "3") ? 3 : filtroGlobal2;//entidad
                }

                IServiciosMovimientoCXC servicio = (IServiciosMovimientoCXC)ctx["ServiciosMovimientoCXC"];
                IServiciosMovimientoCXP servicioP = (IServiciosMovimientoCXP)ctx["ServiciosMovimientoCXP"];
                IList<AnalisisSaldoDTO> lstObjetosReporte = new List<AnalisisSaldoDTO>();
                IList<AnalisisSaldoCXPDTO> lstObjetosReporteCXP = new List<AnalisisSaldoCXPDTO>();

                int idAgenteg = 0; int idSolg = 0;
                if (!string.IsNullOrEmpty(parametrosSaldoSL.GetValue(15).ToString())) { idAgenteg = Int32.Parse(parametrosSaldoSL.GetValue(15).ToString()); }
                if (!string.IsNullOrEmpty(parametrosSaldoSL.GetValue(16).ToString())) { idSolg = Int32.Parse(parametrosSaldoSL.GetValue(16).ToString()); }

                // The selection text gets a trailing flag that is "True" only when field 4 is
                // exactly "4". For example, "ABC" with field 4 equal to "4" becomes "ABC|True",
                // and any other value gives "ABC|False".
                parametrosReporte.Seleccion = parametrosReporte.Seleccion + "|" + (parametrosSaldoSL.GetValue(4).ToString() == "4" ? "True" : "False");
                // Unlike the mail path, this query receives every optional setting decoded at the
                // top: bank grouping, tax-rate, investment, margin, unpaid, non-income, profit,
                // invoice-folio and counter-receipt flags.
                lstObjetosReporte = servicio.ObtenerSaldoNuevo(filtro, Convert.ToBoolean(parametrosSaldoSL.GetValue(1)), Convert.ToBoolean(parametrosSaldoSL.GetValue(2)),
                                                parametrosSaldoSL.GetValue(0).ToString(), filtroGlobal, filtroGlobalV, filtroGlobal2, idAgenteg, idSolg, columnasSaldo, esManoDeObra, agrupador, union,
                                                agruparCtasBancId, exentarTasa0, mostrarTasaBaja, mostrarCuentasInversion, margenError, mostrarFacturasImpagadas,
                                                mostrarGastosNoIngreso, mostrarUtilidadSinIva, mostrarFolFacturaAntiguedad, mostrarContrarecibosCXP);

                // Field 4 picks the report variant. 3 renames the report to "DIFERENCIA", and 4
                // orders rows by company and then branch to match the flag appended to Seleccion
                // above.
                if (Convert.ToInt32(parametrosSaldoSL.GetValue(4)) == 3)
                { parametrosReporte.Reporte = "DIFERENCIA"; }
                if (Convert.ToInt32(parametrosSaldoSL.GetValue(4)) == 4)
                {
                    lstObjetosReporte = (from f in lstObjetosReporte orderby f.EmpresaClave, f.SucursalClave select f).ToList<AnalisisSaldoDTO>();
                }

                // The low-rate flag travels to the report through ExtraParams as "True" or
                // "False".
                parametrosReporte.ExtraParams = mostrarTasaBaja.ToString();
                // The settings and rows are left in the session under fixed keys, so a later
                // request in the same session reads the last query made here.
                Session.Add("ImpresionParametros", parametrosReporte);
                Session.Add("ImpresionListObject", (from f in lstObjetosReporte select f).ToList<object>());

                // ImpresionListObject always holds the main rows. ImpresionObjetos holds either a
                // second query or those same rows. The second query clears balance columns,
                // labour, union, the tax, margin, unpaid and non-income flags, but keeps bank
                // grouping, invoice folio and counter receipts.
                if (columnasSaldo && Boolean.Parse(parametrosSaldoSL.GetValue(13).ToString()))
                {
                    Session.Add("ImpresionObjetos", (from f in servicio.ObtenerSaldoNuevo(filtro, Convert.ToBoolean(parametrosSaldoSL.GetValue(1)), Convert.ToBoolean(parametrosSaldoSL.GetValue(2)),
                                                    parametrosSaldoSL.GetValue(0).ToString(), filtroGlobal, filtroGlobalV, filtroGlobal2, idAgenteg, idSolg, false, false, agrupador, false,
                                                    agruparCtasBancId, false, false, false, 0, false, false, false,
                                                    mostrarFolFacturaAntiguedad, mostrarContrarecibosCXP) select f).ToList<object>());
                }
                else
                {
                    Session.Add("ImpresionObjetos", (from f in lstObjetosReporte select f).ToList<object>());
                }

                // The response carries the main rows even when ImpresionObjetos was filled from
                // the second query.
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(lstObjetosReporte, ""));
            }
            // This is reached only on the mail path after every client was mailed. It returns one
            // address and file pair per client, the same shape EnviarCorreosGeneradosSaldos
            // accepts.
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(objListCorreos, ""));
        }

        /// <summary>
        /// Sends again a list of already rendered reports. Each entry keeps its own address string
        /// and file, and the body and sender name are read fresh from global settings.
        /// </summary>
        [SessionPerRequestFilter()]
        public ActionResult EnviarCorreosGeneradosSaldos(string objCorreos)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosConfiguracionGlobal servicioConfigGlobal = (IServiciosConfiguracionGlobal)ctx["ServiciosConfiguracionGlobal"];
            // The company and branch ids are read from sm and passed in the later company and
            // branch positions of EnviarCorreo.
            int empresaClave = Convert.ToInt32(sm.idEmpresa.ToString());
            int sucursalClave = Convert.ToInt32(sm.idSucursal.ToString());

            ConfiguracionController con = new ConfiguracionController();
            // The JSON must be a list of objects with Correo and Archivo, as returned by the mail
            // path of GuardarParametrosSaldosCXCSLNUEVO.
            List<CorreoEnviadoSaldo> objListCorreos = (List<CorreoEnviadoSaldo>)JsonManager.ConvertJsonToObject(typeof(List<CorreoEnviadoSaldo>), objCorreos);
            string textoCuerpoCorreo = "";
            string nombreRemitente = "";

            // DIVERSOS MAIL
            ConfiguracionGlobal cuerpoHTML = servicioConfigGlobal.ObtenerDiversos(new String[] { "Campo" }, new String[] { "DiversosSaldoCXCHTML" });
            ConfiguracionGlobal remitente = servicioConfigGlobal.ObtenerDiversos(new String[] { "Campo" }, new String[] { "DiversosSaldoCXCANombreDe" });

            if (cuerpoHTML != null)
            {
                textoCuerpoCorreo = cuerpoHTML.Valor;
                // The same XAML-to-HTML conversion as the mail path, applied only when the stored
                // body holds a "<section" element.
                if (textoCuerpoCorreo.ToLower().Contains("<section"))
                {
                    textoCuerpoCorreo =
                        VelleLio.Base.Utils.Tools.ConvertXAMLToHTML(textoCuerpoCorreo);
                }
            }
            if (remitente != null)
            {
                nombreRemitente = remitente.Valor;
            }
            
            // Entries are sent in order. An exception thrown by EnviarCorreo leaves the remaining
            // entries unsent and escapes the action, so the success reply is returned only after
            // every send.
            foreach (CorreoEnviadoSaldo obj in objListCorreos)
            {
                // Entries are not checked for an empty address before sending.
                con.EnviarCorreo(obj.Correo, "Antiguedad de Saldo", textoCuerpoCorreo, obj.Archivo, 1, 14, nombreRemitente, true, false, 0, empresaClave, sucursalClave, true, false, "", "", 0);
            }
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Returns the company name shown in a report header. It reads it from the first row of the
        /// source and falls back to the parameter's value when the source is null, empty, not a
        /// generic List, or has no usable name.
        /// </summary>
        private string ObtenerNombreEmpresaFiltro(DataDynamics.ActiveReports.Parameter pNombreEmpresa, IList<object> listaFuente)
        {
            try
            {
                if (listaFuente != null)
                {
                    // Only a generic List passes this check by its runtime type name. Any other
                    // IList implementation, such as an array, goes straight to the parameter
                    // value.
                    if (listaFuente.GetType().ToString().StartsWith("System.Collections.Generic.List`1"))
                    {
                        if (listaFuente.Count > 0)
                        {
                            // The properties are tried in order: NombreEmpresa, EmpresaNombre,
                            // Empresa.Nombre, then IdEmpresaNombre. The first one with non-empty
                            // text wins.
                            object nombreEmpresa = VelleLio.Base.Utils.Tools.ObtenerValorPropiedad("NombreEmpresa", listaFuente[0], false);
                            // If a lookup returns null, calling ToString on it throws. The catch
                            // below then answers with the parameter value instead of trying the
                            // remaining properties.
                            if (String.IsNullOrEmpty(nombreEmpresa.ToString()))
                            {
                                nombreEmpresa = VelleLio.Base.Utils.Tools.ObtenerValorPropiedad("EmpresaNombre", listaFuente[0], false);
                                if (!String.IsNullOrEmpty(nombreEmpresa.ToString()))
                                {
                                    return nombreEmpresa.ToString();
                                }

                                nombreEmpresa = VelleLio.Base.Utils.Tools.ObtenerValorPropiedad("Empresa.Nombre", listaFuente[0], false);
                                if (!String.IsNullOrEmpty(nombreEmpresa.ToString()))
                                {
                                    return nombreEmpresa.ToString();
                                }
                                nombreEmpresa = VelleLio.Base.Utils.Tools.ObtenerValorPropiedad("IdEmpresaNombre", listaFuente[0], false);
                                if (!String.IsNullOrEmpty(nombreEmpresa.ToString()))
                                {
                                    return nombreEmpresa.ToString();
                                }
                                // None of the four properties gave text, so the parameter's value
                                // is used.
                                return pNombreEmpresa.Value;
                            }
                            return nombreEmpresa.ToString();
                        }
                        return pNombreEmpresa.Value;
                    }
                    return pNombreEmpresa.Value;
                }
            }
            catch
            {
                // Any exception during the lookups gives the parameter value, so the report header
                // always gets some name.
                return pNombreEmpresa.Value;
            }
            // Reached only when listaFuente is null.
            return pNombreEmpresa.Value;
        }
    }
}
