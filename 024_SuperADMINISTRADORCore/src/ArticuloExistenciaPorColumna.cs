/*
 * Holds one row of a stock listing: an article's company, inventory account, line, category and
 * supplier values, fifty numbered existence slots, a total, cost, amount at cost, weight, unit
 * name and a list of header names. Every member is a plain stored value except the Render
 * properties, which turn a decimal into display text on each read with the pattern #,###,##0.00.
 * No member derives one stored value from another, so the total, the amount at cost and the weight
 * hold only what the code that fills the row assigns.
 */
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// A new instance has every number at zero and every string, and the header list, null until a
    /// setter is called; there is no base class and no serialization attribute here.
    /// </summary>
    public class ArticuloExistenciaPorColumna
    {
        /// <summary>
        /// The row id is a 64-bit long while every other numeric key in the row is a 32-bit int;
        /// new long() yields 0, so a row whose id was never set reads as 0.
        /// </summary>
        long _id = new long();
        /// <summary>
        /// The company values come as two ints and a name string stored side by side; nothing links
        /// them, so code that changes one must set the other two itself.
        /// </summary>
        int _idEmpresa = new int();
        int _idEmpresaClave = new int();
        string _idEmpresaNombre;
        /// <summary>
        /// The inventory account uses the same int, int and name layout as the company values, with
        /// the same lack of any link between the three.
        /// </summary>
        int _idCuentaInventario = new int();
        int _idCuentaInventarioClave = new int();
        string _idCuentaInventarioNombre;
        /// <summary>
        /// LineaClave is an int, but LineaImpresion and LineaImpresionNombre are strings, so the
        /// line carries one numeric value and three text values that are set independently.
        /// </summary>
        int _lineaClave = new int();
        string _lineaNombre;
        string _lineaImpresion;
        string _lineaImpresionNombre;
        /// <summary>
        /// The category and supplier values follow the same pair layout: an int that starts at 0
        /// and a name that starts null.
        /// </summary>
        int _categoriaClave = new int();
        string _categoriaNombre;
        int _proveedorClave = new int();
        string _proveedorNombre;
        /// <summary>
        /// _articulo is an int while _articuloClave is a string, unlike every other Clave field
        /// here, so comparing or sorting rows by ArticuloClave is textual: "10" comes before "9".
        /// </summary>
        int _articulo = new int();
        string _articuloClave;
        string _articuloNombre;
        /// <summary>
        /// Starts null, like every string field here; a consumer that calls string methods on it
        /// must allow for a row where it was never assigned.
        /// </summary>
        string _codigoEspecialProveedor;
        /// <summary>
        /// Fifty independent decimal slots, each its own field rather than an element of an array,
        /// so nothing can loop over them; each starts at 0m, not null.
        /// </summary>
        decimal _c1_existencia = new decimal();
        decimal _c2_existencia = new decimal();
        decimal _c3_existencia = new decimal();
        decimal _c4_existencia = new decimal();
        decimal _c5_existencia = new decimal();
        decimal _c6_existencia = new decimal();
        decimal _c7_existencia = new decimal();
        decimal _c8_existencia = new decimal();
        decimal _c9_existencia = new decimal();
        decimal _c10_existencia = new decimal();
        decimal _c11_existencia = new decimal();
        decimal _c12_existencia = new decimal();
        decimal _c13_existencia = new decimal();
        decimal _c14_existencia = new decimal();
        decimal _c15_existencia = new decimal();
        decimal _c16_existencia = new decimal();
        decimal _c17_existencia = new decimal();
        decimal _c18_existencia = new decimal();
        decimal _c19_existencia = new decimal();
        decimal _c20_existencia = new decimal();
        decimal _c21_existencia = new decimal();
        decimal _c22_existencia = new decimal();
        decimal _c23_existencia = new decimal();
        decimal _c24_existencia = new decimal();
        decimal _c25_existencia = new decimal();
        decimal _c26_existencia = new decimal();
        decimal _c27_existencia = new decimal();
        decimal _c28_existencia = new decimal();
        decimal _c29_existencia = new decimal();
        decimal _c30_existencia = new decimal();
        decimal _c31_existencia = new decimal();
        decimal _c32_existencia = new decimal();
        decimal _c33_existencia = new decimal();
        decimal _c34_existencia = new decimal();
        decimal _c35_existencia = new decimal();
        decimal _c36_existencia = new decimal();
        decimal _c37_existencia = new decimal();
        decimal _c38_existencia = new decimal();
        decimal _c39_existencia = new decimal();
        decimal _c40_existencia = new decimal();
        decimal _c41_existencia = new decimal();
        decimal _c42_existencia = new decimal();
        decimal _c43_existencia = new decimal();
        decimal _c44_existencia = new decimal();
        decimal _c45_existencia = new decimal();
        decimal _c46_existencia = new decimal();
        decimal _c47_existencia = new decimal();
        decimal _c48_existencia = new decimal();
        decimal _c49_existencia = new decimal();
        decimal _c50_existencia = new decimal();
        /// <summary>
        /// Stored, not computed: if slots 1 to 3 are set to 2, 3 and 5 and TotalExistencia is never
        /// assigned, it stays 0, not 10.
        /// </summary>
        decimal _totalExistencia = new decimal();
        /// <summary>
        /// Unit cost as a decimal; decimal keeps values such as 12.10 exact, which binary floating
        /// point would not.
        /// </summary>
        decimal _costo = new decimal();
        /// <summary>
        /// Also stored rather than derived: a Costo of 12.50 and a TotalExistencia of 4 leave this
        /// at 0 unless the caller assigns 50 itself.
        /// </summary>
        decimal _importeACosto = new decimal();
        /// <summary>
        /// Null until assigned, because the constructor creates no list; reading
        /// NombreEncabezado.Count on a fresh row throws a NullReferenceException.
        /// </summary>
        List<string> _nombreEncabezado;
        string _unidadMedidaNombre;
        /// <summary>
        /// Weight value, 0 by default, formatted for display by PesoEnKilosRender.
        /// </summary>
        decimal _pesoEnKilos = new decimal();
        /// <summary>
        /// These four strings are written only inside the matching Render getters, so each holds
        /// the text from the most recent read of that getter, and null before the first read.
        /// </summary>
        string _pesoEnKilosRender;
        string _totalExistenciaRender;
        string _costoRender;
        string _importeACostoRender;

        /// <summary>
        /// Does nothing itself; all state comes from the field initialisers, so a caller builds a
        /// row by creating it and then calling setters.
        /// </summary>
        public ArticuloExistenciaPorColumna()
        {

        }

        /// <summary>
        /// From here on each property is a plain get/set pair with no validation, range check or
        /// change notification, so any value, including negatives and null strings, is stored as
        /// given.
        /// </summary>
        public long Id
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
        /// Setting IdEmpresa leaves IdEmpresaClave and IdEmpresaNombre as they were.
        /// </summary>
        public int IdEmpresa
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

        public int IdEmpresaClave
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

        /// <summary>
        /// A null name is accepted and returned unchanged; no empty-string default is applied.
        /// </summary>
        public string IdEmpresaNombre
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

        public int IdCuentaInventario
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

        public int IdCuentaInventarioClave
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

        public string IdCuentaInventarioNombre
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

        public int LineaClave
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

        public string LineaNombre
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
        /// LineaImpresion and LineaImpresionNombre are separate strings; assigning one never fills
        /// the other.
        /// </summary>
        public string LineaImpresion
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

        public string LineaImpresionNombre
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

        public int CategoriaClave
        {
            get
            {
                return _categoriaClave;
            }

            set
            {
                _categoriaClave = value;
            }
        }

        public string CategoriaNombre
        {
            get
            {
                return _categoriaNombre;
            }

            set
            {
                _categoriaNombre = value;
            }
        }

        public int ProveedorClave
        {
            get
            {
                return _proveedorClave;
            }

            set
            {
                _proveedorClave = value;
            }
        }

        public string ProveedorNombre
        {
            get
            {
                return _proveedorNombre;
            }

            set
            {
                _proveedorNombre = value;
            }
        }

        /// <summary>
        /// Numeric article value; it and the text ArticuloClave are set independently, so a row may
        /// carry one without the other.
        /// </summary>
        public int Articulo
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

        public string ArticuloClave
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

        public string ArticuloNombre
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

        public string CodigoEspecialProveedor
        {
            get
            {
                return _codigoEspecialProveedor;
            }

            set
            {
                _codigoEspecialProveedor = value;
            }
        }

        /// <summary>
        /// First numbered slot; each C*_Existencia property reads and writes only its own field, so
        /// setting one slot never changes another slot or TotalExistencia.
        /// </summary>
        public decimal C1_Existencia
        {
            get
            {
                return _c1_existencia;
            }

            set
            {
                _c1_existencia = value;
            }
        }

        public decimal C2_Existencia
        {
            get
            {
                return _c2_existencia;
            }

            set
            {
                _c2_existencia = value;
            }
        }

        public decimal C3_Existencia
        {
            get
            {
                return _c3_existencia;
            }

            set
            {
                _c3_existencia = value;
            }
        }

        public decimal C4_Existencia
        {
            get
            {
                return _c4_existencia;
            }

            set
            {
                _c4_existencia = value;
            }
        }

        public decimal C5_Existencia
        {
            get
            {
                return _c5_existencia;
            }

            set
            {
                _c5_existencia = value;
            }
        }

        public decimal C6_Existencia
        {
            get
            {
                return _c6_existencia;
            }

            set
            {
                _c6_existencia = value;
            }
        }

        public decimal C7_Existencia
        {
            get
            {
                return _c7_existencia;
            }

            set
            {
                _c7_existencia = value;
            }
        }

        public decimal C8_Existencia
        {
            get
            {
                return _c8_existencia;
            }

            set
            {
                _c8_existencia = value;
            }
        }

        public decimal C9_Existencia
        {
            get
            {
                return _c9_existencia;
            }

            set
            {
                _c9_existencia = value;
            }
        }

        /// <summary>
        /// Slot 10 is declared right after slot 9, but if the names C1_Existencia to C50_Existencia
        /// are ever sorted as text, C10 lands before C2.
        /// </summary>
        public decimal C10_Existencia
        {
            get
            {
                return _c10_existencia;
            }

            set
            {
                _c10_existencia = value;
            }
        }

        public decimal C11_Existencia
        {
            get
            {
                return _c11_existencia;
            }

            set
            {
                _c11_existencia = value;
            }
        }

        public decimal C12_Existencia
        {
            get
            {
                return _c12_existencia;
            }

            set
            {
                _c12_existencia = value;
            }
        }

        public decimal C13_Existencia
        {
            get
            {
                return _c13_existencia;
            }

            set
            {
                _c13_existencia = value;
            }
        }

        public decimal C14_Existencia
        {
            get
            {
                return _c14_existencia;
            }

            set
            {
                _c14_existencia = value;
            }
        }

        public decimal C15_Existencia
        {
            get
            {
                return _c15_existencia;
            }

            set
            {
                _c15_existencia = value;
            }
        }

        public decimal C16_Existencia
        {
            get
            {
                return _c16_existencia;
            }

            set
            {
                _c16_existencia = value;
            }
        }

        public decimal C17_Existencia
        {
            get
            {
                return _c17_existencia;
            }

            set
            {
                _c17_existencia = value;
            }
        }

        public decimal C18_Existencia
        {
            get
            {
                return _c18_existencia;
            }

            set
            {
                _c18_existencia = value;
            }
        }

        public decimal C19_Existencia
        {
            get
            {
                return _c19_existencia;
            }

            set
            {
                _c19_existencia = value;
            }
        }

        public decimal C20_Existencia
        {
            get
            {
                return _c20_existencia;
            }

            set
            {
                _c20_existencia = value;
            }
        }

        public decimal C21_Existencia
        {
            get
            {
                return _c21_existencia;
            }

            set
            {
                _c21_existencia = value;
            }
        }

        public decimal C22_Existencia
        {
            get
            {
                return _c22_existencia;
            }

            set
            {
                _c22_existencia = value;
            }
        }

        public decimal C23_Existencia
        {
            get
            {
                return _c23_existencia;
            }

            set
            {
                _c23_existencia = value;
            }
        }

        public decimal C24_Existencia
        {
            get
            {
                return _c24_existencia;
            }

            set
            {
                _c24_existencia = value;
            }
        }

        public decimal C25_Existencia
        {
            get
            {
                return _c25_existencia;
            }

            set
            {
                _c25_existencia = value;
            }
        }

        public decimal C26_Existencia
        {
            get
            {
                return _c26_existencia;
            }

            set
            {
                _c26_existencia = value;
            }
        }

        public decimal C27_Existencia
        {
            get
            {
                return _c27_existencia;
            }

            set
            {
                _c27_existencia = value;
            }
        }

        public decimal C28_Existencia
        {
            get
            {
                return _c28_existencia;
            }

            set
            {
                _c28_existencia = value;
            }
        }

        public decimal C29_Existencia
        {
            get
            {
                return _c29_existencia;
            }

            set
            {
                _c29_existencia = value;
            }
        }

        public decimal C30_Existencia
        {
            get
            {
                return _c30_existencia;
            }

            set
            {
                _c30_existencia = value;
            }
        }

        public decimal C31_Existencia
        {
            get
            {
                return _c31_existencia;
            }

            set
            {
                _c31_existencia = value;
            }
        }

        public decimal C32_Existencia
        {
            get
            {
                return _c32_existencia;
            }

            set
            {
                _c32_existencia = value;
            }
        }

        public decimal C33_Existencia
        {
            get
            {
                return _c33_existencia;
            }

            set
            {
                _c33_existencia = value;
            }
        }

        public decimal C34_Existencia
        {
            get
            {
                return _c34_existencia;
            }

            set
            {
                _c34_existencia = value;
            }
        }

        public decimal C35_Existencia
        {
            get
            {
                return _c35_existencia;
            }

            set
            {
                _c35_existencia = value;
            }
        }

        public decimal C36_Existencia
        {
            get
            {
                return _c36_existencia;
            }

            set
            {
                _c36_existencia = value;
            }
        }

        public decimal C37_Existencia
        {
            get
            {
                return _c37_existencia;
            }

            set
            {
                _c37_existencia = value;
            }
        }

        public decimal C38_Existencia
        {
            get
            {
                return _c38_existencia;
            }

            set
            {
                _c38_existencia = value;
            }
        }

        public decimal C39_Existencia
        {
            get
            {
                return _c39_existencia;
            }

            set
            {
                _c39_existencia = value;
            }
        }

        public decimal C40_Existencia
        {
            get
            {
                return _c40_existencia;
            }

            set
            {
                _c40_existencia = value;
            }
        }

        public decimal C41_Existencia
        {
            get
            {
                return _c41_existencia;
            }

            set
            {
                _c41_existencia = value;
            }
        }

        public decimal C42_Existencia
        {
            get
            {
                return _c42_existencia;
            }

            set
            {
                _c42_existencia = value;
            }
        }

        public decimal C43_Existencia
        {
            get
            {
                return _c43_existencia;
            }

            set
            {
                _c43_existencia = value;
            }
        }

        public decimal C44_Existencia
        {
            get
            {
                return _c44_existencia;
            }

            set
            {
                _c44_existencia = value;
            }
        }

        public decimal C45_Existencia
        {
            get
            {
                return _c45_existencia;
            }

            set
            {
                _c45_existencia = value;
            }
        }

        public decimal C46_Existencia
        {
            get
            {
                return _c46_existencia;
            }

            set
            {
                _c46_existencia = value;
            }
        }

        public decimal C47_Existencia
        {
            get
            {
                return _c47_existencia;
            }

            set
            {
                _c47_existencia = value;
            }
        }

        public decimal C48_Existencia
        {
            get
            {
                return _c48_existencia;
            }

            set
            {
                _c48_existencia = value;
            }
        }

        public decimal C49_Existencia
        {
            get
            {
                return _c49_existencia;
            }

            set
            {
                _c49_existencia = value;
            }
        }

        /// <summary>
        /// Last of the fifty slots; a further slot would need its own field, property and Render
        /// property, because no collection or loop covers them.
        /// </summary>
        public decimal C50_Existencia
        {
            get
            {
                return _c50_existencia;
            }

            set
            {
                _c50_existencia = value;
            }
        }

        /// <summary>
        /// Setter only stores the value; it is not checked against the sum of the fifty slots, so
        /// the two may disagree.
        /// </summary>
        public decimal TotalExistencia
        {
            get
            {
                return _totalExistencia;
            }

            set
            {
                _totalExistencia = value;
            }
        }

        /// <summary>
        /// Setting Costo does not recompute ImporteACosto or CostoRender's backing field; the
        /// render text follows on its next read.
        /// </summary>
        public decimal Costo
        {
            get
            {
                return _costo;
            }

            set
            {
                _costo = value;
            }
        }

        public decimal ImporteACosto
        {
            get
            {
                return _importeACosto;
            }

            set
            {
                _importeACosto = value;
            }
        }

        /// <summary>
        /// Stores and returns the list reference itself, so changes made to the list by whoever
        /// else holds it show through this property; assigning null is accepted.
        /// </summary>
        public List<string> NombreEncabezado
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

        public string UnidadMedidaNombre
        {
            get
            {
                return _unidadMedidaNombre;
            }

            set
            {
                _unidadMedidaNombre = value;
            }
        }

        /// <summary>
        /// Weight is stored as given with full decimal precision; only PesoEnKilosRender rounds it.
        /// </summary>
        public decimal PesoEnKilos
        {
            get
            {
                return _pesoEnKilos;
            }

            set
            {
                _pesoEnKilos = value;
            }
        }

        /// <summary>
        /// Read-only display text for PesoEnKilos, with no setter. The custom format groups
        /// thousands, keeps at least one integer digit and exactly two decimals, so 1234.5 gives
        /// 1,234.50 and 0 gives 0.00, using the current culture's separators.
        /// </summary>
        public string PesoEnKilosRender
        {
            get
            {
                // Formats again on every read and also writes the text into _pesoEnKilosRender;
                // integer digits beyond the seven in the pattern still print, so 123456789 gives
                // 123,456,789.00.
                return _pesoEnKilosRender = _pesoEnKilos.ToString("#,###,##0.00");
            }
        }

        /// <summary>
        /// Display form of the stored total, not of a sum of the slots; a negative total keeps its
        /// sign, so -42.456 shows as -42.46.
        /// </summary>
        public string TotalExistenciaRender
        {
            get
            {
                // The stored decimal is not changed; only the returned text is rounded to two
                // places.
                return _totalExistenciaRender = _totalExistencia.ToString("#,###,##0.00");
            }
        }

        /// <summary>
        /// Cost shown with two decimals, so 3.999 is displayed as 4.00 while Costo itself still
        /// holds 3.999.
        /// </summary>
        public string CostoRender
        {
            get
            {
                return _costoRender = _costo.ToString("#,###,##0.00");
            }
        }

        /// <summary>
        /// Display text for the stored ImporteACosto; it reflects whatever was assigned, not Costo
        /// times TotalExistencia.
        /// </summary>
        public string ImporteACostoRender
        {
            get
            {
                return _importeACostoRender = _importeACosto.ToString("#,###,##0.00");
            }
        }

        /// <summary>
        /// The fifty slot renders keep no backing field; each read formats the slot's current value
        /// afresh with the same #,###,##0.00 pattern.
        /// </summary>
        public string C1_ExistenciaRender
        {
            get
            {
                // A small non-zero quantity such as 0.004 displays as 0.00, so a slot can look
                // empty while holding stock.
                return _c1_existencia.ToString("#,###,##0.00");
            }
        }

        public string C2_ExistenciaRender
        {
            get
            {
                return _c2_existencia.ToString("#,###,##0.00");
            }
        }

        public string C3_ExistenciaRender
        {
            get
            {
                return _c3_existencia.ToString("#,###,##0.00");
            }
        }

        public string C4_ExistenciaRender
        {
            get
            {
                return _c4_existencia.ToString("#,###,##0.00");
            }
        }

        public string C5_ExistenciaRender
        {
            get
            {
                return _c5_existencia.ToString("#,###,##0.00");
            }
        }

        public string C6_ExistenciaRender
        {
            get
            {
                return _c6_existencia.ToString("#,###,##0.00");
            }
        }

        public string C7_ExistenciaRender
        {
            get
            {
                return _c7_existencia.ToString("#,###,##0.00");
            }
        }

        public string C8_ExistenciaRender
        {
            get
            {
                return _c8_existencia.ToString("#,###,##0.00");
            }
        }

        public string C9_ExistenciaRender
        {
            get
            {
                return _c9_existencia.ToString("#,###,##0.00");
            }
        }

        public string C10_ExistenciaRender
        {
            get
            {
                return _c10_existencia.ToString("#,###,##0.00");
            }
        }

        public string C11_ExistenciaRender
        {
            get
            {
                return _c11_existencia.ToString("#,###,##0.00");
            }
        }

        public string C12_ExistenciaRender
        {
            get
            {
                return _c12_existencia.ToString("#,###,##0.00");
            }
        }

        public string C13_ExistenciaRender
        {
            get
            {
                return _c13_existencia.ToString("#,###,##0.00");
            }
        }

        public string C14_ExistenciaRender
        {
            get
            {
                return _c14_existencia.ToString("#,###,##0.00");
            }
        }

        public string C15_ExistenciaRender
        {
            get
            {
                return _c15_existencia.ToString("#,###,##0.00");
            }
        }

        public string C16_ExistenciaRender
        {
            get
            {
                return _c16_existencia.ToString("#,###,##0.00");
            }
        }

        public string C17_ExistenciaRender
        {
            get
            {
                return _c17_existencia.ToString("#,###,##0.00");
            }
        }

        public string C18_ExistenciaRender
        {
            get
            {
                return _c18_existencia.ToString("#,###,##0.00");
            }
        }

        public string C19_ExistenciaRender
        {
            get
            {
                return _c19_existencia.ToString("#,###,##0.00");
            }
        }

        /// <summary>
        /// Large values keep their grouping: 1500000 in slot 20 shows as 1,500,000.00.
        /// </summary>
        public string C20_ExistenciaRender
        {
            get
            {
                return _c20_existencia.ToString("#,###,##0.00");
            }
        }

        public string C21_ExistenciaRender
        {
            get
            {
                return _c21_existencia.ToString("#,###,##0.00");
            }
        }

        public string C22_ExistenciaRender
        {
            get
            {
                return _c22_existencia.ToString("#,###,##0.00");
            }
        }

        public string C23_ExistenciaRender
        {
            get
            {
                return _c23_existencia.ToString("#,###,##0.00");
            }
        }

        public string C24_ExistenciaRender
        {
            get
            {
                return _c24_existencia.ToString("#,###,##0.00");
            }
        }

        public string C25_ExistenciaRender
        {
            get
            {
                return _c25_existencia.ToString("#,###,##0.00");
            }
        }

        public string C26_ExistenciaRender
        {
            get
            {
                return _c26_existencia.ToString("#,###,##0.00");
            }
        }

        public string C27_ExistenciaRender
        {
            get
            {
                return _c27_existencia.ToString("#,###,##0.00");
            }
        }

        public string C28_ExistenciaRender
        {
            get
            {
                return _c28_existencia.ToString("#,###,##0.00");
            }
        }

        public string C29_ExistenciaRender
        {
            get
            {
                return _c29_existencia.ToString("#,###,##0.00");
            }
        }

        public string C30_ExistenciaRender
        {
            get
            {
                return _c30_existencia.ToString("#,###,##0.00");
            }
        }

        public string C31_ExistenciaRender
        {
            get
            {
                return _c31_existencia.ToString("#,###,##0.00");
            }
        }

        public string C32_ExistenciaRender
        {
            get
            {
                return _c32_existencia.ToString("#,###,##0.00");
            }
        }

        public string C33_ExistenciaRender
        {
            get
            {
                return _c33_existencia.ToString("#,###,##0.00");
            }
        }

        public string C34_ExistenciaRender
        {
            get
            {
                return _c34_existencia.ToString("#,###,##0.00");
            }
        }

        public string C35_ExistenciaRender
        {
            get
            {
                return _c35_existencia.ToString("#,###,##0.00");
            }
        }

        public string C36_ExistenciaRender
        {
            get
            {
                return _c36_existencia.ToString("#,###,##0.00");
            }
        }

        public string C37_ExistenciaRender
        {
            get
            {
                return _c37_existencia.ToString("#,###,##0.00");
            }
        }

        public string C38_ExistenciaRender
        {
            get
            {
                return _c38_existencia.ToString("#,###,##0.00");
            }
        }

        public string C39_ExistenciaRender
        {
            get
            {
                return _c39_existencia.ToString("#,###,##0.00");
            }
        }

        public string C40_ExistenciaRender
        {
            get
            {
                return _c40_existencia.ToString("#,###,##0.00");
            }
        }

        public string C41_ExistenciaRender
        {
            get
            {
                return _c41_existencia.ToString("#,###,##0.00");
            }
        }

        public string C42_ExistenciaRender
        {
            get
            {
                return _c42_existencia.ToString("#,###,##0.00");
            }
        }

        public string C43_ExistenciaRender
        {
            get
            {
                return _c43_existencia.ToString("#,###,##0.00");
            }
        }

        public string C44_ExistenciaRender
        {
            get
            {
                return _c44_existencia.ToString("#,###,##0.00");
            }
        }

        public string C45_ExistenciaRender
        {
            get
            {
                return _c45_existencia.ToString("#,###,##0.00");
            }
        }

        public string C46_ExistenciaRender
        {
            get
            {
                return _c46_existencia.ToString("#,###,##0.00");
            }
        }

        public string C47_ExistenciaRender
        {
            get
            {
                return _c47_existencia.ToString("#,###,##0.00");
            }
        }

        public string C48_ExistenciaRender
        {
            get
            {
                return _c48_existencia.ToString("#,###,##0.00");
            }
        }

        public string C49_ExistenciaRender
        {
            get
            {
                return _c49_existencia.ToString("#,###,##0.00");
            }
        }

        /// <summary>
        /// Last render property; like the others it has no setter, so binding code can read this
        /// text but cannot write back through it.
        /// </summary>
        public string C50_ExistenciaRender
        {
            get
            {
                return _c50_existencia.ToString("#,###,##0.00");
            }
        }
    }
}
