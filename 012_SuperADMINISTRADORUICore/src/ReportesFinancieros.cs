/*
 * Holds the parameters and section data of a comparative annual balance report: an id, start and
 * end month, two column values, a company key, a report name, a year, and eleven detail lists, one
 * per section from ActivoCirculante through Gastos. Every setter stores the value and then reports
 * its name through RaisePropertyChange. ListaBalanceComparativoAnual is a typed observable
 * collection of these reports.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    #region class BalanceComparativoAnual
    /// <summary>
    /// The constructor creates none of the section lists, so each stays null until assigned, and
    /// readers must check before iterating.
    /// </summary>
    public class BalanceComparativoAnual : PropertyChange
    {
        private Int32 _id;
        /// <summary>
        /// MesInicio and MesFin are plain integers. Nothing here checks that they lie from 1 to 12
        /// or that the start comes before the end.
        /// </summary>
        private Int32 _mesInicio;
        private Int32 _mesFin;
        /// <summary>
        /// Two Int32 column values that this class only stores, giving them no meaning of its own.
        /// </summary>
        private Int32 _columna1;
        private Int32 _columna2;
        /// <summary>
        /// The company is kept as an Int32 key here, not as a company object.
        /// </summary>
        private Int32 _empresa;
        private String _nombreReporte;
        private Int32 _anio;
        /// <summary>
        /// All eleven sections share one list type, so any list can be assigned to any section
        /// without a type error.
        /// </summary>
        private ListaBalanceComparativoAnualDetalle _activoCirculante;
        private ListaBalanceComparativoAnualDetalle _activoFijo;
        private ListaBalanceComparativoAnualDetalle _activoDiferido;
        private ListaBalanceComparativoAnualDetalle _pasivoCortoPlazo;
        private ListaBalanceComparativoAnualDetalle _pasivoLargoPlazo;
        private ListaBalanceComparativoAnualDetalle _capital;
        private ListaBalanceComparativoAnualDetalle _ingresos;
        private ListaBalanceComparativoAnualDetalle _egresos;
        private ListaBalanceComparativoAnualDetalle _ventas;
        private ListaBalanceComparativoAnualDetalle _devoluciones;
        private ListaBalanceComparativoAnualDetalle _gastos;

        public BalanceComparativoAnual() { }

        public Int32 Id { get { return _id; } set { _id = value; RaisePropertyChange("Id"); } }
        public Int32 MesInicio { get { return _mesInicio; } set { _mesInicio = value; RaisePropertyChange("MesInicio"); } }
        public Int32 MesFin { get { return _mesFin; } set { _mesFin = value; RaisePropertyChange("MesFin"); } }
        public Int32 Columna1 { get { return _columna1; } set { _columna1 = value; RaisePropertyChange("Columna1"); } }
        public Int32 Columna2 { get { return _columna2; } set { _columna2 = value; RaisePropertyChange("Columna2"); } }
        public Int32 Empresa { get { return _empresa; } set { _empresa = value; RaisePropertyChange("Empresa"); } }
        public String NombreReporte { get { return _nombreReporte; } set { _nombreReporte = value; RaisePropertyChange("NombreReporte"); } }
        public Int32 Anio { get { return _anio; } set { _anio = value; RaisePropertyChange("Anio"); } }
        /// <summary>
        /// Replacing a section list raises a notification for that section, while changes inside
        /// the list are reported by the collection itself.
        /// </summary>
        public ListaBalanceComparativoAnualDetalle ActivoCirculante { get { return _activoCirculante; } set { _activoCirculante = value; RaisePropertyChange("ActivoCirculante"); } }
        public ListaBalanceComparativoAnualDetalle ActivoFijo { get { return _activoFijo; } set { _activoFijo = value; RaisePropertyChange("ActivoFijo"); } }
        public ListaBalanceComparativoAnualDetalle ActivoDiferido { get { return _activoDiferido; } set { _activoDiferido = value; RaisePropertyChange("ActivoDiferido"); } }
        public ListaBalanceComparativoAnualDetalle PasivoCortoPlazo { get { return _pasivoCortoPlazo; } set { _pasivoCortoPlazo = value; RaisePropertyChange("PasivoCortoPlazo"); } }
        public ListaBalanceComparativoAnualDetalle PasivoLargoPlazo { get { return _pasivoLargoPlazo; } set { _pasivoLargoPlazo = value; RaisePropertyChange("PasivoLargoPlazo"); } }
        public ListaBalanceComparativoAnualDetalle Capital { get { return _capital; } set { _capital = value; RaisePropertyChange("Capital"); } }
        public ListaBalanceComparativoAnualDetalle Ingresos { get { return _ingresos; } set { _ingresos = value; RaisePropertyChange("Ingresos"); } }
        public ListaBalanceComparativoAnualDetalle Egresos { get { return _egresos; } set { _egresos = value; RaisePropertyChange("Egresos"); } }
        public ListaBalanceComparativoAnualDetalle Ventas { get { return _ventas; } set { _ventas = value; RaisePropertyChange("Ventas"); } }
        public ListaBalanceComparativoAnualDetalle Devoluciones { get { return _devoluciones; } set { _devoluciones = value; RaisePropertyChange("Devoluciones"); } }
        public ListaBalanceComparativoAnualDetalle Gastos { get { return _gastos; } set { _gastos = value; RaisePropertyChange("Gastos"); } }
    }
    #endregion
    #region class ListaBalanceComparativoAnual
    /// <summary>
    /// Typed observable collection of report records, with no members of its own.
    /// </summary>
    public class ListaBalanceComparativoAnual : ObservableCollection<BalanceComparativoAnual>
    {
    }
    #endregion
}
