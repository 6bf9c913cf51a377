/*
 * Prints unit production runs as one detail block per run, each with a nested subreport for that
 * run's components. The outer report keeps its own row counter, _renglon. It resets the counter
 * when data initializes, advances it on each detail Format, and uses it to pick the matching
 * ProduccionUnitaria from DataSource. The component report is a plain table with a header and a
 * footer that sums the amounts. Both classes build their controls with the static Campo helper.
 */
using System;
using System.Collections.Generic;
using DataDynamics.ActiveReports;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The order of a unit production run (key OrdenProduccionUnitaria, Produccion/GenerarImpresiondeOrdendeProduccionUnitaria):
    /// for each run of the list, its folio, date, production order, the article to make and its quantity, and the
    /// components it takes, each with its quantity per unit, the total for the run, its unit cost and amount (the action
    /// fills the totals), with the run's total amount.
    /// </summary>
    public class rptOrdenProduccionUnitaria : ActiveReport
    {
        /// <summary>
        /// CanGrow lets the block stretch when the subreport, placed at 0.8 inches, runs past its
        /// 0.25-inch slot.
        /// </summary>
        private readonly Detail detail = new Detail { Name = "detail", Height = 1.1F, CanGrow = true };
        private readonly SubReport subComponentes = new SubReport { Name = "subComponentes", Left = 0F, Top = 0.8F, Width = 7.5F, Height = 0.25F };
        /// <summary>
        /// Index of the run whose block is being formatted. It matches the printed row only while
        /// Format fires once per row, in list order.
        /// </summary>
        private int _renglon;

        public rptOrdenProduccionUnitaria()
        {
            detail.Controls.AddRange(new ARControl[] {
                Campo("lblFolio", "Folio:", null, 0F, 0F, 0.6F), Campo("txtFolio", null, "Folio", 0.6F, 0F, 0.8F),
                Campo("lblFecha", "Fecha:", null, 1.6F, 0F, 0.6F), Campo("txtFecha", null, "Fecha", 2.2F, 0F, 1F, "dd/MM/yyyy"),
                Campo("lblOrden", "Orden de Producción:", null, 3.5F, 0F, 1.5F), Campo("txtSerieOrden", null, "SerieOrdendeProduccion", 5F, 0F, 0.6F),
                Campo("txtFolioOrden", null, "FolioOrdendeProduccion", 5.6F, 0F, 0.9F),
                Campo("lblArticulo", "Producto:", null, 0F, 0.25F, 0.8F), Campo("txtClave", null, "ArticuloServicio.Clave", 0.8F, 0.25F, 1.2F),
                Campo("txtNombre", null, "ArticuloServicio.Nombre", 2F, 0.25F, 3F),
                Campo("lblCantidad", "Cantidad:", null, 5.1F, 0.25F, 0.8F), Campo("txtCantidad", null, "Cantidad", 5.9F, 0.25F, 1.2F, "#,##0.00####"),
                Campo("lblComponentes", "Componentes", null, 0F, 0.55F, 2F),
                subComponentes });
            detail.Format += detail_Format;
            // The reset lets a second run of the same instance start from the first production run
            // again, not past the end of the list.
            DataInitialize += (s, e) => _renglon = 0;
            PrintWidth = 7.5F;
            Sections.Add(detail);
        }

        /// <summary>The components of the run being printed, the subreport's rows.</summary>
        private void detail_Format(object sender, EventArgs e)
        {
            // Only an IList<ProduccionUnitaria> source is indexed. Any other source, or an index
            // past the end, gives a null run, which prints an empty component table.
            var ordenes = DataSource as IList<ProduccionUnitaria>;
            var orden = ordenes != null && _renglon < ordenes.Count ? ordenes[_renglon] : null;
            _renglon++;
            // A new subreport per block keeps one run's components from carrying into the next. A
            // null ComponentesDetalle becomes an empty list.
            subComponentes.Report = new rptOrdenProduccionUnitariaComponentes { DataSource = orden == null || orden.ComponentesDetalle == null ? new List<ProduccionUnitariaArticulosComponentes>() : orden.ComponentesDetalle };
        }

        /// <summary>
        /// A label passes texto with a null campo; a bound box passes campo with a null texto.
        /// Every control is 0.2 inches high.
        /// </summary>
        internal static TextBox Campo(string nombre, string texto, string campo, float izquierda, float arriba, float ancho, string formato = null)
        {
            return new TextBox { Name = nombre, Text = texto, DataField = campo, Left = izquierda, Top = arriba, Width = ancho, Height = 0.2F, OutputFormat = formato };
        }
    }

    /// <summary>The components of a unit production run, as rptOrdenProduccionUnitaria prints them.</summary>
    public class rptOrdenProduccionUnitariaComponentes : ActiveReport
    {
        public rptOrdenProduccionUnitariaComponentes()
        {
            var encabezado = new ReportHeader { Name = "encabezado", Height = 0.25F };
            encabezado.Controls.AddRange(new ARControl[] {
                rptOrdenProduccionUnitaria.Campo("lblClave", "Clave", null, 0F, 0F, 1F), rptOrdenProduccionUnitaria.Campo("lblNombre", "Nombre", null, 1F, 0F, 2.5F),
                rptOrdenProduccionUnitaria.Campo("lblCantidad", "Cant. Unidad", null, 3.5F, 0F, 1F), rptOrdenProduccionUnitaria.Campo("lblTotal", "Cant. Total", null, 4.5F, 0F, 1F),
                rptOrdenProduccionUnitaria.Campo("lblCosto", "Costo Unit.", null, 5.5F, 0F, 1F), rptOrdenProduccionUnitaria.Campo("lblImporte", "Importe", null, 6.5F, 0F, 1F) });
            var detalle = new Detail { Name = "detalle", Height = 0.2F };
            detalle.Controls.AddRange(new ARControl[] {
                rptOrdenProduccionUnitaria.Campo("txtClave", null, "Articulo.Clave", 0F, 0F, 1F), rptOrdenProduccionUnitaria.Campo("txtNombre", null, "Articulo.Nombre", 1F, 0F, 2.5F),
                rptOrdenProduccionUnitaria.Campo("txtCantidad", null, "Cantidad", 3.5F, 0F, 1F, "#,##0.00####"),
                rptOrdenProduccionUnitaria.Campo("txtTotal", null, "TotalCantidad", 4.5F, 0F, 1F, "#,##0.00####"),
                rptOrdenProduccionUnitaria.Campo("txtCosto", null, "CostoUnitario", 5.5F, 0F, 1F, "#,##0.00"),
                rptOrdenProduccionUnitaria.Campo("txtImporte", null, "ImporteTotal", 6.5F, 0F, 1F, "#,##0.00") });
            var pie = new ReportFooter { Name = "pie", Height = 0.25F };
            // Binds the same ImporteTotal as the detail's txtImporte but sums it over all the
            // subreport's rows, so amounts of 10.00 and 5.50 print 15.50 beside Total:.
            var total = rptOrdenProduccionUnitaria.Campo("txtTotalImporte", null, "ImporteTotal", 6.5F, 0F, 1F, "#,##0.00");
            total.SummaryType = SummaryType.GrandTotal;
            total.SummaryFunc = SummaryFunc.Sum;
            pie.Controls.AddRange(new ARControl[] { rptOrdenProduccionUnitaria.Campo("lblTotalImporte", "Total:", null, 5.5F, 0F, 1F), total });
            PrintWidth = 7.5F;
            Sections.Add(encabezado);
            Sections.Add(detalle);
            Sections.Add(pie);
        }
    }
}
