/*
 * Defines the shared Clave/Nombre column set for generic catalogs, and a grid close handler that
 * renumbers payment-concept rows by their current position and then rebinds them to the grid.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls.Reportes;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Servicios
{
    public static partial class ServiciosCatalogoGenerico
    {
        /// <summary>
        /// Columnas ClaveNombre para catalogos genericos (que solo cuentan con la clave y nombre de la entidad).
        /// </summary>
        /// <returns>ListaColumnaGrid</returns>
        public static ListaColumnaGrid ObtenerColumnasClaveNombreCatGen()
        {
            ListaColumnaGrid columnasCatalogo = new ListaColumnaGrid();

            // The returned list holds exactly two columns: a unique, required Clave of up to 3
            // characters, and a required Nombre of up to 100 characters shown 350 wide.
            ListaColumnaGrid columnas = new ListaColumnaGrid
            {
                new ColumnaGrid
                {
                    PropiedadMapeo = "Clave",
                    TipoDato = enumTipoDato.TipoString,
                    Encabezado = "Clave",
                    Unico = true,
                    TipoEditor = enumTipoEditor.Texto,
                    EsObligatorio = true,
                    TextoObligatorio = "Debe de indicar la Clave.",
                    Longitud = 3
                },
                new ColumnaGrid
                {
                    Encabezado = "Nombre",
                    TipoEditor = enumTipoEditor.Texto,
                    EsObligatorio = true,
                    Longitud = 100,
                    TextoObligatorio = "Debe de indicar el nombre.",
                    Width = 350,
                    TipoDato = enumTipoDato.TipoNombre,
                    PropiedadMapeo = "Nombre"
                }
            };

            return columnas;
        }

        /// <summary>
        /// The sender must be the ctrlGrid that raised the event, because the cast below fails for
        /// any other type.
        /// </summary>
        private static void Cat_Cerrar(object sender, EventArgs e)
        {
            ctrlGrid sa = (ctrlGrid)sender;

            ListaConceptoPagoXml conceptosPagoXml = sa.ObtenerListaDatos();

            int orden = 1;

            // Orden is overwritten with the row's 1-based position, so three rows get 1, 2 and 3
            // whatever values they held before.
            foreach (ConceptoPagoXml item in conceptosPagoXml)
            {
                item.Orden = orden;
                orden++;
            }


            // Because Orden was just assigned in list order, sorting by it gives the rows back in
            // the same sequence they already had.
            var sortedList =
                                (
                                from P in conceptosPagoXml.ToList()
                                orderby P.Orden
                                select P
                                ).ToList();

            // The same list object is emptied and refilled rather than replaced, and is then
            // handed back to the grid as its data source.
            conceptosPagoXml.Clear();

            foreach (var ii in sortedList)
            {
                conceptosPagoXml.Add(ii);
            }

            sa.FuenteDatos = conceptosPagoXml;

        }
    }
}
