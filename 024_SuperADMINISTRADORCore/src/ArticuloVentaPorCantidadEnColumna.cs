/*
 * One row of a sales-by-quantity report laid out in columns. It holds identifying data for the
 * company, inventory account, line, article and unit of measure, then twenty-four fixed quantity
 * columns, a total and a list of header names. Every property is a plain get/set over its own
 * field with no validation or computation. Totals and headers are therefore consistent only if the
 * code that fills the row makes them so.
 */
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core
{
    public class ArticuloVentaPorCantidadEnColumna
    {
        /// <summary>
        /// Id is a long, unlike the int identifiers beside it, so it can hold values beyond the int
        /// range.
        /// </summary>
        private long _id;
        /// <summary>
        /// The company and the inventory account are each carried three ways: an internal id, a
        /// numeric key and a display name. These are independent fields, so changing one does not
        /// update the others.
        /// </summary>
        private int _idEmpresa;
        private int _idEmpresaClave;
        private string _idEmpresaNombre;
        private int _idCuentaInventario;
        private int _idCuentaInventarioClave;
        private string _idCuentaInventarioNombre;
        private int _lineaClave;
        private string _lineaNombre;
        /// <summary>
        /// LineaImpresion and LineaImpresionNombre are separate strings from LineaClave and
        /// LineaNombre; nothing here links or validates them.
        /// </summary>
        private string _lineaImpresion;
        private string _lineaImpresionNombre;
        /// <summary>
        /// Articulo is the int identifier, while ArticuloClave is a string, so article keys may
        /// contain non-numeric characters and must be compared as text.
        /// </summary>
        private int _articulo;
        private string _articuloClave;
        private string _articuloNombre;
        /// <summary>
        /// The unit of measure is described by an int id and three strings (key, name and short
        /// name). All four are set independently, and none is derived from another.
        /// </summary>
        private int _unidaddeMedidaId;
        private string _unidaddeMedidaClave; 
        private string _unidaddeMedidaNombre;
        private string _unidaddeMedidaNombreCorto;
        /// <summary>
        /// The twenty-four columns C1 to C24 are fixed slots, not a collection. A report with more
        /// than 24 groups cannot be represented without adding fields, and unused slots stay at the
        /// decimal default of 0.
        /// </summary>
        private decimal _c1_CantidadVendida;
        private decimal _c2_CantidadVendida;
        private decimal _c3_CantidadVendida;
        private decimal _c4_CantidadVendida;
        private decimal _c5_CantidadVendida;
        private decimal _c6_CantidadVendida;
        private decimal _c7_CantidadVendida;
        private decimal _c8_CantidadVendida;
        private decimal _c9_CantidadVendida;
        private decimal _c10_CantidadVendida;
        private decimal _c11_CantidadVendida;
        private decimal _c12_CantidadVendida;
        private decimal _c13_CantidadVendida;
        private decimal _c14_CantidadVendida;
        private decimal _c15_CantidadVendida;
        private decimal _c16_CantidadVendida;
        private decimal _c17_CantidadVendida;
        private decimal _c18_CantidadVendida;
        private decimal _c19_CantidadVendida;
        private decimal _c20_CantidadVendida;
        private decimal _c21_CantidadVendida;
        private decimal _c22_CantidadVendida;
        private decimal _c23_CantidadVendida;
        private decimal _c24_CantidadVendida;
        /// <summary>
        /// TotalCantidadVendida is stored, not summed. For example, if only C1 = 5 and C2 = 3 are
        /// set, the total still reads 0 until the filler assigns 8.
        /// </summary>
        private decimal _totalCantidadVendida;
        /// <summary>
        /// NombreEncabezado is null until assigned, and its length is not tied to the 24 columns.
        /// Code that pairs header i with column Ci must check the list count first.
        /// </summary>
        private List<string> _nombreEncabezado;

        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// IdEmpresa and IdEmpresaClave are both int, so swapping them compiles without error; keep
        /// their roles distinct when mapping query results.
        /// </summary>
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }
        public int IdEmpresaClave
        {
            get { return _idEmpresaClave; }
            set { _idEmpresaClave = value; }
        }
        public string IdEmpresaNombre
        {
            get { return _idEmpresaNombre; }
            set { _idEmpresaNombre = value; }
        }
        public int IdCuentaInventario
        {
            get { return _idCuentaInventario; }
            set { _idCuentaInventario = value; }
        }
        public int IdCuentaInventarioClave
        {
            get { return _idCuentaInventarioClave; }
            set { _idCuentaInventarioClave = value; }
        }
        public string IdCuentaInventarioNombre
        {
            get { return _idCuentaInventarioNombre; }
            set { _idCuentaInventarioNombre = value; }
        }
        public int LineaClave
        {
            get { return _lineaClave; }
            set { _lineaClave = value; }
        }
        public string LineaNombre
        {
            get { return _lineaNombre; }
            set { _lineaNombre = value; }
        }
        public string LineaImpresion
        {
            get { return _lineaImpresion; }
            set { _lineaImpresion = value; }
        }
        public string LineaImpresionNombre
        {
            get { return _lineaImpresionNombre; }
            set { _lineaImpresionNombre = value; }
        }
        public int Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }
        public string ArticuloClave
        {
            get { return _articuloClave; }
            set { _articuloClave = value; }
        }
        public string ArticuloNombre
        {
            get { return _articuloNombre; }
            set { _articuloNombre = value; }
        }
        public int UnidaddeMedidaId
        {
            get { return _unidaddeMedidaId; }
            set { _unidaddeMedidaId = value; }
        }
        public string UnidaddeMedidaClave
        {
            get { return _unidaddeMedidaClave; }
            set { _unidaddeMedidaClave = value; }
        }
        public string UnidaddeMedidaNombre
        {
            get { return _unidaddeMedidaNombre; }
            set { _unidaddeMedidaNombre = value; }
        }
        public string UnidaddeMedidaNombreCorto
        {
            get { return _unidaddeMedidaNombreCorto; }
            set { _unidaddeMedidaNombreCorto = value; }
        }
        /// <summary>
        /// Each Cn_CantidadVendida property reads and writes only its own backing field. There is
        /// no indexer, so code that walks the columns must reference each one by name.
        /// </summary>
        public decimal C1_CantidadVendida
        {
            get { return _c1_CantidadVendida; }
            set { _c1_CantidadVendida = value; }
        }
        public decimal C2_CantidadVendida
        {
            get { return _c2_CantidadVendida; }
            set { _c2_CantidadVendida = value; }
        }
        public decimal C3_CantidadVendida
        {
            get { return _c3_CantidadVendida; }
            set { _c3_CantidadVendida = value; }
        }
        public decimal C4_CantidadVendida
        {
            get { return _c4_CantidadVendida; }
            set { _c4_CantidadVendida = value; }
        }
        public decimal C5_CantidadVendida
        {
            get { return _c5_CantidadVendida; }
            set { _c5_CantidadVendida = value; }
        }
        public decimal C6_CantidadVendida
        {
            get { return _c6_CantidadVendida; }
            set { _c6_CantidadVendida = value; }
        }
        public decimal C7_CantidadVendida
        {
            get { return _c7_CantidadVendida; }
            set { _c7_CantidadVendida = value; }
        }
        public decimal C8_CantidadVendida
        {
            get { return _c8_CantidadVendida; }
            set { _c8_CantidadVendida = value; }
        }
        public decimal C9_CantidadVendida
        {
            get { return _c9_CantidadVendida; }
            set { _c9_CantidadVendida = value; }
        }
        public decimal C10_CantidadVendida
        {
            get { return _c10_CantidadVendida; }
            set { _c10_CantidadVendida = value; }
        }
        public decimal C11_CantidadVendida
        {
            get { return _c11_CantidadVendida; }
            set { _c11_CantidadVendida = value; }
        }
        public decimal C12_CantidadVendida
        {
            get { return _c12_CantidadVendida; }
            set { _c12_CantidadVendida = value; }
        }
        public decimal C13_CantidadVendida
        {
            get { return _c13_CantidadVendida; }
            set { _c13_CantidadVendida = value; }
        }
        public decimal C14_CantidadVendida
        {
            get { return _c14_CantidadVendida; }
            set { _c14_CantidadVendida = value; }
        }
        public decimal C15_CantidadVendida
        {
            get { return _c15_CantidadVendida; }
            set { _c15_CantidadVendida = value; }
        }
        public decimal C16_CantidadVendida
        {
            get { return _c16_CantidadVendida; }
            set { _c16_CantidadVendida = value; }
        }
        public decimal C17_CantidadVendida
        {
            get { return _c17_CantidadVendida; }
            set { _c17_CantidadVendida = value; }
        }
        public decimal C18_CantidadVendida
        {
            get { return _c18_CantidadVendida; }
            set { _c18_CantidadVendida = value; }
        }
        public decimal C19_CantidadVendida
        {
            get { return _c19_CantidadVendida; }
            set { _c19_CantidadVendida = value; }
        }
        public decimal C20_CantidadVendida
        {
            get { return _c20_CantidadVendida; }
            set { _c20_CantidadVendida = value; }
        }
        public decimal C21_CantidadVendida
        {
            get { return _c21_CantidadVendida; }
            set { _c21_CantidadVendida = value; }
        }
        public decimal C22_CantidadVendida
        {
            get { return _c22_CantidadVendida; }
            set { _c22_CantidadVendida = value; }
        }
        public decimal C23_CantidadVendida
        {
            get { return _c23_CantidadVendida; }
            set { _c23_CantidadVendida = value; }
        }
        public decimal C24_CantidadVendida
        {
            get { return _c24_CantidadVendida; }
            set { _c24_CantidadVendida = value; }
        }
        /// <summary>
        /// Setting a column does not refresh this value; assign it after all columns are filled so
        /// the two stay in step.
        /// </summary>
        public decimal TotalCantidadVendida
        {
            get { return _totalCantidadVendida; }
            set { _totalCantidadVendida = value; }
        }
        /// <summary>
        /// The getter hands out the list by reference, so changes a caller makes through it alter
        /// the row's own header list.
        /// </summary>
        public List<string> NombreEncabezado
        {
            get { return _nombreEncabezado; }
            set { _nombreEncabezado = value; }
        }
    }
}
