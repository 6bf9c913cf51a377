/*
 * Holds the data of one account record as a bindable model. It inherits Id, Clave, Nombre,
 * NumeroNivel, LineaImpresion, Length and InformacionGenerica from Nivel, and adds bank, currency,
 * type, grouping, parent, cost-center and reporting classifications plus nine per-level integers.
 * Every setter stores the value and then calls RaisePropertyChange with the property's own name.
 * No setter validates, converts or updates another property, so related values such as Padre and
 * the CuentaNivel fields, or Tipo and TipoCuentaContable, must be kept consistent by whoever fills
 * the object. ListaCuentaContable gathers these accounts in an ObservableCollection.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Derives from Nivel, whose parameterless constructor runs before either constructor here, so
    /// every instance starts with a non-null InformacionGenerica.
    /// </summary>
    public class CuentaContable : Nivel
    {
        /// <summary>
        /// A single grouping account, kept apart from the CuentasAgrupa list; setting one never
        /// changes the other.
        /// </summary>
        private CuentaContableCombo _cuentaContableAgrupa;
        private Banco _banco;
        private MonedaSAT _moneda;
        private string _cuentaOrigen;
        /// <summary>
        /// _tipo and _tipoCuentaContable are independent fields of the same type, exposed as Tipo
        /// and TipoCuentaContable, and assigning one leaves the other as it was.
        /// </summary>
        private TipoCuentaContable _tipo;
        private bool _esActivoFijo;
        private int _ordenRubro;
        private TipoCuentaContable _tipoCuentaContable;
        private CarteraContabilidadCXPTipo _carteraContabilidadCXPTipo;
        private bool _noMostrarContabilidadElectronica;
        private CuentaContableOperacionAdicional _operacionAdicional;
        private EmpresaDTO _empresa;
        private int _cuentaSubcuenta;
        /// <summary>
        /// Another CuentaContable, so instances can be chained upward; changing it does not touch
        /// this account's NumeroHijos or CuentaNivel values, nor anything on the parent.
        /// </summary>
        private CuentaContable _padre;
        private ListaClaseCentroCosto _claseCentroCosto;
        private ListaCuentaContableCombo _cuentasAgrupa;
        /// <summary>
        /// Nullable ints, so a caller can tell "never assigned" (null) apart from an explicit 0;
        /// _naturaleza backs the property named NaturalezaDelSaldo.
        /// </summary>
        private int? _naturaleza;
        private int? _nivelInicialCodigoCat;
        private int? _cuentaSA;
        private RubroTotal _rubroTotal;
        private Subrubrosubtotal _subrubrosubtotal;
        private Subsubrubro _subsubrubro;
        private BalanceResultado _balanceResultado;
        private int _nivelIniciaConceptoGasto;
        private ConceptoGastoNumeroCatalogo _numeroCatalogo;
        /// <summary>
        /// Declared without an access modifier, which in C# makes a class field private like the
        /// others.
        /// </summary>
        CodigoAgrupadorSATCuentaContable _codigoAgrupadorSAT;
        private int _numeroHijos;
        private bool _esVenta;
        private bool _noPasarSaldo;
        /// <summary>
        /// Nine separate integer slots, one per level from 1 to 9, each defaulting to 0. They are
        /// not derived from Padre or NumeroNivel, and changing one does not clear or adjust the
        /// others.
        /// </summary>
        private int _cuentaNivel1;
        private int _cuentaNivel2;
        private int _cuentaNivel3;
        private int _cuentaNivel4;
        private int _cuentaNivel5;
        private int _cuentaNivel6;
        private int _cuentaNivel7;
        private int _cuentaNivel8;
        private int _cuentaNivel9;

        public CuentaContable() { }

        /// <summary>
        /// Runs Nivel's parameterless constructor, not Nivel(int), and then assigns Id through the
        /// property. Building an account with an id therefore already produces one
        /// RaisePropertyChange call for "Id", after the one for InformacionGenerica.
        /// </summary>
        public CuentaContable(int id)
        {
            Id = id;
        }

        public CuentaContableCombo CuentaContableAgrupa
        {
            get { return _cuentaContableAgrupa; }
            set
            {
                _cuentaContableAgrupa = value;
                RaisePropertyChange("CuentaContableAgrupa");
            }
        }

        public Banco Banco
        {
            get { return _banco; }
            set
            {
                _banco = value;
                RaisePropertyChange("Banco");
            }
        }

        public MonedaSAT Moneda
        {
            get { return _moneda; }
            set
            {
                _moneda = value;
                RaisePropertyChange("Moneda");
            }
        }

        public string CuentaOrigen
        {
            get { return _cuentaOrigen; }
            set
            {
                _cuentaOrigen = value;
                RaisePropertyChange("CuentaOrigen");
            }
        }

        public TipoCuentaContable Tipo
        {
            get { return _tipo; }
            set
            {
                _tipo = value;
                RaisePropertyChange("Tipo");
            }
        }

        public bool EsActivoFijo
        {
            get { return _esActivoFijo; }
            set
            {
                _esActivoFijo = value;
                RaisePropertyChange("EsActivoFijo");
            }
        }

        public int OrdenRubro
        {
            get { return _ordenRubro; }
            set
            {
                _ordenRubro = value;
                RaisePropertyChange("OrdenRubro");
            }
        }

        /// <summary>
        /// The notification string names the property, which here shares its name with its type;
        /// Tipo is a different property backed by its own field.
        /// </summary>
        public TipoCuentaContable TipoCuentaContable
        {
            get
            {
                return _tipoCuentaContable;
            }
            set
            {
                _tipoCuentaContable = value;
                RaisePropertyChange("TipoCuentaContable");
            }
        }

        public CarteraContabilidadCXPTipo CarteraContabilidadCXPTipo
        {
            get
            {
                return _carteraContabilidadCXPTipo;
            }
            set
            {
                _carteraContabilidadCXPTipo = value;
                RaisePropertyChange("CarteraContabilidadCXPTipo");
            }
        }

        public bool NoMostrarContabilidadElectronica
        {
            get { return _noMostrarContabilidadElectronica; }
            set
            {
                _noMostrarContabilidadElectronica = value;
                RaisePropertyChange("NoMostrarContabilidadElectronica");
            }
        }
        public CuentaContableOperacionAdicional OperacionAdicional
        {
            get { return _operacionAdicional; }
            set
            {
                _operacionAdicional = value;
                RaisePropertyChange("OperacionAdicional");
            }
        }
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        /// <summary>
        /// The field is spelled _cuentaSubcuenta and the property CuentaSubCuenta; the notification
        /// string follows the property spelling.
        /// </summary>
        public int CuentaSubCuenta
        {
            get
            {
                return _cuentaSubcuenta;
            }
            set
            {
                _cuentaSubcuenta = value;
                RaisePropertyChange("CuentaSubCuenta");
            }
        }

        public CuentaContable Padre
        {
            get { return _padre; }
            set
            {
                _padre = value;
                RaisePropertyChange("Padre");
            }
        }

        /// <summary>
        /// Replacing the whole list goes through this setter and its notification. Changing items
        /// inside the list already held does not pass through here.
        /// </summary>
        public ListaClaseCentroCosto ClaseCentroCosto
        {
            get { return _claseCentroCosto; }
            set
            {
                _claseCentroCosto = value;
                RaisePropertyChange("ClaseCentroCosto");
            }
        }

        /// <summary>
        /// ListaCuentaContableCombo is an ObservableCollection, so Add or Remove on the held list
        /// raise that list's collection events, not a CuentasAgrupa property change.
        /// </summary>
        public ListaCuentaContableCombo CuentasAgrupa
        {
            get { return _cuentasAgrupa; }
            set
            {
                _cuentasAgrupa = value;
                RaisePropertyChange("CuentasAgrupa");
            }
        }
        /// <summary>
        /// The notification uses the property name NaturalezaDelSaldo, not the field name
        /// _naturaleza.
        /// </summary>
        public int? NaturalezaDelSaldo
        {
            get { return _naturaleza; }
            set
            {
                _naturaleza = value;
                RaisePropertyChange("NaturalezaDelSaldo");
            }
        }
        public int? NivelInicialCodigoCat
        {
            get { return _nivelInicialCodigoCat; }
            set
            {
                _nivelInicialCodigoCat = value;
                RaisePropertyChange("NivelInicialCodigoCat");
            }
        }
        public int? CuentaSA
        {
            get { return _cuentaSA; }
            set
            {
                _cuentaSA = value;
                RaisePropertyChange("CuentaSA");
            }
        }
        public RubroTotal RubroTotal
        {
            get { return _rubroTotal; }
            set
            {
                _rubroTotal = value;
                RaisePropertyChange("RubroTotal");
            }
        }
        public Subrubrosubtotal Subrubrosubtotal
        {
            get { return _subrubrosubtotal; }
            set
            {
                _subrubrosubtotal = value;
                RaisePropertyChange("Subrubrosubtotal");
            }
        }
        public Subsubrubro Subsubrubro
        {
            get { return _subsubrubro; }
            set
            {
                _subsubrubro = value;
                RaisePropertyChange("Subsubrubro");
            }
        }
        public BalanceResultado BalanceResultado
        {
            get { return _balanceResultado; }
            set
            {
                _balanceResultado = value;
                RaisePropertyChange("BalanceResultado");
            }
        }
        /// <summary>
        /// A plain int defaulting to 0, unlike the nullable NivelInicialCodigoCat, so "not set" and
        /// level 0 look the same here.
        /// </summary>
        public int NivelIniciaConceptoGasto
        {
            get { return _nivelIniciaConceptoGasto; }
            set { _nivelIniciaConceptoGasto = value; RaisePropertyChange("NivelIniciaConceptoGasto"); }
        }
        public ConceptoGastoNumeroCatalogo NumeroCatalogo
        {
            get { return _numeroCatalogo; }
            set { _numeroCatalogo = value; RaisePropertyChange("NumeroCatalogo"); }
        }
        public CodigoAgrupadorSATCuentaContable CodigoAgrupadorSAT
        {
            get { return _codigoAgrupadorSAT; }
            set { _codigoAgrupadorSAT = value; RaisePropertyChange("CodigoAgrupadorSAT"); }
        }

        /// <summary>
        /// A stored count, not computed from any children collection; whoever loads the account
        /// must set it, and it stays 0 otherwise.
        /// </summary>
        public int NumeroHijos
        {
            get { return _numeroHijos; }
            set { _numeroHijos = value; RaisePropertyChange("NumeroHijos"); }
        }

        public bool EsVenta
        {
            get { return _esVenta; }
            set { _esVenta = value; RaisePropertyChange("EsVenta"); }
        }

        /// <summary>
        /// Defaults to false like the other boolean flags, and is stored without any check against
        /// the account's type or level.
        /// </summary>
        public bool NoPasarSaldo
        {
            get { return _noPasarSaldo; }
            set
            {
                _noPasarSaldo = value;
                RaisePropertyChange("NoPasarSaldo");
            }
        }

        /// <summary>
        /// Each CuentaNivel setter stores the number exactly as given. Setting a lower level leaves
        /// the higher slots holding whatever was last assigned, 0 by default.
        /// </summary>
        public int CuentaNivel1
        {
            get { return _cuentaNivel1; }
            set
            {
                _cuentaNivel1 = value;
                RaisePropertyChange("CuentaNivel1");
            }
        }

        public int CuentaNivel2
        {
            get { return _cuentaNivel2; }
            set
            {
                _cuentaNivel2 = value;
                RaisePropertyChange("CuentaNivel2");
            }
        }

        public int CuentaNivel3
        {
            get { return _cuentaNivel3; }
            set
            {
                _cuentaNivel3 = value;
                RaisePropertyChange("CuentaNivel3");
            }
        }

        public int CuentaNivel4
        {
            get { return _cuentaNivel4; }
            set
            {
                _cuentaNivel4 = value;
                RaisePropertyChange("CuentaNivel4");
            }
        }
        public int CuentaNivel5
        {
            get { return _cuentaNivel5; }
            set
            {
                _cuentaNivel5 = value;
                RaisePropertyChange("CuentaNivel5");
            }
        }
        public int CuentaNivel6
        {
            get { return _cuentaNivel6; }
            set
            {
                _cuentaNivel6 = value;
                RaisePropertyChange("CuentaNivel6");
            }
        }
        public int CuentaNivel7
        {
            get { return _cuentaNivel7; }
            set
            {
                _cuentaNivel7 = value;
                RaisePropertyChange("CuentaNivel7");
            }
        }
        public int CuentaNivel8
        {
            get { return _cuentaNivel8; }
            set
            {
                _cuentaNivel8 = value;
                RaisePropertyChange("CuentaNivel8");
            }
        }
        public int CuentaNivel9
        {
            get { return _cuentaNivel9; }
            set
            {
                _cuentaNivel9 = value;
                RaisePropertyChange("CuentaNivel9");
            }
        }
    }
    /// <summary>
    /// Add, Remove and similar calls on this collection raise ObservableCollection's collection
    /// events, separate from each item's own property notifications.
    /// </summary>
    public class ListaCuentaContable : ObservableCollection<CuentaContable> { }
}
