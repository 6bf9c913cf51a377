/*
 * Carries the parameters for an INPC report screen: content and order codes, company and branch
 * text, three optional date windows (alta, cambio and baja), UsuarioElabora and StrWhere. Every
 * date bound is nullable and starts as null, and every setter raises a change notification named
 * after its property. No property is computed from another and no window is validated. The reader
 * of the object must therefore handle half-filled or reversed ranges.
 */
using System.ComponentModel.DataAnnotations;
namespace SuperADMINISTRADOR.UI.Core
{
    public class rptINPCUI : PropertyChange
    {       
        private string _nombreReporte;
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; RaisePropertyChange("NombreReporte"); }
        }
        /// <summary>
        /// Contenido and Orden are bare ints that read 0 until set. No range is enforced.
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
        /// <summary>
        /// All six date bounds are DateTime? and start as null. Each end of a window is
        /// independent, so FechaAltaInicio can be set while FechaAltaFin stays null, or the other
        /// way round.
        /// </summary>
        private System.DateTime? _fechaAltaInicio;
        public System.DateTime? FechaAltaInicio
        {
            get { return _fechaAltaInicio; }
            set { _fechaAltaInicio = value; RaisePropertyChange("FechaAltaInicio"); }
        }
        private System.DateTime? _fechaAltaFin;
        public System.DateTime? FechaAltaFin
        {
            get { return _fechaAltaFin; }
            set { _fechaAltaFin = value; RaisePropertyChange("FechaAltaFin"); }
        }
        private System.DateTime? _fechaCambioInicio;
        public System.DateTime? FechaCambioInicio
        {
            get { return _fechaCambioInicio; }
            set { _fechaCambioInicio = value; RaisePropertyChange("FechaCambioInicio"); }
        }
        private System.DateTime? _fechaCambioFin;
        public System.DateTime? FechaCambioFin
        {
            get { return _fechaCambioFin; }
            set { _fechaCambioFin = value; RaisePropertyChange("FechaCambioFin"); }
        }
        /// <summary>
        /// In the baja pair, the Fin bound is declared before the Inicio bound. Bindings that refer
        /// to properties by name do not depend on that order.
        /// </summary>
        private System.DateTime? _fechaBajaFin;
        public System.DateTime? FechaBajaFin
        {
            get { return _fechaBajaFin; }
            set { _fechaBajaFin = value; RaisePropertyChange("FechaBajaFin"); }
        }
        private System.DateTime? _fechaBajaInicio;
        public System.DateTime? FechaBajaInicio
        {
            get { return _fechaBajaInicio; }
            set { _fechaBajaInicio = value; RaisePropertyChange("FechaBajaInicio"); }
        }
        private string _usuarioElabora;
        public string UsuarioElabora
        {
            get { return _usuarioElabora; }
            set { _usuarioElabora = value; RaisePropertyChange("UsuarioElabora"); }
        }
        /// <summary>
        /// StrWhere is held as given and not rebuilt when the date bounds or the text filters
        /// change.
        /// </summary>
        private string _strWhere;
        public string StrWhere
        {
            get { return _strWhere; }
            set { _strWhere = value; RaisePropertyChange("StrWhere"); }
        }
    }
    public class ListarptINPCUI : System.Collections.ObjectModel.ObservableCollection<rptINPCUI>
    {

    }
}
