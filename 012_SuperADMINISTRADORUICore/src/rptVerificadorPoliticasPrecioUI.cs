/*
 * Holds report parameters as plain properties: NombreReporte, Contenido, OrdenadoPor1 and
 * OrdenadoPor2, a MostrarPreciosNetos switch, and Empresa, Sucursal, CuentaInventario,
 * PoliticaDescuento, ListaPrecio, Categoria and Articulo filters. It also holds an optional
 * FechaModificacion, two state codes, and a cboLineaSublinea selector with five sublinea strings.
 * Unlike rptListadoTraspasosUT it has no base class and raises no change notifications, so its
 * setters only assign fields.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptVerificadorPoliticasPrecioUI
    {
        private string _nombreReporte;
        private int _contenido;
        /// <summary>
        /// OrdenadoPor1 and OrdenadoPor2 are independent int codes, both 0 by default, and nothing
        /// stops them from holding the same value.
        /// </summary>
        private int _ordenadoPor1;
        private int _ordenadoPor2;
        private bool _mostrarPreciosNetos;
        private string _empresa;
        private string _sucursal;
        /// <summary>
        /// CuentaInventario is an int defaulting to 0, while Empresa and Sucursal are strings
        /// defaulting to null.
        /// </summary>
        private int _cuentaInventario;
        private string _politicaDescuento;
        private string _listaPrecio;
        private string _categoria;
        private string _articulo;
        /// <summary>
        /// FechaModificacion is nullable, so it can be left unset as null rather than
        /// DateTime.MinValue.
        /// </summary>
        private DateTime? _fechaModificacion;
        /// <summary>
        /// EstadoPoliticaDescuento and EstadoPoliticaDescuentoDetalle are separate int codes, both
        /// 0 by default, and neither constrains the other.
        /// </summary>
        private int _estadoPoliticaDescuento;
        private int _estadoPoliticaDescuentoDetalle;
        /// <summary>
        /// cboLineaSublinea and the sublinea properties keep their lowercase names, so any lookup
        /// by property name must use the same casing.
        /// </summary>
        private int _cboLineaSublinea;
        /// <summary>
        /// There are five fixed strings, sublinea1 through sublinea5, not a collection, so a sixth
        /// level needs a new field and a new property.
        /// </summary>
        private string _sublinea1;
        private string _sublinea2;
        private string _sublinea3;
        private string _sublinea4;
        private string _sublinea5;

        /// <summary>
        /// Leaves every field at its default: null strings, zero codes, false for
        /// MostrarPreciosNetos and null for FechaModificacion.
        /// </summary>
        public rptVerificadorPoliticasPrecioUI()
        {
            
        }

        public string NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; }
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

        public bool MostrarPreciosNetos
        {
            get { return _mostrarPreciosNetos; }
            set { _mostrarPreciosNetos = value; }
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

        public int CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; }
        }

        public string PoliticaDescuento
        {
            get { return _politicaDescuento; }
            set { _politicaDescuento = value; }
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

        public int EstadoPoliticaDescuento
        {
            get { return _estadoPoliticaDescuento; }
            set { _estadoPoliticaDescuento = value; }
        }

        public int EstadoPoliticaDescuentoDetalle
        {
            get { return _estadoPoliticaDescuentoDetalle; }
            set { _estadoPoliticaDescuentoDetalle = value; }
        }

        /// <summary>
        /// The int stored here is independent of the sublinea strings, and setting it clears or
        /// fills none of them.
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
    }
}
