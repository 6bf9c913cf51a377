using System;
using System.IO;
using System.Linq;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using ConsultaGenerica = VelleLio.Infraestructure.Core.ConsultaGenerica;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The special report layouts (.rpx) of the report designer screen (015 Catalagos/Reporteador), kept in the web app's
    /// Reports\Especiales\&lt;module&gt; folders.
    /// </summary>
    public partial class UtileriasController
    {
        /// <summary>
        /// The layouts of the folder Ruta (relative to the web app, e.g. Reports\Especiales\Facturas; the .csv templates with
        /// esCsv): [{Id, Nombre, ClaveNombre}].
        /// </summary>
        public ActionResult ObtenerReporteRpxSL(string Ruta, bool esCsv = false)
        {
            return new JsonDataResult(ListaReportes(Ruta, esCsv));
        }

        private static string ListaReportes(string Ruta, bool esCsv)
        {
            string carpeta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, (Ruta ?? "").Replace('\\', Path.DirectorySeparatorChar));
            int id = 1;
            var reportes = (Directory.Exists(carpeta) ? Directory.GetFiles(carpeta, esCsv ? "*.csv" : "*.rpx") : new string[0]).OrderBy(f => f)
                .Select(f => new ConsultaGenerica { Id = id++, Nombre = Path.GetFileNameWithoutExtension(f), ClaveNombre = Path.GetFileName(f) }).ToList();
            return JsonManager.ConvertObjectToJSON(reportes);
        }

        /// <summary>
        /// The folder of the balance-audit and label layouts of the circular-report screen (015 CuentasPorPagar/ReporteadorCircular)
        /// for its tipo (2 payables, 3 purchases, else receivables), as its list reads them.
        /// </summary>
        private static string CarpetaCircular(int tipo, bool esEtiqueta, bool esCsv)
        {
            if (!esEtiqueta)
            {
                return tipo == 2 ? @"Reports\Especiales\CuentasPorPagar\AuditoriaSaldo" : @"Reports\Especiales\CuentasPorCobrar\AuditoriaSaldo";
            }
            return esCsv ? @"Documentos\Temp" : tipo == 3 ? @"Reports\Especiales\Compras\EtiquetasCompra"
                : tipo == 2 ? @"Reports\Especiales\CuentasPorPagar\EtiquetasProveedores" : @"Reports\Especiales\CuentasPorCobrar\EtiquetasClientes";
        }

        /// <summary>
        /// Keeps the layout the request's body carries as &lt;nombre&gt;.rpx (.csv with esCsv) in the folder its screen lists for
        /// origen: Reports\Especiales\&lt;origen&gt; for the report designer (CuentaPorCobrar: CuentasPorCobrar), the circular
        /// report's folder for AuditoriaSaldoCXC, AuditoriaSaldoCXP and EtiquetasCompra.
        /// </summary>
        public ActionResult RecuperarRPXSL(string nombre, string origen, bool esEtiqueta = false, bool esCsv = false)
        {
            int tipo = origen == "AuditoriaSaldoCXP" ? 2 : origen == "EtiquetasCompra" ? 3 : origen == "AuditoriaSaldoCXC" ? 1 : 0;
            string ruta = tipo > 0 ? CarpetaCircular(tipo, esEtiqueta, esCsv) : Path.Combine("Reports", "Especiales", origen == "CuentaPorCobrar" ? "CuentasPorCobrar" : origen ?? "");
            string carpeta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ruta.Replace('\\', Path.DirectorySeparatorChar));
            string archivo = Path.GetFileName(nombre);
            string extension = esCsv ? ".csv" : ".rpx";
            Directory.CreateDirectory(carpeta);
            using (FileStream destino = System.IO.File.Create(Path.Combine(carpeta, archivo.EndsWith(extension, StringComparison.OrdinalIgnoreCase) ? archivo : archivo + extension)))
            {
                Request.InputStream.CopyTo(destino);
            }
            return new JsonDataResult(JsonManager.CreateJSONMessage(true, "", ""));
        }

        /// <summary>
        /// The zip of a layout of the circular-report screen's folder for download: "{success:true|&lt;its path&gt;}", the path
        /// after the '|' without the closing brace, as the screen reads it.
        /// </summary>
        public ActionResult DescargarReporteCircularSL(string nombreReporte, bool esEtiqueta, int tipo, bool esCsv)
        {
            string ruta = CarpetaCircular(tipo, esEtiqueta, esCsv).Replace('\\', '/');
            string carpeta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ruta.Replace('/', Path.DirectorySeparatorChar));
            string nombre = Path.GetFileName(nombreReporte);
            string archivo = Path.Combine(carpeta, nombre + (esCsv ? ".csv" : ".rpx"));
            if (!System.IO.File.Exists(archivo))
            {
                return new JsonDataResult("{success:false|}");
            }
            using (var zip = new Ionic.Zip.ZipFile())
            {
                zip.AddFile(archivo, "");
                zip.Save(Path.Combine(carpeta, nombre + ".zip"));
            }
            return new JsonDataResult("{success:true|" + ruta + "/" + nombre + ".zip}");
        }

        /// <summary>
        /// The print formats of the utilities' reports, the layouts of Reports\Especiales\Utilerias: message is Base64 of
        /// them as JSON ([{Id, Nombre, ClaveNombre}], as ObtenerReporteRpxSL lists them).
        /// </summary>
        public ActionResult ObtenerFormatoImpresion()
        {
            string lista = ListaReportes(@"Reports\Especiales\Utilerias", false);
            return new JsonDataResult(JsonManager.CreateJSONMessage(true, EncryptionHelper.Base64Encode(lista), ""));
        }

        /// <summary>
        /// The report of the utilities' report screen with its contents, orders and filters, as JSON (ReporteUtileria).
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerReporteUtileria(int idReporteUtileria)
        {
            var servicios = (IServiciosReporteUtileria)ContextRegistry.GetContext().GetObject("ServiciosReporteUtileria");
            ReporteUtileria reporte = servicios.FindById(idReporteUtileria);
            reporte.ContenidoDetalle = reporte.ContenidoDetalle.ToList();
            reporte.OrdenadoPrimeroDetalle = reporte.OrdenadoPrimeroDetalle.ToList();
            reporte.DespuesPorDetalle = reporte.DespuesPorDetalle.ToList();
            reporte.FiltrosDetalle = reporte.FiltrosDetalle.ToList();
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(reporte));
        }

        /// <summary>
        /// The print of a utilities' report (Reportes/VisualizadorSL, kind RPX): objParametros is Base64 of its
        /// rptReporteUtileriasUI as JSON; its layout (NombreRPX) in Reports\Especiales\Utilerias runs its own query with the
        /// screen's filters (StrWhere) added.
        /// </summary>
        public ActionResult GuardarParametroReporteUtilerias(string objParametros)
        {
            var rpt = (rptReporteUtileriasUI)JsonManager.ConvertJsonToObject(typeof(rptReporteUtileriasUI), EncryptionHelper.Base64Decode(objParametros));
            Session["ImpresionParametros"] = new ParametrosReporteDTO { Entidad = "RPX", TipoReporte = "true", Reporte = Path.GetFileNameWithoutExtension(rpt.NombreRPX),
                WhereRPX = (rpt.StrWhere ?? "") + "|", Titulo = rpt.NombreReporte, Rango = rpt.RangoFechas ?? "", NombreEmpresa = sm.nombreEmpresa };
            return new JsonDataResult(JsonManager.CreateJSONMessage(true, "", ""));
        }
    }
}
