/*
 * Holds one row of a payables aging report for a company, a branch and a supplier, each as an id,
 * a key and a name. The row also carries the balance movement (previous balance, charges, credits,
 * current balance) and splits the amounts into overdue and coming-due buckets. It is a data
 * contract, and every property passes straight through to its field, so nothing here adds up the
 * buckets or derives SaldoActual from the other balances. Invoice-level fields (Factura,
 * FechaVencimiento, DiasVencimiento) sit in the same type beside the supplier totals.
 */
namespace SuperADMINISTRADOR.Core
{
    using System;
    using System.Runtime.Serialization;
    [DataContract]
    public class AntiguedadSaldoCXPContabilidad
    {
        /// <summary>
        /// Each entity keeps its id and its key as separate ints plus its name; nothing here checks
        /// that the three describe the same record.
        /// </summary>
        private int _empresaId;
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalId;
        private int _sucursalClave;
        private string _sucursalNombre;
        private int _proveedorId;
        private int _proveedorClave;
        private string _proveedorNombre;
        /// <summary>
        /// The four balance amounts are stored independently; the class neither computes
        /// SaldoActual from SaldoAnterior, Cargos and Abonos nor checks it against them.
        /// </summary>
        private decimal _saldoAnterior;
        private decimal _cargos;
        private decimal _abonos;
        private decimal _saldoActual;
        /// <summary>
        /// Vencido, PorVencerMes and Mes01 to Mes03 are separate buckets set by the producer; no
        /// total of them is kept, and nothing ties their sum to SaldoActual.
        /// </summary>
        private decimal _vencido;
        private decimal _porVencerMes;
        private decimal _mes01;
        private decimal _mes02;
        private decimal _mes03;
        /// <summary>
        /// PorcentajeProntoPago has no range check, so the producer decides whether five percent
        /// arrives as 5 or as 0.05.
        /// </summary>
        private decimal _porcentajeProntoPago;
        /// <summary>
        /// FechaVencimiento is a non-nullable DateTime, so a row whose due date was never set reads
        /// DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _fechaVencimiento;
        private string _factura;
        /// <summary>
        /// DiasVencimiento is stored, not counted from FechaVencimiento; the two can disagree if
        /// only one of them is updated.
        /// </summary>
        private int _diasVencimiento;
        /// <summary>
        /// ImporteVencido and the three ImporteXVencer fields form a second set of buckets,
        /// separate from Vencido and the Mes fields; the class does not relate the two sets.
        /// </summary>
        private decimal _importeVencido;
        private decimal _importeXVencer1;
        private decimal _importeXVencer25;
        private decimal _importeXVencerMas6;

        #region Constructores

        /// <summary>
        /// The empty constructor leaves amounts and counters at zero, strings null and
        /// FechaVencimiento at DateTime.MinValue.
        /// </summary>
        public AntiguedadSaldoCXPContabilidad()
        {

        }

        #endregion

        #region Propiedades
        [DataMember]
        public int EmpresaId
        {
            get { return _empresaId; }
            set { _empresaId = value; }
        }
        [DataMember]
        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }
        [DataMember]
        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }
        [DataMember]
        public int SucursalId
        {
            get { return _sucursalId; }
            set { _sucursalId = value; }
        }
        [DataMember]
        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }
        [DataMember]
        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }
        [DataMember]
        public int ProveedorId
        {
            get { return _proveedorId; }
            set { _proveedorId = value; }
        }
        [DataMember]
        public int ProveedorClave
        {
            get { return _proveedorClave; }
            set { _proveedorClave = value; }
        }
        [DataMember]
        public string ProveedorNombre
        {
            get { return _proveedorNombre; }
            set { _proveedorNombre = value; }
        }

        [DataMember]
        public decimal SaldoAnterior
        {
            get { return _saldoAnterior; }
            set { _saldoAnterior = value; }
        }
        [DataMember]
        public decimal Cargos
        {
            get { return _cargos; }
            set { _cargos = value; }
        }
        [DataMember]
        public decimal Abonos
        {
            get { return _abonos; }
            set { _abonos = value; }
        }
        [DataMember]
        public decimal SaldoActual
        {
            get { return _saldoActual; }
            set { _saldoActual = value; }
        }

        /// <summary>
        /// Obtiene o establece la propiedad Vencido
        /// </summary>
        [DataMember]
        public decimal Vencido
        {
            get { return _vencido; }
            set { _vencido = value; }
        }
        /// <summary>
        /// Obtiene o establece la propiedad PorVencerMes
        /// </summary>
        [DataMember]
        public decimal PorVencerMes
        {
            get { return _porVencerMes; }
            set { _porVencerMes = value; }
        }
        [DataMember]
        public decimal Mes01
        {
            get { return _mes01; }
            set { _mes01 = value; }
        }
        [DataMember]
        public decimal Mes02
        {
            get { return _mes02; }
            set { _mes02 = value; }
        }
        [DataMember]
        public decimal Mes03
        {
            get { return _mes03; }
            set { _mes03 = value; }
        }

        /// <summary>
        /// Obtiene o establece la propiedad PorcentajeProntoPago
        /// </summary>
        [DataMember]
        public decimal PorcentajeProntoPago
        {
            get { return _porcentajeProntoPago; }
            set { _porcentajeProntoPago = value; }
        }
        /// <summary>
        /// Obtiene o establece la propiedad FechaVencimiento
        /// </summary>
        [DataMember]
        public DateTime FechaVencimiento
        {
            get { return _fechaVencimiento; }
            set { _fechaVencimiento = value; }
        }
        /// <summary>
        /// Obtiene o establece la propiedad Factura
        /// </summary>
        [DataMember]
        public string Factura
        {
            get { return _factura; }
            set { _factura = value; }
        }
        /// <summary>
        /// Obtiene o establece la propiedad DiasVencimiento
        /// </summary>
        [DataMember]
        public int DiasVencimiento
        {
            get { return _diasVencimiento; }
            set { _diasVencimiento = value; }
        }
        /// <summary>
        /// Obtiene o establece la propiedad ImporteVencido
        /// </summary>
        [DataMember]
        public decimal ImporteVencido
        {
            get { return _importeVencido; }
            set { _importeVencido = value; }
        }
        /// <summary>
        /// Obtiene o establece la propiedad ImporteXVencer1
        /// </summary>
        [DataMember]
        public decimal ImporteXVencer1
        {
            get { return _importeXVencer1; }
            set { _importeXVencer1 = value; }
        }
        /// <summary>
        /// Obtiene o establece la propiedad ImporteXVencer25
        /// </summary>
        [DataMember]
        public decimal ImporteXVencer25
        {
            get { return _importeXVencer25; }
            set { _importeXVencer25 = value; }
        }
        /// <summary>
        /// Obtiene o establece la propiedad ImporteXVencerMas6
        /// </summary>
        [DataMember]
        public decimal ImporteXVencerMas6
        {
            get { return _importeXVencerMas6; }
            set { _importeXVencerMas6 = value; }
        }

        #endregion
    }
}
