/*
 * Holds one supplier balance line: company, branch, supplier, a type, the invoice, its date, the
 * balance, a prompt-payment percentage, and the poliza with its date. All eleven properties are
 * data members that simply get and set their fields, and the class performs no calculation.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class CarteraContabilidadCXPSaldo
    {
        #region Atributos
        private long _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private ProveedorDTO _proveedor;
        /// <summary>
        /// This field backs a property that has the same name as its type, which C# allows. Inside
        /// the class, that name resolves to the property.
        /// </summary>
        private CarteraContabilidadCXPTipo _carteraContabilidadCXPTipo;
        private string _factura;
        /// <summary>
        /// This date is nullable, unlike Saldo and the other values. Null means no date was given,
        /// and it is serialized as null rather than DateTime.MinValue.
        /// </summary>
        private DateTime? _fecha;
        private decimal _saldo;
        /// <summary>
        /// Stored as given. Nothing here checks its range or applies it to Saldo.
        /// </summary>
        private decimal _porcentajeProntoPago;
        /// <summary>
        /// Poliza is a string and PolizaFecha is nullable, so a balance line can exist with neither
        /// recorded.
        /// </summary>
        private string _poliza;
        private DateTime? _polizaFecha;

        #endregion
        #region Constructores

        public CarteraContabilidadCXPSaldo()
        {
        }
        #endregion

        #region Propiedades

        [DataMember()]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember()]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        [DataMember()]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        [DataMember()]
        public ProveedorDTO Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; }
        }

        [DataMember()]
        public CarteraContabilidadCXPTipo CarteraContabilidadCXPTipo
        {
            get { return _carteraContabilidadCXPTipo; }
            set { _carteraContabilidadCXPTipo = value; }
        }

        [DataMember()]
        public string Factura
        {
            get { return _factura; }
            set { _factura = value; }
        }

        [DataMember()]
        public DateTime? Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        [DataMember()]
        public decimal Saldo
        {
            get { return _saldo; }
            set { _saldo = value; }
        }

        [DataMember()]
        public decimal PorcentajeProntoPago
        {
            get { return _porcentajeProntoPago; }
            set { _porcentajeProntoPago = value; }
        }

        [DataMember()]
        public string Poliza
        {
            get { return _poliza; }
            set { _poliza = value; }
        }

        [DataMember()]
        public DateTime? PolizaFecha
        {
            get { return _polizaFecha; }
            set { _polizaFecha = value; }
        }
        #endregion
    }
}
