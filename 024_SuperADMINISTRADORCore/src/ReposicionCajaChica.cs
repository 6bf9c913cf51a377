/*
 * Holds one petty-cash reimbursement line as a serializable record with a supplier, a petty-cash
 * type, concept, invoice, currency, exchange rate, total and selection flag. It also provides an
 * observable list type for holding many such lines.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core {

    [DataContractAttribute]
    public class ReposicionCajaChica {

        private int _id;
        private ProveedorDTO _proveedor;
        private TipoCajaChicaDetalle _tipo;
        private string _concepto;
        private string _factura;
        private Moneda _moneda;
        private decimal _tipoCambio;
        private decimal _total;
        private bool _seleccionado;

        [DataMemberAttribute()]
        public int Id { get { return _id; } set { _id = value; } }
        [DataMemberAttribute()]
        public ProveedorDTO Proveedor { get { return _proveedor; } set { _proveedor = value; } }
        [DataMemberAttribute()]
        public TipoCajaChicaDetalle Tipo { get { return _tipo; } set { _tipo = value; } }
        [DataMemberAttribute()]
        public string Concepto {get {return this._concepto;}set {this._concepto = value;}}
        [DataMemberAttribute()]
        public string Factura {get {return this._factura;}set {this._factura = value;}}
        [DataMemberAttribute()]
        public Moneda Moneda {get {return this._moneda;}set {this._moneda = value;}}
        /// <summary>
        /// TipoCambio and Total are independent stored values, and the class does not multiply one
        /// by the other.
        /// </summary>
        [DataMemberAttribute()]
        public decimal TipoCambio {get {return this._tipoCambio;}set {this._tipoCambio = value;}}
        [DataMemberAttribute()]
        public decimal Total {get {return this._total;}set {this._total = value;}}
        [DataMemberAttribute()]
        public bool Seleccionado { get { return this._seleccionado; } set { this._seleccionado = value; } }
    }

    /// <summary>
    /// Raises collection-changed events on add, remove and replace only. Toggling Seleccionado on
    /// an item raises nothing, since the setters here send no notification.
    /// </summary>
    public class ListaReposicionCajaChica : ObservableCollection<ReposicionCajaChica> {
    }
}
