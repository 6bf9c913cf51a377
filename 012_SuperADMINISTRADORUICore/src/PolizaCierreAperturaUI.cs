/*
 * Holds the settings for producing a closing journal entry and an opening journal entry for one
 * company and branch. For each entry it keeps a type, a number, a date, a concept text and a flag
 * for generating opposite movements. It also keeps the result-of-year account id and a flag for
 * initialising the day's entries. Each setter stores the value and raises a change notice under
 * the property's name, so a form bound to this object stays current.
 */
using System;
using System.Windows;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class PolizaCierreAperturaUI : PropertyChange
    {
        public PolizaCierreAperturaUI()
        {
        }
        /// <summary>
        /// Company and branch are plain int ids, and no range is checked here.
        /// </summary>
        private int _idEmpresa;
        private int _idSucursal;
        private bool _inicializarPolizasDia;
        /// <summary>
        /// Entry types and numbers are stored as given. Nothing here validates or assigns them.
        /// </summary>
        private int _tipoPolizaCierre;
        private int _numeroPolizaCierre;
        private DateTime _fechaPolizaCierre;
        private string _conceptoPolizaCierre;
        /// <summary>
        /// IdCuentaResultadoEjercicio holds the account id used for the closing, and its existence
        /// is not checked here.
        /// </summary>
        private int _idCuentaResultadoEjercicio;
        private bool _generarMovimientosContrariosCierre;
        private int _tipoPolizaApertura;
        private int _numeroPolizaApertura;
        private DateTime _fechaPolizaApertura;
        private string _conceptoApertura;
        private bool _generarMovimientosContrariosApertura;
        /// <summary>
        /// The two Render strings are stored separately from the DateTime fields, and nothing in
        /// this class keeps them in step.
        /// </summary>
        private String _fechaPolizaCierreRender;
        private String _fechaPolizaAperturaRender;

        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; RaisePropertyChange("IdEmpresa"); }
        }

        public int IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; RaisePropertyChange("IdSucursal"); }
        }

        public bool InicializarPolizasDia
        {
            get { return _inicializarPolizasDia; }
            set { _inicializarPolizasDia = value; RaisePropertyChange("InicializarPolizasDia"); }
        }

        public int TipoPolizaCierre
        {
            get { return _tipoPolizaCierre; }
            set { _tipoPolizaCierre = value; RaisePropertyChange("TipoPolizaCierre"); }
        }

        public int NumeroPolizaCierre
        {
            get { return _numeroPolizaCierre; }
            set { _numeroPolizaCierre = value; RaisePropertyChange("NumeroPolizaCierre"); }
        }

        /// <summary>
        /// Setting this date does not update FechaPolizaCierreRender, so any code that changes one
        /// must set the other as well.
        /// </summary>
        public DateTime FechaPolizaCierre
        {
            get { return _fechaPolizaCierre; }
            set { _fechaPolizaCierre = value; RaisePropertyChange("FechaPolizaCierre"); }
        }

        public string ConceptoPolizaCierre
        {
            get { return _conceptoPolizaCierre; }
            set { _conceptoPolizaCierre = value; RaisePropertyChange("ConceptoPolizaCierre"); }
        }

        public int IdCuentaResultadoEjercicio
        {
            get { return _idCuentaResultadoEjercicio; }
            set { _idCuentaResultadoEjercicio = value; RaisePropertyChange("IdCuentaResultadoEjercicio"); }
        }

        public bool GenerarMovimientosContrariosCierre
        {
            get { return _generarMovimientosContrariosCierre; }
            set { _generarMovimientosContrariosCierre = value; RaisePropertyChange("GenerarMovimientosContrariosCierre"); }
        }

        public int TipoPolizaApertura
        {
            get { return _tipoPolizaApertura; }
            set { _tipoPolizaApertura = value; RaisePropertyChange("TipoPolizaApertura"); }
        }

        public int NumeroPolizaApertura
        {
            get { return _numeroPolizaApertura; }
            set { _numeroPolizaApertura = value; RaisePropertyChange("NumeroPolizaApertura"); }
        }

        /// <summary>
        /// The same rule holds here: changing this date leaves FechaPolizaAperturaRender as it was.
        /// </summary>
        public DateTime FechaPolizaApertura
        {
            get { return _fechaPolizaApertura; }
            set { _fechaPolizaApertura = value; RaisePropertyChange("FechaPolizaApertura"); }
        }

        public string ConceptoApertura
        {
            get { return _conceptoApertura; }
            set { _conceptoApertura = value; RaisePropertyChange("ConceptoApertura"); }
        }

        public bool GenerarMovimientosContrariosApertura
        {
            get { return _generarMovimientosContrariosApertura; }
            set { _generarMovimientosContrariosApertura = value; RaisePropertyChange("GenerarMovimientosContrariosApertura"); }
        }

        public String FechaPolizaCierreRender
        {
            get { return _fechaPolizaCierreRender; }
            set { _fechaPolizaCierreRender = value; RaisePropertyChange("FechaPolizaCierreRender"); }
        }

        public String FechaPolizaAperturaRender
        {
            get { return _fechaPolizaAperturaRender; }
            set { _fechaPolizaAperturaRender = value; RaisePropertyChange("FechaPolizaAperturaRender"); }
        }
    }

    /// <summary>
    /// Bindable list of closing/opening settings objects.
    /// </summary>
    public class ListaPolizaCierreAperturaUI : ObservableCollection<PolizaCierreAperturaUI>
    {
        public ListaPolizaCierreAperturaUI()
        {
        }
    }
}
