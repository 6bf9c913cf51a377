/*
 * Holds one flattened reception row: company, branch, document, supplier, article and quantity
 * details copied in as plain keys and names. Every property is a direct get/set over its own
 * field, with no validation and no derived values. Acumulado attaches a list of accumulated rows
 * to the record. ListaRecepcionMateriaPrima wraps these records in an ObservableCollection so
 * listeners are notified when rows are added or removed.
 */
namespace SuperADMINISTRADOR.Core
{
    using System;
    using System.Collections.Generic;

    public class RecepcionMateriaPrima
    {
        /// <summary>
        /// Two separate identifiers, one for the detail row and one for its purchase. Nothing here
        /// checks that they belong together.
        /// </summary>
        private long _idDetalle;
        private long _idCompra;
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalClave;
        private string _sucursalNombre;
        private int _documentoClave;
        private string _documentoNombre;
        private string _serie;
        private long _folio;
        /// <summary>
        /// Nullable, so a row can exist with no date. The other record types in this namespace use
        /// a non-nullable DateTime.
        /// </summary>
        private DateTime? _fecha;
        /// <summary>
        /// Two name/value and label/value string pairs kept as independent fields. Nothing here
        /// ties a label to its value or requires both to be set.
        /// </summary>
        private string _reciboNombre;
        private string _reciboValor;
        private string _otro2Etiqueta;
        private string _otro2Valor;
        private string _cliente;
        /// <summary>
        /// Three independent quantities. No property here computes one from another or enforces a
        /// relation between them.
        /// </summary>
        private decimal _cantidad;
        private decimal _cantidadRed;
        private decimal _cantidadCorte;
        private string _articuloClave;
        private string _articuloNombre;
        /// <summary>
        /// The supplier has both an id and a key, set independently of each other, plus its name.
        /// </summary>
        private int _idProveedor;
        private int _proveedorClave;
        private string _proveedorNombre;
        /// <summary>
        /// A second company key and name pair, stored apart from EmpresaClave and EmpresaNombre and
        /// never compared with them.
        /// </summary>
        private int _empresaProvClave;
        private string _empresaProvNombre;
        private int _tipoArticuloClave;
        private string _tipoArticuloNombre;
        /// <summary>
        /// Not initialized, so Acumulado is null until a caller assigns a list. Code reading it
        /// must allow for null.
        /// </summary>
        private List<RecepcionMateriaPrimaAcum> _acumulado;

        public long IdDetalle
        {
            get { return _idDetalle; }
            set { _idDetalle = value; }
        }

        public long IdCompra
        {
            get { return _idCompra; }
            set { _idCompra = value; }
        }

        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }

        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }

        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }

        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }

        public int DocumentoClave
        {
            get { return _documentoClave; }
            set { _documentoClave = value; }
        }

        public string DocumentoNombre
        {
            get { return _documentoNombre; }
            set { _documentoNombre = value; }
        }

        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        public DateTime? Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        public string ReciboNombre
        {
            get { return _reciboNombre; }
            set { _reciboNombre = value; }
        }

        public string ReciboValor
        {
            get { return _reciboValor; }
            set { _reciboValor = value; }
        }

        public string Otro2Etiqueta
        {
            get { return _otro2Etiqueta; }
            set { _otro2Etiqueta = value; }
        }

        public string Otro2Valor
        {
            get { return _otro2Valor; }
            set { _otro2Valor = value; }
        }

        public string Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }

        public decimal Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; }
        }

        public decimal CantidadRed
        {
            get { return _cantidadRed; }
            set { _cantidadRed = value; }
        }

        public decimal CantidadCorte
        {
            get { return _cantidadCorte; }
            set { _cantidadCorte = value; }
        }

        public string ArticuloClave
        {
            get { return _articuloClave; }
            set { _articuloClave = value; }
        }

        public string ArticuloNombre
        {
            get { return _articuloNombre; }
            set { _articuloNombre = value; }
        }

        public int IdProveedor
        {
            get { return _idProveedor; }
            set { _idProveedor = value; }
        }

        public int ProveedorClave
        {
            get { return _proveedorClave; }
            set { _proveedorClave = value; }
        }

        public string ProveedorNombre
        {
            get { return _proveedorNombre; }
            set { _proveedorNombre = value; }
        }

        public int EmpresaProvClave
        {
            get { return _empresaProvClave; }
            set { _empresaProvClave = value; }
        }

        public string EmpresaProvNombre
        {
            get { return _empresaProvNombre; }
            set { _empresaProvNombre = value; }
        }

        public int TipoArticuloClave
        {
            get { return _tipoArticuloClave; }
            set { _tipoArticuloClave = value; }
        }

        public string TipoArticuloNombre
        {
            get { return _tipoArticuloNombre; }
            set { _tipoArticuloNombre = value; }
        }

        public List<RecepcionMateriaPrimaAcum> Acumulado
        {
            get { return _acumulado; }
            set { _acumulado = value; }
        }
    }

    /// <summary>
    /// Adds no members; the base ObservableCollection raises CollectionChanged on each add, remove,
    /// move or replace.
    /// </summary>
    public class ListaRecepcionMateriaPrima : System.Collections.ObjectModel.ObservableCollection<RecepcionMateriaPrima> { }
}
