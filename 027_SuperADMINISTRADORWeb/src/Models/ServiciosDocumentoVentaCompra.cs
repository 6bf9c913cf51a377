/*
 * Manages documents attached to a sale or a purchase receipt. One header exists per receipt and
 * type, and each detail row points to one uploaded file on disk. A tipo of 1 means the sale side;
 * any other value means the purchase side. Uploading writes the file first, then either creates
 * the header or appends a detail to the existing one. Deleting removes the detail row first and
 * then its file. The generic CRUD members call the DAO directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosDocumentoVentaCompra : ServiciosBarraBotones<DocumentoVentaCompra, int>, IServiciosDocumentoVentaCompra
    {
        readonly IDocumentoVentaCompraDAO _DAO;
        /// <summary>
        /// Supplies idBaseDatos, which keeps each database's files in its own folder.
        /// </summary>
        SessionManager sm = new SessionManager();

        public ServiciosDocumentoVentaCompra(IDocumentoVentaCompraDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #region IGenericServices<DocumentoVentaCompra,int> Members

        public DocumentoVentaCompra Save(DocumentoVentaCompra entity)
        {
            return _DAO.Save(entity);
        }
        public DocumentoVentaCompra SaveSL(DocumentoVentaCompra entity)
        {
            return _DAO.Save(entity);
        }
        public DocumentoVentaCompra FindById(int id)
        {
            return _DAO.FindById(id);
        }
        public IList<DocumentoVentaCompra> FindAll()
        {
            return _DAO.FindAll();
        }
        public DocumentoVentaCompra Update(DocumentoVentaCompra entity)
        {
            return _DAO.Update(entity);
        }
        public DocumentoVentaCompra UpdateSL(DocumentoVentaCompra entity)
        {
            return _DAO.Update(entity);
        }
        public void Delete(DocumentoVentaCompra entity)
        {
            _DAO.MakeTransient(entity);
        }
        #endregion


        public DocumentoVentaCompra ObtenerDocumentosPorIdComprobante(long idComprobante, int tipo)
        {
            // Picks the association from tipo. For example, idComprobante 42 with tipo 2 gives
            // "from DocumentoVentaCompra d where d.Compra.Id = 42 and d.Tipo = 2". The single
            // result is cast to the header type.
            return (DocumentoVentaCompra)_DAO.FindObjectByQuery(string.Format("from DocumentoVentaCompra d where d.{0}.Id = {1} and d.Tipo = {2}", tipo == 1 ? "Venta" : "Compra", idComprobante, tipo));
        }

        public void EliminarDocumentoVentaCompra(int idDetalle)
        {
            // The detail is loaded before the DAO deletes it, so its stored folder and file name
            // are still at hand for removing the file afterwards.
            DocumentoVentaCompraDetalle detalle = (DocumentoVentaCompraDetalle)_DAO.FindObjectByQuery(string.Format("from DocumentoVentaCompraDetalle d where d.Id = {0}", idDetalle));
            _DAO.EliminarDocumentoVentaCompra(idDetalle);
            // RutaDocumento already ends with a backslash (see the upload method), so the file
            // name is appended to it directly.
            string rutaArchivo = AppDomain.CurrentDomain.BaseDirectory + detalle.RutaDocumento + detalle.DocumentoNombre;
            // A file that is already gone is skipped, and the row deletion above has already
            // happened either way.
            if (File.Exists(rutaArchivo))
            {
                File.Delete(rutaArchivo);
            }

        }

        public void GuardarActualizarDocumentoVentaCompra(long idComprobante, int tipo, string comentario, int idUsuario, PostedFile doc, int idDocumento)
        {
            // Relative folder for the receipt. For example, idBaseDatos 3, tipo 1 and
            // idComprobante 42 give "Archivos\3\Ventas\42\". This same string is stored in the
            // detail.
            string Ruta = "Archivos\\" + sm.idBaseDatos + "\\" + (tipo == 1 ? "Ventas" : "Compras") + "\\" + idComprobante + "\\";

            string PhysicalPath = AppDomain.CurrentDomain.BaseDirectory + Ruta;

            if (!Directory.Exists(PhysicalPath))
            {
                Directory.CreateDirectory(PhysicalPath);
            }

            // GetFileName keeps only the last path segment of the client's file name.
            string nombreDocumento = Path.GetFileName(doc.FileName);

            doc.SaveAs(Path.Combine(PhysicalPath, nombreDocumento));

            // The header is set just below, once the code knows whether it is new or existing.
            DocumentoVentaCompraDetalle detalle = new DocumentoVentaCompraDetalle
                                                      {
                                                          Cabecera = null,
                                                          Comentario = comentario,
                                                          DocumentoNombre = nombreDocumento,
                                                          Fecha = DateTime.Now,
                                                          RutaDocumento = Ruta,
                                                          Usuario = new UsuarioDTO { Id = idUsuario }
                                                      };
            DocumentoVentaCompra cabecera;
            // An idDocumento of 0 creates a new header. Any other value only selects the lookup
            // branch: the header is found by receipt and type, not by idDocumento.
            if(idDocumento==0)
            {
                cabecera = new DocumentoVentaCompra();

                // The detail needs a back-reference to its header as well as its place in the
                // header's list.
                detalle.Cabecera = cabecera;
           
                if (tipo == 1)
                {
                    cabecera.Venta = new VentaBusqueda {  Id = idComprobante };
                }
                else
                {
                    cabecera.Compra = new CompraDTO { Id = idComprobante };
                }
                cabecera.Tipo = tipo;
                cabecera.Detalle = new List<DocumentoVentaCompraDetalle>();
                cabecera.Detalle.Add(detalle);

                // Both branches persist through this class's own Save or Update, which call the
                // DAO directly.
                Save(cabecera);
            }else
            {
                // If no header matches, this returns null and adding the detail fails with a
                // NullReferenceException.
                cabecera = ObtenerDocumentosPorIdComprobante(idComprobante, tipo);

                detalle.Cabecera = cabecera;

                cabecera.Detalle.Add(detalle);

                Update(cabecera);
            }            
        }
    }
}
