/*
 * Holds bank details, payroll figures and a service-provider flag as bindable properties. Each
 * setter writes its backing field and then passes the public property's name to
 * RaisePropertyChange from the PropertyChange base. There is no equality check, so assigning the
 * same value again still raises the change. No setter validates or trims its input.
 */
using System;


namespace SuperADMINISTRADOR.UI.Core
{
    public partial class InformacionGenerica : PropertyChange
    {
        /// <summary>
        /// The three bank strings start as null and accept any text, including empty. Format checks
        /// for a bank name and an interbank key exist only in the AsistenteRegistro classes'
        /// IDataErrorInfo indexers, not here.
        /// </summary>
        private string _banco;
        private string _ctaBancaria;
        private string _claveInterBacaria;

        private bool _consultaNomina;
        private int _importeUltimaNomina;
        /// <summary>
        /// Defaults to DateTime.MinValue until assigned. The nullable average below uses null to
        /// mean no value instead, so 0 and unset stay distinct there.
        /// </summary>
        private DateTime _ultimaNominaPagada;
        private int? _promedioNominaBenficiarios;

        //Proveedor Servicio
        private bool _esProveedorServicio;

        public string Banco
        {
            get { return this._banco; }
            set
            {
                this._banco = value;
                RaisePropertyChange("Banco");
            }
        }

        public string CtaBancaria
        {
            get { return this._ctaBancaria; }
            set
            {
                this._ctaBancaria = value;
                RaisePropertyChange("CtaBancaria");
            }
        }

        public string ClaveInterBancaria
        {
            get { return this._claveInterBacaria; }
            set
            {
                this._claveInterBacaria = value;
                RaisePropertyChange("ClaveInterBancaria");
            }
        }

        //Proveedor Servicio
        public bool EsProveedorServicio 
        {
            get { return this._esProveedorServicio; }
            set
            {
                this._esProveedorServicio = value;
                RaisePropertyChange("EsProveedorServicio");
            }
        }

        public bool ConsultaNomina 
        {
            get { return this._consultaNomina; }
            set
            {
                this._consultaNomina = value;
                RaisePropertyChange("ConsultaNomina");
            }
        }

        public int ImporteUltimaNomina 
        {
            get { return this._importeUltimaNomina; }
            set
            {
                this._importeUltimaNomina = value;
                RaisePropertyChange("ImporteUltimaNomina");
            }
        }

        public DateTime UltimaNominaPagada 
        {
            get { return this._ultimaNominaPagada; }
            set
            {
                this._ultimaNominaPagada = value;
                RaisePropertyChange("UltimaNominaPagada");
            }
        }

        public int? PromedioNominaBeneficiarios 
        {
            get { return this._promedioNominaBenficiarios; }
            set
            {
                this._promedioNominaBenficiarios = value;
                RaisePropertyChange("PromedioNominaBeneficiarios");
            }
        }

        /// <summary>
        /// Leaves every field at its default: null strings and average, false flags, a 0 amount and
        /// DateTime.MinValue for the date.
        /// </summary>
        public InformacionGenerica()
        { 
        }
    }
}
