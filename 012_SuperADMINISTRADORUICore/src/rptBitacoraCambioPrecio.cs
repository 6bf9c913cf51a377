/*
 * Carries the parameters of a price-change log report as a bindable PropertyChange object. It
 * holds a report name, a date range, three integer selectors, and text filters for company, item,
 * price list, category and four line levels.
 */
using System;
using SIE.WCF.ConstantesTipos;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptBitacoraCambioPrecio : PropertyChange
    {
        private String _nombreReporte;
        private DateTime _fechaInicio;
        private DateTime _fechaFin;
        /// <summary>
        /// Contenido, OrdenadoPor and Orden are plain integers with no range check here.
        /// </summary>
        private int _contenido;
        private int _ordenadoPor;
        private int _orden;
        private String _empresa;
        private String _articulo;
        private String _listaprecio;
        private String _categoria;
        private String _lineaMayor1;
        private String _lineaMayor2;
        private String _lineaMayor3;
        private String _lineaMayor4;

        public String NombreReporte { get { return _nombreReporte; } set { _nombreReporte = value;   RaisePropertyChange("NombreReporte"); } }
        /// <summary>
        /// FechaInicio and FechaFin are set independently; nothing here ensures the start is not
        /// after the end.
        /// </summary>
        public DateTime FechaInicio { get { return _fechaInicio; } set { _fechaInicio = value;      RaisePropertyChange("FechaInicio"); } }
        public DateTime FechaFin { get { return _fechaFin; } set { _fechaFin = value; RaisePropertyChange("FechaFin"); } }
        public int Contenido { get { return _contenido; } set { _contenido = value; RaisePropertyChange("Contenido"); } }
        public int OrdenadoPor { get { return _ordenadoPor; } set { _ordenadoPor = value; RaisePropertyChange("OrdenadoPor"); } }
        public int Orden { get { return _orden; } set { _orden = value; RaisePropertyChange("Orden"); } }
        public String Empresa { get { return _empresa; } set { _empresa = value; RaisePropertyChange("Empresa"); } }
        public String Articulo { get { return _articulo; } set { _articulo = value; RaisePropertyChange("Articulo"); } }
        /// <summary>
        /// From ListaPrecio down, setters store the value without calling RaisePropertyChange,
        /// unlike the eight properties above.
        /// </summary>
        public String ListaPrecio { get { return _listaprecio; } set { _listaprecio = value; } }
        public String Categoria { get { return _categoria; } set { _categoria = value; } }
        public String LineaMayor1 { get { return _lineaMayor1; } set { _lineaMayor1 = value; } }
        public String LineaMayor2 { get { return _lineaMayor2; } set { _lineaMayor2 = value; } }
        public String LineaMayor3 { get { return _lineaMayor3; } set { _lineaMayor3 = value; } }
        public String LineaMayor4 { get { return _lineaMayor4; } set { _lineaMayor4 = value; } }

    }
}
