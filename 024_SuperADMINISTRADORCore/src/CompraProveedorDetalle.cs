/*
 * Holds one detail row of a CompraProveedor: Articulo, Empresa, Sucursal, FechaCompra, Serie and
 * Folio, FacturaProveedor, Cantidad, Total, Costo and CostoReposicion. Most values are DataMember
 * pass-throughs. The reference to CompraProveedor and the computed text properties are not
 * serialized. ListaCompraProveedorDetalle collects these rows in an observable collection.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CompraProveedorDetalle
    {
        private int _id;
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private ArticuloDTO _articulo;
        [DataMember]
        public ArticuloDTO Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }

        /// <summary>
        /// Reads Articulo.Nombre directly, so it throws NullReferenceException while Articulo is
        /// null. It is private and not serialized.
        /// </summary>
        private string ArticuloNombre
        {
            get { return Articulo.Nombre; }
        }

        /// <summary>
        /// Has no DataMember, so the reference to the parent CompraProveedor is lost on
        /// serialization and is null on a deserialized row.
        /// </summary>
        private CompraProveedor _compraProveedor;
        public CompraProveedor CompraProveedor
        {
            get { return _compraProveedor; }
            set { _compraProveedor = value; }
        }

        private EmpresaDTO _empresa;
        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        private SucursalDTO _sucursal;
        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        private DateTime _fechaCompra;
        [DataMember]
        public DateTime FechaCompra
        {
            get { return _fechaCompra; }
            set { _fechaCompra = value; }
        }

        /// <summary>
        /// ToShortDateString uses the current culture, so the same FechaCompra can render
        /// differently on machines with different culture settings.
        /// </summary>
        private string FechaFormateada
        {
            get { return FechaCompra.ToShortDateString(); }
        }

        private long _folio;
        [DataMember]
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        private string _serie;
        [DataMember]
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        /// <summary>
        /// Joins Serie and Folio with no separator: Serie "A" and Folio 123 give "A123". A null
        /// Serie is treated as empty by string concatenation, giving "123". It is recomputed on
        /// each read and not serialized.
        /// </summary>
        public string SerieFolio
        {
            get
            {
                return Serie + Folio.ToString();
            }
        }

        private string _facturaProveedor;
        [DataMember]
        public string FacturaProveedor
        {
            get { return _facturaProveedor; }
            set { _facturaProveedor = value; }
        }

        private decimal _cantidad;
        [DataMember]
        public decimal Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; }
        }

        /// <summary>
        /// Total is stored, not computed from Cantidad and Costo, and nothing here keeps the three
        /// consistent.
        /// </summary>
        private decimal _total;
        [DataMember]
        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }

        private decimal _costo;
        [DataMember]
        public decimal Costo
        {
            get { return _costo; }
            set { _costo = value; }
        }

        private decimal _costoReposicion;
        [DataMember]
        public decimal CostoReposicion
        {
            get { return _costoReposicion; }
            set { _costoReposicion = value; }
        }
    }

    /// <summary>
    /// Raises collection change notifications when rows are added or removed. Rows do not notify
    /// when their own properties change.
    /// </summary>
    public class ListaCompraProveedorDetalle : ObservableCollection<CompraProveedorDetalle>
    {
    }
}
