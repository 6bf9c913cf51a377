/*
 * Models a header that can refer to a sale, a purchase, a fixed asset or a check, together with
 * its list of attached-document rows and an observable list of headers. Each row keeps a Cabecera
 * back-reference to its header, and the header keeps its rows in Detalle. Neither side sets the
 * other, so code that builds them must link both ways. The back-reference and the document count
 * are not data members and are lost when the objects pass through a serializer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class DocumentoVentaCompra
    {
        private int _id;
        private int _tipo;
        private VentaBusqueda _venta;
        private CompraDTO _compra;
        private ActivoFijo _activoFijo;
        private Cheque _cheque;
        private IList<DocumentoVentaCompraDetalle> _detalle;
        private int _totalDocumentos;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Tipo is a plain int. Nothing here ties its value to which of Venta, Compra, ActivoFijo
        /// or Cheque is filled, so several of them or none may be set.
        /// </summary>
        [DataMember]
        public int Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        [DataMember]
        public VentaBusqueda Venta
        {
            get { return _venta; }
            set { _venta = value; }
        }

        [DataMember]
        public CompraDTO Compra
        {
            get { return _compra; }
            set { _compra = value; }
        }

        [DataMember]
        public ActivoFijo ActivoFijo
        {
            get { return _activoFijo; }
            set { _activoFijo = value; }
        }

        [DataMember]
        public Cheque Cheque
        {
            get { return _cheque; }
            set { _cheque = value; }
        }

        [DataMember]
        public IList<DocumentoVentaCompraDetalle> Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }

        /// <summary>
        /// Not a DataMember and not computed from Detalle: a header with three rows still reports 0
        /// here unless a caller sets it.
        /// </summary>
        public int TotalDocumentos
        {
            get { return _totalDocumentos; }
            set { _totalDocumentos = value; }
        }

        public DocumentoVentaCompra()
        {
        }
    }


    [DataContract]
    public class DocumentoVentaCompraDetalle
    {
        private int _id;
        private UsuarioDTO _usuario;
        private DateTime _fecha;
        private string _documentoNombre;
        private string _rutaDocumento;
        private string _comentario;
        private DocumentoVentaCompra _cabecera;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public UsuarioDTO Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }

        /// <summary>
        /// An unassigned Fecha is DateTime.MinValue, not null, because the field is a non-nullable
        /// DateTime.
        /// </summary>
        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        [DataMember]
        public string DocumentoNombre
        {
            get { return _documentoNombre; }
            set { _documentoNombre = value; }
        }

        [DataMember]
        public string RutaDocumento
        {
            get { return _rutaDocumento; }
            set { _rutaDocumento = value; }
        }

        [DataMember]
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

        public DocumentoVentaCompraDetalle()
        {
        }
    }

    public class ListaDocumentoVentaCompra : ObservableCollection<DocumentoVentaCompra>
    {
        public ListaDocumentoVentaCompra() : base()
        {
        }
    }
}
