/*
 * Carries the selection for a global control report: report name, an annualized flag, a date
 * range, and month and year. It also holds text filters for company, branch, account, customer or
 * supplier, seller and worker, plus a flag to hide employees. It is a plain holder with no change
 * notification and no validation.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptControlGlobal
    {
        private string _nombreReporte;
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; }
        }

        private bool _anualizado;
        public bool Anualizado
        {
            get { return _anualizado; }
            set { _anualizado = value; }
        }

        /// <summary>
        /// Non-nullable dates start at DateTime.MinValue, so an unset range cannot be told apart
        /// from a chosen one by a null check.
        /// </summary>
        private DateTime _fechaInicio;
        public DateTime FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; }
        }

        private DateTime _fechaFin;
        public DateTime FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; }
        }

        private string _empresa;
        public string Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        private string _sucursal;
        public string Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        private string _cuenta;
        public string Cuenta
        {
            get { return _cuenta; }
            set { _cuenta = value; }
        }

        private string _ClienteProveedor;
        public string ClienteProveedor
        {
            get { return _ClienteProveedor; }
            set { _ClienteProveedor = value; }
        }

        /// <summary>
        /// Mes and Anio are stored separately from the date range; nothing here keeps them
        /// consistent or checks that Mes lies between 1 and 12.
        /// </summary>
        private int _mes;
        public int Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }

        private int _anio;
        public int Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }

        private string _vendedor;
        public string Vendedor
        {
            get { return _vendedor; }
            set { _vendedor = value; }
        }

        private string _trabajador;
        public string Trabajador
        {
            get { return _trabajador; }
            set { _trabajador = value; }
        }

        private bool _noMostrarEmpleados;
        public bool NoMostrarEmpleados
        {
            get { return _noMostrarEmpleados; }
            set { _noMostrarEmpleados = value; }
        }
    }
}
