/*
 * Holds one ComisionBancaria as a data contract that derives from EntidadBase. It carries the
 * company and branch, a CuentaTesoreriaNivel, a movement date and an optional reconciliation date,
 * the supplier, Moneda with TipoCambio, and a breakdown of subtotal and tax amounts, plus a raw
 * IdCFD key. Every property passes straight through to a private field and every one is marked
 * DataMember, so all of them serialize; nothing is computed or validated here.
 * ListaComisionBancaria groups these objects into an observable collection.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ComisionBancaria : EntidadBase
    {
        #region VARIABLES GLOBALES

        /// <summary>
        /// Id is an int here, while CajaChicaDetalle uses a long Id, so ids of the two types need a
        /// conversion to be compared.
        /// </summary>
        private int _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private int _clave;
        private string _nombre;
        private string _factura;
        private int _idTipoTasa;
        private CuentaTesoreriaNivel _ct;
        /// <summary>
        /// Fecha is non-nullable, so an unassigned instance carries DateTime.MinValue; only
        /// FechaConciliado uses null to mean no date.
        /// </summary>
        private DateTime _fecha;
        private DateTime? _fechaConciliado;
        private decimal _subtotal;
        private decimal _iva;
        /// <summary>
        /// Subtotal, Iva and Total are independent fields; nothing here sums or cross-checks them.
        /// </summary>
        private decimal _total;
        private ProveedorDTO _proveedor;
        private InformacionGenerica _informacionGenerica;
        private string _observacion;
        private Moneda _moneda;
        private decimal _tipoCambio;
        private decimal _ivaGrabado;
        private decimal _ivaRetenido;
        private decimal _isrRetenido;
        private decimal _subtotalTasa0;
        private decimal _subtotalExento;
        private decimal _subtotalGrabado;
        /// <summary>
        /// The NoAcreditable subtotal and IVA pair has no matching members in CajaChicaDetalle.
        /// </summary>
        private decimal _subtotalNoAcreditable;
        private decimal _ivaNoAcreditable;
        /// <summary>
        /// IdCFD is a plain long key, not an object reference, and reads 0 when unset.
        /// </summary>
        private long _idCFD;
        #endregion

        #region PROPERTY
        [DataMember]
        public int Id { get { return _id; } set { _id = value; } }
        [DataMember]
        public EmpresaDTO Empresa { get { return _empresa; } set { _empresa = value; } }
        [DataMember]
        public SucursalDTO Sucursal { get { return _sucursal; } set { _sucursal = value; } }
        [DataMember]
        public int Clave { get { return _clave; } set { _clave = value; } }
        [DataMember]
        public string Nombre { get { return _nombre; } set { _nombre = value; } }
        [DataMember]
        public string Factura { get { return _factura; } set { _factura = value; } }
        [DataMember]
        public int IdTipoTasa { get { return _idTipoTasa; } set { _idTipoTasa = value; } }
        /// <summary>
        /// The property CT differs from its field _ct only in case, and DataMember without a Name
        /// serializes it under the property name CT.
        /// </summary>
        [DataMember]
        public CuentaTesoreriaNivel CT { get { return _ct; } set { _ct = value; } }
        [DataMember]
        public DateTime Fecha { get { return _fecha; } set { _fecha = value; } }
        [DataMember]
        public DateTime? FechaConciliado { get { return _fechaConciliado; } set { _fechaConciliado = value; } }
        [DataMember]
        public decimal Subtotal { get { return _subtotal; } set { _subtotal = value; } }
        [DataMember]
        public decimal Iva { get { return _iva; } set { _iva = value; } }
        [DataMember]
        public decimal Total { get { return _total; } set { _total = value; } }
        [DataMember]
        public ProveedorDTO Proveedor { get { return _proveedor; } set { _proveedor = value; } }
        [DataMember]
        public InformacionGenerica InformacionGenerica { get { return _informacionGenerica; } set { _informacionGenerica = value; } }
        [DataMember]
        public string Observacion { get { return _observacion; } set { _observacion = value; } }
        [DataMember]
        public Moneda Moneda { get { return _moneda; } set { _moneda = value; } }
        [DataMember]
        public decimal TipoCambio { get { return _tipoCambio; } set { _tipoCambio = value; } }
        [DataMember]
        public decimal SubtotalGrabado { get { return _subtotalGrabado; } set { _subtotalGrabado = value; } }
        [DataMember]
        public decimal SubtotalNoAcreditable { get { return _subtotalNoAcreditable; } set { _subtotalNoAcreditable = value; } }
        [DataMember]
        public decimal IvaNoAcreditable { get { return _ivaNoAcreditable; } set { _ivaNoAcreditable = value; } }
        [DataMember]
        public decimal IvaGrabado { get { return _ivaGrabado; } set { _ivaGrabado = value; } }
        [DataMember]
        public decimal IvaRetenido { get { return _ivaRetenido; } set { _ivaRetenido = value; } }
        [DataMember]
        public decimal IsrRetenido { get { return _isrRetenido; } set { _isrRetenido = value; } }
        [DataMember]
        public decimal SubtotalTasa0 { get { return _subtotalTasa0; } set { _subtotalTasa0 = value; } }
        [DataMember]
        public decimal SubtotalExento { get { return _subtotalExento; } set { _subtotalExento = value; } }
        [DataMember]
        public long IdCFD { get { return _idCFD; } set { _idCFD = value; } }
        #endregion

    }
}
