/*
 * Serves the CRM screens: it looks up prospects, calls, tasks, quote requests and quote contacts,
 * saves prospects, and prepares report and dashboard data. Each action gets its services from the
 * Spring application context by name. Most actions build SQL text and run it through the database
 * service on the session's connection string. Replies are JSON strings, often shaped as {success,
 * message}. The report actions do not render anything. They store a ParametrosReporteDTO and a row
 * list under the "ImpresionParametros" and "ImpresionListObject" session keys, so they must run
 * before the viewer that reads those keys. The current company, branch and user come from sm as
 * strings that are parsed to ints.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.Mvc;
using System.Web.Services;
using System.Collections;
using System.Data.SqlClient;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Web.Models;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using VelleLio.Base.View;
using VelleLio.Base.Utils;
using System.Net.Mail;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using log4net;
using Pais = VelleLio.Infraestructure.Core.Pais;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CrmController : SuperAdminController
    {
        /// <summary>
        /// Builds the CRM activities report query from a date range and an optional filter, runs
        /// it, and stores the sorted rows and the report settings in session. It returns an empty
        /// JSON result.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosReporteActividades(string desde, string hasta, string where,string titulo, string rangoFecha)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosActividadCRMUsuario servicioActividad = (IServiciosActividadCRMUsuario)contexto.GetObject("ServiciosActividadCRMUsuario");

            ParametrosReporteDTO reporte = new ParametrosReporteDTO();
            // Holds only the column list. The variable named from below actually carries the where
            // clause, the permission filter and the trailing order/group text.
            string select = "   select Empresa.Clave, " +
                              "\r\n                          Empresa.Nombre, Sucursal.Clave, Sucursal.Nombre,Usuario.Clave, Usuario.Nombre, FechaRegistro, Observaciones, RelacionadoA.Nombre, Tipo, NombreTipoRelacion from  ActividadCRMUsuario ";
            // Convert style 112 turns FechaRegistro into eight-digit year-month-day text, so desde
            // and hasta must use that same form to compare correctly as strings. Single quotes are
            // doubled so a value such as O'Neil becomes O''Neil inside the literal. A null bound
            // is formatted as an empty string.
            string from = string.Format(" where convert(varchar, FechaRegistro, 112) between '{0}' and '{1}' ",
                desde == null ? null : desde.Replace("'", "''"), hasta == null ? null : hasta.Replace("'", "''"));
                        // ScriptPermisoNuevo is pasted directly after "in", so its text must be a
                        // parenthesised list or subquery. The extra closing parenthesis closes the
                        // group opened before Sucursal.Id.
                        from += " and (Sucursal.Id in " + new  PermisoEmpresa().ScriptPermisoNuevo + ")";

            // The caller's filter is appended verbatim after the permission clause, so it must
            // start with its own connector, such as " and ".
            if (!String.IsNullOrEmpty(where))
            {
                from += where;
            }
            from +=" order by Empresa.Clave, Sucursal.Clave, Usuario.Clave, Tipo group by Empresa.Clave, Sucursal.Clave, Usuario.Clave, Tipo ";
            
            IList<dynamic> requestedData = servicioActividad.ObtenerActividadesReporte(select + from);
            // Sorts the rows again in memory by company, branch, user and type through dynamic
            // member access. Each row must expose EmpresaClave, SucursalClave, UsuarioClave and
            // Tipo, or the lambdas fail at runtime. Cast<Object> turns the sorted sequence back
            // into a list that fits IList<dynamic>.
            requestedData = requestedData.OrderBy(P => P.EmpresaClave).ThenBy(P => P.SucursalClave).ThenBy(P => P.UsuarioClave).ThenBy(P => P.Tipo).Cast<Object>().ToList<Object>();
            // Appends the range text to the title, so a title "Actividades" and a range "Enero"
            // give "Actividades Enero".
            reporte.Titulo = titulo + " " + rangoFecha;
            // The other settings are set to empty strings or false rather than left null.
            reporte.TipoReporte = "true";
            reporte.Entidad = "ActividadesCRM";
            reporte.Hql = "";
            reporte.IsTotalesDetalles = "";
            reporte.NombrePantalla = "";
            reporte.NumeroCeros = "";
            reporte.Seleccion = "";
            reporte.OcultarEncabezados = false;            
            
            // Stores these values for the viewer. Each run writes under the same two keys.
            Session.Add("ImpresionParametros", reporte);
            Session.Add("ImpresionListObject", requestedData);

            return new JsonDataResult("");
        }

        /// <summary>
        /// Returns the first stored mail configuration for activities as JSON. It returns an empty
        /// string when there are no records and also on any exception, so the caller cannot tell
        /// the two cases apart.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerConfiguracionCorreoActividades()
        {
            try
            {
                IApplicationContext contexto = ContextRegistry.GetContext();
                IServiciosConfiguracionCorreoActividadCRM servicioEmpresa = (IServiciosConfiguracionCorreoActividadCRM)contexto.GetObject("ServiciosConfiguracionCorreoActividadCRM");
                IList<ConfiguracionCorreoActividadCRM> lstConfiguracionCorreoActividadCRM = servicioEmpresa.FindAll();
                if (lstConfiguracionCorreoActividadCRM.Count > 0)
                {
                    return new JsonDataResult(JsonManager.ConvertObjectToJSON(lstConfiguracionCorreoActividadCRM[0],""));
                }
                return new JsonDataResult("");
            }
            catch
            {
                return new JsonDataResult("");
            }
        }

        /// <summary>
        /// Lists the quote contacts of one prospect. The isnull wrappers make ToString give ""
        /// instead of DBNull text, and because idProspecto is an int only digits are concatenated.
        /// If the data table is null, the reply is an empty JSON list.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerContactosCotizacion(int idProspecto)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos servBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            IList<ContactoCotizacion> requestedData = new List<ContactoCotizacion>();
            string sql = "select idProspecto, isnull(Correo,''), isnull(Nombre,''), isnull(Comentario,'') from tblContactosCotizacion WITH(nolock) where idProspecto = " + idProspecto;

            DataTable linea = servBaseDatos.ObtenerDataTable(sm.cadenaConexion, sql);
            if (linea != null)
            {
                foreach (DataRow dr in linea.Rows)
                {
                    // The cast requires idProspecto to come back as a SQL int. A bigint or decimal
                    // column would make it throw.
                    requestedData.Add(new ContactoCotizacion()
                    {
                        Prospecto = new Prospecto() { Id =  (int)(dr[0])},
                        Correo= dr[1].ToString(),
                        Nombre = dr[2].ToString(),
                        Comentario = dr[3].ToString(),
                    });
                }
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(requestedData, ""));                
        }

        /// <summary>
        /// Checks that a prospect found by company, branch and clave can be used by the current
        /// seller. The checks run in order: it exists, it is not already a client, it is active,
        /// and it belongs to this seller. The first failing check decides the message, so an
        /// inactive prospect that is already a client reports the client message.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarProspectoPorClave(int idEmpresa, int idSucursal, int clave)
        {
            try
            {
                IApplicationContext contexto = ContextRegistry.GetContext();
                IServiciosProspecto servicioProspecto = (IServiciosProspecto)contexto.GetObject("ServiciosProspecto");

                IServiciosSucursal servicioSucural = (IServiciosSucursal)contexto.GetObject("ServiciosSucursal");

                Prospecto prospecto = servicioProspecto.ObtenerProspectoPorEmpresaSucursal(idEmpresa, idSucursal, clave);

                if (prospecto == null)
                {
                    return new JsonDataResult("{success:false, message:'El Prospecto indicado no existe.'}");
                }

                if (prospecto.EsCliente)
                {
                    return new JsonDataResult("{success:false, message:'El Prospecto ya esta dado de alta como Cliente, clave de Cliente:  " + prospecto.ClaveCliente + "'}");
                }

                if (prospecto.Activo == false)
                {
                    return new JsonDataResult("{success:false, message:'El Prospecto no se encuentra activo.'}");
                }

                // A prospect with no seller passes this check. A prospect with a seller passes
                // only when the seller matches the session user.
                if (prospecto.Vendedor != null)
                {
                    if (prospecto.Vendedor.Id != int.Parse(sm.idUsuario))
                    {
                        return new JsonDataResult("{success:false, message:'El Prospecto no pertenece al vendedor actual.'}");
                    }
                }

                // The prospect JSON sits inside a single-quoted message string, so the client must
                // parse the message a second time to get the object.
                return new JsonDataResult("{success:true, message:'" + JsonManager.ConvertObjectToJSON(prospecto, "") + "'}");

            }
            catch
            {
                return new JsonDataResult("{success:false, message:'Ocurrio un error al buscar el prospecto'}");
            }
        }
        /// <summary>
        /// Loads calls with their company, branch and user names, turns each row into a
        /// LlamadaImprimir, and passes the list to ImprimirLlamadas. That call returns the path of
        /// the printed file.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ImprimirLLamadas(string nombreReporte, string where)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos servBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            IServiciosLlamada servicioLlamadas = (IServiciosLlamada)contexto.GetObject("ServiciosLlamada");

            // The rows are read below by column index, so the select order must stay as written.
            // Inner joins drop calls that have no matching company, branch or user. Left joins
            // keep calls that have no client or prospect. The where text follows the last join
            // directly, so it must begin with its own where keyword.
            string sql = @"
                            select
                            emp.nombre,
                            suc.nombre,
                            usu.nombre,
                            ll.fechaHoraInicio,--3
                            isnull(ll.otronombre,''),--isnull(cli.nombre, isnull(pro.nombre, ll.otronombre)),
                            isnull(ll.telefonoSeleccionado,''),
                            isnull(ll.otroExtension,''),
                            isnull(cli.id,0),
                            isnull(ll.correoSeleccionado,''),
                            isnull(ll.asunto,''),
                            isnull(ll.activa,0),
                            ll.id,
                            ll.otroEmpresa,
                            isnull(cli.nombre,''),
                            isnull(ll.observaciones,'')
                            from tblLlamadas ll WITH(NOLOCK)
                            inner join tblEmpresas emp WITH(NOLOCK) on emp.id = ll.idEmpresa
                            inner join tblSucursales suc WITH(NOLOCK) on suc.id = ll.idSucursal
                            inner join tblUsuarios usu WITH(NOLOCK) on usu.id = ll.codigoUsuario
                            left join tblClientes cli WITH(NOLOCK) on cli.id = ll.idCliente
                            left join tblProspectos pro WITH(NOLOCK) on pro.id = ll.idProspecto " + where;

            // This query runs outside the try below. A database error here is not logged or rolled
            // back by that catch.
            DataTable result = servBaseDatos.ObtenerDataTable(sm.cadenaConexion, sql);

            IList<LlamadaImprimir> lista = new List<LlamadaImprimir>();
            foreach (DataRow dr in result.Rows)
            {
                // Empresa shows the client's name (column 13) when the call has a client id above
                // 0, and otherwise the free-text company (column 12). Fecha and Activa are hard
                // casts, so those columns must be non-null datetime and bit values. FechaImpresion
                // uses the server clock for each row.
                lista.Add(
                    new LlamadaImprimir {
                        FechaImpresion = DateTime.Now,
                        EmpresaNombre = dr[0].ToString(),
                        SucursalNombre = dr[1].ToString(),
                        UsuarioNombre = dr[2].ToString(),
                        Fecha = (DateTime)dr[3],
                        Relacionado = dr[4].ToString(),
                        Telefono =  dr[5].ToString(),
                        Extension = dr[6].ToString(),
                        Empresa =  (int)dr[7] >0 ? dr[13].ToString() : dr[12].ToString(),
                        Email = dr[8].ToString(),
                        Asunto = dr[9].ToString(),
                        Activa = (bool)dr[10],
                        Id= (int)dr[11],
                        Observaciones = dr[14].ToString()                    
                    }
                );
            }

            string ruta = "";
            try
            {
                ruta = servicioLlamadas.ImprimirLlamadas(lista);
                // Backslashes become forward slashes, so a path like C:\rep\a.pdf is sent as
                // C:/rep/a.pdf inside the JSON message.
                return new JsonDataResult("{success:true, message:'" + ruta.Replace('\\', '/') + "'}");
            }
            catch (Exception err)
            {
                // When printing fails, the code rolls back the transaction of the session's
                // current database and logs through a logger named after the request URL. The
                // exception text is returned as the message.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                ILog logger = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                logger.Error("Error al imprimir las llamadas: " + err.Message);
                return new JsonDataResult("{success:false, message:'" + err.Message + "'}");
            }
        }
        /// <summary>
        /// Stages a dashboard for printing and, when esCorreo is true, renders it and emails it.
        /// The dashboard is deserialized from json, wrapped in a one-item list, and stored under
        /// the same session keys that the activities report uses.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult EnviarTableroCorreo(string json, string correos, string titulo, bool esCorreo, string asunto, string cuerpo)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosConfiguracionPanelInformacionGlobal servConfigPanel = (IServiciosConfiguracionPanelInformacionGlobal)contexto.GetObject("ServiciosConfiguracionPanelInformacionGlobal");
            // FirstOrDefault gives null when no configuration exists. smtpConfig is read only in
            // the email branch, where a null becomes an exception that is returned as the message.
            ConfiguracionPanelInformacionGlobal smtpConfig = servConfigPanel.FindAll().FirstOrDefault();
            // Restores the characters that the client sends as placeholders, so "A_amp_B_mas_C"
            // becomes "A&B+C" before deserialization.
            json = json.Replace("_amp_", "&").Replace("_mas_", "+");
            TableroPanelInformacion requestedData = (TableroPanelInformacion)JsonManager.ConvertJsonToObject(typeof(TableroPanelInformacion), json);
            IList<TableroPanelInformacion> lstimpresion = new List<TableroPanelInformacion>();
            lstimpresion.Add(requestedData);

            ParametrosReporteDTO reporte = new ParametrosReporteDTO();
            reporte.Titulo = titulo;
            reporte.TipoReporte = "true";
            reporte.Entidad = "TableroInformacionGeneral";
            reporte.Hql = "";
            reporte.ExtraParams = "";
            reporte.IsTotalesDetalles = "";
            reporte.NombrePantalla = "";
            reporte.NumeroCeros = "";
            reporte.OcultarEncabezados = false;

            Session.Add("ImpresionParametros", reporte);
            Session.Add("ImpresionListObject", lstimpresion);
            // The removal and re-add replace any flag left by an earlier request. The viewer can
            // read this flag to know the render is for email.
            Session.Remove("EsEnvioCorreoTablero");
            Session.Add("EsEnvioCorreoTablero", esCorreo);

            #region imprimir y enviar correo
            if (esCorreo)
            {
                try
                {
                    // Runs the reports controller in the same request by giving it this
                    // ControllerContext. Visualizador then reads the session data staged above,
                    // and the next line expects it to leave the generated file path under
                    // "RutaReporteTablero".
                    ReportesController reportesController = new ReportesController();
                    reportesController.ControllerContext = this.ControllerContext;
                    reportesController.Visualizador();
                    // If that key is missing, ToString throws. The catch then returns the
                    // exception text.
                    string archivoAdjunto = Session["RutaReporteTablero"].ToString();
                    IList<Attachment> adjuntos = new List<Attachment>();
                    adjuntos.Add(new Attachment(archivoAdjunto));

                    // Recipients are split on commas only and are not trimmed. Puerto is stored as
                    // text and parsed here, so a non-numeric port fails inside the try.
                    CorreoElectronico.Enviar(smtpConfig.Correo, smtpConfig.Servidor, int.Parse(smtpConfig.Puerto), smtpConfig.UtilizaSSL, smtpConfig.Usuario, smtpConfig.Contrasena, correos.Split(','), asunto, cuerpo, adjuntos, "", null, false);
                }
                catch (Exception ex)
                {
                    return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
                }
            }
            #endregion

            // When esCorreo is false, success means only that the session data was staged.
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Searches the current user's prospects through the service. Any failure, including a bad
        /// idUsuario, returns an empty list instead of an error.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerBusquedaProspectos(bool esVendedor, string buscar)
        {
            IList<Prospecto> lista = new List<Prospecto>();
            try
            {
                IApplicationContext contexto = ContextRegistry.GetContext();
                IServiciosProspecto servicioProspecto = (IServiciosProspecto)contexto.GetObject("ServiciosProspecto");
                lista = servicioProspecto.ObtenerBusquedaProspectos(sm.cadenaConexion, int.Parse(sm.idUsuario), esVendedor, buscar);
            }
            catch { }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista, ""));
        }

        /// <summary>
        /// Loads the prospect when idProspecto is positive and otherwise starts a new one. It
        /// always reassigns company, branch and seller to the session user and marks the prospect
        /// active. Any exception along the way is returned as the message, and nothing is saved.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarProspecto(int idProspecto, string nombre, string nombreEmpresa, string observaciones, string rfc, string cargo,
            string telefono, string email, string departamento, int idPais, string paisNombre, int idEstado, string estadoNombre, string calle, string ciudad, string cp,
            string colonia, string referencia, string municipio, string numeroI, string numeroE)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosProspecto servicio = (IServiciosProspecto)contexto.GetObject("ServiciosProspecto");
            IServiciosCodigoPostal servicioPais = (IServiciosCodigoPostal)contexto.GetObject("ServiciosCodigoPostal");

            Prospecto p = new Prospecto();

            try
            {
                if (idProspecto > 0)
                {
                    p = servicio.FindById(idProspecto);
                }

                p.Empresa = new EmpresaDTO() { Id = int.Parse(sm.idEmpresa) };
                p.Sucursal = new SucursalDTO() { Id = int.Parse(sm.idSucursal) };
                p.Vendedor = new UsuarioDTO() { Id = int.Parse(sm.idUsuario) };
                p.Activo = true;
                p.Cargo = cargo;
                p.Celular = "";
                p.Telefono = telefono;
                // Only a new prospect gets a key from ObtenerSiguienteClave. An existing prospect
                // keeps its stored Clave.
                p.Clave = p.Id == 0 ? servicio.ObtenerSiguienteClave(int.Parse(sm.idEmpresa), int.Parse(sm.idSucursal)) : p.Clave;
                p.CorreoElectronico = email;
                p.Departamento = departamento;
                // Resolves the country and state by name, and looks up the state within that
                // country's Id. If either lookup returns null, reading Id throws, and the prospect
                // is not saved.
                Pais pais = servicioPais.ObtenerPaisPorNombre(paisNombre);
                Estado estado = servicioPais.ObtenerEstadoPorNombre(estadoNombre, pais.Id);
                // A new prospect gets a new Direccion. An existing one reuses its address, or gets
                // one if it has none. Both branches write the same fields, and EstadoNombre keeps
                // the submitted text rather than the catalogue name.
                if (p.Id == 0)
                {
                    p.Direccion = new Direccion()
                    {
                        Pais = pais.Id,
                        PaisNombre = pais.Nombre,
                        PaisNombreCorto = pais.Nombre, // the catalogue holds no short name
                        Estado = estado.Id,
                        EstadoNombre = estadoNombre,
                        Calle = calle,
                        Ciudad = ciudad,
                        CodigoPostal = cp,
                        Colonia = colonia,
                        EntreCalle = referencia,
                        Municipio = municipio,
                        NumeroExterior = numeroE,
                        NumeroInterior = numeroI
                    };
                }
                else
                {
                    if (p.Direccion == null)
                    {
                        p.Direccion = new Direccion();
                    }

                    p.Direccion.Pais = pais.Id;
                    p.Direccion.PaisNombre = pais.Nombre;
                    p.Direccion.PaisNombreCorto = pais.Nombre;
                    p.Direccion.Estado = estado.Id;
                    p.Direccion.EstadoNombre = estadoNombre;
                    p.Direccion.Calle = calle;
                    p.Direccion.Ciudad = ciudad;
                    p.Direccion.CodigoPostal = cp;
                    p.Direccion.Colonia = colonia;
                    p.Direccion.EntreCalle = referencia;
                    p.Direccion.Municipio = municipio;
                    p.Direccion.NumeroExterior = numeroE;
                    p.Direccion.NumeroInterior = numeroI;
                }
                p.Nombre = nombre;
                p.NombreEmpresa = nombreEmpresa;
                p.Observaciones = observaciones;
                p.Rfc = rfc;

                // Update or Save is chosen by the same idProspecto test that decided whether to
                // load.
                if (idProspecto > 0)
                {
                    servicio.Update(p);
                }
                else
                {
                    servicio.Save(p);
                }
            }
            catch (Exception err)
            {
                return new JsonDataResult("{success:false, message:'" + err.Message + "'}");
            }

            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Returns the next clave, max(clave)+1 for the company and branch. With no prospects it is
        /// 0+1 = 1, and with a highest clave of 41 it is 42. Any failure also returns 1. This key
        /// is computed separately from ObtenerSiguienteClave, which GuardarProspecto uses.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerUltimaClaveProspecto(int idEmpresa, int idSucursal)
        {
            int clave = 1;
            try
            {
                IApplicationContext contexto = ContextRegistry.GetContext();
                IServiciosBaseDatos servicio = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
                string sql = string.Format(@"select isnull(max(clave),0)+1 from tblProspectos where idEmpresa = " + idEmpresa + " and idSucursal = " + idSucursal);
                clave = (int)servicio.ExecuteScalar(sm.cadenaConexion, sql);
            }
            catch { }
            return new JsonDataResult(clave.ToString());
        }



        /// <summary>
        /// Lists the open tasks (idEstado = 1 and activa = 1) of one client and one user that are
        /// marked as collection, review or both.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerTareasCobranzaRevision(int idVendedor, int idCliente)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos servBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            IList<Tarea> requestedData = new List<Tarea>();

            string sql = string.Format(@" select isnull(descripcion,''), fechaInicio, isnull(escobranza,0), isnull(esrevision,0), id from tblTareas with(nolock) where idEstado = 1 and activa = 1 and idCliente = " + idCliente + " and (isnull(escobranza,0) = 1 or isnull(esrevision,0) = 1 )and idUsuario = "+ idVendedor+"");

            DataTable linea = servBaseDatos.ObtenerDataTable(sm.cadenaConexion, sql);

            foreach (DataRow dr in linea.Rows)
            {
                // FechaInicio is a hard cast, so every selected row needs a non-null fechaInicio.
                // The two flags read 0 for null because of the isnull wrappers.
                requestedData.Add(new Tarea()
                {
                    Descripcion =(dr[0].ToString()),
                    FechaInicio = new Nullable<DateTime>((DateTime)(dr[1])),
                    EsCobranza = (bool)(dr[2]),
                    EsRevision = (bool)(dr[3]),
                    Id = (int)(dr[4])
                });
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(requestedData, ""));
        }

        /// <summary>
        /// Lists the quote requests that are not withdrawn (baja is null) and not yet attended, for
        /// the given company, branch and seller. The client and prospect ids are joined with OR, so
        /// a request matches when either id equals its column.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerPeticionesCotizaciones(int idEmpresa, int idSucursal, int idVendedor, int idCliente, int idProspecto)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos servBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            IList<PeticionCotizacion> requestedData = new List<PeticionCotizacion>();

            string sql = string.Format(@" 
                                  select 
                                    id,
                                    isnull(observaciones,''),
                                    alta
                                  from tblPeticionCotizacion with(nolock)
                                  where baja is null and fechaAtencion is null
	                                    and idEmpresa = {0}
	                                    and idSucursal = {1}
	                                    and idVendedor = {2}
	                                    and (idCliente = {3} or idProspecto = {4}) ", idEmpresa, idSucursal, idVendedor, idCliente, idProspecto);

            DataTable linea = servBaseDatos.ObtenerDataTable(sm.cadenaConexion, sql);
            
            foreach (DataRow dr in linea.Rows)
            {
                // Id is cast to int, and the alta column fills FechasyComentarios.Alta as a
                // nullable DateTime.
                requestedData.Add(new PeticionCotizacion()
                {
                    Id = (int)dr[0],
                    
                    Observaciones = dr[1].ToString(),
                    FechasyComentarios = new InformacionGenerica() { Alta = dr[2].ToString() != null ? (DateTime?)dr[2] : null , }
                }
                );
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(requestedData, ""));
        }


    }
}
