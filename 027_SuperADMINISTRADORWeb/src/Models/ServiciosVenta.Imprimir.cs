using System;
using System.Collections.Generic;
using System.IO;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosVenta
    {
        /// <summary>
        /// Prints the sale with its series' print format (the one chosen on screen first; the shipped "Factura" when the
        /// series names none), a layout of the sales formats folder (Archivos/Facturas, Web.config's RutaFacturas), one
        /// line a detail, into Archivos/DoctosEmitidos/{company}/{type}_{series}{folio}.pdf; answers that path under the
        /// application without ".pdf", as its callers add it. With nogenerarpdf nothing is written and "" answered.
        /// With bEjecutarEsquema, a sale of a CFDI series (scheme 70) not yet stamped nor cancelled is stamped first.
        /// </summary>
        public string ImprimirDocumentoVenta(Venta oEntity, bool bEsImpresionCliente = false, bool bEsUpdate = false, bool bEjecutarEsquema = false, bool bValidarCSD = true, bool esEnviarCorreo = false, bool esRazonado = false, bool esDescancelar = false, string formatoImprimirDesdePantalla = "", bool reimprimir = false, bool reimprimirCompCancelado = false, string jsonFacturasContraRecibo = "", bool esImpresionCxc = false, bool nogenerarpdf = false, bool sinImportes = false)
        {
            var serie = ((IServiciosSerieFolioDocumento)ContextRegistry.GetContext().GetObject("ServiciosSerieFolioDocumento"))
                .ObtenerSerieFolioDocumentoImpresion(oEntity.Empresa.Id, oEntity.Sucursal.Id, oEntity.TipoComprobanteVenta.Id, oEntity.Serie);
            if (bEjecutarEsquema && serie != null && serie.Esquema != null && serie.Esquema.Clave == 70 && string.IsNullOrEmpty(oEntity.Uuid) && !oEntity.FechaCancelacion.HasValue)
                TimbrarVenta(oEntity, serie, bValidarCSD);
            if (nogenerarpdf) return "";
            string carpeta = AppDomain.CurrentDomain.BaseDirectory;
            DataDynamics.ActiveReports.ActiveReport rpt = ReporteDocumentoVenta(oEntity, serie, formatoImprimirDesdePantalla, sinImportes);
            string ruta = "Archivos/DoctosEmitidos/" + oEntity.Empresa.Id + "/" + oEntity.TipoComprobanteVenta.Id + "_" + oEntity.Serie + oEntity.Folio;
            Directory.CreateDirectory(Path.Combine(carpeta, "Archivos", "DoctosEmitidos", oEntity.Empresa.Id.ToString()));
            using (var exportar = new DataDynamics.ActiveReports.Export.Pdf.PdfExport())
            {
                exportar.Export(rpt.Document, Path.Combine(carpeta, ruta + ".pdf"));
            }
            return ruta;
        }

        /// <summary>The sale's print as ImprimirDocumentoVenta makes it (the series' format, or the one given).</summary>
        DataDynamics.ActiveReports.ActiveReport ReporteDocumentoVenta(Venta oEntity, SerieFolioDocumento serie, string formato, bool sinImportes)
        {
            if (string.IsNullOrEmpty(formato))
                formato = serie == null || string.IsNullOrEmpty(serie.FormatoImpresion) ? "Factura" : serie.FormatoImpresion;
            return VelleLio.Base.Utils.Tools.ParametrizarRpt(
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Archivos", "Facturas", formato + ".rpx"), oEntity.Detalle, !sinImportes, null);
        }

        /// <summary>
        /// The sale's print as report documents, for Fiscal's "print all" (FiscalController.ObtenerDocumentosCompletosEmitidos
        /// joins them into one PDF): the same report as ImprimirDocumentoVenta, stamping first on the same terms; nothing is written.
        /// </summary>
        public IList<DataDynamics.ActiveReports.Document.Document> ImprimirDocumentoVentaEmitidos(Venta oEntity, bool bEsImpresionCliente = false, bool bEsUpdate = false, bool bEjecutarEsquema = false, bool bValidarCSD = true, bool esEnviarCorreo = false, bool esRazonado = false, bool esDescancelar = false, string formatoImprimirDesdePantalla = "", bool reimprimir = false, bool reimprimirCompCancelado = false, string jsonFacturasContraRecibo = "")
        {
            var serie = ((IServiciosSerieFolioDocumento)ContextRegistry.GetContext().GetObject("ServiciosSerieFolioDocumento"))
                .ObtenerSerieFolioDocumentoImpresion(oEntity.Empresa.Id, oEntity.Sucursal.Id, oEntity.TipoComprobanteVenta.Id, oEntity.Serie);
            if (bEjecutarEsquema && serie != null && serie.Esquema != null && serie.Esquema.Clave == 70 && string.IsNullOrEmpty(oEntity.Uuid) && !oEntity.FechaCancelacion.HasValue)
                TimbrarVenta(oEntity, serie, bValidarCSD);
            return new List<DataDynamics.ActiveReports.Document.Document> { ReporteDocumentoVenta(oEntity, serie, formatoImprimirDesdePantalla, false).Document };
        }

        /// <summary>
        /// The transfers received on the inventory screen (RecibirTraspasosEnTransito), printed in one PDF: ids "15,22,"
        /// (the screen ends them with a comma), each sale's print as ImprimirDocumentoVentaEmitidos gives it, joined into
        /// Archivos/DoctosEmitidos/{company}/Traspasos_{ticks}.pdf; answers that path (".pdf" included, as the screen opens
        /// it), or "" when no id names a sale.
        /// </summary>
        public string ImprimirDocumentosTraspasos(string idsVentas, bool bEsImpresionCliente = false, bool bEsUpdate = false, bool bEjecutarEsquema = false, bool bValidarCSD = true, bool esEnviarCorreo = false, bool esRazonado = false, bool esDescancelar = false, string formatoImprimirDesdePantalla = "", bool reimprimir = false)
        {
            var documentos = new List<DataDynamics.ActiveReports.Document.Document>();
            int idEmpresa = 0;
            foreach (string id in (idsVentas ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                Venta venta = ObtenerVentaPorId(long.Parse(id.Trim()), sm.cadenaConexion);
                if (venta == null) continue;
                idEmpresa = venta.Empresa.Id;
                foreach (var documento in ImprimirDocumentoVentaEmitidos(venta, bEsImpresionCliente, bEsUpdate, bEjecutarEsquema, bValidarCSD, esEnviarCorreo, esRazonado, esDescancelar, formatoImprimirDesdePantalla, reimprimir))
                    documentos.Add(documento);
            }
            if (documentos.Count == 0) return "";
            string carpeta = AppDomain.CurrentDomain.BaseDirectory;
            string ruta = "Archivos/DoctosEmitidos/" + idEmpresa + "/Traspasos_" + DateTime.Now.Ticks + ".pdf";
            Directory.CreateDirectory(Path.Combine(carpeta, "Archivos", "DoctosEmitidos", idEmpresa.ToString()));
            using (var exportar = new DataDynamics.ActiveReports.Export.Pdf.PdfExport())
            {
                exportar.Export(JoinDocuments(documentos), Path.Combine(carpeta, ruta));
            }
            return ruta;
        }
    }
}
