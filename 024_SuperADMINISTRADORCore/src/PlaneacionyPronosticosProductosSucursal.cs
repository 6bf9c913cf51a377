/*
 * Carries one row for DataContract serialization. It links company, branch, projection, article
 * and inventory-account objects and stores month, year, ordered quantity and a set of statistical
 * figures as plain values that nothing here computes. Every one of the 25 fields is exposed
 * through a [DataMember] property, so the whole row, referenced objects included, is part of the
 * serialized graph. Numbers mix int, decimal and double, so moving a value between Varianza
 * (decimal) and DesviacionEstandar (double) needs an explicit cast.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core {
    [DataContract]
    public class PlaneacionyPronosticosProductosSucursal {
        #region Campos
			private long _id;
			/// <summary>
			/// The five object references start null; they serialize as null, and reading a member
			/// through one before assignment throws NullReferenceException.
			/// </summary>
			private EmpresaDTO _empresa;
			private SucursalDTO _sucursal;
			private ProyeccionesParaPronosticos _proyecciones;
			private int _clave;
			private ArticuloDTO _articulo;
			private CuentaInventario _cuentaInventario;
			/// <summary>
			/// Mes and Anio are plain ints with no range check, so a Mes of 0 or 13 is stored as
			/// given.
			/// </summary>
			private int _mes;
			private int _anio;
			private decimal _cantidadPedida;
			private string _descripcionProyeccion;
			/// <summary>
			/// RegistroX, PedidosDemandaY, XporX and XporY are independent stores; XporX is int
			/// while XporY is decimal, so putting a decimal result into XporX needs an explicit
			/// cast that drops its fraction.
			/// </summary>
			private int _registroX;
			private string demandaMesRegistroX;
			private decimal _pedidosDemandaY;
			private int _XporX;
			private decimal _XporY;
			private decimal _varianza;
			private decimal _factorEstacional;
			private decimal _proyeccionEstacionalMes;
			/// <summary>
			/// FechaProyeccion stays default(DateTime) until set.
			/// </summary>
			private DateTime _fechaProyeccion;
			private int _numerodeProyeccionNX;
			/// <summary>
			/// These four are double, so they can hold NaN or infinity, which decimal fields such
			/// as Varianza cannot; casting such a value to decimal throws OverflowException.
			/// </summary>
			private double _radioDispersionPronosticable;
			private double _radioDispersion;
			private double _desviacionEstandar;
			private double _promedio;

        #endregion
        #region Constructores
        /// <summary>
        /// Contructor por omisión
        /// </summary>
        public PlaneacionyPronosticosProductosSucursal() { }
        #endregion

        #region Propiedades
        [DataMember]        public long Id { get { return _id; } set { _id = value; } }


        [DataMember]        public EmpresaDTO Empresa { get { return _empresa; } set { _empresa = value; } }


        [DataMember]        public SucursalDTO Sucursal { get { return _sucursal; } set { _sucursal = value; } }


        [DataMember]        public ProyeccionesParaPronosticos Proyecciones { get { return _proyecciones; } set { _proyecciones = value; } }


        [DataMember]        public int Clave { get { return _clave; } set { _clave = value; } }


        [DataMember]        public ArticuloDTO Articulo { get { return _articulo; } set { _articulo = value; } }


        [DataMember]        public CuentaInventario CuentaInventario { get { return _cuentaInventario; } set { _cuentaInventario = value; } }


        [DataMember]        public int Mes { get { return _mes; } set { _mes = value; } }


        [DataMember]        public int Anio { get { return _anio; } set { _anio = value; } }


        [DataMember]        public decimal CantidadPedida { get { return _cantidadPedida; } set { _cantidadPedida = value; } }


        [DataMember]        public string DescripcionProyeccion { get { return _descripcionProyeccion; } set { _descripcionProyeccion = value; } }


        [DataMember]        public int RegistroX { get { return _registroX; } set { _registroX = value; } }


        [DataMember]        public string DemandaMesRegistroX { get { return demandaMesRegistroX; } set { demandaMesRegistroX = value; } }


        [DataMember]        public decimal PedidosDemandaY { get { return _pedidosDemandaY; } set { _pedidosDemandaY = value; } }


        [DataMember]        public int XporX { get { return _XporX; } set { _XporX = value; } }


        [DataMember]        public decimal XporY { get { return _XporY; } set { _XporY = value; } }


        [DataMember]        public decimal Varianza { get { return _varianza; } set { _varianza = value; } }


        [DataMember]        public decimal FactorEstacional { get { return _factorEstacional; } set { _factorEstacional = value; } }


        [DataMember]        public decimal ProyeccionEstacionalMes { get { return _proyeccionEstacionalMes; } set { _proyeccionEstacionalMes = value; } }


        [DataMember]        public DateTime FechaProyeccion { get { return _fechaProyeccion; } set { _fechaProyeccion = value; } }


        [DataMember]        public int NumerodeProyeccionNX { get { return _numerodeProyeccionNX; } set { _numerodeProyeccionNX = value; } }


        [DataMember]        public double RadioDispersionPronosticable { get { return _radioDispersionPronosticable; } set { _radioDispersionPronosticable = value; } }


        [DataMember]        public double RadioDispersion { get { return _radioDispersion; } set { _radioDispersion = value; } }


        [DataMember]        public double DesviacionEstandar { get { return _desviacionEstandar; } set { _desviacionEstandar = value; } }


        [DataMember]        public double Promedio { get { return _promedio; } set { _promedio = value; } }


        #endregion
    } // !class (PlaneacionyPronosticosProductosSucursal)
} // !namespace (SuperADMINISTRADOR.Core)
