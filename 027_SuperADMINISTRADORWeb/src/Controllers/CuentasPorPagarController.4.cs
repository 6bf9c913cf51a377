/*
 * Builds an aging-of-balances report for accounts payable from a pipe-delimited parameter string,
 * then either emails it per supplier clave or returns it as JSON with an Excel export. The action
 * splits parametrosSL into positional fields and reads the out values of
 * ConstruccionParaConsultaSaldo. From both it derives numeric ordering, filter and grouping codes,
 * then calls ObtenerSaldo on the CXP movement service. With correo set, it repeats that query per
 * clave, renders each result through visualizador and sends it to the addresses looked up for that
 * clave through ConfiguracionController.EnviarCorreo. Otherwise it filters and re-sorts the rows,
 * stores them in Session under the Impresion keys, writes an .xls file under the application base
 * directory and returns the rows as JSON. With ActualizarTC set and rows found, either path
 * instead returns only a comma-joined id list.
 */
#region

using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Web.Mvc;
using Bytescout.XLS;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Handlers;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using Constants = Bytescout.XLS.Constants;
#endregion

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CuentasPorPagarController : SuperAdminController
    {

        /// <summary>
        /// Optional arguments: proveedores is a comma-separated list of claves used by the email
        /// path, ClaveEmpresa must parse as an int when correo is true, and UsaFechaActual and
        /// usarFechaFacturaProveedor reach ObtenerSaldo only in the display path.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosSaldosCXPSL(string parametrosSL, bool correo = false, string proveedores = ""
            , string ClaveEmpresa = ""
            , string ClaveSucursal = ""
            , bool UsaFechaActual = false
            , bool usarFechaFacturaProveedor = false
            ,bool ActualizarTC = false
            ,int tipo = 1)
        {
            IList<object> listaDatosClone = new List<object>();
            // Services are resolved by object name from the Spring application context and cast to
            // their interfaces, so a missing or differently typed registration fails at the cast.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCliente serviciosCliente = (IServiciosCliente)ctx.GetObject("ServiciosCliente");
            // Fields are positional: 0 is a date string, 1 and 2 are booleans, 4 selects the
            // report kind, 6 is a comma-separated filter, 7 a grouping value, and 15 and 16 are
            // optional ids. Fields from index 23 on are optional and take defaults when the string
            // is shorter.
            string[] parametrosCadena = parametrosSL.Split('|');
            IList<CorreoEnviadoSaldo> correosusados = new List<CorreoEnviadoSaldo>();

            // Field 23 is read only when there are at least 24 fields. For example, a 23-field
            // string gives TipoCambio 0, while a 24-field string whose last field is "2" gives 2.
            // An empty field 23 still reaches int.Parse and throws FormatException.
            int TipoCambio = int.Parse(parametrosCadena.Count() < 24 ? "0" : parametrosCadena.GetValue(23).ToString());
            // Splitting an empty proveedores yields one empty element rather than none, which is
            // why the loop below tests proveedores == "" instead of relying on cxp.Length.
            string[] cxp = proveedores.Split(',');
            List<int> cxpFinal = new List<int>();
            // Field 7 is also wrapped into agruparPor1 further down, so the same value drives both
            // DiferenciaAgrupar and the nMoneda sort in the display path.
            string nMoneda = parametrosCadena[7].ToString();
            // Each optional flag guards its index with the field count. For example, with exactly
            // 30 fields, indices 25 to 29 are parsed and 30 to 35 default to false. Any field that
            // is present goes through bool.Parse, so it must read True or False (any case) or the
            // action throws.
            bool usaTelefonoContacto = parametrosCadena.Count() >= 25 && bool.Parse(parametrosCadena[24]);
            bool soloConPagosFacturaProveedor = parametrosCadena.Count() > 25 ? bool.Parse(parametrosCadena[25]) : false;
            bool mostrarFacturasPagadasEnPlazo = parametrosCadena.Count() > 26 ? bool.Parse(parametrosCadena[26]) : false;
            // An empty field 27 becomes 0 instead of failing Convert.ToDecimal. This rate reaches
            // ObtenerSaldo only in the display path.
            decimal tipoCambioActUsar = parametrosCadena.Count() > 27 ? Convert.ToDecimal(string.IsNullOrEmpty(parametrosCadena[27]) ? "0" : parametrosCadena[27]) : 0;
            bool usarSaldosAFavorCXP = parametrosCadena.Count() > 29 ? bool.Parse(parametrosCadena[29]) : false;
            bool soloCXPFacturasPagadasEnPlazo = parametrosCadena.Count() > 30 ? bool.Parse(parametrosCadena[30]) : false;
            bool soloCXPSaldoSinEstimacionImpuestos = parametrosCadena.Count() > 31 ? bool.Parse(parametrosCadena[31]) : false;
            bool soloConSaldo = parametrosCadena.Count() > 32 ? bool.Parse(parametrosCadena[32]) : false;
            bool cCalcularInteresesMoratorios = parametrosCadena.Count() > 33 ? bool.Parse(parametrosCadena[33]) : false;
            bool sinReferenciaPago = parametrosCadena.Count() > 34 ? bool.Parse(parametrosCadena[34]) : false;
            bool mostrarDevoluciones = parametrosCadena.Count() > 35 ? bool.Parse(parametrosCadena[35]) : false;


            #region correos
            // Email path: one query, render and send per clave. This block always returns, so the
            // display path is never reached when correo is true.
            if (correo)
            {
                IServiciosEmpresa empresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");              
                IServiciosSucursal sucursal = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
                IServiciosConfiguracionGlobal conf = (IServiciosConfiguracionGlobal)ctx.GetObject("ServiciosConfiguracionGlobal");

                // ClaveEmpresa defaults to "", so a call with correo set must pass a numeric
                // clave, or int.Parse throws before any mail work starts.
                int id_empresa_actual = empresa.ObtenerIdEmpresaPorClave(int.Parse(ClaveEmpresa));
                string cuerpo = "";
                string nombreDe = "";

                // obtiene el texto para el cuerpo del correo.                
                ConfiguracionGlobal diversos = conf.ObtenerDiversos(new string[1] { "Campo" }
                    , new object[1] { "DiversosSaldoCXCHTML" });

                // obtiene el texto para el nombre de la persona que envía.
                ConfiguracionGlobal diversosNombreDe = conf.ObtenerDiversos(new string[1] { "Campo" }
                    , new object[1] { "DiversosSaldoCXCANombreDe" });

                // Both settings are optional. A missing row leaves the body or sender name as an
                // empty string.
                if (diversos != null)
                {
                    cuerpo = diversos.Valor;
                    // Stored text containing a <section tag, in any letter case because the check
                    // lowercases first, is treated as XAML and converted to HTML before use as the
                    // mail body.
                    if (cuerpo.ToLower().Contains("<section"))
                    {
                        cuerpo = Tools.ConvertXAMLToHTML(cuerpo);
                    }
                }

                if (diversosNombreDe != null)
                {
                    nombreDe = diversosNombreDe.Valor;
                }

                // When proveedores is given, the bound is cxp.Length, so "10,25" runs two
                // iterations. With an empty proveedores the bound is cxpFinal.Count, and the index
                // is into cxpFinal instead.
                for (int j = 0; j < (proveedores == "" ? cxpFinal.Count : cxp.Length); j++)
                {
                    ParametrosReporteDTO DatosConMoneda;
                    bool driverNecesitaConMoneda;
                    bool promedioMonedas;

                    bool complemento;
                    string[] OrdenarPor;
                    bool mostrarFiltros;
                    string campoClave;
                    
                    // Called once per clave with correo set. The out values feed the code
                    // derivation below, and DatosConMoneda is what visualizador renders later.
                    ConstruccionParaConsultaSaldo(
                        serviciosCliente
                        , parametrosCadena
                        , out DatosConMoneda
                        , out mostrarFiltros
                        , out string agruparPor
                        , out driverNecesitaConMoneda
                        , out OrdenarPor
                        , out promedioMonedas
                        , out complemento
                        , out int columnaOrdenar
                        , out campoClave
                        , out string DetategoriaClave
                        , proveedores == "" ? cxpFinal[j].ToString() : cxp[j].ToString()
                        , correo
                        , (proveedores == "" ? 1 : 0) == 1
                        , false
                        );

                    // Only a one-element filter list can set filtrarA. A comma-separated
                    // multi-value filter leaves it at 0.
                    string[] filtrarPor = parametrosCadena.GetValue(6).ToString().Split(',');
                    string[] agruparPor1 = new string[] { parametrosCadena.GetValue(7).ToString() };
                    int agruparA = 0;
                    int filtrarA = 0;
                    int DiferenciaAgrupar = 0;
                    // agruparA encodes the ordering choice for ObtenerSaldo. With DetategoriaClave
                    // "P": {"det.P.Clave"} gives 1, {""} gives 2, {"det.P.Nombre"} gives 3, the
                    // single string "det.P.Grupo.Tipo.Clave,det.P.Clave" gives 4, and "6" gives 6.
                    // "ninguno" or any other value leaves 0.
                    if (OrdenarPor.Length == 1)
                    {
                        if (OrdenarPor[0] != "ninguno")
                        {
                            if (OrdenarPor[0] == "det." + DetategoriaClave + ".Clave")
                            {
                                agruparA = 1;
                            }
                            else if (OrdenarPor[0] == "")
                            {
                                agruparA = 2;
                            }
                            else if (OrdenarPor[0] == "det." + DetategoriaClave + ".Nombre")
                            {
                                agruparA = 3;
                            }
                            else if (OrdenarPor[0] == "det." + DetategoriaClave + ".Grupo.Tipo.Clave,det." + DetategoriaClave + ".Clave")
                            {
                                agruparA = 4;
                            }
                            else if (OrdenarPor[0] == "det." + DetategoriaClave + ".Grupo.Tipo.Clave,det." + DetategoriaClave + ".Nombre")
                            {
                                agruparA = 5;
                            }
                            else if (OrdenarPor[0] == "6")
                            {
                                agruparA = 6;
                            }
                        }

                    }
                    // The group-then-clave and group-then-name orders can also arrive split into
                    // two elements. They map to the same codes, 4 and 5, as the comma-joined
                    // single form.
                    if (OrdenarPor.Length == 2)
                    {
                        if (OrdenarPor[0] == "det." + DetategoriaClave + ".Grupo.Tipo.Clave" && OrdenarPor[1] == "det." + DetategoriaClave + ".Clave")
                        {
                            agruparA = 4;
                        }
                        else if (OrdenarPor[0] == "det." + DetategoriaClave + ".Grupo.Tipo.Clave" && OrdenarPor[1] == "det." + DetategoriaClave + ".Nombre")
                        {
                            agruparA = 5;
                        }
                    }
                    // The two tests are separate ifs rather than else-if, so if both matched, the
                    // later assignment of 2 would stand.
                    if (filtrarPor.Length == 1)
                    {

                        if (filtrarPor[0] != "ninguno")
                        {
                            if (filtrarPor[0] == "det." + campoClave + ".Clave")
                            {
                                filtrarA = 1;
                            }
                            if (filtrarPor[0] == "det." + DetategoriaClave + ".VendedorAsignado.Clave")
                            {
                                filtrarA = 2;
                            }
                        }

                    }
                    // agruparPor1 is built with exactly one element, so this block always runs.
                    // Field 7 equal to the empresa-sucursal pair string gives 1, "3" gives 3, and
                    // anything else leaves 0.
                    if (agruparPor1.Length == 1)
                    {
                        DiferenciaAgrupar = agruparPor1[0] == "det.MovimientoCXC.Empresa.Clave,det.MovimientoCXC.Sucursal.Clave"
                            ? 1
                            : DiferenciaAgrupar;
                        DiferenciaAgrupar = agruparPor1[0] == "3" ? 3 : DiferenciaAgrupar;
                    }

                    IServiciosMovimientoCXC servicioMovimientosCXP = (IServiciosMovimientoCXC)ctx.GetObject("ServiciosMovimientoCXC");
                    IServiciosMovimientoCXP servicioMovimientos = (IServiciosMovimientoCXP)ctx.GetObject("ServiciosMovimientoCXP");
                    IServiciosSucursal ss = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");

                    int idCXP = 0;
                    int idSucu = 0;

                    // Fields 15 and 16 are optional ids. Empty means 0, but a non-numeric value
                    // makes int.Parse throw.
                    if (!string.IsNullOrEmpty(parametrosCadena.GetValue(15).ToString()))
                    {
                        idCXP = int.Parse(parametrosCadena.GetValue(15).ToString());
                    }

                    if (!string.IsNullOrEmpty(parametrosCadena.GetValue(16).ToString()))
                    {
                        idSucu = int.Parse(parametrosCadena.GetValue(16).ToString());
                    }

                    IList<AnalisisSaldoDTO> updatibleIndexadoAnalisisSaldoDTO = new List<AnalisisSaldoDTO>();
                    IList<AnalisisSaldoCXPDTO> updatibleIndexadoANalisisSaldo = new List<AnalisisSaldoCXPDTO>();
                    // In the email path the paid-on-time flag, the exchange rate and both date
                    // options are passed as false or 0, so only the display query honours them.
                    updatibleIndexadoANalisisSaldo = servicioMovimientos.ObtenerSaldo(
                        agruparPor,
                        Convert.ToBoolean(parametrosCadena.GetValue(1)),
                        Convert.ToBoolean(parametrosCadena.GetValue(2)),
                        parametrosCadena.GetValue(0).ToString(),
                        agruparA, filtrarA,
                        DiferenciaAgrupar,
                        idCXP,
                        idSucu,
                        driverNecesitaConMoneda, 
                        promedioMonedas,
                        false,
                        0, 
                        false, 
                        false,
                        soloCXPSaldoSinEstimacionImpuestos,
                        soloConSaldo,
                        sinReferenciaPago,
                        TipoCambio
                        );

                    if (mostrarFiltros)
                    {
                        updatibleIndexadoANalisisSaldo = updatibleIndexadoANalisisSaldo.OrderBy(P => P.EmpresaClave).ThenBy(P => P.SucursalClave).Cast<AnalisisSaldoCXPDTO>().ToList();
                        updatibleIndexadoANalisisSaldo.GroupBy(P => P.EmpresaClave);
                        updatibleIndexadoANalisisSaldo.GroupBy(P => P.SucursalClave);
                    }

                    // When the driver needs currency, a second query with the currency and
                    // averaging flags off supplies the print objects; otherwise the rows already
                    // fetched are reused. Session.Add replaces an existing key, so each iteration
                    // overwrites ImpresionObjetos.
                    if (driverNecesitaConMoneda)
                    {
                        Session.Add("ImpresionObjetos", servicioMovimientos.ObtenerSaldo(
                            agruparPor,
                            Convert.ToBoolean(parametrosCadena.GetValue(1)),
                            Convert.ToBoolean(parametrosCadena.GetValue(2)),
                            parametrosCadena.GetValue(0).ToString(),
                            agruparA, filtrarA,
                            DiferenciaAgrupar,
                            idCXP,
                            idSucu,
                            false, 
                            false, 
                            false,
                            0,
                            false,
                            false,
                            soloCXPSaldoSinEstimacionImpuestos,
                            soloConSaldo,
                            sinReferenciaPago,
                            TipoCambio).Cast<object>().ToList());
                    }
                    else
                    {
                        Session.Add("ImpresionObjetos", updatibleIndexadoANalisisSaldo.Cast<object>().ToList());
                    }


                    string cargosF = "";
                    // With ActualizarTC the action returns row Ids joined by commas; for example,
                    // Ids 5, 8 and 12 give "5,8,12" once the trailing comma is cut. The return
                    // happens in the first iteration that has rows, so later claves are neither
                    // queried nor emailed. With no rows it falls through to sending.
                    if (ActualizarTC)
                    {
                        if (updatibleIndexadoANalisisSaldo.Count > 0)
                        {
                            foreach (AnalisisSaldoCXPDTO CP in updatibleIndexadoANalisisSaldo)
                            {
                                AnalisisSaldoCXPDTO at = CP;
                                cargosF = cargosF + at.Id + ",";
                            }
                            cargosF = cargosF.Substring(0, cargosF.Length - 1);
                            return new JsonDataResult(cargosF);
                        }
                    }

                    // visualizador renders DatosConMoneda. Its string result is both the
                    // attachment argument for EnviarCorreo and the Archivo value recorded for the
                    // response.
                    string archivoCorreo = visualizador(DatosConMoneda, listaDatosClone);

                    PathSettings pathSettings = (PathSettings)System.Configuration.ConfigurationManager.GetSection("pathSettings");

                    // PARA QUE FUNCIONE EL CORREO.
                    ConfiguracionController cc = new ConfiguracionController();
                    // The sending empresa and sucursal ids come from the session, not from the
                    // ClaveEmpresa argument.
                    SessionManager sm = new SessionManager();
                    int idSocieda = Convert.ToInt32(sm.idEmpresa.ToString());
                    int idSucursa = Convert.ToInt32(sm.idSucursal.ToString());

                    // ClaveSucursal is overwritten with the session sucursal's clave, so the
                    // lookup below uses that clave whatever the caller passed.
                    int ClaveSuc = ss.ObtenerClaveSucursal(idSucursa);
                    ClaveSucursal = ClaveSuc.ToString();

                   

                    int idCliente = 0;
                    // A clave from proveedores is resolved to an internal id through the empresa
                    // and sucursal claves; an entry from cxpFinal is used as the id directly.
                    if (proveedores != "")
                    {
                        // Each comma-separated entry must be numeric; int.Parse tolerates
                        // surrounding spaces, so "10, 25" still parses.
                        idCliente = serviciosCliente.ObtenerIdClientePorClaveEmpresaSucursal(int.Parse(cxp[j]),int.Parse(ClaveEmpresa),int.Parse(ClaveSucursal));
                    }
                    else
                    {
                        idCliente = cxpFinal[j];
                    }


                    // The result is a single string of addresses, empty when none are registered
                    // for the id.
                    string correos = serviciosCliente.ObtenerCuentasCorreoContactosClienteSQL(idCliente, true);
                    // The address and file are recorded before sending. The list reaches the
                    // caller only after every clave has been processed.
                    correosusados.Add(new CorreoEnviadoSaldo()
                    {
                        Correo = correos,
                        Archivo = archivoCorreo
                    });

                    // A clave with no address, or any exception while sending, returns an
                    // ERROR|-prefixed message immediately. Remaining claves are skipped, and
                    // entries already sent are not reported.
                    try
                    {
                        if (!string.IsNullOrEmpty(correos))
                        {
                            cc.EnviarCorreo(
                            correos,
                            "Antiguedad de Saldo", cuerpo, archivoCorreo,
                            idSocieda, idSucursa, nombreDe, true, false, 0, idSocieda, idSucursa, true, false, "", "",0
                            );
                        }
                        else
                        {
                            return new JsonDataResult("ERROR|No hay un correo registrado para ese Cliente, vreifique.");
                        }
                        
                    }
                    catch (Exception ex)
                    {
                        return new JsonDataResult("ERROR|" + ex.Message);
                    }
                }

                // Success response: JSON of every address and attachment pair that was sent.
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(correosusados, ""));
            }
            #endregion

            else
            {
                #region Datos a mostrar
                // Display path: a single query over all matching rows. It passes an empty clave,
                // and soloCXPFacturasPagadasEnPlazo in the last position, where the email path
                // passes false.
                ParametrosReporteDTO DatosConMoneda;
                bool driverNecesitaConMoneda;
                bool promedioMonedas;

                bool complemento;
                string[] OrdenarPor;
                bool mostrarFiltros;
                string campoClave;

                ConstruccionParaConsultaSaldo(
                  serviciosCliente
                  , parametrosCadena
                  , out DatosConMoneda
                  , out mostrarFiltros
                  , out string agruparPor
                  , out driverNecesitaConMoneda
                  , out OrdenarPor
                  , out promedioMonedas
                  , out complemento
                  , out int columnaOrdenar
                  , out campoClave
                  , out string DetategoriaClave
                  , ""
                  , false
                  , false
                  , soloCXPFacturasPagadasEnPlazo
                );


                string[] filtrarPor = parametrosCadena.GetValue(6).ToString().Split(',');
                string[] agruparPor1 = new string[] { parametrosCadena.GetValue(7).ToString() };
                int agruparA = 0;
                int filtrarA = 0;
                int DiferenciaAgrupar = 0;

                // Same mapping as in the email path: 1 clave, 2 empty, 3 nombre, 4 and 5
                // grupo-tipo followed by clave or nombre, and 6 for "6".
                if (OrdenarPor.Length == 1)
                {
                    if (OrdenarPor[0] != "ninguno")
                    {
                        if (OrdenarPor[0] == "det." + DetategoriaClave + ".Clave")
                        {
                            agruparA = 1;
                        }
                        else if (OrdenarPor[0] == "")
                        {
                            agruparA = 2;
                        }
                        else if (OrdenarPor[0] == "det." + DetategoriaClave + ".Nombre")
                        {
                            agruparA = 3;
                        }
                        else if (OrdenarPor[0] == "det." + DetategoriaClave + ".Grupo.Tipo.Clave,det." + DetategoriaClave + ".Clave")
                        {
                            agruparA = 4;
                        }
                        else if (OrdenarPor[0] == "det." + DetategoriaClave + ".Grupo.Tipo.Clave,det." + DetategoriaClave + ".Nombre")
                        {
                            agruparA = 5;
                        }
                        else if (OrdenarPor[0] == "6")
                        {
                            agruparA = 6;
                        }
                    }

                }
                if (OrdenarPor.Length == 2)
                {
                    if (OrdenarPor[0] == "det." + DetategoriaClave + ".Grupo.Tipo.Clave" && OrdenarPor[1] == "det." + DetategoriaClave + ".Clave")
                    {
                        agruparA = 4;
                    }

                    else if (OrdenarPor[0] == "det." + DetategoriaClave + ".Grupo.Tipo.Clave" && OrdenarPor[1] == "det." + DetategoriaClave + ".Nombre")
                    {
                        agruparA = 5;
                    }

                }
                if (filtrarPor.Length == 1)
                {

                    if (filtrarPor[0] != "ninguno")
                    {
                        if (filtrarPor[0] == "det." + campoClave + ".Clave")
                        {
                            filtrarA = 1;
                        }
                        if (filtrarPor[0] == "det." + DetategoriaClave + ".VendedorAsignado.Clave")
                        {
                            filtrarA = 2;
                        }

                        // Only the display path recognises a currency filter. Code 3 is passed to
                        // ObtenerSaldo, but no filtrarA case below re-sorts for it.
                        if (filtrarPor[0] == "det.Moneda.Clave")
                        {
                            filtrarA = 3;
                        }
                    }

                }
                if (agruparPor1.Length == 1)
                {
                    DiferenciaAgrupar = agruparPor1[0] == "det.MovimientoCXC.Empresa.Clave,det.MovimientoCXC.Sucursal.Clave"
                    ? 1
                    : DiferenciaAgrupar;
                    DiferenciaAgrupar = agruparPor1[0] == "3" ? 3 : DiferenciaAgrupar;
                }

                IServiciosMovimientoCXC servicioMovimientosCXP = (IServiciosMovimientoCXC)ctx.GetObject("ServiciosMovimientoCXC");
                IServiciosMovimientoCXP servicioMovimientos = (IServiciosMovimientoCXP)ctx.GetObject("ServiciosMovimientoCXP");

                IList<AnalisisSaldoDTO> updatibleIndexadoAnalisisSaldoDTO = new List<AnalisisSaldoDTO>();
                IList<AnalisisSaldoCXPDTO> updatibleIndexadoANalisisSaldo = new List<AnalisisSaldoCXPDTO>();

                int idCXP = 0;
                int idSucu = 0;

                if (!string.IsNullOrEmpty(parametrosCadena.GetValue(15).ToString()))
                {
                    idCXP = int.Parse(parametrosCadena.GetValue(15).ToString());
                }

                if (!string.IsNullOrEmpty(parametrosCadena.GetValue(16).ToString()))
                {
                    idSucu = int.Parse(parametrosCadena.GetValue(16).ToString());
                }

                // Unlike the email query, this one passes the paid-on-time flag, tipoCambioActUsar
                // and both date options through to the service.
                updatibleIndexadoANalisisSaldo = servicioMovimientos.ObtenerSaldo(
                    agruparPor,
                    Convert.ToBoolean(parametrosCadena.GetValue(1)),
                    Convert.ToBoolean(parametrosCadena.GetValue(2)),
                    parametrosCadena.GetValue(0).ToString(),
                    agruparA, filtrarA,
                    DiferenciaAgrupar,
                    idCXP,
                    idSucu,
                   driverNecesitaConMoneda,
                    promedioMonedas,
                    mostrarFacturasPagadasEnPlazo,
                    tipoCambioActUsar,
                    UsaFechaActual,
                    usarFechaFacturaProveedor,
                    soloCXPSaldoSinEstimacionImpuestos,
                    soloConSaldo,
                    sinReferenciaPago,
                    TipoCambio);

               


                //*******AGREGADO PARA FILTRAR FACTURAS QUE SE CUMPLEN AL DIA DE HOY 
                if (UsaFechaActual)
                {
                    // Removes rows whose FechaVencimientoVencer is later than the cut-off date in
                    // field 0, parsed with the current culture. Rows are collected first and
                    // removed in a second loop, because removing from a List while enumerating it
                    // throws InvalidOperationException. A null FechaVencimientoVencer compares as
                    // false, so those rows stay.
                    IList<AnalisisSaldoCXPDTO> ids = new List<AnalisisSaldoCXPDTO>();
                    foreach (AnalisisSaldoCXPDTO CP in updatibleIndexadoANalisisSaldo)
                    {
                        AnalisisSaldoCXPDTO at = CP;

                        if (at.FechaVencimientoVencer > DateTime.Parse(parametrosCadena[0]))
                            ids.Add(at);
                    }
                    foreach (AnalisisSaldoCXPDTO CP in ids)
                    {
                        AnalisisSaldoCXPDTO at = CP;
                        updatibleIndexadoANalisisSaldo.Remove(at);
                    }
                }

                if (mostrarFiltros)
                {
                    // This empresa and sucursal order survives only when none of the switches
                    // below and neither nMoneda value re-sorts the list.
                    updatibleIndexadoANalisisSaldo = updatibleIndexadoANalisisSaldo.OrderBy(P => P.EmpresaClave).ThenBy(P => P.SucursalClave).Cast<AnalisisSaldoCXPDTO>().ToList();
                    updatibleIndexadoANalisisSaldo.GroupBy(P => P.EmpresaClave);
                    updatibleIndexadoANalisisSaldo.GroupBy(P => P.SucursalClave);
                }

                // Each switch below rebuilds the list with a fresh OrderBy, so a later match
                // replaces the earlier order rather than refining it. For example, agruparA 3
                // followed by filtrarA 1 leaves rows ordered by cuenta clave and fecha.
                switch (agruparA)
                {
                    case 1:
                        // ProveedorClave goes through Convert.ToInt32, so a non-numeric clave
                        // throws while the sort runs.
                        updatibleIndexadoANalisisSaldo = updatibleIndexadoANalisisSaldo.ToList().OrderBy(p => Convert.ToInt32(p.ProveedorClave)).ThenBy(p => p.FacturaProveedor)
                            .ThenBy(p => p.DocuSerie).ThenBy(p => p.Documento).ThenBy(p => p.CargoAbono)
                            .ThenBy(p => p.Fecha).ThenByDescending(P => P.ImporteMovimiento).ToList();
                        break;
                    case 2:
                    case 3:
                        // Codes 2 and 3 share the name-based order, with the largest movement
                        // amount first among otherwise equal rows.
                        updatibleIndexadoANalisisSaldo = updatibleIndexadoANalisisSaldo.ToList().OrderBy(p => p.ProveedorNombre).ThenBy(p => p.FacturaProveedor)
                            .ThenBy(p => p.Documento).ThenBy(p => p.Fecha).ThenByDescending(P=> P.ImporteMovimiento).ToList();
                        break;
                    case 4:
                        // The second OrderBy starts a new primary sort, so rows end up ordered by
                        // ProveedorClave then Fecha. Because LINQ sorting is stable, the
                        // GrupoClave order remains only among rows that tie on both keys.
                        updatibleIndexadoANalisisSaldo = updatibleIndexadoANalisisSaldo.ToList().OrderBy(p => p.GrupoClave).OrderBy(p => p.ProveedorClave).ThenBy(p => p.Fecha).ToList();
                        break;
                    case 5:
                        // Same pattern as case 4, ending ordered by ProveedorNombre then Fecha.
                        updatibleIndexadoANalisisSaldo = updatibleIndexadoANalisisSaldo.ToList().OrderBy(p => p.GrupoClave).OrderBy(p => p.ProveedorNombre).ThenBy(p => p.Fecha).ToList();
                        break;
                }

                // filtrarA 1 sorts by cuenta clave and 2 by vendedor clave, both numerically and
                // then by fecha. Codes 0 and 3 leave the order unchanged.
                switch (filtrarA)
                {
                    case 1:
                        updatibleIndexadoANalisisSaldo = updatibleIndexadoANalisisSaldo.ToList().OrderBy(p => Convert.ToInt32(p.CuentaClave)).ThenBy(p => p.Fecha).ToList();
                        break;
                    case 2:
                        updatibleIndexadoANalisisSaldo = updatibleIndexadoANalisisSaldo.ToList().OrderBy(p => Convert.ToInt32(p.VendedorClave)).ThenBy(p => p.Fecha).ToList();
                        break;
                }
                // Only code 1 re-sorts here, and as in case 4 the second OrderBy makes
                // SucursalClave the primary key. When field 7 is "3", DiferenciaAgrupar is 3 with
                // no case here, and the nMoneda branch below applies instead.
                switch (DiferenciaAgrupar)
                {
                    case 1:
                        updatibleIndexadoANalisisSaldo = updatibleIndexadoANalisisSaldo.ToList().OrderBy(p => Convert.ToInt32(p.EmpresaClave)).OrderBy(p => p.SucursalClave).ThenBy(p => p.Fecha)
                            .ToList();
                        break;

                }

                // Field 7 values "3" and "4" set the final order: by proveedor clave, then days to
                // fall due descending with days overdue ascending for "3", or the reverse for "4",
                // then both dates and document serie and number.
                if (nMoneda == "3")
                {
                    updatibleIndexadoANalisisSaldo = updatibleIndexadoANalisisSaldo.OrderBy(P => P.ProveedorClave).ThenByDescending(p => p.DiasPorVencer).ThenBy(p => p.DiasVencido).ThenBy(p => p.Fecha).ThenBy(p => p.FechaVencimiento).ThenBy(P => P.DocuSerie).ThenBy(P => P.DocuNumero).ToList();

                }
                else if (nMoneda == "4")
                {
                    updatibleIndexadoANalisisSaldo = updatibleIndexadoANalisisSaldo.OrderBy(P => P.ProveedorClave).ThenBy(p => p.DiasPorVencer).ThenByDescending(P => P.DiasVencido).ThenBy(p => p.Fecha).ThenBy(p => p.FechaVencimiento).ThenBy(p => p.DocuSerie).ThenBy(P => P.DocuNumero).ToList();

                }

                string cargosF = "";
                // In this path the joined values are IdDetalle, not Id as in the email path. An
                // empty result skips this step and continues to the export.
                if (ActualizarTC)
                {
                    if (updatibleIndexadoANalisisSaldo.Count > 0)
                    {
                        foreach (AnalisisSaldoCXPDTO CP in updatibleIndexadoANalisisSaldo)
                        {
                            AnalisisSaldoCXPDTO at = CP;
                            cargosF = cargosF + at.IdDetalle + ",";
                        }
                        cargosF = cargosF.Substring(0, cargosF.Length - 1);
                        return new JsonDataResult(cargosF);
                    }
                }

                // Reporte Diferencia
                if (Convert.ToInt32(parametrosCadena.GetValue(4)) == 3)
                {
                    DatosConMoneda.Reporte = "DIFERENCIA";
                }

                // Print state for a later request: the parameters, the filtered and sorted rows,
                // and the print objects. The print objects are either a separate query with the
                // currency flags off or the same rows.
                Session.Add("ImpresionParametros", DatosConMoneda);
                Session.Add("ImpresionListObject", updatibleIndexadoANalisisSaldo.Cast<object>().ToList());
                if (driverNecesitaConMoneda)
                {
                    Session.Add("ImpresionObjetos", servicioMovimientos.ObtenerSaldo(
                        agruparPor,
                        Convert.ToBoolean(parametrosCadena.GetValue(1)),
                        Convert.ToBoolean(parametrosCadena.GetValue(2)),
                        parametrosCadena.GetValue(0).ToString(),
                        agruparA, filtrarA,
                        DiferenciaAgrupar,
                        idCXP,
                        idSucu,
                        false, false, false, 0, false, false, soloCXPSaldoSinEstimacionImpuestos, soloConSaldo, sinReferenciaPago, TipoCambio).Cast<object>().ToList());
                }
                else
                {
                    Session.Add("ImpresionObjetos", updatibleIndexadoANalisisSaldo.Cast<object>().ToList());
                    //Esto para descargar el excel 
                }

                //*******************DESCARGA CXP********************
                IList<AnalisisSaldoCXPDTO> listDetalles = updatibleIndexadoANalisisSaldo;
                // The file name carries only the day, so a second export on the same day deletes
                // and replaces the earlier file.
                string dataFilename = "Analisis de Antiguedad de Saldos CxP " + DateTime.Now.ToString("ddMMyyyy") + ".xls";
                // The folder name is appended to the base directory string as-is, then created
                // when missing.
                string dataDestination = AppDomain.CurrentDomain.BaseDirectory + "AntiguedadSaldosCxP";

                if (!Directory.Exists(dataDestination))
                {
                    Directory.CreateDirectory(dataDestination);
                }

                dataDestination = Path.Combine(dataDestination, dataFilename);

                if (System.IO.File.Exists(dataDestination))
                {
                    System.IO.File.Delete(dataDestination);
                }

                // With no rows, the old file has already been deleted and no workbook is written,
                // yet the JSON response below still returns the empty list.
                if (listDetalles.Count > 0)
                {
                    decimal cargoGrupo = 0;
                    XLSDocument document;

                    document = new XLSDocument();
                    Worksheet worksheet = document.WorkBook.Worksheets.Add("Antiguedad de Saldos CxP");
                    string formatString = "###,###,###.##";
                    // Row 0 is the header row: columns 0 to 15 inclusive, 16 in all, get bold
                    // dark-blue Arial text on solid light grey with thick borders on every side.
                    for (int i = 0; i <= 15; i++)
                    {
                        worksheet.Cell(0, i).Type = Constants.CellType.Label;
                        worksheet.Cell(0, i).FontColor = Color.DarkBlue;
                        worksheet.Cell(0, i).Font = new Font("Arial", 12, FontStyle.Bold);
                        worksheet.Cell(0, i).FillPattern = Constants.PatternStyle.Solid;
                        worksheet.Cell(0, i).FillPatternForeColor = Color.LightGray;
                        worksheet.Cell(0, i).RightBorderStyle = Constants.LineStyle.Thick;
                        worksheet.Cell(0, i).LeftBorderStyle = Constants.LineStyle.Thick;
                        worksheet.Cell(0, i).TopBorderStyle = Constants.LineStyle.Thick;
                        worksheet.Cell(0, i).BottomBorderStyle = Constants.LineStyle.Thick;
                    }

                    worksheet.DefaultColumnWidth = 5000;
                    worksheet.Cell(0, 0).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
                    worksheet.Cell(0, 0).Value = "Empresa";
                    worksheet.Cell(0, 1).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
                    worksheet.Cell(0, 1).Value = "Sucursal";
                    worksheet.Cell(0, 2).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
                    worksheet.Cell(0, 2).Value = "Cuenta";
                    worksheet.Cell(0, 3).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
                    worksheet.Cell(0, 3).Value = "Grupo";
                    worksheet.Cell(0, 4).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
                    worksheet.Cell(0, 4).Value = "Concepto ";
                    worksheet.Cell(0, 5).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
                    worksheet.Cell(0, 5).Value = "Proveedor";
                    worksheet.Cell(0, 6).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
                    worksheet.Cell(0, 6).Value = "Poliza";
                    worksheet.Cell(0, 7).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
                    worksheet.Cell(0, 7).Value = "Fecha";
                    worksheet.Cell(0, 8).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
                    worksheet.Cell(0, 8).Value = "Factura Proveedor";
                    // Referencia is the only header whose horizontal alignment keeps the default.
                    worksheet.Cell(0, 9).Value = "Referencia";
                    worksheet.Cell(0, 10).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
                    worksheet.Cell(0, 10).Value = "Vencimiento";
                    worksheet.Cell(0, 11).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
                    worksheet.Cell(0, 11).Value = "Dias Venc.";
                    worksheet.Cell(0, 12).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;
                    worksheet.Cell(0, 12).Value = "Vencido";
                    worksheet.Cell(0, 13).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;
                    worksheet.Cell(0, 13).Value = "Por Vencer";
                    worksheet.Cell(0, 14).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
                    worksheet.Cell(0, 14).Value = "Dias PV";
                    worksheet.Cell(0, 15).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;
                    worksheet.Cell(0, 15).Value = "Saldo Acumulado";

                    int row = 1;

                    // One spreadsheet row per aging row, in the final sorted order, starting at
                    // row 1 under the header.
                    foreach (AnalisisSaldoCXPDTO det in listDetalles)
                    {
                        worksheet.Cell(row, 0).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
                        worksheet.Cell(row, 0).Value = det.EmpresaClave;
                        worksheet.Cell(row, 1).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
                        worksheet.Cell(row, 1).Value = det.SucursalClave;
                        worksheet.Cell(row, 2).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
                        worksheet.Cell(row, 2).Value = det.CuentaClave;
                        worksheet.Cell(row, 3).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
                        worksheet.Cell(row, 3).Value = det.GrupoClave;
                        worksheet.Cell(row, 4).Value = String.Format("{0} - {1}", det.ConceptoClave, det.ConceptoNombre);
                        worksheet.Cell(row, 5).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
                        worksheet.Cell(row, 5).Value = det.ProveedorClave;
                        worksheet.Cell(row, 6).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
                        worksheet.Cell(row, 6).Value = det.NumeroPoliza;
                        worksheet.Cell(row, 7).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
                        worksheet.Cell(row, 7).Value = det.Fecha.ToString("dd/MM/yyyy");
                        worksheet.Cell(row, 8).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
                        worksheet.Cell(row, 8).Value = det.FacturaProveedor;
                        worksheet.Cell(row, 9).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
                        // Referencia joins serie and number without a separator, so "A" and "123"
                        // give "A123".
                        worksheet.Cell(row, 9).Value = String.Format("{0}{1}", det.DocuSerie, det.DocuNumero);
                        worksheet.Cell(row, 10).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
                        // Vencimiento shows the overdue due date when present, otherwise the
                        // upcoming one. If both are null, .Value throws InvalidOperationException.
                        if (det.FechaVencimientoVencido != null)
                            worksheet.Cell(row, 10).Value = det.FechaVencimientoVencido.Value.ToString("dd/MM/yyyy");
                        else
                            worksheet.Cell(row, 10).Value = det.FechaVencimientoVencer.Value.ToString("dd/MM/yyyy");
                        worksheet.Cell(row, 11).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
                        worksheet.Cell(row, 11).Value = det.DiasVencido;
                        worksheet.Cell(row, 12).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;
                        // Amount cells use the ###,###,###.## format, so 1234567.5 shows as
                        // 1,234,567.5.
                        worksheet.Cell(row, 12).NumberFormat = formatString;
                        worksheet.Cell(row, 12).Value = det.ImporteVencido;
                        worksheet.Cell(row, 13).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;
                        worksheet.Cell(row, 13).NumberFormat = formatString;
                        worksheet.Cell(row, 13).Value = det.ImporteVencer;
                        worksheet.Cell(row, 14).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
                        // A negative number of days to fall due is written as 0.
                        worksheet.Cell(row, 14).Value = (det.DiasVencer >= 0 ? det.DiasVencer : 0);
                        worksheet.Cell(row, 15).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;
                        // Saldo Acumulado is a running total over all rows and is never reset per
                        // proveedor. A row with 100 overdue followed by a row with 50 to fall due
                        // shows 100, then 150.
                        cargoGrupo = cargoGrupo + det.ImporteVencer + det.ImporteVencido;
                        worksheet.Cell(row, 15).Value = cargoGrupo;
                        row++;
                    }

                    document.SaveAs(dataDestination);
                    document.Dispose();
                }
                // Success response: the rows as JSON, the same list stored under
                // ImpresionListObject.
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(updatibleIndexadoANalisisSaldo, ""));
            }
                #endregion
        }
    }
}
