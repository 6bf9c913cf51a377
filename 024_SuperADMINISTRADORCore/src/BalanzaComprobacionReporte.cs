/*
 * Declares one serializable report row with no behaviour, only get/set properties over private
 * fields. The row carries empresa and sucursal identifiers, an Anio, cuenta contable data (Clave,
 * Nombre, a text Naturaleza and a Nivel) and many decimal amounts. The amounts are: a previous and
 * current saldo with Debe and Haber, the same saldos split into deudor and acreedor sides, an
 * apertura pair, three numbered series (D00–D13, H00–H13, S00–S12), then TAD, TAH and Orden. No
 * property is computed from another, so whatever builds the row must keep the amounts consistent
 * with each other.
 */
using System.ServiceModel;
using NHibernate;
using NHibernate.Criterion;
using System.Runtime.Serialization;
#region Using SuperAdministrador
using SuperADMINISTRADOR.Core;
#endregion Using SuperAdministrador

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// The serializer writes the [DataMember] properties alphabetically, because no Order is given,
    /// and uses each property name as the wire name. Names are case-sensitive, so "D00" and "d00"
    /// are different members, and renaming any property breaks existing clients.
    /// </summary>
    [DataContract()]
    public class BalanzaComprobacionReporte
    {
        #region Constructores
        /// <summary>
        /// This constructor does not run during DataContractSerializer deserialization.
        /// Initialization added here would not reach deserialized rows, whose missing members stay
        /// 0 or null.
        /// </summary>
        public BalanzaComprobacionReporte()
        {
        }
        #endregion Constructores

        #region Miembros de Datos

        /// <summary>
        /// Id is an int here, while CapturaPolizaDetalleVerificador uses a long Id. Copying a long
        /// into this field needs a cast that can overflow.
        /// </summary>
        private int _id;
        private int _empresaId;
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalId;
        private int _sucursalClave;
        private string _sucursalNombre;
        /// <summary>
        /// Anio has no range check. It is stored exactly as assigned.
        /// </summary>
        private int _anio;
        private int _cuentaContableId;
        private string _cuentaContableClave;
        private string _cuentaContableNombre;
        /// <summary>
        /// Naturaleza is a string here but an int in BalanceContabilidad. Moving a value between
        /// the two classes needs an explicit conversion, and int.Parse throws FormatException on
        /// text that is not a number.
        /// </summary>
        private string _cuentaContableNaturaleza;
        /// <summary>
        /// Nivel is a plain int. Nothing here limits its range or ties it to the format of
        /// CuentaContableClave.
        /// </summary>
        private int _cuentaContableNivel;
        /// <summary>
        /// SaldoAnterior, Debe, Haber and SaldoActual are four independent values. Setting Debe
        /// does not recompute SaldoActual, so any balance equation must be applied by the code that
        /// fills the row.
        /// </summary>
        private decimal _saldoAnterior;
        private decimal _debe;
        private decimal _haber;
        private decimal _saldoActual;
        /// <summary>
        /// The deudor and acreedor sides of each saldo are stored separately. Nothing prevents both
        /// sides of a pair from holding non-zero values at the same time.
        /// </summary>
        private decimal _saldoAnteriorDeudor;
        private decimal _saldoAnteriorAcreedor;
        private decimal _saldoActualDeudor;
        private decimal _saldoActualAcreedor;
        /// <summary>
        /// The apertura pair has no link to SaldoAnterior or to the D00/H00 values. Each is set on
        /// its own.
        /// </summary>
        private decimal _saldoAperturaDeudor;
        private decimal _saldoAperturaAcreedor;
        /// <summary>
        /// D00 through D13 are fourteen separate fields, counting the 00 entry, not an array.
        /// Totalling them means naming each one, and a decimal sum that passes about 7.9e28 throws
        /// OverflowException.
        /// </summary>
        private decimal _d00;
        private decimal _d01;
        private decimal _d02;
        private decimal _d03;
        private decimal _d04;
        private decimal _d05;
        private decimal _d06;
        private decimal _d07;
        private decimal _d08;
        private decimal _d09;
        private decimal _d10;
        private decimal _d11;
        private decimal _d12;
        private decimal _d13;
        /// <summary>
        /// H00 through H13 match the D series one for one: fourteen fields, 00 to 13.
        /// </summary>
        private decimal _h00;
        private decimal _h01;
        private decimal _h02;
        private decimal _h03;
        private decimal _h04;
        private decimal _h05;
        private decimal _h06;
        private decimal _h07;
        private decimal _h08;
        private decimal _h09;
        private decimal _h10;
        private decimal _h11;
        private decimal _h12;
        private decimal _h13;
        /// <summary>
        /// The S series stops at S12, giving thirteen fields against fourteen in D and H. A loop
        /// that pairs index i across all three series must stop at 12 for S, or skip S13, which
        /// does not exist.
        /// </summary>
        private decimal _s00;
        private decimal _s01;
        private decimal _s02;
        private decimal _s03;
        private decimal _s04;
        private decimal _s05;
        private decimal _s06;
        private decimal _s07;
        private decimal _s08;
        private decimal _s09;
        private decimal _s10;
        private decimal _s11;
        private decimal _s12;
        /// <summary>
        /// TAD and TAH are stored as given. The class does not total them from the D or H series.
        /// </summary>
        private decimal _tAD;
        private decimal _tAH;
        /// <summary>
        /// Orden defaults to 0, and nothing here sorts by it.
        /// </summary>
        private int _orden;

        #endregion Miembros de Datos

        #region propiedades

        /// <summary>
        /// Every property below is a plain get/set with no validation. Null strings and negative or
        /// zero amounts are kept as assigned.
        /// </summary>
        [DataMember()]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember()]
        public int EmpresaId
        {
            get { return _empresaId; }
            set { _empresaId = value; }
        }

        [DataMember()]
        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }

        [DataMember()]
        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }

        [DataMember()]
        public int SucursalId
        {
            get { return _sucursalId; }
            set { _sucursalId = value; }
        }

        [DataMember()]
        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }

        [DataMember()]
        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }

        [DataMember()]
        public int Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }

        [DataMember()]
        public int CuentaContableId
        {
            get { return _cuentaContableId; }
            set { _cuentaContableId = value; }
        }

        [DataMember()]
        public string CuentaContableClave
        {
            get { return _cuentaContableClave; }
            set { _cuentaContableClave = value; }
        }

        [DataMember()]
        public string CuentaContableNombre
        {
            get { return _cuentaContableNombre; }
            set { _cuentaContableNombre = value; }
        }

        [DataMember()]
        public string CuentaContableNaturaleza
        {
            get { return _cuentaContableNaturaleza; }
            set { _cuentaContableNaturaleza = value; }
        }

        [DataMember()]
        public int CuentaContableNivel
        {
            get { return _cuentaContableNivel; }
            set { _cuentaContableNivel = value; }
        }

        [DataMember()]
        public decimal SaldoAnterior
        {
            get { return _saldoAnterior; }
            set { _saldoAnterior = value; }
        }

        [DataMember()]
        public decimal Debe
        {
            get { return _debe; }
            set { _debe = value; }
        }

        [DataMember()]
        public decimal Haber
        {
            get { return _haber; }
            set { _haber = value; }
        }

        [DataMember()]
        public decimal SaldoActual
        {
            get { return _saldoActual; }
            set { _saldoActual = value; }
        }

        [DataMember()]
        public decimal SaldoAnteriorDeudor
        {
            get { return _saldoAnteriorDeudor; }
            set { _saldoAnteriorDeudor = value; }
        }

        [DataMember()]
        public decimal SaldoAnteriorAcreedor
        {
            get { return _saldoAnteriorAcreedor; }
            set { _saldoAnteriorAcreedor = value; }
        }

        [DataMember()]
        public decimal SaldoActualDeudor
        {
            get { return _saldoActualDeudor; }
            set { _saldoActualDeudor = value; }
        }

        [DataMember()]
        public decimal SaldoActualAcreedor
        {
            get { return _saldoActualAcreedor; }
            set { _saldoActualAcreedor = value; }
        }

        [DataMember()]
        public decimal SaldoAperturaDeudor
        {
            get { return _saldoAperturaDeudor; }
            set { _saldoAperturaDeudor = value; }
        }

        [DataMember()]
        public decimal SaldoAperturaAcreedor
        {
            get { return _saldoAperturaAcreedor; }
            set { _saldoAperturaAcreedor = value; }
        }

        /// <summary>
        /// The D, H and S properties serialize under these exact names, D00 through S12.
        /// </summary>
        [DataMember()]
        public decimal D00
        {
            get { return _d00; }
            set { _d00 = value; }
        }

        [DataMember()]
        public decimal D01
        {
            get { return _d01; }
            set { _d01 = value; }
        }

        [DataMember()]
        public decimal D02
        {
            get { return _d02; }
            set { _d02 = value; }
        }

        [DataMember()]
        public decimal D03
        {
            get { return _d03; }
            set { _d03 = value; }
        }

        [DataMember()]
        public decimal D04
        {
            get { return _d04; }
            set { _d04 = value; }
        }

        [DataMember()]
        public decimal D05
        {
            get { return _d05; }
            set { _d05 = value; }
        }

        [DataMember()]
        public decimal D06
        {
            get { return _d06; }
            set { _d06 = value; }
        }

        [DataMember()]
        public decimal D07
        {
            get { return _d07; }
            set { _d07 = value; }
        }

        [DataMember()]
        public decimal D08
        {
            get { return _d08; }
            set { _d08 = value; }
        }

        [DataMember()]
        public decimal D09
        {
            get { return _d09; }
            set { _d09 = value; }
        }

        [DataMember()]
        public decimal D10
        {
            get { return _d10; }
            set { _d10 = value; }
        }

        [DataMember()]
        public decimal D11
        {
            get { return _d11; }
            set { _d11 = value; }
        }

        [DataMember()]
        public decimal D12
        {
            get { return _d12; }
            set { _d12 = value; }
        }

        [DataMember()]
        public decimal D13
        {
            get { return _d13; }
            set { _d13 = value; }
        }

        [DataMember()]
        public decimal H00
        {
            get { return _h00; }
            set { _h00 = value; }
        }

        [DataMember()]
        public decimal H01
        {
            get { return _h01; }
            set { _h01 = value; }
        }

        [DataMember()]
        public decimal H02
        {
            get { return _h02; }
            set { _h02 = value; }
        }

        [DataMember()]
        public decimal H03
        {
            get { return _h03; }
            set { _h03 = value; }
        }

        [DataMember()]
        public decimal H04
        {
            get { return _h04; }
            set { _h04 = value; }
        }

        [DataMember()]
        public decimal H05
        {
            get { return _h05; }
            set { _h05 = value; }
        }

        [DataMember()]
        public decimal H06
        {
            get { return _h06; }
            set { _h06 = value; }
        }

        [DataMember()]
        public decimal H07
        {
            get { return _h07; }
            set { _h07 = value; }
        }

        [DataMember()]
        public decimal H08
        {
            get { return _h08; }
            set { _h08 = value; }
        }

        [DataMember()]
        public decimal H09
        {
            get { return _h09; }
            set { _h09 = value; }
        }

        [DataMember()]
        public decimal H10
        {
            get { return _h10; }
            set { _h10 = value; }
        }

        [DataMember()]
        public decimal H11
        {
            get { return _h11; }
            set { _h11 = value; }
        }

        [DataMember()]
        public decimal H12
        {
            get { return _h12; }
            set { _h12 = value; }
        }

        [DataMember()]
        public decimal H13
        {
            get { return _h13; }
            set { _h13 = value; }
        }

        [DataMember()]
        public decimal S00
        {
            get { return _s00; }
            set { _s00 = value; }
        }

        [DataMember()]
        public decimal S01
        {
            get { return _s01; }
            set { _s01 = value; }
        }

        [DataMember()]
        public decimal S02
        {
            get { return _s02; }
            set { _s02 = value; }
        }

        [DataMember()]
        public decimal S03
        {
            get { return _s03; }
            set { _s03 = value; }
        }

        [DataMember()]
        public decimal S04
        {
            get { return _s04; }
            set { _s04 = value; }
        }

        [DataMember()]
        public decimal S05
        {
            get { return _s05; }
            set { _s05 = value; }
        }

        [DataMember()]
        public decimal S06
        {
            get { return _s06; }
            set { _s06 = value; }
        }

        [DataMember()]
        public decimal S07
        {
            get { return _s07; }
            set { _s07 = value; }
        }

        [DataMember()]
        public decimal S08
        {
            get { return _s08; }
            set { _s08 = value; }
        }

        [DataMember()]
        public decimal S09
        {
            get { return _s09; }
            set { _s09 = value; }
        }

        [DataMember()]
        public decimal S10
        {
            get { return _s10; }
            set { _s10 = value; }
        }

        [DataMember()]
        public decimal S11
        {
            get { return _s11; }
            set { _s11 = value; }
        }

        [DataMember()]
        public decimal S12
        {
            get { return _s12; }
            set { _s12 = value; }
        }

        /// <summary>
        /// TAD and TAH are exposed exactly as stored, with no derivation.
        /// </summary>
        [DataMember()]
        public decimal TAD
        {
            get { return _tAD; }
            set { _tAD = value; }
        }

        [DataMember()]
        public decimal TAH
        {
            get { return _tAH; }
            set { _tAH = value; }
        }

        [DataMember()]
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }
        #endregion propiedades
    }
}
