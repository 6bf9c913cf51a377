/*
 * A bindable set of report parameters: a start and end DateTime and a group of strings, including
 * StrWhere and RangoFechas. Each setter stores the value and then raises a change notification
 * with the property's name. Values are stored as given, with no check or conversion.
 * ListarptRegenerarPolizasChequeUI holds these sets in an ObservableCollection.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// All text parameters start as null; nothing here gives them a default.
    /// </summary>
    public class rptRegenerarPolizasChequeUI : PropertyChange
    {
        private DateTime _fechaInicio;
        private DateTime _fechaFin;
        private string _empresa;
        private string _sucursal;
        private string _tipoPago;
        private string _chequera;
        private string _folio;
        private string _proveedor;
        private string _moneda;
        private string _concepto;
        private string _tipo;
        private string _poliza;
        /// <summary>
        /// StrWhere is stored as raw text. This class neither builds it from the other properties
        /// nor validates it.
        /// </summary>
        private string _strWhere;
        /// <summary>
        /// RangoFechas is separate from FechaInicio and FechaFin. Setting the dates does not update
        /// this text, so callers must set both if they need them to match.
        /// </summary>
        private string _rangoFechas;

        public DateTime FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; RaisePropertyChange("FechaInicio"); }
        }
        public DateTime FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; RaisePropertyChange("FechaFin"); }
        }
        public string Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }
        public string Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }
        public string TipoPago
        {
            get { return _tipoPago; }
            set { _tipoPago = value; RaisePropertyChange("TipoPago"); }
        }
        public string Chequera
        {
            get { return _chequera; }
            set { _chequera = value; RaisePropertyChange("Chequera"); }
        }
        public string Folio
        {
            get { return _folio; }
            set { _folio = value; RaisePropertyChange("Folio"); }
        }
        public string Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; RaisePropertyChange("Proveedor"); }
        }
        public string Moneda
        {
            get { return _moneda; }
            set { _moneda = value; RaisePropertyChange("Moneda"); }
        }
        public string Concepto
        {
            get { return _concepto; }
            set { _concepto = value; RaisePropertyChange("Concepto"); }
        }
        public string Tipo
        {
            get { return _tipo; }
            set { _tipo = value; RaisePropertyChange("Tipo"); }
        }
        public string Poliza
        {
            get { return _poliza; }
            set { _poliza = value; RaisePropertyChange("Poliza"); }
        }
        public string StrWhere
        {
            get { return _strWhere; }
            set { _strWhere = value; RaisePropertyChange("StrWhere"); }
        }
        public string RangoFechas
        {
            get { return _rangoFechas; }
            set { _rangoFechas = value; RaisePropertyChange("RangoFechas"); }
        }
    }

    /// <summary>
    /// An empty ObservableCollection subclass used as a named list type.
    /// </summary>
    public class ListarptRegenerarPolizasChequeUI : ObservableCollection<rptRegenerarPolizasChequeUI>
    {
    }
}
