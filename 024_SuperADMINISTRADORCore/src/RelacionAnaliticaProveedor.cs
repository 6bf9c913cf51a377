/*
 * Holds one row of provider-related data as plain get/set fields with no calculation. It pairs the
 * Empresa, Sucursal, Proveedor and Cuenta objects with separate string keys and a provider name.
 * The row also carries a month, a cargo/abono marker, amounts, two balances, two serie/number
 * document pairs and optional dates. No value is derived from another, so SaldoActual is not
 * computed from the amounts, and the string keys are not read from the linked objects.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class RelacionAnaliticaProveedor
    {
        /// <summary>
        /// Each object and its matching key string (for example _empresa and _empresaClave) are set
        /// separately, so keeping them consistent is up to the code that fills the row, and either
        /// may be null.
        /// </summary>
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        /// <summary>
        /// Plain int with no range check and no link to FechaEmision or FechaCancelacion.
        /// </summary>
        private int _mes;
        private ProveedorDTO _proveedor;
        /// <summary>
        /// Free string, set independently of which of ImporteCargo and ImporteAbono is non-zero;
        /// nothing here keeps them in agreement.
        /// </summary>
        private string _cargoAbono;
        private CuentaDeCuentaPorPagar _cuenta;
        private decimal _saldoAnterior;
        /// <summary>
        /// Stored as given: a row with SaldoAnterior 100, ImporteCargo 20 and ImporteAbono 5 keeps
        /// whatever SaldoActual was assigned, not 115 or 85.
        /// </summary>
        private decimal _saldoActual;
        /// <summary>
        /// DocuSerie/DocuNumero and DocuAfectaSerie/DocuAfectaNumero are separate serie and number
        /// values; a pair left unset reads null and 0.
        /// </summary>
        private string _docuSerie;
        private long _docuNumero;
        private string _docuAfectaSerie;
        private long _docuAfectaNumero;
        private decimal _importeCargo;
        private decimal _importeAbono;
        private string _empresaClave;
        private string _sucursalClave;
        private string _cuentaClave;
        private string _proveedorClave;
        private string _proveedorNombre;
        private bool _diot;
        private ConceptoCargoAbonoCuentaPorPagar _concepto;
        private string _formaPago;
        /// <summary>
        /// Nullable, so null marks a missing date instead of DateTime.MinValue; FechaCancelacion
        /// follows the same rule.
        /// </summary>
        private DateTime? _fechaEmision;
        /// <summary>
        /// Separate string, not built from DocuSerie and DocuNumero, so the two can differ.
        /// </summary>
        private string _serieFolio;
        private string _facturaProveedor;
        private DateTime? _fechaCancelacion;

        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        public int Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }

        public ProveedorDTO Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; }
        }

        public string CargoAbono
        {
            get { return _cargoAbono; }
            set { _cargoAbono = value; }
        }

        public CuentaDeCuentaPorPagar Cuenta
        {
            get { return _cuenta; }
            set { _cuenta = value; }
        }

        public decimal SaldoAnterior
        {
            get { return _saldoAnterior; }
            set { _saldoAnterior = value; }
        }

        public decimal SaldoActual
        {
            get { return _saldoActual; }
            set { _saldoActual = value; }
        }

        public string DocuSerie
        {
            get { return _docuSerie; }
            set { _docuSerie = value; }
        }

        public long DocuNumero
        {
            get { return _docuNumero; }
            set { _docuNumero = value; }
        }

        public string DocuAfectaSerie
        {
            get { return _docuAfectaSerie; }
            set { _docuAfectaSerie = value; }
        }

        public long DocuAfectaNumero
        {
            get { return _docuAfectaNumero; }
            set { _docuAfectaNumero = value; }
        }

        public decimal ImporteCargo
        {
            get { return _importeCargo; }
            set { _importeCargo = value; }
        }

        public decimal ImporteAbono
        {
            get { return _importeAbono; }
            set { _importeAbono = value; }
        }

        public string EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }

        public string SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }

        public string CuentaClave
        {
            get { return _cuentaClave; }
            set { _cuentaClave = value; }
        }

        public string ProveedorClave
        {
            get { return _proveedorClave; }
            set { _proveedorClave = value; }
        }

        public string ProveedorNombre
        {
            get { return _proveedorNombre; }
            set { _proveedorNombre = value; }
        }

        public bool Diot
        {
            get { return _diot; }
            set { _diot = value; }
        }

        public ConceptoCargoAbonoCuentaPorPagar Concepto
        {
            get { return _concepto; }
            set { _concepto = value; }
        }

        public string FormaPago
        {
            get { return _formaPago; }
            set { _formaPago = value; }
        }

        public DateTime? FechaEmision
        {
            get { return _fechaEmision; }
            set { _fechaEmision = value; }
        }

        public string SerieFolio
        {
            get { return _serieFolio; }
            set { _serieFolio = value; }
        }

        public string FacturaProveedor
        {
            get { return _facturaProveedor; }
            set { _facturaProveedor = value; }
        }

        public DateTime? FechaCancelacion
        {
            get { return _fechaCancelacion; }
            set { _fechaCancelacion = value; }
        }


    }
}
