/*
 * Holds bindable options for a movements report: a title, an optional date range, type and content
 * codes, a page-break flag, and company, branch, concept and sales-account filters as strings.
 * Each setter stores its value and calls RaisePropertyChange with the property's name, without
 * comparing against the old value. None of the values is validated or derived from another.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptMovimientosPorSucursal : PropertyChange
    {
        public rptMovimientosPorSucursal() { }

        #region Variables

        private string titulo;
        /// <summary>
        /// Nullable, unlike the DateTime ranges of rptDiarioCFUI and rptVentasProductosUI; null
        /// means that end of the range was not chosen, and nothing checks the order of the two
        /// ends.
        /// </summary>
        private DateTime? _fechaInicio;
        private DateTime? _fechaFin;
        private int _tipo;
        private int _contenido;
        /// <summary>
        /// One flag covers page breaks for both company and branch, where rptDiarioCFUI keeps
        /// separate SaltoEmpresa and SaltoSucursal flags.
        /// </summary>
        private bool _saltoHojaEmpresaSucursal;
        private string _empresa;
        private string _sucursal;
        private string _concepto;
        private string _cuentaVenta;

        #endregion

        #region Propiedades

        /// <summary>
        /// Backed by titulo, the one field here without the underscore prefix.
        /// </summary>
        public string Titulo
        {
            get { return titulo; }
            set
            {
                titulo = value;
                RaisePropertyChange("Titulo");
            }
        }
        public DateTime? FechaInicio
        {
            get
            {
                return _fechaInicio;
            }
            set
            {
                _fechaInicio = value;
                RaisePropertyChange("FechaInicio");
            }
        }
        public DateTime? FechaFin
        {
            get
            {
                return _fechaFin;
            }
            set
            {
                _fechaFin = value;
                RaisePropertyChange("FechaFin");
            }
        }
        public int Tipo
        {
            get { return _tipo; }
            set { _tipo = value; RaisePropertyChange("Tipo"); }
        }
        public int Contenido
        {
            get
            {
                return _contenido;
            }
            set
            {
                _contenido = value;
                RaisePropertyChange("Contenido");
            }
        }
        public bool SaltoHojaEmpresaSucursal
        {
            get
            {
                return _saltoHojaEmpresaSucursal;
            }
            set
            {
                _saltoHojaEmpresaSucursal = value;
                RaisePropertyChange("SaltoHojaEmpresaSucursal");
            }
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
        public string Concepto
        {
            get
            {
                return _concepto;
            }
            set
            {
                _concepto = value;
                RaisePropertyChange("Concepto");
            }
        }
        public string CuentaVenta
        {
            get
            {
                return _cuentaVenta;
            }
            set
            {
                _cuentaVenta = value;
                RaisePropertyChange("CuentaVenta");
            }
        }

        #endregion
    }
}
