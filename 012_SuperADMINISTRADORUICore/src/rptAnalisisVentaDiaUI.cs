/*
 * Collects the parameters of a daily sales-analysis report. These include a date range in DateTime
 * and string forms, company, branch, group and seller ids, filter strings, a report type and
 * output flags. It computes nothing; callers fill it in. Only FechaFin, GrupoFiltro,
 * TipoComprobanteFiltro, IdVendedor, ImprimirMN and ADetalle call RaisePropertyChange, and every
 * other setter just stores the value.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptAnalisisVentaDiaUI : PropertyChange
    {
        private string _nombreReporte;
        private DateTime _fechaInicio;
        /// <summary>
        /// The string forms of the dates are independent fields. Setting FechaInicio or FechaFin
        /// does not update FechaInicioString or FechaFinString, so callers keep them in step
        /// themselves.
        /// </summary>
        private string _fechaInicioString;
        private DateTime _fechaFin;
        private string _fechaFinString;
        private int _idEmpresa;
        private int _idSucursal;
        private int _idGrupo;
        private string _grupoFiltro;
        private string _tipoComprobanteFiltro;
        /// <summary>
        /// Held as given; nothing in this class builds or checks its contents.
        /// </summary>
        private string _strWhere;
        private string _rangoFechas;
        /// <summary>
        /// This is the only field with a non-default initial value: a new instance has EsImpresion
        /// true, while the other flags start false.
        /// </summary>
        private bool _esImpresion = true;
        /// <summary>
        /// Starts at the enum's default value until a caller assigns a report type.
        /// </summary>
        private enumTipoReporteAnalisisVentaDia _tipoReporte;
        private bool _esSubtotales;
        private int _idVendedor;
        private bool _imprimirMN;
        private bool _aDetalle;
        /// <summary>
        /// Stored as a single string; no parsing or separator is defined here.
        /// </summary>
        private string _excluirClientes;

        /// <summary>
        /// Leaves ids at 0, strings null and dates at DateTime.MinValue.
        /// </summary>
        public rptAnalisisVentaDiaUI()
        {
        }

        public String NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; }
        }

        public DateTime FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; }
        }

        public String FechaInicioString
        {
            get { return _fechaInicioString; }
            set { _fechaInicioString = value; }
        }

        public DateTime FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; RaisePropertyChange("FechaFin"); }
        }

        public String FechaFinString
        {
            get { return _fechaFinString; }
            set { _fechaFinString = value; }
        }

        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }

        public int IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }

        public int IdGrupo
        {
            get { return _idGrupo; }
            set { _idGrupo = value; }
        }

        public String GrupoFiltro
        {
            get { return _grupoFiltro; }
            set { _grupoFiltro = value; RaisePropertyChange("GrupoFiltro"); }
        }

        public String TipoComprobanteFiltro
        {
            get { return _tipoComprobanteFiltro; }
            set { _tipoComprobanteFiltro = value; RaisePropertyChange("TipoComprobanteFiltro"); }
        }

        public String StrWhere
        {
            get { return _strWhere; }
            set { _strWhere = value; }
        }

        public String RangoFechas
        {
            get { return _rangoFechas; }
            set { _rangoFechas = value; }
        }

        public bool EsImpresion
        {
            get { return _esImpresion; }
            set { _esImpresion = value; }
        }

        public enumTipoReporteAnalisisVentaDia TipoReporte
        {
            get { return _tipoReporte; }
            set { _tipoReporte = value; }
        }

        public bool EsSubtotales
        {
            get { return _esSubtotales; }
            set { _esSubtotales = value; }
        }

        public int IdVendedor
        {
            get { return _idVendedor; }
            set { _idVendedor = value; RaisePropertyChange("IdVendedor"); }
        }

        public bool ImprimirMN
        {
            get { return _imprimirMN; }
            set { _imprimirMN = value; RaisePropertyChange("ImprimirMN"); }
        }

        public bool ADetalle
        {
            get { return _aDetalle; }
            set { _aDetalle = value; RaisePropertyChange("ADetalle"); }
        }

        public string ExcluirClientes
        {
            get { return _excluirClientes; }
            set { _excluirClientes = value; }
        }

        /// <summary>
        /// Auto-properties that stay false and null until set, and raise no notification.
        /// </summary>
        public bool ExcluirNoInventariables { get; set; }

        public string ExcluirArticulos { get; set; }
    }

}
