/*
 * Serves accounts-payable screen actions: balance confirmation circulars for customers or
 * suppliers, analytic supplier reports, DIOT configuration, and counter-receipts (contra recibos).
 * Each action looks up its services by name in the Spring application context and answers with a
 * hand-built JSON string of the form {success, message}. The printing actions store a
 * ParametrosReporteDTO under the session key "ImpresionParametros" and the data list under
 * "ImpresionListObject", to be read by whatever consumes those keys later. Circular printing can
 * take its rows from a CSV file through leerCSV, which also sets the leyenda field that is passed
 * on to the circular service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.Mvc;

using log4net;

using System.Collections;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Net.Mail;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Handlers;
using VelleLio.Base.Utils;
using VelleLio.Base.Security;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;

using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using DataDynamics.ActiveReports.Export.Pdf;


namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CuentasPorPagarController : SuperAdminController
    {
        private PermisoEmpresa PermisoEmpresa = new PermisoEmpresa();
        /// <summary>
        /// Supplies currentDataBase, which names the NHibernate transaction to roll back on errors
        /// and the transaction buscarSiguienteFolio runs on.
        /// </summary>
        private SessionManager sm = new SessionManager();
        private ActiveReport rpt = new ActiveReport();

        /// <summary>
        /// Starts empty and is only changed by leerCSV. It keeps the last non-empty third column
        /// read and is never reset, so a file with no legend leaves any earlier value in place.
        /// </summary>
        private string leyenda = "";
        

        /// <summary>
        /// Reads the file line by line into ClienteDTOs and skips any line whose first column is
        /// "CLAVE" in any letter case. Column 0 must parse as an int, and every data line needs at
        /// least three columns or the indexing throws. For example, "15,ACME," gives Clave 15 and
        /// Nombre "ACME" and leaves leyenda as it was, while "16,Foo,Saldo" also sets leyenda to
        /// "Saldo". Splitting is on every comma, so a comma inside a field starts a new column.
        /// </summary>
        public IList <ClienteDTO> leerCSV(string ruta)
        {
            List<string[]> temp = new List<string[]>();
            IList <ClienteDTO> ListaClie = new List<ClienteDTO>(); 
            using (StreamReader sr = new StreamReader(ruta))
            {
                string lin;
                while (((lin = sr.ReadLine()) != null))
                {                    
                    ClienteDTO Cliente= new ClienteDTO();
                    string[] vec = lin.Split(',');
                    if (vec[0].ToString().ToUpper() != "CLAVE")
                    {
                       Cliente.Clave = int.Parse(vec[0].ToString());
                       Cliente.Nombre = vec[1].ToString();
                       if (vec[2].ToString() != "")
                       {
                           leyenda = vec[2].ToString();
                       }
                       ListaClie.Add(Cliente);
                    }                   
                }
            }
            return ListaClie;
        }

        /// <summary>
        /// Returns the ids of suppliers when tipo is 2 and of customers for any other tipo. The ids
        /// are picked by the hql filter and the conSaldo flag as of fechaCorte. The resulting
        /// comma-separated list matches the idsCliProv format that ImprimirCircularAuditoriaSaldoSL
        /// splits on commas.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCliProvSL(string CliProv, bool conSaldo, int idEmp, int idSuc,int tipo,string fechaCorte, string hql)
        {
            try
            {
                // Only an empty string is replaced with the current date, in the server culture's
                // short date format. A null value is passed through unchanged.
                if (fechaCorte == "")
                {
                    fechaCorte = DateTime.Now.ToShortDateString();
                }
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosProveedor _serviciosProveedor = (IServiciosProveedor)ctx.GetObject("ServiciosProveedor");
                IServiciosCliente _serviciosCliente = (IServiciosCliente)ctx.GetObject("ServiciosCliente");

                List<int> idsCliProv = new List<int>();
                if (tipo == 2)
                {
                    idsCliProv = _serviciosProveedor.ObtenerIdProveedoresConSaldo(hql, conSaldo, fechaCorte);
                }
                else
                {
                    idsCliProv = _serviciosCliente.ObtenerIdClientesConSaldo(hql, conSaldo, fechaCorte);
                }

                // The brackets are stripped from the serialized list so the message is a bare list
                // such as 3,7,12. An empty selection gives an empty message that is still marked
                // as success.
                return new JsonDataResult("{success:true, message:'" + JsonManager.ToJSON(idsCliProv, "").Replace("[", "").Replace("]", "") + "'}");


            }
            catch (Exception ex)
            {
                // The logger is named after the request URL. The rollback follows so that the
                // failed work on the current database is not kept.
                ILog _log = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                _log.Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
            }
        }

        /// <summary>
        /// Runs one iteration for each comma-separated entry in idsCliProv, and the default ""
        /// still gives one iteration. Outside email mode each iteration repeats the same selection,
        /// from the CSV or from the hql query, so several entries produce the same circular several
        /// times. In email mode each entry is one customer whose circular is generated and then
        /// mailed. An empty selection or any exception returns success:false at once and skips the
        /// remaining entries.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ImprimirCircularAuditoriaSaldoSL(int idEmpresa, int idSucursal, int claveSucursal, string nombreSucursal, string clavesProveedores, string rutaLogo,
                                                                 decimal importeInicial, decimal importeFin, string fechaCorte, string nombreFormato, int tipo, bool ignorarEmpSuc, bool etiquetas = false,
                                                                 int columnas = 0, bool manejarCSV = false, string hql = "",string nombreArchivo = "", bool conSaldo = false,int Ordenado = 1, string Cuentas = "", string idsCliProv = "",
                                                                 string mensaje = "", string ANombreDe = "", bool esEnvioCorreo = false)
        {
            // Splitting "" yields one empty element, so the loop below always runs at least once.
            string[] idCli = idsCliProv.Split(',');
            PathSettings pathSettings = (PathSettings)System.Configuration.ConfigurationManager.GetSection("pathSettings");
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosProveedor _serviciosProveedor = (IServiciosProveedor)ctx.GetObject("ServiciosProveedor");
            IServiciosCliente _serviciosCliente = (IServiciosCliente)ctx.GetObject("ServiciosCliente");
            IServiciosEmpresa _serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            IServiciosConfiguracionGlobal _servConfGlobal = ctx.GetObject("ServiciosConfiguracionGlobal") as IServiciosConfiguracionGlobal;
            IServiciosCircularAuditoriaSaldo _serviciosCirAudSaldo = (IServiciosCircularAuditoriaSaldo)ctx.GetObject("ServiciosCircularAuditoriaSaldo");

            IList<ClienteDTO> ListaClie = new List<ClienteDTO>();
            string reporteFinal = "";
            for (int cont = 0; cont < idCli.Length; cont++)
            {
                string[] clavesProv = clavesProveedores.Split(',');
                List<int> idsClientesProveedores = new List<int>();
                if (!esEnvioCorreo)
                {
                    if (manejarCSV)
                    {
                        // The file path is built as SystemUrl + RutaCsv + nombreArchivo + ".csv".
                        // Reading it can also change leyenda before it is passed to the service.
                        ListaClie = this.leerCSV(pathSettings.SystemUrl + pathSettings.RutaCsv + nombreArchivo + ".csv");
                    }
                    else
                    {
                        if (tipo == 2)
                        {
                            idsClientesProveedores = _serviciosProveedor.ObtenerIdProveedoresConSaldo(hql, conSaldo, fechaCorte);
                        }
                        else
                        {
                            idsClientesProveedores = _serviciosCliente.ObtenerIdClientesConSaldo(hql, conSaldo, fechaCorte);
                        }

                    }
                }
                else
                {
                    // A non-empty entry becomes the only id. An empty entry falls back to the
                    // customer query whatever tipo is.
                    if (!string.IsNullOrEmpty(idCli[cont].ToString()))
                    {
                        idsClientesProveedores.Add(int.Parse(idCli[cont].ToString()));
                    }
                    else
                    {
                        idsClientesProveedores = _serviciosCliente.ObtenerIdClientesConSaldo(hql, conSaldo, fechaCorte);
                    }
                }
                    // The company is loaded by id on every iteration. The branch DTO is built only
                    // from the request parameters and is not loaded.
                    Empresa empresa = new Empresa();
                    empresa = _serviciosEmpresa.FindById(idEmpresa);
                    SucursalDTO sucursal = new SucursalDTO();                    
                    sucursal.Id = idSucursal;
                    sucursal.Clave = claveSucursal;
                    sucursal.Nombre = nombreSucursal;
                  
                // Clearing the value each pass means reporteFinal only ever holds the result of
                // the current iteration.
                reporteFinal = "";
                try
                {
                    // lista stays empty, so the condition below passes only when ids were found or
                    // CSV mode is on.
                    IList<object> lista = new List<object>();

                    if ((idsClientesProveedores.Count > 0 || lista.Count > 0 || manejarCSV) )
                    {
                        // The returned string is sent back to the client as the message. In email
                        // mode it is also appended to SystemUrl to form the attachment location.
                        reporteFinal = _serviciosCirAudSaldo.ImprimirCircularAuditoriaSaldoSL(lista, sucursal, empresa, rutaLogo, importeInicial, importeFin, fechaCorte, nombreFormato, tipo, ignorarEmpSuc, etiquetas, columnas, idsClientesProveedores, manejarCSV, ListaClie, leyenda, conSaldo, Ordenado, Cuentas);
                        if (esEnvioCorreo)
                        {
                            ConfiguracionController con = new ConfiguracionController();
                            // The sender's company and branch come from the session, not from the
                            // idEmpresa and idSucursal arguments. Both session keys must be
                            // present or ToString throws.
                            int idEmpre = Convert.ToInt32(Session["idEmpresa"].ToString());
                            int idSucur = Convert.ToInt32(Session["idSucursal"].ToString());
                            // The recipients are the contact email accounts of the customer in the
                            // current entry. int.Parse needs that entry to be non-empty, so an
                            // empty entry in email mode throws here and is answered through the
                            // catch below.
                            con.EnviarCorreo(_serviciosCliente.ObtenerCuentasCorreoContactosCliente(int.Parse(idCli[cont]), false, false), "Envio de Circular de Saldo", mensaje, pathSettings.SystemUrl + reporteFinal, 1, 14, ANombreDe, true, false, 0, idEmpre, idSucur, true, false, "", "", 0);
                        }
                    }
                    else
                    {
                        // The first iteration with nothing to print ends the whole request.
                        return new JsonDataResult("{success:false, message:'No existe Registro.'}");
                    }


                }
                catch (Exception ex)
                {
                    ILog _log = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                    _log.Error(ex);
                    NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                    return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
                }
            }

            // Success depends only on the report produced by the last iteration.
            if(!string.IsNullOrEmpty(reporteFinal))
                return new JsonDataResult("{success:true, message:'" + reporteFinal + "'}");
            else
                return new JsonDataResult("{success:false, message:\"No existen datos de Serie y Folio de Comprobante.\"}");
        }



        /// <summary>
        /// Expects pipe-separated positional values: 0 title, 1 last day of month, 2 annual flag, 3
        /// month, 4 month used for the annual cut-off, 5 an HQL filter fragment, 7 and 8 option
        /// flags, 9 year. Positions 6 and 10 are passed through, and 11, 12 and 19 are booleans. At
        /// least 13 fields are always read, and the monthly path reads up to index 19. The action
        /// builds the detail query, runs it through the movement service and leaves the parameters
        /// and the result list in the session.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosRelacionesAnaliticasProveedores(string parametros)
        {
            ParametrosReporteDTO _parametros = new ParametrosReporteDTO();
            string[] listaParams = parametros.Split('|');

            StringBuilder hql = new StringBuilder();

            string inicio = string.Empty;
            string corte = string.Empty;
            bool chkTotalMayores = false;
            bool chkIgualarEmpresas = false;

            bool reporteAnual = bool.Parse(listaParams[2]);
            int ejercicio = int.Parse(listaParams[9]);
            int numMes = int.Parse(listaParams[4]);
            int ultimoDiaMes = 0;
            chkTotalMayores = bool.Parse(listaParams[7]);
            chkIgualarEmpresas = bool.Parse(listaParams[8]);
            ultimoDiaMes = int.Parse(listaParams[1]);
            // The start of the range is fixed, in the yyyyMMdd form used by style 112 below.
            inicio = string.Format("20100101");
           

            // The cut-off is the last day of the chosen month, from month 3 when monthly and from
            // month 4 when annual. For example, month 2 in a non-leap year gives day 28, so corte
            // ends in 0228.
            if (!reporteAnual)
            {
                corte = string.Format("{0}{1}{2}", ejercicio, int.Parse(listaParams[3]).ToString("00"), System.DateTime.DaysInMonth(ejercicio, int.Parse(listaParams[3])).ToString("00"));
            }
            else
            {
                corte = string.Format("{0}{1}{2}", ejercicio, numMes.ToString("00"), System.DateTime.DaysInMonth(ejercicio, numMes).ToString("00"));
            }

            // The fragment is substituted where the where keyword would go, so it must begin with
            // its own where clause before the appended "and". Style 112 renders dates as yyyymmdd,
            // so these string comparisons follow calendar order.
            if (!string.IsNullOrEmpty(listaParams[5]))
            {
                // A row is kept when its cancellation date, or its movement date if there is none,
                // is before corte, or its movement date is on or before corte. In either case the
                // movement date must also fall between inicio and corte.
                hql.Append(string.Format("select det.Proveedor.Id, det.Proveedor.Clave, det.Proveedor.Nombre, det.MovimientoCXP.Empresa.Id, det.MovimientoCXP.Empresa.Clave, det.MovimientoCXP.Empresa.Nombre, det.MovimientoCXP.Sucursal.Id," +
                    "det.MovimientoCXP.Sucursal.Clave, det.MovimientoCXP.Sucursal.Nombre, det.ImporteCargo, det.ImporteAbono, det.DocuSerie, det.DocuNumero, det.DocuAfectaSerie, det.DocuAfectaNumero, det.CXP.Clave, " +
                    "det.CXP.Nombre, det.ConceptoCargoAbonoCXP.Clave, det.ConceptoCargoAbonoCXP.Nombre, det.FormaPago,det.MovimientoCXP.Fecha, det.MovimientoCXP.Mes, det.CXP.Id, det.FacturaProveedor, det.FechaCancelacion,det.CargoAbono,det.ImpMonedaExtranjera " +
                    "from MovimientoCXPDetalle det {2} and (convert(varchar,coalesce(det.FechaCancelacion,det.MovimientoCXP.Fecha),112) < '" +
                    corte +
                    "' or convert(varchar,det.MovimientoCXP.Fecha,112) <='" +
                    corte +
                    "') and convert(varchar,det.MovimientoCXP.Fecha,112) between '{0}' and '{1}' ", inicio, corte, listaParams[5]));
            }
            else
            {
                hql.Append(string.Format("select det.Proveedor.Id, det.Proveedor.Clave, det.Proveedor.Nombre, det.MovimientoCXP.Empresa.Id, det.MovimientoCXP.Empresa.Clave, det.MovimientoCXP.Empresa.Nombre, det.MovimientoCXP.Sucursal.Id," +
                    "det.MovimientoCXP.Sucursal.Clave, det.MovimientoCXP.Sucursal.Nombre, det.ImporteCargo, det.ImporteAbono, det.DocuSerie, det.DocuNumero, det.DocuAfectaSerie, det.DocuAfectaNumero, det.CXP.Clave, " +
                    "det.CXP.Nombre, det.ConceptoCargoAbonoCXP.Clave, det.ConceptoCargoAbonoCXP.Nombre, det.FormaPago,det.MovimientoCXP.Fecha, det.MovimientoCXP.Mes, det.CXP.Id, det.FacturaProveedor, det.FechaCancelacion,det.CargoAbono,det.ImpMonedaExtranjera " +
                    "from MovimientoCXPDetalle det where (convert(varchar,coalesce(det.FechaCancelacion,det.MovimientoCXP.Fecha),112) < '" +
                    corte +
                    "' or convert(varchar,det.MovimientoCXP.Fecha,112) <='" +
                    corte +
                    "') and convert(varchar,det.MovimientoCXP.Fecha,112) between '{0}' and '{1}' ", inicio, corte));
            }

            
            // The title suffix always uses the month at position 3 and its name, even in annual
            // mode.
            string dia = string.Format(" del MES de {0} de {1}", VelleLio.Base.Utils.Tools.ObtenerMesNombre(int.Parse(listaParams[3]), true), ejercicio);
            _parametros.Titulo = listaParams[0] + dia;
            _parametros.TipoReporte = "true";
            // The entity name selects the monthly or the annualized layout for the SALDOS report.
            _parametros.Entidad = (!reporteAnual) ? "RelacionAnaliticaProveedor" : "RelacionAnaliticaProveedorAnualizado";
            _parametros.Reporte = "SALDOS";
            _parametros.Hql = "";
            _parametros.IsTotalesDetalles = "";
            _parametros.NombrePantalla = "";
            // Packs six values separated by pipes: position 6, the two flags in lowercase
            // "true"/"false", position 10, position 1 and position 12.
            _parametros.ExtraParams = string.Format("{0}|{1}|{2}|{3}|{4}|{5}", listaParams[6], chkTotalMayores.ToString().ToLower(), chkIgualarEmpresas.ToString().ToLower(),listaParams[10],listaParams[1], listaParams[12].ToString());
            _parametros.NumeroCeros = "";
            _parametros.Seleccion = "";
            _parametros.OcultarEncabezados = false;
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosMovimientoCXP _serviciosMovimientoCXP = (IServiciosMovimientoCXP)ctx.GetObject("ServiciosMovimientoCXP");

            // Session.Add replaces any earlier value under the same key, so a new request
            // overwrites the previous print job in this session.
            Session.Add("ImpresionParametros", _parametros);
            if (!reporteAnual)
            {
                // The monthly call receives month 3 and flags 11, 12 and 19. The annual call
                // receives both month 3 and numMes, but only flag 11.
                Session.Add("ImpresionListObject", _serviciosMovimientoCXP.ObtenerRelacionesAnaliticas(hql.ToString(), ultimoDiaMes, int.Parse(listaParams[3]), ejercicio, listaParams[5], listaParams[10], bool.Parse(listaParams[11].ToString()), bool.Parse(listaParams[12].ToString()),bool.Parse(listaParams[19].ToString())));
            }
            else
            {
                Session.Add("ImpresionListObject", _serviciosMovimientoCXP.ObtenerRelacionesAnaliticasAnualizadas(hql.ToString(), ultimoDiaMes, int.Parse(listaParams[3]), numMes, ejercicio, listaParams[5], listaParams[10], bool.Parse(listaParams[11].ToString())));
            }
            return new JsonDataResult("{success:true}");
        }


        /// <summary>
        /// Returns the user's DIOT configuration as JSON, or an empty body when the service finds
        /// none.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerConfiguracionDiot(int idUsuario)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosConfiguracionDiot _servicio = (IServiciosConfiguracionDiot)ctx.GetObject("ServiciosConfiguracionDiot");

            ConfiguracionDiot configDiot = _servicio.ObtenerConfiguracion(idUsuario);
            if (configDiot == null)
            {
                return new JsonDataResult("");
            }
            else
            {
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(configDiot,""));
            }
        }

        /// <summary>
        /// An Id of 0 marks a new configuration to insert; any other Id updates the existing
        /// record.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarConfiguracionDiot(string config)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosConfiguracionDiot _servicio = (IServiciosConfiguracionDiot)ctx.GetObject("ServiciosConfiguracionDiot");
            ConfiguracionDiot configDiot = (ConfiguracionDiot)JsonManager.ConvertJsonToObject(typeof(ConfiguracionDiot), config);
            if (configDiot.Id == 0)
            {
                _servicio.Save(configDiot);
            }
            else
            {
                _servicio.Update(configDiot);
            }
            return new JsonDataResult("{success:true}");

        }

        /// <summary>
        /// The next folio is the highest clave for the company and branch plus one, or 1 when there
        /// is none. For example, a top clave of 41 returns 42.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult buscarSiguienteFolio(int idEmpresa, int idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos _serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // The scalar query runs on the transaction NHibernate currently holds for this
            // database, so it sees rows written earlier in the same request.
            SqlTransaction transaction = (SqlTransaction)NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            var siguienteFolio = 1;
            object result = _serviciosBaseDatos.ExecuteScalar(transaction, string.Format(@"select top 1 clave from tblContraRecibos where idEmpresa = {0} and idSucursal = {1} order by clave desc ", idEmpresa, idSucursal));
            if (result != null)
            {
                siguienteFolio = int.Parse(result.ToString()) + 1;
            }
            return new JsonDataResult("{success:true, message:'" + siguienteFolio + "'}");
        }

        /// <summary>
        /// Looks up by company, branch and folio. The object is sent Base64-encoded so its JSON
        /// quotes cannot clash with the single-quoted message in the hand-built wrapper.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult buscarContraRecibo(int idEmpresa=0,int idSucursal = 0, string folio = "")
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosContraRecibo _servicio = (IServiciosContraRecibo)ctx.GetObject("ServiciosContraRecibo");

            ContraRecibo _contraRecibo = _servicio.buscarContraRecibo(idEmpresa,idSucursal,folio, 0L);
            return new JsonDataResult("{success:true, message:'" + EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(_contraRecibo,"")) + "'}");
        }

        /// <summary>
        /// Reports success whenever the service call returns without throwing.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult EliminarContraRecibo(int id)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosContraRecibo _servicio = (IServiciosContraRecibo)ctx.GetObject("ServiciosContraRecibo");

            _servicio.EliminarContraRecibo(id);
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Prepares a counter-receipt print job through the same session keys as the other reports.
        /// The date follows "día" with no space between them.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ImprimirContraRecibo(int id)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosContraRecibo _servicio = (IServiciosContraRecibo)ctx.GetObject("ServiciosContraRecibo");

            string tituloReporte = "Contra Recibo del día" + DateTime.Now.ToString("dd/MM/yyyy");
            var hql = new StringBuilder();
            ParametrosReporteDTO _parametros = new ParametrosReporteDTO();
            _parametros.Titulo = tituloReporte;
            _parametros.TipoReporte = "true";
            _parametros.Entidad = "ContraRecibo";
            _parametros.Reporte = "ContraRecibo";
            _parametros.Hql = "";
            _parametros.IsTotalesDetalles = "";
            _parametros.NombrePantalla = "";
            _parametros.ExtraParams = "";
            _parametros.NumeroCeros = "";
            _parametros.Seleccion = "";
            _parametros.OcultarEncabezados = false;

            IList<ContraReciboEnt> lista = _servicio.buscarContraRecibos((long)id);
            Session.Add("ImpresionParametros", _parametros);
            Session.Add("ImpresionListObject", lista);
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// The argument is Base64-encoded JSON of a ContraRecibo and its detail lines. An Id of 0
        /// saves a new record; any other Id updates the existing one.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarContraRecibo(string contraRecibo)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosContraRecibo _servicio = (IServiciosContraRecibo)ctx.GetObject("ServiciosContraRecibo");
            ContraRecibo _contraRecibo = (ContraRecibo)JsonManager.ConvertJsonToObject(typeof(ContraRecibo), EncryptionHelper.Base64Decode(contraRecibo));

            // Each detail gets its back-reference to the parent before persisting, so the child
            // rows are tied to this counter-receipt. A null Detalle collection makes this loop
            // throw.
            foreach (ContraReciboDetalle detalle in _contraRecibo.Detalle)
            { 
                detalle.ContraRecibo = _contraRecibo;
            }
            
            if (_contraRecibo.Id == 0)
            {
                _servicio.Save(_contraRecibo);
            }
            else
            {
                _servicio.Update(_contraRecibo);
            }

            // Sends back the object as it stands after Save or Update, encoded the same way as in
            // buscarContraRecibo.
            return new JsonDataResult("{success:true, message:'" + EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(_contraRecibo,"")) + "'}");
        }
    }
}
