/*
 * Builds a one-section, letter-size report entirely in code. The constructor lays down one block
 * per module in the detail band: a bold title, then rows that each hold a text box and an amount
 * box. Each block is stored with a test on TableroPanelInformacion. At ReportStart the first item
 * of the data source is run through each test. Visible blocks are stacked top to bottom in the
 * order they were added, with a blank row between them. Hidden blocks take no space, and the
 * detail band is sized to the height of the stack.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DataDynamics.ActiveReports;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The CRM's general information board printed (or mailed as PDF) by Reportes/Visualizador after Crm/EnviarTableroCorreo
    /// (015 CRM/PopupEnviarPanelCorreo): Entidad "TableroInformacionGeneral", one TableroPanelInformacion as the screen
    /// filled it. One block per module the screen chose (VerVentas, VerCXC, VerGastos, VerProduccion): each figure with
    /// the text the panel shows beside it.
    /// </summary>
    public class rptTableroInformacionGeneral : ActiveReport
    {
        /// <summary>
        /// Height of every row and the unit of vertical spacing. A block with n rows moves the next
        /// block down by n + 2 rows: its title, its rows and one blank row.
        /// </summary>
        const float Renglon = 0.18F;
        /// <summary>
        /// The only section of the report. Bloque adds controls to it and reads its control count
        /// to build names, so it must exist before the first Bloque call.
        /// </summary>
        readonly Detail detail;
        /// <summary>
        /// Holds one entry per Bloque call, in call order. Each entry pairs the visibility test
        /// with the block's controls in the order they were added: the title label, then a text box
        /// and an amount box for each row. ReportStart walks this list to place them.
        /// </summary>
        readonly List<KeyValuePair<Func<TableroPanelInformacion, bool>, List<ARControl>>> bloques = new List<KeyValuePair<Func<TableroPanelInformacion, bool>, List<ARControl>>>();

        public rptTableroInformacionGeneral()
        {
            // Created before the Bloque calls below, because they add their controls to it.
            this.detail = new Detail { Name = "detail", ColumnSpacing = 0F };
            // Each row string is "text field|amount field"; the blocks print in the order of these
            // four calls.
            Bloque("VENTAS", t => t.VerVentas,
                "Ventas.Periodo1VentasMensual|Ventas.Importe1VentasMensual", "Ventas.Periodo2VentasMensual|Ventas.Importe2VentasMensual",
                "Ventas.Periodo3VentasMensual|Ventas.Importe3VentasMensual", "Ventas.Texto1MetaVentasMensual|Ventas.Importe1MetaVentasMensual",
                "Ventas.Texto2MetaVentasMensual|Ventas.Importe2MetaVentasMensual", "Ventas.Anio1|Ventas.ImporteAnio1", "Ventas.Anio2|Ventas.ImporteAnio2",
                "Ventas.TextoMeta1|Ventas.PresupuestoAnio1", "Ventas.TextoMeta2|Ventas.PresupuestoAnio2");
            // A text field that starts with '=' is an ActiveReports expression; here it joins a
            // fixed age-range caption with the matching percentage.
            Bloque("CUENTAS POR COBRAR", t => t.VerCXC,
                "Cartera.TextoTituloCartera|Cartera.TotalCartera", "=\"1 a 30 días \" + Cartera.Porcentaje30|Cartera.Importe30",
                "=\"31 a 60 días \" + Cartera.Porcentaje60|Cartera.Importe60", "=\"61 a 90 días \" + Cartera.Porcentaje90|Cartera.Importe90",
                "=\"Más de 90 días \" + Cartera.Porcentaje999|Cartera.Importe999",
                "Cartera.Texto1CobranzaMensual|Cartera.Importe1CobranzaMensual", "Cartera.Texto2CobranzaMensual|Cartera.Importe2CobranzaMensual",
                "Cartera.Texto3CobranzaMensual|Cartera.Importe3CobranzaMensual", "Cartera.Texto4CobranzaMensual|Cartera.Importe4CobranzaMensual",
                "Cartera.Texto1CobranzaAnual|Cartera.Importe1CobranzaAnual", "Cartera.Texto2CobranzaAnual|Cartera.Importe2CobranzaAnual",
                "Cartera.Texto3CobranzaAnual|Cartera.Importe3CobranzaAnual");
            Bloque("GASTOS", t => t.VerGastos,
                "Gastos.Mes1GastosSucursal|Gastos.Importe1GastosSucursal", "Gastos.Mes2GastosSucursal|Gastos.Importe2GastosSucursal",
                "Gastos.Texto1PresupuestoGastosSucursal|Gastos.Importe1PresupuestoGastosSucursal", "Gastos.Texto2PronosticoGastosSucursal|Gastos.Importe2PronosticoGastosSucursal",
                "Gastos.Mes1GastosCombustible|Gastos.Importe1GastosCombustible", "Gastos.Mes2GastosCombustible|Gastos.Importe2GastosCombustible",
                "Gastos.Texto1PresupuestoGastosCombustible|Gastos.Importe1PresupuestoGastosCombustible", "Gastos.Texto2PresupuestoGastosCombustible|Gastos.Importe2PresupuestoGastosCombustible");
            Bloque("PRODUCCIÓN", t => t.VerProduccion,
                "Produccion.Texto1ProduccioMensual|Produccion.Importe1ProduccionMensual", "Produccion.Texto2ProduccionMensual|Produccion.Importe2ProduccionMensual",
                "Produccion.Texto1MetaProduccionMensual|Produccion.Importe1MetaProduccionMensual", "Produccion.Texto2MetaProduccionMensual|Produccion.Importe2PronosticoProduccionMensual",
                "Produccion.Texto1ProduccionAnual|Produccion.Importe1ProduccionAnual", "Produccion.Texto2ProduccionAnual|Produccion.Importe2ProduccionAnual",
                "Produccion.Texto1MetaProduccionAnual|Produccion.Importe1MetaProduccionAnual", "Produccion.Texto2PronosticoProduccionAnual|Produccion.Importe2PronosticoProduccionAnual");
            // Positions depend on the data, so layout waits for ReportStart, which fires before
            // any section is formatted.
            this.ReportStart += new EventHandler(this.rptTableroInformacionGeneral_ReportStart);
            this.MasterReport = false;
            // Letter paper in inches. The amount column ends at 5.5, inside the 8.06 print width.
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.06F;
            this.Sections.Add(this.detail);
        }

        /// <summary>A module's block: its title, then one row per "text field|amount field".</summary>
        void Bloque(string titulo, Func<TableroPanelInformacion, bool> visible, params string[] filas)
        {
            // The controls are collected here first, so the block keeps the title-then-row order
            // that ReportStart relies on.
            var controles = new List<ARControl>();
            // The name uses the block's index: "lbl0" for VENTAS, "lbl1" for CUENTAS POR COBRAR,
            // and so on.
            controles.Add(new Label { Name = "lbl" + bloques.Count, Text = titulo, Left = 0.02F, Width = 4F, Height = Renglon, Style = "font-family: Arial; font-size: 9pt; font-weight: bold; text-decoration: underline" });
            foreach (string fila in filas)
            {
                // A row string without '|' leaves campos with one element, and the amount box
                // below then throws IndexOutOfRangeException.
                string[] campos = fila.Split('|');
                // The name joins two counts as text. In the first block's first row, 0 controls in
                // detail and 1 in the list give "txtTexto01". ReportStart only checks the
                // "txtTexto" prefix to tell where a row begins.
                controles.Add(new TextBox { Name = "txtTexto" + detail.Controls.Count + controles.Count, DataField = campos[0], Left = 0.2F, Width = 3.8F, Height = Renglon, Style = "font-family: Arial; font-size: 8pt" });
                // Shares its row with the text box just added. It is right-aligned with two
                // decimals, so 1234.5 prints as "1,234.50".
                controles.Add(new TextBox { Name = "txtImporte" + detail.Controls.Count + controles.Count, DataField = campos[1], Left = 4.1F, Width = 1.4F, Height = Renglon, OutputFormat = "#,##0.00", Style = "font-family: Arial; font-size: 8pt; text-align: right" });
            }
            // Added only after the loop, so detail.Controls.Count keeps its value from before the
            // block for every name inside it.
            foreach (var c in controles)
                detail.Controls.Add(c);
            bloques.Add(new KeyValuePair<Func<TableroPanelInformacion, bool>, List<ARControl>>(visible, controles));
        }

        /// <summary>Shows the blocks of the modules chosen, one under the other.</summary>
        void rptTableroInformacionGeneral_ReportStart(object sender, EventArgs e)
        {
            // DataSource must be an IList assigned before the report runs; any other value leaves
            // tablero null.
            var lista = this.DataSource as IList;
            // Only the first item counts. An empty list, or a first item of another type, hides
            // every block.
            var tablero = lista != null && lista.Count > 0 ? lista[0] as TableroPanelInformacion : null;
            float top = 0F;
            foreach (var bloque in bloques)
            {
                bool ver = tablero != null && bloque.Key(tablero);
                // fila is the top of the current row; the title sits at the block's starting
                // offset.
                float fila = top;
                for (int i = 0; i < bloque.Value.Count; i++)
                {
                    ARControl c = bloque.Value[i];
                    c.Visible = ver;
                    // Each text box starts a new row, and the amount box after it keeps the same
                    // Top. The title sits at top, row 1 at top + 0.18, row 2 at top + 0.36.
                    if (i > 0 && c is TextBox && ((TextBox)c).Name.StartsWith("txtTexto"))
                        fila += Renglon;
                    c.Top = fila;
                }
                // A hidden block leaves top where it was, so the next visible block prints in its
                // place. Example: VENTAS has 9 rows; starting at 0, it moves top to 9 × 0.18 +
                // 0.36 = 1.98.
                if (ver)
                    top = fila + Renglon * 2;
            }
            // When no block is visible, top stays 0 and the band keeps one row's height.
            this.detail.Height = Math.Max(top, Renglon);
        }
    }
}
