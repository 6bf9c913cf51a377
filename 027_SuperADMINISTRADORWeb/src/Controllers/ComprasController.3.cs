/*
 * Controller actions that track the return steps of platform shipments and prepare report
 * parameters for printing. ObtenerProcesosPlataformas reads shipments that still have a waiting
 * step. For each one it picks the earliest waiting step and keeps it only if the caller's user key
 * appears in that step's configured user list, then returns the list as JSON.
 * ImprimirEnvioPlataforma and GuardarParametrosComprasAnualesAcumuladas do not render anything.
 * They fill a ParametrosReporteDTO and store it in the same session slot, so whichever of them
 * runs last decides what a later print request sees. ActualizarFechasPlataformas either writes a
 * step date, recomputes that step's delay text and sets the platform's condition, or clears a date
 * column. Every action resolves its services by name from the Spring context and reads only the
 * first shipment configuration record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using SuperADMINISTRADOR.Core;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ComprasController : SuperAdminController
    {
        /// <summary>
        /// Obtiene la lista de envios de plataforma pendientes de actualizar, en base al usuario de cada proceso
        /// </summary>
        /// <param name="claveUsuario"></param>
        /// <returns></returns>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerProcesosPlataformas(int claveUsuario)
        {
            // Services are looked up by object name on every request, so these strings must match
            // the names defined in the Spring configuration.
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            IServiciosConfiguracionEnvioPlataforma serviciosConfiguracion = (IServiciosConfiguracionEnvioPlataforma)contexto.GetObject("ServiciosConfiguracionEnvioPlataforma");

            // Only the first configuration record is read. Its UsuarioN comma lists and TextoN
            // labels drive the per-step filtering and display names below.
            var ConfiguracionEnvioPlataforma = serviciosConfiguracion.FindAll().FirstOrDefault();

            IList<PlataformaActualizar> lstPrincipal = new List<PlataformaActualizar>();
            // Returns at most four shipments whose final return date is still null and which have
            // at least one status column equal to 'En espera...'. Column positions matter for the
            // dr[n] reads below: 0 is envio.id, 1 to 9 are estado2 to estado10, 10 is the platform
            // name, 11 is the folio and 12 is the platform id.
            string sqlConsulta = @"
                      select top 4
                      envio.id, estado2, estado3, estado4, estado5, estado6, estado7, estado8, estado9, estado10, plataforma.nombre, envio.folio, plataforma.id
                      from tblEnviosPlataformas  envio with(nolock) inner join tblPlataformas plataforma with(nolock) on plataforma.id  = envio.idPlataforma
                      where fechaPlataformaLlegaDeRegreso is null
                      and (estado2 = 'En espera...' or estado3 = 'En espera...' or estado4 = 'En espera...'
	                      or estado5 = 'En espera...' or estado6 = 'En espera...'
	                      or estado7 = 'En espera...' or estado8 = 'En espera...' or estado9 = 'En espera...' or estado10 = 'En espera...')";
            System.Data.DataTable dt = serviciosBaseDatos.ObtenerDataTable(sm.cadenaConexion, sqlConsulta);
            string sCampoActualizar = "";
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                // Starts at 1, which matches no case in the switch below. A row only reaches the
                // result list if one of the checks that follow raises it to 2 through 10.
                int numeroProceso = 1;

                // The checks run from the last step (estado10, index 9) down to the first, and
                // each later check overwrites the earlier ones, so the lowest-numbered waiting
                // step wins. Example: if estado4 and estado7 both read 'En espera...', index 6
                // first sets step 7. Index 3 then overwrites it with step 4 and the field
                // FechaSucursalDestinoReparteMercancia.
                if (dr[9].ToString() == "En espera...")
                {
                    numeroProceso = 10;
                    sCampoActualizar = "FechaPlataformaLlegaDeRegreso";
                }
                if (dr[8].ToString() == "En espera...")
                {
                    numeroProceso = 9;
                    sCampoActualizar = "FechaPuertoRegresaPlataforma";
                }
                if (dr[7].ToString() == "En espera...")
                {
                    numeroProceso = 8;
                    sCampoActualizar = "FechaSucursalDestinoRegresaPlataformaAlPuertoOrigen";
                }
                if (dr[6].ToString() == "En espera...")
                {
                    numeroProceso = 7;
                    sCampoActualizar = "FechaPlataformaLlegaPuertoParaRegresar";
                }
                if (dr[5].ToString() == "En espera...")
                {
                    numeroProceso = 6;
                    sCampoActualizar = "FechaSucursalDestinEnviaPlataformaAlPuerto";
                }
                if (dr[4].ToString() == "En espera...")
                {
                    numeroProceso = 5;
                }
                if (dr[3].ToString() == "En espera...")
                {
                    numeroProceso = 4;
                    sCampoActualizar = "FechaSucursalDestinoReparteMercancia";
                }
                if (dr[2].ToString() == "En espera...")
                {
                    numeroProceso = 3;
                    sCampoActualizar = "FechaSucursalDestinoVaAlPuerto";
                }
                // Step 2 also counts as pending when estado2 is empty. A database NULL comes back
                // as DBNull, whose ToString is the empty string, so a shipment with no step-2
                // status yet is treated as waiting on step 2.
                if (dr[1].ToString() == "En espera..." || dr[1].ToString() == "")
                {
                    numeroProceso = 2;
                    sCampoActualizar = "FechaRecepcionPuertoDestino";
                }

                // The direct (int) casts unbox the id columns, so they must arrive as SQL int
                // values; another numeric type would fail the cast. The row's step number and
                // target date field travel with the object so the client can call
                // ActualizarFechasPlataformas with them.
                PlataformaActualizar objActualizarProceso = new PlataformaActualizar {
                    IdPlataforma = (int)dr[12],
                    NombrePropiedad = sCampoActualizar,
                    Id = (int)dr[0],
                    NumeroProceso = numeroProceso,
                    NombrePlataforma = dr[10].ToString(),
                    Folio = dr[11].ToString() };
                // Step N is offered only to users listed in configuration field Usuario(N-1), and
                // its label comes from Texto N. The membership test wraps both sides in commas to
                // avoid partial matches. With Usuario1 "3,15,27", key 15 finds ",15," in
                // ",3,15,27," and is listed, while key 1 looks for ",1," and is not.
                switch (numeroProceso)
                {
                    //Se llega al puerto del cliente
                    case 2:
                        if (("," + ConfiguracionEnvioPlataforma.Usuario1 + ",").IndexOf("," + claveUsuario.ToString() + ",") != -1)
                        {
                            objActualizarProceso.NombreProceso = ConfiguracionEnvioPlataforma.Texto2;
                            lstPrincipal.Add(objActualizarProceso);
                        }
                        break;
                    //El cliente va a la sucursal destino por el camionero
                    case 3:
                        if (("," + ConfiguracionEnvioPlataforma.Usuario2 + ",").IndexOf("," + claveUsuario.ToString() + ",") != -1)
                        {
                            objActualizarProceso.NombreProceso = ConfiguracionEnvioPlataforma.Texto3;
                            lstPrincipal.Add(objActualizarProceso);
                        }
                        break;
                    //Se reparte mercancia al cliente
                    case 4:
                        if (("," + ConfiguracionEnvioPlataforma.Usuario3 + ",").IndexOf("," + claveUsuario.ToString() + ",") != -1)
                        {
                            objActualizarProceso.NombreProceso = ConfiguracionEnvioPlataforma.Texto4;
                            lstPrincipal.Add(objActualizarProceso);
                        }
                        break;
                    //La sucursal destino envia la paltaforma de regreso al puerto
                    case 5:
                        // Step 5 needs one more test besides the user list: the shipment must
                        // still owe a delivery to the branch in sm.idSucursal.
                        if (("," + ConfiguracionEnvioPlataforma.Usuario4 + ",").IndexOf("," + claveUsuario.ToString() + ",") != -1)
                        {
                            objActualizarProceso.NombreProceso = ConfiguracionEnvioPlataforma.Texto5;

                            //VERIFICAR SI LE TOCA REPARTIR PLATAFORMA A LA SUCURSAL
                            System.Data.DataTable dtSucursalTocaReparto = serviciosBaseDatos.ObtenerDataTable(sm.cadenaConexion, "select idSucursal, observaciones from tblEnviosPlataformaSucursalFinalDestino sf where idEnvioPlataforma = " + dr[0].ToString() + " and idSucursal not in(select idSucursal from tblMercanciaRepartidaSucursales where idEnvioPlataforma = " + dr[0].ToString() + ")");
                            // The query lists the shipment's final destination branches that have
                            // no row yet in tblMercanciaRepartidaSucursales. The object is added
                            // once for each listed row whose idSucursal equals sm.idSucursal, so
                            // repeated rows for that branch add it more than once.
                            foreach (System.Data.DataRow drSucursalTocaReparto in dtSucursalTocaReparto.Rows)
                            {
                                if (drSucursalTocaReparto[0].ToString() == sm.idSucursal)
                                {
                                    lstPrincipal.Add(objActualizarProceso);
                                }
                            }
                        }
                        break;
                    //La plataforma regresa al puerto despues de traer la mercancia del cliente
                    case 6:
                        if (("," + ConfiguracionEnvioPlataforma.Usuario5 + ",").IndexOf("," + claveUsuario.ToString() + ",") != -1)
                        {
                            objActualizarProceso.NombreProceso = ConfiguracionEnvioPlataforma.Texto6;
                            lstPrincipal.Add(objActualizarProceso);
                        }
                        break;
                        //Se recibe la plataforma en el puerto
                    case 7:
                        if (("," + ConfiguracionEnvioPlataforma.Usuario6 + ",").IndexOf("," + claveUsuario.ToString() + ",") != -1)
                        {
                            objActualizarProceso.NombreProceso = ConfiguracionEnvioPlataforma.Texto7;
                            lstPrincipal.Add(objActualizarProceso);
                        }
                        break;
                    //La plataforma se va de regreso al origen vacia para que descansen los choferes
                    case 8:
                        if (("," + ConfiguracionEnvioPlataforma.Usuario7 + ",").IndexOf("," + claveUsuario.ToString() + ",") != -1)
                        {
                            objActualizarProceso.NombreProceso = ConfiguracionEnvioPlataforma.Texto8;
                            lstPrincipal.Add(objActualizarProceso);
                        }
                        break;
                    //El camionero llega a origen con la plataforma
                    case 9:
                        if (("," + ConfiguracionEnvioPlataforma.Usuario8 + ",").IndexOf("," + claveUsuario.ToString() + ",") != -1)
                        {
                            objActualizarProceso.NombreProceso = ConfiguracionEnvioPlataforma.Texto9;
                            lstPrincipal.Add(objActualizarProceso);
                        }
                        break;
                    case 10:
                        if (("," + ConfiguracionEnvioPlataforma.Usuario9 + ",").IndexOf("," + claveUsuario.ToString() + ",") != -1)
                        {
                            objActualizarProceso.NombreProceso = ConfiguracionEnvioPlataforma.Texto10;
                            lstPrincipal.Add(objActualizarProceso);
                        }
                        break;
                }
                    
            }
            // The list is serialized as is. When no shipment passes the filters, the client
            // receives an empty JSON array.
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lstPrincipal, ""));
        }

        /// <summary>
        /// Cuando se da clic en el boton imprimir de captura de envio de plataformas
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ImprimirEnvioPlataforma(int id)
        {
            // Only prepares parameters for a later print request; the response itself just reports
            // success.
            ParametrosReporteDTO param = new ParametrosReporteDTO();
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEnvioPlataforma serviciosEnvio = (IServiciosEnvioPlataforma)contexto.GetObject("ServiciosEnvioPlataforma");
            IServiciosConfiguracionEnvioPlataforma serviciosConfiguracion = (IServiciosConfiguracionEnvioPlataforma)contexto.GetObject("ServiciosConfiguracionEnvioPlataforma");

            // The shipment is used directly, and FechaSalidaPuerto.Value below requires it to
            // already have a port departure date.
            EnvioPlataforma objEnvio = serviciosEnvio.FindById(id);

            // The title shows the departure day in day/month/year form, with no time part.
            param.Titulo = "ENVÍO DE PLATAFORMA DEL " + objEnvio.FechaSalidaPuerto.Value.ToString("dd/MM/yyyy");
            // Parameters this report does not use are set to empty strings rather than left null.
            param.TipoReporte = "true";
            param.Hql = "";
            param.IsTotalesDetalles = "";
            param.NombrePantalla = "";
            param.NumeroCeros = "";
            param.Entidad = "EnvioPlataforma";
            var ConfiguracionEnvioPlataforma = serviciosConfiguracion.FindAll().FirstOrDefault();
            param.ConfigPlataforma = ConfiguracionEnvioPlataforma;

            // The report list holds exactly one shipment, the one requested by id.
            param.ListObject = new List<EnvioPlataforma>() { objEnvio };

            // This session key is shared with GuardarParametrosComprasAnualesAcumuladas. Each call
            // replaces whatever parameters the other stored before.
            Session["ImpresionParametros"] = param;
            return new JsonDataResult("{success:true}");
        }
        /// <summary>
        /// Obtiene las compras realizadas en base a las fechas y filtros proporcionados y guarda en sesion esta info
        /// </summary>
        /// <param name="where"></param>
        /// <param name="titulo"></param>
        /// <param name="anio1"></param>
        /// <param name="anio2"></param>
        /// <param name="ordenado"></param>
        /// <returns></returns>
        [TransaccionSinBloqueos]
        public ActionResult GuardarParametrosComprasAnualesAcumuladas(string where, string titulo, int anio1, int anio2, int ordenado, string filtros = "", string excluir="")
        {
            // Same pattern as ImprimirEnvioPlataforma: the purchase data is fetched now and kept
            // in session for the print request that follows.
            ParametrosReporteDTO param = new ParametrosReporteDTO();
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosCompra serviciosCompra = (IServiciosCompra)contexto.GetObject("ServiciosCompra");
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");

            // With titulo "COMPRAS" and years A and B, the title becomes "COMPRAS DEL A Y B".
            param.Titulo = titulo + " DEL " + anio1 + " Y " + anio2;
            param.TipoReporte = "true";
            param.Hql = "";
            param.IsTotalesDetalles = "";
            param.NombrePantalla = "";
            param.NumeroCeros = "";
            // The two years and the raw filter text are joined with '|' in this fixed order: first
            // year, second year, filters.
            param.ExtraParams = anio1.ToString() + "|" + anio2.ToString() + "|" + filtros;
            
            // ordenado selects the report. Value 1 gives the plain annual cumulative comparison.
            // Values 2, 3 and 4 give the category comparison, with grouping level ordenado − 1 as
            // the fourth argument. Any other value leaves Entidad and ListObject unset, but the
            // parameters are still stored.
            switch (ordenado)
            {
                case 1:
                    param.Entidad = "ComprasComparativoAnual";
                    param.ListObject = serviciosCompra.ObtenerComprasAnualesAcumuladas(where, anio1, anio2, excluir);
                    break;
                case 2:
                    param.Entidad = "ComprasComparativoAnualCategoria";
                    param.ListObject = serviciosCompra.ObtenerComprasComparativoAnualCategoria(where, anio1, anio2, 1, excluir);
                    break;
                case 3:
                    param.Entidad = "ComprasComparativoAnualCategoria";
                    param.ListObject = serviciosCompra.ObtenerComprasComparativoAnualCategoria(where, anio1, anio2, 2, excluir);
                    break;
                case 4:
                    param.Entidad = "ComprasComparativoAnualCategoria";
                    param.ListObject = serviciosCompra.ObtenerComprasComparativoAnualCategoria(where, anio1, anio2, 3, excluir);
                    break;
            }
            Session["ImpresionParametros"] = param;
            // Returns an empty body; the caller only needs to know the parameters are now in
            // session.
            return new JsonDataResult("");
        }

        /// <summary>
        /// Actualiza la fecha indicada de un envio de plataforma, calcula su estado de retraso y la condicion de la plataforma
        /// </summary>
        /// <param name="fecha"></param>
        /// <param name="campo"></param>
        /// <param name="id"></param>
        /// <param name="idPlataforma"></param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ActualizarFechasPlataformas(string fecha, string campo, int id, int idPlataforma)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            IServiciosConfiguracionEnvioPlataforma serviciosConfiguracion = (IServiciosConfiguracionEnvioPlataforma)contexto.GetObject("ServiciosConfiguracionEnvioPlataforma");
            IServiciosEnvioPlataforma serviciosEnvioPlataforma = (IServiciosEnvioPlataforma)contexto.GetObject("ServiciosEnvioPlataforma");
            // The configuration supplies both the allowed day counts for each step and the TextoN
            // labels used in the error messages.
            var ConfiguracionEnvioPlataforma = serviciosConfiguracion.FindAll().FirstOrDefault();

            // Stays empty unless a date is being cleared, so the final ExecuteNonQuery runs only
            // in that branch.
            string sqlCommand = "";
            try
            {
                
                // Two modes. A non-empty fecha sets the date and recomputes the step's status and
                // the platform condition. An empty fecha clears the column named by campo.
                if (!string.IsNullOrEmpty(fecha))
                {
                    // fecha is split on '/' as year, month and day, in that order. A missing part,
                    // non-numeric text or an out-of-range value throws, and the catch below turns
                    // that into a failure response.
                    DateTime fechaCapturada = new DateTime(int.Parse(fecha.Split('/')[0]), int.Parse(fecha.Split('/')[1]), int.Parse(fecha.Split('/')[2]));
                    EnvioPlataforma objEnvioPlataforma = serviciosEnvioPlataforma.FindById(id);
                    // Reflection writes the date to the EnvioPlataforma property whose name equals
                    // campo exactly (case-sensitive). An unknown name makes GetProperty return
                    // null, the SetValue call then throws, and the error is returned as a failure.
                    objEnvioPlataforma.GetType().GetProperty(campo).SetValue(objEnvioPlataforma, fechaCapturada, null);
                    //AQUI CALCULAR LOS DIAS DE TIEMPO DE REPARTO DE LA PLATAFORMA
                    int diasRetraso = 0;
                    // Each case first rejects a date earlier than the previous step's date, then
                    // compares the elapsed days with that step's allowance. Example: previous step
                    // on day D, captured date D+7, NDiasSucursalVaAlPuerto 5. diasRetraso is 7 >
                    // 5, so the status reads "Se presentó retraso de 2 días"; 5 days or fewer
                    // reads on time. A campo with no case here only gets its date set.
                    switch (campo)
                    {
                        case "FechaRecepcionPuertoDestino":
                            // The lower bound truncates FechaSalidaPuerto to midnight, so a date
                            // on the same day is accepted. The day count uses the full value, and
                            // TimeSpan.Days truncates: a departure at 18:00 and a capture at next
                            // midnight give 6 hours, which is 0 days.
                            if (fechaCapturada < new DateTime(objEnvioPlataforma.FechaSalidaPuerto.Value.Year, objEnvioPlataforma.FechaSalidaPuerto.Value.Month, objEnvioPlataforma.FechaSalidaPuerto.Value.Day))
                            {
                                // Throwing here skips Update and the condition change, and the
                                // message names the previous step using its configured label.
                                throw new Exception("La fecha indicada es menor a la fecha de " + ConfiguracionEnvioPlataforma.Texto1 + ", verifique.");
                            }
                            diasRetraso = (fechaCapturada - objEnvioPlataforma.FechaSalidaPuerto.Value).Days;
                            if (diasRetraso > ConfiguracionEnvioPlataforma.NDiasPuertoDestino)
                            {
                                objEnvioPlataforma.Estado2 = "Se presentó retraso de " + (diasRetraso - ConfiguracionEnvioPlataforma.NDiasPuertoDestino) + " días";
                            }
                            else
                            {
                                objEnvioPlataforma.Estado2 = "Se realizó el proceso a tiempo";
                            }
                        break;
                        case "FechaSucursalDestinoVaAlPuerto":
                        if (fechaCapturada < objEnvioPlataforma.FechaRecepcionPuertoDestino.Value)
                        {
                            throw new Exception("La fecha indicada es menor a la fecha de " + ConfiguracionEnvioPlataforma.Texto2 + ", verifique.");

                        }
                        diasRetraso = (fechaCapturada - objEnvioPlataforma.FechaRecepcionPuertoDestino.Value).Days;
                        if (diasRetraso > ConfiguracionEnvioPlataforma.NDiasSucursalVaAlPuerto)
                        {
                            objEnvioPlataforma.Estado3 = "Se presentó retraso de " + (diasRetraso - ConfiguracionEnvioPlataforma.NDiasSucursalVaAlPuerto) + " días";
                        }
                        else
                        {
                            objEnvioPlataforma.Estado3 = "Se realizó el proceso a tiempo";
                        }
                        break;
                        case "FechaSucursalDestinoReparteMercancia":
                        if (fechaCapturada < objEnvioPlataforma.FechaSucursalDestinoVaAlPuerto.Value)
                        {
                            throw new Exception("La fecha indicada es menor a la fecha de " + ConfiguracionEnvioPlataforma.Texto3 + ", verifique.");

                        }
                        diasRetraso = (fechaCapturada - objEnvioPlataforma.FechaSucursalDestinoVaAlPuerto.Value).Days;
                        if (diasRetraso > ConfiguracionEnvioPlataforma.NDiasSucursalEnviaASucursales)
                        {
                            objEnvioPlataforma.Estado4 = "Se presentó retraso de " + (diasRetraso - ConfiguracionEnvioPlataforma.NDiasSucursalEnviaASucursales) + " días";
                        }
                        else
                        {
                            objEnvioPlataforma.Estado4 = "Se realizó el proceso a tiempo";
                        }
                        break;
                        // This step has no earlier-date check. It measures from the latest
                        // FechaSucursalRecibe among the shipment's branch deliveries, so at least
                        // one delivery with a receive date must already exist.
                        case "FechaSucursalDestinEnviaPlataformaAlPuerto":
                        MercanciaRepartidaSucursales objMercanciaRepartidaSucursal = objEnvioPlataforma.MercanciaRepartidaSucursales.OrderByDescending(P => P.FechaSucursalRecibe).FirstOrDefault();
                        diasRetraso = (fechaCapturada - objMercanciaRepartidaSucursal.FechaSucursalRecibe.Value).Days;
                        if (diasRetraso > ConfiguracionEnvioPlataforma.NDiasDevolverPlataforma)
                        {
                            objEnvioPlataforma.Estado6 = "Se presentó retraso de " + (diasRetraso - ConfiguracionEnvioPlataforma.NDiasDevolverPlataforma) + " días";
                        }
                        else
                        {
                            objEnvioPlataforma.Estado6 = "Se realizó el proceso a tiempo";
                        }
                        break;
                        case "FechaPlataformaLlegaPuertoParaRegresar":
                        if (fechaCapturada < objEnvioPlataforma.FechaSucursalDestinEnviaPlataformaAlPuerto.Value)
                        {
                            throw new Exception("La fecha indicada es menor a la fecha de " + ConfiguracionEnvioPlataforma.Texto6 + ", verifique.");
                        }
                        diasRetraso = (fechaCapturada - objEnvioPlataforma.FechaSucursalDestinEnviaPlataformaAlPuerto.Value).Days;
                        if (diasRetraso > ConfiguracionEnvioPlataforma.NDiasPlataformaLlegaCiudadDelPuerto)
                        {
                            objEnvioPlataforma.Estado7 = "Se presentó retraso de " + (diasRetraso - ConfiguracionEnvioPlataforma.NDiasPlataformaLlegaCiudadDelPuerto) + " días";
                        }
                        else
                        {
                            objEnvioPlataforma.Estado7 = "Se realizó el proceso a tiempo";
                        }
                        break;
                        case "FechaSucursalDestinoRegresaPlataformaAlPuertoOrigen":
                        if (fechaCapturada < objEnvioPlataforma.FechaPlataformaLlegaPuertoParaRegresar.Value)
                        {
                            throw new Exception("La fecha indicada es menor a la fecha de " + ConfiguracionEnvioPlataforma.Texto7 + ", verifique.");
                        }
                        diasRetraso = (fechaCapturada - objEnvioPlataforma.FechaPlataformaLlegaPuertoParaRegresar.Value).Days;
                        if (diasRetraso > ConfiguracionEnvioPlataforma.NDiasPlataformaLLegaAlPuertoParaRegresar)
                        {
                            objEnvioPlataforma.Estado8 = "Se presentó retraso de " + (diasRetraso - ConfiguracionEnvioPlataforma.NDiasPlataformaLLegaAlPuertoParaRegresar) + " días";
                        }
                        else
                        {
                            objEnvioPlataforma.Estado8 = "Se realizó el proceso a tiempo";
                        }
                        break;
                        case "FechaPuertoRegresaPlataforma":
                        if (fechaCapturada < objEnvioPlataforma.FechaSucursalDestinoRegresaPlataformaAlPuertoOrigen.Value)
                        {
                            throw new Exception("La fecha indicada es menor a la fecha de " + ConfiguracionEnvioPlataforma.Texto8 + ", verifique.");
                        }
                        diasRetraso = (fechaCapturada - objEnvioPlataforma.FechaSucursalDestinoRegresaPlataformaAlPuertoOrigen.Value).Days;
                        if (diasRetraso > ConfiguracionEnvioPlataforma.NDiasPuertoRegresaPlataformaAlOrigen)
                        {
                            objEnvioPlataforma.Estado9 = "Se presentó retraso de " + (diasRetraso - ConfiguracionEnvioPlataforma.NDiasPuertoRegresaPlataformaAlOrigen) + " días";
                        }
                        else
                        {
                            objEnvioPlataforma.Estado9 = "Se realizó el proceso a tiempo";
                        }
                        break;
                        case "FechaPlataformaLlegaDeRegreso":
                        if (fechaCapturada < objEnvioPlataforma.FechaPuertoRegresaPlataforma.Value)
                        {
                            throw new Exception("La fecha indicada es menor a la fecha de " + ConfiguracionEnvioPlataforma.Texto9 + ", verifique.");
                        }
                        diasRetraso = (fechaCapturada - objEnvioPlataforma.FechaPuertoRegresaPlataforma.Value).Days;
                        if (diasRetraso > ConfiguracionEnvioPlataforma.NDiasPlataformaLlegaAlOrigen)
                        {
                            objEnvioPlataforma.Estado10 = "Se presentó retraso de " + (diasRetraso - ConfiguracionEnvioPlataforma.NDiasPlataformaLlegaAlOrigen) + " días";
                        }
                        else
                        {
                            objEnvioPlataforma.Estado10 = "Se realizó el proceso a tiempo";
                        }
                        break;
                        
                    }
                    // Saves the new date and the recomputed status together before the platform
                    // condition is touched.
                    serviciosEnvioPlataforma.Update(objEnvioPlataforma);


                    // Any step except the final return sets the platform to condition 2; the final
                    // step FechaPlataformaLlegaDeRegreso sets it back to 1. The command runs
                    // inside the current NHibernate transaction, so it commits or rolls back
                    // together with the Update above.
                    if (campo != "FechaPlataformaLlegaDeRegreso")
                    {//Decirle a la plataforma que se va de "Parado" este tiempo
                        serviciosBaseDatos.ExecuteNonQuery("update tblPlataformas set idCondicion = 2 where id = " + idPlataforma, VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                    }
                    else
                    {//Decirle a la plataforma que se libera este tiempo
                        serviciosBaseDatos.ExecuteNonQuery("update tblPlataformas set idCondicion = 1 where id = " + idPlataforma, VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                    }
                }
                else
                {
                    // Before campo is concatenated into SQL as a column name, it must match an
                    // EnvioPlataforma property. That requires each property name to equal its
                    // column name in tblEnviosPlataformas. Clearing a date does not change any
                    // status text or the platform condition.
                    if (typeof(EnvioPlataforma).GetProperty(campo) == null)
                    {
                        throw new Exception("El campo indicado no es válido, verifique.");
                    }
                    sqlCommand = "update tblEnviosPlataformas set " + campo + " = null where id = " + id;
                }
                if (!string.IsNullOrEmpty(sqlCommand))
                {
                    // Runs through the connection string with null as the third argument, unlike
                    // the transaction-bound update in the date branch.
                    serviciosBaseDatos.ExecuteNonQuery(sm.cadenaConexion, sqlCommand, null);
                }
            }
            catch (Exception ex)
            {
                // Any failure, whether from parsing, order validation, reflection or the database,
                // comes back as success:false with the exception message, so the caller never
                // receives an HTTP error.
                return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
            }
            return new JsonDataResult("{success:true}");
        }
    }
}
