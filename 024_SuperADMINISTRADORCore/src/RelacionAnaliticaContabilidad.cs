/*
 * Holds one row of an accounting analytic report as a serializable data contract. It carries
 * identifiers and names for company, branch, year, ledger account and cost center, along with
 * balances, total columns, budget figures, four groups of twelve numbered decimals and layout
 * flags. Almost every value is a stored field that the caller fills. The class computes only three
 * read-only figures: SaldoMes from Debe, Haber and the account nature, and two budget variances
 * built on SaldoMes and on SaldoActual. None of the three is a data member, so a receiver
 * recomputes them from the serialized inputs.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core {

    [DataContract]
    public class RelacionAnaliticaContabilidad {

        /// <summary>
        /// These row-kind fields are not tied to the numeric fields anywhere in the class. A row
        /// flagged this way still carries whatever balances were assigned, which are zero by
        /// default.
        /// </summary>
        private bool _esEtiqueta;
        private string _titulo;

        /// <summary>
        /// Each Id, Clave and Nombre group is stored flat instead of as a reference object, so a
        /// row serializes without related entities. The class never checks the three values against
        /// each other.
        /// </summary>
        private int _id;
        private int _empresaId;
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalId;
        private int _sucursalClave;
        private string _sucursalNombre;
        private int _anio;
        private int _cuentaContableId;
        private string _cuentaContableClave;
        private string _cuentaContableNombre;
        /// <summary>
        /// SaldoMes compares this against the exact string "D". Any other value, including null or
        /// a lowercase "d", takes the opposite sign.
        /// </summary>
        private string _cuentaContableNaturaleza;
        /// <summary>
        /// Hierarchy depth and child count are stored as given. The class does not check that
        /// EsCuentaMayor agrees with them.
        /// </summary>
        private int _cuentaContableNivel;
        private int _cuentaContableNumeroHijos;
        private int _cuentaContableTipoId;
        private int _cuentaContableTipoClave;
        private string _cuentaContableTipoNombre;
        /// <summary>
        /// Cost center fields are independent of the account fields. A row may carry an account
        /// with CentroCostoId left at zero, and nothing here rejects it.
        /// </summary>
        private int _centroCostoId;
        private string _centroCostoClave;
        private string _centroCostoNombre;
        private int _centroCostoNivel;
        /// <summary>
        /// These are stored balances. SaldoActual is not derived here from SaldoAnterior, Debe and
        /// Haber, so whoever fills the row must keep them consistent if a report relies on that.
        /// </summary>
        private decimal _saldoAnterior;
        private decimal _debe;
        private decimal _haber;
        private decimal _saldoActual;

        /// <summary>
        /// These formatting-style flags are stored as given, and no calculation in this class reads
        /// them.
        /// </summary>
        private bool _esNegrita;
        private bool _esSalto;
        private bool _esCuentaMayor;

        /// <summary>
        /// Total columns are kept apart from the row's own Debe and Haber and are split into
        /// debit-side and credit-side balances. The class never sums rows into them, so a totals
        /// row is filled entirely by its producer.
        /// </summary>
        private decimal _saldoAnteriorDeudoraTotales;
        private decimal _saldoAnteriorAcreedoraTotales;
        private decimal _debeTotales;
        private decimal _haberTotales;
        private decimal _saldoActualDeudoraTotales;
        private decimal _saldoActualAcreedoraTotales;

        private string _codigoSAT;
        /// <summary>
        /// This is an int rather than a bool. The class enforces no range, and zero is the default.
        /// </summary>
        private int _tieneDetalles;

        private bool _esTotales;

        /// <summary>
        /// These feed the two variance properties. Both default to zero, so an unbudgeted row shows
        /// a variance equal to its negated balance.
        /// </summary>
        private decimal _presupuesto;
        private decimal _presupuestoAcumulado;

        /// <summary>
        /// Forty-eight plain decimals fall into four groups, MD, MH, M and MT, each numbered 01 to
        /// 12. No property in the class reads or totals them, so any relation among the groups
        /// rests on the code that fills them.
        /// </summary>
        private decimal _mD01;
        private decimal _mD02;
        private decimal _mD03;
        private decimal _mD04;
        private decimal _mD05;
        private decimal _mD06;
        private decimal _mD07;
        private decimal _mD08;
        private decimal _mD09;
        private decimal _mD10;
        private decimal _mD11;
        private decimal _mD12;
        private decimal _mH01;
        private decimal _mH02;
        private decimal _mH03;
        private decimal _mH04;
        private decimal _mH05;
        private decimal _mH06;
        private decimal _mH07;
        private decimal _mH08;
        private decimal _mH09;
        private decimal _mH10;
        private decimal _mH11;
        private decimal _mH12;
        private decimal _m01;
        private decimal _m02;
        private decimal _m03;
        private decimal _m04;
        private decimal _m05;
        private decimal _m06;
        private decimal _m07;
        private decimal _m08;
        private decimal _m09;
        private decimal _m10;
        private decimal _m11;
        private decimal _m12;
        private decimal _mT01;
        private decimal _mT02;
        private decimal _mT03;
        private decimal _mT04;
        private decimal _mT05;
        private decimal _mT06;
        private decimal _mT07;
        private decimal _mT08;
        private decimal _mT09;
        private decimal _mT10;
        private decimal _mT11;
        private decimal _mT12;

        /// <summary>
        /// Leaves every number at zero, every flag false and every string and reference null. The
        /// data contract serializer does not run this constructor when it rebuilds an object.
        /// </summary>
        public RelacionAnaliticaContabilidad() {
        }

        [DataMember]
        public bool EsEtiqueta { get { return _esEtiqueta; } set { _esEtiqueta = value; } }
        [DataMember]
        public string Titulo { get { return _titulo; } set { _titulo = value; } }

        [DataMember]
        public int Id { get { return _id; } set { _id = value; } }
        [DataMember]
        public int EmpresaId { get { return _empresaId; } set { _empresaId = value; } }
        [DataMember]
        public int EmpresaClave { get { return _empresaClave; } set { _empresaClave = value; } }
        [DataMember]
        public string EmpresaNombre { get { return _empresaNombre; } set { _empresaNombre = value; } }
        [DataMember]
        public int SucursalId { get { return _sucursalId; } set { _sucursalId = value; } }
        [DataMember]
        public int SucursalClave { get { return _sucursalClave; } set { _sucursalClave = value; } }
        [DataMember]
        public string SucursalNombre { get { return _sucursalNombre; } set { _sucursalNombre = value; } }
        [DataMember]
        public int Anio { get { return _anio; } set { _anio = value; } }
        [DataMember]
        public int CuentaContableId { get { return _cuentaContableId; } set { _cuentaContableId = value; } }
        [DataMember]
        public string CuentaContableClave { get { return _cuentaContableClave; } set { _cuentaContableClave = value; } }
        /// <summary>
        /// This is the only auto-implemented property, with no explicit backing field, yet it is
        /// serialized like the rest.
        /// </summary>
        [DataMember]
        public string CuentaContableAlfabetico { get; set; }
        [DataMember]
        public string CuentaContableNombre { get { return _cuentaContableNombre; } set { _cuentaContableNombre = value; } }
        [DataMember]
        public string CuentaContableNaturaleza { get { return _cuentaContableNaturaleza; } set { _cuentaContableNaturaleza = value; } }
        [DataMember]
        public int CuentaContableNivel { get { return _cuentaContableNivel; } set { _cuentaContableNivel = value; } }
        [DataMember]
        public int CuentaContableNumeroHijos { get { return _cuentaContableNumeroHijos; } set { _cuentaContableNumeroHijos = value; } }
        [DataMember]
        public int CuentaContableTipoId { get { return _cuentaContableTipoId; } set { _cuentaContableTipoId = value; } }
        [DataMember]
        public int CuentaContableTipoClave { get { return _cuentaContableTipoClave; } set { _cuentaContableTipoClave = value; } }
        [DataMember]
        public string CuentaContableTipoNombre { get { return _cuentaContableTipoNombre; } set { _cuentaContableTipoNombre = value; } }
        [DataMember]
        public int CentroCostoId { get { return _centroCostoId; } set { _centroCostoId = value; } }
        [DataMember]
        public string CentroCostoClave { get { return _centroCostoClave; } set { _centroCostoClave = value; } }
        [DataMember]
        public string CentroCostoNombre { get { return _centroCostoNombre; } set { _centroCostoNombre = value; } }
        [DataMember]
        public int CentroCostoNivel { get { return _centroCostoNivel; } set { _centroCostoNivel = value; } }

        [DataMember]
        public decimal SaldoAnterior { get { return _saldoAnterior; } set { _saldoAnterior = value; } }
        [DataMember]
        public decimal Debe { get { return _debe; } set { _debe = value; } }
        [DataMember]
        public decimal Haber { get { return _haber; } set { _haber = value; } }
        [DataMember]
        public decimal SaldoActual { get { return _saldoActual; } set { _saldoActual = value; } }
        /// <summary>
        /// Gives the net movement signed by account nature. With nature "D", Debe 500 and Haber 200
        /// give 300; with any other nature the same figures give -300. The setter discards the
        /// value, and the missing DataMember keeps this out of the serialized form.
        /// </summary>
        public decimal SaldoMes { get { return CuentaContableNaturaleza == "D" ? Debe - Haber : Haber - Debe; } set { } }

        [DataMember]
        public bool EsNegrita { get { return _esNegrita; } set { _esNegrita = value; } }
        [DataMember]
        public bool EsSalto { get { return _esSalto; } set { _esSalto = value; } }
        [DataMember]
        public bool EsCuentaMayor { get { return _esCuentaMayor; } set { _esCuentaMayor = value; } }

        [DataMember]
        public decimal SaldoAnteriorDeudoraTotales { get { return _saldoAnteriorDeudoraTotales; } set { _saldoAnteriorDeudoraTotales = value; } }
        [DataMember]
        public decimal SaldoAnteriorAcreedoraTotales { get { return _saldoAnteriorAcreedoraTotales; } set { _saldoAnteriorAcreedoraTotales = value; } }
        [DataMember]
        public decimal DebeTotales { get { return _debeTotales; } set { _debeTotales = value; } }
        [DataMember]
        public decimal HaberTotales { get { return _haberTotales; } set { _haberTotales = value; } }
        [DataMember]
        public decimal SaldoActualDeudoraTotales { get { return _saldoActualDeudoraTotales; } set { _saldoActualDeudoraTotales = value; } }
        [DataMember]
        public decimal SaldoActualAcreedoraTotales { get { return _saldoActualAcreedoraTotales; } set { _saldoActualAcreedoraTotales = value; } }

        /// <summary>
        /// Free text, with no format check in the class.
        /// </summary>
        [DataMember]
        public string CodigoSAT { get { return _codigoSAT; } set { _codigoSAT = value; } }
        /// <summary>
        /// Default is zero, and no property here reads it.
        /// </summary>
        [DataMember]
        public int TieneDetalles { get { return _tieneDetalles; } set { _tieneDetalles = value; } }

        /// <summary>
        /// A stored flag only; setting it does not switch any property over to the Totales fields.
        /// </summary>
        [DataMember]
        public bool EsTotales { get { return _esTotales; } set { _esTotales = value; } }

        [DataMember]
        public decimal Presupuesto { get { return _presupuesto; } set { _presupuesto = value; } }
        [DataMember]
        public decimal PresupuestoAcumulado { get { return _presupuestoAcumulado; } set { _presupuestoAcumulado = value; } }
        /// <summary>
        /// Budget minus the nature-signed movement: Presupuesto 1000 with SaldoMes 300 gives 700,
        /// and a movement above budget gives a negative result. Because it reads SaldoMes, it
        /// inherits that property's case-sensitive nature check.
        /// </summary>
        public decimal VariacionPresupuestoMes { get { return Presupuesto - SaldoMes; } set { } }
        /// <summary>
        /// Accumulated budget minus the stored SaldoActual, which is not a nature-signed figure:
        /// PresupuestoAcumulado 5000 with SaldoActual 4200 gives 800. Writes are ignored, and the
        /// value is not serialized.
        /// </summary>
        public decimal VariacionPresupuestoAcumulado { get { return PresupuestoAcumulado - SaldoActual; } set { } }

        /// <summary>
        /// The numbered decimals are not nullable, so a zero cannot be told apart from a value
        /// never set.
        /// </summary>
        [DataMember]
        public decimal MD01 { get { return _mD01; } set { _mD01 = value; } }
        [DataMember]
        public decimal MD02 { get { return _mD02; } set { _mD02 = value; } }
        [DataMember]
        public decimal MD03 { get { return _mD03; } set { _mD03 = value; } }
        [DataMember]
        public decimal MD04 { get { return _mD04; } set { _mD04 = value; } }
        [DataMember]
        public decimal MD05 { get { return _mD05; } set { _mD05 = value; } }
        [DataMember]
        public decimal MD06 { get { return _mD06; } set { _mD06 = value; } }
        [DataMember]
        public decimal MD07 { get { return _mD07; } set { _mD07 = value; } }
        [DataMember]
        public decimal MD08 { get { return _mD08; } set { _mD08 = value; } }
        [DataMember]
        public decimal MD09 { get { return _mD09; } set { _mD09 = value; } }
        [DataMember]
        public decimal MD10 { get { return _mD10; } set { _mD10 = value; } }
        [DataMember]
        public decimal MD11 { get { return _mD11; } set { _mD11 = value; } }
        [DataMember]
        public decimal MD12 { get { return _mD12; } set { _mD12 = value; } }
        [DataMember]
        public decimal MH01 { get { return _mH01; } set { _mH01 = value; } }
        [DataMember]
        public decimal MH02 { get { return _mH02; } set { _mH02 = value; } }
        [DataMember]
        public decimal MH03 { get { return _mH03; } set { _mH03 = value; } }
        [DataMember]
        public decimal MH04 { get { return _mH04; } set { _mH04 = value; } }
        [DataMember]
        public decimal MH05 { get { return _mH05; } set { _mH05 = value; } }
        [DataMember]
        public decimal MH06 { get { return _mH06; } set { _mH06 = value; } }
        [DataMember]
        public decimal MH07 { get { return _mH07; } set { _mH07 = value; } }
        [DataMember]
        public decimal MH08 { get { return _mH08; } set { _mH08 = value; } }
        [DataMember]
        public decimal MH09 { get { return _mH09; } set { _mH09 = value; } }
        [DataMember]
        public decimal MH10 { get { return _mH10; } set { _mH10 = value; } }
        [DataMember]
        public decimal MH11 { get { return _mH11; } set { _mH11 = value; } }
        [DataMember]
        public decimal MH12 { get { return _mH12; } set { _mH12 = value; } }
        [DataMember]
        public decimal M01 { get { return _m01; } set { _m01 = value; } }
        [DataMember]
        public decimal M02 { get { return _m02; } set { _m02 = value; } }
        [DataMember]
        public decimal M03 { get { return _m03; } set { _m03 = value; } }
        [DataMember]
        public decimal M04 { get { return _m04; } set { _m04 = value; } }
        [DataMember]
        public decimal M05 { get { return _m05; } set { _m05 = value; } }
        [DataMember]
        public decimal M06 { get { return _m06; } set { _m06 = value; } }
        [DataMember]
        public decimal M07 { get { return _m07; } set { _m07 = value; } }
        [DataMember]
        public decimal M08 { get { return _m08; } set { _m08 = value; } }
        [DataMember]
        public decimal M09 { get { return _m09; } set { _m09 = value; } }
        [DataMember]
        public decimal M10 { get { return _m10; } set { _m10 = value; } }
        [DataMember]
        public decimal M11 { get { return _m11; } set { _m11 = value; } }
        [DataMember]
        public decimal M12 { get { return _m12; } set { _m12 = value; } }
        [DataMember]
        public decimal MT01 { get { return _mT01; } set { _mT01 = value; } }
        [DataMember]
        public decimal MT02 { get { return _mT02; } set { _mT02 = value; } }
        [DataMember]
        public decimal MT03 { get { return _mT03; } set { _mT03 = value; } }
        [DataMember]
        public decimal MT04 { get { return _mT04; } set { _mT04 = value; } }
        [DataMember]
        public decimal MT05 { get { return _mT05; } set { _mT05 = value; } }
        [DataMember]
        public decimal MT06 { get { return _mT06; } set { _mT06 = value; } }
        [DataMember]
        public decimal MT07 { get { return _mT07; } set { _mT07 = value; } }
        [DataMember]
        public decimal MT08 { get { return _mT08; } set { _mT08 = value; } }
        [DataMember]
        public decimal MT09 { get { return _mT09; } set { _mT09 = value; } }
        [DataMember]
        public decimal MT10 { get { return _mT10; } set { _mT10 = value; } }
        [DataMember]
        public decimal MT11 { get { return _mT11; } set { _mT11 = value; } }
        [DataMember]
        public decimal MT12 { get { return _mT12; } set { _mT12 = value; } }
    }
}
