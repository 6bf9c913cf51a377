/*
 * Holds the parameters for a price-list check report as simple properties over private fields. It
 * has no base class and raises no change notification, so a bound form sees new values only when
 * it reads them again. Contenido, the two ordering fields, CuentaInventario and cboLineaSublinea
 * are integers; the filters are strings and FechaModificacion is nullable.
 */
using System;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptVerificadorListaDePrecioUI
    {
        #region Atributos

        private string _nombreReporte;
        private int _contenido;
        private int _ordenadoPor1;
        private int _ordenadoPor2;
        private bool _articuloConExistencia;

        private string _empresa;
        private string _sucursal;
        private int _cuentaInventario;
        private string _listaPrecio;
        private string _categoria;
        private string _proveedor;
        private string _articulo;
        private string _tipoArticulo;
        /// <summary>
        /// Null means no date was given; any DateTime value is kept exactly as assigned.
        /// </summary>
        private DateTime? _fechaModificacion;

        #region Nuevo.

        private int _cboLineaSublinea; /* Indica si el reporte va a considerar solo la linea o tambien una subliena que el usuario elija. */

        /// <summary>
        /// The five sublinea strings are independent slots. Nothing here requires them to be filled
        /// in order or ties them to the value of cboLineaSublinea.
        /// </summary>
        private string _sublinea1;
        private string _sublinea2;
        private string _sublinea3;
        private string _sublinea4;
        private string _sublinea5;

        #endregion

        #endregion

        #region Propiedades

        /// <summary>
        /// The empty constructor sets nothing, so all strings start null, integers zero,
        /// ArticuloConExistencia false and FechaModificacion null.
        /// </summary>
        public rptVerificadorListaDePrecioUI()
        {
        }

        public string NombreReporte { get { return _nombreReporte; } set { _nombreReporte = value; } }
        public int Contenido { get { return _contenido; } set { _contenido = value; } }
        public int OrdenadoPor1 { get { return _ordenadoPor1; } set { _ordenadoPor1 = value; } }
        public int OrdenadoPor2 { get { return _ordenadoPor2; } set { _ordenadoPor2 = value; } }
        public bool ArticuloConExistencia { get { return _articuloConExistencia; } set { _articuloConExistencia = value; } }

        public string Empresa { get { return _empresa; } set { _empresa = value; } }
        public string Sucursal { get { return _sucursal; } set { _sucursal = value; } }
        /// <summary>
        /// Zero is both the default and a value a caller may choose, so an unset CuentaInventario
        /// cannot be told from an explicit zero.
        /// </summary>
        public int CuentaInventario { get { return _cuentaInventario; } set { _cuentaInventario = value; } }
        public string ListaPrecio { get { return _listaPrecio; } set { _listaPrecio = value; } }
        public string Categoria { get { return _categoria; } set { _categoria = value; } }
        public string Proveedor { get { return _proveedor; } set { _proveedor = value; } }
        public string Articulo { get { return _articulo; } set { _articulo = value; } }
        public string TipoArticulo { get { return _tipoArticulo; } set { _tipoArticulo = value; } }
        public DateTime? FechaModificacion { get { return _fechaModificacion; } set { _fechaModificacion = value; } }
        
        public int cboLineaSublinea { get { return _cboLineaSublinea; } set { _cboLineaSublinea = value; } }
        public string sublinea1 { get { return _sublinea1; } set { _sublinea1 = value; } }
        public string sublinea2 { get { return _sublinea2; } set { _sublinea2 = value; } }
        public string sublinea3 { get { return _sublinea3; } set { _sublinea3 = value; } }
        public string sublinea4 { get { return _sublinea4; } set { _sublinea4 = value; } }
        public string sublinea5 { get { return _sublinea5; } set { _sublinea5 = value; } }

        #endregion
    }
}
