using System;
using System.Data.SqlClient;
using System.IO;
using System.Web.Mvc;
using Spring.Context.Support;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The stored CFDI's screen (015 ctrlBusquedaComprobantes): the selected CFDI downloaded as one zip, and a
    /// payroll CFDI deleted with its files; the selected CFDI sent by mail; the journal of CFDI; the customers above $100,000.00 of a month.
    /// </summary>
    public partial class FiscalController
    {
        /// <summary>
        /// The selected CFDI (ids joined by '|'; issued or received by tipoBusqueda), their XML and PDF, in one zip under the
        /// CFDI folder (setting DiversosRutaCFD, else CFD/ of the web application), whose address the message gives.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult DescargarComprobantesSL(string ids, string tipoBusqueda, string pantalla)
        {
            IServiciosCFD serviciosCFD = (IServiciosCFD)ContextRegistry.GetContext().GetObject("ServiciosCFD");
            string rutaCFD = ObtenerRutaFisicaCFD();
            if (string.IsNullOrEmpty(rutaCFD))
                rutaCFD = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFD");
            string zip = serviciosCFD.ObtenerRutaZipComprobantesFisicos((ids ?? "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries),
                (EnumTipoBusquedaComprobante)Enum.Parse(typeof(EnumTipoBusquedaComprobante), tipoBusqueda, true), EnumTipoArchivo.PDF_XML, rutaCFD)[0];
            return new JsonDataResult("{success:true,message:'" + zip.Replace(AppDomain.CurrentDomain.BaseDirectory, "").Replace(@"\", "/") + "'}");
        }

        /// <summary>
        /// The selected CFDI sent by mail (015 PopupComprobanteEnvioCorreo) to the addresses given (joined by ',' or ';'),
        /// from the sales mail account of the session's company and branch, with the message the screen wrote (its
        /// characters come back from the placeholders the screen puts in their place).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult EnviarComprobantes(string ids, string tipoBusqueda, string cuentaCorreo, bool bEmpaquetar, string mensajeCorreo)
        {
            IServiciosCFD serviciosCFD = (IServiciosCFD)ContextRegistry.GetContext().GetObject("ServiciosCFD");
            IServiciosConfiguracionGlobal serviciosConfiguracionGlobal = (IServiciosConfiguracionGlobal)ContextRegistry.GetContext().GetObject("ServiciosConfiguracionGlobal");
            ConfiguracionSMTP smtp = serviciosConfiguracionGlobal.ObtenerSMTPSettings(Convert.ToInt32(sm.idEmpresa), Convert.ToInt32(sm.idSucursal), false, 1);
            if (smtp == null || string.IsNullOrEmpty(smtp.Nombre))
                return new JsonDataResult("{success:false,message:'No está configurado el servidor de correo (SMTP) de la empresa y sucursal.'}");
            string rutaCFD = ObtenerRutaFisicaCFD();
            if (string.IsNullOrEmpty(rutaCFD))
                rutaCFD = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFD");
            string mensaje = (mensajeCorreo ?? "").Replace("_amp_", "&").Replace("_mas_", "+").Replace("_menor_", "<").Replace("_mayor_", ">");
            try
            {
                serviciosCFD.EnviarComprobantes((ids ?? "").Replace('|', ','), tipoBusqueda, smtp.Correo, (cuentaCorreo ?? "").Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries),
                    Convert.ToString(sm.nombreEmpresa), rutaCFD, smtp.Nombre, smtp.Puerto, smtp.SSL, smtp.Usuario, smtp.Contrasena, bEmpaquetar,
                    NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString()), Request.Url.GetLeftPart(UriPartial.Authority) + Request.ApplicationPath, mensaje);
            }
            catch (Exception ex)
            {
                return new JsonDataResult("{success:false,message:" + Newtonsoft.Json.JsonConvert.ToString(ex.Message) + "}");
            }
            return new JsonDataResult("{success:true,message:''}");
        }

        /// <summary>
        /// The journal of issued or received CFDI (015 DiarioComprobantes, Base64 of its rptDiarioCFUI): printed by the
        /// report key DiarioCF (rptCFDiarioVentas), or, when exported directly, written to RespaldoBD/&lt;name&gt;.csv, whose
        /// name the message gives.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametroDiarioCF(string objParametros)
        {
            IServiciosCFD serviciosCFD = (IServiciosCFD)ContextRegistry.GetContext().GetObject("ServiciosCFD");
            string json = VelleLio.Base.Security.EncryptionHelper.Base64Decode(objParametros);
            rptDiarioCFUI parametros = (rptDiarioCFUI)JsonManager.ConvertJsonToObject(typeof(rptDiarioCFUI), json);
            System.Collections.Generic.IList<object> filas = serviciosCFD.ObtenerDiarioCF(parametros);
            if (parametros.ExportarDirectoExcel)
            {
                string nombre = "DiarioCFDI_" + DateTime.Now.ToString("yyyyMMddHHmmssfff");
                string carpeta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RespaldoBD");
                Directory.CreateDirectory(carpeta);
                var csv = new System.Text.StringBuilder("Tipo,Fecha,Serie y folio,RFC,Nombre,Estado,Subtotal,IVA,Total,UUID,Concepto,Cantidad,Valor unitario,Importe\r\n");
                foreach (ComprobanteFiscal f in filas)
                    csv.AppendLine(string.Join(",", new[] { f.TipoComprobanteNombre, f.Fecha.ToString("dd/MM/yyyy"), f.SerieFolio, f.ClienteRFC, "\"" + (f.ClienteNombre ?? "").Replace("\"", "\"\"") + "\"",
                        f.EstadoSAT, f.Subtotal.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), f.IVA.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture),
                        f.Total.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), f.UUID, "\"" + (f.Descripcion ?? "").Replace("\"", "\"\"") + "\"",
                        f.Cantidad.ToString(System.Globalization.CultureInfo.InvariantCulture), f.ValorUnitario.ToString(System.Globalization.CultureInfo.InvariantCulture),
                        f.Importe.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) }));
                System.IO.File.WriteAllText(Path.Combine(carpeta, nombre + ".csv"), csv.ToString(), new System.Text.UTF8Encoding(true));
                return new JsonDataResult("{success:true,message:'" + nombre + "'}");
            }
            Session["ImpresionParametros"] = new ParametrosReporteDTO
            {
                Titulo = (parametros.NombreReporte ?? "DIARIO DE COMPROBANTES").ToUpper(), TipoReporte = "true", Entidad = "DiarioCF", Hql = "",
                Rango = parametros.RangoFechas, IsTotalesDetalles = parametros.Contenido.ToString(), Seleccion = json, ListObject = filas
            };
            return new JsonDataResult("{success:true,message:''}");
        }

        /// <summary>
        /// The auxiliary of the informative return of operations above $100,000.00 (015 DelaracionFormulario35): the
        /// customers of the company whose issued CFDI of income in force of the month add up to more than 100,000.00 (their
        /// number and amounts), printed by the report key VentasMayoresCienMil.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosVentasMayoresCienMil(int idEmpresa, int mes, int anio, string nombreMes)
        {
            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            var filas = new System.Collections.Generic.List<ComprobanteFiscal>();
            using (SqlCommand comando = new SqlCommand("select receptorRFC, max(receptorNombre), count(*), sum(subtotalImporte), sum(totalImporteIva), sum(totalImporte) from tblCFD " +
                "where cfdEnviado = 1 and idEmpresa = @idEmpresa and tipoComprobante = @ingreso and estatus <> @cancelado and fecha >= @desde and fecha < @hasta " +
                "group by receptorRFC having sum(totalImporte) > 100000 order by receptorRFC", tran.Connection, tran))
            {
                DateTime desde = new DateTime(anio, mes, 1);
                comando.Parameters.AddWithValue("@idEmpresa", idEmpresa);
                comando.Parameters.AddWithValue("@ingreso", ((int)VelleLio.CFD.Core.TipoComprobante.ingreso).ToString());
                comando.Parameters.AddWithValue("@cancelado", (int)VelleLio.CFD.Documentos.EstatusDoc.Cancelado);
                comando.Parameters.AddWithValue("@desde", desde);
                comando.Parameters.AddWithValue("@hasta", desde.AddMonths(1));
                using (SqlDataReader lector = comando.ExecuteReader())
                {
                    while (lector.Read())
                        filas.Add(new ComprobanteFiscal { ClienteRFC = lector.GetString(0), ClienteNombre = Convert.ToString(lector[1]), Cantidad = Convert.ToDecimal(lector[2]),
                            Subtotal = Convert.ToDecimal(lector[3]), IVA = Convert.ToDecimal(lector[4]), Total = Convert.ToDecimal(lector[5]) });
                }
            }
            Session["ImpresionParametros"] = new ParametrosReporteDTO
            {
                Titulo = "AUXILIAR PARA DECLARACIÓN INFORMATIVA DE OPERACIONES SUPERIORES A $100,000.00", TipoReporte = "true", Entidad = "VentasMayoresCienMil", Hql = "",
                Rango = ((nombreMes ?? "") + " " + anio).ToUpper(), ListObject = new System.Collections.Generic.List<object>(filas)
            };
            return new JsonDataResult("{success:true,message:''}");
        }

        /// <summary>
        /// The selected CFDI's amounts computed again from their XML (015 ctrlBusquedaComprobantes, ids joined by '|'):
        /// subtotal, discount, total, VAT, the other taxes transferred and withheld, and the taxed, zero-rate and exempt subtotals.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult RecalcularXML(string ids)
        {
            ((IServiciosCFD)ContextRegistry.GetContext().GetObject("ServiciosCFD")).RecalcularXML(ids ?? "");
            return new JsonDataResult("{success:true,message:''}");
        }

        /// <summary>
        /// The XML to assign (015 PopupXmlsAsignados, Base64 of their JSON list) with the concept of payment each has stored,
        /// as the JSON list the popup shows (the same as Ventas/ColocarConceptoXml).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ColocarConceptoXml(string jsonString)
        {
            IServiciosVenta servicios = (IServiciosVenta)ContextRegistry.GetContext().GetObject("ServiciosVenta");
            var lista = (System.Collections.Generic.IList<ReposicionXMLDetalle>)JsonManager.ConvertJsonToObject(typeof(System.Collections.Generic.IList<ReposicionXMLDetalle>),
                VelleLio.Base.Security.EncryptionHelper.Base64Decode(jsonString));
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(servicios.ColocarConceptoXml(lista), ""));
        }

        /// <summary>
        /// A payroll CFDI (015 ctrlBusquedaComprobantes, payroll only): its row, its XML and its files are deleted.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult EliminarCFDI(long id)
        {
            IServiciosCFD serviciosCFD = (IServiciosCFD)ContextRegistry.GetContext().GetObject("ServiciosCFD");
            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string ruta = "", nombre = "";
            bool existe = false;
            using (SqlCommand comando = new SqlCommand("select rutaArchivo, nombreArchivo from tblCFD where id = @id and isnull(esNomina, 0) = 1", tran.Connection, tran))
            {
                comando.Parameters.AddWithValue("@id", id);
                using (SqlDataReader lector = comando.ExecuteReader())
                {
                    if (lector.Read())
                    {
                        existe = true;
                        ruta = Convert.ToString(lector[0]);
                        nombre = Convert.ToString(lector[1]);
                    }
                }
            }
            if (!existe)
                return new JsonDataResult("{success:false,message:'No existe el CFDI de nómina.'}");
            serviciosCFD.Eliminar(tran, id, ruta, nombre);
            return new JsonDataResult("{success:true,message:''}");
        }
    }
}
