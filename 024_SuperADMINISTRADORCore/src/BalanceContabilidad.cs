/*
 * Declares two serializable data carriers and a list type, with no behaviour of their own.
 * BalanceContabilidad holds one row: the Id, Clave and Nombre of an empresa, a sucursal, three
 * rubro levels (Rubro, SubRubro, SubSubRubro) and a cuenta contable, followed by decimal amounts
 * and an Orden value. BalanceContabilidadPresupuesto holds only identifying values, with no
 * amounts. ListaBalanceContabilidadPresupuesto is an observable list of those. Every property
 * stores and returns its backing field unchanged. Whatever fills these objects must keep related
 * values consistent, because nothing here computes one value from another.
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
    /// DataContractSerializer writes only the [DataMember] properties. Because no Order is given,
    /// it writes them alphabetically by name, not in the order they are declared. The wire name is
    /// the property name, so renaming a property breaks any client that uses the old name, while
    /// reordering properties changes nothing.
    /// </summary>
    [DataContract()]
    public class BalanceContabilidad
    {
        #region Constructores
        /// <summary>
        /// DataContractSerializer does not run this constructor when it reads an instance. Any
        /// defaults placed here would be missing on deserialized objects. Members absent from the
        /// incoming data stay 0, null or false.
        /// </summary>
        public BalanceContabilidad()
        {
        }
        #endregion Constructores

        #region Miembros de Datos

        /// <summary>
        /// Each field backs exactly one property. The [DataMember] attribute sits on the property,
        /// not on the field, so renaming a field does not change the contract.
        /// </summary>
        private int _empresaId;
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalId;
        private int _sucursalClave;
        private string _sucursalNombre;
        /// <summary>
        /// The Rubro, SubRubro and SubSubRubro groups each repeat the same four members: Id, Clave,
        /// Nombre and UsarSaldoAlMomento. No rule links them, so for example a SubRubroId can be
        /// set while RubroId is still 0.
        /// </summary>
        private int _rubroId;
        private int _rubroClave;
        private string _rubroNombre;
        /// <summary>
        /// This flag, and its SubRubro and SubSubRubro counterparts, are only stored here. No code
        /// in this class reads them or acts on them.
        /// </summary>
        private bool _rubroUsarSaldoAlMomento;
        private int _subRubroId;
        private int _subRubroClave;
        private string _subRubroNombre;
        private bool _subRubroUsarSaldoAlMomento;
        private int _subSubRubroId;
        private int _subSubRubroClave;
        private string _subSubRubroNombre;
        private bool _subSubRubroUsarSaldoAlMomento;
        private int _cuentaContableId;
        /// <summary>
        /// This Clave is text, unlike the int Clave fields, so it compares and sorts as text. Under
        /// ordinal comparison, "10" sorts before "9".
        /// </summary>
        private string _cuentaContableClave;
        private string _cuentaContableNombre;
        /// <summary>
        /// Both naturaleza values are plain ints with no range check, so any int, including
        /// negatives, is accepted.
        /// </summary>
        private int _cuentaContableNaturaleza;
        private int _cuentaContableNaturalezaDelSaldo;
        private bool _cuentaContableEsVenta;
        /// <summary>
        /// ImporteAnterior, Importe and ImporteActual are independent fields. Changing Importe does
        /// not update ImporteActual. Any arithmetic relation between them is up to the code that
        /// fills them.
        /// </summary>
        private decimal _importeAnterior;
        private decimal _importe;
        private decimal _importeActual;
        /// <summary>
        /// Importe01 through Importe12 are twelve separate fields, not an array, so code that
        /// totals them must name each one. Decimal addition throws OverflowException beyond about
        /// 7.9e28 rather than wrapping around.
        /// </summary>
        private decimal _importe01;
        private decimal _importe02;
        private decimal _importe03;
        private decimal _importe04;
        private decimal _importe05;
        private decimal _importe06;
        private decimal _importe07;
        private decimal _importe08;
        private decimal _importe09;
        private decimal _importe10;
        private decimal _importe11;
        private decimal _importe12;       
        /// <summary>
        /// Stored independently of the Importe fields and of the UsarSaldoAlMomento flags. Nothing
        /// here selects between this value and the others.
        /// </summary>
        private decimal _importeAlMomento;
        /// <summary>
        /// Presupuesto and PresupuestoAcumulado are not linked. The accumulated value is not summed
        /// from Presupuesto anywhere in this class.
        /// </summary>
        private decimal _presupuesto;
        private decimal _presupuestoAcumulado;
        /// <summary>
        /// Orden defaults to 0, so rows that never have it set all share the same value. Nothing in
        /// this class sorts by it.
        /// </summary>
        private int _orden;

        #endregion Miembros de Datos

        #region propiedades

        /// <summary>
        /// Like every property below, this is a plain get/set with no validation. A null or empty
        /// string, or a zero or negative number, is stored as given.
        /// </summary>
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
        public int RubroId
        {
            get { return _rubroId; }
            set { _rubroId = value; }
        }

        [DataMember()]
        public int RubroClave
        {
            get { return _rubroClave; }
            set { _rubroClave = value; }
        }

        [DataMember()]
        public string RubroNombre
        {
            get { return _rubroNombre; }
            set { _rubroNombre = value; }
        }
      
        [DataMember()]
        public bool RubroUsarSaldoAlMomento
        {
            get { return _rubroUsarSaldoAlMomento; }
            set { _rubroUsarSaldoAlMomento = value; }
        }

        [DataMember()]
        public int SubRubroId
        {
            get { return _subRubroId; }
            set { _subRubroId = value; }
        }

        [DataMember()]
        public int SubRubroClave
        {
            get { return _subRubroClave; }
            set { _subRubroClave = value; }
        }

        [DataMember()]
        public string SubRubroNombre
        {
            get { return _subRubroNombre; }
            set { _subRubroNombre = value; }
        }

        [DataMember()]
        public bool SubRubroUsarSaldoAlMomento
        {
            get { return _subRubroUsarSaldoAlMomento; }
            set { _subRubroUsarSaldoAlMomento = value; }
        }

        [DataMember()]
        public int SubSubRubroId
        {
            get { return _subSubRubroId; }
            set { _subSubRubroId = value; }
        }

        [DataMember()]
        public int SubSubRubroClave
        {
            get { return _subSubRubroClave; }
            set { _subSubRubroClave = value; }
        }

        [DataMember()]
        public string SubSubRubroNombre
        {
            get { return _subSubRubroNombre; }
            set { _subSubRubroNombre = value; }
        }

        [DataMember()]
        public bool SubSubRubroUsarSaldoAlMomento
        {
            get { return _subSubRubroUsarSaldoAlMomento; }
            set { _subSubRubroUsarSaldoAlMomento = value; }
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
        public int CuentaContableNaturaleza
        {
            get { return _cuentaContableNaturaleza; }
            set { _cuentaContableNaturaleza = value; }
        }

        [DataMember()]
        public int CuentaContableNaturalezaDelSaldo
        {
            get { return _cuentaContableNaturalezaDelSaldo; }
            set { _cuentaContableNaturalezaDelSaldo = value; }
        }

        [DataMember()]
        public bool CuentaContableEsVenta
        {
            get { return _cuentaContableEsVenta; }
            set { _cuentaContableEsVenta = value; }
        }

        [DataMember()]
        public decimal ImporteAnterior
        {
            get { return _importeAnterior; }
            set { _importeAnterior = value; }
        }

        [DataMember()]
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        [DataMember()]
        public decimal ImporteActual
        {
            get { return _importeActual; }
            set { _importeActual = value; }
        }

        [DataMember()]
        public decimal Importe01
        {
            get { return _importe01; }
            set { _importe01 = value; }
        }

        [DataMember()]
        public decimal Importe02
        {
            get { return _importe02; }
            set { _importe02 = value; }
        }

        [DataMember()]
        public decimal Importe03
        {
            get { return _importe03; }
            set { _importe03 = value; }
        }

        [DataMember()]
        public decimal Importe04
        {
            get { return _importe04; }
            set { _importe04 = value; }
        }

        [DataMember()]
        public decimal Importe05
        {
            get { return _importe05; }
            set { _importe05 = value; }
        }

        [DataMember()]
        public decimal Importe06
        {
            get { return _importe06; }
            set { _importe06 = value; }
        }

        [DataMember()]
        public decimal Importe07
        {
            get { return _importe07; }
            set { _importe07 = value; }
        }

        [DataMember()]
        public decimal Importe08
        {
            get { return _importe08; }
            set { _importe08 = value; }
        }

        [DataMember()]
        public decimal Importe09
        {
            get { return _importe09; }
            set { _importe09 = value; }
        }

        [DataMember()]
        public decimal Importe10
        {
            get { return _importe10; }
            set { _importe10 = value; }
        }

        [DataMember()]
        public decimal Importe11
        {
            get { return _importe11; }
            set { _importe11 = value; }
        }

        [DataMember()]
        public decimal Importe12
        {
            get { return _importe12; }
            set { _importe12 = value; }
        }
        
        [DataMember()]
        public decimal ImporteAlMomento
        {
            get { return _importeAlMomento; }
            set { _importeAlMomento = value; }
        }

        [DataMember()]
        public decimal Presupuesto
        {
            get { return _presupuesto; }
            set { _presupuesto = value; }
        }

        [DataMember()]
        public decimal PresupuestoAcumulado
        {
            get { return _presupuestoAcumulado; }
            set { _presupuestoAcumulado = value; }
        }

        [DataMember()]
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }
        #endregion propiedades
    }

    /// <summary>
    /// Holds identifying values only (Id, EmpresaId, SucursalId, CuentaContable, Anio) and no
    /// amounts. It follows the same serialization rules as the row class above: alphabetical member
    /// order, and property names as wire names.
    /// </summary>
    [DataContract()]
    public class BalanceContabilidadPresupuesto
    {
        #region Constructores
        public BalanceContabilidadPresupuesto()
        {
        }
        #endregion Constructores

        #region Miembros de Datos

        /// <summary>
        /// Id defaults to 0 until assigned. The class itself does not treat 0 as special.
        /// </summary>
        private int _id;
        private int _empresaId;
        private int _sucursalId;
        /// <summary>
        /// CuentaContable is a string, so it is matched by text rather than by number.
        /// </summary>
        private string _cuentaContable;
        private int _anio;

        #endregion Miembros de Datos

        #region propiedades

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
        public int SucursalId
        {
            get { return _sucursalId; }
            set { _sucursalId = value; }
        }

        [DataMember()]
        public string CuentaContable
        {
            get { return _cuentaContable; }
            set { _cuentaContable = value; }
        }

        /// <summary>
        /// Anio is a plain int with no range check. Any value, including 0 or a negative number, is
        /// kept.
        /// </summary>
        [DataMember()]
        public int Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }
        #endregion propiedades
    }

    /// <summary>
    /// ObservableCollection raises CollectionChanged on add, remove, replace, move and clear.
    /// Changing a property of an item already in the list raises nothing, because
    /// BalanceContabilidadPresupuesto does not implement INotifyPropertyChanged. Changing the
    /// collection from inside a CollectionChanged handler that has more than one subscriber throws
    /// InvalidOperationException.
    /// </summary>
    public class ListaBalanceContabilidadPresupuesto : System.Collections.ObjectModel.ObservableCollection<BalanceContabilidadPresupuesto>
    {
        /// <summary>
        /// Starts as an empty list.
        /// </summary>
        public ListaBalanceContabilidadPresupuesto()
        {
        }
    }
}
