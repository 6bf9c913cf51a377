/*
 * Models a document header that can reference a sale, a purchase or a fixed asset, with a list of
 * attached file entries. Each entry records a user, date, name, storage path and comment. Header
 * and entry point at each other through Detalle and Cabecera. Both classes are plain get/set
 * storage without change notification. The entry also exposes fixed icon paths and formatted date
 * text for a grid.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class DocumentoVentaCompra
    {
        private int _id;
        private int _tipo;
        /// <summary>
        /// Venta, Compra and ActivoFijo are independent references. Nothing here ties Tipo to which
        /// of them is set, so a reader must check each one for null.
        /// </summary>
        private VentaBusqueda _venta;
        private CompraDTO _compra;
        private ActivoFijo _activoFijo;
        /// <summary>
        /// Detalle is null until assigned, so code adding entries must create the list first.
        /// </summary>
        private ListaDocumentoVentaCompraDetalle _detalle;
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public int Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }
        public VentaBusqueda Venta
        {
            get { return _venta; }
            set { _venta = value; }
        }
        public CompraDTO Compra
        {
            get { return _compra; }
            set { _compra = value; }
        }
        public ActivoFijo ActivoFijo
        {
            get { return _activoFijo; }
            set { _activoFijo = value; }
        }
        public ListaDocumentoVentaCompraDetalle Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }
    }
    public class DocumentoVentaCompraDetalle
    {
        private int _id;
        private UsuarioDTO _usuario;
        private System.DateTime _fecha;
        private string _documentoNombre;
        private string _rutaDocumento;
        private string _comentario;
        /// <summary>
        /// Cabecera points back to the owning header. Setting it does not add this entry to the
        /// header's Detalle, so the caller must link both sides.
        /// </summary>
        private DocumentoVentaCompra _cabecera;
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public UsuarioDTO Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }
        public System.DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        public string DocumentoNombre
        {
            get { return _documentoNombre; }
            set { _documentoNombre = value; }
        }
        public string RutaDocumento
        {
            get { return _rutaDocumento; }
            set { _rutaDocumento = value; }
        }
        public string Comentario
        {
            get { return _comentario; }
            set { _comentario = value; }
        }
        public DocumentoVentaCompra Cabecera
        {
            get { return _cabecera; }
            set { _cabecera = value; }
        }

        public string DescargarRender
        {
            get
            {
                // Both icon paths are constants, identical for every entry.
                return "Content/Imagenes/page_white_magnify.png";
            }
        }
        public string EliminarRender
        {
            get
            {
                return "Content/Imagenes/delete.png";
            }
        }
        public string FechaRender
        {
            get
            {
                // hh is the 12-hour hour with no AM/PM marker, so 14:05:09 renders as 02:05:09.
                // The "/" is replaced by the current culture's date separator.
                return Fecha.ToString("dd/MM/yyyy hh:mm:ss");
            }
        }
    }

    public class ListaDocumentoVentaCompra : ObservableCollection<DocumentoVentaCompra> { }
    public class ListaDocumentoVentaCompraDetalle : ObservableCollection<DocumentoVentaCompraDetalle> { }
}
