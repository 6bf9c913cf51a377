/*
 * Carries one row of document data as bindable properties: Id, Serie and Folio with Empresa,
 * Sucursal, Proveedor, TipoComprobanteCompra and EstatusCompras, emission and cancellation date
 * and time, CostoCompra, PagoA, FacturaProveedor, and the Serie, Folio and type of a DocuFuente
 * document and of a copied document. Each setter stores the value, then calls the inherited
 * RaisePropertyChange with the property's public name. There is no equality check, so assigning
 * the same value again still raises. ListaCompraBusqueda collects these rows in an
 * ObservableCollection.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;


namespace SuperADMINISTRADOR.UI.Core
{
    public class CompraBusqueda : PropertyChange
    {

        /// <summary>
        /// No constructor fills these fields, so each keeps its default until a setter runs: 0 for
        /// the numbers, false for the bools, and null for the strings and the nullable dates.
        /// </summary>
        long _id;
        EmpresaDTO _empresa;
        SucursalDTO _sucursal;
        TipoComprobanteCompra _tipoComprobanteCompra;
        string _serie;
        long _folio;
        ProveedorDTO _proveedor;
        bool _estado;
        EstatusCompra _estatusCompra;
        /// <summary>
        /// Emission date and emission time sit in two separate nullable DateTime fields. Nothing
        /// here combines them, and either can be null while the other is set.
        /// </summary>
        DateTime? _fechaEmision;
        DateTime? _horaEmision;
        String _docuFuenteSerie;
        long _docuFuenteFolio;
        TipoComprobanteCompra _docuFuenteTipo;
        bool _textoObservaciones;
        decimal _costoCompra;

        /// <summary>
        /// The copy reference is a Serie/Folio pair plus TipoComprobanteCompraCopia. The DocuFuente
        /// reference has the same three parts, while TipoComprobanteAfecta stands alone with no
        /// series or folio.
        /// </summary>
        string _serieDocumentoCopia;
        long _folioDocumentoCopia;

        TipoComprobanteCompra _tipoComprobanteAfecta;

        TipoComprobanteCompra _tipoComprobanteCompraCopia;

        /// <summary>
        /// Cancellation date and time follow the same split as emission and stay null until
        /// assigned.
        /// </summary>
        DateTime? _fechaCancelacion;
        DateTime? _horaCancelacion;
        int _pagoA;
        string _facturaProveedor;

        public TipoComprobanteCompra TipoComprobanteAfecta
        {
            set { _tipoComprobanteAfecta = value; RaisePropertyChange("TipoComprobanteAfecta"); }
            get { return _tipoComprobanteAfecta; }
        }

        public string FacturaProveedor
        {
            set { _facturaProveedor = value; RaisePropertyChange("FacturaProveedor"); }
            get { return _facturaProveedor; }
        }

        /// <summary>
        /// The property is EstatusCompras while its field is _estatusCompra. The raised name and
        /// any binding path use the plural property name.
        /// </summary>
        public EstatusCompra EstatusCompras
        {
            set { _estatusCompra = value; RaisePropertyChange("EstatusCompras"); }
            get { return _estatusCompra; }
        }

        public EmpresaDTO Empresa
        {
            set { _empresa = value; RaisePropertyChange("Empresa"); }
            get { return _empresa; }
        }

        public TipoComprobanteCompra TipoComprobanteCompraCopia
        {
            set { _tipoComprobanteCompraCopia = value; RaisePropertyChange("TipoComprobanteCompraCopia"); }
            get { return _tipoComprobanteCompraCopia; }
        }

        public string SerieDocumentoCopia
        {
            set { _serieDocumentoCopia = value; RaisePropertyChange("SerieDocumentoCopia"); }
            get { return _serieDocumentoCopia; }
        }

        public long FolioDocumentoCopia
        {
            set { _folioDocumentoCopia = value; RaisePropertyChange("FolioDocumentoCopia"); }
            get { return _folioDocumentoCopia; }
        }

        public SucursalDTO Sucursal
        {
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
            get { return _sucursal; }
        }

        public long Id
        {
            set { _id = value; RaisePropertyChange("Id"); }
            get { return _id; }
        }

        public string Serie
        {
            set { _serie = value; RaisePropertyChange("Serie"); }
            get { return _serie; }
        }

        public long Folio
        {
            set { _folio = value; RaisePropertyChange("Folio"); }
            get { return _folio; }
        }

        public bool Estado
        {
            set { _estado = value; RaisePropertyChange("Estado"); }
            get { return _estado; }
        }

        public DateTime? FechaEmision
        {
            set { _fechaEmision = value; RaisePropertyChange("FechaEmision"); }
            get { return _fechaEmision; }
        }

        public DateTime? HoraEmision
        {
            set { _horaEmision = value; RaisePropertyChange("HoraEmision"); }
            get { return _horaEmision; }
        }

        public ProveedorDTO Proveedor
        {
            set { _proveedor = value; RaisePropertyChange("Proveedor"); }
            get { return _proveedor; }
        }

        /// <summary>
        /// TextoObservaciones is a flag that holds true or false and defaults to false.
        /// </summary>
        public bool TextoObservaciones
        {
            set { _textoObservaciones = value; RaisePropertyChange("TextoObservaciones"); }
            get { return _textoObservaciones; }
        }

        /// <summary>
        /// CostoCompra is a decimal, so base-10 amounts stay exact; nothing here rounds it.
        /// </summary>
        public decimal CostoCompra
        {
            set { _costoCompra = value; RaisePropertyChange("CostoCompra"); }
            get { return _costoCompra; }
        }

        public TipoComprobanteCompra TipoComprobanteCompra
        {
            set { _tipoComprobanteCompra = value; RaisePropertyChange("TipoComprobanteCompra"); }
            get { return _tipoComprobanteCompra; }
        }

        public DateTime? FechaCancelacion
        {
            set { _fechaCancelacion = value; RaisePropertyChange("FechaCancelacion"); }
            get { return _fechaCancelacion; }
        }

        public DateTime? HoraCancelacion
        {
            set { _horaCancelacion = value; RaisePropertyChange("HoraCancelacion"); }
            get { return _horaCancelacion; }
        }

        public int PagoA
        {
            set { _pagoA = value; RaisePropertyChange("PagoA"); }
            get { return _pagoA; }
        }

        public String DocuFuenteSerie
        {
            set { _docuFuenteSerie = value; RaisePropertyChange("DocuFuenteSerie"); }
            get { return _docuFuenteSerie; }
        }

        public long DocuFuenteFolio
        {
            set { _docuFuenteFolio = value; RaisePropertyChange("DocuFuenteFolio"); }
            get { return _docuFuenteFolio; }
        }

        public TipoComprobanteCompra DocuFuenteTipo
        {
            set { _docuFuenteTipo = value; RaisePropertyChange("DocuFuenteTipo"); }
            get { return _docuFuenteTipo; }
        }
    }

    /// <summary>
    /// Proxy de la lista de entidad CompraBusqueda
    /// </summary>
    public class ListaCompraBusqueda : ObservableCollection<CompraBusqueda>
    {
        /// <summary>
        /// ObservableCollection raises CollectionChanged on add, remove, replace and clear. It does
        /// not relay edits made inside a row; each row reports those through its own setters.
        /// </summary>
        public ListaCompraBusqueda() { }
    }
}
