/*
 * Holds one row of values for an entradas y salidas listing whose quantities are spread over
 * twenty numbered columns. Each row carries id, clave and nombre values for empresa, sucursal,
 * cuenta de inventario, categoría and concepto, plus línea and artículo data. It also holds an
 * opening balance, the twenty column quantities, a closing balance, entry and exit totals, a cost
 * amount, an average cost and a list of header names. The class only stores these values and
 * computes none of them from the others. Read-only Render properties turn the balances and each
 * column into display text, blanking zero values.
 */
using System;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.UI.Core
{
    public class EntradasySalidasConSaldosEnColumna
    {
        #region Propiedades
        /// <summary>
        /// Id is the only Int64 field, and every other id in the row is Int32.
        /// </summary>
        private Int64 _id;

        /// <summary>
        /// Empresa, sucursal, cuenta de inventario, categoría and concepto each come as an Int32
        /// id, an Int32 clave and a String nombre, and each of the three is set separately. Nothing
        /// checks that the three agree.
        /// </summary>
        private Int32 _idEmpresa;
        private Int32 _idEmpresaClave;
        private String _idEmpresaNombre;

        private Int32 _idSucursal;
        private Int32 _idSucursalClave;
        private String _idSucursalNombre;

        private Int32 _idCuentaInventario;
        private Int32 _idCuentaInventarioClave;
        private String _idCuentaInventarioNombre;

        private Int32 _idCategoria;
        private Int32 _idCategoriaClave;
        private String _idCategoriaNombre;


        private Int32 _idConceptoES;
        private Int32 _idConceptoESClave;
        private String _idConceptoESNombre;

        /// <summary>
        /// Línea has no id field, only a clave, a nombre and two impresion strings.
        /// </summary>
        private Int32 _lineaClave;
        private String _lineaNombre;
        private String _lineaImpresion;
        private String _lineaImpresionNombre;

        /// <summary>
        /// _articulo is an Int32 while the artículo clave is a String, unlike the Int32 claves of
        /// the groups above.
        /// </summary>
        private Int32 _articulo;
        private String _articuloClave;
        private String _articuloNombre;

        /// <summary>
        /// Every decimal field starts at 0, which the Render properties show as an empty string, so
        /// an unassigned column displays blank.
        /// </summary>
        private decimal _saldoAnterior;

        /// <summary>
        /// There are twenty fixed quantity columns, C1 to C20. A row that uses fewer leaves the
        /// rest at 0.
        /// </summary>
        private decimal _c1_Cantidad;
        private decimal _c2_Cantidad;
        private decimal _c3_Cantidad;
        private decimal _c4_Cantidad;
        private decimal _c5_Cantidad;
        private decimal _c6_Cantidad;
        private decimal _c7_Cantidad;
        private decimal _c8_Cantidad;
        private decimal _c9_Cantidad;
        private decimal _c10_Cantidad;
        private decimal _c11_Cantidad;
        private decimal _c12_Cantidad;
        private decimal _c13_Cantidad;
        private decimal _c14_Cantidad;
        private decimal _c15_Cantidad;
        private decimal _c16_Cantidad;
        private decimal _c17_Cantidad;
        private decimal _c18_Cantidad;
        private decimal _c19_Cantidad;
        private decimal _c20_Cantidad;
        /// <summary>
        /// The closing balance and the entry and exit totals are independent fields. Nothing here
        /// adds SaldoAnterior and the columns into them.
        /// </summary>
        private decimal _saldoActual;
        private decimal _totalEntradas;
        private decimal _totalSalidas;
        private decimal _importeCostoActual;
        private decimal _CostoPromedio;
        /// <summary>
        /// Null until assigned. The class never reads it or checks its count against the twenty
        /// columns.
        /// </summary>
        private List<String> _nombreEncabezado;
        #endregion

        #region Accesores

        /// <summary>
        /// The accessors in this region read and write their fields with no checks. The class does
        /// not derive from PropertyChange, so nothing is notified when a value changes.
        /// </summary>
        public Int64 Id
        {
            get
            {
                return _id;
            }

            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// IdEmpresa is an Int32 while Id is Int64, and a value assigned here is kept as is with no
        /// range check.
        /// </summary>
        public Int32 IdEmpresa
        {
            get
            {
                return _idEmpresa;
            }

            set
            {
                _idEmpresa = value;
            }
        }

        public Int32 IdEmpresaClave
        {
            get
            {
                return _idEmpresaClave;
            }

            set
            {
                _idEmpresaClave = value;
            }
        }

        public String IdEmpresaNombre
        {
            get
            {
                return _idEmpresaNombre;
            }

            set
            {
                _idEmpresaNombre = value;
            }
        }

        /// <summary>
        /// Sucursal values are stored without reference to the empresa values, so a row can hold
        /// any combination of the two.
        /// </summary>
        public Int32 IdSucursal
        {
            get
            {
                return _idSucursal;
            }

            set
            {
                _idSucursal = value;
            }
        }

        public Int32 IdSucursalClave
        {
            get
            {
                return _idSucursalClave;
            }

            set
            {
                _idSucursalClave = value;
            }
        }

        public String IdSucursalNombre
        {
            get
            {
                return _idSucursalNombre;
            }

            set
            {
                _idSucursalNombre = value;
            }
        }

        public Int32 IdCuentaInventario
        {
            get
            {
                return _idCuentaInventario;
            }

            set
            {
                _idCuentaInventario = value;
            }
        }

        public Int32 IdCuentaInventarioClave
        {
            get
            {
                return _idCuentaInventarioClave;
            }

            set
            {
                _idCuentaInventarioClave = value;
            }
        }

        public String IdCuentaInventarioNombre
        {
            get
            {
                return _idCuentaInventarioNombre;
            }

            set
            {
                _idCuentaInventarioNombre = value;
            }
        }

        /// <summary>
        /// IdCategoria is stored with no lookup. IdCategoriaClave and IdCategoriaNombre are set on
        /// their own and are not refreshed when the id changes.
        /// </summary>
        public Int32 IdCategoria
        {
            get
            {
                return _idCategoria;
            }

            set
            {
                _idCategoria = value;
            }
        }

        public Int32 IdCategoriaClave
        {
            get
            {
                return _idCategoriaClave;
            }

            set
            {
                _idCategoriaClave = value;
            }
        }

        public String IdCategoriaNombre
        {
            get
            {
                return _idCategoriaNombre;
            }

            set
            {
                _idCategoriaNombre = value;
            }
        }

        public Int32 IdConceptoES
        {
            get
            {
                return _idConceptoES;
            }

            set
            {
                _idConceptoES = value;
            }
        }

        public Int32 IdConceptoESClave
        {
            get
            {
                return _idConceptoESClave;
            }

            set
            {
                _idConceptoESClave = value;
            }
        }

        public String IdConceptoESNombre
        {
            get
            {
                return _idConceptoESNombre;
            }

            set
            {
                _idConceptoESNombre = value;
            }
        }

        public Int32 LineaClave
        {
            get
            {
                return _lineaClave;
            }

            set
            {
                _lineaClave = value;
            }
        }

        public String LineaNombre
        {
            get
            {
                return _lineaNombre;
            }

            set
            {
                _lineaNombre = value;
            }
        }

        /// <summary>
        /// LineaImpresion and LineaImpresionNombre are free strings, and no code here links them to
        /// LineaClave or LineaNombre.
        /// </summary>
        public String LineaImpresion
        {
            get
            {
                return _lineaImpresion;
            }

            set
            {
                _lineaImpresion = value;
            }
        }

        public String LineaImpresionNombre
        {
            get
            {
                return _lineaImpresionNombre;
            }

            set
            {
                _lineaImpresionNombre = value;
            }
        }

        /// <summary>
        /// Articulo takes an Int32 with no lookup, so ArticuloClave and ArticuloNombre must be set
        /// separately to match it.
        /// </summary>
        public Int32 Articulo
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

        public String ArticuloClave
        {
            get
            {
                return _articuloClave;
            }

            set
            {
                _articuloClave = value;
            }
        }

        /// <summary>
        /// ArticuloNombre is stored as given. Null is allowed, and nothing here replaces it with an
        /// empty string.
        /// </summary>
        public String ArticuloNombre
        {
            get
            {
                return _articuloNombre;
            }

            set
            {
                _articuloNombre = value;
            }
        }

        /// <summary>
        /// SaldoAnterior may be negative or fractional because the setter accepts any decimal.
        /// SaldoAnteriorRender blanks it only when it is exactly 0.
        /// </summary>
        public decimal SaldoAnterior
        {
            get
            {
                return _saldoAnterior;
            }

            set
            {
                _saldoAnterior = value;
            }
        }

        /// <summary>
        /// C1_Cantidad through C20_Cantidad share this shape: any decimal, including a negative
        /// one, is stored and returned unchanged.
        /// </summary>
        public decimal C1_Cantidad
        {
            get
            {
                return _c1_Cantidad;
            }

            set
            {
                _c1_Cantidad = value;
            }
        }

        public decimal C2_Cantidad
        {
            get
            {
                return _c2_Cantidad;
            }

            set
            {
                _c2_Cantidad = value;
            }
        }

        public decimal C3_Cantidad
        {
            get
            {
                return _c3_Cantidad;
            }

            set
            {
                _c3_Cantidad = value;
            }
        }

        public decimal C4_Cantidad
        {
            get
            {
                return _c4_Cantidad;
            }

            set
            {
                _c4_Cantidad = value;
            }
        }

        public decimal C5_Cantidad
        {
            get
            {
                return _c5_Cantidad;
            }

            set
            {
                _c5_Cantidad = value;
            }
        }

        public decimal C6_Cantidad
        {
            get
            {
                return _c6_Cantidad;
            }

            set
            {
                _c6_Cantidad = value;
            }
        }

        public decimal C7_Cantidad
        {
            get
            {
                return _c7_Cantidad;
            }

            set
            {
                _c7_Cantidad = value;
            }
        }

        public decimal C8_Cantidad
        {
            get
            {
                return _c8_Cantidad;
            }

            set
            {
                _c8_Cantidad = value;
            }
        }

        public decimal C9_Cantidad
        {
            get
            {
                return _c9_Cantidad;
            }

            set
            {
                _c9_Cantidad = value;
            }
        }

        /// <summary>
        /// C10_Cantidad onward follow the same pattern. The column numbers are fixed in the member
        /// names, so a twenty-first column would need new members rather than a new list entry.
        /// </summary>
        public decimal C10_Cantidad
        {
            get
            {
                return _c10_Cantidad;
            }

            set
            {
                _c10_Cantidad = value;
            }
        }

        public decimal C11_Cantidad
        {
            get
            {
                return _c11_Cantidad;
            }

            set
            {
                _c11_Cantidad = value;
            }
        }

        public decimal C12_Cantidad
        {
            get
            {
                return _c12_Cantidad;
            }

            set
            {
                _c12_Cantidad = value;
            }
        }

        public decimal C13_Cantidad
        {
            get
            {
                return _c13_Cantidad;
            }

            set
            {
                _c13_Cantidad = value;
            }
        }

        public decimal C14_Cantidad
        {
            get
            {
                return _c14_Cantidad;
            }

            set
            {
                _c14_Cantidad = value;
            }
        }

        public decimal C15_Cantidad
        {
            get
            {
                return _c15_Cantidad;
            }

            set
            {
                _c15_Cantidad = value;
            }
        }

        public decimal C16_Cantidad
        {
            get
            {
                return _c16_Cantidad;
            }

            set
            {
                _c16_Cantidad = value;
            }
        }

        public decimal C17_Cantidad
        {
            get
            {
                return _c17_Cantidad;
            }

            set
            {
                _c17_Cantidad = value;
            }
        }

        public decimal C18_Cantidad
        {
            get
            {
                return _c18_Cantidad;
            }

            set
            {
                _c18_Cantidad = value;
            }
        }

        public decimal C19_Cantidad
        {
            get
            {
                return _c19_Cantidad;
            }

            set
            {
                _c19_Cantidad = value;
            }
        }

        /// <summary>
        /// C20_Cantidad is the last column. The columns are not kept in a collection, so code that
        /// loops over them must name each property.
        /// </summary>
        public decimal C20_Cantidad
        {
            get
            {
                return _c20_Cantidad;
            }

            set
            {
                _c20_Cantidad = value;
            }
        }

        /// <summary>
        /// SaldoActual is whatever the caller stores. It is not checked against SaldoAnterior plus
        /// TotalEntradas minus TotalSalidas.
        /// </summary>
        public decimal SaldoActual
        {
            get
            {
                return _saldoActual;
            }

            set
            {
                _saldoActual = value;
            }
        }

        public decimal TotalEntradas
        {
            get
            {
                return _totalEntradas;
            }

            set
            {
                _totalEntradas = value;
            }
        }

        public decimal TotalSalidas
        {
            get
            {
                return _totalSalidas;
            }

            set
            {
                _totalSalidas = value;
            }
        }

        /// <summary>
        /// ImporteCostoActual and CostoPromedio are independent values, and neither is derived from
        /// SaldoActual here.
        /// </summary>
        public decimal ImporteCostoActual
        {
            get
            {
                return _importeCostoActual;
            }

            set
            {
                _importeCostoActual = value;
            }
        }

        public decimal CostoPromedio
        {
            get
            {
                return _CostoPromedio;
            }

            set
            {
                _CostoPromedio = value;
            }
        }

        /// <summary>
        /// The getter returns the very List instance that was assigned to the field, so changes
        /// made through either reference are seen through both.
        /// </summary>
        public List<String> NombreEncabezado
        {
            get
            {
                return _nombreEncabezado;
            }

            set
            {
                _nombreEncabezado = value;
            }
        }
        #endregion


        #region Accesores Renderizables

        /// <summary>
        /// Render properties are read-only and blank any value that is exactly 0. Other values use
        /// up to four decimals with grouped thousands and no forced digits, so 1234.5 shows as
        /// 1,234.5, 100 as 100, and 0.25 as .25 with no leading zero.
        /// </summary>
        public String SaldoAnteriorRender
        {
            get
            {
                return _saldoAnterior == 0 ? "" : _saldoAnterior.ToString("#,###,###.####");
            }
        }

        /// <summary>
        /// The closing balance is shown the same way as the opening one, so 1234567.891234 rounds
        /// to 1,234,567.8912.
        /// </summary>
        public String SaldoActualRender
        {
            get
            {
                return _saldoActual == 0 ? "" : _saldoActual.ToString("#,###,###.####");
            }
        }

        /// <summary>
        /// Negative quantities keep their sign, so -3 shows as -3 and -0.5 as -.5.
        /// </summary>
        public String C1_CantidadRender
        {
            get
            {
                return _c1_Cantidad == 0 ? "" : _c1_Cantidad.ToString("#,###,###.####");
            }
        }

        /// <summary>
        /// Trailing fractional zeros are dropped, so 12.30 shows as 12.3 and 7.0000 as 7.
        /// </summary>
        public String C2_CantidadRender
        {
            get
            {
                return _c2_Cantidad == 0 ? "" : _c2_Cantidad.ToString("#,###,###.####");
            }
        }

        /// <summary>
        /// Grouping continues past the commas written in the pattern, so 9876543210 shows as
        /// 9,876,543,210.
        /// </summary>
        public String C3_CantidadRender
        {
            get
            {
                return _c3_Cantidad == 0 ? "" : _c3_Cantidad.ToString("#,###,###.####");
            }
        }

        /// <summary>
        /// Separators come from the current culture. In a culture that uses a period for groups and
        /// a comma for decimals, 1234.5 shows as 1.234,5.
        /// </summary>
        public String C4_CantidadRender
        {
            get
            {
                return _c4_Cantidad == 0 ? "" : _c4_Cantidad.ToString("#,###,###.####");
            }
        }

        /// <summary>
        /// Digits past the fourth decimal are rounded away, so 2.12346 shows as 2.1235.
        /// </summary>
        public String C5_CantidadRender
        {
            get
            {
                return _c5_Cantidad == 0 ? "" : _c5_Cantidad.ToString("#,###,###.####");
            }
        }

        public String C6_CantidadRender
        {
            get
            {
                return _c6_Cantidad == 0 ? "" : _c6_Cantidad.ToString("#,###,###.####");
            }
        }

        /// <summary>
        /// A column set to 0 and a column never set look the same, since both are empty.
        /// </summary>
        public String C7_CantidadRender
        {
            get
            {
                return _c7_Cantidad == 0 ? "" : _c7_Cantidad.ToString("#,###,###.####");
            }
        }

        public String C8_CantidadRender
        {
            get
            {
                return _c8_Cantidad == 0 ? "" : _c8_Cantidad.ToString("#,###,###.####");
            }
        }

        /// <summary>
        /// A whole value such as 45 shows as 45, with no decimal separator because no fractional
        /// digits remain.
        /// </summary>
        public String C9_CantidadRender
        {
            get
            {
                return _c9_Cantidad == 0 ? "" : _c9_Cantidad.ToString("#,###,###.####");
            }
        }

        /// <summary>
        /// C10_CantidadRender onward apply the same rule, each reading its own field directly
        /// rather than through the matching C_Cantidad property.
        /// </summary>
        public String C10_CantidadRender
        {
            get
            {
                return _c10_Cantidad == 0 ? "" : _c10_Cantidad.ToString("#,###,###.####");
            }
        }

        public String C11_CantidadRender
        {
            get
            {
                return _c11_Cantidad == 0 ? "" : _c11_Cantidad.ToString("#,###,###.####");
            }
        }

        public String C12_CantidadRender
        {
            get
            {
                return _c12_Cantidad == 0 ? "" : _c12_Cantidad.ToString("#,###,###.####");
            }
        }

        /// <summary>
        /// A value of exactly 1000 gets its group separator and shows as 1,000, while 999 shows as
        /// 999.
        /// </summary>
        public String C13_CantidadRender
        {
            get
            {
                return _c13_Cantidad == 0 ? "" : _c13_Cantidad.ToString("#,###,###.####");
            }
        }

        public String C14_CantidadRender
        {
            get
            {
                return _c14_Cantidad == 0 ? "" : _c14_Cantidad.ToString("#,###,###.####");
            }
        }

        /// <summary>
        /// These members have no setter, so assigning to them does not compile. To change what is
        /// shown, set the matching C_Cantidad property.
        /// </summary>
        public String C15_CantidadRender
        {
            get
            {
                return _c15_Cantidad == 0 ? "" : _c15_Cantidad.ToString("#,###,###.####");
            }
        }

        public String C16_CantidadRender
        {
            get
            {
                return _c16_Cantidad == 0 ? "" : _c16_Cantidad.ToString("#,###,###.####");
            }
        }

        public String C17_CantidadRender
        {
            get
            {
                return _c17_Cantidad == 0 ? "" : _c17_Cantidad.ToString("#,###,###.####");
            }
        }

        /// <summary>
        /// Zero is tested before formatting, and a decimal written as 0.0000 or a negative zero
        /// still equals 0, so both show blank.
        /// </summary>
        public String C18_CantidadRender
        {
            get
            {
                return _c18_Cantidad == 0 ? "" : _c18_Cantidad.ToString("#,###,###.####");
            }
        }

        public String C19_CantidadRender
        {
            get
            {
                return _c19_Cantidad == 0 ? "" : _c19_Cantidad.ToString("#,###,###.####");
            }
        }

        /// <summary>
        /// SaldoAnterior, SaldoActual and the twenty columns have Render forms. TotalEntradas,
        /// TotalSalidas, ImporteCostoActual and CostoPromedio have none in this class.
        /// </summary>
        public String C20_CantidadRender
        {
            get
            {
                return _c20_Cantidad == 0 ? "" : _c20_Cantidad.ToString("#,###,###.####");
            }
        }

        #endregion


    }
}
