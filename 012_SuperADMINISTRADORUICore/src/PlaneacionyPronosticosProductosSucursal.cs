/*
 * Holds one row of per-article, per-branch figures keyed by Mes and Anio. It carries the ordered
 * quantity, the RegistroX and PedidosDemandaY inputs with their products, the variance, the
 * seasonal factor and the seasonal projection, plus double-typed dispersion, standard deviation
 * and average values. It does not derive from PropertyChange, so its setters just store values and
 * notify nobody. The Render properties turn a zero number or the default date into an empty string
 * and format everything else for display on each read.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class PlaneacionyPronosticosProductosSucursal
    {
        #region Campos
        private long _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private ProyeccionesParaPronosticos _proyecciones;
        private int _clave;
        private ArticuloDTO _articulo;
        private CuentaInventario _cuentaInventario;
        /// <summary>
        /// Mes and Anio are plain ints with no range check, and nothing here ties them to
        /// FechaProyeccion.
        /// </summary>
        private int _mes;
        private int _anio;
        private decimal _cantidadPedida;
        private string _descripcionProyeccion;
        /// <summary>
        /// RegistroX and XporX are ints, while PedidosDemandaY, XporY, Varianza and the seasonal
        /// fields are decimals. The whole-number Render formats below therefore round only the
        /// decimal values.
        /// </summary>
        private int _registroX;
        private string demandaMesRegistroX;
        private decimal _pedidosDemandaY;
        private int _XporX;
        private decimal _XporY;
        private decimal _varianza;
        private decimal _factorEstacional;
        private decimal _proyeccionEstacionalMes;
        private DateTime _fechaProyeccion;
        private int _numerodeProyeccionNX;
        /// <summary>
        /// The four double fields at the end have no Render counterparts in this class.
        /// </summary>
        private double _radioDispersionPronosticable;
        private double _radioDispersion;
        private double _desviacionEstandar;
        private double _promedio;
        #endregion

        #region Propiedades
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        } 
        
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        
        public ProyeccionesParaPronosticos Proyecciones
        {
            get { return _proyecciones; }
            set { _proyecciones = value; }
        }

        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        
        public ArticuloDTO Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }
        
        public CuentaInventario CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; }
        }
      
        public int Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }
       
        public int Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }
        
        public Decimal CantidadPedida
        {
            get { return _cantidadPedida; }
            set { _cantidadPedida = value; }
        }
        
        public String DescripcionProyeccion
        {
            get { return _descripcionProyeccion; }
            set { _descripcionProyeccion = value; }
        }
        
        public int RegistroX
        {
            get { return _registroX; }
            set { _registroX = value; }
        }

        public String DemandaMesRegistroX
        {
            get { return demandaMesRegistroX; }
            set { demandaMesRegistroX = value; }
        }

        public decimal PedidosDemandaY
        {
            get { return _pedidosDemandaY; }
            set { _pedidosDemandaY = value; }
        }

        public int XporX
        {
            get { return _XporX; }
            set { _XporX = value; }
        }
        
        public decimal XporY
        {
            get { return _XporY; }
            set { _XporY = value; }
        }
        
        public decimal Varianza
        {
            get { return _varianza; }
            set { _varianza = value; }
        }
        
        public decimal FactorEstacional
        {
            get { return _factorEstacional; }
            set { _factorEstacional = value; }
        }

        
        public decimal ProyeccionEstacionalMes
        {
            get { return _proyeccionEstacionalMes; }
            set { _proyeccionEstacionalMes = value; }
        }

        public DateTime FechaProyeccion
        {
            get { return _fechaProyeccion; }
            set { _fechaProyeccion = value; }
        }

        public int NumerodeProyeccionNX
        {
            get { return _numerodeProyeccionNX; }
            set { _numerodeProyeccionNX = value; }
        }
        #endregion

        #region Propiedades Render
        /// <summary>
        /// Returns an empty string for 0; otherwise it returns the value rounded to a whole number
        /// with group separators. For example, 1234.6 gives "1,235" and 0.4 gives "0", so a tiny
        /// non-zero amount shows "0" while an exact zero shows blank.
        /// </summary>
        public string PedidosDemandaYRender
        {
            get
            {
                string cantidadPedida = "";
                if (_pedidosDemandaY != 0)
                {
                    cantidadPedida = _pedidosDemandaY.ToString("#,###,##0");
                }
                return cantidadPedida;
            }
        }

        /// <summary>
        /// XporX is an int, so this pattern only adds group separators: 12345 gives "12,345" and 0
        /// gives an empty string.
        /// </summary>
        public string XporXRender
        {
            get
            {
                string cantidadPedida = "";
                if (_XporX != 0)
                {
                    cantidadPedida = _XporX.ToString("#,###,##0");
                }
                return cantidadPedida;
            }
        }
        
        public string XporYRender
        {
            get
            {
                string cantidadPedida = "";
                if (_XporY != 0)
                {
                    cantidadPedida = _XporY.ToString("#,###,##0");
                }
                return cantidadPedida;
            }
        }
        
        /// <summary>
        /// Negative values keep their sign: -1500.2 gives "-1,500".
        /// </summary>
        public string VarianzaRender
        {
            get
            {
                string cantidadPedida = "";
                if (_varianza != 0 )
                {
                    cantidadPedida = _varianza.ToString("#,###,##0");
                }
                return cantidadPedida;
            }
        }
        
        /// <summary>
        /// Shows at least two and at most six decimals: 1.5 gives "1.50", 0.9876543 gives
        /// "0.987654" and 0 gives an empty string.
        /// </summary>
        public string FactorEstacionalRender
        {
            get
            {
                string cantidadPedida = "";
                if (_factorEstacional != 0)
                {
                    cantidadPedida = _factorEstacional.ToString("#,###,##0.00####");
                }
                return cantidadPedida;
            }
        }
        
        /// <summary>
        /// Rounds to a whole number like the other decimal Render properties, with 0 shown as
        /// blank.
        /// </summary>
        public string ProyeccionEstacionalMesRender
        {
            get
            {
                string cantidadPedida = "";
                if (_proyeccionEstacionalMes != 0)
                {
                    cantidadPedida = _proyeccionEstacionalMes.ToString("#,###,##0");
                }
                return cantidadPedida;
            }
        }

        /// <summary>
        /// Treats the DateTime default, whose dd/MM/yyyy text equals "01/01/0001", as unset and
        /// returns an empty string for it. Any other date becomes an abbreviated month name from
        /// the current culture, a dash and the last two digits of the year.
        /// </summary>
        public string FechaProyeccionRender
        {
            get
            {
                string fechita = "";

                if (_fechaProyeccion.ToString("dd/MM/yyyy") != "01/01/0001")
                {
                    fechita = _fechaProyeccion.ToString("MMM-yy");
                }
                return fechita;
            }
        }
        #endregion
        #region
        /// <summary>
        /// RadioDispersionPronosticable, RadioDispersion, DesviacionEstandar and Promedio are
        /// doubles set from outside; this class computes none of them.
        /// </summary>
        public double RadioDispersionPronosticable
        {
            get
            {
                return _radioDispersionPronosticable;
            }
            set
            {
                _radioDispersionPronosticable = value;
            }
        }

        public double RadioDispersion
        {
            get
            {
                return _radioDispersion;
            }
            set
            {
                _radioDispersion = value;
            }
        }

        public double DesviacionEstandar
        {
            get
            {
                return _desviacionEstandar;
            }
            set
            {
                _desviacionEstandar = value;
            }
        }

        public double Promedio
        {
            get
            {
                return _promedio;
            }
            set
            {
                _promedio = value;
            }
        }
        #endregion

        #region Constructores
        /// <summary>
        /// A new row has zero numbers, null references and the default date, so every Render
        /// property returns an empty string until values are set.
        /// </summary>
        public PlaneacionyPronosticosProductosSucursal()
        {
        }
        #endregion

    }

}
