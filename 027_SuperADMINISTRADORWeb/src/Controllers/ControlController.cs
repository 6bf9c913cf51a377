/*
 * Serves an MVC controller's JSON endpoints for the web client: entity lookups, next keys, combo
 * lists, duplicate-name and RFC/CURP checks, permissions, uploads, server dates and global
 * configuration values. Most actions pass an entity name, a method name and arguments to
 * EjecutarMetodoServicio, then turn whatever comes back into JSON text for a JsonDataResult. Other
 * actions fetch services by name from the Spring context, such as ServiciosBaseDatos,
 * ServiciosConfiguracionGlobal and ServiciosEmpresa, and call them directly. The user id comes
 * from the session and is passed on to the services. SessionPerRequestFilter and
 * TransaccionSinBloqueos are applied per action, and the permissions query runs inside the
 * transaction that NHibernateHelper holds for the current database.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.Security;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using VelleLio.CFDI.Core;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using NHibernate;
using log4net;
using ConsultaGenerica = SuperADMINISTRADOR.Core.ConsultaGenerica;

#endregion

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ControlController : Controller
    {
        /// <summary>
        /// Returns the permission value that a SQL script gives for one entity, wrapped as
        /// {success:true,message:'...'}.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult PermisosPropiedades(string entidad)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            var serviciosbasedatos = (IServiciosBaseDatos) (ctx.GetObject("ServiciosBaseDatos"));
            // The script runs inside the transaction NHibernateHelper already has open for the
            // current database, so it sees that session's uncommitted work.
            var transac = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string respuesta = "";

            // The script is read from disk on every call, so editing the file changes the result
            // without a rebuild.
            string path = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Scripts\Configuracion\PermisosPropiedades.sql";
            // The user id is put into the SQL by plain text replacement of @@Usuario before the
            // query runs, so the script must contain that exact token.
            path = Tools.LeerArchivo(path).Replace("@@Usuario", sm.idUsuario);

            // The path variable now holds the SQL text, not the file path.
            var dt = serviciosbasedatos.ObtenerDataTable(transac, path);
            try
            {
                // The column named by entidad is read from the first row only. No rows, an unknown
                // column or any other exception leaves respuesta empty, and the response still
                // reports success.
                respuesta = dt.Rows[0][entidad].ToString();
            }
            catch (Exception)
            {
            }
            return new JsonDataResult("{success:true,message:'" + respuesta + "'}");
        }

        /// <summary>
        /// Looks up one record through the service for the entity, passing the criterion, keys,
        /// filters, session user, empresa, sucursal and art values in that order.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarEntidadPorCriterio(int criterio, string entidad, int id, Array subclaves, string filtroClave, string[] filtro,int emp ,int suc,int art)
        {
            var sm = new SessionManager();
            object obj = this.EjecutarMetodoServicio(entidad, "BuscarEntidadPorCriterio", criterio, id, subclaves,
                                                     filtroClave, filtro, int.Parse(sm.idUsuario), emp, suc, art);
            // The first argument is the found flag. A found record is sent as registro:{...}, and
            // a missing one still echoes back the requested id as registro:{Id:id}.
            return new JsonDataResult(JsonManager.CreateJSONMessage(obj != null, "",
                                                                    obj != null
                                                                        ? "registro:" + JsonManager.ConvertObjectToJSON(obj, string.Empty)
                                                                        : "registro:{Id:" + id + "}"));
        }

        /// <summary>
        /// A variant for callers that send keys and filters as pipe-delimited strings. It returns
        /// the bare JSON of the record, or an empty body when nothing is found.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarEntidadPorCriterio2([System.ComponentModel.DefaultValue(0)] int criterio /* none sent for a search by id */, string subClaves, string entidad, int id,
                                                      string filtroClave, string filtros, int emp, int suc,int art)
        {
            // With subClaves "A|B" this gives ["A","B"]. A null subClaves throws here, before any
            // lookup.
            System.Array subclaves = subClaves.Split('|');
            var sm = new SessionManager();
            string[] filtro = new string[] {};
            if (!string.IsNullOrEmpty(filtros))
            {
                // Each filter "campo=valor" is rewritten as "campo,valor". For example
                // "Nombre=X|Id=3" becomes ["Nombre,X","Id,3"], the same shape as the string[]
                // filtro taken by BuscarEntidadPorCriterio.
                filtros = filtros.Replace('=', ',');
                filtro = filtros.Split('|');
            }
            object obj = this.EjecutarMetodoServicio(entidad, "BuscarEntidadPorCriterio", criterio, id, subclaves,
                                                     filtroClave, filtro, int.Parse(sm.idUsuario), emp, suc, art);

            if (obj != null)
            {
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(obj, string.Empty));
            }
            else
            {
                return new JsonDataResult("");
            }
        }

        /// <summary>
        /// Saves every posted file under Uploads in the application base directory, then leaves an
        /// open read stream for each one in session state. It returns no body.
        /// </summary>
        public void UploadFile()
        {
            try
            {
                HttpRequestBase request = HttpContext.Request;

                // The trailing separator makes the StartsWith check below match only paths inside
                // Uploads, not a sibling folder whose name begins with Uploads.
                string basePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Uploads") + Path.DirectorySeparatorChar;

                if (!Directory.Exists(basePath))
                    Directory.CreateDirectory(basePath);

                if (request.Files.Count > 0)
                {
                    List<string> lista = new List<string>();

                    foreach (string key in request.Files)
                    {
                        HttpPostedFileBase file = request.Files[key];

                        // Path.GetFileName drops any folders the client sent, and GetFullPath
                        // normalises the result before the containment check.
                        string rutaArchivo = Path.GetFullPath(Path.Combine(basePath, Path.GetFileName(file.FileName)));
                        // A file whose resolved path falls outside the Uploads folder is skipped
                        // without error.
                        if (!rutaArchivo.StartsWith(Path.GetFullPath(basePath), StringComparison.OrdinalIgnoreCase))
                            continue;

                        // An existing file of the same name is deleted first. If the delete fails,
                        // the error is ignored and SaveAs below decides the outcome.
                        try
                        {
                            if (System.IO.File.Exists(rutaArchivo))
                            {
                                System.IO.File.Delete(rutaArchivo);
                            }
                        }
                        catch
                        {
                        }


                        file.SaveAs(rutaArchivo);

                        PostedFile pFile = new PostedFile();
                        // The saved file is reopened for reading, and the stream goes into the
                        // session so that a later request can consume it.
                        var fs = new FileStream(rutaArchivo, FileMode.Open, FileAccess.Read);
                        pFile.FileFisic = fs;
                        pFile.FileName = file.FileName;
                       
                        // Under "file", each upload replaces the one before, so with several files
                        // this key holds the last one. The per-name key keeps every file
                        // reachable.
                        HttpContext.Session["file"] = pFile;
                        HttpContext.Session[file.FileName] = pFile;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns hora1 minus hora2 in minutes as text. For example, 10:30 minus 10:00 gives "30".
        /// In development the answer is always "0".
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult VerificarHoraSesion(string hora1, string hora2)
        {
            if (Tools.EsDesarrollo())
            {
                return new JsonDataResult("0");
            }

            // Convert.ToDateTime parses using the server's current culture, so the client must
            // send dates in a format that culture accepts.
            DateTime hora01 = Convert.ToDateTime(hora1);
            DateTime hora02 = Convert.ToDateTime(hora2);


            return new JsonDataResult((hora01 - hora02).TotalMinutes.ToString());
        }

        /// <summary>
        /// Returns the server's local date and time as dd/MM/yyyy_HH:mm:ss inside the message
        /// field, for example 05/03/2024_14:07:09.
        /// </summary>
        public ActionResult ObtenerFecha()
        {
            return new JsonDataResult("{success:true,message:'" + DateTime.Today.ToString("dd/MM/yyyy") + "_" +
                                      DateTime.Now.ToString("HH:mm:ss") + "'}");
        }

        /// <summary>
        /// With tipo 1, works out the sale issue date from per-company and per-branch cut-off
        /// hours. With any other tipo, it returns the company's current time only. Both results
        /// pass through ObtenerFechaDeZonaHorariaEmpresa.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerFechaSL(int tipo, int iEmpresa, int iSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            var serviciosempresa = (IServiciosEmpresa)(ctx.GetObject("ServiciosEmpresa"));
            if (tipo == 1)
            {
                var serviciosconfiguracionglobal =
                    (((IObjectFactory)(ctx)).GetObject("ServiciosConfiguracionGlobal") as
                     IServiciosConfiguracionGlobal);

                // Four configuration values are read for the given empresa and sucursal: the
                // weekday cut-off hour, the weekend cut-off hour, and the number of days to add in
                // each case. Any of them may be null.
                var horaCambio = serviciosconfiguracionglobal.ObtenerDiversos(
                    new[] {"Campo", "Empresa.Id", "Sucursal.Id"},
                    new object[]
                        {
                            "DiversosVentasHoraCambiaFechaEmision",
                            iEmpresa, iSucursal
                        });

                var horaCambioFinSemana = serviciosconfiguracionglobal.ObtenerDiversos(
                    new[] { "Campo", "Empresa.Id", "Sucursal.Id" },
                    new object[]
                        {
                            "DiversosVentasHoraCambiaFechaEmisionFinSemana",
                            iEmpresa, iSucursal
                        });

                var diasMas = serviciosconfiguracionglobal.ObtenerDiversos(
                   new[] { "Campo", "Empresa.Id", "Sucursal.Id" },
                   new object[]
                        {
                            "DiversosVentasDiasSumasSemana",
                            iEmpresa, iSucursal
                        });

                var diasMasDiasMasFinSemana = serviciosconfiguracionglobal.ObtenerDiversos(
                   new[] { "Campo", "Empresa.Id", "Sucursal.Id" },
                   new object[]
                        {
                            "DiversosVentasDiasSumasFinSemana",
                            iEmpresa, iSucursal
                        });

                DateTime FechaEmision = DateTime.Now;
                // The default shift is one day. A configured day count replaces it only when it
                // parses to a number above zero.
                var masdias = 1;
                var cambio = false;
                if ((FechaEmision.DayOfWeek == DayOfWeek.Monday || FechaEmision.DayOfWeek == DayOfWeek.Thursday ||
                     FechaEmision.DayOfWeek == DayOfWeek.Wednesday ||
                     FechaEmision.DayOfWeek == DayOfWeek.Tuesday || FechaEmision.DayOfWeek == DayOfWeek.Friday))
                {
                    if (horaCambio != null)
                    {
                        if (!string.IsNullOrEmpty(horaCambio.Valor))
                        {
                            // The hour is compared as a number by dropping the colons. "18:00:00"
                            // becomes 180000, and 18:30:15 now becomes 183015, which is at or past
                            // the cut-off. A stored value without seconds, such as "18:00" giving
                            // 1800, will almost always compare as passed.
                            var horaCambioFE = Int64.Parse(horaCambio.Valor.Replace(":", ""));
                            var horaFE = Int64.Parse(FechaEmision.ToString("HHmmss"));
                            if (horaFE >= horaCambioFE)
                            {
                                if (diasMas != null)
                                {
                                    if (!string.IsNullOrEmpty(diasMas.Valor))
                                    {
                                        if (int.Parse(diasMas.Valor) > 0)
                                        {
                                            masdias = int.Parse(diasMas.Valor);
                                        }
                                    }
                                }
                                FechaEmision = FechaEmision.AddDays(masdias);
                                // Once moved forward, the date is set to 08:00:00. On 25 December
                                // or 1 January it moves one more day.
                                FechaEmision = new DateTime(FechaEmision.Year, FechaEmision.Month, FechaEmision.Day, 8,
                                                            0, 0);
                                if (FechaEmision.ToString("MMdd") == "1225" || FechaEmision.ToString("MMdd") == "0101")
                                {
                                    FechaEmision = FechaEmision.AddDays(1);
                                }
                            }
                            // cambio is true whenever a weekday cut-off is configured, even if the
                            // hour has not been reached and the date did not move.
                            cambio = true;


                        }
                    }
                }
                // The weekend check looks at FechaEmision after any weekday shift. For example,
                // Friday past the cut-off with one day to add becomes Saturday 08:00 (080000), and
                // that time is then tested against the weekend cut-off.
                if (horaCambioFinSemana != null)
                {
                    if (!string.IsNullOrEmpty(horaCambioFinSemana.Valor))
                    {
                        if (FechaEmision.DayOfWeek == DayOfWeek.Saturday || FechaEmision.DayOfWeek == DayOfWeek.Sunday)
                        {
                            var horaCambioFE = Int64.Parse(horaCambioFinSemana.Valor.Replace(":", ""));
                            var horaFE = Int64.Parse(FechaEmision.ToString("HHmmss"));
                            if (horaFE >= horaCambioFE)
                            {
                                if (diasMasDiasMasFinSemana != null)
                                {
                                    if (!string.IsNullOrEmpty(diasMasDiasMasFinSemana.Valor))
                                    {
                                        if (int.Parse(diasMasDiasMasFinSemana.Valor) > 0)
                                        {
                                            // If the weekend day count is missing or not positive,
                                            // masdias keeps its current value, which the weekday
                                            // branch may already have changed.
                                            masdias = int.Parse(diasMasDiasMasFinSemana.Valor);
                                        }
                                    }
                                }

                                FechaEmision = FechaEmision.AddDays(masdias);
                                FechaEmision = new DateTime(FechaEmision.Year, FechaEmision.Month, FechaEmision.Day, 8,
                                                            0, 0);
                            }
                            // Within this branch a Sunday always moves to Monday, whether or not
                            // the cut-off was reached. A holiday reached then moves one day
                            // further.
                            if (FechaEmision.DayOfWeek == DayOfWeek.Sunday)
                                FechaEmision = FechaEmision.AddDays(1);

                            if (FechaEmision.ToString("MMdd") == "1225" || FechaEmision.ToString("MMdd") == "0101")
                            {
                                FechaEmision = FechaEmision.AddDays(1);
                            }
                            cambio = true;


                        }
                    }
                }
                FechaEmision = serviciosempresa.ObtenerFechaDeZonaHorariaEmpresa(iEmpresa, FechaEmision);
                // The message is the date with dashes plus the flag, for example
                // 2024-03-09-08-00-00-true.
                return new JsonDataResult("{success:true,message:'" + FechaEmision.ToString("yyyy-MM-dd-HH-mm-ss-") + cambio.ToString().ToLower() + "'}");
            }
            else
            {
                var fecha = serviciosempresa.ObtenerFechaDeZonaHorariaEmpresa(iEmpresa, DateTime.Now);
                return new JsonDataResult("{success:true,message:'" + fecha.ToString("yyyy-MM-dd-HH-mm-ss") + "'}");
            }
        }
       

        /// <summary>
        /// Returns the service's record count for the entity and filter, or 0 when no user is in
        /// the session. The service result is cast directly to int.
        /// </summary>
        [TransaccionSinBloqueos]
        public int TotalCount(string entidad, string filtro)
        {
            var sm = new SessionManager();
            if (!string.IsNullOrEmpty(sm.idUsuario))
            {
                return (int)
                       EjecutarMetodoServicio(entidad, "TotalCount", filtro, int.Parse(sm.idUsuario));
            }
            return 0;
        }

        /// <summary>
        /// Asks the entity's service whether the name is already in use. A non-empty result counts
        /// as found, and its second element is sent back as Clave.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarNombreRepetido(string entidad, string nombre)
        {
            var sm = new SessionManager();
            var respuesta = new string[] {""};
            string CLAVE = "";
            string NOMBRE = "";
            bool existe = false;

            if (!string.IsNullOrEmpty(sm.idUsuario))
            {
                respuesta =
                     (string[])EjecutarMetodoServicio(entidad, "BuscarNombreRepetido", entidad, nombre);
                if (respuesta.Length > 0)
                {
                    existe = true;
                    CLAVE = respuesta[1].ToString();
                    NOMBRE=respuesta[2].ToString();
                }
            }

            // The Nombre field echoes the name the caller sent, and both values are placed between
            // single quotes without escaping.
            return
                new JsonDataResult("{success:" + (existe ? "true" : "false") +",Clave:'"+CLAVE +"', Nombre:'"+nombre+"'}");
        }

        /// <summary>
        /// The first entity name chooses the service, and the whole array is passed so the service
        /// can use every entity to build the next key.
        /// </summary>
        [SessionPerRequestFilter]
        public string BuscarClaveSiguiente(string[] entidades, string filtroClave)
        {
            return (string) EjecutarMetodoServicio(entidades[0], "BuscarClaveSiguiente", entidades, filtroClave);
        }

        /// <summary>
        /// Same as BuscarClaveSiguiente, but the entity names arrive as one string such as "A|B".
        /// </summary>
        [SessionPerRequestFilter]
        public string BuscarClaveSiguienteSL(string entidades, string filtroClave)
        {
            string[] entidadesss = entidades.Split('|');
            return (string) EjecutarMetodoServicio(entidadesss[0], "BuscarClaveSiguiente", entidadesss, filtroClave);
        }

        [SessionPerRequestFilter]
        public string BuscarSiguienteClave(string entidad)
        {
            string respuesta = (string) EjecutarMetodoServicio(entidad, "BuscarSiguienteClave", null);
            return respuesta;
        }

        /// <summary>
        /// Decodes a Base64 parameter into '¬'-separated values. The first value names the entity
        /// whose service builds the combo list, and the whole array is passed along. Unlike
        /// ComboTextSL, the user id comes from the request instead of the session.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ComboTextSL2(string parametros ,int idusuario)
        {
            string[] detalles = EncryptionHelper.Base64Decode(parametros).Split('¬');
            Array id = detalles.ToArray();
            Array a = id;

            var sm = new SessionManager();

            if (id != null)
            {
                string valor = string.Empty;
                string texto = string.Empty;
                IList<ConsultaGenerica> registros = new List<ConsultaGenerica>();

                // If the first decoded value is empty, no service is called and a fixed reply with
                // Clave:0 is returned.
                if (a.GetValue(0).ToString() != "")
                {
                    registros = (IList<ConsultaGenerica>)EjecutarMetodoServicio(a.GetValue(0).ToString(), "ComboTextSL", id, idusuario);

                    return new JsonDataResult(JsonManager.ConvertObjectToJSON(registros, string.Empty));

                }
                else
                {
                    return new JsonDataResult("{success:true,message:'',Clave:0  }");
                }
            }
            else
            {
                return new JsonDataResult("{success:true,message:'',Clave:0  }");
            }
        }
        /// <summary>
        /// Like ComboTextSL2, but it uses the session user and answers with Clave:0 when no user is
        /// logged in.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ComboTextSL(string parametros)
        {
            string[] detalles = EncryptionHelper.Base64Decode(parametros).Split('¬');
            Array id = detalles.ToArray();
            Array a = id;

            var sm = new SessionManager();

            if (id != null)
            {
                string valor = string.Empty;
                string texto = string.Empty;
                IList<ConsultaGenerica> registros = new List<ConsultaGenerica>();

                if (a.GetValue(0).ToString() != "")
                {
                    if (!string.IsNullOrEmpty(sm.idUsuario))
                    {
                        registros = (IList<ConsultaGenerica>)EjecutarMetodoServicio(a.GetValue(0).ToString(), "ComboTextSL", id, int.Parse(sm.idUsuario));

                        return new JsonDataResult(JsonManager.ConvertObjectToJSON(registros, string.Empty));
                    }
                    else
                    {
                        return new JsonDataResult("{success:true,message:'',Clave:0  }");
                    }
                }
                else
                {
                    return new JsonDataResult("{success:true,message:'',Clave:0  }");
                }
            }
            else
            {
                return new JsonDataResult("{success:true,message:'',Clave:0  }");
            }
        }

        /// <summary>
        /// Takes the array as posted: the first element names the entity. The list is returned
        /// wrapped under the "registros" key instead of as a bare array.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ComboText(Array id)
        {
            Array a = id;

            var sm = new SessionManager();

            if (id != null)
            {
                string valor = string.Empty;
                string texto = string.Empty;
                IList<ConsultaGenerica> registros = new List<ConsultaGenerica>();

                if (a.GetValue(0).ToString() != "")
                {
                    if (!string.IsNullOrEmpty(sm.idUsuario))
                    {
                        registros = (IList<ConsultaGenerica>)EjecutarMetodoServicio(a.GetValue(0).ToString(), "ComboText", id, int.Parse(sm.idUsuario));

                        return new JsonDataResult(JsonManager.CreateJSONObjectWithMessage("registros", JsonManager.ConvertObjectToJSON(registros, string.Empty)));
                    }
                    else
                    {
                        return new JsonDataResult("{success:true,message:'',Clave:0  }");
                    }
                }
                else
                {
                    return new JsonDataResult("{success:true,message:'',Clave:0  }");
                }
            }
            else
            {
                return new JsonDataResult("{success:true,message:'',Clave:0  }");
            }
        }

        /// <summary>
        /// Looks for a record whose property (RFC or CURP) matches the value, using the filter and
        /// id. Only the first match is returned; with no match, registro is 0. Success is reported
        /// in both cases.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarRFCoCURP(string propiedad, string valor, string entidad, string filtro, int id)
        {
            string respuesta = "";

            IList<object> lista = (IList<object>) EjecutarMetodoServicio(entidad, "BuscarRFCoCURP", propiedad, valor, filtro, id);
            if (lista.Count > 0)
            {
                respuesta = JsonManager.ConvertObjectToJSON(lista[0], string.Empty);
            }
            else
            {
                respuesta = "0";
            }


            JsonDataResult jdr = new JsonDataResult(JsonManager.CreateJSONMessage(true, "", "registro:" + respuesta));

            return jdr;
        }

        /// <summary>
        /// Returns the latest ConfiguracionGlobal records for an empresa and sucursal, serialised
        /// with its known-types converter. When none are found, the flag is false and registro is
        /// 0.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarConfiguracionGlobalPorEmpSuc(int idEmp, int idSuc)
        {
            IList<object> respuesta = new List<object>();
            string entidad = "ConfiguracionGlobal";
            string retorno = "";
            bool existe = true;

            respuesta = (IList<object>)EjecutarMetodoServicio(entidad, "BuscarUltimaEntidad", idEmp, idSuc);

            if (respuesta.Count > 0)
            {
                retorno = JsonManager.ConvertObjectToJSONByKnowTypes(respuesta, string.Empty, entidad);
            }
            else
            {
                existe = false;
                retorno = "0";
            }
            JsonDataResult jdr = new JsonDataResult(JsonManager.CreateJSONMessage(existe, "", "registro:" + retorno));

            return jdr;
        }

        /// <summary>
        /// With idEmp 0, returns the ConfiguracionGlobal records from BuscarUltimaEntidad1.
        /// Otherwise it builds one ConfiguracionGlobal per key/value pair that ObtenerDiversos
        /// returns for the company, and each built item gets Sucursal Id 1.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarConfiguracionGlobalPorEmpSL(int idEmp)
        {
            List<object> respuesta = null;

            IApplicationContext ctx = ContextRegistry.GetContext();
            var serviciosbasedatos = (((IObjectFactory)(ctx)).GetObject("ServiciosBaseDatos") as IServiciosBaseDatos);
            var serviciosconfiguracionglobal =
                (((IObjectFactory) (ctx)).GetObject("ServiciosConfiguracionGlobal") as IServiciosConfiguracionGlobal);
            List<ConfiguracionGlobal> lista = new List<ConfiguracionGlobal>();
            string entidad = "ConfiguracionGlobal";
           
            if (idEmp == 0)
            {
                // The service result is cast to List<object>, and each element to
                // ConfiguracionGlobal, so any other type throws here.
                respuesta = (List<object>)EjecutarMetodoServicio(entidad, "BuscarUltimaEntidad1", null);
                foreach (var res in respuesta)
                {
                    lista.Add((ConfiguracionGlobal)res);
                }

            }
            else
            {
                var dc=serviciosbasedatos.ObtenerDiversos(idEmp);
                foreach (DictionaryEntry d in dc)
                {
                    lista.Add(new ConfiguracionGlobal(){Campo =d.Key.ToString(),Valor = d.Value.ToString(),Empresa = new EmpresaDTO(){Id =idEmp },Sucursal = new SucursalDTO(){Id = 1}});
                }
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista, string.Empty));
        }

        /// <summary>
        /// Same as BuscarConfiguracionGlobalPorEmpSL, except that the general records are used only
        /// when both ids are 0. Built items carry the requested sucursal.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarConfiguracionGlobalPorEmpSucSL(int idEmp,int idSuc)
        {
            List<object> respuesta = null;

            IApplicationContext ctx = ContextRegistry.GetContext();
            var serviciosbasedatos = (((IObjectFactory)(ctx)).GetObject("ServiciosBaseDatos") as IServiciosBaseDatos);
            var serviciosconfiguracionglobal =
                (((IObjectFactory) (ctx)).GetObject("ServiciosConfiguracionGlobal") as IServiciosConfiguracionGlobal);
            List<ConfiguracionGlobal> lista = new List<ConfiguracionGlobal>();
            string entidad = "ConfiguracionGlobal";
            if (idEmp == 0 && idSuc==0)
            {
                respuesta = (List<object>) EjecutarMetodoServicio(entidad, "BuscarUltimaEntidad1", null);
                foreach (var res in respuesta)
                {
                    lista.Add((ConfiguracionGlobal) res);
                }
            }
            else
            {
                var dc=serviciosbasedatos.ObtenerDiversos(idEmp,idSuc);
                foreach (DictionaryEntry d in dc)
                {
                    // A null value becomes an empty string, so every field still appears in the
                    // list.
                    lista.Add(new ConfiguracionGlobal(){Campo =d.Key.ToString(),Valor = (d.Value==null?"":d.Value.ToString()) ,Empresa = new EmpresaDTO(){Id =idEmp },Sucursal = new SucursalDTO(){Id = idSuc}});
                }
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista, string.Empty));
        }

        /// <summary>
        /// Takes a comma-separated list of fields and returns their values joined by single spaces,
        /// in the same order. Fields are looked up by name only, with no empresa or sucursal
        /// filter.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarConfiguracionGlobalEspecifica(string campo)
        {

            IApplicationContext ctx = ContextRegistry.GetContext();
            var serviciosconfiguracionglobal =
                (((IObjectFactory) (ctx)).GetObject("ServiciosConfiguracionGlobal") as IServiciosConfiguracionGlobal);
            string obj = "";
            int i = 0;
            while (i < campo.Split(',').Count())
            {
                ConfiguracionGlobal confi = serviciosconfiguracionglobal.ObtenerDiversos(new[] {"Campo"},
                                                                                         new object[]
                                                                                             {campo.Split(',')[i].ToString()});

                if (confi != null)
                {
                   obj+=confi.Valor +" ";
                }
                else
                {
                    // A missing field becomes "False", except
                    // DiversosCuentaInventarioExistenciaConsultaporArticulos, which becomes "0".
                    // For example, "A,B" with A stored as True and B missing gives "True False".
                    if (campo.Split(',')[i].ToString() != "DiversosCuentaInventarioExistenciaConsultaporArticulos")
                    {
                        obj += "False ";
                    }
                    else
                    {
                        obj += "0 ";
                    }
                }
                i++;
            }
            obj = obj.TrimEnd();
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(obj, string.Empty));
           
        }
        /// <summary>
        /// Same lookup, but values are joined with '|'. Each missing field in the cost-average set
        /// gets its own default. A missing field outside that set adds nothing, so later values
        /// shift one position to the left.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarConfiguracionGlobalEspecificaCostos(string campo)
        {

            IApplicationContext ctx = ContextRegistry.GetContext();
            var serviciosconfiguracionglobal =
                (((IObjectFactory)(ctx)).GetObject("ServiciosConfiguracionGlobal") as IServiciosConfiguracionGlobal);
            string obj = "";
            int i = 0;
            while (i < campo.Split(',').Count())
            {
                ConfiguracionGlobal confi = serviciosconfiguracionglobal.ObtenerDiversos(new[] { "Campo" },
                                                                                         new object[]
                                                                                             {campo.Split(',')[i].ToString()});

                if (confi != null)
                {
                    obj += confi.Valor + "|";
                }
                else
                {
                    if (campo.Split(',')[i].ToString() == "InventarioEmpresaParaCostoPromedioGlobal")
                    {
                        obj += "0|";
                    }
                    else
                    {
                        if (campo.Split(',')[i].ToString() == "InventarioRelaciondeSucursalesaExcluirenCostoPromedioGlobal")
                        {
                            obj += "|";
                        }
                        else
                        {
                            if (campo.Split(',')[i].ToString() == "InventarioCuentaInventariosCostoPromedioGlobal")
                            {
                                // This default adds a comma as well as the separator, so this
                                // position reads "0" followed by ",".
                                obj += "0|,";
                            }
                            else
                            {
                                if (campo.Split(',')[i].ToString() == "InventarioArticuloenCostoPromedioGlobal")
                                {
                                    obj += "|";
                                }
                                else
                                {
                                    if (campo.Split(',')[i].ToString() == "InventarioCategoriasCostoPromedioGlobal")
                                    {
                                        obj += "|";
                                    }
                                }
                            }
                        }
                    }
                }
                i++;
            }
            // Trailing separators are all removed, so empty values at the end disappear. For
            // example, a missing InventarioEmpresaParaCostoPromedioGlobal followed by a missing
            // InventarioArticuloenCostoPromedioGlobal gives "0||", which trims to "0".
            obj = obj.TrimEnd('|');
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(obj, string.Empty));

        }
    }
}
