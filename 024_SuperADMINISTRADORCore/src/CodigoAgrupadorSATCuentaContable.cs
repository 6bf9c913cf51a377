/*
 * Holds one account row for balance reporting: Clave, Nombre, Rubro and SubRubro with their names,
 * a set of decimal balances and the EsCuentaMayor flag. The balances are SaldoAnterior, Cargos,
 * Abonos and SaldoFinal, several with Acreedor and Deudor variants and a Totales variant. The
 * class derives none of them: the caller assigns every figure, and no setter keeps one value
 * consistent with another. Every property except SaldoFinal is a data member.
 */
using VelleLio.Infraestructure;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CodigoAgrupadorSATCuentaContable
    {
        private int _id;
        private string _clave;
        private string _nombre;
        /// <summary>
        /// Rubro and SubRubro are stored as integers beside their names in _rubroNombre and
        /// _subRubroNombre; nothing here checks that a number matches its name.
        /// </summary>
        private int _rubro;
        private string _rubroNombre;
        private int _subRubro;
        private string _subRubroNombre;
        /// <summary>
        /// Every balance field starts at 0m, so a row that was never filled reads as zero balances
        /// rather than as missing.
        /// </summary>
        private decimal _saldoAnterior;
        private decimal _saldoAnteriorTotales;
        private decimal _saldoAnteriorAcreedor;
        private decimal _saldoAnteriorDeudor;
        /// <summary>
        /// Cargos and CargosTotales, like Abonos and AbonosTotales, are independent fields: setting
        /// one never updates the other.
        /// </summary>
        private decimal _cargos;
        private decimal _cargosTotales;
        private decimal _abonos;
        private decimal _abonosTotales;
        /// <summary>
        /// Stored on its own; it is not computed here from SaldoAnterior, Cargos and Abonos.
        /// </summary>
        private decimal _saldoFinal;
        private decimal _saldoFinalAcreedor;
        private decimal _saldoFinalDeudor;
        private decimal _saldoFinalTotales;
        /// <summary>
        /// _saldoFinalPC is a separate balance with its own data member and no tie to the other
        /// fields.
        /// </summary>
        private decimal _saldoFinalPC;
        private decimal _saldoAnteriorAcreedorTotales;
        private decimal _saldoAnteriorDeudorTotales;
        private decimal _saldoFinalAcreedorTotales;
        private decimal _saldoFinalDeudorTotales;
        /// <summary>
        /// Backs EsCuentaMayor, which defaults to false.
        /// </summary>
        private bool _esCuentaMayor;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public string Clave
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
        public int Rubro
        {
            get { return _rubro; }
            set { _rubro = value; }
        }

        [DataMember]
        public string RubroNombre
        {
            get { return _rubroNombre; }
            set { _rubroNombre = value; }
        }

        [DataMember]
        public int SubRubro
        {
            get { return _subRubro; }
            set { _subRubro = value; }
        }

        [DataMember]
        public string SubRubroNombre
        {
            get { return _subRubroNombre; }
            set { _subRubroNombre = value; }
        }

        [DataMember]
        public decimal SaldoAnterior
        {
            get { return _saldoAnterior; }
            set { _saldoAnterior = value; }
        }

        /// <summary>
        /// The Totales variants are filled by the caller; nothing here sums rows into them.
        /// </summary>
        [DataMember]
        public decimal SaldoAnteriorTotales
        {
            get { return _saldoAnteriorTotales; }
            set { _saldoAnteriorTotales = value; }
        }

        [DataMember]
        public decimal SaldoAnteriorAcreedor
        {
            get { return _saldoAnteriorAcreedor; }
            set { _saldoAnteriorAcreedor = value; }
        }

        [DataMember]
        public decimal SaldoAnteriorDeudor
        {
            get { return _saldoAnteriorDeudor; }
            set { _saldoAnteriorDeudor = value; }
        }

        [DataMember]
        public decimal Cargos
        {
            get { return _cargos; }
            set { _cargos = value; }
        }

        [DataMember]
        public decimal CargosTotales
        {
            get { return _cargosTotales; }
            set { _cargosTotales = value; }
        }

        [DataMember]
        public decimal Abonos
        {
            get { return _abonos; }
            set { _abonos = value; }
        }

        [DataMember]
        public decimal AbonosTotales
        {
            get { return _abonosTotales; }
            set { _abonosTotales = value; }
        }

        /// <summary>
        /// Has no [DataMember], so DataContractSerializer skips it. Across a serialization boundary
        /// SaldoFinal arrives as 0, while SaldoFinalAcreedor, SaldoFinalDeudor and
        /// SaldoFinalTotales keep their values.
        /// </summary>
        public decimal SaldoFinal
        {
            get { return _saldoFinal; }
            set { _saldoFinal = value; }
        }

        [DataMember]
        public decimal SaldoFinalAcreedor
        {
            get { return _saldoFinalAcreedor; }
            set { _saldoFinalAcreedor = value; }
        }

        [DataMember]
        public decimal SaldoFinalDeudor
        {
            get { return _saldoFinalDeudor; }
            set { _saldoFinalDeudor = value; }
        }
        [DataMember]
        public decimal SaldoFinalTotales
        {
            get { return _saldoFinalTotales; }
            set { _saldoFinalTotales = value; }
        }

        [DataMember]
        public decimal SaldoFinalPC
        {
            get { return _saldoFinalPC; }
            set { _saldoFinalPC = value; }
        }

        [DataMember]
        public decimal SaldoAnteriorAcreedorTotales
        {
            get { return _saldoAnteriorAcreedorTotales; }
            set { _saldoAnteriorAcreedorTotales = value; }
        }

        [DataMember]
        public decimal SaldoAnteriorDeudorTotales
        {
            get { return _saldoAnteriorDeudorTotales; }
            set { _saldoAnteriorDeudorTotales = value; }
        }

        [DataMember]
        public decimal SaldoFinalAcreedorTotales
        {
            get { return _saldoFinalAcreedorTotales; }
            set { _saldoFinalAcreedorTotales = value; }
        }

        [DataMember]
        public decimal SaldoFinalDeudorTotales
        {
            get { return _saldoFinalDeudorTotales; }
            set { _saldoFinalDeudorTotales = value; }
        }
        /// <summary>
        /// Serialized like the other members; the expression-bodied accessors behave the same as
        /// the block accessors above.
        /// </summary>
        [DataMember]
        public bool EsCuentaMayor { get => _esCuentaMayor; set => _esCuentaMayor = value; }
    }
}
