/*
 * Reads and maintains global configuration rows, each a Campo and Valor pair that is usually tied
 * to an empresa and sucursal, and turns them into typed settings. Most reads go through the
 * injected DAO. Two paths instead run raw SQL through a ServiciosBaseDatos object taken from the
 * Spring context: one runs inside the current NHibernate transaction, and one uses the session
 * connection string when FindAll throws. ObtenerSMTPSettings folds matching rows into a
 * ConfiguracionSMTP, obtenerConfiguracionGlobalReporte groups rows into one report item per
 * empresa and sucursal, and EnviarCorreodePrueba sends a test mail and records it in the bitacora
 * using values from the shared SessionManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using VelleLio.Base.Data;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Utils;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context.Support;
using log4net;
using SuperADMINISTRADOR.Web.Controllers;
using VelleLio.Infraestructure.Core;
using System.Web;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosConfiguracionGlobal : ServiciosBarraBotones<ConfiguracionGlobal, int>,
                                                IServiciosConfiguracionGlobal
    {
        /// <summary>
        /// Supplies the current database name, the connection string, and the empresa, sucursal and
        /// user written to the bitacora; each service instance creates its own.
        /// </summary>
        SessionManager sm = new SessionManager();
        /// <summary>
        /// The same object is passed to the base constructor; it is also kept here, typed as
        /// IConfiguracionGlobalDAO, so its specific queries can be called.
        /// </summary>
        private readonly IConfiguracionGlobalDAO _DAO;
        /// <summary>
        /// Crea una nueva instancia de ServiciosConfiguracionGlobal.
        /// </summary>
        /// <param name="dao">El objeto DAO utilizado.</param>
        public ServiciosConfiguracionGlobal(IConfiguracionGlobalDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }


        /// <summary>
        /// Obtiene Formapago de contado para insertar en PreVenta
        /// </summary>
        /// <returns></returns>
        public ConfiguracionGlobal ObtenerFormaPagoContado(EmpresaDTO empresa, SucursalDTO sucursal)
        {
            // Scans the rows of the given empresa and sucursal and returns the first whose Campo
            // matches exactly; the comparison is case-sensitive.
            foreach (ConfiguracionGlobal configuracion in ObtenerConfiguracionGlobalPorEmpresaSucursal(empresa, sucursal))
            {
                if (configuracion.Campo == "DiversosFormaPagoContado")
                {
                    return configuracion;
                }
            }
            // Returns null, not an empty object, when no DiversosFormaPagoContado row exists, so
            // callers must check for null.
            return null;
        }

        /// <summary>
        /// Obtiene la configuración del campo indicado para la empresa y sucursal
        /// </summary>
        /// <returns></returns>
        public ConfiguracionGlobal ObtenerCampoValorByCampo(int idEmpresa, int idSucursal, string campo)
        {
            foreach (ConfiguracionGlobal configuracion in ObtenerConfiguracionGlobalPorEmpresaSucursal(idEmpresa, idSucursal))
            {
                if (configuracion.Campo == campo)
                {
                    return configuracion;
                }
            }
            // Unlike ObtenerFormaPagoContado, a missing campo gives a new empty
            // ConfiguracionGlobal rather than null. Callers can read its properties without a null
            // check, but they get default values instead of a real row.
            return new ConfiguracionGlobal();
        }
        

        public IList<ConfiguracionGlobal> ObtenerConfiguracionGlobalPorEmpresaSucursal(int idEmpresa, int idSucursal)
        {
            // Id-based variant of the DTO overload below; both go straight to the DAO.
            return _DAO.ObtenerConfiguracionGlobalPorEmpresaSucursal(idEmpresa, idSucursal);
        }

        /// <summary>
        /// Loads the same rows as the DAO overload but with plain SQL, and builds detached entities
        /// from the three selected columns.
        /// </summary>
        public List<ConfiguracionGlobal> ObtenerConfiguracionGlobalPorEmpresaSucursalSQL(int idEmpresa, int idSucursal)
        {
            var ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servBD = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            // The transaction is looked up by the session's current database name, so the query
            // runs inside the transaction already open for that database.
            SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            List<ConfiguracionGlobal> lista = new List<ConfiguracionGlobal>();

            // isnull turns null campo and valor into empty strings, so row[1] and row[2] never
            // hold DBNull and ToString yields empty text. Both ids are concatenated into the text
            // as integers.
            string sql = " select cg.Id ,isnull(cg.campo,'') ,isnull(cg.valor,'')  from tblConfiguracionGlobal cg " +
                         " where cg.idEmpresa = " + idEmpresa + " and cg.idSucursal  = " + idSucursal;
            DataTable dt = servBD.ObtenerDataTable(sqlTran, sql);
            ConfiguracionGlobal item;
            foreach (DataRow row in dt.Rows)
            {
                item = new ConfiguracionGlobal
                {
                    Id = Convert.ToInt32(row[0]),

                    Campo = row[1].ToString(),
                    
                    Valor = row[2].ToString(),

                    Empresa = new EmpresaDTO() { Id = idEmpresa },
                    Sucursal = new SucursalDTO() { Id = idSucursal }
                };

                lista.Add(item);

            }
            return lista;
        }

        /// <summary>
        /// Regresa los valores de la configuración global por empresa y sucursal
        /// </summary>
        /// <param name="empresa"></param>
        /// <param name="sucursal"></param>
        /// <returns></returns>
        public IList<ConfiguracionGlobal> ObtenerConfiguracionGlobalPorEmpresaSucursal(EmpresaDTO empresa, SucursalDTO sucursal)
        {
            return _DAO.ObtenerConfiguracionGlobalPorEmpresaSucursal(empresa, sucursal);
        }

        /// <summary>
        /// Regresa la lista de configuración global por campo, utilizada por el reporte de formatos
        /// </summary>
        /// <param name="campo"></param>
        /// <returns></returns>
        public IList<ConfiguracionGlobal> ObtenerConfiguracionGlobalporCampoValor(string campo)
        {
            // Filters on campo alone, across all empresas and sucursales.
            return _DAO.ObtenerConfiguracionGlobalporCampoValor(campo);
        }

       #region IServiciosConfiguracionGlobal Members

        public ConfiguracionGlobal Save(ConfiguracionGlobal entity)
        {
            return _DAO.Save(entity);
        }

        public ConfiguracionGlobal FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ConfiguracionGlobal> FindAll()
        {
            return _DAO.FindAll();
        }

        public ConfiguracionGlobal Update(ConfiguracionGlobal entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(ConfiguracionGlobal entity)
        {
            // Deletion maps to the DAO's MakeTransient.
            _DAO.MakeTransient(entity);
        }

        /// <summary>
        /// Regresa el objeto de configuración solicitado
        /// </summary>
        /// <param name="field"></param>
        /// <param name="value"></param>
        public ConfiguracionGlobal ObtenerDiversos(string[] field, object[] value)
        {
            // Passes parallel arrays of property names and values to the DAO, materializes every
            // match and keeps the first, or null if there is none; any further matches are
            // dropped.
            return
                 _DAO.FindAllByProperties(field, value)
                    .ToList().FirstOrDefault();
        }

        /// <summary>
        /// Regresa la lista de los valores para el campo de aplicacion de pago diversos,
        /// esto solo es informativo y se logra el proposito poniendolo en blanco
        /// o con alguna palabra, ya que la configuracion del sistema se hace en la seccion 
        /// en el control de la asignacion de pagos.
        /// </summary>
        /// <returns></returns>
        public ConfiguracionGlobal ObtenerConfiguracionAplicacionPago()
        {
            // Filters on Campo alone, with no empresa or sucursal, so the first
            // DiversosAplicacionPago row in DAO order is returned whichever empresa owns it; null
            // if absent.
            return
                _DAO.FindAllByProperties(new string[] { "Campo" }, new object[] { "DiversosAplicacionPago" })
                   .ToList().FirstOrDefault();
        }

        /// <summary>
        /// Obtiene la configuracion para el estabelcimiento del SMPT
        /// </summary>
        /// <returns></returns>
        public ConfiguracionSMTP ObtenerSMTPSettings(int idEmpresa, int idSucursal, bool Tipo, int numCorreo = 1)
        {
            // Starts as an empty List so the fallback branch can Add rows to it.
            IList<ConfiguracionGlobal> configuraciones = new List<ConfiguracionGlobal>();
            try
            {
                // If the DAO read throws for any reason, the catch block reloads every row with
                // raw SQL on the session connection string.
                configuraciones = FindAll();
            }
            catch
            {
                var ctx = ContextRegistry.GetContext();
                IServiciosBaseDatos servBD = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
                // with(NOLOCK) reads without waiting on locks. isnull maps a null idEmpresa or
                // idSucursal to 0, so those rows get DTOs with id 0 rather than null references.
                DataTable dt = servBD.ObtenerDataTable(sm.cadenaConexion, "select id,isnull(campo,''),isnull(valor,''),isnull(idEmpresa,0),isnull(idSucursal,0) from tblConfiguracionGlobal with(NOLOCK)");
                foreach (DataRow row in dt.Rows)
                {
                    configuraciones.Add(new ConfiguracionGlobal()
                    {
                        Id = Convert.ToInt32(row[0]),
                        Campo = row[1].ToString(),
                        Valor = row[2].ToString(),
                        Empresa = new EmpresaDTO() { Id = Convert.ToInt32(row[3]) },
                        Sucursal = new SucursalDTO() { Id = Convert.ToInt32(row[4]) }
                    });
                }
            }
            ConfiguracionSMTP resultado = new ConfiguracionSMTP();

            // Rows from the DAO may lack an Empresa or Sucursal; dropping them first keeps the id
            // comparison on the next line from dereferencing null.
            configuraciones = configuraciones.Where(p => ((p.Empresa != null) && (p.Sucursal != null))).Cast<ConfiguracionGlobal>().ToList();
            // Keeps only rows of the requested empresa and sucursal; the loop below repeats the
            // same test.
            configuraciones = configuraciones.Where(delegate(ConfiguracionGlobal p) { return (p.Empresa.Id == idEmpresa && p.Sucursal.Id == idSucursal); }).Cast<ConfiguracionGlobal>().ToList();

            // Each recognised Campo sets one property. If the same Campo appears twice, the later
            // row in list order wins. Properties with no matching row keep the defaults of a new
            // ConfiguracionSMTP.
            foreach (ConfiguracionGlobal configuracion in configuraciones)
            {
                if (configuracion.Empresa.Id == idEmpresa && configuracion.Sucursal.Id == idSucursal)
                {
                    // Tipo true selects the Compra keys, and numCorreo picks the first account
                    // when it is 1 or the keys ending in 2 for any other value. Tipo false uses
                    // the unsuffixed keys and ignores numCorreo.
                    if (Tipo)
                    {
                        if (numCorreo == 1)
                        {
                            switch (configuracion.Campo)
                            {
                                case "ServidorSMTPCompra":
                                    resultado.Nombre = configuracion.Valor;
                                    break; 
                                case "PuertoSMTPCompra":
                                    // An empty value becomes port 0. Any other text must parse as
                                    // an integer or Convert.ToInt32 throws; for example, "25"
                                    // gives 25.
                                    resultado.Puerto = (string.IsNullOrEmpty(configuracion.Valor) ? 0 : Convert.ToInt32(configuracion.Valor));
                                    break;
                                case "SMTPSSLCompra":
                                    // Empty means false. Otherwise Convert.ToBoolean accepts only
                                    // "true" or "false" in any casing and throws on text such as
                                    // "1".
                                    resultado.SSL = (string.IsNullOrEmpty(configuracion.Valor) ? false : Convert.ToBoolean(configuracion.Valor));
                                    break;
                                case "UsuarioSMTPCompra":
                                    resultado.Usuario = configuracion.Valor;
                                    break;
                                case "ContrasenaSMTPCompra":
                                    resultado.Contrasena = configuracion.Valor;
                                    break;
                                case "CorreoElectronicoCompra":
                                    resultado.Correo = configuracion.Valor;
                                    break;
                                case "DestinatarioCompra":
                                    resultado.Destinatario = configuracion.Valor;
                                    break;
                            }
                        }
                        else
                        {
                            switch (configuracion.Campo)
                            {
                                // Same mapping as the first account, read from the keys that end
                                // in 2.
                                case "ServidorSMTPCompra2":
                                    resultado.Nombre = configuracion.Valor;
                                    break;
                                case "PuertoSMTPCompra2":
                                    resultado.Puerto = (string.IsNullOrEmpty(configuracion.Valor) ? 0 : Convert.ToInt32(configuracion.Valor));
                                    break;
                                case "SMTPSSLCompra2":
                                    resultado.SSL = (string.IsNullOrEmpty(configuracion.Valor) ? false : Convert.ToBoolean(configuracion.Valor));
                                    break;
                                case "UsuarioSMTPCompra2":
                                    resultado.Usuario = configuracion.Valor;
                                    break;
                                case "ContrasenaSMTPCompra2":
                                    resultado.Contrasena = configuracion.Valor;
                                    break;
                                case "CorreoElectronicoCompra2":
                                    resultado.Correo = configuracion.Valor;
                                    break;
                                case "DestinatarioCompra2":
                                    resultado.Destinatario = configuracion.Valor;
                                    break;
                            }
                        }
                    }
                    else
                    {
                        switch (configuracion.Campo)
                        {
                            // Unsuffixed keys hold the general account, with the same empty-value
                            // rules for port and SSL.
                            case "ServidorSMTP":
                                resultado.Nombre = configuracion.Valor;
                                break;
                            case "PuertoSMTP":
                                resultado.Puerto = (string.IsNullOrEmpty(configuracion.Valor) ? 0 : Convert.ToInt32(configuracion.Valor));
                                break;
                            case "SMTPSSL":
                                resultado.SSL = (string.IsNullOrEmpty(configuracion.Valor) ? false : Convert.ToBoolean(configuracion.Valor));
                                break;
                            case "UsuarioSMTP":
                                resultado.Usuario = configuracion.Valor;
                                break;
                            case "ContrasenaSMTP":
                                resultado.Contrasena = configuracion.Valor;
                                break;
                            case "CorreoElectronico":
                                resultado.Correo = configuracion.Valor;
                                break;
                            case "Destinatario":
                                resultado.Destinatario = configuracion.Valor;
                                break;
                        }

                    }
                }
            }
            return resultado;
        }

        /// <summary>
        /// Envía un correo de prueba
        /// </summary>
        /// <param name="correoelectronico"></param>
        /// <param name="servidorSMTP"></param>
        /// <param name="puertoSMTP"></param>
        /// <param name="SSL"></param>
        /// <param name="usuarioSMTP"></param>
        /// <param name="passwordSMTP"></param>
        /// <param name="para"></param>
        /// <param name="nombreEmpresa"></param>
        /// <param name="paginaDistribuidor"></param>
        public void EnviarCorreodePrueba(string correoelectronico, string servidorSMTP, int puertoSMTP,
                                         bool SSL, string usuarioSMTP, string passwordSMTP, string[] para, string nombreEmpresa,
                                         string paginaDistribuidor = "http://www.sistema-integral.example")
        {
            try
            {
                string asunto = "Correcta configuración del servidor SMTP.";
 
                System.Text.StringBuilder strMensaje = new System.Text.StringBuilder("");

                // AppendFormat treats this text as a format string with nombreEmpresa as its
                // argument; paginaDistribuidor is concatenated into the link's href.
                strMensaje.AppendFormat("<html><head><title>Configuración Correcta.</title></head><body><p><span>Correo de prueba y su recepción corrobora " +
                "la correcta configuración del servidor de salida SMTP para el envío de correos electrónicos. Esta configuración " +
                "fue realizada en el menú Configuración/Diversos.</span></p><p><span> </span></p><p><span>No responder este e-mail. </span></p><p><span>" +
                "Le deseamos muy buen día.<br>Sistema integral <a href=\"" + paginaDistribuidor + "\" target=\"_blank\">SuperADMINISTRADOR.</a></span></p></body></html>", nombreEmpresa);

                // The mail is sent before anything is logged, so the bitacora entry below is
                // written only after Enviar returns without throwing.
                CorreoElectronico.Enviar(correoelectronico, servidorSMTP, puertoSMTP,
                                        SSL, usuarioSMTP, passwordSMTP, para, asunto, strMensaje.ToString(), null, nombreEmpresa);

                #region Bitacora
                var ctx = ContextRegistry.GetContext();

                IServiciosBitacora servBitacora = ctx.GetObject("ServiciosBitacora")
                    as IServiciosBitacora;
                // Any exception from these session reads is caught below and reported as a failed
                // test mail, even though Enviar has already run.
                int idEmpresa = int.Parse(sm.idEmpresa.ToString());
                int idSucursal = int.Parse(sm.idSucursal.ToString());
                int idUsuario = int.Parse(sm.idUsuario.ToString());
                string nombreSucursal = sm.nombreSucursal.ToString();
                string nombreUsuario = sm.nombreUsuario.ToString();
                string detalle = "";
                // Joins the recipients with commas; for example, {"a","b"} becomes "a,b," and the
                // Substring below drops the trailing comma. An empty para array leaves detalle
                // empty, and Substring(0, -1) then throws.
                foreach (string parax in para)
                {
                    detalle = detalle + parax + ",";
                }
                detalle = detalle.Substring(0, (detalle.Length) - 1);

                Bitacora bitacora = new Bitacora(idEmpresa, nombreEmpresa, idSucursal, nombreSucursal, idUsuario, nombreUsuario, "Envio Correo",
                EnumTipoMovimiento.EnvioCorreo, "Envio de correo de Prueba PARA: " + detalle);

                // The entry is written through the session connection string, not through the DAO.
                servBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(), true);

                #endregion

            }
            catch (Exception ex)
            {
                // The logger is named after the current request URL, so this path reads
                // HttpContext.Current.Request.
                ILog log = LogManager.GetLogger(HttpContext.Current.Request.Url.ToString());
                log.Error(ex);
                // Single quotes are removed from the message text; the full exception goes only to
                // the log.
                throw new VelleLioException("No se pudo enviar el correo de prueba. \n\n" + ex.Message.Replace("'", ""));
            }
        }

        /// <summary>
        /// Runs the caller's HQL through the DAO and folds the returned rows into one
        /// ConfiguracionGlobalReporte per empresa and sucursal pair, filling paths plus the Venta
        /// and Compra mail fields by Campo.
        /// </summary>
        public List<ConfiguracionGlobalReporte> obtenerConfiguracionGlobalReporte(string hql)
        {
            List<ConfiguracionGlobalReporte> result = new List<ConfiguracionGlobalReporte>();
            IList<ConfiguracionGlobal> configuraciones =
                                        _DAO.FindObjectsByQuery(hql).Cast<ConfiguracionGlobal>().ToList();

            ConfiguracionGlobalReporte item;
            foreach (ConfiguracionGlobal configuracion in configuraciones)
            {
                // A fresh item is used unless the scan below finds an existing result with the
                // same empresa and sucursal ids; that item is then updated in place.
                item = new ConfiguracionGlobalReporte();
                //Asigna una lista el item si la empresa y la sucursal no estan nulos
                foreach (ConfiguracionGlobalReporte itemR in result)
                {
                    if ((configuracion.Empresa != null) && (configuracion.Sucursal != null))
                    {
                        if (itemR.Empresa.Id == configuracion.Empresa.Id && itemR.Sucursal.Id == configuracion.Sucursal.Id)
                        {
                            item = itemR;
                        }
                    }
                }

                // Rows without an empresa or sucursal are skipped entirely and never create an
                // item.
                if ((configuracion.Empresa != null) && (configuracion.Sucursal != null))
                {
                    item.Empresa = configuracion.Empresa;
                    item.Sucursal = configuracion.Sucursal;

                    // The three Diversos path keys fill fields shared by the whole item.
                    if (configuracion.Campo == "DiversosRutaFisica")
                        item.RutaFisica = configuracion.Valor;
                    if (configuracion.Campo == "DiversosRutaLogica")
                        item.RutaLogica = configuracion.Valor;
                    if (configuracion.Campo == "DiversosRutaRespaldo")
                        item.RutaRespaldos = configuracion.Valor;

                    // Unsuffixed keys go to item.Venta, and the keys ending in Compra go to
                    // item.Compra; values are copied as raw strings with no parsing.
                    if (configuracion.Campo == "ServidorSMTP")
                        item.Venta.ServidorSMTP = configuracion.Valor;
                    if (configuracion.Campo == "PuertoSMTP")
                        item.Venta.PuertoSMTP = configuracion.Valor;
                    if (configuracion.Campo == "SMTPSSL")
                        item.Venta.SSL = configuracion.Valor;
                    if (configuracion.Campo == "UsuarioSMTP")
                        item.Venta.Usuario = configuracion.Valor;
                    if (configuracion.Campo == "CorreoElectronico")
                        item.Venta.CorreoElectronico = configuracion.Valor;
                    if (configuracion.Campo == "Destinatario")
                        item.Venta.Destinatario = configuracion.Valor;
                    if (configuracion.Campo == "RegenerarAutKardexVenta")
                        item.Venta.RegenerarKardex = configuracion.Valor;

                    //Compra
                    if (configuracion.Campo == "ServidorSMTPCompra")
                        item.Compra.ServidorSMTP = configuracion.Valor;
                    if (configuracion.Campo == "PuertoSMTPCompra")
                        item.Compra.PuertoSMTP = configuracion.Valor;
                    if (configuracion.Campo == "SMTPSSLCompra")
                        item.Compra.SSL = configuracion.Valor;
                    if (configuracion.Campo == "UsuarioSMTPCompra")
                        item.Compra.Usuario = configuracion.Valor;
                    if (configuracion.Campo == "CorreoElectronicoCompra")
                        item.Compra.CorreoElectronico = configuracion.Valor;
                    if (configuracion.Campo == "DestinatarioCompra")
                        item.Compra.Destinatario = configuracion.Valor;
                    if (configuracion.Campo == "RegenerarAutKardexCompra")
                        item.Compra.RegenerarKardex = configuracion.Valor;

                    // Items taken from result already carry Actualizado true, so only a newly
                    // created item is added. Later rows for the same pair update it without
                    // duplicating it. For example, rows (1,1,ServidorSMTP) then (1,1,PuertoSMTP)
                    // yield one item holding both values.
                    if (!item.Actualizado)
                    {
                        item.Actualizado = true;
                        result.Add(item);
                    }
                }
            }
            return result;
        }

        public bool EsDiversosVentasImprimirTiquetera(Empresa empresa, Sucursal sucursal)
        {
            bool result = false;
            // An id of 0 on either argument throws before any query, with the empresa checked
            // first; the outer if only gates the two checks.
            if (empresa.Id.Equals(0) || sucursal.Id.Equals(0))
            {
                if (empresa.Id.Equals(0))
                    throw new VelleLioException("Hubo un problema con la Empresa. Favor de intentar de nuevo.");

                if (sucursal.Id.Equals(0))
                    throw new VelleLioException("Hubo un problema con la Sucursal. Favor de intentar de nuevo.");
            }

            // Filters by Campo plus the nested Empresa.Id and Sucursal.Id properties and takes the
            // first match.
            ConfiguracionGlobal conf =
                _DAO.FindAllByProperties(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosVentasImprimirTiquetera", empresa.Id, sucursal.Id }).FirstOrDefault();
            
            if (conf != null)
            {
                // Only the exact texts "true", "True" or "1" count as enabled; "TRUE", "0", empty
                // text or a missing row all give false.
                if (conf.Valor.Equals("true") || conf.Valor.Equals("True") || conf.Valor.Equals("1"))
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Has no id checks. A missing row and an empty Valor end in the same exception, so any
        /// returned name is non-empty.
        /// </summary>
        public string ObtenerDiversosVentasNombreTiquetera(Empresa empresa, Sucursal sucursal)
        {
            string result = string.Empty;

            ConfiguracionGlobal conf =
                _DAO.FindAllByProperties(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosVentasNombreTiquetera", empresa.Id, sucursal.Id }).FirstOrDefault();

            if (conf != null)
            {
                result = conf.Valor.ToString();
            }

            if (string.IsNullOrEmpty(result))
            {
                throw new VelleLioException("No se configuró el nombre de la Impresora (Tiquetera).");
            }

            return result;
        }

        public IList<ConfiguracionGlobal> ObtenerProgramacionRespaldo()
        { 
            // Reads every row for all empresas and sucursales and keeps, in FindAll order, those
            // whose Campo is one of the nine DiversosRespaldo keys; rows are not grouped by
            // empresa.
            IList<ConfiguracionGlobal> configuraciones = FindAll();
            IList<ConfiguracionGlobal> confRespaldos = new List<ConfiguracionGlobal>();

            foreach (ConfiguracionGlobal configuracion in configuraciones)
            {
                if (configuracion.Campo.Equals("DiversosRespaldoSucede") ||
                    configuracion.Campo.Equals("DiversosRespaldoRepite") ||
                    configuracion.Campo.Equals("DiversosRespaldoSucedeHora") ||
                    configuracion.Campo.Equals("DiversosRespaldoFechaInicio") ||
                    configuracion.Campo.Equals("DiversosRespaldoFechaFin") ||
                    configuracion.Campo.Equals("DiversosRespaldoAgregarArchivos") ||
                    configuracion.Campo.Equals("DiversosRespaldoBdComercio") ||
                    configuracion.Campo.Equals("DiversosRespaldoRutaComercio") ||
                    configuracion.Campo.Equals("DiversosRespaldoSepararBasesDatos"))
                    confRespaldos.Add(configuracion);
            }

            return confRespaldos;
        }
        #endregion
    }
}
