/*
 * Represents an extra charge on a purchase. It holds amounts split into taxed, zero-rate and
 * exempt subtotals, Iva, IvaRetenido and IsrRetenido, plus the supplier, invoice data, currency,
 * exchange rate, a payable and per-piece freight lines. Every property is a bare field wrapper, so
 * no amount is derived from another: Total, Subtotal and the tax figures hold whatever callers
 * assign. Every property except the Compra back-link is a [DataMember]. ListaCargoExtraCompra
 * groups charges in an observable collection.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Data.SqlClient;
using NHibernate;
using NHibernate.Cfg;
using VelleLio.Base;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CargoExtraCompra
    {
        #region Atributos
        private int _id;
        private decimal _importe;
        private decimal _iva;
        private decimal _total;
        private decimal _importeCargo;
        private OtroCargoCompra _cargoCompra;
        private Compra _compra;
        /// <summary>
        /// SubtotalGrabado, SubtotalTasa0 and SubtotalExento are stored apart from Subtotal.
        /// Nothing checks that they add up, so changing one does not update the others.
        /// </summary>
        private decimal _subtotalGrabado;
        private decimal _ivaGrabado;
        private decimal _ivaRetenido;
        private decimal _isrRetenido;
        private decimal _subtotalTasa0;
        private decimal _subtotalExento;
        private string _factura;
        private ProveedorDTO _proveedor;
        private decimal _tasa;
        /// <summary>
        /// NoGeneraCartera and NoAfectaCosto have no behaviour in this class; the code that reads
        /// them decides their effect.
        /// </summary>
        private bool _noGeneraCartera;
        private bool _noAfectaCosto;
        /// <summary>
        /// The related payable; null until assigned.
        /// </summary>
        private CuentaDeCuentaPorPagar _cxp;
        private Moneda _moneda;
        /// <summary>
        /// Nothing in this class converts an amount using Moneda or TipoCambio. An unset rate reads
        /// 0 rather than 1.
        /// </summary>
        private decimal _tipoCambio;
        private decimal _subtotal;
        /// <summary>
        /// Nullable invoice dates, so null marks a date that was never set. The non-nullable
        /// decimals read 0 when unset.
        /// </summary>
        private DateTime? _fechaFactura;
        private DateTime? _fechaFacturaVence;
        private int _idOtroCargo;
        private decimal _importeToneladaValor;
        /// <summary>
        /// Never created by the class, so it is null until assigned. Callers must check for null
        /// before iterating over it or adding to it.
        /// </summary>
        private System.Collections.Generic.IList<CargoFletePorPieza> _cargoFletePorPieza;
        private string _uUID;
        private string _codigoContableProveedor;
        /// <summary>
        /// IdCFD is a long, while Id and IdOtroCargo are ints. IdOtroCargo is a plain number kept
        /// beside the CargoCompra reference, and nothing keeps the two consistent.
        /// </summary>
        private long _idCFD;
        private CargoExtraCompraCategoria _cargoExtraCompraCategoria;
        #endregion
        #region Propiedades
        [DataMember]
        public System.Collections.Generic.IList<CargoFletePorPieza> CargoFletePorPieza
        {
            get { return _cargoFletePorPieza; }
            set { _cargoFletePorPieza = value; }
        }
        [DataMember]
        public string UUID
        {
            get { return _uUID; }
            set { _uUID = value; }
        }
        [DataMember]
        public decimal ImporteToneladaValor
        {
            get { return _importeToneladaValor; }
            set { _importeToneladaValor = value; }
        }
        [DataMember]
        public int IdOtroCargo
        {
            get { return _idOtroCargo; }
            set { _idOtroCargo = value; }
        }
        [DataMember]
        public DateTime? FechaFacturaVence
        {
            get { return _fechaFacturaVence; }
            set { _fechaFacturaVence = value; }
        }
        [DataMember]
        public DateTime? FechaFactura
        {
            get { return _fechaFactura; }
            set { _fechaFactura = value; }
        }
        [DataMember]
        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }
        [DataMember]
        public Moneda Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }
        [DataMember]
        public decimal Subtotal
        {
            get { return _subtotal; }
            set { _subtotal = value; }
        }

        [DataMember]
        public string CodigoContableProveedor
        {
            get { return _codigoContableProveedor; }
            set { _codigoContableProveedor = value; }
        }
        [DataMember]
        public bool NoGeneraCartera
        {
            get { return _noGeneraCartera; }
            set { _noGeneraCartera = value; }
        }

        [DataMember]
        public bool NoAfectaCosto
        {
            get { return _noAfectaCosto; }
            set { _noAfectaCosto = value; }
        }
        [DataMember]
        public CuentaDeCuentaPorPagar Cxp
        {
            get { return _cxp; }
            set { _cxp = value; }
        }
        [DataMember]
        public decimal Tasa
        {
            get { return _tasa; }
            set { _tasa = value; }
        }
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        [DataMember]
        public decimal Iva
        {
            get { return _iva; }
            set { _iva = value; }
        }
        [DataMember]
        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }
        [DataMember]
        public decimal ImporteCargo
        {
            get { return _importeCargo; }
            set { _importeCargo = value; }
        }
        [DataMember]
        public OtroCargoCompra CargoCompra
        {
            get { return _cargoCompra; }
            set { _cargoCompra = value; }
        }
        /// <summary>
        /// Has no [DataMember], so the back-link to the owning Compra is not serialized and is null
        /// on a deserialized charge.
        /// </summary>
        public Compra Compra
        {
            get { return _compra; }
            set { _compra = value; }
        }
        [DataMember]
        public decimal SubtotalGrabado
        {
            get { return _subtotalGrabado; }
            set { _subtotalGrabado = value; }
        }
        [DataMember]
        public decimal IvaGrabado
        {
            get { return _ivaGrabado; }
            set { _ivaGrabado = value; }
        }
        [DataMember]
        public decimal IvaRetenido
        {
            get { return _ivaRetenido; }
            set { _ivaRetenido = value; }
        }
        [DataMember]
        public decimal IsrRetenido
        {
            get { return _isrRetenido; }
            set { _isrRetenido = value; }
        }
        [DataMember]
        public decimal SubtotalTasa0
        {
            get { return _subtotalTasa0; }
            set { _subtotalTasa0 = value; }
        }
        [DataMember]
        public decimal SubtotalExento
        {
            get { return _subtotalExento; }
            set { _subtotalExento = value; }
        }

        [DataMember]
        public ProveedorDTO Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; }
        }
        [DataMember]
        public string Factura
        {
            get { return _factura; }
            set { _factura = value; }
        }

        [DataMember]
        public long IdCFD
        {
            get { return _idCFD; }
            set { _idCFD = value; }
        }

        [DataMember]
        public CargoExtraCompraCategoria CargoExtraCompraCategoria
        {
            get { return _cargoExtraCompraCategoria; }
            set { _cargoExtraCompraCategoria = value; }
        }
        #endregion
    }

    /// <summary>
    /// Adds no members. It notifies on add, remove and replace, but not when a property of a
    /// contained charge changes.
    /// </summary>
    public class ListaCargoExtraCompra :
       System.Collections.ObjectModel.ObservableCollection<
      SuperADMINISTRADOR.Core.CargoExtraCompra>
    {
    }
}
