/*
 * Holds one bank-interest record as a data-contract object: company and branch, key and name,
 * invoice text, rate type, dates, amounts in a currency with an exchange rate, supplier, concept
 * and the linked CFD id. Every field is set and read through a plain property with no checks or
 * derived values, so callers are responsible for filling the amounts consistently. Each property
 * carries DataMember, so the whole record travels through DataContractSerializer, and
 * ListaInteresBancario groups records into an observable collection for list binding.
 */
using System;
using System.Runtime.Serialization;
using VelleLio.Infraestructure;
using VelleLio.CFD;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// With DataContract, only members marked DataMember are serialized, and since no Name is
    /// given, each property's own name is its serialized name. Renaming a property therefore
    /// changes the wire format for any client that exchanges these objects.
    /// </summary>
    [DataContract]
    public class InteresBancario : EntidadBase
    {
        /// <summary>
        /// No field has an initializer. A new instance starts with null references, zero numbers
        /// and DateTime.MinValue for Fecha until a caller assigns them.
        /// </summary>
        private int _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private int _clave;
        private string _nombre;
        private string _factura;
        private int _idTipoTasa;
        private CuentaTesoreriaNivel _ct;
        private DateTime _fecha;
        /// <summary>
        /// Subtotal, Iva and Total are independent fields. Setting Subtotal or Iva does not
        /// recompute Total. The split amounts further down (grabado, tasa 0, exento, retenciones)
        /// are likewise not reconciled against these totals here.
        /// </summary>
        private decimal _subtotal;
        private decimal _iva;
        private decimal _total;
        private ProveedorDTO _proveedor;
        private InformacionGenerica _informacionGenerica;
        private String _observacion;
        private Moneda _moneda;
        /// <summary>
        /// TipoCambio is stored beside Moneda with no conversion applied. Every amount keeps
        /// whatever currency value the caller assigned.
        /// </summary>
        private decimal _tipoCambio;
        private decimal _ivaGrabado;
        private decimal _ivaRetenido;
        private decimal _isrRetenido;
        private decimal _subtotalTasa0;
        private decimal _subtotalExento;
        private decimal _subtotalGrabado;
        private long _idCFD; //el ID del CFD generado de la factura
        private ConceptoIngresoEgresoTesoreria _concepto;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        [DataMember]
        public string Factura
        {
            get { return _factura; }
            set { _factura = value; }
        }
        [DataMember]
        public int IdTipoTasa
        {
            get { return _idTipoTasa; }
            set { _idTipoTasa = value; }
        }
        [DataMember]
        public CuentaTesoreriaNivel CT
        {
            get { return _ct; }
            set { _ct = value; }
        }
        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        [DataMember]
        public decimal Subtotal
        {
            get { return _subtotal; }
            set { _subtotal = value; }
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
        public ProveedorDTO Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; }
        }
        [DataMember]
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
        }
        [DataMember]
        public string Observacion
        {
            get { return _observacion; }
            set { _observacion = value; }
        }
        [DataMember]
        public Moneda Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }
        [DataMember]
        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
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
        public long IdCFD
        {
            get { return _idCFD; }
            set { _idCFD = value; }
        }

        [DataMember]
        public ConceptoIngresoEgresoTesoreria Concepto
        {
            get { return _concepto; }
            set { _concepto = value; }
        }

        /// <summary>
        /// The empty constructor does no setup. DataContractSerializer does not run constructors
        /// when it deserializes, so any defaults added here would not apply to received objects.
        /// </summary>
        public InteresBancario()
        {
        }

       
    }

    /// <summary>
    /// ObservableCollection raises CollectionChanged when items are added, removed or replaced.
    /// Edits to a contained record's properties are not reported through this collection.
    /// </summary>
    public class ListaInteresBancario : System.Collections.ObjectModel.ObservableCollection<InteresBancario>
    {

    }
}
