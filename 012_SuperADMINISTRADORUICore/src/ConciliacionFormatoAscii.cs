/*
 * Stores one named configuration made almost entirely of strings: a separator, a SinTitulo flag, a
 * PuntodecimalImporte flag, a CuentaBanco value, and twelve field groups. Each group is kept once
 * per suffix PI, PF, NP and NC, except CuentaContable, which has no NP entry. Every setter stores
 * the value and then calls RaisePropertyChange with its own property name, so a bound view can
 * follow edits field by field. Nothing here parses, validates or relates the values.
 * ListaConciliacionFormatoAscii holds several configurations in an ObservableCollection.
 */
using VelleLio.Silverlight.Base;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ConciliacionFormatoAscii: PropertyChange
    {
        #region Atributos
        /// <summary>
        /// There is no constructor, so all fields start at their defaults: 0 for the ints, false
        /// for the two bools and null for every string. Readers must expect null until a value is
        /// assigned.
        /// </summary>
        int _id;
        int _clave;
        string _nombre;
        string _separador;
        bool _sinTitulo;
		/// <summary>
		/// CuentaContable is the one group with only three variants. Code that builds member names
		/// from a group name plus a suffix will find no CuentaContableNP.
		/// </summary>
		string _cuentaContablePI;
		string _cuentaContablePF;
		string _cuentaContableNC;
		/// <summary>
		/// From here on each group repeats the same four suffixes in the order PI, PF, NP, NC, and
		/// the properties below follow the same order.
		/// </summary>
		string _tipoyNoPolizaPI;
		string _tipoyNoPolizaPF;
		string _tipoyNoPolizaNP;
		string _tipoyNoPolizaNC;
		/// <summary>
		/// DiaEmision, MesEmision and AnioEmision are three separate strings per suffix rather than
		/// one DateTime, so nothing here checks that together they form a valid date.
		/// </summary>
		string _diaEmisionPI;
		string _diaEmisionPF;
		string _diaEmisionNP;
		string _diaEmisionNC;
		string _mesEmisionPI;
		string _mesEmisionPF;
		string _mesEmisionNP;
		string _mesEmisionNC;
		string _anioEmisionPI;
		string _anioEmisionPF;
		string _anioEmisionNP;
		string _anioEmisionNC;

		string _numeroChequePI;
		string _numeroChequePF;
		string _numeroChequeNP;
		string _numeroChequeNC;
		string _noDepositoAbonoPI;
		string _noDepositoAbonoPF;
		string _noDepositoAbonoNP;
		string _noDepositoAbonoNC;
		string _beneficiarioConceptoPI;
		string _beneficiarioConceptoPF;
		string _beneficiarioConceptoNP;
		string _beneficiarioConceptoNC;
		string _identificacionCargoPI;
		string _identificacionCargoPF;
		string _identificacionCargoNP;
		string _identificacionCargoNC;
		/// <summary>
		/// The ImporteCargo and ImporteAbono fields are strings, not decimals, so no arithmetic or
		/// numeric formatting happens in this class.
		/// </summary>
		string _importeCargoPI;
		string _importeCargoPF;
		string _importeCargoNP;
		string _importeCargoNC;
		string _identificacionAbonoPI;
		string _identificacionAbonoPF;
		string _identificacionAbonoNP;
		string _identificacionAbonoNC;
		string _importeAbonoPI;
		string _importeAbonoPF;
		string _importeAbonoNP;
		string _importeAbonoNC;
		/// <summary>
		/// PuntodecimalImporte and SinTitulo are plain flags; this class attaches no behaviour to
		/// either.
		/// </summary>
		bool _puntodecimalImporte;
		string _cuentaBanco;

		#endregion


		/// <summary>
		/// Each property below follows one pattern: the getter returns the field, and the setter
		/// assigns it and then raises the matching name. There is no equality check, so even an
		/// unchanged value triggers a notification.
		/// </summary>
		public int Id
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
				RaisePropertyChange("Id");
			}
		}

		/// <summary>
		/// Clave is an int key separate from Id; nothing here checks that it is unique within a
		/// list.
		/// </summary>
		public int Clave
		{
			get
			{
				return _clave;
			}

			set
			{
				_clave = value;
				RaisePropertyChange("Clave");
			}
		}

		/// <summary>
		/// Nombre may be null or empty; nothing here requires a value.
		/// </summary>
		public string Nombre
		{
			get
			{
				return _nombre;
			}
			set
			{
				_nombre = value;
				RaisePropertyChange("Nombre");
			}
		}

		/// <summary>
		/// Separador accepts any string, including null, empty or several characters; nothing here
		/// limits it to one character.
		/// </summary>
		public string Separador
		{
			get
			{
				return _separador;
			}
			set
			{
				_separador = value;
				RaisePropertyChange("Separador");
			}
		}

		public bool SinTitulo
		{
			get
			{
				return _sinTitulo;
			}
			set
			{
				_sinTitulo = value;
				RaisePropertyChange("SinTitulo");
			}
		}
		/// <summary>
		/// CuentaContablePI, PF and NC come next, with no NP property between PF and NC.
		/// </summary>
		public string CuentaContablePI
		{
			get
			{
				return _cuentaContablePI;
			}
			set
			{
				_cuentaContablePI = value;
				RaisePropertyChange("CuentaContablePI");
			}
		}
		public string CuentaContablePF
		{
			get
			{
				return _cuentaContablePF;
			}
			set
			{
				_cuentaContablePF = value;
				RaisePropertyChange("CuentaContablePF");
			}
		}
		public string CuentaContableNC
		{
			get
			{
				return _cuentaContableNC;
			}
			set
			{
				_cuentaContableNC = value;
				RaisePropertyChange("CuentaContableNC");
			}
		}
		/// <summary>
		/// The literal passed to RaisePropertyChange repeats the property name. A rename that
		/// misses one of these strings leaves listeners waiting on a name that no longer exists.
		/// </summary>
		public string TipoyNoPolizaPI
		{
			get
			{
				return _tipoyNoPolizaPI;
			}
			set
			{
				_tipoyNoPolizaPI = value;
				RaisePropertyChange("TipoyNoPolizaPI");
			}
		}
		public string TipoyNoPolizaPF
		{
			get
			{
				return _tipoyNoPolizaPF;
			}
			set
			{
				_tipoyNoPolizaPF = value;
				RaisePropertyChange("TipoyNoPolizaPF");
			}
		}
		public string TipoyNoPolizaNP
		{
			get
			{
				return _tipoyNoPolizaNP;
			}
			set
			{
				_tipoyNoPolizaNP = value;
				RaisePropertyChange("TipoyNoPolizaNP");
			}
		}
		public string TipoyNoPolizaNC
		{
			get
			{
				return _tipoyNoPolizaNC;
			}
			set
			{
				_tipoyNoPolizaNC = value;
				RaisePropertyChange("TipoyNoPolizaNC");
			}
		}
		/// <summary>
		/// The Dia, Mes and Anio properties accept any text, so a day of "31" paired with a month
		/// of "2" is stored without complaint.
		/// </summary>
		public string DiaEmisionPI
		{
			get
			{
				return _diaEmisionPI;
			}
			set
			{
				_diaEmisionPI = value;
				RaisePropertyChange("DiaEmisionPI");
			}
		}
		public string DiaEmisionPF
		{
			get
			{
				return _diaEmisionPF;
			}
			set
			{
				_diaEmisionPF = value;
				RaisePropertyChange("DiaEmisionPF");
			}
		}
		public string DiaEmisionNP
		{
			get
			{
				return _diaEmisionNP;
			}
			set
			{
				_diaEmisionNP = value;
				RaisePropertyChange("DiaEmisionNP");
			}
		}
		public string DiaEmisionNC
		{
			get
			{
				return _diaEmisionNC;
			}
			set
			{
				_diaEmisionNC = value;
				RaisePropertyChange("DiaEmisionNC");
			}
		}
		public string MesEmisionPI
		{
			get
			{
				return _mesEmisionPI;
			}
			set
			{
				_mesEmisionPI = value;
				RaisePropertyChange("MesEmisionPI");
			}
		}
		public string MesEmisionPF
		{
			get
			{
				return _mesEmisionPF;
			}
			set
			{
				_mesEmisionPF = value;
				RaisePropertyChange("MesEmisionPF");
			}
		}
		public string MesEmisionNP
		{
			get
			{
				return _mesEmisionNP;
			}
			set
			{
				_mesEmisionNP = value;
				RaisePropertyChange("MesEmisionNP");
			}
		}
		public string MesEmisionNC
		{
			get
			{
				return _mesEmisionNC;
			}
			set
			{
				_mesEmisionNC = value;
				RaisePropertyChange("MesEmisionNC");
			}
		}
		public string AnioEmisionPI
		{
			get
			{
				return _anioEmisionPI;
			}
			set
			{
				_anioEmisionPI = value;
				RaisePropertyChange("AnioEmisionPI");
			}
		}
		public string AnioEmisionPF
		{
			get
			{
				return _anioEmisionPF;
			}
			set
			{
				_anioEmisionPF = value;
				RaisePropertyChange("AnioEmisionPF");
			}
		}
		public string AnioEmisionNP
		{
			get
			{
				return _anioEmisionNP;
			}
			set
			{
				_anioEmisionNP = value;
				RaisePropertyChange("AnioEmisionNP");
			}
		}
		public string AnioEmisionNC
		{
			get
			{
				return _anioEmisionNC;
			}
			set
			{
				_anioEmisionNC = value;
				RaisePropertyChange("AnioEmisionNC");
			}
		}
	
		/// <summary>
		/// NumeroCheque, NoDepositoAbono and BeneficiarioConcepto keep the same four-suffix layout
		/// as the groups above.
		/// </summary>
		public string NumeroChequePI
		{
			get
			{
				return _numeroChequePI;
			}
			set
			{
				_numeroChequePI = value;
				RaisePropertyChange("NumeroChequePI");
			}
		}
		public string NumeroChequePF
		{
			get
			{
				return _numeroChequePF;
			}
			set
			{
				_numeroChequePF = value;
				RaisePropertyChange("NumeroChequePF");
			}
		}
		public string NumeroChequeNP
		{
			get
			{
				return _numeroChequeNP;
			}
			set
			{
				_numeroChequeNP = value;
				RaisePropertyChange("NumeroChequeNP");
			}
		}
		public string NumeroChequeNC
		{
			get
			{
				return _numeroChequeNC;
			}
			set
			{
				_numeroChequeNC = value;
				RaisePropertyChange("NumeroChequeNC");
			}
		}
		public string NoDepositoAbonoPI
		{
			get
			{
				return _noDepositoAbonoPI;
			}
			set
			{
				_noDepositoAbonoPI = value;
				RaisePropertyChange("NoDepositoAbonoPI");
			}
		}
		public string NoDepositoAbonoPF
		{
			get
			{
				return _noDepositoAbonoPF;
			}
			set
			{
				_noDepositoAbonoPF = value;
				RaisePropertyChange("NoDepositoAbonoPF");
			}
		}
		public string NoDepositoAbonoNP
		{
			get
			{
				return _noDepositoAbonoNP;
			}
			set
			{
				_noDepositoAbonoNP = value;
				RaisePropertyChange("NoDepositoAbonoNP");
			}
		}
		public string NoDepositoAbonoNC
		{
			get
			{
				return _noDepositoAbonoNC;
			}
			set
			{
				_noDepositoAbonoNC = value;
				RaisePropertyChange("NoDepositoAbonoNC");
			}
		}
		public string BeneficiarioConceptoPI
		{
			get
			{
				return _beneficiarioConceptoPI;
			}
			set
			{
				_beneficiarioConceptoPI = value;
				RaisePropertyChange("BeneficiarioConceptoPI");
			}
		}
		public string BeneficiarioConceptoPF
		{
			get
			{
				return _beneficiarioConceptoPF;
			}
			set
			{
				_beneficiarioConceptoPF = value;
				RaisePropertyChange("BeneficiarioConceptoPF");
			}
		}
		public string BeneficiarioConceptoNP
		{
			get
			{
				return _beneficiarioConceptoNP;
			}
			set
			{
				_beneficiarioConceptoNP = value;
				RaisePropertyChange("BeneficiarioConceptoNP");
			}
		}
		public string BeneficiarioConceptoNC
		{
			get
			{
				return _beneficiarioConceptoNC;
			}
			set
			{
				_beneficiarioConceptoNC = value;
				RaisePropertyChange("BeneficiarioConceptoNC");
			}
		}
		public string IdentificacionCargoPI
		{
			get
			{
				return _identificacionCargoPI;
			}
			set
			{
				_identificacionCargoPI = value;
				RaisePropertyChange("IdentificacionCargoPI");
			}
		}
		public string IdentificacionCargoPF
		{
			get
			{
				return _identificacionCargoPF;
			}
			set
			{
				_identificacionCargoPF = value;
				RaisePropertyChange("IdentificacionCargoPF");
			}
		}
		public string IdentificacionCargoNP
		{
			get
			{
				return _identificacionCargoNP;
			}
			set
			{
				_identificacionCargoNP = value;
				RaisePropertyChange("IdentificacionCargoNP");
			}
		}
		public string IdentificacionCargoNC
		{
			get
			{
				return _identificacionCargoNC;
			}
			set
			{
				_identificacionCargoNC = value;
				RaisePropertyChange("IdentificacionCargoNC");
			}
		}
		/// <summary>
		/// ImporteCargo values are text; no parsing into numbers happens here.
		/// </summary>
		public string ImporteCargoPI
		{
			get
			{
				return _importeCargoPI;
			}
			set
			{
				_importeCargoPI = value;
				RaisePropertyChange("ImporteCargoPI");
			}
		}
		public string ImporteCargoPF
		{
			get
			{
				return _importeCargoPF;
			}
			set
			{
				_importeCargoPF = value;
				RaisePropertyChange("ImporteCargoPF");
			}
		}
		public string ImporteCargoNP
		{
			get
			{
				return _importeCargoNP;
			}
			set
			{
				_importeCargoNP = value;
				RaisePropertyChange("ImporteCargoNP");
			}
		}
		public string ImporteCargoNC
		{
			get
			{
				return _importeCargoNC;
			}
			set
			{
				_importeCargoNC = value;
				RaisePropertyChange("ImporteCargoNC");
			}
		}
		/// <summary>
		/// IdentificacionAbono mirrors IdentificacionCargo, suffix for suffix.
		/// </summary>
		public string IdentificacionAbonoPI
		{
			get
			{
				return _identificacionAbonoPI;
			}
			set
			{
				_identificacionAbonoPI = value;
				RaisePropertyChange("IdentificacionAbonoPI");
			}
		}
		public string IdentificacionAbonoPF
		{
			get
			{
				return _identificacionAbonoPF;
			}
			set
			{
				_identificacionAbonoPF = value;
				RaisePropertyChange("IdentificacionAbonoPF");
			}
		}
		public string IdentificacionAbonoNP
		{
			get
			{
				return _identificacionAbonoNP;
			}
			set
			{
				_identificacionAbonoNP = value;
				RaisePropertyChange("IdentificacionAbonoNP");
			}
		}
		public string IdentificacionAbonoNC
		{
			get
			{
				return _identificacionAbonoNC;
			}
			set
			{
				_identificacionAbonoNC = value;
				RaisePropertyChange("IdentificacionAbonoNC");
			}
		}
		/// <summary>
		/// ImporteAbono, like ImporteCargo, stores text and ends the suffix groups.
		/// </summary>
		public string ImporteAbonoPI
		{
			get
			{
				return _importeAbonoPI;
			}
			set
			{
				_importeAbonoPI = value;
				RaisePropertyChange("ImporteAbonoPI");
			}
		}
		public string ImporteAbonoPF
		{
			get
			{
				return _importeAbonoPF;
			}
			set
			{
				_importeAbonoPF = value;
				RaisePropertyChange("ImporteAbonoPF");
			}
		}
		public string ImporteAbonoNP
		{
			get
			{
				return _importeAbonoNP;
			}
			set
			{
				_importeAbonoNP = value;
				RaisePropertyChange("ImporteAbonoNP");
			}
		}
		public string ImporteAbonoNC
		{
			get
			{
				return _importeAbonoNC;
			}
			set
			{
				_importeAbonoNC = value;
				RaisePropertyChange("ImporteAbonoNC");
			}
		}

		/// <summary>
		/// The setter raises "PuntodecimalImporte" with the lowercase d, exactly as the property is
		/// spelt, so bindings must use that spelling.
		/// </summary>
		public bool PuntodecimalImporte
		{
			get
			{
				return _puntodecimalImporte;
			}
			set
			{
				_puntodecimalImporte = value;
				RaisePropertyChange("PuntodecimalImporte");
			}
		}

		/// <summary>
		/// CuentaBanco is a single string, not split by suffix like the groups above.
		/// </summary>
		public string CuentaBanco
		{
			get
			{
				return _cuentaBanco;
			}
			set
			{
				_cuentaBanco = value;
				RaisePropertyChange("CuentaBanco");
			}
		}
	}
    /// <summary>
    /// As an ObservableCollection it raises CollectionChanged on add, remove, replace or clear.
    /// Edits inside a configuration are reported only by that item's own setters.
    /// </summary>
    public class ListaConciliacionFormatoAscii : ObservableCollection<ConciliacionFormatoAscii>
    { }
}
