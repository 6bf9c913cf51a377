/*
 * Holds parameters for a price-change report as plain fields with no base class and no change
 * notifications. It keeps a date range and an optional modification date, content and two ordering
 * codes, company, branch, price list, category and article filters, and a line/sub-line selector
 * code with five sub-line strings. Each property only stores and returns its value. Because
 * nothing notifies, a screen bound to an instance does not see changes made in code after binding.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptVerificadorModificacionesPrecioUI
    {
        #region Atributos
        private string _nombreReporte;
        /// <summary>
        /// The range dates are non-nullable and default to DateTime.MinValue, while
        /// FechaModificacion is nullable, so null there means no modification date was chosen.
        /// </summary>
        private DateTime _fechaInicio;
        private DateTime _fechaFin;
        private int _contenido;
        private int _ordenadoPor1;
        private int _ordenadoPor2;
        private string _empresa;
        private string _sucursal;
        private string _listaPrecio;
        private string _categoria;        
        private string _articulo;
        private DateTime? _fechaModificacion;
        /// <summary>
        /// cboLineaSublinea is an int code defaulting to 0, kept next to five independent sub-line
        /// strings that start out null. No rule here ties the code to how many sub-line strings are
        /// filled.
        /// </summary>
        private int _cboLineaSublinea;
        private string _sublinea1;
        private string _sublinea2;
        private string _sublinea3;
        private string _sublinea4;
        private string _sublinea5;

        #endregion

        public rptVerificadorModificacionesPrecioUI() { }

        #region Propiedades
        public string NombreReporte
        {
            get{ return _nombreReporte; }
            set { _nombreReporte = value; }
        }

        public DateTime FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; }
        }

        public DateTime FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; }
        }

        public int Contenido
        {
            get { return _contenido; }
            set { _contenido = value; }
        }

        public int OrdenadoPor1
        {
            get { return _ordenadoPor1; }
            set { _ordenadoPor1 = value; }
        }

        public int OrdenadoPor2
        {
            get { return _ordenadoPor2; }
            set { _ordenadoPor2 = value; }
        }

        public string Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        public string Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        public string ListaPrecio
        {
            get { return _listaPrecio; }
            set { _listaPrecio = value; }
        }

        public string Categoria
        {
            get { return _categoria; }
            set { _categoria = value; }
        }

        public string Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }

        public DateTime? FechaModificacion
        {
            get { return _fechaModificacion; }
            set { _fechaModificacion = value; }
        }

        /// <summary>
        /// The lower-case property names must be matched exactly by any binding path or reflection
        /// lookup that reads them.
        /// </summary>
        public int cboLineaSublinea
        {
            get { return _cboLineaSublinea; }
            set { _cboLineaSublinea = value; }
        }

        public string sublinea1
        {
            get { return _sublinea1; }
            set { _sublinea1 = value; }
        }

        public string sublinea2
        {
            get { return _sublinea2; }
            set { _sublinea2 = value; }
        }

        public string sublinea3
        {
            get { return _sublinea3; }
            set { _sublinea3 = value; }
        }

        public string sublinea4
        {
            get { return _sublinea4; }
            set { _sublinea4 = value; }
        }

        public string sublinea5
        {
            get { return _sublinea5; }
            set { _sublinea5 = value; }
        }
        #endregion
    }
}
