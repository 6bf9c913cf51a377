/*
 * Holds the column settings of one ConciliacionFormatoAscii as a data contract, where each public
 * property is a bare get/set over a private field. Beside Id, Clave, Nombre, Separador, SinTitulo,
 * PuntodecimalImporte and CuentaBanco, each kind of column setting appears in variants suffixed
 * PI, PF, NP and NC. All column settings are strings, so nothing here parses, checks or relates
 * them, and a consumer reading a file must interpret each value itself. CuentaContable is the only
 * group with no NP variant.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
   /// <summary>
   /// With no Name or Order on the members, DataContractSerializer writes them alphabetically by
   /// ordinal comparison, so within a group the suffixes come out as NC, NP, PF, PI (for example
   /// AnioEmisionNC before AnioEmisionNP before AnioEmisionPF before AnioEmisionPI). Renaming any
   /// property changes both its element name and its position. Members missing from incoming data
   /// stay null for strings, 0 for ints and false for bools.
   /// </summary>
   [DataContractAttribute]
    public class ConciliacionFormatoAscii
    {
        private int _id;
        private int _clave;
        private string _nombre;
        /// <summary>
        /// Separador is a string, not a char, so it can hold any number of characters, and it may
        /// be null or empty because nothing here requires a value.
        /// </summary>
        private string _separador;
        /// <summary>
        /// SinTitulo defaults to false when it is never set or is absent on deserialization.
        /// </summary>
        private bool _sinTitulo;
        /// <summary>
        /// This group has PI, PF and NC variants only, so code that loops over all four suffixes
        /// will find no CuentaContableNP member.
        /// </summary>
        private string _cuentaContablePI;
        private string _cuentaContablePF;
        private string _cuentaContableNC;
        /// <summary>
        /// TipoyNoPoliza keeps one combined string per variant rather than separate type and number
        /// fields.
        /// </summary>
        private string _tipoyNoPolizaPI;
        private string _tipoyNoPolizaPF;
        private string _tipoyNoPolizaNP;
        private string _tipoyNoPolizaNC;
        /// <summary>
        /// Day, month and year of emission are kept as three separate string settings per variant,
        /// so one emission date is described by twelve members in all.
        /// </summary>
        private string _diaEmisionPI;
        private string _diaEmisionPF;
        private string _diaEmisionNP;
        private string _diaEmisionNC;
        private string _mesEmisionPI;
        private string _mesEmisionPF;
        private string _mesEmisionNP;
        private string _mesEmisionNC;
        private string _anioEmisionPI;
        private string _anioEmisionPF;
        private string _anioEmisionNP;
        private string _anioEmisionNC;
        /// <summary>
        /// NumeroCheque and NoDepositoAbono each follow the same four-variant pattern.
        /// </summary>
        private string _numeroChequePI;
        private string _numeroChequePF;
        private string _numeroChequeNP;
        private string _numeroChequeNC;
        private string _noDepositoAbonoPI;
        private string _noDepositoAbonoPF;
        private string _noDepositoAbonoNP;
        private string _noDepositoAbonoNC;
        /// <summary>
        /// BeneficiarioConcepto is a single string setting per variant.
        /// </summary>
        private string _beneficiarioConceptoPI;
        private string _beneficiarioConceptoPF;
        private string _beneficiarioConceptoNP;
        private string _beneficiarioConceptoNC;
        /// <summary>
        /// The Cargo and Abono groups each pair an Identificacion setting with an Importe setting,
        /// giving sixteen members across the four variants.
        /// </summary>
        private string _identificacionCargoPI;
        private string _identificacionCargoPF;
        private string _identificacionCargoNP;
        private string _identificacionCargoNC;
        private string _importeCargoPI;
        private string _importeCargoPF;
        private string _importeCargoNP;
        private string _importeCargoNC;
        private string _identificacionAbonoPI;
        private string _identificacionAbonoPF;
        private string _identificacionAbonoNP;
        private string _identificacionAbonoNC;
        private string _importeAbonoPI;
        private string _importeAbonoPF;
        private string _importeAbonoNP;
        private string _importeAbonoNC;
        /// <summary>
        /// A single flag rather than one per variant, and it defaults to false.
        /// </summary>
        private bool _puntodecimalImporte;
        /// <summary>
        /// CuentaBanco is one string with no suffix, unlike the per-variant CuentaContable
        /// settings.
        /// </summary>
        private string _cuentaBanco;


        /// <summary>
        /// Id and Clave are separate ints, and nothing here keeps them in step or makes either
        /// unique.
        /// </summary>
        [DataMemberAttribute]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMemberAttribute]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [DataMemberAttribute]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        /// <summary>
        /// The value is stored exactly as given, so whitespace or an empty string passes through
        /// unchanged.
        /// </summary>
        [DataMemberAttribute]
        public string Separador
        {
            get { return _separador; }
            set { _separador = value; }
        }
        [DataMemberAttribute]
        public bool SinTitulo
        {
            get { return _sinTitulo; }
            set { _sinTitulo = value; }
        }

        /// <summary>
        /// Each variant's account setting can be assigned independently, and setting one never
        /// affects the others.
        /// </summary>
        [DataMemberAttribute]
        public string CuentaContablePI
        {
            get { return _cuentaContablePI; }
            set { _cuentaContablePI = value; }
        }

        [DataMemberAttribute]
        public string CuentaContablePF
        {
            get { return _cuentaContablePF; }
            set { _cuentaContablePF = value; }
        }
        [DataMemberAttribute]
        public string CuentaContableNC
        {
            get { return _cuentaContableNC; }
            set { _cuentaContableNC = value; }
        }
        [DataMemberAttribute]
        public string TipoyNoPolizaPI
        {
            get { return _tipoyNoPolizaPI; }
            set { _tipoyNoPolizaPI = value; }
        }
        [DataMemberAttribute]
        public string TipoyNoPolizaPF
        {
            get { return _tipoyNoPolizaPF; }
            set { _tipoyNoPolizaPF = value; }
        }

        [DataMemberAttribute]
        public string TipoyNoPolizaNP
        {
            get { return _tipoyNoPolizaNP; }
            set { _tipoyNoPolizaNP = value; }
        }

        [DataMemberAttribute]
        public string TipoyNoPolizaNC
        {
            get { return _tipoyNoPolizaNC; }
            set { _tipoyNoPolizaNC = value; }
        }

        /// <summary>
        /// The day setting is a string, so its content is not checked here against any day range.
        /// </summary>
        [DataMemberAttribute]
        public string DiaEmisionPI
        {
            get { return _diaEmisionPI; }
            set { _diaEmisionPI = value; }
        }
        [DataMemberAttribute]
        public string DiaEmisionPF
        {
            get { return _diaEmisionPF; }
            set { _diaEmisionPF = value; }
        }

        [DataMemberAttribute]
        public string DiaEmisionNP
        {
            get { return _diaEmisionNP; }
            set { _diaEmisionNP = value; }
        } 

        [DataMemberAttribute]
        public string DiaEmisionNC
        {
            get { return _diaEmisionNC; }
            set { _diaEmisionNC = value; }
        }
        [DataMemberAttribute]
        public string MesEmisionPI
        {
            get { return _mesEmisionPI; }
            set { _mesEmisionPI = value; }
        }

        [DataMemberAttribute]
        public string MesEmisionPF
        {
            get { return _mesEmisionPF; }
            set { _mesEmisionPF = value; }
        }

        [DataMemberAttribute]
        public string MesEmisionNP
        {
            get { return _mesEmisionNP; }
            set { _mesEmisionNP = value; }
        }

        [DataMemberAttribute]
        public string MesEmisionNC
        {
            get { return _mesEmisionNC; }
            set { _mesEmisionNC = value; }
        }

        [DataMemberAttribute]
        public string AnioEmisionPI
        {
            get { return _anioEmisionPI; }
            set { _anioEmisionPI = value; }
        }

        [DataMemberAttribute]
        public string AnioEmisionPF
        {
            get { return _anioEmisionPF; }
            set { _anioEmisionPF = value; }
        }

        [DataMemberAttribute]
        public string AnioEmisionNP
        {
            get { return _anioEmisionNP; }
            set { _anioEmisionNP = value; }
        }

        [DataMemberAttribute]
        public string AnioEmisionNC
        {
            get { return _anioEmisionNC; }
            set { _anioEmisionNC = value; }
        }
        [DataMemberAttribute]
        public string NumeroChequePI
        {
            get { return _numeroChequePI; }
            set { _numeroChequePI = value; }
        }

        [DataMemberAttribute]
        public string NumeroChequePF
        {
            get { return _numeroChequePF; }
            set { _numeroChequePF = value; }
        }

        [DataMemberAttribute]
        public string NumeroChequeNP
        {
            get { return _numeroChequeNP; }
            set { _numeroChequeNP = value; }
        }

        [DataMemberAttribute]
        public string NumeroChequeNC
        {
            get { return _numeroChequeNC; }
            set { _numeroChequeNC = value; }
        }

        [DataMemberAttribute]
        public string NoDepositoAbonoPI
        {
            get { return _noDepositoAbonoPI; }
            set { _noDepositoAbonoPI = value; }
        }

        [DataMemberAttribute]
        public string NoDepositoAbonoPF
        {
            get { return _noDepositoAbonoPF; }
            set { _noDepositoAbonoPF = value; }
        }

        [DataMemberAttribute]
        public string NoDepositoAbonoNP
        {
            get { return _noDepositoAbonoNP; }
            set { _noDepositoAbonoNP = value; }
        }

        [DataMemberAttribute]
        public string NoDepositoAbonoNC
        {
            get { return _noDepositoAbonoNC; }
            set { _noDepositoAbonoNC = value; }
        }

        [DataMemberAttribute]
        public string BeneficiarioConceptoPI
        {
            get { return _beneficiarioConceptoPI; }
            set { _beneficiarioConceptoPI = value; }
        }

        [DataMemberAttribute]
        public string BeneficiarioConceptoPF
        {
            get { return _beneficiarioConceptoPF; }
            set { _beneficiarioConceptoPF = value; }
        }

        [DataMemberAttribute]
        public string BeneficiarioConceptoNP
        {
            get { return _beneficiarioConceptoNP; }
            set { _beneficiarioConceptoNP = value; }
        }

        [DataMemberAttribute]
        public string BeneficiarioConceptoNC
        {
            get { return _beneficiarioConceptoNC; }
            set { _beneficiarioConceptoNC = value; }
        }

        [DataMemberAttribute]
        public string IdentificacionCargoPI
        {
            get { return _identificacionCargoPI; }
            set { _identificacionCargoPI = value; }
        }

        [DataMemberAttribute]
        public string IdentificacionCargoPF
        {
            get { return _identificacionCargoPF; }
            set { _identificacionCargoPF = value; }
        }

        [DataMemberAttribute]
        public string IdentificacionCargoNP
        {
            get { return _identificacionCargoNP; }
            set { _identificacionCargoNP = value; }
        }

        [DataMemberAttribute]
        public string IdentificacionCargoNC
        {
            get { return _identificacionCargoNC; }
            set { _identificacionCargoNC = value; }
        }

        /// <summary>
        /// Importe settings are strings like the rest, so decimal handling is left to whoever reads
        /// PuntodecimalImporte.
        /// </summary>
        [DataMemberAttribute]
        public string ImporteCargoPI
        {
            get { return _importeCargoPI; }
            set { _importeCargoPI = value; }
        }

        [DataMemberAttribute]
        public string ImporteCargoPF
        {
            get { return _importeCargoPF; }
            set { _importeCargoPF = value; }
        }

        [DataMemberAttribute]
        public string ImporteCargoNP
        {
            get { return _importeCargoNP; }
            set { _importeCargoNP = value; }
        }
        [DataMemberAttribute]
        public string ImporteCargoNC
        {
            get { return _importeCargoNC; }
            set { _importeCargoNC = value; }
        }

        [DataMemberAttribute]
        public string IdentificacionAbonoPI
        {
            get { return _identificacionAbonoPI; }
            set { _identificacionAbonoPI = value; }
        }

        [DataMemberAttribute]
        public string IdentificacionAbonoPF
        {
            get { return _identificacionAbonoPF; }
            set { _identificacionAbonoPF = value; }
        }

        [DataMemberAttribute]
        public string IdentificacionAbonoNP
        {
            get { return _identificacionAbonoNP; }
            set { _identificacionAbonoNP = value; }
        }

        [DataMemberAttribute]
        public string IdentificacionAbonoNC
        {
            get { return _identificacionAbonoNC; }
            set { _identificacionAbonoNC = value; }
        }

        [DataMemberAttribute]
        public string ImporteAbonoPI
        {
            get { return _importeAbonoPI; }
            set { _importeAbonoPI = value; }
        }

        [DataMemberAttribute]
        public string ImporteAbonoPF
        {
            get { return _importeAbonoPF; }
            set { _importeAbonoPF = value; }
        }

        [DataMemberAttribute]
        public string ImporteAbonoNP
        {
            get { return _importeAbonoNP; }
            set { _importeAbonoNP = value; }
        }

        [DataMemberAttribute]
        public string ImporteAbonoNC
        {
            get { return _importeAbonoNC; }
            set { _importeAbonoNC = value; }
        }
        /// <summary>
        /// PuntodecimalImporte is read and written on its own, with no link enforced to any Importe
        /// setting.
        /// </summary>
        [DataMemberAttribute]
        public bool PuntodecimalImporte
        {
            get { return _puntodecimalImporte; }
            set { _puntodecimalImporte = value; }
        }

        /// <summary>
        /// CuentaBanco is null until assigned.
        /// </summary>
        [DataMemberAttribute]
        public string CuentaBanco
        {
            get { return _cuentaBanco; }
            set { _cuentaBanco = value; }
        }
	}
}
