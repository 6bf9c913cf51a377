/*
 * Holds one row of an annual purchase summary: the company, branch, buyer, worker, supplier and
 * article it groups by, plus twelve monthly amounts and a yearly total. Every member is a plain
 * property with no data-contract attributes, and only a few read-only helpers hold any logic. The
 * five Id getters reduce each related object to its key and return 0 when that object is null.
 * LineaImpresion1 to LineaImpresion3 cut LineaImpresion into space-separated words. Nothing links
 * the monthly values to TotalAnual, so whoever fills the row must keep them consistent.
 */
using System;
using System.ServiceModel;

namespace SuperADMINISTRADOR.Core
{
    public class ComprasPorProductoProveedorCompradorAcumuladoAnualPorMes
    {
        #region Constructors
        public ComprasPorProductoProveedorCompradorAcumuladoAnualPorMes() { }
        #endregion

        #region Declarations
        private Int32 _id;

        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;

        private DateTime _fecha;
        /// <summary>
        /// Año and Mes are stored separately from Fecha and are not derived from it, so setting one
        /// does not change the others.
        /// </summary>
        private Int32 _año;
        private Int32 _mes;


        private Usuario _comprador;
        private Usuario _trabajador;
        private Proveedor _proveedor;
        private ArticuloServicio _articulo;
        /// <summary>
        /// Source text for LineaImpresion1, LineaImpresion2 and LineaImpresion3;
        /// LineaImpresionNombre is stored separately and is never split.
        /// </summary>
        private String _lineaImpresion;
        private String _lineaImpresionNombre;
        private String _nombreArticulo;

        private CuentaInventario _cuentaInventario;

        private Decimal _mes1;
        private Decimal _mes2;
        private Decimal _mes3;
        private Decimal _mes4;
        private Decimal _mes5;
        private Decimal _mes6;
        private Decimal _mes7;
        private Decimal _mes8;
        private Decimal _mes9;
        private Decimal _mes10;
        private Decimal _mes11;
        private Decimal _mes12;
        private Decimal _totalAnual;
        #endregion

        #region Properties
        public Int32 Id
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

        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        public Int32 Año
        {
            get { return _año; }
            set { _año = value; }
        }
        public Int32 Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }

        public Usuario Comprador
        {
            get { return _comprador; }
            set { _comprador = value; }
        }

        public Usuario Trabajador
        {
            get { return _trabajador; }
            set { _trabajador = value; }
        }
    
        public Proveedor Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; }
        }

        public ArticuloServicio Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }

        public String LineaImpresion
        {
            get { return _lineaImpresion; }
            set { _lineaImpresion = value; }
        }

        public String LineaImpresionNombre
        {
            get { return _lineaImpresionNombre; }
            set { _lineaImpresionNombre = value; }
        }

        /// <summary>
        /// Returns the text before the first space. Split on a non-null string always yields at
        /// least one element, so a value with no space comes back whole, e.g. "ABC" gives "ABC",
        /// while a null LineaImpresion gives an empty string.
        /// </summary>
        public String LineaImpresion1
        {
            get
            {
                String valorRetorno = "";

                if (_lineaImpresion != null)
                {
                    if (_lineaImpresion.Split(' ').Length > 0)
                        valorRetorno = _lineaImpresion.Split(' ')[0];
                }
                return valorRetorno;
            }

        }

        /// <summary>
        /// Returns the second space-separated piece, or an empty string when there are fewer than
        /// two pieces. Split keeps empty entries, so "A  B" with two spaces yields "A", "", "B",
        /// and this getter returns an empty string.
        /// </summary>
        public String LineaImpresion2
        {
            get
            {
                String valorRetorno = "";

                if (_lineaImpresion != null)
                {
                    if (_lineaImpresion.Split(' ').Length > 1)
                        valorRetorno = _lineaImpresion.Split(' ')[1];
                }
                return valorRetorno;
            }

        }


        /// <summary>
        /// Returns the third piece, so "A B C D" gives "C"; text after the third space is returned
        /// by none of the three getters. A leading space moves each word one slot later, because
        /// the first piece is then empty.
        /// </summary>
        public String LineaImpresion3
        {
            get
            {
                String valorRetorno = "";

                if (_lineaImpresion != null)
                {
                    if (_lineaImpresion.Split(' ').Length > 2)
                        valorRetorno = _lineaImpresion.Split(' ')[2];
                }
                return valorRetorno;
            }

        }

        public String NombreArticulo
        {
            get { return _nombreArticulo; }
            set { _nombreArticulo = value; }
        }


        public CuentaInventario CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; }
        }

        /// <summary>
        /// Returns 0 when Empresa is null, which reads the same as an Empresa whose Id is 0;
        /// SucursalId, CompradorId and ProveedorId follow the same pattern.
        /// </summary>
        public Int32 EmpresaId
        {
            get
            {
                if (this.Empresa != null)
                    return this.Empresa.Id;
                return 0;
            }

        }

        public Int32 SucursalId
        {
            get
            {
                if (this.Sucursal != null)
                    return this.Sucursal.Id;
                return 0;
            }

        }

        public Int32 CompradorId
        {
            get
            {

                if (Comprador != null)
                    return Comprador.Id;

                return 0;

            }
        }


        public Int32 ProveedorId
        {
            get
            {
                if (this.Proveedor != null)
                    return this.Proveedor.Id;
                return 0;
            }
        }

        /// <summary>
        /// Int64 result; the literal 0 widens to a long when Articulo is null.
        /// </summary>
        public Int64 ArticuloId
        {
            get
            {
                if (this.Articulo != null)
                    return this.Articulo.Id;
                return 0;
            }
        }

        /// <summary>
        /// Mes1 through Mes12 are independent stored amounts; nothing in this class fills them from
        /// Fecha or Mes.
        /// </summary>
        public Decimal Mes1
        {
            get { return _mes1; }
            set { _mes1 = value; }
        }

        public Decimal Mes2
        {
            get { return _mes2; }
            set { _mes2 = value; }
        }

        public Decimal Mes3
        {
            get { return _mes3; }
            set { _mes3 = value; }
        }

        public Decimal Mes4
        {
            get { return _mes4; }
            set { _mes4 = value; }
        }

        public Decimal Mes5
        {
            get { return _mes5; }
            set { _mes5 = value; }
        }

        public Decimal Mes6
        {
            get { return _mes6; }
            set { _mes6 = value; }
        }

        public Decimal Mes7
        {
            get { return _mes7; }
            set { _mes7 = value; }
        }

        public Decimal Mes8
        {
            get { return _mes8; }
            set { _mes8 = value; }
        }

        public Decimal Mes9
        {
            get { return _mes9; }
            set { _mes9 = value; }
        }

        public Decimal Mes10
        {
            get { return _mes10; }
            set { _mes10 = value; }
        }

        public Decimal Mes11
        {
            get { return _mes11; }
            set { _mes11 = value; }
        }

        public Decimal Mes12
        {
            get { return _mes12; }
            set { _mes12 = value; }
        }

        /// <summary>
        /// A stored value, not a sum: changing any monthly amount leaves TotalAnual as it was, e.g.
        /// after setting Mes1 to 10 and Mes2 to 5 it is still 0 until it is set to 15.
        /// </summary>
        public Decimal TotalAnual
        {
            get { return _totalAnual; }
            set { _totalAnual = value; }
        }
        #endregion
    }
}
