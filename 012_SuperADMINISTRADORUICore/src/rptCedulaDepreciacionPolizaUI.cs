/*
 * Holds the parameters of a depreciation-schedule poliza: company and branch ids, poliza type and
 * number, poliza date, concept text, year and month, two boolean options, and a nested
 * rptCedulaDepreciacionUI. Each setter stores the value and then calls the inherited
 * RaisePropertyChange with the property's name as a literal string. This happens on every
 * assignment, with no check for an equal value. Because the field is written before the call, a
 * listener that reads the property during the call sees the new value.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptCedulaDepreciacionPolizaUI:PropertyChange
    {
        #region Propiedades

        private int _idEmpresa;
        public int IdEmpresa
        {
            get { return (_idEmpresa); }
            set
            {
                _idEmpresa = value;

                // This string must stay equal to the property name; if the property is renamed
                // without updating the string, the old name is sent.
                this.RaisePropertyChange("IdEmpresa");
            }
        }

        private int _idSucursal;
        public int IdSucursal
        {
            get { return (_idSucursal); }
            set
            {
                _idSucursal = value;

                this.RaisePropertyChange("IdSucursal");
            }
        }

        private int _tipoPolizaId;
        public int TipoPolizaId
        {
            get { return (_tipoPolizaId); }
            set
            {
                _tipoPolizaId = value;

                this.RaisePropertyChange("TipoPolizaId");
            }
        }

        private int _numeroPoliza;
        public int NumeroPoliza
        {
            get { return _numeroPoliza; }
            set
            {
                _numeroPoliza = value;

                this.RaisePropertyChange("NumeroPoliza");
            }
        }

        /// <summary>
        /// Non-nullable, so an unset date holds DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _fechaPoliza;
        public DateTime FechaPoliza
        {
            get { return _fechaPoliza; }
            set
            {
                _fechaPoliza = value;

                this.RaisePropertyChange("FechaPoliza");
            }
        }

        private string _concepto;
        public string Concepto
        {
            get { return _concepto; }
            set
            {
                _concepto = value;

                this.RaisePropertyChange("Concepto");
            }
        }

        private int _anio;
        public int Anio
        {
            get { return _anio; }
            set
            {
                _anio = value;

                this.RaisePropertyChange("Anio");
            }
        }

        /// <summary>
        /// A plain int with no range check; any value, including 0 or 13, is stored as given.
        /// </summary>
        private int _mes;
        public int Mes
        {
            get { return _mes; }
            set
            {
                _mes = value;

                this.RaisePropertyChange("Mes");
            }
        }

        private bool _polizaDia;
        public bool PolizaDia
        {
            get { return _polizaDia; }
            set
            {
                _polizaDia = value;

                this.RaisePropertyChange("PolizaDia");
            }
        }

        private bool _polizaEjercicio;
        public bool PolizaEjercicio
        {
            get { return _polizaEjercicio; }
            set
            {
                _polizaEjercicio = value;

                this.RaisePropertyChange("PolizaEjercicio");
            }
        }

        private rptCedulaDepreciacionUI _parametrosCedula;
        public rptCedulaDepreciacionUI ParametrosCedula
        {
            get { return _parametrosCedula; }
            set
            {
                // A change is raised here only when the whole object is replaced; changes made
                // inside the nested object do not pass through this setter.
                _parametrosCedula = value;

                this.RaisePropertyChange("ParametrosCedula");
            }
        }
        #endregion

    }
}
