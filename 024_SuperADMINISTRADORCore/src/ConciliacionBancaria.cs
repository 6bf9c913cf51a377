/*
 * One row of a bank reconciliation. It holds the movement's dates, reference, concept, policy,
 * charge (Cargo) and credit (Abono), check number and reconciliation flag, plus four running
 * totals. Company, branch and series are kept both as objects and as flat id, key and name copies
 * that nothing keeps in sync. Several display properties compute their values from Cargo, Abono,
 * NumeroCheque and Referencia. Those properties have empty setters, so assigning them has no
 * effect. The constructor turns null Referencia, Concepto and Poliza into "".
 * ConciliacionBancariaEliminar is a separate plain row of auto-properties.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ConciliacionBancaria
    {
        #region Propiedades privadas

        private long _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        /// <summary>
        /// Nullable, so an unset date is null rather than DateTime.MinValue, unlike the
        /// non-nullable dates in ConciliacionBancariaEliminar.
        /// </summary>
        private DateTime? _fecha;
        private DateTime? _fechaConciliacion;
        private string _referencia;
        private string _concepto;
        private string _poliza;
        private decimal _saldoAnterior;
        private decimal _cargo;
        private decimal _abono;
        /// <summary>
        /// Backs NumeroCheque. A value of 0 is treated by NumeroChequeReferenciaRender as having no
        /// check number.
        /// </summary>
        private int numeroCheque;
        private bool _conciliado;
        private int _tipo;
        private int _orden;
        private int _numRef;
        private MovimientoTesoreriaDetalle _movimientoTesDetalle;
        private CuentaTesoreriaNivel _ct;
        private bool _seleccionado;
        /// <summary>
        /// Stored as assigned; these totals are not computed from Cargo and Abono anywhere in this
        /// class.
        /// </summary>
        private decimal _totalCargoNosotros;
        private decimal _totalAbonoNosotros;
        private decimal _totalCargoEllos;
        private decimal _totalAbonoEllos;
        private int _tipoComision;

        /// <summary>
        /// Kept as a bare id; no object reference to the detail is held alongside it.
        /// </summary>
        private long _idCapturaPolizaDetalle;

        #endregion

        [DataMember]
        public int TipoComision
        {
            get { return _tipoComision; }
            set { _tipoComision = value; }
        }

        [DataMember]
        public long IdCapturaPolizaDetalle
        {
            get { return _idCapturaPolizaDetalle; }
            set { _idCapturaPolizaDetalle = value; }
        }

        [DataMember]
        public string CuentaBancaria { get; set; }

        #region Propiedades

        [DataMember]
        public long Id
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
        public DateTime? Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        [DataMember]
        public DateTime? FechaConciliacion
        {
            get { return _fechaConciliacion; }
            set { _fechaConciliacion = value; }
        }

        [DataMember]
        public string Referencia
        {
            get { return _referencia; }
            set { _referencia = value; }
        }

        [DataMember]
        public string Concepto
        {
            get { return _concepto; }
            set { _concepto = value; }
        }

        [DataMember]
        public string Poliza
        {
            get { return _poliza; }
            set { _poliza = value; }
        }

        [DataMember]
        public decimal SaldoAnterior
        {
            get { return _saldoAnterior; }
            set { _saldoAnterior = value; }
        }

        [DataMember]
        public decimal Cargo
        {
            get { return _cargo; }
            set { _cargo = value; }
        }

        [DataMember]
        public decimal Abono
        {
            get { return _abono; }
            set { _abono = value; }
        }

        [DataMember]
        public int NumeroCheque
        {
            get { return numeroCheque; }
            set { numeroCheque = value; }
        }


        [DataMember]
        public bool Conciliado
        {
            get { return _conciliado; }
            set { _conciliado = value; }
        }

        [DataMember]
        public int Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        [DataMember]
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }

        [DataMember]
        public int NumRef
        {
            get { return _numRef; }
            set { _numRef = value; }
        }

        [DataMember]
        public MovimientoTesoreriaDetalle MovimientoTesDetalle
        {
            get { return _movimientoTesDetalle; }
            set { _movimientoTesDetalle = value; }
        }

        [DataMember]
        public CuentaTesoreriaNivel Ct
        {
            get { return _ct; }
            set { _ct = value; }
        }

        [DataMember]
        public bool Seleccionado
        {
            get { return _seleccionado; }
            set { _seleccionado = value; }
        }

        [DataMember]
        public decimal TotalCargoNosotros
        {
            get { return _totalCargoNosotros; }
            set { _totalCargoNosotros = value; }
        }

        [DataMember]
        public decimal TotalAbonoNosotros
        {
            get { return _totalAbonoNosotros; }
            set { _totalAbonoNosotros = value; }
        }

        [DataMember]
        public decimal TotalCargoEllos
        {
            get { return _totalCargoEllos; }
            set { _totalCargoEllos = value; }
        }

        [DataMember]
        public decimal TotalAbonoEllos
        {
            get { return _totalAbonoEllos; }
            set { _totalAbonoEllos = value; }
        }

        public decimal ImporteCargoAbonoRender
        {
            get
            {
                // Both comparisons are against decimal zero; decimal equality ignores scale, so 0m
                // and 0.00m compare equal.
                decimal cantidad = Convert.ToDecimal("0.00");

                // Picks Cargo when it is non-zero, otherwise Abono, keeping the sign. For example,
                // Cargo 150 with Abono 0 gives 150, and Cargo 0 with Abono 80 gives 80. If both
                // are non-zero, Abono is ignored.
                if (Cargo != Convert.ToDecimal("0.00"))
                {
                    cantidad = Cargo;
                }
                else
                {
                    cantidad = Abono;
                }
                return cantidad;
            }
            // Empty setter: assignments, for example from a two-way binding, are discarded and the
            // value is always recomputed.
            set { }
        }

        /// <summary>
        /// EmpresaId, EmpresaClave and EmpresaNombre are separate from the Empresa object; setting
        /// one side leaves the other unchanged. The sucursal fields follow the same rule.
        /// </summary>
        private int _empresaId;
        [DataMember]
        public int EmpresaId
        {
            get { return _empresaId; }
            set { _empresaId = value; }
        }

        private int _empresaClave;
        [DataMember]
        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }

        private string _empresaNombre;
        [DataMember]
        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }

        private int _sucursalId;
        [DataMember]
        public int SucursalId
        {
            get { return _sucursalId; }
            set { _sucursalId = value; }
        }

        private int _sucursalClave;
        [DataMember]
        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }

        private string _sucursalNombre;
        [DataMember]
        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }


        /// <summary>
        /// Assigning Serie does not refresh SerieId, SerieClave or SerieNombre; each has its own
        /// field.
        /// </summary>
        private IndicacionConciliacionSerie _serie;
        [DataMember]
        public IndicacionConciliacionSerie Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        private int _serieId;
        [DataMember]
        public int SerieId
        {
            get { return _serieId; }
            set { _serieId = value; }
        }

        private int _serieClave;
        [DataMember]
        public int SerieClave
        {
            get { return _serieClave; }
            set { _serieClave = value; }
        }

        private string _serieNombre;
        [DataMember]
        public string SerieNombre
        {
            get { return _serieNombre; }
            set { _serieNombre = value; }
        }

        private bool _automatica;
        [DataMember]
        public bool Automatica
        {
            get { return _automatica; }
            set { _automatica = value; }
        }

        private int _sucursalOrigen;
        [DataMember]
        public int SucursalOrigen
        {
            get { return _sucursalOrigen; }
            set { _sucursalOrigen = value; }
        }

        private bool _noMostrarTooltip;
        [DataMember]
        public bool NoMostrarTooltip
        {
            get { return _noMostrarTooltip; }
            set { _noMostrarTooltip = value; }
        }


        private string _cuentaContableGasto;
        [DataMember]
        public string CuentaContableGasto
        {
            get { return _cuentaContableGasto; }
            set { _cuentaContableGasto = value; } 
        }

        private string _cuentaContableBanco;
        [DataMember]
        public string CuentaContableBanco
        {
            get { return _cuentaContableBanco; }
            set { _cuentaContableBanco = value; }
        }


        [DataMember]
        public ProveedorDTO Proveedor {get;set;}

        [DataMember]
        public decimal IVAComisiones { get; set; }

        /// <summary>
        /// Atributo Rendereable
        /// </summary>
        public decimal CargoAbs
        {
            // Absolute value for display, so a Cargo of -25 reads as 25; the sign survives only in
            // Cargo itself.
            get { return System.Math.Abs(Cargo); }
            set { }
        }

        /// <summary>
        /// Atributo Rendereable
        /// </summary>
        public decimal AbonoAbs
        {
            // Same as CargoAbs for Abono; the setter discards any value.
            get { return System.Math.Abs(Abono); }
            set { }
        }

        public string NumeroChequeReferenciaRender
        {
            get {

                // This local hides the field numeroCheque, so inside this getter the name means
                // the string. Use NumeroCheque to reach the stored number.
                string numeroCheque = "";
                // NumeroCheque wins over Referencia whenever it is non-zero. For example, 1024
                // gives "1024" even when a reference exists. With 0 and Referencia "ABC" the
                // result is "ABC", and with both empty it is "".
                if (NumeroCheque != 0) {
                    numeroCheque = NumeroCheque.ToString();
                } else if (!string.IsNullOrEmpty(Referencia))
                {
                    numeroCheque = Referencia;
                }
                    
                return numeroCheque;
            }
            set
            {

            }
        }
        

        #endregion

        /// <summary>
        /// This is the constructor method
        /// </summary>
        public ConciliacionBancaria()
        {
            // On a new object the fields are still null, so these checks set all three strings to
            // "". The data contract serializer does not run constructors, though, so a
            // deserialized instance can still carry null for any of them that the data leaves out.
            if (Referencia == null)
            {
                Referencia = "";
            }

            if (Concepto == null)
            {
                Concepto = "";
            }

            if (this.Poliza == null)
            {
                this.Poliza = "";
            }
        }
    }


    /// <summary>
    /// Plain row with no DataContract attribute; it holds the movement id, both dates, reference
    /// number, concept and the charge and credit amounts as separate values.
    /// </summary>
    public class ConciliacionBancariaEliminar
    {
        public bool Seleccionado { get; set; }

        public long IdMovimiento { get; set; }
        public DateTime FechaMovimiento { get; set; }
        public DateTime FechaConciliado { get; set; }
        public int NumRef { get; set; }
        public string Concepto { get; set; }
        public decimal ImporteCargo { get; set; }
        public decimal ImporteAbono { get; set; }
    }
}
