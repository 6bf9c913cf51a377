/*
 * Prepares printable production reports. Each action takes its input (a pipe-delimited criteria
 * string, a JSON document, a list of folios or plain ids) and gets a row list from a service
 * looked up by name in the Spring application context. It also fills a ParametrosReporteDTO with
 * title, entity and layout options. Both go into the session under "ImpresionListObject" and
 * "ImpresionParametros", and the action answers only {success:true}, so a later call to any of
 * these actions replaces what an earlier one stored. The last action differs: it returns operation
 * indicators with their accumulated values directly as JSON.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using log4net;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Web.Models;
using Ionic.Zip;
using System.Xml.XPath;
using System.Text;
using System.Web.Hosting;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ProduccionController : SuperAdminController
    {
        #region Reportes
        /// <summary>
        /// Builds the post-production quality verifier. parametrosSL is split on '|' and read by
        /// fixed position up to index 25, so it needs at least 26 fields. With fewer,
        /// Array.GetValue throws IndexOutOfRangeException, and a null string fails at the Split
        /// call.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GenerarImpresiondeVerificadordeProduccion(string parametrosSL)
        {
            // ContextRegistry.GetContext returns the configured Spring.NET context, and GetObject
            // finds the service by its registered name. The cast throws InvalidCastException if
            // that object does not implement IServiciosPostProduccion.
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosPostProduccion controller = (IServiciosPostProduccion)context.GetObject("ServiciosPostProduccion");

            string[] arrSearchCriteria = parametrosSL.Split('|');

            List<Object> parametros = new List<Object>();

            StringBuilder igualar1 = new StringBuilder();
            StringBuilder igualar2 = new StringBuilder();

            parametros.Clear();

            string strIdEmpresa;
            string strIdSerie;
            string strIdTipoPostProduccion;
            string strNumeroInicialDocumento;
            string strNumeroFinalDocumento;
            string strConCanceladas;
            string strFechaInicio;
            string strFechaFin;
            string strIdMoneda;
            string strSeleccion; //seleccion por Rango de Fecha o Usuario
            string strIdUsuario;
            string strEstatus;
            string strIdIdioma;

            string strIdSucursal = "";
            int intTitulo;
            int intGenerales1; // Generales completo o Generales Sencillo
            int intCheckSerie;
            int intCheckProveedor;
            int intCheckMoneda;


            bool bIsPartidas;
            bool bResumenTotalUsuarios;
            bool bAnonimo;
            bool bAceptado;
            bool bPendiente;
            bool bRechazado;

            // The DTO only describes the report; the rows come from the service call below, and
            // both reach the session together.
            ParametrosReporteDTO eControlParametrosReporte = new ParametrosReporteDTO();


            eControlParametrosReporte.Titulo = arrSearchCriteria.GetValue(0).ToString();
            eControlParametrosReporte.TipoReporte = "true";
            eControlParametrosReporte.Entidad = "VerificadorPostProduccionCalidad";
            eControlParametrosReporte.Hql = "";
            // This is an exact string comparison: field 16 equal to "1" gives "true", while "01",
            // " 1" or "0" give "false". The same field is parsed as an integer further down, where
            // "01" would read as 1.
            if (arrSearchCriteria.GetValue(16).ToString() == "1")//resumido o completo
                eControlParametrosReporte.IsTotalesDetalles = "true";
            else
                eControlParametrosReporte.IsTotalesDetalles = "false";
            eControlParametrosReporte.NombrePantalla = "";
            eControlParametrosReporte.NumeroCeros = "";
            eControlParametrosReporte.Reporte = arrSearchCriteria.GetValue(0).ToString();
            // ExtraParams is a pipe-joined copy of selected raw fields, in the order written here
            // and ending with a '|'. It carries the fields as received, before ExtraeClaves is
            // applied to any of them.
            eControlParametrosReporte.ExtraParams = arrSearchCriteria.GetValue(3).ToString() +
                                                        "|" + arrSearchCriteria.GetValue(4).ToString() + "" + "|" + arrSearchCriteria.GetValue(5).ToString() +
                                                        "|" + arrSearchCriteria.GetValue(6).ToString() + "" + "|" + arrSearchCriteria.GetValue(13).ToString() +
                                                        "|" + arrSearchCriteria.GetValue(13).ToString() + "" + "|" + arrSearchCriteria.GetValue(12).ToString() +
                                                        "|" + arrSearchCriteria.GetValue(13).ToString() + "" + "|" + arrSearchCriteria.GetValue(13).ToString() +
                                                        "|" + arrSearchCriteria.GetValue(14).ToString() + "" + "|" + arrSearchCriteria.GetValue(15).ToString() +
                                                        "|" + arrSearchCriteria.GetValue(16).ToString() + "" + "|" + arrSearchCriteria.GetValue(17).ToString() +
                                                        "|" + arrSearchCriteria.GetValue(20).ToString() + "" + "|" + arrSearchCriteria.GetValue(21).ToString() +
                                                        "|";

            // Fields 1 and 2 are kept as text; nothing here checks that they are numeric.
            strIdEmpresa = arrSearchCriteria.GetValue(1).ToString();
            strIdSucursal = arrSearchCriteria.GetValue(2).ToString();
            // Fields 3, 4, 5 and 13 go through ExtraeClaves with selectors 1 to 4, while the other
            // fields are used as received.
            strIdSerie = this.ExtraeClaves(arrSearchCriteria.GetValue(3).ToString(), 1);
            strIdTipoPostProduccion = this.ExtraeClaves(arrSearchCriteria.GetValue(4).ToString(), 2);
            strIdMoneda = this.ExtraeClaves(arrSearchCriteria.GetValue(5).ToString(), 3);
            strNumeroInicialDocumento = arrSearchCriteria.GetValue(6).ToString();
            strNumeroFinalDocumento = arrSearchCriteria.GetValue(7).ToString();
            strFechaInicio = arrSearchCriteria.GetValue(8).ToString();
            strFechaFin = arrSearchCriteria.GetValue(9).ToString();
            strIdUsuario = arrSearchCriteria.GetValue(10).ToString();
            strConCanceladas = arrSearchCriteria.GetValue(11).ToString();
            strSeleccion = arrSearchCriteria.GetValue(12).ToString();
            strEstatus = this.ExtraeClaves(arrSearchCriteria.GetValue(13).ToString(), 4);
            strIdIdioma = arrSearchCriteria.GetValue(14).ToString();
            // int.Parse throws FormatException on a non-numeric or empty field, so fields 15 to 19
            // must always hold digits even when the related option is off.
            intTitulo = int.Parse(arrSearchCriteria.GetValue(15).ToString());
            intGenerales1 = int.Parse(arrSearchCriteria.GetValue(16).ToString());
            intCheckSerie = int.Parse(arrSearchCriteria.GetValue(17).ToString());
            intCheckProveedor = int.Parse(arrSearchCriteria.GetValue(18).ToString());
            intCheckMoneda = int.Parse(arrSearchCriteria.GetValue(19).ToString());
            // Convert.ToBoolean accepts only "true" or "false" in any letter case. "1", "0" or an
            // empty field throw FormatException, so fields 20 to 25 must be sent as words, unlike
            // the numeric flags above.
            bResumenTotalUsuarios = System.Convert.ToBoolean(arrSearchCriteria.GetValue(20).ToString());
            bIsPartidas = System.Convert.ToBoolean(arrSearchCriteria.GetValue(21).ToString());
            bAnonimo = System.Convert.ToBoolean(arrSearchCriteria.GetValue(22).ToString());
            bAceptado = System.Convert.ToBoolean(arrSearchCriteria.GetValue(23).ToString());
            bPendiente = System.Convert.ToBoolean(arrSearchCriteria.GetValue(24).ToString());
            bRechazado = System.Convert.ToBoolean(arrSearchCriteria.GetValue(25).ToString());


            // The service receives a positional list of 22 values, so this order is a contract. It
            // holds fourteen strings first, then the three check integers, then the four status
            // booleans, with intGenerales1 last.
            parametros.Add(strIdEmpresa);
            parametros.Add(strIdSucursal);
            parametros.Add(strIdSerie);
            parametros.Add(strIdTipoPostProduccion);
            parametros.Add(strIdMoneda);
            parametros.Add(strNumeroInicialDocumento);
            parametros.Add(strNumeroFinalDocumento);
            parametros.Add(strFechaInicio);
            parametros.Add(strFechaFin);
            parametros.Add(strIdUsuario);
            parametros.Add(strConCanceladas);
            parametros.Add(strSeleccion);
            parametros.Add(strEstatus);
            parametros.Add(strIdIdioma);
            parametros.Add(intCheckSerie);
            parametros.Add(intCheckProveedor);
            parametros.Add(intCheckMoneda);
            parametros.Add(bAnonimo);
            parametros.Add(bAceptado);
            parametros.Add(bPendiente);
            parametros.Add(bRechazado);
            // intGenerales1 sits at position 21, after the booleans rather than next to the other
            // integers; inserting a value anywhere above shifts it.
            parametros.Add(intGenerales1);

            List<PostProduccionDetalleCalidadReporte> ListPostProduccionDetalleInvoiceRpt = new List<PostProduccionDetalleCalidadReporte>();                     


            // The list the service returns is stored as is, with no filtering or sorting in this
            // action.
            ListPostProduccionDetalleInvoiceRpt = controller.ObtenerListaPostProduccionesPorParametros(parametros);                                

            // Session.Add overwrites any value already stored under the same key, so these two
            // keys keep only the most recent report request of the session.
            Session.Add("ImpresionListObject", ListPostProduccionDetalleInvoiceRpt);
            Session.Add("ImpresionParametros", eControlParametrosReporte);


            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Builds the unit production verifier either from folios, when variosFolios is non-empty,
        /// or from one production sent as JSON; produccionUNITARIA is ignored whenever variosFolios
        /// has text. Each component's totals are recomputed from the production quantity before
        /// storing.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GenerarImpresiondeVerificadordeProduccionUnitaria(string produccionUNITARIA, string variosFolios = "")
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosProduccionUnitaria controller = (IServiciosProduccionUnitaria)context.GetObject("ServiciosProduccionUnitaria");

            ProduccionUnitaria objProduccionUnitaria = new ProduccionUnitaria();
            List<ProduccionUnitaria> ListaModificada = new List<ProduccionUnitaria>();
            // IsNullOrEmpty treats null and "" alike, so both the default "" and an explicit null
            // take the JSON path. A value made only of spaces counts as folios.
            if (!string.IsNullOrEmpty(variosFolios))
            {
                // The folio string is handed to the service unparsed; its format is whatever that
                // service accepts.
                ListaModificada = controller.ObtenerListaProduccionesUnitariasParaImprimir(variosFolios);
                foreach (var i in ListaModificada)
                {
                    var objectNuevo = i;
                    decimal cantidad = objectNuevo.Cantidad;
                    // Each component is recalculated for its production. CantidadProductoTerminado
                    // takes the production's Cantidad, TotalCantidad is the per-unit component
                    // quantity times that amount, and ImporteTotal is CostoUnitario times
                    // TotalCantidad. For example, production 5 with a component of 2 per unit at
                    // cost 3.5 gives TotalCantidad 10 and ImporteTotal 35.
                    foreach (var componentes in objectNuevo.ComponentesDetalle)
                    {
                        var compTemporal = componentes;
                        compTemporal.CantidadProductoTerminado = cantidad;
                        // TotalCantidad must be assigned before ImporteTotal because the cost
                        // multiplies the new total; swapping the two lines would price the old
                        // TotalCantidad.
                        compTemporal.TotalCantidad = (compTemporal.Cantidad * cantidad);
                        compTemporal.ImporteTotal = (compTemporal.CostoUnitario * compTemporal.TotalCantidad);
                    }
                }
            }
            else
            {
                // Deserializes the posted JSON. ComponentesDetalle is iterated right after, so a
                // document that leaves that collection null fails at the foreach.
                objProduccionUnitaria = (ProduccionUnitaria)JsonManager.ConvertJsonToObject(typeof(ProduccionUnitaria), produccionUNITARIA);
                decimal cantidad = objProduccionUnitaria.Cantidad;
                // This is the same recalculation as in the folio branch, done once for the single
                // production.
                foreach (var componentes in objProduccionUnitaria.ComponentesDetalle)
                {
                    var compTemporal = componentes;
                    compTemporal.CantidadProductoTerminado = cantidad;
                    compTemporal.TotalCantidad = (compTemporal.Cantidad * cantidad);
                    compTemporal.ImporteTotal = (compTemporal.CostoUnitario * compTemporal.TotalCantidad);
                }
                // Putting the single production into ListaModificada lets both branches share the
                // loop below.
                ListaModificada.Add(objProduccionUnitaria);
            }
           
            ParametrosReporteDTO eControlParametrosReporte = new ParametrosReporteDTO();

            StringBuilder igualar1 = new StringBuilder();
            StringBuilder igualar2 = new StringBuilder();
            // For each production, the report parameters are set to fixed values and a one-item
            // list holding that production is written to the session keys.
            foreach (ProduccionUnitaria produccion in ListaModificada)
            {
                objProduccionUnitaria = produccion;
            eControlParametrosReporte.Titulo = "VERIFICADOR DE PRODUCCION UNITARIA";
            eControlParametrosReporte.TipoReporte = "true";
            eControlParametrosReporte.Entidad = "ProduccionUnitaria";
            eControlParametrosReporte.Hql = "";           
            eControlParametrosReporte.NombrePantalla = "";
            eControlParametrosReporte.NumeroCeros = "";
            eControlParametrosReporte.Reporte = "VERIFICADOR DE PRODUCCION UNITARIA";
            // As the movement verifier's: zeros | content (1: detail) | first sort (0: none), which rptProduccionUnitariaDetalleTabular reads.
            eControlParametrosReporte.ExtraParams = "0|1|0";

            List<ProduccionUnitaria> ListProduccionUnitariaRpt = new List<ProduccionUnitaria>();

            // Each stored list holds exactly one production, the current one of the loop.
            ListProduccionUnitariaRpt = new List<ProduccionUnitaria> { objProduccionUnitaria }; 
            Session.Add("ImpresionListObject", ListProduccionUnitariaRpt);
            Session.Add("ImpresionParametros", eControlParametrosReporte);
                
            }

            // Success is returned even when ListaModificada is empty. In that case nothing is
            // written, and the session keys keep any earlier values.
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Builds the indirect-cost movement verifier from a criteria string that needs at least 20
        /// '|'-separated fields (indices 0 to 19).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GenerarImpresiondeVerificadordeCostosIndirectos(string parametrosSL)
        {
            SessionManager smgr = new SessionManager();
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosCostoDirectosIndirectosMovimientoDetalle controller = (IServiciosCostoDirectosIndirectosMovimientoDetalle)context.GetObject("ServiciosCostoDirectosIndirectosMovimientoDetalle");

            // Unlike the post-production verifier, no field here goes through ExtraeClaves; series
            // and cost ids are passed exactly as sent.
            string[] arrSearchCriteria = parametrosSL.Split('|');

            List<Object> parametros = new List<Object>();

            ParametrosReporteDTO eControlParametrosReporte = new ParametrosReporteDTO();
            

            StringBuilder igualar1 = new StringBuilder();
            StringBuilder igualar2 = new StringBuilder();

            string strIdEmpresa;
            string strIdSucursal;
            string strIdSerie;
            string strIdCostoIndirecto;
            string strIdUsuario;
            string strFechaInicio;
            string strFechaFin;
            string strNumeroInicialDocumento;
            string strNumeroFinalDocumento;
            string strConCanceladas;

            int intNumeroCeros = 0;
            int intTitulo;
            int intGenerales1; // Generales completo o Generales Sencillo
            int intTipoReporte; //resumido o completo


            bool bIsPartidas;
            bool bAnonimo;
            bool bAceptado;
            bool bPendiente;
            bool bRechazado;

            eControlParametrosReporte.Titulo = arrSearchCriteria.GetValue(0).ToString();
            eControlParametrosReporte.TipoReporte = "true";
            eControlParametrosReporte.Entidad = "VerificadorMovimientosCostosIndirectos";
            eControlParametrosReporte.Hql = "";
            // Field 12 is compared as text here and parsed as intTitulo below. So "1" marks totals
            // and details, while "01" gives "false" yet still parses as 1.
            if (arrSearchCriteria.GetValue(12).ToString() == "1")//resumido o completo
                eControlParametrosReporte.IsTotalesDetalles = "true";
            else
                eControlParametrosReporte.IsTotalesDetalles = "false";
            eControlParametrosReporte.NombrePantalla = "VERIFICADOR DE MOVIMIENTOS DE COSTOS INDIRECTOS";
            // NumeroCeros keeps field 11 as text, but the same field must also be numeric, or
            // int.Parse on it below throws.
            eControlParametrosReporte.NumeroCeros = arrSearchCriteria.GetValue(11).ToString();
            // Seleccion joins fields 11 to 15 without a trailing pipe, and ExtraParams joins the
            // same fields with one. With fields "2","1","0","3","true" they become "2|1|0|3|true"
            // and "2|1|0|3|true|".
            eControlParametrosReporte.Seleccion = arrSearchCriteria.GetValue(11).ToString() + "|" + arrSearchCriteria.GetValue(12).ToString() + "|" + arrSearchCriteria.GetValue(13).ToString() + "|" + arrSearchCriteria.GetValue(14).ToString() + "|" + arrSearchCriteria.GetValue(15).ToString();
            eControlParametrosReporte.Reporte = arrSearchCriteria.GetValue(0).ToString();
            eControlParametrosReporte.ExtraParams = arrSearchCriteria.GetValue(11).ToString() +
                                                        "|" + arrSearchCriteria.GetValue(12).ToString() +
                                                        "|" + arrSearchCriteria.GetValue(13).ToString() +
                                                        "|" + arrSearchCriteria.GetValue(14).ToString() +
                                                        "|" + arrSearchCriteria.GetValue(15).ToString() +
                                                        "|";

            strIdEmpresa = arrSearchCriteria.GetValue(1).ToString();
            strIdSucursal = arrSearchCriteria.GetValue(2).ToString();
            strIdSerie = arrSearchCriteria.GetValue(3).ToString();
            strIdCostoIndirecto = arrSearchCriteria.GetValue(4).ToString();
            strIdUsuario = arrSearchCriteria.GetValue(5).ToString();
            strFechaInicio = arrSearchCriteria.GetValue(6).ToString();
            strFechaFin = arrSearchCriteria.GetValue(7).ToString();
            strNumeroInicialDocumento = arrSearchCriteria.GetValue(8).ToString();
            strNumeroFinalDocumento = arrSearchCriteria.GetValue(9).ToString();
            strConCanceladas = arrSearchCriteria.GetValue(10).ToString();
            // Fields 11 to 14 must parse as integers and fields 15 to 19 as "true"/"false".
            // Otherwise FormatException ends the action before anything reaches the session.
            intNumeroCeros = int.Parse(arrSearchCriteria.GetValue(11).ToString());
            intTitulo = int.Parse(arrSearchCriteria.GetValue(12).ToString());
            intGenerales1 = int.Parse(arrSearchCriteria.GetValue(13).ToString());
            intTipoReporte = int.Parse(arrSearchCriteria.GetValue(14).ToString());
            bIsPartidas = System.Convert.ToBoolean(arrSearchCriteria.GetValue(15).ToString());
            bAnonimo = System.Convert.ToBoolean(arrSearchCriteria.GetValue(16).ToString());
            bAceptado = System.Convert.ToBoolean(arrSearchCriteria.GetValue(17).ToString());
            bPendiente = System.Convert.ToBoolean(arrSearchCriteria.GetValue(18).ToString());
            bRechazado = System.Convert.ToBoolean(arrSearchCriteria.GetValue(19).ToString());
            
            
            // The service reads 17 positional values: ten strings, intGenerales1, intTipoReporte,
            // three booleans, intTitulo, then bRechazado. Because intTitulo comes after
            // bPendiente, this order differs from the post-production list and must be kept as is.
            parametros = new List<Object>();
            parametros.Add(strIdEmpresa);
            parametros.Add(strIdSucursal);
            parametros.Add(strIdSerie);
            parametros.Add(strIdCostoIndirecto);
            parametros.Add(strIdUsuario);
            parametros.Add(strFechaInicio);
            parametros.Add(strFechaFin);
            parametros.Add(strNumeroInicialDocumento);
            parametros.Add(strNumeroFinalDocumento);
            parametros.Add(strConCanceladas);
            parametros.Add(intGenerales1);
            parametros.Add(intTipoReporte);
            parametros.Add(bAnonimo);
            parametros.Add(bAceptado);
            parametros.Add(bPendiente);
            parametros.Add(intTitulo);
            parametros.Add(bRechazado);

            List<CostoDirectosIndirectosMovimientoDetalle> ListObjeto = new List<CostoDirectosIndirectosMovimientoDetalle>();

            ListObjeto = controller.ObtenerListaMovimientosCostosIndirectosParametros(parametros);
            
            // Movement detail rows go into the session here, so the element type under
            // "ImpresionListObject" depends on which action ran last.
            Session.Add("ImpresionListObject", ListObjeto);
            Session.Add("ImpresionParametros", eControlParametrosReporte);

            return new JsonDataResult("{success:true}");
        }
        
        /// <summary>
        /// Builds the unit production movement verifier. The criteria string needs at least 28
        /// fields (indices 0 to 27), since fields 21 to 27 are read directly into the parameter
        /// list.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GenerarImpresiondeVerificadordeProduccionUnitariaResumen(string parametrosSL)
        {
            SessionManager smgr = new SessionManager();
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosProduccionUnitaria controller = (IServiciosProduccionUnitaria)context.GetObject("ServiciosProduccionUnitaria");

            string[] arrSearchCriteria = parametrosSL.Split('|');

            List<Object> parametros = new List<Object>();

            ParametrosReporteDTO eControlParametrosReporte = new ParametrosReporteDTO();


            StringBuilder igualar1 = new StringBuilder();
            StringBuilder igualar2 = new StringBuilder();

            string strIdEmpresa;
            string strIdSucursal;
            string strIdSerie;
            string strIdCostoIndirecto;
            string strIdUsuario;
            string strFechaInicio;
            string strFechaFin;
            string strNumeroInicialDocumento;
            string strNumeroFinalDocumento;
            string strConCanceladas;

            int intNumeroCeros = 0;
            int intTitulo;
            int intGenerales1; // Generales completo o Generales Sencillo
            int intTipoReporte; //resumido o completo


            bool bIsPartidas;
            bool bAnonimo;
            bool bAceptado;
            bool bPendiente;

            string usuarionombre = "";
            string usuarionomenclatura = "";
            string usuariosucursalimporte = "";
            string usuariosucursalimportegalons = "";
            string referenciaTickets = "";
            int tipoCalculo = 0;


            // Header fields come from positions 0 and 11 to 15 exactly as in the indirect-cost
            // verifier; only the entity and screen name differ.
            eControlParametrosReporte.Titulo = arrSearchCriteria.GetValue(0).ToString();
            eControlParametrosReporte.TipoReporte = "true";
            eControlParametrosReporte.Entidad = "VerificadorMovimientosProduccionUnitaria";
            eControlParametrosReporte.Hql = "";
            if (arrSearchCriteria.GetValue(12).ToString() == "1")//resumido o completo
                eControlParametrosReporte.IsTotalesDetalles = "true";
            else
                eControlParametrosReporte.IsTotalesDetalles = "false";
            eControlParametrosReporte.NombrePantalla = "VERIFICADOR DE MOVIMIENTOS DE PRODUCCION UNITARIA";
            eControlParametrosReporte.NumeroCeros = arrSearchCriteria.GetValue(11).ToString();
            eControlParametrosReporte.Seleccion = arrSearchCriteria.GetValue(11).ToString() + "|" + arrSearchCriteria.GetValue(12).ToString() + "|" + arrSearchCriteria.GetValue(13).ToString() + "|" + arrSearchCriteria.GetValue(14).ToString() + "|" + arrSearchCriteria.GetValue(15).ToString();
            eControlParametrosReporte.Reporte = arrSearchCriteria.GetValue(0).ToString();
            eControlParametrosReporte.ExtraParams = arrSearchCriteria.GetValue(11).ToString() +
                                                        "|" + arrSearchCriteria.GetValue(12).ToString() +
                                                        "|" + arrSearchCriteria.GetValue(13).ToString() +
                                                        "|" + arrSearchCriteria.GetValue(14).ToString() +
                                                        "|" + arrSearchCriteria.GetValue(15).ToString() +
                                                        "|";

            // Fields 1 to 18 are read at the same positions as in the indirect-cost verifier, but
            // field 19 here is a user name rather than a boolean.
            strIdEmpresa = arrSearchCriteria.GetValue(1).ToString();
            strIdSucursal = arrSearchCriteria.GetValue(2).ToString();
            strIdSerie = arrSearchCriteria.GetValue(3).ToString();
            strIdCostoIndirecto = arrSearchCriteria.GetValue(4).ToString();
            strIdUsuario = arrSearchCriteria.GetValue(5).ToString();
            strFechaInicio = arrSearchCriteria.GetValue(6).ToString();
            strFechaFin = arrSearchCriteria.GetValue(7).ToString();
            strNumeroInicialDocumento = arrSearchCriteria.GetValue(8).ToString();
            strNumeroFinalDocumento = arrSearchCriteria.GetValue(9).ToString();
            strConCanceladas = arrSearchCriteria.GetValue(10).ToString();
            intNumeroCeros = int.Parse(arrSearchCriteria.GetValue(11).ToString());
            intTitulo = int.Parse(arrSearchCriteria.GetValue(12).ToString());
            intGenerales1 = int.Parse(arrSearchCriteria.GetValue(13).ToString());
            intTipoReporte = int.Parse(arrSearchCriteria.GetValue(14).ToString());
            bIsPartidas = System.Convert.ToBoolean(arrSearchCriteria.GetValue(15).ToString());
            bAnonimo = System.Convert.ToBoolean(arrSearchCriteria.GetValue(16).ToString());
            bAceptado = System.Convert.ToBoolean(arrSearchCriteria.GetValue(17).ToString());
            bPendiente = System.Convert.ToBoolean(arrSearchCriteria.GetValue(18).ToString());
            usuarionombre = arrSearchCriteria.GetValue(19).ToString();
            usuarionomenclatura = arrSearchCriteria.GetValue(20).ToString();

            // The list gets 25 positional entries. The first 16 follow the indirect-cost order
            // without bRechazado, then come the two user texts, then fields 21 to 27 as raw
            // strings.
            parametros = new List<Object>();
            List<ProduccionUnitaria> ListObjeto = new List<ProduccionUnitaria>();

            parametros.Add(strIdEmpresa);
            parametros.Add(strIdSucursal);
            parametros.Add(strIdSerie);
            parametros.Add(strIdCostoIndirecto);
            parametros.Add(strIdUsuario);
            parametros.Add(strFechaInicio);
            parametros.Add(strFechaFin);
            parametros.Add(strNumeroInicialDocumento);
            parametros.Add(strNumeroFinalDocumento);
            parametros.Add(strConCanceladas);
            parametros.Add(intGenerales1);
            parametros.Add(intTipoReporte);
            parametros.Add(bAnonimo);
            parametros.Add(bAceptado);
            parametros.Add(bPendiente);
            parametros.Add(intTitulo);
            parametros.Add(usuarionombre);
            parametros.Add(usuarionomenclatura);
            // Fields 21 to 27 are forwarded as text without parsing, so checking their content is
            // left to the service.
            parametros.Add(arrSearchCriteria.GetValue(21).ToString());
            parametros.Add(arrSearchCriteria.GetValue(22).ToString());
            parametros.Add(arrSearchCriteria.GetValue(23).ToString());
            parametros.Add(arrSearchCriteria.GetValue(24).ToString());
            parametros.Add(arrSearchCriteria.GetValue(25).ToString());
            parametros.Add(arrSearchCriteria.GetValue(26).ToString());
            parametros.Add(arrSearchCriteria.GetValue(27).ToString());

            
            // Position 10 holds intGenerales1 (field 13) and position 15 holds intTitulo (field
            // 12). Because the parsed integers are compared through ToString, field 13 "09" with
            // field 12 "3" selects the totals query, and any other pair uses the detailed one.
            if (parametros.ElementAt(10).ToString() == "9" && parametros.ElementAt(15).ToString() == "3")
            {
                // The totals variant runs only when both values above match.
                ListObjeto = controller.ObtenerListaMovimientosProduccionUnitariaParametrosTotales(parametros);
            }
            else
            {
                ListObjeto = controller.ObtenerListaMovimientosProduccionUnitariaParametros(parametros);
            }
           
            // Both service calls yield List<ProduccionUnitaria>, so the session gets the same
            // element type on either branch.
            Session.Add("ImpresionListObject", ListObjeto);
            Session.Add("ImpresionParametros", eControlParametrosReporte);

            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Builds the production invoice balances report. It reads up to field 24, so at least 25
        /// fields are required.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GenerarImpresiondeSaldodeProduccionesPorFactura(string parametrosSL)
        {
            SessionManager smgr = new SessionManager();
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosProduccionUnitaria controller = (IServiciosProduccionUnitaria)context.GetObject("ServiciosProduccionUnitaria");

            string[] arrSearchCriteria = parametrosSL.Split('|');

            List<Object> parametros = new List<Object>();

            ParametrosReporteDTO eControlParametrosReporte = new ParametrosReporteDTO();


            StringBuilder igualar1 = new StringBuilder();
            StringBuilder igualar2 = new StringBuilder();

            string strIdEmpresa;
            string strIdSucursal;
            string strIdSerie;
            string strIdCostoIndirecto;
            string strIdUsuario;
            string strFechaInicio;
            string strFechaFin;
            string strNumeroInicialDocumento;
            string strNumeroFinalDocumento;
            string strConCanceladas;

            int intNumeroCeros = 0;
            int intTitulo;
            int intGenerales1; // Generales completo o Generales Sencillo
            int intTipoReporte; //resumido o completo


            bool bIsPartidas;
            // No field sets these three, so they stay false. They still occupy positions 12 to 14,
            // which keeps the later entries at the same positions as in the unit production
            // verifier.
            bool bAnonimo = false;
            bool bAceptado = false;
            bool bPendiente = false;

            string usuarionombre = "";
            string usuarionomenclatura = "";


            eControlParametrosReporte.Titulo = arrSearchCriteria.GetValue(0).ToString();
            eControlParametrosReporte.TipoReporte = "true";
            eControlParametrosReporte.Entidad = "SaldodeFacturasdeProduccion";
            eControlParametrosReporte.Hql = "";
            // As in the other verifiers, field 12 must be exactly "1" for totals and details.
            if (arrSearchCriteria.GetValue(12).ToString() == "1")//resumido o completo
                eControlParametrosReporte.IsTotalesDetalles = "true";
            else
                eControlParametrosReporte.IsTotalesDetalles = "false";
            eControlParametrosReporte.NombrePantalla = "SALDOS DE FACTURAS DE PRODUCCION A PRECIO DE VENTA";
            eControlParametrosReporte.NumeroCeros = arrSearchCriteria.GetValue(11).ToString();
            eControlParametrosReporte.Seleccion = arrSearchCriteria.GetValue(11).ToString() + "|" + arrSearchCriteria.GetValue(12).ToString() + "|" + arrSearchCriteria.GetValue(13).ToString() + "|" + arrSearchCriteria.GetValue(14).ToString() + "|" + arrSearchCriteria.GetValue(15).ToString();
            eControlParametrosReporte.Reporte = arrSearchCriteria.GetValue(0).ToString();
            eControlParametrosReporte.ExtraParams = arrSearchCriteria.GetValue(11).ToString() +
                                                        "|" + arrSearchCriteria.GetValue(12).ToString() +
                                                        "|" + arrSearchCriteria.GetValue(13).ToString() +
                                                        "|" + arrSearchCriteria.GetValue(14).ToString() +
                                                        "|" + arrSearchCriteria.GetValue(15).ToString() +
                                                        "|";

            strIdEmpresa = arrSearchCriteria.GetValue(1).ToString();
            strIdSucursal = arrSearchCriteria.GetValue(2).ToString();
            strIdSerie = arrSearchCriteria.GetValue(3).ToString();
            strIdCostoIndirecto = arrSearchCriteria.GetValue(4).ToString();
            strIdUsuario = arrSearchCriteria.GetValue(5).ToString();
            strFechaInicio = arrSearchCriteria.GetValue(6).ToString();
            strFechaFin = arrSearchCriteria.GetValue(7).ToString();
            strNumeroInicialDocumento = arrSearchCriteria.GetValue(8).ToString();
            strNumeroFinalDocumento = arrSearchCriteria.GetValue(9).ToString();
            strConCanceladas = arrSearchCriteria.GetValue(10).ToString();
            intNumeroCeros = int.Parse(arrSearchCriteria.GetValue(11).ToString());
            intTitulo = int.Parse(arrSearchCriteria.GetValue(12).ToString());
            intGenerales1 = int.Parse(arrSearchCriteria.GetValue(13).ToString());
            intTipoReporte = int.Parse(arrSearchCriteria.GetValue(14).ToString());
            // Field 15 must be "true" or "false", or Convert.ToBoolean throws FormatException.
            bIsPartidas = System.Convert.ToBoolean(arrSearchCriteria.GetValue(15).ToString());            
            // The user name and nomenclature come from fields 19 and 20, the same positions as in
            // the unit production verifier.
            usuarionombre = arrSearchCriteria.GetValue(19).ToString();
            usuarionomenclatura = arrSearchCriteria.GetValue(20).ToString();


            // The list gets 22 positional entries: the 18 shared with the unit production
            // verifier, then fields 21 to 24 as raw text.
            parametros = new List<Object>();
            parametros.Add(strIdEmpresa);
            parametros.Add(strIdSucursal);
            parametros.Add(strIdSerie);
            parametros.Add(strIdCostoIndirecto);
            parametros.Add(strIdUsuario);
            parametros.Add(strFechaInicio);
            parametros.Add(strFechaFin);
            parametros.Add(strNumeroInicialDocumento);
            parametros.Add(strNumeroFinalDocumento);
            parametros.Add(strConCanceladas);
            parametros.Add(intGenerales1);
            parametros.Add(intTipoReporte);
            parametros.Add(bAnonimo);
            parametros.Add(bAceptado);
            parametros.Add(bPendiente);
            parametros.Add(intTitulo);
            parametros.Add(usuarionombre);
            parametros.Add(usuarionomenclatura);
            parametros.Add(arrSearchCriteria.GetValue(21).ToString());
            parametros.Add(arrSearchCriteria.GetValue(22).ToString());
            parametros.Add(arrSearchCriteria.GetValue(23).ToString());
            parametros.Add(arrSearchCriteria.GetValue(24).ToString());


            List<SaldosFacturasdeProduccion> ListObjeto = new List<SaldosFacturasdeProduccion>();

            // The rows are invoice balance records, a different element type from those of the
            // other actions.
            ListObjeto = controller.ObtenerListaSaldosEnFacturasdeProduccion(parametros);

            Session.Add("ImpresionListObject", ListObjeto);
            Session.Add("ImpresionParametros", eControlParametrosReporte);

            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Builds a printable unit production order from one production posted as JSON, recomputing
        /// component totals the same way as the verifier.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GenerarImpresiondeOrdendeProduccionUnitaria(string produccionUNITARIA)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosPostProduccion controller = (IServiciosPostProduccion)context.GetObject("ServiciosPostProduccion");

            ProduccionUnitaria objProduccionUnitaria = (ProduccionUnitaria)JsonManager.ConvertJsonToObject(typeof(ProduccionUnitaria), produccionUNITARIA);


            // The totals are assigned directly through the loop variable. For example, production
            // 4 with a component of 0.5 per unit at cost 10 gives TotalCantidad 2 and ImporteTotal
            // 20.
            decimal cantidad = objProduccionUnitaria.Cantidad;
            foreach (var componentes in objProduccionUnitaria.ComponentesDetalle)
            {
                componentes.CantidadProductoTerminado = cantidad;
                componentes.TotalCantidad = (componentes.Cantidad * cantidad);
                componentes.ImporteTotal = (componentes.CostoUnitario * componentes.TotalCantidad);
            }

            ParametrosReporteDTO eControlParametrosReporte = new ParametrosReporteDTO();

            StringBuilder igualar1 = new StringBuilder();
            StringBuilder igualar2 = new StringBuilder();
            eControlParametrosReporte.Titulo = "ORDEN DE PRODUCCION UNITARIA";
            eControlParametrosReporte.TipoReporte = "true";
            eControlParametrosReporte.Entidad = "OrdenProduccionUnitaria";
            eControlParametrosReporte.Hql = "";
            eControlParametrosReporte.NombrePantalla = "";
            eControlParametrosReporte.NumeroCeros = "";
            // OcultarEncabezados is set only by this action and the shortages report in this file:
            // true here, false there.
            eControlParametrosReporte.OcultarEncabezados = true;
            eControlParametrosReporte.Reporte = "ORDEN DE PRODUCCION UNITARIA";
            eControlParametrosReporte.ExtraParams = "";

            List<ProduccionUnitaria> ListProduccionUnitariaRpt = new List<ProduccionUnitaria>();

            // The stored list always holds just this one production.
            ListProduccionUnitariaRpt.Add(objProduccionUnitaria);

            Session.Add("ImpresionListObject", ListProduccionUnitariaRpt);
            Session.Add("ImpresionParametros", eControlParametrosReporte);

            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Builds the shortages report. The service returns the list for the given company and
        /// branch directly, with no criteria string to parse.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GenerarImpresiondeFaltantesParaProduccionUnitaria(int idEmpresa, int idSucursal)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosProduccionUnitaria controller = (IServiciosProduccionUnitaria)context.GetObject("ServiciosProduccionUnitaria");

            List<FaltantesParaProduccionUnitaria> listaObjetosExistencia = new List<FaltantesParaProduccionUnitaria>();

            listaObjetosExistencia = controller.ObtenerListadeFaltantesParaProducir(idEmpresa, idSucursal);

            ParametrosReporteDTO eControlParametrosReporte = new ParametrosReporteDTO();

            StringBuilder igualar1 = new StringBuilder();
            StringBuilder igualar2 = new StringBuilder();
            eControlParametrosReporte.Titulo = "FALTANTES PARA PRODUCCION UNITARIA";
            eControlParametrosReporte.TipoReporte = "true";
            eControlParametrosReporte.Entidad = "FaltantesParaProduccionUnitaria";
            eControlParametrosReporte.Hql = "";
            eControlParametrosReporte.NombrePantalla = "";
            eControlParametrosReporte.NumeroCeros = "";
            eControlParametrosReporte.OcultarEncabezados = false;
            eControlParametrosReporte.Reporte = "FALTANTES PARA PRODUCCION UNITARIA";
            eControlParametrosReporte.ExtraParams = "";


            // The service's list is stored as returned; an empty list is still stored and still
            // reported as success.
            Session.Add("ImpresionListObject", listaObjetosExistencia);
            Session.Add("ImpresionParametros", eControlParametrosReporte);

            return new JsonDataResult("{success:true}");
        }
     
        /// <summary>
        /// Returns operation indicators as JSON, with accumulated values for the given company,
        /// branch, year and month. Unlike the other actions, it sends the data back instead of
        /// writing them to the session.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerListaIndicadores(int idEmpresa, int idSucursal, int anio, int mes)
        {
            List<IndicadordeOperacion> list = new List<IndicadordeOperacion>();
            SessionManager smgr = new SessionManager();
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosIndicadordeOperacion controller = (IServiciosIndicadordeOperacion)context.GetObject("ServiciosIndicadordeOperacion");

            try
            {
                // FindAll's result is cast to List<IndicadordeOperacion>. If the service returns
                // another collection type, the InvalidCastException lands in the catch below.
                list = (List<IndicadordeOperacion>)controller.FindAll();

                // An empty indicator set is not treated as an exception. The error text goes back
                // as a normal JSON result, so it can be told apart from data only by its content.
                if (list.Count > 0)
                {
                    // The full indicator list goes into the service, and its return value replaces
                    // the list. The JSON is therefore built from what the service returns, not
                    // from FindAll.
                    list = controller.ObtenerAcumuladosParaIndicadores(idEmpresa, idSucursal, anio, mes, list);

                    return new JsonDataResult(JsonManager.ConvertObjectToJSON(list, string.Empty));
                }
                else
                    return new JsonDataResult("Error: No hay indicadores que mostrar, favor de agregarlos en la opción Menú->Producción->Indicadores.");


            }
            catch (Exception ex)
            {
                // The logger is named after the request URL, so log entries are grouped per URL.
                ILog logger = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                logger.Error(ex);
                // Before answering, this rolls back the open transaction on the database held by
                // the controller's smgr member.
                NHibernateHelper.Instance.RollbackTransactionOn(this.smgr.currentDataBase);
                // The exception message is returned as a normal JSON result, so callers learn of
                // the failure only through its text.
                return new JsonDataResult(ex.Message);
            }
        }
        #endregion

    }
}
