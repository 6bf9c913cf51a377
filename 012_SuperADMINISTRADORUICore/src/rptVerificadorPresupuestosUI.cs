/*
 * Carries the parameters for a budget-verification report screen. It selects a period by Mes and
 * Anio rather than by dates, and adds content and order codes, page-break flags, company and
 * branch text, UsuarioElabora, StrWhere, RangoFechas and a SoloUnMes switch. Each setter raises a
 * change notification under its property's name. No value is checked or derived, so the object
 * passes along whatever the view entered.
 */
using System.ComponentModel.DataAnnotations;
namespace SuperADMINISTRADOR.UI.Core
{
    public class rptVerificadorPresupuestosUI : PropertyChange
    {
        private string _nombreReporte;
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; RaisePropertyChange("NombreReporte"); }
        }
        /// <summary>
        /// Mes and Anio are plain ints that start at 0. No check keeps Mes within a month range or
        /// ties it to Anio.
        /// </summary>
        private int _mes;
        public int Mes
        {
            get { return _mes; }
            set { _mes = value; RaisePropertyChange("Mes"); }
        }
        private int _anio;
        public int Anio
        {
            get { return _anio; }
            set { _anio = value; RaisePropertyChange("Anio"); }
        }                
        /// <summary>
        /// Contenido and Orden read 0 until set and have no range enforced here.
        /// </summary>
        private int _contenido;
        public int Contenido
        {
            get { return _contenido; }
            set { _contenido = value; RaisePropertyChange("Contenido"); }
        }
        private int _orden;
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; RaisePropertyChange("Orden"); }
        }        
        /// <summary>
        /// SaltoEmpresa and SaltoSucursal start false and do not depend on each other.
        /// </summary>
        private bool _saltoEmpresa;
        public bool SaltoEmpresa
        {
            get { return _saltoEmpresa; }
            set { _saltoEmpresa = value; RaisePropertyChange("SaltoEmpresa"); }
        }
        private bool _saltoSucursal;
        public bool SaltoSucursal
        {
            get { return _saltoSucursal; }
            set { _saltoSucursal = value; RaisePropertyChange("SaltoSucursal"); }
        }
        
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
        private string _usuarioElabora;
        public string UsuarioElabora
        {
            get { return _usuarioElabora; }
            set { _usuarioElabora = value; RaisePropertyChange("UsuarioElabora"); }
        }
        /// <summary>
        /// StrWhere is not built from Mes, Anio or the text filters. It must be set explicitly when
        /// those change.
        /// </summary>
        private string _strWhere;
        public string StrWhere
        {
            get { return _strWhere; }
            set { _strWhere = value; RaisePropertyChange("StrWhere"); }
        }
        /// <summary>
        /// In this class RangoFechas is text unrelated to Mes and Anio. Setting the period does not
        /// update it.
        /// </summary>
        private string _rangoFechas;
        public string RangoFechas
        {
            get { return _rangoFechas; }
            set { _rangoFechas = value; RaisePropertyChange("RangoFechas"); }
        }
        /// <summary>
        /// SoloUnMes is a flag only. Turning it on changes neither Mes, Anio nor RangoFechas.
        /// </summary>
        private bool _soloUnMes;
        public bool SoloUnMes
        {
            get { return _soloUnMes; }
            set { _soloUnMes = value; RaisePropertyChange("SoloUnMes"); }
        }
    }
    public class ListarptVerificadorPresupuestosUI : System.Collections.ObjectModel.ObservableCollection<rptVerificadorPresupuestosUI>
    {

    }
}
