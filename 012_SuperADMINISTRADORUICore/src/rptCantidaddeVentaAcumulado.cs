/*
 * Carries the parameters of an accumulated sales quantity report as bindable state. These are a
 * report name, a month, a date range, three sort selectors, layout flags and text filters for
 * company, branch, account, line, subline, item and concept. Each setter stores the value and then
 * calls RaisePropertyChange with the property's own name, and none validates or constrains the
 * value. ListarptCantidaddeVentaAcumulado groups parameter sets in an ObservableCollection.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptCantidaddeVentaAcumulado : PropertyChange
    {
        private string _nombreReporte;

        public string NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; RaisePropertyChange("NombreReporte"); }
        }

        private int _mes;

        /// <summary>
        /// Stored as given with no 1 to 12 check. An instance holds 0, the int default, until Mes
        /// is set.
        /// </summary>
        public int Mes
        {
            get { return _mes; }
            set { _mes = value; RaisePropertyChange("Mes"); }
        }

        /// <summary>
        /// Nullable, so "no start date" is distinct from a real date. Reading Value without
        /// checking HasValue throws InvalidOperationException when it is null, and the same holds
        /// for FechaFin.
        /// </summary>
        private DateTime? _fechaInicio;

        public DateTime? FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; RaisePropertyChange("FechaInicio"); }
        }

        private DateTime? _fechaFin;

        public DateTime? FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; RaisePropertyChange("FechaFin"); }
        }

        private int _ordenado1;

        /// <summary>
        /// Ordenado1, Ordenado2 and Ordenado3 are independent integers that each start at 0.
        /// Nothing here stops two of them from holding the same value.
        /// </summary>
        public int Ordenado1
        {
            get { return _ordenado1; }
            set { _ordenado1 = value; RaisePropertyChange("Ordenado1"); }
        }

        private int _ordenado2;

        public int Ordenado2
        {
            get { return _ordenado2; }
            set { _ordenado2 = value; RaisePropertyChange("Ordenado2"); }
        }

        private int _ordenado3;

        public int Ordenado3
        {
            get { return _ordenado3; }
            set { _ordenado3 = value; RaisePropertyChange("Ordenado3"); }
        }

        /// <summary>
        /// The four flags default to false and are independent, so setting one does not clear or
        /// change the others.
        /// </summary>
        private bool _acumuladoMensual;

        public bool AcumuladoMensual
        {
            get { return _acumuladoMensual; }
            set { _acumuladoMensual = value; RaisePropertyChange("AcumuladoMensual"); }
        }

        private bool _sinSubtotales;

        public bool SinSubtotales
        {
            get { return _sinSubtotales; }
            set { _sinSubtotales = value; RaisePropertyChange("SinSubtotales"); }
        }

        private bool _saltoCuenta;

        public bool SaltoCuenta
        {
            get { return _saltoCuenta; }
            set { _saltoCuenta = value; RaisePropertyChange("SaltoCuenta"); }
        }

        private bool _saltoEmpresaSucursal;

        public bool SaltoEmpresaSucursal
        {
            get { return _saltoEmpresaSucursal; }
            set { _saltoEmpresaSucursal = value; RaisePropertyChange("SaltoEmpresaSucursal"); }
        }

        /// <summary>
        /// The text filters are null until set. The class does not turn null into empty or trim
        /// values, so readers must handle both null and "" themselves.
        /// </summary>
        private string _empresa;

        public string Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }

        private string _sucursal;

        public string Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }

        private string _cuenta;

        public string Cuenta
        {
            get { return _cuenta; }
            set { _cuenta = value; RaisePropertyChange("Cuenta"); }
        }

        private string _linea;

        public string Linea
        {
            get { return _linea; }
            set { _linea = value; RaisePropertyChange("Linea"); }
        }

        private string _sublinea;

        public string Sublinea
        {
            get { return _sublinea; }
            set { _sublinea = value; RaisePropertyChange("Sublinea"); }
        }

        private string _articulo;

        public string Articulo
        {
            get { return _articulo; }
            set { _articulo = value; RaisePropertyChange("Articulo"); }
        }

        private string _concepto;

        public string Concepto
        {
            get { return _concepto; }
            set { _concepto = value; RaisePropertyChange("Concepto"); }
        }

        private List<string> _lineasFiltro;

        /// <summary>
        /// Replacing the list raises a notification, but adding to or removing from the existing
        /// List&lt;string&gt; does not, because List&lt;T&gt; has no change events. Assign a new
        /// list to have a change announced.
        /// </summary>
        public List<string> LineasFiltro
        {
            get { return _lineasFiltro; }
            set { _lineasFiltro = value; RaisePropertyChange("LineasFiltro"); }
        }

    }

    public class ListarptCantidaddeVentaAcumulado : ObservableCollection<rptCantidaddeVentaAcumulado>
    {
    }

}
