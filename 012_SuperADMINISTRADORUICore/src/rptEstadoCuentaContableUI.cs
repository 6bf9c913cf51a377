/*
 * Carries the parameters of an accounting account statement report as bindable state, each setter
 * storing the value and calling RaisePropertyChange with the property's own name. Dates, account,
 * cost center, company and branch are all held as int, and RangoFechas and StrWhere as text. The
 * class does not check these values or relate them to each other. ListarptEstadoCuentaContableUI
 * groups parameter sets in an ObservableCollection.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptEstadoCuentaContableUI : PropertyChange
    {
        #region variables

        private string _nombreReporte;
        private int _fechaInicio;
        private int _fechaFin;
        private string _strWhere;
        private string _rangoFechas;
        private int _anio;
        private int _cuentaContable;
        private int _centroCosto;
        private int _empresa;
        private int _sucursal;
        private bool _todasSucursales;
        #endregion

        /// <summary>
        /// Leaves every field at its default: ints at 0, strings null and TodasSucursales false.
        /// </summary>
        public rptEstadoCuentaContableUI()
        {
        }


        public string NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; RaisePropertyChange("NombreReporte");}
        }
        /// <summary>
        /// Held as an int rather than a DateTime. Nothing here keeps FechaInicio no greater than
        /// FechaFin, or keeps RangoFechas in step with either.
        /// </summary>
        public int FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; RaisePropertyChange("FechaInicio");}
        }
        public int FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; RaisePropertyChange("FechaFin");}
        }
        public string StrWhere
        {
            get { return _strWhere; }
            set { _strWhere = value; RaisePropertyChange("StrWhere");}
        }
        public string RangoFechas
        {
            get { return _rangoFechas; }
            set { _rangoFechas = value; RaisePropertyChange("RangoFechas");}
        }
        public int Anio
        {
            get { return _anio; }
            set { _anio = value;  RaisePropertyChange("Anio"); }
        }
        public int CuentaContable
        {
            get { return _cuentaContable; }
            set { _cuentaContable = value; RaisePropertyChange("CuentaContable"); }
        }

        public int CentroCosto
        {
            get { return _centroCosto; }
            set { _centroCosto = value; RaisePropertyChange("CentroCosto"); }
        }

        public int Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }

        public int Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }

        /// <summary>
        /// Stored independently of Sucursal, so setting one does not change the other.
        /// </summary>
        public bool TodasSucursales
        {
            get { return _todasSucursales; }
            set { _todasSucursales = value; RaisePropertyChange("TodasSucursales"); }
        }

    }

    public class ListarptEstadoCuentaContableUI : ObservableCollection<rptEstadoCuentaContableUI>
    {
    }
}
