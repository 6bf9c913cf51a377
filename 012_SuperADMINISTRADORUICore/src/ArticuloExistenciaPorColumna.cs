/*
 * Carries one row of a columnar report: keys and names for the IdEmpresa, IdCuentaInventario,
 * Linea, Categoria, Proveedor and Articulo groups, fifty per-column quantities C1 to C50, and a
 * total, a cost and an amount. Every value is a plain stored field that callers fill through
 * setters. Nothing here sums the columns or multiplies cost by quantity. The Render properties
 * build display strings on each read, so they always match the current values. The fifty column
 * renders choose a mask by whether the value is zero, and the other four always use the
 * two-decimal mask.
 */
using System.Collections.Generic;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Built with the parameterless constructor and then filled by setters. No setter validates its
    /// input, so negative or out-of-range numbers are stored as given.
    /// </summary>
    public class ArticuloExistenciaPorColumna
    {

        /// <summary>
        /// _id is the only long key; the other Id fields are int.
        /// </summary>
        private long _id;
        /// <summary>
        /// Each group keeps separate fields for a numeric id, a numeric Clave and a Nombre string.
        /// Nothing ties them together, so changing one does not refresh the others.
        /// </summary>
        private int _idEmpresa;
        private int _idEmpresaClave;
        private string _idEmpresaNombre;
        private int _idCuentaInventario;
        private int _idCuentaInventarioClave;
        private string _idCuentaInventarioNombre;
        /// <summary>
        /// LineaClave is an int, while the two LineaImpresion fields beside it are strings.
        /// </summary>
        private int _lineaClave;
        private string _lineaNombre;
        private string _lineaImpresion;
        private string _lineaImpresionNombre;
        private int _categoriaClave;
        private string _categoriaNombre;
        private int _proveedorClave;
        private string _proveedorNombre;
        /// <summary>
        /// _articulo is an int and _articuloClave is a string, so the item keeps a numeric value
        /// and a separate text key side by side.
        /// </summary>
        private int _articulo;
        private string _articuloClave;
        private string _articuloNombre;
        private string _codigoEspecialProveedor;
        private string _unidadMedidaNombre;
        /// <summary>
        /// _pesoEnKilos is always rendered with the two-decimal mask, even when it is zero, so it
        /// shows 0.00 and not 0.0.
        /// </summary>
        private decimal _pesoEnKilos;
        /// <summary>
        /// Fifty independent quantity fields, one per column C1 to C50, each starting at 0. None of
        /// them feeds _totalExistencia.
        /// </summary>
        private decimal _c1_existencia;
        private decimal _c2_existencia;
        private decimal _c3_existencia;
        private decimal _c4_existencia;
        private decimal _c5_existencia;
        private decimal _c6_existencia;
        private decimal _c7_existencia;
        private decimal _c8_existencia;
        private decimal _c9_existencia;
        private decimal _c10_existencia;
        private decimal _c11_existencia;
        private decimal _c12_existencia;
        private decimal _c13_existencia;
        private decimal _c14_existencia;
        private decimal _c15_existencia;
        private decimal _c16_existencia;
        private decimal _c17_existencia;
        private decimal _c18_existencia;
        private decimal _c19_existencia;
        private decimal _c20_existencia;
        private decimal _c21_existencia;
        private decimal _c22_existencia;
        private decimal _c23_existencia;
        private decimal _c24_existencia;
        private decimal _c25_existencia;
        private decimal _c26_existencia;
        private decimal _c27_existencia;
        private decimal _c28_existencia;
        private decimal _c29_existencia;
        private decimal _c30_existencia;
        private decimal _c31_existencia;
        private decimal _c32_existencia;
        private decimal _c33_existencia;
        private decimal _c34_existencia;
        private decimal _c35_existencia;
        private decimal _c36_existencia;
        private decimal _c37_existencia;
        private decimal _c38_existencia;
        private decimal _c39_existencia;
        private decimal _c40_existencia;
        private decimal _c41_existencia;
        private decimal _c42_existencia;
        private decimal _c43_existencia;
        private decimal _c44_existencia;
        private decimal _c45_existencia;
        private decimal _c46_existencia;
        private decimal _c47_existencia;
        private decimal _c48_existencia;
        private decimal _c49_existencia;
        private decimal _c50_existencia;
        /// <summary>
        /// _totalExistencia is set from outside and is not the sum of _c1 to _c50. For example,
        /// columns holding 3 and 2 with the total left unset still render the total as 0.00.
        /// </summary>
        private decimal _totalExistencia;
        private decimal _costo;
        /// <summary>
        /// _importeACosto is not computed from _costo and a quantity in this class, so both must be
        /// set when the row is filled.
        /// </summary>
        private decimal _importeACosto;
        /// <summary>
        /// _nombreEncabezado starts null because neither an initializer nor the constructor creates
        /// a list. Enumerating it before assignment throws NullReferenceException.
        /// </summary>
        private List<string> _nombreEncabezado;
        /// <summary>
        /// Each of these four fields is assigned inside its Render getter just before being
        /// returned. It therefore holds the string from the most recent read, or null if that
        /// getter was never called.
        /// </summary>
        private string _pesoEnKilosRender;
        private string _totalExistenciaRender;
        private string _costoRender;
        private string _importeACostoRender;
        /// <summary>
        /// Mask for values that are not zero: grouped thousands and exactly two decimals, e.g.
        /// 1234567.891 → 1,234,567.89. Separators come from the current culture, so a culture that
        /// groups with dots and uses a comma for decimals gives 1.234.567,89.
        /// </summary>
        private string _mascaraConValor = "#,###,##0.00";
        /// <summary>
        /// Mask for zero: one fixed decimal plus an optional second one. A zero column therefore
        /// renders as 0.0, while a non-zero column always has two decimals, e.g. 5 → 5.00.
        /// </summary>
        private string _mascaraSinValor = "#,###,##0.0#";

        /// <summary>
        /// Leaves every field at its default: numbers 0, strings and the list null, with the two
        /// masks set by their initializers.
        /// </summary>
        public ArticuloExistenciaPorColumna()
        { 
        }


        #region Propiedades

        

        public long Id
        {
            get { return this._id; }
            set { this._id = value; }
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

        public int CategoriaClave
        {
            get { return _categoriaClave; }
            set { _categoriaClave = value; }
        }


        public string CategoriaNombre
        {
            get { return _categoriaNombre; }
            set { _categoriaNombre = value; }
        }


        public int ProveedorClave
        {
            get { return _proveedorClave; }
            set { _proveedorClave = value; }
        }


        public string ProveedorNombre
        {
            get { return _proveedorNombre; }
            set { _proveedorNombre = value; }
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


        public string CodigoEspecialProveedor
        {
            get { return _codigoEspecialProveedor; }
            set { _codigoEspecialProveedor = value; }
        }


        public string UnidadMedidaNombre
        {
            get { return _unidadMedidaNombre; }
            set { _unidadMedidaNombre = value; }
        }


        public decimal PesoEnKilos
        {
            get { return _pesoEnKilos; }
            set { _pesoEnKilos = value; }
        }


        /// <summary>
        /// C1_Existencia to C50_Existencia are plain stored columns. Setting one does not change
        /// TotalExistencia or any other column.
        /// </summary>
        public decimal C1_Existencia
        {
            get { return _c1_existencia; }
            set { _c1_existencia = value; }
        }


        public decimal C2_Existencia
        {
            get { return _c2_existencia; }
            set { _c2_existencia = value; }
        }


        public decimal C3_Existencia
        {
            get { return _c3_existencia; }
            set { _c3_existencia = value; }
        }


        public decimal C4_Existencia
        {
            get { return _c4_existencia; }
            set { _c4_existencia = value; }
        }


        public decimal C5_Existencia
        {
            get { return _c5_existencia; }
            set { _c5_existencia = value; }
        }


        public decimal C6_Existencia
        {
            get { return _c6_existencia; }
            set { _c6_existencia = value; }
        }


        public decimal C7_Existencia
        {
            get { return _c7_existencia; }
            set { _c7_existencia = value; }
        }


        public decimal C8_Existencia
        {
            get { return _c8_existencia; }
            set { _c8_existencia = value; }
        }


        public decimal C9_Existencia
        {
            get { return _c9_existencia; }
            set { _c9_existencia = value; }
        }


        public decimal C10_Existencia
        {
            get { return _c10_existencia; }
            set { _c10_existencia = value; }
        }


        public decimal C11_Existencia
        {
            get { return _c11_existencia; }
            set { _c11_existencia = value; }
        }


        public decimal C12_Existencia
        {
            get { return _c12_existencia; }
            set { _c12_existencia = value; }
        }


        public decimal C13_Existencia
        {
            get { return _c13_existencia; }
            set { _c13_existencia = value; }
        }


        public decimal C14_Existencia
        {
            get { return _c14_existencia; }
            set { _c14_existencia = value; }
        }


        public decimal C15_Existencia
        {
            get { return _c15_existencia; }
            set { _c15_existencia = value; }
        }


        public decimal C16_Existencia
        {
            get { return _c16_existencia; }
            set { _c16_existencia = value; }
        }


        public decimal C17_Existencia
        {
            get { return _c17_existencia; }
            set { _c17_existencia = value; }
        }


        public decimal C18_Existencia
        {
            get { return _c18_existencia; }
            set { _c18_existencia = value; }
        }


        public decimal C19_Existencia
        {
            get { return _c19_existencia; }
            set { _c19_existencia = value; }
        }


        public decimal C20_Existencia
        {
            get { return _c20_existencia; }
            set { _c20_existencia = value; }
        }


        public decimal C21_Existencia
        {
            get { return _c21_existencia; }
            set { _c21_existencia = value; }
        }


        public decimal C22_Existencia
        {
            get { return _c22_existencia; }
            set { _c22_existencia = value; }
        }


        public decimal C23_Existencia
        {
            get { return _c23_existencia; }
            set { _c23_existencia = value; }
        }


        public decimal C24_Existencia
        {
            get { return _c24_existencia; }
            set { _c24_existencia = value; }
        }


        public decimal C25_Existencia
        {
            get { return _c25_existencia; }
            set { _c25_existencia = value; }
        }


        public decimal C26_Existencia
        {
            get { return _c26_existencia; }
            set { _c26_existencia = value; }
        }


        public decimal C27_Existencia
        {
            get { return _c27_existencia; }
            set { _c27_existencia = value; }
        }


        public decimal C28_Existencia
        {
            get { return _c28_existencia; }
            set { _c28_existencia = value; }
        }


        public decimal C29_Existencia
        {
            get { return _c29_existencia; }
            set { _c29_existencia = value; }
        }


        public decimal C30_Existencia
        {
            get { return _c30_existencia; }
            set { _c30_existencia = value; }
        }


        public decimal C31_Existencia
        {
            get { return _c31_existencia; }
            set { _c31_existencia = value; }
        }


        public decimal C32_Existencia
        {
            get { return _c32_existencia; }
            set { _c32_existencia = value; }
        }


        public decimal C33_Existencia
        {
            get { return _c33_existencia; }
            set { _c33_existencia = value; }
        }


        public decimal C34_Existencia
        {
            get { return _c34_existencia; }
            set { _c34_existencia = value; }
        }


        public decimal C35_Existencia
        {
            get { return _c35_existencia; }
            set { _c35_existencia = value; }
        }


        public decimal C36_Existencia
        {
            get { return _c36_existencia; }
            set { _c36_existencia = value; }
        }


        public decimal C37_Existencia
        {
            get { return _c37_existencia; }
            set { _c37_existencia = value; }
        }


        public decimal C38_Existencia
        {
            get { return _c38_existencia; }
            set { _c38_existencia = value; }
        }


        public decimal C39_Existencia
        {
            get { return _c39_existencia; }
            set { _c39_existencia = value; }
        }


        public decimal C40_Existencia
        {
            get { return _c40_existencia; }
            set { _c40_existencia = value; }
        }


        public decimal C41_Existencia
        {
            get { return _c41_existencia; }
            set { _c41_existencia = value; }
        }


        public decimal C42_Existencia
        {
            get { return _c42_existencia; }
            set { _c42_existencia = value; }
        }


        public decimal C43_Existencia
        {
            get { return _c43_existencia; }
            set { _c43_existencia = value; }
        }


        public decimal C44_Existencia
        {
            get { return _c44_existencia; }
            set { _c44_existencia = value; }
        }


        public decimal C45_Existencia
        {
            get { return _c45_existencia; }
            set { _c45_existencia = value; }
        }


        public decimal C46_Existencia
        {
            get { return _c46_existencia; }
            set { _c46_existencia = value; }
        }


        public decimal C47_Existencia
        {
            get { return _c47_existencia; }
            set { _c47_existencia = value; }
        }


        public decimal C48_Existencia
        {
            get { return _c48_existencia; }
            set { _c48_existencia = value; }
        }


        public decimal C49_Existencia
        {
            get { return _c49_existencia; }
            set { _c49_existencia = value; }
        }


        /// <summary>
        /// There is no indexer or array behind the columns, so code that needs column n by number
        /// must name the matching C{n}_Existencia property explicitly.
        /// </summary>
        public decimal C50_Existencia
        {
            get { return _c50_existencia; }
            set { _c50_existencia = value; }
        }

        public decimal TotalExistencia
        {
            get { return _totalExistencia; }
            set { _totalExistencia = value; }
        }

        public decimal Costo
        {
            get { return _costo; }
            set { _costo = value; }
        }

        public decimal ImporteACosto
        {
            get { return _importeACosto; }
            set { _importeACosto = value; }
        }

        /// <summary>
        /// The setter stores the caller's list reference rather than a copy, so later changes to
        /// that list show up here.
        /// </summary>
        public List<string> NombreEncabezado
        {
            get { return _nombreEncabezado; }
            set { _nombreEncabezado = value; }
        }

        /// <summary>
        /// The string is recomputed on every get and also written to its field. The two-decimal
        /// mask applies even at zero, so 0 → 0.00 and 12.5 → 12.50.
        /// </summary>
        public string PesoEnKilosRender
        {
            get { return _pesoEnKilosRender = _pesoEnKilos.ToString(_mascaraConValor); }
        }

        /// <summary>
        /// Always uses two decimals, so a zero total reads 0.00 while zero columns read 0.0.
        /// </summary>
        public string TotalExistenciaRender
        {
            get { return _totalExistenciaRender = _totalExistencia.ToString(_mascaraConValor); }
        }

        /// <summary>
        /// For example, a Costo of 1500 gives 1,500.00 under a culture that groups with commas and
        /// uses a dot for decimals.
        /// </summary>
        public string CostoRender
        {
            get { return _costoRender = _costo.ToString(_mascaraConValor); }
        }

        /// <summary>
        /// Formats the stored ImporteACosto, not Costo times TotalExistencia, e.g. 1234567.891 →
        /// 1,234,567.89.
        /// </summary>
        public string ImporteACostoRender
        {
            get { return _importeACostoRender = _importeACosto.ToString(_mascaraConValor); }
        }

        /// <summary>
        /// Chooses the mask from the value. A non-zero value gets two fixed decimals (7 → 7.00,
        /// 1234.5 → 1,234.50), and zero gets the other mask and shows 0.0. ToString uses the
        /// current culture, so its separators apply.
        /// </summary>
        public string C1_ExistenciaRender
        {
            get { return _c1_existencia != 0 ? _c1_existencia.ToString(_mascaraConValor) : _c1_existencia.ToString(_mascaraSinValor); }
        }


        /// <summary>
        /// Same zero/non-zero choice as C1_ExistenciaRender, applied to column 2; every column
        /// render up to C50 repeats this pattern on its own field.
        /// </summary>
        public string C2_ExistenciaRender
        {
            get { return _c2_existencia != 0 ? _c2_existencia.ToString(_mascaraConValor) : _c2_existencia.ToString(_mascaraSinValor); }
        }


        public string C3_ExistenciaRender
        {
            // A tiny non-zero amount such as 0.001 still takes the two-decimal mask and rounds to
            // 0.00. So 0.00 marks a value that is not zero, while 0.0 marks exactly zero.
            get { return _c3_existencia != 0 ? _c3_existencia.ToString(_mascaraConValor) : _c3_existencia.ToString(_mascaraSinValor); }

        }


        public string C4_ExistenciaRender
        {
            get { return _c4_existencia != 0 ? _c4_existencia.ToString(_mascaraConValor) : _c4_existencia.ToString(_mascaraSinValor); }

        }


        public string C5_ExistenciaRender
        {
            // Decimal comparison works by value, so a stored 0.00m counts as zero and renders 0.0,
            // the same as 0m.
            get { return _c5_existencia != 0 ? _c5_existencia.ToString(_mascaraConValor) : _c5_existencia.ToString(_mascaraSinValor); }


        }


        public string C6_ExistenciaRender
        {
            // Negative quantities are not zero, so they take the two-decimal mask with a leading
            // sign, e.g. -3 → -3.00.
            get { return _c6_existencia != 0 ? _c6_existencia.ToString(_mascaraConValor) : _c6_existencia.ToString(_mascaraSinValor); }
        }


        public string C7_ExistenciaRender
        {
            get { return _c7_existencia != 0 ? _c7_existencia.ToString(_mascaraConValor) : _c7_existencia.ToString(_mascaraSinValor); }
        }


        public string C8_ExistenciaRender
        {
            get { return _c8_existencia != 0 ? _c8_existencia.ToString(_mascaraConValor) : _c8_existencia.ToString(_mascaraSinValor); }

        }


        public string C9_ExistenciaRender
        {
            get { return _c9_existencia != 0 ? _c9_existencia.ToString(_mascaraConValor) : _c9_existencia.ToString(_mascaraSinValor); }

        }


        public string C10_ExistenciaRender
        {
            get { return _c10_existencia != 0 ? _c10_existencia.ToString(_mascaraConValor) : _c10_existencia.ToString(_mascaraSinValor); }

        }


        public string C11_ExistenciaRender
        {
            get { return _c11_existencia != 0 ? _c11_existencia.ToString(_mascaraConValor) : _c11_existencia.ToString(_mascaraSinValor); }

        }


        public string C12_ExistenciaRender
        {
            // There is no setter, so the rendered text can only change through C12_Existencia.
            get { return _c12_existencia != 0 ? _c12_existencia.ToString(_mascaraConValor) : _c12_existencia.ToString(_mascaraSinValor); }

        }


        public string C13_ExistenciaRender
        {
            get { return _c13_existencia != 0 ? _c13_existencia.ToString(_mascaraConValor) : _c13_existencia.ToString(_mascaraSinValor); }

        }


        public string C14_ExistenciaRender
        {
            get { return _c14_existencia != 0 ? _c14_existencia.ToString(_mascaraConValor) : _c14_existencia.ToString(_mascaraSinValor); }

        }


        public string C15_ExistenciaRender
        {
            get { return _c15_existencia != 0 ? _c15_existencia.ToString(_mascaraConValor) : _c15_existencia.ToString(_mascaraSinValor); }

        }


        public string C16_ExistenciaRender
        {
            get { return _c16_existencia != 0 ? _c16_existencia.ToString(_mascaraConValor) : _c16_existencia.ToString(_mascaraSinValor); }

        }


        public string C17_ExistenciaRender
        {
            get { return _c17_existencia != 0 ? _c17_existencia.ToString(_mascaraConValor) : _c17_existencia.ToString(_mascaraSinValor); }

        }


        public string C18_ExistenciaRender
        {
            get { return _c18_existencia != 0 ? _c18_existencia.ToString(_mascaraConValor) : _c18_existencia.ToString(_mascaraSinValor); }

        }


        public string C19_ExistenciaRender
        {
            get { return _c19_existencia != 0 ? _c19_existencia.ToString(_mascaraConValor) : _c19_existencia.ToString(_mascaraSinValor); }

        }


        public string C20_ExistenciaRender
        {
            // A new string is returned on each read. The class raises no change notification, so a
            // display bound to this property updates only when it reads the property again.
            get { return _c20_existencia != 0 ? _c20_existencia.ToString(_mascaraConValor) : _c20_existencia.ToString(_mascaraSinValor); }

        }


        public string C21_ExistenciaRender
        {
            get { return _c21_existencia != 0 ? _c21_existencia.ToString(_mascaraConValor) : _c21_existencia.ToString(_mascaraSinValor); }

        }


        public string C22_ExistenciaRender
        {
            get { return _c22_existencia != 0 ? _c22_existencia.ToString(_mascaraConValor) : _c22_existencia.ToString(_mascaraSinValor); }

        }


        public string C23_ExistenciaRender
        {
            get { return _c23_existencia != 0 ? _c23_existencia.ToString(_mascaraConValor) : _c23_existencia.ToString(_mascaraSinValor); }

        }


        public string C24_ExistenciaRender
        {
            get { return _c24_existencia != 0 ? _c24_existencia.ToString(_mascaraConValor) : _c24_existencia.ToString(_mascaraSinValor); }

        }


        public string C25_ExistenciaRender
        {
            get { return _c25_existencia != 0 ? _c25_existencia.ToString(_mascaraConValor) : _c25_existencia.ToString(_mascaraSinValor); }

        }


        public string C26_ExistenciaRender
        {
            get { return _c26_existencia != 0 ? _c26_existencia.ToString(_mascaraConValor) : _c26_existencia.ToString(_mascaraSinValor); }

        }


        public string C27_ExistenciaRender
        {
            get { return _c27_existencia != 0 ? _c27_existencia.ToString(_mascaraConValor) : _c27_existencia.ToString(_mascaraSinValor); }

        }


        public string C28_ExistenciaRender
        {
            get { return _c28_existencia != 0 ? _c28_existencia.ToString(_mascaraConValor) : _c28_existencia.ToString(_mascaraSinValor); }
        }


        public string C29_ExistenciaRender
        {
            get { return _c29_existencia != 0 ? _c29_existencia.ToString(_mascaraConValor) : _c29_existencia.ToString(_mascaraSinValor); }

        }


        public string C30_ExistenciaRender
        {
            // Grouping continues past the commas written in the mask, e.g. 12345678.9 →
            // 12,345,678.90.
            get { return _c30_existencia != 0 ? _c30_existencia.ToString(_mascaraConValor) : _c30_existencia.ToString(_mascaraSinValor); }

        }


        public string C31_ExistenciaRender
        {
            get { return _c31_existencia != 0 ? _c31_existencia.ToString(_mascaraConValor) : _c31_existencia.ToString(_mascaraSinValor); }

        }


        public string C32_ExistenciaRender
        {
            get { return _c32_existencia != 0 ? _c32_existencia.ToString(_mascaraConValor) : _c32_existencia.ToString(_mascaraSinValor); }

        }


        public string C33_ExistenciaRender
        {
            get { return _c33_existencia != 0 ? _c33_existencia.ToString(_mascaraConValor) : _c33_existencia.ToString(_mascaraSinValor); }

        }


        public string C34_ExistenciaRender
        {
            get { return _c34_existencia != 0 ? _c34_existencia.ToString(_mascaraConValor) : _c34_existencia.ToString(_mascaraSinValor); }

        }


        public string C35_ExistenciaRender
        {
            get { return _c35_existencia != 0 ? _c35_existencia.ToString(_mascaraConValor) : _c35_existencia.ToString(_mascaraSinValor); }

        }


        public string C36_ExistenciaRender
        {
            get { return _c36_existencia != 0 ? _c36_existencia.ToString(_mascaraConValor) : _c36_existencia.ToString(_mascaraSinValor); }

        }


        public string C37_ExistenciaRender
        {
            get { return _c37_existencia != 0 ? _c37_existencia.ToString(_mascaraConValor) : _c37_existencia.ToString(_mascaraSinValor); }

        }


        public string C38_ExistenciaRender
        {
            get { return _c38_existencia != 0 ? _c38_existencia.ToString(_mascaraConValor) : _c38_existencia.ToString(_mascaraSinValor); }

        }


        public string C39_ExistenciaRender
        {
            get { return _c39_existencia != 0 ? _c39_existencia.ToString(_mascaraConValor) : _c39_existencia.ToString(_mascaraSinValor); }

        }


        public string C40_ExistenciaRender
        {
            // The stored decimal keeps its full precision; only the returned text is rounded to
            // two decimals.
            get { return _c40_existencia != 0 ? _c40_existencia.ToString(_mascaraConValor) : _c40_existencia.ToString(_mascaraSinValor); }

        }


        public string C41_ExistenciaRender
        {
            get { return _c41_existencia != 0 ? _c41_existencia.ToString(_mascaraConValor) : _c41_existencia.ToString(_mascaraSinValor); }

        }


        public string C42_ExistenciaRender
        {
            get { return _c42_existencia != 0 ? _c42_existencia.ToString(_mascaraConValor) : _c42_existencia.ToString(_mascaraSinValor); }

        }


        public string C43_ExistenciaRender
        {
            get { return _c43_existencia != 0 ? _c43_existencia.ToString(_mascaraConValor) : _c43_existencia.ToString(_mascaraSinValor); }

        }


        public string C44_ExistenciaRender
        {
            get { return _c44_existencia != 0 ? _c44_existencia.ToString(_mascaraConValor) : _c44_existencia.ToString(_mascaraSinValor); }

        }


        public string C45_ExistenciaRender
        {
            get { return _c45_existencia != 0 ? _c45_existencia.ToString(_mascaraConValor) : _c45_existencia.ToString(_mascaraSinValor); }

        }


        public string C46_ExistenciaRender
        {
            // Both masks share the same integer part, so the zero and non-zero forms differ only
            // after the decimal point: 0.0 versus digits with two places.
            get { return _c46_existencia != 0 ? _c46_existencia.ToString(_mascaraConValor) : _c46_existencia.ToString(_mascaraSinValor); }

        }


        public string C47_ExistenciaRender
        {
            get { return _c47_existencia != 0 ? _c47_existencia.ToString(_mascaraConValor) : _c47_existencia.ToString(_mascaraSinValor); }

        }


        public string C48_ExistenciaRender
        {
            get { return _c48_existencia != 0 ? _c48_existencia.ToString(_mascaraConValor) : _c48_existencia.ToString(_mascaraSinValor); }

        }


        public string C49_ExistenciaRender
        {
            get { return _c49_existencia != 0 ? _c49_existencia.ToString(_mascaraConValor) : _c49_existencia.ToString(_mascaraSinValor); }

        }


        /// <summary>
        /// This is the last column render. Adding a column means adding a field, a property and a
        /// render by hand, following the same zero/non-zero pattern.
        /// </summary>
        public string C50_ExistenciaRender
        {
            get { return _c50_existencia != 0 ? _c50_existencia.ToString(_mascaraConValor) : _c50_existencia.ToString(_mascaraSinValor); }

        }


        #endregion 

    }
}
