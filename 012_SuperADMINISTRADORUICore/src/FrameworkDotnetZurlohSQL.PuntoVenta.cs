using System;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    ///  Definición de la clase rptVerificadorListaDeCostoProveedorUI para utlizarlo en el WS
    /// </summary>
    public class rptVerificadorListaDeCostoProveedorUI
    {
        /// <summary>
        /// This report filter has no base class and raises no change notices; it is filled and then
        /// sent whole.
        /// </summary>
        private string _nombreReporte;
        private int _contenido;
        /// <summary>
        /// OrdenadoPor1 and OrdenadoPor2 are independent integers; no check here stops both from
        /// choosing the same ordering.
        /// </summary>
        private int _ordenadoPor1;
        private int _ordenadoPor2;
        private bool _articuloConExistencia;
        private string _empresa;
        private string _sucursal;
        /// <summary>
        /// CuentaInventario is an integer here, while Empresa, Sucursal and the other filters are
        /// strings.
        /// </summary>
        private int _cuentaInventario;
        private string _listaPrecio;
        private string _categoria;
        private string _proveedor;
        private string _articulo;
        private string _tipoArticulo;
        /// <summary>
        /// FechaModificacion is nullable, so leaving it unset is different from giving a date; the
        /// report side decides what null means.
        /// </summary>
        private DateTime? _fechaModificacion;
        private int _cboLineaSublinea;
        private string _sublinea1;
        private string _sublinea2;
        private string _sublinea3;
        private string _sublinea4;
        private string _sublinea5;

        /// <summary>
        /// Constructor por default de la clase rptVerificadorListaDeCostoProveedorUI
        /// </summary>
        public rptVerificadorListaDeCostoProveedorUI()
        {
            // void
        }

        /// <summary>
        /// Propiedad que representa el nombre del reporte de rptVerificadorListaDeCostoProveedorUI
        /// </summary>
        public string NombreReporte
        {
            get
            {
                return _nombreReporte;
            }
            set
            {
                _nombreReporte = value;
            }
        }

        /// <summary>
        /// Propiedad que representa el contenido de rptVerificadorListaDeCostoProveedorUI
        /// </summary>
        public int Contenido
        {
            get
            {
                return _contenido;
            }
            set
            {
                _contenido = value;
            }
        }

        /// <summary>
        /// Propiedad que representa el Ordenado primero por de rptVerificadorListaDeCostoProveedorUI
        /// </summary>
        public int OrdenadoPor1
        {
            get
            {
                return _ordenadoPor1;
            }
            set
            {
                _ordenadoPor1 = value;
            }
        }

        /// <summary>
        /// Propiedad que representa el Ordenado segundo por de rptVerificadorListaDeCostoProveedorUI
        /// </summary>
        public int OrdenadoPor2
        {
            get
            {
                return _ordenadoPor2;
            }
            set
            {
                _ordenadoPor2 = value;
            }
        }

        /// <summary>
        /// Propiedad que representa si es un artículo con existencia rptVerificadorListaDeCostoProveedorUI
        /// </summary>
        public bool ArticuloConExistencia
        {
            get
            {
                return _articuloConExistencia;
            }
            set
            {
                _articuloConExistencia = value;
            }
        }

        /// <summary>
        /// Propiedad que representa la empresa de rptVerificadorListaDeCostoProveedorUI
        /// </summary>
        public string Empresa
        {
            get
            {
                return _empresa;
            }
            set
            {
                _empresa = value;
            }
        }

        /// <summary>
        /// Propiedad que representa la sucursal de rptVerificadorListaDeCostoProveedorUI
        /// </summary>
        public string Sucursal
        {
            get
            {
                return _sucursal;
            }
            set
            {
                _sucursal = value;
            }
        }

        /// <summary>
        /// Propiedad que representa la cuenta de inventario de rptVerificadorListaDeCostoProveedorUI
        /// </summary>
        public int CuentaInventario
        {
            get
            {
                return _cuentaInventario;
            }
            set
            {
                _cuentaInventario = value;
            }
        }

        /// <summary>
        /// Propiedad que representa la lista de precios de rptVerificadorListaDeCostoProveedorUI
        /// </summary>
        public string ListaPrecio
        {
            get
            {
                return _listaPrecio;
            }
            set
            {
                _listaPrecio = value;
            }
        }

        /// <summary>
        /// Propiedad que representa la categoría de rptVerificadorListaDeCostoProveedorUI
        /// </summary>
        public string Categoria
        {
            get
            {
                return _categoria;
            }
            set
            {
                _categoria = value;
            }
        }

        /// <summary>
        /// Propiedad que representa el proveedor de rptVerificadorListaDeCostoProveedorUI
        /// </summary>
        public string Proveedor
        {
            get
            {
                return _proveedor;
            }
            set
            {
                _proveedor = value;
            }
        }

        /// <summary>
        /// Propiedad que representa el artículo de rptVerificadorListaDeCostoProveedorUI
        /// </summary>
        public string Articulo
        {
            get
            {
                return _articulo;
            }
            set
            {
                _articulo = value;
            }
        }

        /// <summary>
        /// Propiedad que representa el tipo de artículo de rptVerificadorListaDeCostoProveedorUI
        /// </summary>
        public string TipoArticulo
        {
            get
            {
                return _tipoArticulo;
            }
            set
            {
                _tipoArticulo = value;
            }
        }

        /// <summary>
        /// Propiedad que representa la fecha de modificación de rptVerificadorListaDeCostoProveedorUI
        /// </summary>
        public DateTime? FechaModificacion
        {
            get
            {
                return _fechaModificacion;
            }
            set
            {
                _fechaModificacion = value;
            }
        }

        /// <summary>
        /// Propiedad que representa lo que se seleccionó en combobox del reporte de rptVerificadorListaDeCostoProveedorUI
        /// </summary>
        public int cboLineaSublinea
        {
            // The lower-case names cboLineaSublinea and sublinea1 to sublinea5 are public names as
            // they stand; serialization and bindings use them exactly, so changing their case
            // breaks those links.
            get
            {
                return _cboLineaSublinea;
            }
            set
            {
                _cboLineaSublinea = value;
            }
        }

        /// <summary>
        /// Propiedad que representa la sublinea 1 de rptVerificadorListaDeCostoProveedorUI
        /// </summary>
        public string sublinea1
        {
            // The five sublinea values are independent strings; nothing here clears the deeper
            // levels when an upper one changes.
            get
            {
                return _sublinea1;
            }
            set
            {
                _sublinea1 = value;
            }
        }

        /// <summary>
        /// Propiedad que representa la sublinea 2 de rptVerificadorListaDeCostoProveedorUI
        /// </summary>
        public string sublinea2
        {
            get
            {
                return _sublinea2;
            }
            set
            {
                _sublinea2 = value;
            }
        }

        /// <summary>
        /// Propiedad que representa la sublinea 3 de rptVerificadorListaDeCostoProveedorUI
        /// </summary>
        public string sublinea3
        {
            get
            {
                return _sublinea3;
            }
            set
            {
                _sublinea3 = value;
            }
        }

        /// <summary>
        /// Propiedad que representa la sublinea 4 de rptVerificadorListaDeCostoProveedorUI
        /// </summary>
        public string sublinea4
        {
            get
            {
                return _sublinea4;
            }
            set
            {
                _sublinea4 = value;
            }
        }

        /// <summary>
        /// Propiedad que representa la sublinea 5 de rptVerificadorListaDeCostoProveedorUI
        /// </summary>
        public string sublinea5
        {
            get
            {
                return _sublinea5;
            }
            set
            {
                _sublinea5 = value;
            }
        }


    }
}
