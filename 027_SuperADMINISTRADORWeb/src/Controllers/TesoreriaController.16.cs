/*
 * Exposes the treasury screens' server actions for cash movements, the treasury movement register,
 * treasury accounts, bank reconciliation, report setup and stored bank Excel files. Each action
 * asks the Spring application registry for a service object by its configured name, casts it to
 * the matching interface, calls one service method and wraps the result in a JsonDataResult.
 * Several actions build a hand-written "{success:..., message:'...'}" string, while others return
 * the serialized object directly. The three verifier-report actions split a pipe-delimited
 * parameter string, build a ParametrosReporteDTO and an " order by " clause, and put the DTO and
 * the fetched rows in the session keys "ImpresionParametros" and "ImpresionListObject".
 * MoverArchivoExcel and ObtenerNombreArchivoBancos share one folder layout,
 * ArchivosExcelBancos\<fecha> under the application base directory.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Mvc;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Objects.Factory;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class TesoreriaController : SuperAdminController
    {
        /// <summary>
        /// Obtiene los movimientos de efectivo
        /// </summary>
        /// <param name="IdEmpresa">empresa</param>
        /// <param name="IdSucursal">sucursal</param>
        /// <param name="FechaInicio">fecha inicial</param>
        /// <param name="FechaFin">fecha final</param>
        /// <param name="Fecha">fecha</param>
        [SessionPerRequestFilter]
        public ActionResult ObtenerMovimientosEfectivo(int IdEmpresa, int IdSucursal, string FechaInicio, string FechaFin, string Fecha, int idCuenta)
        {
            // The lookup and cast sit before the try, so a missing object name or an object that
            // does not implement the interface throws out of the action instead of producing
            // success:false.
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosMovimientoTesoreria objInterfaz = (IServiciosMovimientoTesoreria)ctx.GetObject("ServiciosMovimientoTesoreria");

            try
            {
                // The date arguments are passed on as the raw request strings; any parsing happens
                // inside the service.
                IList<MovimientosEfectivoCliente> pEntidad = objInterfaz.ObtenerMovimientosEfectivo(IdEmpresa, IdSucursal, FechaInicio, FechaFin, Fecha, idCuenta);

                // The serialized list is Base64-encoded before it is placed in the single-quoted
                // message value. Base64 output has no quote characters, so the payload cannot end
                // that value early, and the client must decode it before parsing the JSON.
                return new JsonDataResult("{success:true, message:'" + EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(pEntidad,"")) + "'}");
            }
            catch
            {
                // Any exception from the service or from serialization ends here, and the client
                // gets success:false with no detail about the cause.
                return new JsonDataResult("{success:false}");
            }
        }

        /// <summary>
        /// Genera el movimiento de tesoreria de efectivo
        /// </summary>
        /// <param name="IdEmpresa">empresa</param>
        /// <param name="IdSucursal">sucursal</param>
        /// <param name="FechaInicio">fecha inicial</param>
        /// <param name="FechaFin">fecha final</param>
        /// <param name="Fecha">fecha</param>
        [SessionPerRequestFilter]
        public ActionResult GenerarMovimientoTesoreriaEfectivo(int IdEmpresa, int IdSucursal, string FechaInicio, string FechaFin, string Fecha, int idCuenta, decimal Importe, string IdsMCXCD)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosMovimientoTesoreria objInterfaz = (IServiciosMovimientoTesoreria)ctx.GetObject("ServiciosMovimientoTesoreria");

            try
            {
                // The service returns a plain string, which goes into message as is, without the
                // Base64 step that the neighbouring actions use.
                string pEntidad = objInterfaz.GenerarMovimientoTesoreriaEfectivo(IdEmpresa, IdSucursal, FechaInicio, FechaFin, Fecha, idCuenta, Importe, IdsMCXCD);

                return new JsonDataResult("{success:true, message:'" + pEntidad + "'}");
            }
            catch
            {
                // Failures are reported the same way as in ObtenerMovimientosEfectivo:
                // success:false and no message.
                return new JsonDataResult("{success:false}");
            }
        }

        /// <summary>
        /// Obtiene el último registro agregado de la tabla de control registro de 
        /// movimientos de tesoreria
        /// </summary>
        /// <param name="idEmpresa"></param>
        /// <param name="idSucursal"></param>
        /// <param name="idTipoPoliza"></param>
        /// <param name="anio"></param>
        /// <param name="mes"></param>
        /// <param name="tipoEnumeracion"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ObtenerUltimoRegistroMovimientoTesoreria(int idEmpresa, int idSucursal, int idTipoPoliza, int anio
            , int mes, int tipoEnumeracion)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosMovimientoTesoreria objInterfaz =
                (IServiciosMovimientoTesoreria)ctx.GetObject("ServiciosMovimientoTesoreria");

            try
            {
                // The arguments reach the service in the same order they arrive (empresa,
                // sucursal, tipo de poliza, anio, mes, tipo de enumeracion). The service returns
                // one MovimientoTesoreria rather than a list.
                MovimientoTesoreria entidad = objInterfaz
                    .ObtenerUltimoRegistroMovimientoTesoreria(idEmpresa, idSucursal, idTipoPoliza, anio, mes,
                                                              tipoEnumeracion);

                // The same Base64 envelope as ObtenerMovimientosEfectivo, so the client decodes
                // message the same way for both actions.
                return new JsonDataResult("{success:true, message:'" + EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(entidad,string.Empty)) + "'}");
            }
            catch
            {
                return new JsonDataResult("{success:false}");
            }
        }

        /// <summary>
        /// Lists cash movements for one company, branch and account through
        /// ServiciosMovimientoEfectivoTesoreria, which is a different service from the one the
        /// actions above use, and returns them in the Base64 envelope.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ConsultarMovimientosEfectivos(int IdEmpresa, int IdSucursal, int idCuenta)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosMovimientoEfectivoTesoreria objInterfaz = (IServiciosMovimientoEfectivoTesoreria)ctx.GetObject("ServiciosMovimientoEfectivoTesoreria");

            try
            {
                // The result type is left to inference; whatever the service returns is handed
                // straight to the JSON serializer.
                var entidad = objInterfaz.ConsultarMovimientosEfectivos(IdEmpresa, IdSucursal, idCuenta);

                return new JsonDataResult("{success:true, message:'" + EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(entidad, string.Empty)) + "'}");
            }
            catch
            {
                return new JsonDataResult("{success:false}");
            }
        }

        /// <summary>
        /// Obtiene la cuenta de tesoreria a traves del identificador
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCuentaTesoreriaNivel(int id)
        {
            // This action has no try block, so any failure in the lookup or the query propagates
            // to the MVC pipeline.
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosCuentaTesoreriaNivel objInterfaz =
                (IServiciosCuentaTesoreriaNivel)ctx.GetObject("ServiciosCuentaTesoreriaNivel");

            // The account is returned as bare JSON with no success/message envelope, so callers
            // read the object fields directly.
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(objInterfaz.ObtenerCuentaTesoreriaNivel(id), null));
        }

        /// <summary>
        /// Obtiene los movimientos de poliza para Conciliar capturas de poliza
        /// </summary>
        /// <param name="idEmp"></param>
        /// <param name="idSuc"></param>
        /// <param name="fechaInicio"></param>
        /// <param name="fechaFin"></param>
        /// <param name="idCuenta"></param>
        /// <param name="soloSucursal"></param> 
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ObtenerMovimientosDeConta(int idEmp, int idSuc, string fechaInicio, string fechaFin, int idCuenta, int soloSucursal)
        {
            // Builds reconciliation rows from the policy capture detail for one account and
            // period, numbers them, and returns the list as plain JSON.
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosCapturaPoliza objInterfaz =
                (IServiciosCapturaPoliza)ctx.GetObject("ServiciosCapturaPoliza");

            // The search criteria travel to the service as one object rather than as separate
            // arguments.
            MovCapPolizaDetalleConciliacion busca = new MovCapPolizaDetalleConciliacion();
            IServiciosEmpresa objIntEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            IServiciosSucursal objIntSucursal = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");

            List<ConciliacionBancaria> pLista = new List<ConciliacionBancaria>();

            busca.IdEmpresa = idEmp;
            busca.IdSucursal = idSuc;
            // DateTime.Parse follows the server's current culture. A null, empty or unparseable
            // date throws, and since there is no try block the request fails.
            busca.FechaInicio = DateTime.Parse(fechaInicio);
            busca.FechaFin = DateTime.Parse(fechaFin);
            busca.IdCuenta = idCuenta;
            // Only the value 1 limits the search to the given branch; 0 or any other number
            // becomes false.
            busca.SoloSucursal = (soloSucursal == 1);

            List<ConciliacionBancaria> lista =
                objInterfaz.ObtenerMovimientosCapturaPolizaDetalleConciliacion(busca);

            // Each row gets a consecutive position starting at 1 in the order the service returned
            // them; a list of three rows gets Orden 1, 2 and 3.
            int orden = 1;
            foreach (ConciliacionBancaria caPo in lista)
            {
                // cap and caPo refer to the same row object, because setting members on a foreach
                // variable compiles only for reference types. Each row gets its own new
                // CuentaTesoreriaNivel that carries only the requested account Id.
                ConciliacionBancaria cap = caPo;
                CuentaTesoreriaNivel ct = new CuentaTesoreriaNivel();
                ct.Id = idCuenta;
                cap.Ct = ct;
                caPo.Orden = orden;
                orden++;
            }

            // The service's own list is serialized after being changed in place, so the Ct and
            // Orden values set in the loop appear in the response.
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista, ""));
        }

        /// <summary>
        /// Guarda parametros de informe Diario de Bancos
        /// </summary>
        /// <param name="parametrosSL"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosInformeDiariodeBancos(string parametrosSL)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosMovimientoTesoreria objInterfaz =
                (IServiciosMovimientoTesoreria)ctx.GetObject("ServiciosMovimientoTesoreria");
            // The pipe-delimited parameter string goes to the service unchanged and the return
            // value is ignored; the action reports success whenever no exception is thrown.
            objInterfaz.ObtenerMovimientoTesoreriaBancos(parametrosSL);
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Guarda parametros de informe Verificador de conciliacion bancaria
        /// </summary>
        /// <param name="parametrosSL"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult GuardarParamVerifConciliacionBancaria(string parametrosSL)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosMovimientoTesoreria objInterfaz =
                (IServiciosMovimientoTesoreria)ctx.GetObject("ServiciosMovimientoTesoreria");
            // Works the same way as GuardarParametrosInformeDiariodeBancos: the raw parameter
            // string is passed on and success:true is returned unless the service throws.
            objInterfaz.ObtenerVerifConciliacionBancaria(parametrosSL);
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Guardar los parametros para obtener el reporte del VERIFICADOR DE VALES
        /// </summary>
        /// <param name="parametrosSL"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosVerificadorVales(string parametrosSL)
        {
            // The positions used here are 0 through 8: 0 range text, 1 start date, 2 end date, 3
            // totals flag, 4 classifications, 5 order column, 6 number of zeros, 7 title suffix, 8
            // last service argument. A string with fewer than nine fields makes GetValue throw
            // IndexOutOfRangeException.
            string[] parametros = parametrosSL.Split('|');
            List<object> lst = new List<object>();
            ParametrosReporteDTO reporte = new ParametrosReporteDTO();
            StringBuilder sb = new StringBuilder();

            // The title joins field 0 and field 7 with nothing between them; for example "Del 1 al
            // 5" and " (X)" give "Del 1 al 5 (X)".
            string rango = parametros.GetValue(0).ToString() + parametros.GetValue(7).ToString();
            bool totalesDetalles = parametros.GetValue(3).ToString() == "1" ? true : false;
            string clasificaciones = parametros.GetValue(4).ToString();
            string order = parametros.GetValue(5).ToString() == "1" ? "asc" : "desc";
            string columnaOrder = parametros.GetValue(5).ToString();
            string numeroCeros = parametros.GetValue(6).ToString();



            StringBuilder sqlCampos = new StringBuilder();
            // The clause always starts with " order by ". Only the order-column values "1" and
            // "vd.Venta.FechaEmision" add keys, and any other value adds nothing after that
            // prefix.
            sb.Append(" order by ");
            switch (columnaOrder)
            {
                case "1":
                    // Column "1" sorts by company, branch and voucher key, then by date, all
                    // ascending.
                    sb.Append("e.clave asc, s.clave asc, v.clave asc, v.Fecha asc");
                    break;
                case "vd.Venta.FechaEmision":
                    sb.Append(", v.Clave asc");
                    break;
            }


            // ExtraParams packs seven pipe-separated fields for the report. The literal "false"
            // prints in lower case, but the bool false prints as "False". For example
            // "R|d1|d2|1|ninguno|1|3|X|Y" gives "1|false|1|ninguno|False|3|X".
            sqlCampos.Append(string.Format("{0}|{1}|{2}|{3}|{4}|{5}|{6}",
                                           parametros.GetValue(3),
                                           "false",
                                           columnaOrder,
                                           clasificaciones,
                                           false,
                                           parametros.GetValue(6),
                                           parametros.GetValue(7)));

            // Titulo carries the joined title, while Rango below keeps only field 0. The empty
            // Hql, IsTotalesDetalles, NombrePantalla and NumeroCeros values are what this report
            // stores; the zero count travels through ExtraParams and the service call instead.
            reporte.Titulo = rango;
            reporte.TipoReporte = "true";  //true para reporte normales
            reporte.Entidad = "VerificadorVales"; //clase a la que va pertenecer el reporte
            reporte.Reporte = "VERIFICADOR DE VALES";
            reporte.Hql = "";
            reporte.IsTotalesDetalles = "";
            reporte.NombrePantalla = "";
            reporte.NumeroCeros = "";
            reporte.ExtraParams = sqlCampos.ToString();
            reporte.Rango = parametros.GetValue(0).ToString();
            reporte.OcultarEncabezados = false;

            // Dates stay as text here and are handed to the service without parsing.
            string fechaInicio = parametros.GetValue(1).ToString();
            string fechaFin = parametros.GetValue(2).ToString();

            // A blank end date makes the report cover only the start date.
            if (fechaFin == "")
            {
                fechaFin = fechaInicio;
            }

            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosVale objInterfaz =
                (IServiciosVale)ctx.GetObject("ServiciosVale");

            // The service gets the dates, the zero count, the full order-by text built above and
            // field 8 as strings.
            IList<rptVerificadorValeEnt> lstVerificadorVales = objInterfaz.ObtenerVerificadorVales(fechaInicio, fechaFin, numeroCeros.ToString(), sb.ToString(), parametros.GetValue(8).ToString());

            // Guardamos los parametros del reporte en la session
            Session.Add("ImpresionParametros", reporte);
            // Guardamos la lista con los registros para el reporte en la session
            Session.Add("ImpresionListObject", lstVerificadorVales);

            // Success is reported even when the list is empty. Session.Add overwrites both keys,
            // so only the most recently prepared report stays available for printing.
            return new JsonDataResult("{success:true}");
        }
        /// <summary>
        /// Mueve un archivo excel a ala carpeta
        /// </summary>
        /// <param name="fecha"></param>
        /// <returns></returns>
        public ActionResult MoverArchivoExcel(string fecha)
        {
            // The upload is read from the session key "file". If nothing is stored there, nothing
            // is written and success:false is returned. An object of another type in that key
            // makes the cast throw.
            PostedFile archivo = (PostedFile)Session["file"];
            if (archivo != null)
            {
                // The root folder is created on first use, and the date folder inside it is
                // created in the same way.
                String sDirectorioTemp = AppDomain.CurrentDomain.BaseDirectory + "ArchivosExcelBancos";
                if (!Directory.Exists(sDirectorioTemp))
                {
                    Directory.CreateDirectory(sDirectorioTemp);
                }
                // fecha is used as the subfolder name exactly as received, so
                // ObtenerNombreArchivoBancos must be given the same text to find the file.
                sDirectorioTemp = sDirectorioTemp + "\\" + fecha;
                if (!Directory.Exists(sDirectorioTemp))
                {
                    Directory.CreateDirectory(sDirectorioTemp);
                }
                sDirectorioTemp = sDirectorioTemp + "\\" + archivo.FileName;
                // A file with the same name in that date folder is deleted first, so the new
                // upload replaces it.
                if (System.IO.File.Exists(sDirectorioTemp))
                {
                    System.IO.File.Delete(sDirectorioTemp);
                }
                archivo.SaveAs(sDirectorioTemp);
                GC.Collect();
                return new JsonDataResult("{success:true}");
            }
            return new JsonDataResult("{success:false}");
        }
        /// <summary>
        /// Obtiene el nombre del archivo empleado como ultimo para leer y registrar pagos
        /// </summary>
        /// <param name="fecha"></param>
        /// <returns></returns>
        public ActionResult ObtenerNombreArchivoBancos(string fecha)
        {
            // This follows the same ArchivosExcelBancos\<fecha> path that MoverArchivoExcel writes
            // to.
            string sDirectorioTemp = AppDomain.CurrentDomain.BaseDirectory + "ArchivosExcelBancos\\" + fecha;
            if (Directory.Exists(sDirectorioTemp))
            {
                // The action takes the last path in the array that GetFiles returns, not the
                // newest file by timestamp.
                string[] sArchivos =  Directory.GetFiles(sDirectorioTemp);
                string sArchi = "";
                if(sArchivos.Length >0)
                {
                // Keeps only the text after the final backslash;
                // "...\ArchivosExcelBancos\f\pagos.xlsx" yields "pagos.xlsx".
                sArchi = sArchivos[sArchivos.Length - 1].Split('\\')[sArchivos[sArchivos.Length - 1].Split('\\').Length-1];
                // The name is returned as a bare JSON value, not inside a success envelope.
                return new JsonDataResult(sArchi);
                }
            }
            // A missing folder and an empty folder both give an empty string.
            return new JsonDataResult("");
        }

        /// <summary>
        /// Guardar los parametros para obtener el reporte del VERIFICADOR DE PROGRAMACION DE PAGOS
        /// </summary>
        /// <param name="parametrosSL"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosVerificadorProgramacionPagos(string parametrosSL)
        {
            // This uses the same field positions as GuardarParametrosVerificadorVales for 0
            // through 7. Field 8 is not read here, and the totals flag goes to the service as a
            // bool.
            String[] parametros = parametrosSL.Split('|');
            List<object> lst = new List<object>();
            ParametrosReporteDTO reporte = new ParametrosReporteDTO();
            StringBuilder sqlWhere = new StringBuilder();
            StringBuilder sb = new StringBuilder();

            String rango = parametros.GetValue(0).ToString() + parametros.GetValue(7).ToString();
            Boolean totalesDetalles = parametros.GetValue(3).ToString() == "1" ? true : false;
            string clasificaciones = parametros.GetValue(4).ToString();
            // Direction and column both come from field 5, so column "1" always sorts ascending
            // and every other column value sorts descending.
            string order = parametros.GetValue(5).ToString() == "1" ? "asc" : "desc";
            string columnaOrder = parametros.GetValue(5).ToString();
            string numeroCeros = parametros.GetValue(6).ToString();

            StringBuilder sqlGrupos = new StringBuilder();

            // A grouping prefix is added only when the classification is not "ninguno" and both of
            // its '*' parts pass EsCampoOrdenValido. For "p.Clave*tp.Clave" with desc this gives
            // "p.Clave desc, tp.Clave desc, ".
            if (clasificaciones != "ninguno" && EsCampoOrdenValido(clasificaciones))
            {
                sqlGrupos.Append(clasificaciones.Split('*')[0] + " " + order + ", " + clasificaciones.Split('*')[1] + " " + order + ", ");
            }
            switch (columnaOrder)
            {
                case "1":
                    sqlGrupos.Append(" tp.Clave " + order + ", pcd.Folio " + order);
                    break;
                // The case label includes the surrounding spaces, so field 5 must match " p.Clave
                // " exactly to select it.
                case " p.Clave ":
                    sqlGrupos.Append(" p.Clave " + order + ", tp.Clave " + order + ", pcd.Folio " + order );
                    break;
            }

            sb.Append(" order by ");
            sb.Append(sqlGrupos.ToString());

            // This second switch adds keys after the grouping. With "ninguno" and column "1" the
            // result is " order by  tp.Clave asc, pcd.Folio asc, pc.FechaElabora asc".
            switch (columnaOrder)
            {
                case "1":
                    sb.Append(", pc.FechaElabora " + order);
                    break;
                case "vd.Venta.FechaEmision":
                    sb.Append(", tp.Clave asc,  pc.Folio asc");
                    break;
                case "vd.Venta.Proveedor.Clave":
                case "vd.Articulo.Clave":
                    sb.Append(", pc.FechaElabora asc, tp.Clave asc, pc.Folio asc");
                    break;
            }

            StringBuilder sqlCampos = new StringBuilder();
            // ExtraParams uses the same seven-field layout as in
            // GuardarParametrosVerificadorVales.
            sqlCampos.Append(String.Format("{0}|{1}|{2}|{3}|{4}|{5}|{6}",
                                           parametros.GetValue(3),                                        
                                           "false",
                                           columnaOrder,
                                           clasificaciones,
                                           false,
                                           parametros.GetValue(6),
                                           parametros.GetValue(7)));

            reporte.Titulo = rango;
            reporte.TipoReporte = "true";  //true para reporte normales
            reporte.Entidad = "VerificadorProgramacionPagos"; //clase a la que va pertenecer el reporte
            reporte.Reporte = "VERIFICADOR DE PROGRAMACIÓN DE PAGOS";
            reporte.Hql = "";
            reporte.IsTotalesDetalles = "";
            reporte.NombrePantalla = "";
            reporte.NumeroCeros = "";
            reporte.ExtraParams = sqlCampos.ToString();
            reporte.Rango = parametros.GetValue(0).ToString();
            reporte.OcultarEncabezados = false;

            string fechaInicio = parametros.GetValue(1).ToString();
            string fechaFin = parametros.GetValue(2).ToString();
            // A blank end date limits the report to the start date.
            if (fechaFin == "")
            {
                fechaFin = fechaInicio;
            }

            // Guardamos los parametros del reporte en la session
            Session.Add("ImpresionParametros", reporte);

            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosProgramacionCheque objInterfaz =
                (IServiciosProgramacionCheque)ctx.GetObject("ServiciosProgramacionCheque");

            // Guardamos la lista con los registros para el reporte en la session
            Session.Add("ImpresionListObject", objInterfaz.ObtenerVerificadorProgramacionPagos(fechaInicio, fechaFin, numeroCeros.ToString(), sb.ToString(), totalesDetalles));

            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Guardar los parametros para obtener el reporte del VERIFICADOR DE TESORERIA
        /// </summary>
        /// <param name="parametrosSL"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosVerificadorTesoreria(string parametrosSL)
        {
            // This report reads fields 0 through 8 and field 10. Field 6 is a boolean text for
            // cancelled-only, field 7 is used only in ExtraParams, field 8 is the zero count, and
            // field 10 is the title suffix. A string with fewer than eleven fields throws.
            String[] parametros = parametrosSL.Split('|');
            List<object> lst = new List<object>();
            ParametrosReporteDTO reporte = new ParametrosReporteDTO();
            StringBuilder sb1 = new StringBuilder();
            StringBuilder sb2 = new StringBuilder();

            String rango = parametros.GetValue(0).ToString() + parametros.GetValue(10).ToString();
            Boolean totalesDetalles = parametros.GetValue(3).ToString() == "1" ? true : false;
            string clasificaciones = parametros.GetValue(4).ToString();
            string order = parametros.GetValue(5).ToString() == "1" ? "asc" : "desc";
            string columnaOrder = parametros.GetValue(5).ToString();
            // Boolean.Parse accepts only "true" or "false" in any letter case; "1", "0" or an
            // empty value throws FormatException.
            bool soloCancelados = Boolean.Parse(parametros.GetValue(6).ToString());
            string numeroCeros = parametros.GetValue(8).ToString();

            StringBuilder sqlGrupos = new StringBuilder();

            // The classification prefix uses the same validation and '*' format as in
            // GuardarParametrosVerificadorProgramacionPagos.
            if (clasificaciones != "ninguno" && EsCampoOrdenValido(clasificaciones))
            {
                sqlGrupos.Append(clasificaciones.Split('*')[0] + " " + order + ", " + clasificaciones.Split('*')[1] + " " + order + ", ");
            }

            switch (columnaOrder)
            {
                case "1":
                    // Column "1" sorts by policy type, checkbook, folio and status, all in the
                    // direction computed from field 5.
                    sqlGrupos.Append(" tp.Clave " + order + ", Chqe.Clave " + order + ", c.Folio " + order + ", c.Estado " + order);
                    break;
                case " p.Clave ":
                    sqlGrupos.Append(" p.Clave " + order + ", tp.Clave " + order + ", Chqe.Clave " + order + ", c.Folio " + order + ", c.Estado " + order);
                    break;
            }

            sb1.Append(" order by ");
            sb1.Append(sqlGrupos.ToString());

            // With "ninguno" and column "1" the clause becomes " order by  tp.Clave asc,
            // Chqe.Clave asc, c.Folio asc, c.Estado asc, c.FechaEmision asc".
            switch (columnaOrder)
            {
                case "1":
                    sb1.Append(", c.FechaEmision " + order);
                    break;
                case "vd.Venta.FechaEmision":
                    sb1.Append(", tp.Clave asc, chqe.Clave asc, c.Folio asc, c.Estado asc");
                    break;
                case "vd.Venta.Proveedor.Clave":
                case "vd.Articulo.Clave":
                    sb1.Append(", c.FechaEmision asc, tp.Clave asc, chqe.Clave asc, c.Folio asc, c.Estado asc");
                    break;
            }

            StringBuilder sqlCampos = new StringBuilder();
            // The second field holds the parsed flag, so it prints as "True" or "False", while
            // position six repeats field 6 in its original text.
            sqlCampos.Append(String.Format("{0}|{1}|{2}|{3}|{4}|{5}|{6}",
                                           parametros.GetValue(3),
                                           soloCancelados.ToString(), //solo cancelados
                                           columnaOrder,
                                           clasificaciones,
                                           false,
                                           parametros.GetValue(6),
                                           parametros.GetValue(7)));


            reporte.Titulo = rango;
            reporte.TipoReporte = "true";  //true para reporte normales
            reporte.Entidad = "VerificadorTesoreria"; //clase a la que va pertenecer el reporte
            reporte.Reporte = "VERIFICADOR DOCUMENTO VENTA";
            reporte.Hql = "";
            reporte.IsTotalesDetalles = "";
            reporte.NombrePantalla = "";
            reporte.NumeroCeros = "";
            reporte.ExtraParams = sqlCampos.ToString();
            reporte.Rango = parametros.GetValue(0).ToString();
            // Field 6 is parsed a second time here, so a cancelled-only report also has its
            // headers hidden.
            reporte.OcultarEncabezados = Boolean.Parse(parametros.GetValue(6).ToString());

            string fechaInicio = parametros.GetValue(1).ToString();
            string fechaFin = parametros.GetValue(2).ToString();
            // As in the other verifiers, a blank end date falls back to the start date.
            if (fechaFin == "")
            {
                fechaFin = fechaInicio;
            }

            // Guardamos los parametros del reporte en la session
            Session.Add("ImpresionParametros", reporte);

            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosCheque objInterfaz =
                (IServiciosCheque)ctx.GetObject("ServiciosCheque");

            // Guardamos la lista con los registros para el reporte en la session
            Session.Add("ImpresionListObject", objInterfaz.ObtenerVerificadorTesoreria(fechaInicio, fechaFin, numeroCeros.ToString(), sb1.ToString(), totalesDetalles));

            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Verifica que las clasificaciones sean nombres de campo validos para el ordenamiento
        /// </summary>
        /// <param name="clasificaciones"></param>
        /// <returns></returns>
        private static bool EsCampoOrdenValido(string clasificaciones)
        {
            // Checks that there are at least two '*'-separated parts and that each of the first
            // two is a letter or underscore followed by letters, digits, underscores or dots, with
            // optional spaces around it. Callers use only those two parts, so any extra parts are
            // ignored. "p.Clave*tp.Clave" passes, "p.Clave" fails for having one part, and
            // "p.Clave desc*x" fails because of the inner space.
            string[] campos = clasificaciones.Split('*');
            return campos.Length > 1
                && Regex.IsMatch(campos[0], @"^\s*[A-Za-z_][A-Za-z0-9_.]*\s*$")
                && Regex.IsMatch(campos[1], @"^\s*[A-Za-z_][A-Za-z0-9_.]*\s*$");
        }
    }
}
