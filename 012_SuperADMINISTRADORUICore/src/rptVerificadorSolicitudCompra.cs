/*
 * Holds the filter and layout choices for the purchase request verifier report as a bindable
 * object: name, date range, content and ordering codes, and text filters. Most setters raise a
 * change notification with the property's own name.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptVerificadorSolicitudCompra: PropertyChange
    {
        private string _nombreReporte;
        /// <summary>
        /// These dates are not nullable, so a new instance holds DateTime.MinValue in both until
        /// they are assigned.
        /// </summary>
        private DateTime _fechaInicio;
        private DateTime _fechaFin;
        private int _contenido;
        /// <summary>
        /// OrdenadoPor and Orden are unchecked integer codes, each starting at zero.
        /// </summary>
        private int _ordenadoPor;
        private int _orden;
        private string _empresa;
        private string _sucursal;
        private string _serie;
        private string _folio;
        private string _articulo;
        private string _categoria;
        private string _usuarioElabora;

        public string NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; RaisePropertyChange("NombreReporte"); }
        }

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

        public int Contenido
        {
            get { return _contenido; }
            set { _contenido = value; RaisePropertyChange("Contenido"); }
        }

        public int OrdenadoPor
        {
            get { return _ordenadoPor; }
            set { _ordenadoPor = value; RaisePropertyChange("OrdenadoPor"); }
        }

        public int Orden
        {
            get { return _orden; }
            set { _orden = value; RaisePropertyChange("Orden"); }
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

        public string Serie
        {
            get { return _serie; }
            set { _serie = value; RaisePropertyChange("Serie"); }
        }

        public string Folio
        {
            get { return _folio; }
            set { _folio = value; RaisePropertyChange("Folio"); }
        }

        public string Articulo
        {
            get { return _articulo; }
            set { _articulo = value; RaisePropertyChange("Articulo"); }
        }

        /// <summary>
        /// Categoria and UsuarioElabora store their values without calling RaisePropertyChange. A
        /// binding to either one does not refresh when the value is assigned in code.
        /// </summary>
        public string Categoria
        {
            get { return _categoria; }
            set { _categoria = value; }
        }

        public string UsuarioElabora
        {
            get { return _usuarioElabora; }
            set { _usuarioElabora = value; }
        }
    }
}
