/*
 * One report row of quantities sold for an article, spread over up to twenty-four numbered columns
 * plus a total. It also carries the keys and names of the company, inventory account, line, print
 * line, article and unit of measure. Each column and the total has a Render companion that formats
 * the stored decimal as a grouped two-decimal string for a grid. The total is stored separately,
 * not summed from the columns, and NombreEncabezado travels with the row without being read by the
 * class. No property raises change notifications, so a view bound to the row is not told when a
 * value changes later.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Resources;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Holds no behaviour beyond storing fields and formatting them; a caller fills it in column by
    /// column.
    /// </summary>
    public class ArticuloVentaPorCantidadEnColumna
    {
        /// <summary>
        /// 64-bit identifier, unlike the int keys used for everything else in the row.
        /// </summary>
        private long _id;
        /// <summary>
        /// The company is held three ways, as an id, an integer key and a display name, and each is
        /// set on its own.
        /// </summary>
        private int _idEmpresa;
        private int _idEmpresaClave;
        private string _idEmpresaNombre;
        /// <summary>
        /// The inventory account follows the same id, key and name pattern as the company.
        /// </summary>
        private int _idCuentaInventario;
        private int _idCuentaInventarioClave;
        private string _idCuentaInventarioNombre;
        /// <summary>
        /// The line has an integer key and a name, plus a separate print-line pair held as strings.
        /// </summary>
        private int _lineaClave;
        private string _lineaNombre;
        private string _lineaImpresion;
        private string _lineaImpresionNombre;
        /// <summary>
        /// The article id is an int while its key is a string, so article keys cannot be assumed to
        /// be numeric.
        /// </summary>
        private int _articulo;
        private string _articuloClave;
        private string _articuloNombre;
        /// <summary>
        /// The unit of measure carries both a full and a short name, so a layout can pick either.
        /// </summary>
        private int _unidaddeMedidaId;
        private string _unidaddeMedidaClave;
        private string _unidaddeMedidaNombre;
        private string _unidaddeMedidaNombreCorto;


        /// <summary>
        /// Twenty-four quantity slots numbered 1 to 24. Nothing limits which ones are used, and
        /// unused slots stay at 0.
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
        /// Kept apart from the columns: assigning a column does not change it. If it is meant to
        /// match their sum, the caller sets it after filling them.
        /// </summary>
        private decimal _totalCantidadVendida;

        /// <summary>
        /// Column heading texts. This is null until assigned, because the constructor does not
        /// create the list.
        /// </summary>
        private List<string> _nombreEncabezado;

        /// <summary>
        /// Leaves every decimal at 0, and every string and the heading list at null.
        /// </summary>
        public ArticuloVentaPorCantidadEnColumna() { }

        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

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

        /// <summary>
        /// The print line is a string key, unlike LineaClave, which is an int.
        /// </summary>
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

        /// <summary>
        /// The unit id is an int, while its key and both names are strings.
        /// </summary>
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

        /// <summary>
        /// The short name is stored independently of UnidaddeMedidaNombre; nothing derives one from
        /// the other.
        /// </summary>
        public string UnidaddeMedidaNombreCorto
        {
            get { return _unidaddeMedidaNombreCorto; }
            set { _unidaddeMedidaNombreCorto = value; }
        }

        /// <summary>
        /// The setter only stores the value. C1_CantidadVendidaRender reads the same field, so the
        /// two never disagree.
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

        /// <summary>
        /// Last numbered slot. A twenty-fifth column would need its own field, property and Render
        /// property.
        /// </summary>
        public decimal C24_CantidadVendida
        {
            get { return _c24_CantidadVendida; }
            set { _c24_CantidadVendida = value; }
        }

        /// <summary>
        /// Feeds the grid's total column; see its field for how it relates to C1 through C24.
        /// </summary>
        public decimal TotalCantidadVendida
        {
            get { return _totalCantidadVendida; }
            set { _totalCantidadVendida = value; }
        }

        /// <summary>
        /// Returns the row's own list instance, so items added or removed through the getter change
        /// this row's headings.
        /// </summary>
        public List<string> NombreEncabezado
        {
            get { return _nombreEncabezado; }
            set { _nombreEncabezado = value; }
        }

        /// <summary>
        /// "#,###,##0.00" groups digits the same way as "#,##0.00": 1234567.5 gives "1,234,567.50",
        /// 0 gives "0.00", and anything past two decimals is rounded. Group and decimal separators
        /// come from the current culture.
        /// </summary>
        public string C1_CantidadVendidaRender
        {
            get { return _c1_CantidadVendida.ToString("#,###,##0.00"); }
        }

        public string C2_CantidadVendidaRender
        {
            get { return _c2_CantidadVendida.ToString("#,###,##0.00"); }
        }

        public string C3_CantidadVendidaRender
        {
            get { return _c3_CantidadVendida.ToString("#,###,##0.00"); }
        }

        public string C4_CantidadVendidaRender
        {
            get { return _c4_CantidadVendida.ToString("#,###,##0.00"); }
        }

        public string C5_CantidadVendidaRender
        {
            get { return _c5_CantidadVendida.ToString("#,###,##0.00"); }
        }

        public string C6_CantidadVendidaRender
        {
            get { return _c6_CantidadVendida.ToString("#,###,##0.00"); }
        }

        public string C7_CantidadVendidaRender
        {
            get { return _c7_CantidadVendida.ToString("#,###,##0.00"); }
        }

        public string C8_CantidadVendidaRender
        {
            get { return _c8_CantidadVendida.ToString("#,###,##0.00"); }
        }

        public string C9_CantidadVendidaRender
        {
            get { return _c9_CantidadVendida.ToString("#,###,##0.00"); }
        }

        /// <summary>
        /// Read-only with no setter, so edits must go through C10_CantidadVendida.
        /// </summary>
        public string C10_CantidadVendidaRender
        {
            get { return _c10_CantidadVendida.ToString("#,###,##0.00"); }
        }

        public string C11_CantidadVendidaRender
        {
            get { return _c11_CantidadVendida.ToString("#,###,##0.00"); }
        }

        public string C12_CantidadVendidaRender
        {
            get { return _c12_CantidadVendida.ToString("#,###,##0.00"); }
        }

        public string C13_CantidadVendidaRender
        {
            get { return _c13_CantidadVendida.ToString("#,###,##0.00"); }
        }

        public string C14_CantidadVendidaRender
        {
            get { return _c14_CantidadVendida.ToString("#,###,##0.00"); }
        }

        public string C15_CantidadVendidaRender
        {
            get { return _c15_CantidadVendida.ToString("#,###,##0.00"); }
        }

        public string C16_CantidadVendidaRender
        {
            get { return _c16_CantidadVendida.ToString("#,###,##0.00"); }
        }

        public string C17_CantidadVendidaRender
        {
            get { return _c17_CantidadVendida.ToString("#,###,##0.00"); }
        }

        public string C18_CantidadVendidaRender
        {
            get { return _c18_CantidadVendida.ToString("#,###,##0.00"); }
        }

        public string C19_CantidadVendidaRender
        {
            get { return _c19_CantidadVendida.ToString("#,###,##0.00"); }
        }

        public string C20_CantidadVendidaRender
        {
            get { return _c20_CantidadVendida.ToString("#,###,##0.00"); }
        }

        public string C21_CantidadVendidaRender
        {
            get { return _c21_CantidadVendida.ToString("#,###,##0.00"); }
        }

        public string C22_CantidadVendidaRender
        {
            get { return _c22_CantidadVendida.ToString("#,###,##0.00"); }
        }

        public string C23_CantidadVendidaRender
        {
            get { return _c23_CantidadVendida.ToString("#,###,##0.00"); }
        }

        /// <summary>
        /// Computed from the field on every read; nothing is cached.
        /// </summary>
        public string C24_CantidadVendidaRender
        {
            get { return _c24_CantidadVendida.ToString("#,###,##0.00"); }
        }

        /// <summary>
        /// Uses the same format as the columns, so a zero total shows "0.00" rather than an empty
        /// cell.
        /// </summary>
        public string TotalCantidadVendidaRender
        {
            get { return _totalCantidadVendida.ToString("#,###,##0.00"); }
        }
    }

}
