/*
 * Builds the SAT grouping-code analytic relations report and serves several other accounting
 * requests: XML exports, storing the CSD certificate and key, INPC lookups and refreshes, and the
 * depreciation schedule. Each action gets its services by name from the Spring.NET application
 * context, and most decode a Base64 string into JSON and then into a parameter object before
 * calling a service. The report action sums each account's balances into its grouping code, then
 * adds those sums into the whole-number codes. It leaves the finished list in
 * Session["ImpresionParametros"] and returns only a success flag. Other actions also go through
 * session: GrabarCSD reads an uploaded file from Session["file"], and ObtenerCedulaDepreciacion
 * reads the errors and Excel file name that the service call leaves in session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;
using VelleLio.Base.Security;
using VelleLio.Base.Utils;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces; 
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces; 
using System.Data;
using SuperADMINISTRADOR.Core;
using Ionic.Zip;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ContabilidadController : SuperAdminController
    {        
        /// <summary>
        /// Sets the heading (Rubro) and sub-heading of a grouping code from its numeric value.
        /// Convert.ToDecimal throws on a non-numeric Clave. A sub-code such as "101.01" becomes
        /// 101.01 and falls in the short-term asset range. A value that is exactly 150, 200, 250 or
        /// 300, or that lies outside 101–399, matches no branch and leaves the item unchanged.
        /// </summary>
        private void AgregarRubroSAT(CodigoAgrupadorSATCuentaContable _item)
        {
            decimal _claveDecimal = Convert.ToDecimal(_item.Clave);
            //ACTIVOS
            if (_claveDecimal >= 101 & _claveDecimal < 150)
            {
                _item.Rubro = 100;
                _item.RubroNombre = "A C T I V O";
                _item.SubRubro = 101;
                _item.SubRubroNombre = "Activo a corto plazo";
            }
            if (_claveDecimal > 150 & _claveDecimal < 200)
            {
                _item.Rubro = 100;
                _item.RubroNombre = "A C T I V O";
                _item.SubRubro = 102;
                _item.SubRubroNombre = "Activo a largo plazo";
            }
            //PASIVOS
            if (_claveDecimal >= 201 & _claveDecimal < 250)
            {
                _item.Rubro = 200;
                _item.RubroNombre = "P A S I V O";
                _item.SubRubro = 201;
                _item.SubRubroNombre = "Pasivo a corto plazo";
            }
            if (_claveDecimal > 250 & _claveDecimal < 300)
            {
                _item.Rubro = 200;
                _item.RubroNombre = "P A S I V O";
                _item.SubRubro = 202;
                _item.SubRubroNombre = "Pasivo a largo plazo";
            }
            //CAPITAL
            if (_claveDecimal >= 301 & _claveDecimal < 400)
            {
                _item.Rubro = 300;
                _item.RubroNombre = "C A P I T A L";
                _item.SubRubro = 301;
                _item.SubRubroNombre = "Capital";
            }
        }

        /// <summary>
        /// Totals the month's account balances per SAT grouping code. It then adds them into the
        /// whole-number codes, drops the codes with no movement and stores the report parameters in
        /// session.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerRelacionesCodigoSAT(string objParametros)
        {
            // GetObject looks services up by name, and the "as" casts give null when the named
            // object doesn't implement the interface.
            var _applicationContext = ContextRegistry.GetContext();

            //Servicios            
            var _serviciosCapturaPoliza = _applicationContext.GetObject("ServiciosCapturaPoliza") as IServiciosCapturaPoliza;
            var _servicioscodigoagrupador = _applicationContext.GetObject("ServiciosCodigoAgrupadorSATCuentaContable") as IServiciosCodigoAgrupadorSATCuentaContable;
            
            // objParametros is Base64 text holding JSON. Once decoded, it supplies Anio, Mes and
            // Empresa for the period and the company filter.
            var _vista = (GenerarXMLBalanzaMensual)JsonManager.ConvertJsonToObject(typeof(GenerarXMLBalanzaMensual), EncryptionHelper.Base64Decode(objParametros));   

            // Sorting by numeric value puts "101.01" after "101" and before "102". The roll-up
            // loop below relies on this ascending order.
            List<CodigoAgrupadorSATCuentaContable> _CodigosAgrupador = _servicioscodigoagrupador.FindAll().OrderBy(f => Convert.ToDecimal(f.Clave)).ToList();
            //Obtenemos las cifras Saldo Anterior, Saldo Final, Cargos y Abonos
            DateTime _da = new DateTime(_vista.Anio, _vista.Mes, 1);
            // The period runs from day 1 to the month's last day. For example, Mes = 2 in a leap
            // year gives day 29.
            DateTime _df = new DateTime(_vista.Anio, _vista.Mes, DateTime.DaysInMonth(_vista.Anio, _vista.Mes));
            rptRelacionesAnaliticasUI _uiParametrosCriterios = new rptRelacionesAnaliticasUI();
            _uiParametrosCriterios.Contenido = 1;
            _uiParametrosCriterios.FechaInicio = _da;
            _uiParametrosCriterios.FechaFin = _df;
            // The company id passes through Convert.ToInt64 before it is put into the filter
            // fragment, so a non-numeric Empresa throws here instead of reaching the service.
            _uiParametrosCriterios.StrWhere = string.Format(" and emp.id={0} ", Convert.ToInt64(_vista.Empresa));
            List<RelacionAnaliticaContabilidad> _RelacionAnalitica = _serviciosCapturaPoliza.ObtenerRelacionesAnaliticasCentroCosto(_uiParametrosCriterios);
           
            // Rows without a SAT code are removed first, because Convert.ToDecimal("") throws
            // FormatException in the sort and in the matching below.
            _RelacionAnalitica = _RelacionAnalitica.Where(f => !string.IsNullOrEmpty(f.CodigoSAT))
                                                   .OrderBy(f => Convert.ToDecimal(f.CodigoSAT))
                                                   .ToList();
            
            foreach (CodigoAgrupadorSATCuentaContable _item in _CodigosAgrupador)
            {
                decimal _Clave = Convert.ToDecimal(_item.Clave);
                // Codes are matched on their numeric value, so "101.1" and "101.10" count as the
                // same code.
                List<RelacionAnaliticaContabilidad> _Relacion = _RelacionAnalitica.Where(f => Convert.ToDecimal(f.CodigoSAT) == _Clave)
                                                                                    .ToList();
                foreach (var x in _Relacion)
                {
                    #pragma warning disable
                    // Naturaleza "1" sends the balance to the debtor side and "2" to the creditor
                    // side. A row with any other value adds nothing to either balance side but
                    // still adds its Debe and Haber to Cargos and Abonos.
                    _item.SaldoAnteriorDeudor += x.CuentaContableNaturaleza == "1" ? x.SaldoAnterior : 0;
                    // Each *Totales field is copied from the running sum after every row. It ends
                    // up holding only the directly matched accounts, because the roll-up loop
                    // below doesn't update it.
                    _item.SaldoAnteriorDeudorTotales = _item.SaldoAnteriorDeudor;
                    _item.SaldoAnteriorAcreedor += x.CuentaContableNaturaleza == "2" ? x.SaldoAnterior : 0;
                    _item.SaldoAnteriorAcreedorTotales = _item.SaldoAnteriorAcreedor;
                    _item.Cargos += x.Debe;
                    _item.CargosTotales = _item.Cargos;
                    _item.Abonos += x.Haber;
                    _item.AbonosTotales = _item.Abonos;
                    _item.SaldoFinalDeudor += x.CuentaContableNaturaleza == "1" ? x.SaldoActual : 0;
                    _item.SaldoFinalDeudorTotales = _item.SaldoFinalDeudor;
                    _item.SaldoFinalAcreedor += x.CuentaContableNaturaleza == "2" ? x.SaldoActual : 0;
                    _item.SaldoFinalAcreedorTotales = _item.SaldoFinalAcreedor;
                }
                // When both sides are non-zero, the balance is the absolute difference: debtor 500
                // and creditor 800 give 300. Otherwise one side is zero and the sum is just the
                // other side: debtor 0 and creditor 800 give 800.
                if (_item.SaldoAnteriorDeudor != 0 && _item.SaldoAnteriorAcreedor != 0)
                {
                    _item.SaldoAnterior = _item.SaldoAnteriorDeudor - _item.SaldoAnteriorAcreedor;
                    if (_item.SaldoAnterior < 0)
                    {
                        _item.SaldoAnterior = _item.SaldoAnterior * -1;
                    }
                }
                else
                {
                    _item.SaldoAnterior = _item.SaldoAnteriorDeudor + _item.SaldoAnteriorAcreedor;
                }
                if (_item.SaldoFinalDeudor != 0 && _item.SaldoFinalAcreedor != 0)
                {
                    _item.SaldoFinal = _item.SaldoFinalDeudor - _item.SaldoFinalAcreedor;
                    if (_item.SaldoFinal < 0)
                    {
                        _item.SaldoFinal = _item.SaldoFinal * -1;
                    }
                }
                else
                {
                    _item.SaldoFinal = _item.SaldoFinalDeudor + _item.SaldoFinalAcreedor;
                }
                #pragma warning restore
            }

            // Second pass: each whole-number code also takes in the sums of the codes after it in
            // the list.
            foreach (var _item in _CodigosAgrupador)
            {
                // Only dot-free codes that are not the headings 100 through 900 are rolled up,
                // such as "101" or "201".
                if (!_item.Clave.Contains(".") && _item.Clave != "100" 
                                               && _item.Clave != "200"
                                               && _item.Clave != "300"
                                               && _item.Clave != "400"
                                               && _item.Clave != "500"
                                               && _item.Clave != "600"
                                               && _item.Clave != "700"
                                               && _item.Clave != "800"
                                               && _item.Clave != "900")
                {
                    #pragma warning disable
                    // The range is every code strictly between Clave and Clave + 100. For "101"
                    // that is everything above 101 and below 201, so "101.01" and also "102" and
                    // its sub-codes. Because the list is ascending, "102" has not been rolled up
                    // yet when "101" runs, so only its directly matched sums count.
                    _item.SaldoAnteriorDeudor += _CodigosAgrupador.Where(f=>Convert.ToDecimal(f.Clave) > Convert.ToDecimal(_item.Clave) 
                                                                    && Convert.ToDecimal(f.Clave) < (Convert.ToDecimal(_item.Clave) + 100)).Select(f => f.SaldoAnteriorDeudor).Sum();
                    _item.SaldoAnteriorAcreedor += _CodigosAgrupador.Where(f => Convert.ToDecimal(f.Clave) > Convert.ToDecimal(_item.Clave) 
                                                                    && Convert.ToDecimal(f.Clave) < (Convert.ToDecimal(_item.Clave) + 100)).Select(f => f.SaldoAnteriorAcreedor).Sum();

                    // Same netting rule as the first pass, applied after the rolled-up amounts are
                    // added in.
                    if (_item.SaldoAnteriorDeudor != 0 && _item.SaldoAnteriorAcreedor != 0)
                    {
                        _item.SaldoAnterior = _item.SaldoAnteriorDeudor - _item.SaldoAnteriorAcreedor;
                        if (_item.SaldoAnterior < 0)
                        {
                            _item.SaldoAnterior = _item.SaldoAnterior * -1;
                        }
                    }
                    else
                    {
                        _item.SaldoAnterior = _item.SaldoAnteriorDeudor + _item.SaldoAnteriorAcreedor;
                    }

                    // Cargos and Abonos are plain sums with no netting. The non-short-circuit &
                    // gives the same result as && here.
                    _item.Cargos += _CodigosAgrupador.Where(f => Convert.ToDecimal(f.Clave) > Convert.ToDecimal(_item.Clave)
                                                               & Convert.ToDecimal(f.Clave) < (Convert.ToDecimal(_item.Clave) + 100)).Select(f => f.Cargos).Sum();
                    _item.Abonos += _CodigosAgrupador.Where(f => Convert.ToDecimal(f.Clave) > Convert.ToDecimal(_item.Clave) 
                                                               & Convert.ToDecimal(f.Clave) < (Convert.ToDecimal(_item.Clave) + 100)).Select(f => f.Abonos).Sum();
                    _item.SaldoFinalDeudor += _CodigosAgrupador.Where(f => Convert.ToDecimal(f.Clave) > Convert.ToDecimal(_item.Clave) 
                                                                     &Convert.ToDecimal(f.Clave) < (Convert.ToDecimal(_item.Clave) + 100)).Select(f => f.SaldoFinalDeudor).Sum();
                    _item.SaldoFinalAcreedor += _CodigosAgrupador.Where(f => Convert.ToDecimal(f.Clave) > Convert.ToDecimal(_item.Clave) 
                                                                      & Convert.ToDecimal(f.Clave) < (Convert.ToDecimal(_item.Clave) + 100)).Select(f => f.SaldoFinalAcreedor).Sum();
                    // The final balance is netted the same way: debtor 1200 and creditor 200 give
                    // 1000.
                    if (_item.SaldoFinalDeudor != 0 && _item.SaldoFinalAcreedor != 0)
                    {
                        _item.SaldoFinal = _item.SaldoFinalDeudor - _item.SaldoFinalAcreedor;
                        if (_item.SaldoFinal < 0)
                        {
                            _item.SaldoFinal = _item.SaldoFinal * -1;
                        }
                    }
                    else
                    {
                        _item.SaldoFinal = _item.SaldoFinalDeudor + _item.SaldoFinalAcreedor;
                    }
                    // Marks the rolled-up codes so the report can tell them apart from the detail
                    // codes.
                    _item.EsCuentaMayor = true;
                    #pragma warning restore
                }                
            }
            // A code stays in the report if any of its opening balance, charges, credits or final
            // balance is non-zero. The list is sorted by numeric code again.
            _CodigosAgrupador = _CodigosAgrupador.Where(f => (f.SaldoAnterior != 0 
                                                         || f.Cargos != 0 
                                                         || f.Abonos != 0) 
                                                         || f.SaldoFinal != 0).OrderBy(f => Convert.ToDecimal(f.Clave)).ToList();
            ParametrosReporteDTO _reporte = new ParametrosReporteDTO();
            // "0#" pads single-digit days, so day 5 becomes "05". Only the first three characters
            // of the month name are used.
            _reporte.Titulo = "RELACIONES ANALÍTICAS " + string.Format("DEL 01 AL {0} {1} {2}",
                                                                    _df.Day.ToString("0#"),
                                                                    Tools.ObtenerMesNombre(_df.Month, true).Substring(0, 3),
                                                                    _df.Year);
            _reporte.TipoReporte = "true";
            _reporte.Entidad = "rptRelacionAnaliticaSAT";
            _reporte.Hql = "";
            _reporte.OcultarEncabezados = false;
            _reporte.IsTotalesDetalles = "1";
            _reporte.NombrePantalla = "";
            _reporte.NumeroCeros = "";
            // Saves the original request parameters as JSON along with the report settings.
            _reporte.Seleccion = JsonManager.ConvertObjectToJSON(_vista, null);
            _reporte.Rango = "";

            // The report rows go into the session entry, not into the response. The JSON result
            // below carries only a success flag.
            _reporte.ListObject = _CodigosAgrupador;
            // This overwrites any earlier report parameters stored under the same key in this
            // session.
            Session["ImpresionParametros"] = _reporte;


            var Resultado = new JsonDataResult("{success:true}");
            return Resultado;

        }

        [SessionPerRequestFilter]
        public ActionResult GenerarXMLPolizas(string objParametros)
        {
            var _applicationContext = ContextRegistry.GetContext();
            var _serviciosCapturaPoliza = _applicationContext.GetObject("ServiciosCapturaPoliza") as IServiciosCapturaPoliza;
            // Decodes the parameters the same way as the report action, then hands all XML
            // building to the policy capture service.
            SuperADMINISTRADOR.Core.GenerarXMLPolizas _vista = (SuperADMINISTRADOR.Core.GenerarXMLPolizas)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.Core.GenerarXMLPolizas), EncryptionHelper.Base64Decode(objParametros));
            string rutaxml = _serviciosCapturaPoliza.GenerarXMLPolizas(_vista);
            // The service returns a path, and it is put unescaped inside single quotes as
            // fileToDownload.
            return new JsonDataResult("{success:true,fileToDownload:'" + rutaxml + "'}");
        }

        [SessionPerRequestFilter]
        public ActionResult GenerarXMLAuxiliarCuentas(string objParametros)
        {
            var _applicationContext = ContextRegistry.GetContext();
            var _serviciosCapturaPoliza = _applicationContext.GetObject("ServiciosCapturaPoliza") as IServiciosCapturaPoliza;
            // Same decode-and-delegate pattern, here for the account auxiliary XML.
            SuperADMINISTRADOR.Core.GenerarXMLAuxiliarCuenta _vista = (GenerarXMLAuxiliarCuenta)JsonManager.ConvertJsonToObject(typeof(GenerarXMLAuxiliarCuenta), EncryptionHelper.Base64Decode(objParametros));
            string rutaxml = _serviciosCapturaPoliza.GenerarXMLAuxiliarCuenta(_vista);
            // Returns the generated file's path for the client to download.
            return new JsonDataResult("{success:true,fileToDownload:'" + rutaxml + "'}");
        }

        [SessionPerRequestFilter]
        public ActionResult GenerarXMLReporteAuxiliarFolios(string objParametros)
        {
            var _applicationContext = ContextRegistry.GetContext();
            var _serviciosCapturaPoliza = _applicationContext.GetObject("ServiciosCapturaPoliza") as IServiciosCapturaPoliza;
            // Same pattern again, for the folio auxiliary report XML.
            SuperADMINISTRADOR.Core.GenerarXMLReporteAuxiliarFolios _vista = (SuperADMINISTRADOR.Core.GenerarXMLReporteAuxiliarFolios)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.Core.GenerarXMLReporteAuxiliarFolios), EncryptionHelper.Base64Decode(objParametros));
            string rutaxml = _serviciosCapturaPoliza.GenerarXMLReporteAuxiliarFolios(_vista);
            return new JsonDataResult("{success:true,fileToDownload:'" + rutaxml + "'}");
        }

        [SessionPerRequestFilter]
        public ActionResult GrabarCSD(int id)
        {
            try
            {
                var _applicationContext = ContextRegistry.GetContext();
                var _servicios = _applicationContext.GetObject("ServiciosCSDContabilidad") as IServiciosCSDContabilidad;
                var modelo = _servicios.FindById(id);
                // The file must have been put into Session["file"] by an earlier request. A cast
                // of a different type there throws and goes to the catch below.
                var file = (PostedFile)Session["file"];
                // If the record isn't found or no file is in session, nothing is saved, yet the
                // response still reports success.
                if (modelo != null && file != null)
                {
                    _servicios.GuardarArchivosCerKey(modelo, file);                    
                }
                return new JsonDataResult("{success:true}");
            }
            catch (Exception e)
            {
                // The exception message is put into the JSON literal as it stands, inside single
                // quotes.
                return new JsonDataResult("{success:false, message:'" + e.Message + "'}");
            }
        }

        [SessionPerRequestFilter]
        public ActionResult BuscarINPC(int Anio)
        {
            var _applicationContext = ContextRegistry.GetContext();
            var _servicios = _applicationContext.GetObject("ServiciosINPC") as IServiciosINPC;
            // Serializes the service's result for the requested year directly into the response.
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(_servicios.BuscarINPC(Anio), null));
        }

        [SessionPerRequestFilter]
        public ActionResult ActualizarINPC()
        {
            var _applicationContext = ContextRegistry.GetContext();
            var _servicios = _applicationContext.GetObject("ServiciosINPC") as IServiciosINPC;
            // Triggers the service's INPC refresh and always reports success.
            _servicios.ActualizarINPC();
            
            return new JsonDataResult("{success:true}");
        }

        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosINPC(string objParametros)
        {
            var _applicationContext = ContextRegistry.GetContext();
            var _servicios = _applicationContext.GetObject("ServiciosINPC") as IServiciosINPC;
            rptINPCUI _vista = (rptINPCUI)JsonManager.ConvertJsonToObject(typeof(rptINPCUI), EncryptionHelper.Base64Decode(objParametros));
            // Builds the INPC report from the decoded parameters. The response is a fixed success
            // flag with no data in it.
            _servicios.ObtenerINPCReporte(_vista);
            return new JsonDataResult(@"{success:true}");
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerListaINPC()
        {
            var _applicationContext = ContextRegistry.GetContext();
            var _servicios = _applicationContext.GetObject("ServiciosINPC") as IServiciosINPC;
            // The service refreshes the INPC first. If the table is still empty afterwards, it
            // tries one more refresh. The list is then read again, so the response shows the state
            // after both calls.
            _servicios.ActualizarINPC();
            var listaINPC = _servicios.FindAll();

            if (listaINPC.Count == 0)
            {
                _servicios.ActualizarINPC();
            }
            
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(_servicios.FindAll(), null));
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerCedulaDepreciacion(string objParametros)
        {
            var _applicationContext = ContextRegistry.GetContext();
            var _servicios = _applicationContext.GetObject("ServiciosActivoFijo") as IServiciosActivoFijo;            
            rptCedulaDepreciacionUI _vista = (rptCedulaDepreciacionUI)JsonManager.ConvertJsonToObject(typeof(rptCedulaDepreciacionUI), EncryptionHelper.Base64Decode(objParametros));
            // The service call fills Session["_listErrorCedula"] and
            // Session["ArchivoExcelCedula"], which are read next.
            _servicios.ObtenerCedulaDepreciacion(_vista);
            string _error = "";
            if (Session["_listErrorCedula"] != null)
            {
                List<string> _listError = (List<string>)Session["_listErrorCedula"];
                if (_listError.Count > 0)
                {
                    // Errors are joined with "|" and then Base64-encoded. Base64 text uses only
                    // letters, digits, '+', '/' and '=', so it can't break the single-quoted JSON
                    // literal.
                    _error = string.Join("|", _listError.ToArray());
                    _error = EncryptionHelper.Base64Encode(_error);
                }
            }
            string mensaje = "";
            if (Session["ArchivoExcelCedula"] != null)
            {
                // The Excel file name taken from session goes into message as it stands; the value
                // is empty when the key is absent.
                mensaje = Session["ArchivoExcelCedula"].ToString();
            }
            return new JsonDataResult(@"{success:true,message:'" + mensaje + "',ErrorMessage:'"+ _error+"'}");
        }
    }
}
