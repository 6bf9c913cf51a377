/*
 * Holds serializable data objects for a tree of accounts and a few flat records, and none of them
 * reads storage or performs I/O itself. CuentaContable links to a parent of its own type through
 * Padre. Several of its getters walk that chain upward, so an account with no value of its own
 * reports its nearest ancestor's flag or grouping code. Its render properties turn stored fields
 * into display text, such as level-based indentation and one-letter markers, and they ignore
 * assignments. CuentaContableRA and CuentaContableCombo are slimmer shapes of the same tree, and
 * the Combo form holds parent and company as ids instead of object references. The remaining types
 * are plain property holders, with observable collection classes for two of them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Only members marked DataMember take part in data-contract serialization. The render and
    /// Empresa* properties below lack it, so they are left out of the serialized form and exist
    /// only on live objects.
    /// </summary>
    [DataContract()]
    public class CuentaContable : Nivel
    {
        /// <summary>
        /// Single grouping account reference, kept apart from the CuentasAgrupa list; no member
        /// here keeps the two in agreement.
        /// </summary>
        private CuentaContable _cuentaContableAgrupa;
        private Banco _banco;
        private MonedaSAT _moneda;
        private string _cuentaOrigen;
        private Int32 _ordenRubro;
        private Boolean _esActivoFijo;
        private TipoCuentaContable _tipo;
        private CuentaContableOperacionAdicional _operacionAdicional;
        private CarteraContabilidadCXPTipo _carteraContabilidadCXPTipo;
        private EmpresaDTO _empresa;
        private Int32 _cuentaSubcuenta;
        private ConceptoGasto _conceptoGasto;
        private Int32 _nivelIniciaConceptoGasto;
        private ConceptoGastoNumeroCatalogo _numeroCatalogo;
        /// <summary>
        /// Upward link read by NoMostrarContabilidadElectronica, NoPasarSaldo and
        /// CodigoAgrupadorSATRender. Each of them recurses once per ancestor, so the chain must end
        /// in null rather than loop back on itself.
        /// </summary>
        private CuentaContable _padre;
        private IList<ClaseCentroCosto> _claseCentroCosto;
        private IList<CuentaContable> _cuentasAgrupa;
        /// <summary>
        /// Null means no balance side was set; NaturalezaRender shows that as "SN" on level-one
        /// accounts.
        /// </summary>
        private Nullable<Int32> _naturaleza;
        private Nullable<Int32> _nivelInicialCodigoCat;
        private Nullable<Int32> _cuentaSA;
        private BalanceResultado _balanceResultados;
        private RubroTotal _rubroTotal;
        private Subrubrosubtotal _subrubrosubtotal;
        private Subsubrubro _subsubrubro;
        /// <summary>
        /// Raw flag only; the public getter combines it with every ancestor's flag.
        /// </summary>
        private Boolean _noMostrarContabilidadElectronica;
        private Int32 _idNivel;
        /// <summary>
        /// Count stored as given; it is not computed from Hijo or from any list of children.
        /// </summary>
        private Int32 _numeroHijos;
        /// <summary>
        /// One child reference, separate from NumeroHijos; nothing here sets it when a parent is
        /// assigned.
        /// </summary>
        private CuentaContable _hijo;
        private Boolean _esVenta;
        /// <summary>
        /// Unlike the flag above, the getter can overwrite this field with the parent's value.
        /// </summary>
        private Boolean _noPasarSaldo;
        /// <summary>
        /// Nine level slots stored as plain integers; no member of this class fills them from Padre
        /// or from NumeroNivel.
        /// </summary>
        private Int32 _cuentaNivel1;
        private Int32 _cuentaNivel2;
        private Int32 _cuentaNivel3;
        private Int32 _cuentaNivel4;
        private Int32 _cuentaNivel5;
        private Int32 _cuentaNivel6;
        private Int32 _cuentaNivel7;
        private Int32 _cuentaNivel8;
        private Int32 _cuentaNivel9;
        private CodigoAgrupadorSATCuentaContable _codigoAgrupadorSAT;

        /// <summary>
        /// Leaves every reference null, including both lists, so callers must assign
        /// ClaseCentroCosto and CuentasAgrupa before adding to them.
        /// </summary>
        public CuentaContable()
        {
        }

        [DataMember()]
        public CuentaContable CuentaContableAgrupa
        {
            get { return _cuentaContableAgrupa; }
            set { _cuentaContableAgrupa = value; }
        }

        [DataMember()]
        public Banco Banco
        {
            get { return _banco; }
            set { _banco = value; }
        }

        [DataMember()]
        public MonedaSAT Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }

        [DataMember()]
        public String CuentaOrigen
        {
            get { return _cuentaOrigen; }
            set { _cuentaOrigen = value; }
        }

        [DataMember()]
        public Int32 OrdenRubro
        {
            get { return _ordenRubro; }
            set { _ordenRubro = value; }
        }

        [DataMember()]
        public Boolean EsActivoFijo
        {
            get { return _esActivoFijo; }
            set { _esActivoFijo = value; }
        }

        [DataMember()]
        public TipoCuentaContable Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        [DataMember()]
        public CuentaContableOperacionAdicional OperacionAdicional
        {
            get { return _operacionAdicional; }
            set { _operacionAdicional = value; }
        }

        [DataMember()]
        public CarteraContabilidadCXPTipo CarteraContabilidadCXPTipo
        {
            get { return _carteraContabilidadCXPTipo; }
            set { _carteraContabilidadCXPTipo = value; }
        }

        [DataMember()]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        [DataMember()]
        public Int32 CuentaSubCuenta
        {
            get { return _cuentaSubcuenta; }
            set { _cuentaSubcuenta = value; }
        }

        [DataMember()]
        public ConceptoGasto ConceptoGasto
        {
            get { return _conceptoGasto; }
            set { _conceptoGasto = value; }
        }

        [DataMember()]
        public Int32 NivelIniciaConceptoGasto
        {
            get { return _nivelIniciaConceptoGasto; }
            set { _nivelIniciaConceptoGasto = value; }
        }

        [DataMember()]
        public ConceptoGastoNumeroCatalogo NumeroCatalogo
        {
            get { return _numeroCatalogo; }
            set { _numeroCatalogo = value; }
        }

        [DataMember()]
        public CuentaContable Padre
        {
            get { return _padre; }
            set { _padre = value; }
        }

        [DataMember()]
        public IList<ClaseCentroCosto> ClaseCentroCosto
        {
            get { return _claseCentroCosto; }
            set { _claseCentroCosto = value; }
        }

        [DataMember()]
        public IList<CuentaContable> CuentasAgrupa
        {
            get { return _cuentasAgrupa; }
            set { _cuentasAgrupa = value; }
        }

        [DataMember()]
        public Nullable<Int32> NaturalezaDelSaldo
        {
            get { return _naturaleza; }
            set { _naturaleza = value; }
        }

        [DataMember()]
        public Nullable<Int32> NivelInicialCodigoCat
        {
            get { return _nivelInicialCodigoCat; }
            set { _nivelInicialCodigoCat = value; }
        }

        [DataMember()]
        public Nullable<Int32> CuentaSA
        {
            get { return _cuentaSA; }
            set { _cuentaSA = value; }
        }

        [DataMember()]
        public BalanceResultado BalanceResultado
        {
            get { return _balanceResultados; }
            set { _balanceResultados = value; }
        }

        [DataMember()]
        public RubroTotal RubroTotal
        {
            get { return _rubroTotal; }
            set { _rubroTotal = value; }
        }

        [DataMember()]
        public Subrubrosubtotal Subrubrosubtotal
        {
            get { return _subrubrosubtotal; }
            set { _subrubrosubtotal = value; }
        }

        [DataMember()]
        public Subsubrubro Subsubrubro
        {
            get { return _subsubrubro; }
            set { _subsubrubro = value; }
        }

        /// <summary>
        /// Effective flag: true when this account's own flag is true, otherwise whatever the parent
        /// reports, and the parent in turn consults its own parent. Example: a level-3 account
        /// holding false whose grandparent holds true returns true after two recursive calls. An
        /// account with no true flag anywhere up the chain returns false. Because this is a
        /// DataMember, serialization reads the effective value, and deserializing then stores it as
        /// the account's own flag.
        /// </summary>
        [DataMember()]
        public Boolean NoMostrarContabilidadElectronica
        {
            get
            {
                // The own flag wins, and the parent is consulted only when it is false. A true on
                // the child therefore can't be overridden by a false above it.
                Boolean _val = _noMostrarContabilidadElectronica;
                if (!_val)
                {
                    if (Padre != null)
                    {
                        _val = Padre.NoMostrarContabilidadElectronica;
                    }
                }
                return _val;
            }
            // Writes only the own flag; reading can still return true if any ancestor's flag is
            // true.
            set { _noMostrarContabilidadElectronica = value; }
        }

        [DataMember()]
        public Int32 IdNivel
        {
            get { return _idNivel; }
            set { _idNivel = value; }
        }

        [DataMember()]
        public Int32 NumeroHijos
        {
            get { return _numeroHijos; }
            set { _numeroHijos = value; }
        }

        [DataMember()]
        public CuentaContable Hijo
        {
            get { return _hijo; }
            set { _hijo = value; }
        }

        [DataMember()]
        public Boolean EsVenta
        {
            get { return _esVenta; }
            set { _esVenta = value; }
        }

        /// <summary>
        /// Same upward inheritance as NoMostrarContabilidadElectronica, but reading writes the
        /// inherited value into _noPasarSaldo. Example: the child holds false and the parent holds
        /// true. The first read sets the child's field to true, and it stays true on later reads
        /// even if the parent is set back to false, until this setter writes false again.
        /// </summary>
        [DataMember()]
        public Boolean NoPasarSaldo
        {
            get
            {
                // Without a parent the stored flag is returned as is and nothing is written.
                if (Padre != null)
                {
                    if (!_noPasarSaldo)
                    {
                        // Copies the parent's effective value. The parent's getter does the same,
                        // so one read can update every field along the chain up to the first
                        // account whose flag is already true.
                        _noPasarSaldo = Padre.NoPasarSaldo;
                    }
                }
                return _noPasarSaldo;
            }
            // Setting false while an ancestor holds true only lasts until the next read, which
            // pulls true back in.
            set { _noPasarSaldo = value; }
        }

        [DataMember()]
        public Int32 CuentaNivel1
        {
            get { return _cuentaNivel1; }
            set { _cuentaNivel1 = value; }
        }

        [DataMember()]
        public Int32 CuentaNivel2
        {
            get { return _cuentaNivel2; }
            set { _cuentaNivel2 = value; }
        }

        [DataMember()]
        public Int32 CuentaNivel3
        {
            get { return _cuentaNivel3; }
            set { _cuentaNivel3 = value; }
        }

        [DataMember()]
        public Int32 CuentaNivel4
        {
            get { return _cuentaNivel4; }
            set { _cuentaNivel4 = value; }
        }

        [DataMember()]
        public Int32 CuentaNivel5
        {
            get { return _cuentaNivel5; }
            set { _cuentaNivel5 = value; }
        }

        [DataMember()]
        public Int32 CuentaNivel6
        {
            get { return _cuentaNivel6; }
            set { _cuentaNivel6 = value; }
        }

        [DataMember()]
        public Int32 CuentaNivel7
        {
            get { return _cuentaNivel7; }
            set { _cuentaNivel7 = value; }
        }

        [DataMember()]
        public Int32 CuentaNivel8
        {
            get { return _cuentaNivel8; }
            set { _cuentaNivel8 = value; }
        }

        [DataMember()]
        public Int32 CuentaNivel9
        {
            get { return _cuentaNivel9; }
            set { _cuentaNivel9 = value; }
        }

        [DataMember()]
        public CodigoAgrupadorSATCuentaContable CodigoAgrupadorSAT
        {
            get { return _codigoAgrupadorSAT; }
            set { _codigoAgrupadorSAT = value; }
        }

        /// <summary>
        /// Grouping code to display: this account's own code when set, else the nearest ancestor's,
        /// else null when no account up the chain has one. Example: a level-4 account without a
        /// code, whose level-3 parent has none and whose level-2 grandparent has one, returns the
        /// level-2 code after two recursive calls. This property is not a DataMember, and its
        /// setter ignores assignments.
        /// </summary>
        public CodigoAgrupadorSATCuentaContable CodigoAgrupadorSATRender
        {
            get
            {
                //Se compara primero con nulo 
                CodigoAgrupadorSATCuentaContable codigoSAT = (this.CodigoAgrupadorSAT != null) 
                                                             ? this.CodigoAgrupadorSAT 
                                                             : null;

                //posteriormente se evalua el campo que se esta pintando 
                if (codigoSAT == null && Padre != null )
                {
                    //Este caso busca el de la cuenta mas cercana 
                    codigoSAT = this.Padre.CodigoAgrupadorSATRender;
                }

                // Null here means neither this account nor any ancestor has a code;
                // CodigoSATRender2 and CodigoSATNombreRender2 turn that into an empty string.
                return codigoSAT;
            }
            set { }
        }

        /// <summary>
        /// Read-only projection of Empresa.Id that returns 0 when no company is attached instead of
        /// throwing. Assignments are ignored, so the company can only be changed through Empresa.
        /// </summary>
        public Int32 EmpresaId
        {
            get
            {
                int id = 0;
                if (this.Empresa != null)
                {
                    id = this.Empresa.Id;
                }
                return id;
            }
            set
            {
            }
        }

        /// <summary>
        /// Same null guard as EmpresaId, returning 0 for a missing company; an attached company
        /// whose key is 0 gives the same result.
        /// </summary>
        public Int32 EmpresaClave
        {
            get
            {
                int clave = 0;
                if (this.Empresa != null)
                {
                    clave = this.Empresa.Clave;
                }
                return clave;
            }
            set
            {
            }
        }

        /// <summary>
        /// Returns "" when Empresa is null. When a company is attached its Nombre is passed
        /// through, so a null name comes back as null rather than "".
        /// </summary>
        public string EmpresaNombre
        {
            get
            {
                string nombre = "";
                if (this.Empresa != null)
                {
                    nombre = this.Empresa.Nombre;
                }
                return nombre;
            }
            set
            {
            }
        }

        /// <summary>
        /// Indents the inherited Nombre by two spaces for each level below the first, using the
        /// inherited NumeroNivel. Example: level 3 yields four leading spaces, and level 9 yields
        /// sixteen.
        /// </summary>
        public String NombreRender
        {
            get
            {
                String _nombre = "";
                _nombre = Nombre;

                // Level 1, and any level outside 2 to 9, falls through with the name unindented.
                switch (NumeroNivel)
                {
                    case 2: _nombre = "  " + Nombre; break;
                    case 3: _nombre = "    " + Nombre; break;
                    case 4: _nombre = "      " + Nombre; break;
                    case 5: _nombre = "        " + Nombre; break;
                    case 6: _nombre = "          " + Nombre; break;
                    case 7: _nombre = "            " + Nombre; break;
                    case 8: _nombre = "              " + Nombre; break;
                    case 9: _nombre = "                " + Nombre; break;
                }

                return _nombre;
            }
            set { }
        }

        /// <summary>
        /// One-letter marker from the linked record's Clave: "B" only for key 1, "R" for every
        /// other key, and "" when nothing is linked.
        /// </summary>
        public String BalanceResultadoRender
        {
            get
            {
                String c = "";

                if (this.BalanceResultado != null)
                {
                    c = (this.BalanceResultado.Clave == 1) ? "B" : "R";
                }

                return c;
            }
            set
            {
            }
        }

        /// <summary>
        /// Balance-side marker, shown only on level-one accounts: "D" when NaturalezaDelSaldo is 1,
        /// "A" for any other value, and "SN" when it is null. Accounts at any other level always
        /// get "", whatever value they store.
        /// </summary>
        public String NaturalezaRender
        {
            get
            {
                String c = "";

                // Levels other than one skip the whole check, so a child's own NaturalezaDelSaldo
                // is never displayed here.
                if (this.NumeroNivel == 1)
                {
                    c = "SN";
                    if (this.NaturalezaDelSaldo != null)
                    {
                        c = (this.NaturalezaDelSaldo == 1) ? "D" : "A";
                    }
                    else
                    {
                        c = "SN";
                    }
                }

                return c;
            }
            set
            {
            }
        }

        /// <summary>
        /// Key of this account's own code only. Unlike CodigoSATRender2 it does not look at
        /// ancestors, and it gives "" when this account has no code.
        /// </summary>
        public String CodigoSATRender
        {
            get
            {
                string _codigo = "";
                if (this.CodigoAgrupadorSAT != null)
                {
                    _codigo = this.CodigoAgrupadorSAT.Clave;
                }
                return _codigo;
            }
            set { }
        }

        /// <summary>
        /// Key of the effective code from CodigoAgrupadorSATRender, so an account without its own
        /// code shows its nearest ancestor's key. The getter evaluates CodigoAgrupadorSATRender
        /// twice, walking the chain each time.
        /// </summary>
        public String CodigoSATRender2
        {
            get
            {
                return (this.CodigoAgrupadorSATRender != null)
                        ? this.CodigoAgrupadorSATRender.Clave : "";
            }
            set { }
        }

        /// <summary>
        /// Name of this account's own code, or "" when it has none; there is no ancestor lookup.
        /// </summary>
        public String CodigoSATNombreRender
        {
            get
            {
                string _nombre = "";
                if (this.CodigoAgrupadorSAT != null)
                {
                    _nombre = this.CodigoAgrupadorSAT.Nombre;
                }
                return _nombre;
            }
            set { }
        }

        /// <summary>
        /// Name of the effective, possibly inherited code, with the same two chain walks as
        /// CodigoSATRender2.
        /// </summary>
        public String CodigoSATNombreRender2
        {
            get
            {
                return (this.CodigoAgrupadorSATRender != null)
                        ? this.CodigoAgrupadorSATRender.Nombre : "";
            }
            set { }
        }
    }
    /// <summary>
    /// Slimmer tree node that keeps the parent and child links, level fields and balance side of
    /// CuentaContable but refers to an EmpresaSesion. It has no derived or inherited values, and
    /// every property is plain field storage.
    /// </summary>
    [DataContract()]
    public class CuentaContableRA : NivelRA
    {

        /// <summary>
        /// Parent of the same slim type; no getter here reads through it, so nothing is inherited
        /// from it.
        /// </summary>
        private CuentaContableRA _padre;
        private EmpresaSesion _empresa;
        private Int32 _idNivel;
        private Int32 _numeroHijos;
        private CuentaContableRA _hijo;
        private Nullable<Int32> _naturaleza;
        /// <summary>
        /// Nine level slots in plain storage; nothing in this class fills or checks them.
        /// </summary>
        private Int32 _cuentaNivel1;
        private Int32 _cuentaNivel2;
        private Int32 _cuentaNivel3;
        private Int32 _cuentaNivel4;
        private Int32 _cuentaNivel5;
        private Int32 _cuentaNivel6;
        private Int32 _cuentaNivel7;
        private Int32 _cuentaNivel8;
        private Int32 _cuentaNivel9;

        public CuentaContableRA()
        {
        }

        [DataMember()]
        public CuentaContableRA Padre
        {
            get { return _padre; }
            set { _padre = value; }
        }

        [DataMember()]
        public EmpresaSesion Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        [DataMember()]
        public Int32 IdNivel
        {
            get { return _idNivel; }
            set { _idNivel = value; }
        }

        [DataMember()]
        public Int32 NumeroHijos
        {
            get { return _numeroHijos; }
            set { _numeroHijos = value; }
        }


        [DataMember()]
        public CuentaContableRA Hijo
        {
            get { return _hijo; }
            set { _hijo = value; }
        }

        [DataMember()]
        public Nullable<Int32> NaturalezaDelSaldo
        {
            get { return _naturaleza; }
            set { _naturaleza = value; }
        }

        [DataMember()]
        public Int32 CuentaNivel1
        {
            get { return _cuentaNivel1; }
            set { _cuentaNivel1 = value; }
        }

        [DataMember()]
        public Int32 CuentaNivel2
        {
            get { return _cuentaNivel2; }
            set { _cuentaNivel2 = value; }
        }

        [DataMember()]
        public Int32 CuentaNivel3
        {
            get { return _cuentaNivel3; }
            set { _cuentaNivel3 = value; }
        }

        [DataMember()]
        public Int32 CuentaNivel4
        {
            get { return _cuentaNivel4; }
            set { _cuentaNivel4 = value; }
        }

        [DataMember()]
        public Int32 CuentaNivel5
        {
            get { return _cuentaNivel5; }
            set { _cuentaNivel5 = value; }
        }

        [DataMember()]
        public Int32 CuentaNivel6
        {
            get { return _cuentaNivel6; }
            set { _cuentaNivel6 = value; }
        }

        [DataMember()]
        public Int32 CuentaNivel7
        {
            get { return _cuentaNivel7; }
            set { _cuentaNivel7 = value; }
        }

        [DataMember()]
        public Int32 CuentaNivel8
        {
            get { return _cuentaNivel8; }
            set { _cuentaNivel8 = value; }
        }

        [DataMember()]
        public Int32 CuentaNivel9
        {
            get { return _cuentaNivel9; }
            set { _cuentaNivel9 = value; }
        }

    }

    /// <summary>
    /// Flat account record in which parent, company, bank and currency appear as ids rather than
    /// objects, so serializing one does not pull in any related object.
    /// </summary>
    [DataContract()]
    public class CuentaContableCombo : Nivel
    {
        private Int32 _idEmpresa;
        /// <summary>
        /// Null marks an account with no parent; there is no object link to walk.
        /// </summary>
        private Nullable<Int32> _idPadre;
        private Int32 _idNivel;
        private Int32 _numeroHijos;
        /// <summary>
        /// Balance side as a boolean rather than the nullable integer CuentaContable uses, so an
        /// unset value reads the same as false.
        /// </summary>
        private Boolean _esDeudora;
        private String _codigoAnterior;
        private Int32 _cuentaNivel1;
        private Int32 _cuentaNivel2;
        private Int32 _cuentaNivel3;
        private Int32 _cuentaNivel4;
        private Int32 _cuentaNivel5;
        private Int32 _cuentaNivel6;
        private Int32 _cuentaNivel7;
        private Int32 _cuentaNivel8;
        private Int32 _cuentaNivel9;

        /// <summary>
        /// Leaves the nullable ids null, the strings null and the integers and flag at their
        /// defaults.
        /// </summary>
        public CuentaContableCombo()
        {
        }

        /// <summary>
        /// Null stands for no bank, and on the next property for no currency; these are
        /// auto-properties with no backing field declared above.
        /// </summary>
        [DataMember()]
        public Nullable<Int32> IdBanco { get; set; }

        [DataMember()]
        public Nullable<Int32> IdMoneda { get; set; }

        [DataMember()]
        public String CuentaOrigen { get; set; }

        [DataMember()]
        public Int32 IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }

        [DataMember()]
        public Nullable<Int32> IdPadre
        {
            get { return _idPadre; }
            set { _idPadre = value; }
        }

        [DataMember()]
        public Int32 IdNivel
        {
            get { return _idNivel; }
            set { _idNivel = value; }
        }

        [DataMember()]
        public Int32 NumeroHijos
        {
            get { return _numeroHijos; }
            set { _numeroHijos = value; }
        }

        [DataMember()]
        public Boolean EsDeudora
        {
            get { return _esDeudora; }
            set { _esDeudora = value; }
        }

        [DataMember()]
        public String CodigoAnterior
        {
            get { return _codigoAnterior; }
            set { _codigoAnterior = value; }
        }

        [DataMember()]
        public Int32 CuentaNivel1
        {
            get { return _cuentaNivel1; }
            set { _cuentaNivel1 = value; }
        }

        [DataMember()]
        public Int32 CuentaNivel2
        {
            get { return _cuentaNivel2; }
            set { _cuentaNivel2 = value; }
        }

        [DataMember()]
        public Int32 CuentaNivel3
        {
            get { return _cuentaNivel3; }
            set { _cuentaNivel3 = value; }
        }

        [DataMember()]
        public Int32 CuentaNivel4
        {
            get { return _cuentaNivel4; }
            set { _cuentaNivel4 = value; }
        }

        [DataMember()]
        public Int32 CuentaNivel5
        {
            get { return _cuentaNivel5; }
            set { _cuentaNivel5 = value; }
        }

        [DataMember()]
        public Int32 CuentaNivel6
        {
            get { return _cuentaNivel6; }
            set { _cuentaNivel6 = value; }
        }

        [DataMember()]
        public Int32 CuentaNivel7
        {
            get { return _cuentaNivel7; }
            set { _cuentaNivel7 = value; }
        }

        [DataMember()]
        public Int32 CuentaNivel8
        {
            get { return _cuentaNivel8; }
            set { _cuentaNivel8 = value; }
        }

        [DataMember()]
        public Int32 CuentaNivel9
        {
            get { return _cuentaNivel9; }
            set { _cuentaNivel9 = value; }
        }

    }

    /// <summary>
    /// Pairs an integer id with one flat account record; both are stored as given, and the record
    /// may be null.
    /// </summary>
    [DataContract()]
    public class CuentaAgupa
    {
        private int _id;
        private CuentaContableCombo _cuentaContableAgrupa;
        public CuentaAgupa() { }

        [DataMember()]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember()]
        public CuentaContableCombo CuentaContableAgrupa
        {
            get { return _cuentaContableAgrupa; }
            set { _cuentaContableAgrupa = value; }
        }
    }

    /// <summary>
    /// Plain record of id, key, name and classification, with no logic of its own.
    /// </summary>
    [DataContract()]
    public class TipoProveedor
    {
        private Int32 _id;
        private Int32 _clave;
        private String _nombre;
        private TipoProveedorClase _tipo;

        [DataMember()]
        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// DescriptionAttribute text is metadata read through reflection or TypeDescriptor. It
        /// changes neither serialization nor the property's value.
        /// </summary>
        [Description("Clave|6")]
        [DataMember()]
        public Int32 Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [DataMember()]
        [Description("Nombre|60")]
        public String Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        [DataMember()]
        public TipoProveedorClase Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        public TipoProveedor()
        { }
    }

    /// <summary>
    /// ObservableCollection raises CollectionChanged on add, remove, replace, move and clear, so
    /// bound views can track the list. It does not report edits made to properties of the items it
    /// holds.
    /// </summary>
    public class ListaTipoProveedor : ObservableCollection<TipoProveedor>
    {
        public ListaTipoProveedor() { }
    }




    //###################################
    //Estudio de Presupuestos En Linea ##
    //###################################



    [DataContract()]
    public class OpcionDentroFolioMes
    {
        /// <summary>
        /// Plain id, key and name triple; nothing here validates the fields or relates them to one
        /// another.
        /// </summary>
        private Int32 _id;
        private Int32 _clave;
        private String _nombre;

        [DataMember()]
        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember()]
        public Int32 Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [DataMember()]
        public String Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        public OpcionDentroFolioMes() { }
    }

    /// <summary>
    /// One budget row: twelve independent monthly decimal amounts plus free text. No total is
    /// computed here, and every month reads 0 until it is set.
    /// </summary>
    [DataContract()]
    public class TablaPresupuestoAnual
    {
        private Int32 _id;
        private Int32 _clave;
        private String _nombre;
        /// <summary>
        /// Decimal keeps base-10 amounts exact, so month values add up without binary rounding
        /// drift.
        /// </summary>
        private Decimal _enero;
        private Decimal _febrero;
        private Decimal _marzo;
        private Decimal _abril;
        private Decimal _mayo;
        private Decimal _junio;
        private Decimal _julio;
        private Decimal _agosto;
        private Decimal _septiembre;
        private Decimal _octubre;
        private Decimal _noviembre;
        private Decimal _diciembre;
        /// <summary>
        /// Free text, null until assigned.
        /// </summary>
        private String _observaciones;

        public TablaPresupuestoAnual() { }

        [DataMember()]
        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember()]
        public Int32 Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [DataMember()]
        public String Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        [DataMember()]
        public Decimal Enero
        {
            get { return _enero; }
            set { _enero = value; }
        }

        [DataMember()]
        public Decimal Febrero
        {
            get { return _febrero; }
            set { _febrero = value; }
        }

        [DataMember()]
        public Decimal Marzo
        {
            get { return _marzo; }
            set { _marzo = value; }
        }

        //Abril
        [DataMember()]
        public Decimal Abril
        {
            get { return _abril; }
            set { _abril = value; }
        }


        //Mayo
        [DataMember()]
        public Decimal Mayo
        {
            get { return _mayo; }
            set { _mayo = value; }
        }


        //Junio
        [DataMember()]
        public Decimal Junio
        {
            get { return _junio; }
            set { _junio = value; }
        }


        //Julio
        [DataMember()]
        public Decimal Julio
        {
            get { return _julio; }
            set { _julio = value; }
        }

        //Agosto
        [DataMember()]
        public Decimal Agosto
        {
            get { return _agosto; }
            set { _agosto = value; }
        }


        //Septiembre
        [DataMember()]
        public Decimal Septiembre
        {
            get { return _septiembre; }
            set { _septiembre = value; }
        }


        //Octubre
        [DataMember()]
        public Decimal Octubre
        {
            get { return _octubre; }
            set { _octubre = value; }
        }

        //Noviembre
        [DataMember()]
        public Decimal Noviembre
        {
            get { return _noviembre; }
            set { _noviembre = value; }
        }


        //Diciembre
        [DataMember()]
        public Decimal Diciembre
        {
            get { return _diciembre; }
            set { _diciembre = value; }
        }

        //Observaciones
        [DataMember()]
        public String Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }
    }

    /// <summary>
    /// Observable list of budget rows. Like ListaTipoProveedor, it reports changes to the list but
    /// not edits to a row's month values.
    /// </summary>
    public class ListaTablaPresupuestoAnual : ObservableCollection<TablaPresupuestoAnual>
    {
        public ListaTablaPresupuestoAnual() { }
    }


    //###################################

    public class TipoDocumento
    {
        /// <summary>
        /// Id, key, name and extra text. The Description strings on its properties follow a
        /// different pattern from TipoProveedor's and, like those, only carry metadata for whatever
        /// code reads them.
        /// </summary>
        private Int32 _id;
        private Int32 _clave;
        private String _nombre;
        private String _datoExtra;

        [DataMember()]
        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [Description("Impto. Tras.@2@true@0|13")]
        [DataMember()]
        public Int32 Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [Description("Nombre@3@true@1|15")]
        [DataMember()]
        public String Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        [DataMember()]
        [Description("DatoExtra@3@true@1|15")]
        public String DatoExtra
        {
            get { return _datoExtra; }
            set { _datoExtra = value; }
        }

        public TipoDocumento()
        { }
    }

    [DataContract()]
    public class ClaseEmpresa
    {
        /// <summary>
        /// Plain id, key and name record with no behaviour.
        /// </summary>
        private Int32 _id;
        private Int32 _clave;
        private String _nombre;

        [DataMember()]
        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember()]
        public Int32 Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [DataMember()]
        public String Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        public ClaseEmpresa()
        { }
    }

    /// <summary>
    /// Values are stored as given. Total, ImporteDescuento and PorcentajeDescuento are independent
    /// fields, and nothing here derives one from another or from DiasEnPagar.
    /// </summary>
    [DataContract()]
    public class VentaNotaCreditoRelacionada
    {
        private Int32 _id;
        /// <summary>
        /// Sale id and folio are 64-bit, so they accept values beyond the Int32 range used by Id.
        /// </summary>
        private Int64 _idVenta;
        private String _serie;
        private Int64 _folio;
        /// <summary>
        /// Holds DateTime.MinValue until set, because the constructor assigns nothing.
        /// </summary>
        private DateTime _fechaEmision;
        private Decimal _total;
        private Decimal _importeDescuento;
        private Decimal _porcentajeDescuento;
        /// <summary>
        /// Plain integer with no range check, so zero or negative values are accepted.
        /// </summary>
        private Int32 _diasEnPagar;

        [DataMember()]
        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember()]
        public Int64 IdVenta
        {
            get { return _idVenta; }
            set { _idVenta = value; }
        }

        [DataMember()]
        public String Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        [DataMember()]
        public Int64 Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        [DataMember()]
        public DateTime FechaEmision
        {
            get { return _fechaEmision; }
            set { _fechaEmision = value; }
        }

        [DataMember()]
        public Decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }

        [DataMember()]
        public Decimal ImporteDescuento
        {
            get { return _importeDescuento; }
            set { _importeDescuento = value; }
        }

        [DataMember()]
        public Decimal PorcentajeDescuento
        {
            get { return _porcentajeDescuento; }
            set { _porcentajeDescuento = value; }
        }

        [DataMember()]
        public Int32 DiasEnPagar
        {
            get { return _diasEnPagar; }
            set { _diasEnPagar = value; }
        }

        public VentaNotaCreditoRelacionada()
        {
        }
    }
}
