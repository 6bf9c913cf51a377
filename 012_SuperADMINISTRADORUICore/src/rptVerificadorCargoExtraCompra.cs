/*
 * Carries the parameters of one report: a name, a date range, integer choices for content and
 * ordering, and several text fields. Each value is stored as given. Nothing here checks that
 * FechaInicio is not after FechaFin, or maps the integer choices to meanings.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptVerificadorCargoExtraCompra : PropertyChange
    {
        #region PublicProperties

        string _nombreReporte;
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; RaisePropertyChange("NombreReporte"); }
        }

        DateTime _fechaInicio;
        public DateTime FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; RaisePropertyChange("FechaInicio"); }
        }

        DateTime _fechaFin;
        public DateTime FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; RaisePropertyChange("FechaFin"); }
        }

        /// <summary>
        /// Contenido, OrdenadoPor and Orden are bare ints whose meanings are set by the code that
        /// reads them. Each starts at 0.
        /// </summary>
        int _contenido;
        public int Contenido
        {
            get { return _contenido; }
            set { _contenido = value; RaisePropertyChange("Contenido"); }
        }

        int _ordenadoPor;
        public int OrdenadoPor
        {
            get { return _ordenadoPor; }
            set { _ordenadoPor = value; RaisePropertyChange("OrdenadoPor"); }
        }

        int _orden;
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; RaisePropertyChange("Orden"); }
        }

        string _empresa;
        public string Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }

        string _sucursal;
        public string Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }

        string _serie;
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; RaisePropertyChange("Serie"); }
        }

        /// <summary>
        /// Folio is a string here, so it can hold text that is not a number.
        /// </summary>
        string _folio;
        public string Folio
        {
            get { return _folio; }
            set { _folio = value; RaisePropertyChange("Folio"); }
        }

        string _articulo;
        public string Articulo
        {
            get {return _articulo;}
            set { _articulo = value; RaisePropertyChange("Articulo"); }
        }

        /// <summary>
        /// From here down the setters skip RaisePropertyChange. Categoria, UsuarioElabora,
        /// CargoExtra and Comprador change silently, so a view bound to them is not refreshed when
        /// code assigns them.
        /// </summary>
        string _categoria;
        public string Categoria
        {
            get { return _categoria; }
            set { _categoria = value; }
        }

        string _usuarioElabora;
        public string UsuarioElabora
        {
            get { return _usuarioElabora; }
            set { _usuarioElabora = value; }
        }

        string _cargoExtra;
        public string CargoExtra
        {
            get { return _cargoExtra; }
            set { _cargoExtra = value; }
        }

        string _comprador;
        public string Comprador
        {
            get { return _comprador; }
            set { _comprador = value; }
        }

        #endregion
    }
}
