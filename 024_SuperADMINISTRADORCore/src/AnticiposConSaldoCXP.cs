/*
 * Carries one advance-payment record against a payable account, together with its company, branch,
 * supplier, concept, currency and a breakdown of amounts and taxes, as a data contract for
 * serialization. Every property is a plain get/set over its own field except SerieFolio, which is
 * computed. Gasto carries no DataMember attribute, so DataContractSerializer does not write it. No
 * member validates or relates the amounts to each other: Total, Saldo, ImporteAplicar,
 * PorcentajeAplicar and the tax fields hold whatever the caller assigns.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core {
    /// <summary>
    /// DataContract makes serialization opt-in, so only members marked DataMember are written and
    /// read back; a new property needs the attribute to travel with the object.
    /// </summary>
    [DataContract]
    public class AnticiposConSaldoCXP {
        private long _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private CuentaDeCuentaPorPagar _cxp;
        private ConceptoCargoAbonoCuentaPorPagar _concepto;
        private String _serie;
        private long _folio;
        private decimal _total;
        private decimal _saldo;
        /// <summary>
        /// Backing field for Proveedor; unlike its neighbours it has no leading underscore, so
        /// search for it by this exact name.
        /// </summary>
        private ProveedorDTO proveedor;
        /// <summary>
        /// Non-nullable, so an unset record carries DateTime.MinValue rather than null; PolizaFecha
        /// is nullable and can express absence.
        /// </summary>
        private DateTime _fecha;
        /// <summary>
        /// ImporteAplicar and PorcentajeAplicar are stored independently, and setting one never
        /// updates the other.
        /// </summary>
        private decimal _importeAplicar;
        private decimal _porcentajeAplicar;
        private Compra _compra;
        private Gasto _gasto;
        private Moneda _moneda;
        private decimal _tipoCambio;
        private decimal _subtotal;
        private decimal _subtotalGrabado;
        private decimal _ivaGrabado;
        private decimal _ivaRetenido;
        private decimal _isrRetenido;
        private decimal _subtotalTasa0;
        private decimal _subtotalExento;
        private decimal _ieps;
        private String _poliza;
        private DateTime? _polizaFecha;
        private String _formaPago;

        [DataMember]
        public String Poliza {
            get { return _poliza; }
            set { _poliza = value; }
        }

        [DataMember]
        public DateTime? PolizaFecha {
            get { return _polizaFecha; }
            set { _polizaFecha = value; }
        }

        [DataMember]
        public String FormaPago {
            get { return _formaPago; }
            set { _formaPago = value; }
        }

        [DataMember]
        public long Id {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public EmpresaDTO Empresa {
            get { return _empresa; }
            set { _empresa = value; }
        }

        [DataMember]
        public SucursalDTO Sucursal {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        [DataMember]
        public CuentaDeCuentaPorPagar Cxp {
            get { return _cxp; }
            set { _cxp = value; }
        }

        [DataMember]
        public ProveedorDTO Proveedor {
            get { return proveedor; }
            set { proveedor = value; }
        }

        [DataMember]
        public ConceptoCargoAbonoCuentaPorPagar Concepto {
            get { return _concepto; }
            set { _concepto = value; }
        }

        [DataMember]
        public DateTime Fecha {
            get { return _fecha; }
            set { _fecha = value; }
        }

        [DataMember]
        public String Serie {
            get { return _serie; }
            set {
                _serie = value;
            }
        }

        [DataMember]
        public long Folio {
            get { return _folio; }
            set { _folio = value; }
        }

        /// <summary>
        /// Built on every read by concatenating Serie and Folio with no separator: Serie "A" and
        /// Folio 15 give "A15", and a null Serie is treated as empty, giving "15".
        /// </summary>
        [DataMember]
        public String SerieFolio {
            get { return Serie + Folio; }
            // The empty setter lets a deserializer assign the member without error, but the
            // incoming value is discarded and the getter keeps deriving from Serie and Folio.
            set { }
        }

        [DataMember]
        public decimal Total {
            get { return _total; }
            set { _total = value; }
        }

        [DataMember]
        public decimal Saldo {
            get { return _saldo; }
            set { _saldo = value; }
        }

        [DataMember]
        public decimal PorcentajeAplicar {
            get { return _porcentajeAplicar; }
            set { _porcentajeAplicar = value; }
        }

        [DataMember]
        public decimal ImporteAplicar {
            get { return _importeAplicar; }
            set { _importeAplicar = value; }
        }

        [DataMember]
        public Compra Compra {
            get { return _compra; }
            set { _compra = value; }
        }

        /// <summary>
        /// Without DataMember, a deserialized copy comes back with Gasto null, while Compra, which
        /// is marked, is kept.
        /// </summary>
        public Gasto Gasto {
            get { return _gasto; }
            set { _gasto = value; }
        }

        [DataMember]
        public Moneda Moneda {
            get { return _moneda; }
            set { _moneda = value; }
        }

        /// <summary>
        /// Held as a decimal alongside Moneda; nothing in this class applies it to the amounts.
        /// </summary>
        [DataMember]
        public decimal TipoCambio {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }

        [DataMember]
        public decimal Subtotal {
            get { return _subtotal; }
            set { _subtotal = value; }
        }

        [DataMember]
        public decimal SubtotalGrabado {
            get { return _subtotalGrabado; }
            set { _subtotalGrabado = value; }
        }

        [DataMember]
        public decimal IvaGrabado {
            get { return _ivaGrabado; }
            set { _ivaGrabado = value; }
        }

        [DataMember]
        public decimal IvaRetenido {
            get { return _ivaRetenido; }
            set { _ivaRetenido = value; }
        }

        [DataMember]
        public decimal IsrRetenido {
            get { return _isrRetenido; }
            set { _isrRetenido = value; }
        }

        [DataMember]
        public decimal SubtotalTasa0 {
            get { return _subtotalTasa0; }
            set { _subtotalTasa0 = value; }
        }

        [DataMember]
        public decimal SubtotalExento {
            get { return _subtotalExento; }
            set { _subtotalExento = value; }
        }

        [DataMember]
        public decimal Ieps {
            get { return _ieps; }
            set { _ieps = value; }
        }
    }
}
