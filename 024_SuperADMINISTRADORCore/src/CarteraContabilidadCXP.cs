/*
 * Holds one account entry tied to a company, branch and supplier: invoice text, issue and due
 * dates, a concept, charge and credit amounts, paid and automatic flags, a prompt-payment
 * percentage and an entry type. Every property is a data member backed by a private field, with no
 * validation or derived values. The class only carries values between callers and the serializer,
 * so any rule linking its fields is kept elsewhere.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CarteraContabilidadCXP
    {
        private long _id;

        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private ProveedorDTO _proveedor;
        private string _factura;
        /// <summary>
        /// Both dates are nullable, so an entry with no issue or due date holds null, and code
        /// comparing or sorting by these dates must handle that case.
        /// </summary>
        private DateTime? _fecha;
        private DateTime? _fechaVencimiento;
        private string _concepto;
        /// <summary>
        /// Charge and credit are kept as separate fields; no balance is computed here, and nothing
        /// stops both from being non-zero.
        /// </summary>
        private decimal _importeCargo;
        private decimal _importeAbono;
        /// <summary>
        /// Pagada is a stored flag, not derived from the amounts, so it can disagree with them
        /// unless both are updated together.
        /// </summary>
        private bool _pagada;
        private bool _automatica;
        /// <summary>
        /// Stored as given with no range check; whether it holds a fraction or a whole-number
        /// percentage is not fixed by this class.
        /// </summary>
        private decimal _porcentajeProntoPago;
        private CarteraContabilidadCXPTipo _carteraContabilidadCXPTipo;

        /// <summary>
        /// Leaves references and dates null, amounts at 0 and flags false.
        /// </summary>
        public CarteraContabilidadCXP()
        {
        }

        [DataMember]
        public long Id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return this._empresa; }
            set { this._empresa = value; }
        }

        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return this._sucursal; }
            set { this._sucursal = value; }
        }

        [DataMember]
        public ProveedorDTO Proveedor
        {
            get { return this._proveedor; }
            set { this._proveedor = value; }
        }

        [DataMember]
        public string Factura
        {
            get { return this._factura; }
            set { this._factura = value; }
        }

        [DataMember]
        public DateTime? Fecha
        {
            get { return this._fecha; }
            set { this._fecha = value; }
        }

        [DataMember]
        public DateTime? FechaVencimiento
        {
            get { return this._fechaVencimiento; }
            set { this._fechaVencimiento = value; }
        }

        [DataMember]
        public string Concepto
        {
            get { return this._concepto; }
            set { this._concepto = value; }
        }

        [DataMember]
        public decimal ImporteCargo
        {
            get { return this._importeCargo; }
            set { this._importeCargo = value; }
        }

        [DataMember]
        public decimal ImporteAbono
        {
            get { return this._importeAbono; }
            set { this._importeAbono = value; }
        }

        [DataMember]
        public bool Pagada
        {
            get { return this._pagada; }
            set { this._pagada = value; }
        }

        [DataMember]
        public bool Automatica
        {
            get { return this._automatica; }
            set { this._automatica = value; }
        }

        [DataMember]
        public decimal PorcentajeProntoPago
        {
            get { return this._porcentajeProntoPago; }
            set { this._porcentajeProntoPago = value; }
        }

        [DataMember]
        public CarteraContabilidadCXPTipo CarteraContabilidadCXPTipo
        {
            get { return this._carteraContabilidadCXPTipo; }
            set { this._carteraContabilidadCXPTipo = value; }
        }
    }
}
