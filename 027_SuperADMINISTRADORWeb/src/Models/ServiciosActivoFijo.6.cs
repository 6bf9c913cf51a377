/*
 * Stores a file uploaded for a fixed asset and records it as a detail line of a sale/purchase
 * document tied to that asset. The file goes into a per-database, per-asset folder under the
 * application base directory, and the detail keeps that relative folder and the file name. A zero
 * document id creates a new document holding only this detail; otherwise the detail is appended to
 * the asset's existing document, which is then updated.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core;
using VelleLio.Base;
using System.Web.Mvc;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosActivoFijo : ServiciosBarraBotones<SuperADMINISTRADOR.Core.ActivoFijo, int>, IServiciosActivoFijo
    {
        public void GuardarActualizarDocumentoVentaCompra(int idActivoFijo, string comentario, int idUsuario, PostedFile doc, int idDocumento)
        {
            var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            // The document service is resolved by name from the Spring context on every call.
            var serviciosDocumentoVentaCompra = (IServiciosDocumentoVentaCompra)ctx.GetObject("ServiciosDocumentoVentaCompra");
            // Relative folder, e.g. asset 15 gives "Archivos\\<db id>\\ActivosFijos\\15\\"; this
            // relative form is what RutaDocumento stores.
            string rutaArchivos = "Archivos\\" + sm.idBaseDatos + "\\ActivosFijos\\" + idActivoFijo + "\\";
            string absolutePath = AppDomain.CurrentDomain.BaseDirectory + rutaArchivos;
            if (!Directory.Exists(absolutePath))
            {
                Directory.CreateDirectory(absolutePath);
            }
            // GetFileName drops any directory part sent by the client, keeping only the bare name.
            string nombreArchivo = Path.GetFileName(doc.FileName);
            string carpetaDestino = Path.GetFullPath(absolutePath);
            string rutaDestino = Path.GetFullPath(Path.Combine(carpetaDestino, nombreArchivo ?? string.Empty));
            // Rejects empty or dot names and any name whose resolved path leaves the asset folder;
            // nothing is written to disk before this check passes.
            if (string.IsNullOrEmpty(nombreArchivo) || nombreArchivo == "." || nombreArchivo == ".."
                || !rutaDestino.StartsWith(carpetaDestino, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("El nombre del archivo no es válido.", "doc");
            }
            doc.SaveAs(rutaDestino);
            // Cabecera starts null and is set in whichever branch runs, before the save or update.
            DocumentoVentaCompraDetalle objDetalle = new DocumentoVentaCompraDetalle
            {
                Cabecera = null,
                Comentario = comentario,
                DocumentoNombre = nombreArchivo,
                Fecha = DateTime.Now,
                RutaDocumento = rutaArchivos,
                Usuario = new UsuarioDTO
                {
                    Id = idUsuario
                }
            };
            if (idDocumento == 0)
            {
                var nuevaFactura = new DocumentoVentaCompra();
                objDetalle.Cabecera = nuevaFactura;
                nuevaFactura.ActivoFijo = new SuperADMINISTRADOR.Core.ActivoFijo { Id = idActivoFijo };
                nuevaFactura.Tipo = 3;
                nuevaFactura.Detalle = new List<DocumentoVentaCompraDetalle>();
                nuevaFactura.Detalle.Add(objDetalle);
                serviciosDocumentoVentaCompra.Save(nuevaFactura);
            }
            else
            {
                // The existing document is found from the asset id; idDocumento only chooses this
                // branch.
                var documentoExistente = ObtenerDocumentosPorIdActivo(idActivoFijo);
                objDetalle.Cabecera = documentoExistente;
                documentoExistente.Detalle.Add(objDetalle);
                serviciosDocumentoVentaCompra.Update(documentoExistente);
            }
        }
    }
}
