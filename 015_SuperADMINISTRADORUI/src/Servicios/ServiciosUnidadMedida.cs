/*
 * Builds and opens a generic catalog window for units of measure, where records can be added,
 * removed, changed, viewed and printed. The catalog's entity types and grid columns are fixed
 * here, and the caller only supplies the title suffix, the data command and the width. The caller
 * gets the control back already shown.
 */
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;

namespace SuperADMINISTRADOR.UI.Servicios
{
    /// <summary>
    /// Stateless helper, so each call builds a new catalog window.
    /// </summary>
    public static class ServiciosUnidadMedida
    {
        /// <summary>
        /// The titulo text is appended to every label, the window title, the key label, the totals
        /// label and the report title. So with titulo "Compras" the key label reads "Unidad de
        /// Medida Compras". The width defaults to 700 when omitted.
        /// </summary>
        public static ctrlCatalogoGenerico MostrarCatalogo(string titulo, ComboText cmd, double width = 700)
        {
            // The catalog sorts by Clave and maps rows to UnidadMedida and ListaUnidadMedida. The
            // grid has seven columns. Clave and Nombre are marked unique. Clave, Nombre,
            // Abreviacion and Decimales are required, each with its own message. Tipo and SAT are
            // combo editors bound to the Id of the related entity through PropiedadMapeo, and each
            // has its own render name.
            var catalogo = new ctrlCatalogoGenerico(cmd)
                        {
                            Titulo = "Unidad de Medida " + titulo + "  (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                            CampoOrdenar = "Clave",
                            Width = width,
                            EtiquetaClave = "Unidad de Medida " + titulo,
                            EtiquetaTotales = "Unidades de Medida " + titulo,
                            TituloReporte = "Unidad de Medida " + titulo,
                            TipoEntidad = typeof(Core.UnidadMedida),
                            TipoEntidadLista = typeof(Core.ListaUnidadMedida),
                            Columnas = new ListaColumnaGrid
                                           {
                                               new ColumnaGrid{ Unico = true, TipoEditor = enumTipoEditor.Caja, Encabezado = "Clave", EsObligatorio = true, TextoObligatorio = "Debe de indicar la clave.", Longitud = 3, Alineacion = System.Windows.TextAlignment.Right, Width = 70, TipoDato = enumTipoDato.AlfaNumerico, PropiedadMapeo = "Clave", TextoAyuda = "Indique la Clave de la unidad de medida,(Numérico 3 dígitos)" },
                                               new ColumnaGrid{ Unico = true, TipoEditor = enumTipoEditor.Caja, Encabezado = "Nombre", EsObligatorio = true, TextoObligatorio = "Debe de indicar el nombre.", Longitud = 100, TipoDato=enumTipoDato.Alfanumerico , Width = 120, PropiedadMapeo = "Nombre", TextoAyuda = "Nombre de la unidad de medida, (Alfanúmerico 30 caracteres)"},
                                               new ColumnaGrid{ Unico = false, TipoEditor = enumTipoEditor.Caja, Encabezado = "Abrevación", EsObligatorio = true, TextoObligatorio = "Debe de indicar la abreviación.", Longitud = 20, TipoDato=enumTipoDato.Alfanumerico , Width = 100, PropiedadMapeo = "Abreviacion", TextoAyuda = "Nombre abreviado de la unidad de medida, (Alfanúmerico 20 caracteres)"},
                                               new ColumnaGrid{ Unico = false, TipoEditor = enumTipoEditor.Caja, Encabezado = "Decimales", EsObligatorio = true, TextoObligatorio = "Debe de indicar los decimales.", Longitud = 2, Alineacion = System.Windows.TextAlignment.Right, TipoDato=enumTipoDato.Numerico , Width = 70, PropiedadMapeo = "Decimales", TextoAyuda = "Número de decimales a manejar en las cantidades de la unidad de medida, (Númerico 1 dígito)"},
                                               new ColumnaGrid{ Unico = false, TipoEditor = enumTipoEditor.ComboText, Entidad = "TipoUnidadMedida",  Encabezado = "Tipo", Longitud = 100, TipoDato=enumTipoDato.Alfanumerico , Width = 120, PropiedadMapeo = "Tipo.Id", Render = "TipoRender" },
                                               new ColumnaGrid{ Unico = false, TipoEditor = enumTipoEditor.ComboText, Entidad = "c_ClaveUnidad", Encabezado = "SAT",  Longitud = 100, TipoDato=enumTipoDato.Alfanumerico , Width = 120, PropiedadMapeo = "UnidadMedidaSAT.Id", Render = "UnidadMedidaSATRender", WidthLista=350  },
                                               new ColumnaGrid{ Unico = false, TipoEditor = enumTipoEditor.Caja, Encabezado = "Observaciones", EsObligatorio = false, TextoObligatorio = "De de indicar las observaciones.", Longitud = 200, TipoDato=enumTipoDato.Alfanumerico , Width = 100, PropiedadMapeo = "Observaciones", TextoAyuda = "Observaciones a la unidad de medida, (Alfanúmerico 200 caracteres)" }
                                           }
                        };
            // Show is called before the control is returned, so the caller gets a window that is
            // already on screen.
            catalogo.Show();
            // Returning the control lets the caller keep a reference to the open catalog.
            return catalogo;
        }
    }
}
