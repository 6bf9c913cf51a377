namespace SuperADMINISTRADOR.Web.Reports {
    
    /// <summary>
    /// Summary description for rptMovimientosInventario.
    /// </summary>
    partial class rptMovimientosInventario
    {
        private void InitializeComponentPart5() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptMovimientosInventario));
            DataDynamics.ActiveReports.ARControl[] controls;
            this.lblTotalLineasSubLineasCargos.Left = 6.3F;
            this.lblTotalLineasSubLineasCargos.Name = "lblTotalLineasSubLineasCargos";
            this.lblTotalLineasSubLineasCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
                "-set: 1";
            this.lblTotalLineasSubLineasCargos.Text = "Entradas:\r\n";
            this.lblTotalLineasSubLineasCargos.Top = 7.450583E-09F;
            this.lblTotalLineasSubLineasCargos.Width = 0.5930004F;
            controls = new DataDynamics.ActiveReports.ARControl[] {
                        this.lblHeaderCategoria,
                        this.txtHeaderCategoriaNombre,
                        this.txtHeaderCategoriaClave,
                        this.textBox58};
            this.groupHeaderCategoria.Controls.AddRange(controls);
            this.groupHeaderCategoria.Height = 0.13F;
            this.groupHeaderCategoria.Name = "groupHeaderCategoria";
            this.groupHeaderCategoria.Visible = false;
            this.groupHeaderCategoria.Format += new System.EventHandler(this.groupHeaderCategoria_Format);
            this.lblHeaderCategoria.Height = 0.13F;
            this.lblHeaderCategoria.Left = 0F;
            this.lblHeaderCategoria.Name = "lblHeaderCategoria";
            this.lblHeaderCategoria.OutputFormat = resources.GetString("lblHeaderCategoria.OutputFormat");
            this.lblHeaderCategoria.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: inherit; ddo" +
                "-char-set: 1";
            this.lblHeaderCategoria.Text = "Categoria:";
            this.lblHeaderCategoria.Top = 0F;
            this.lblHeaderCategoria.Width = 0.71F;
            this.txtHeaderCategoriaNombre.DataField = "CatNombre";
            this.txtHeaderCategoriaNombre.Height = 0.13F;
            this.txtHeaderCategoriaNombre.Left = 1.115F;
            this.txtHeaderCategoriaNombre.Name = "txtHeaderCategoriaNombre";
            this.txtHeaderCategoriaNombre.OutputFormat = resources.GetString("txtHeaderCategoriaNombre.OutputFormat");
            this.txtHeaderCategoriaNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: inherit; ddo" +
                "-char-set: 1";
            this.txtHeaderCategoriaNombre.Text = "\r\n";
            this.txtHeaderCategoriaNombre.Top = 0F;
            this.txtHeaderCategoriaNombre.Width = 6.318F;
            this.txtHeaderCategoriaClave.DataField = "CatClave";
            this.txtHeaderCategoriaClave.Height = 0.13F;
            this.txtHeaderCategoriaClave.Left = 0.7600001F;
            this.txtHeaderCategoriaClave.Name = "txtHeaderCategoriaClave";
            this.txtHeaderCategoriaClave.OutputFormat = resources.GetString("txtHeaderCategoriaClave.OutputFormat");
            this.txtHeaderCategoriaClave.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
                "-space: inherit; ddo-char-set: 1";
            this.txtHeaderCategoriaClave.Text = "\r\n";
            this.txtHeaderCategoriaClave.Top = 0F;
            this.txtHeaderCategoriaClave.Width = 0.341F;
            this.textBox58.CanGrow = false;
            this.textBox58.DataField = ".";
            this.textBox58.Height = 0.13F;
            this.textBox58.Left = 7.518F;
            this.textBox58.Name = "textBox58";
            this.textBox58.OutputFormat = resources.GetString("textBox58.OutputFormat");
            this.textBox58.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox58.Text = "\r\n.";
            this.textBox58.Top = 0F;
            this.textBox58.Width = 0.09499992F;
            controls = new DataDynamics.ActiveReports.ARControl[] {
                        this.lblTotalCategoria,
                        this.lblTotalCategoriaCargos,
                        this.lblTotalCategoriaAbonos,
                        this.txtTotalCategoriaAbonos,
                        this.txtTotalCategoriaCargos,
                        this.txtTotalCategoriaNumAbonos,
                        this.txtTotalCategoriaNumCargos,
                        this.textBox51,
                        this.textBox52,
                        this.txtTotalCategoriaCantidadEntradas,
                        this.txtTotalCategoriaCantidadSalidas};
            this.groupFooterCategoria.Controls.AddRange(controls);
            this.groupFooterCategoria.Height = 0.25F;
            this.groupFooterCategoria.Name = "groupFooterCategoria";
            this.groupFooterCategoria.Visible = false;
            this.groupFooterCategoria.Format += new System.EventHandler(this.groupFooterCategoria_Format);
            this.lblTotalCategoria.Height = 0.13F;
            this.lblTotalCategoria.HyperLink = null;
            this.lblTotalCategoria.Left = 0F;
            this.lblTotalCategoria.MultiLine = false;
            this.lblTotalCategoria.Name = "lblTotalCategoria";
            this.lblTotalCategoria.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.lblTotalCategoria.Text = "Total Categoria: ";
            this.lblTotalCategoria.Top = 0F;
            this.lblTotalCategoria.Width = 3.169F;
            this.lblTotalCategoriaCargos.Height = 0.13F;
            this.lblTotalCategoriaCargos.Left = 6.3F;
            this.lblTotalCategoriaCargos.Name = "lblTotalCategoriaCargos";
            this.lblTotalCategoriaCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.lblTotalCategoriaCargos.Text = "Entradas:\r\n";
            this.lblTotalCategoriaCargos.Top = 7.450583E-09F;
            this.lblTotalCategoriaCargos.Width = 0.5930004F;
            this.lblTotalCategoriaAbonos.Height = 0.13F;
            this.lblTotalCategoriaAbonos.Left = 6.3F;
            this.lblTotalCategoriaAbonos.Name = "lblTotalCategoriaAbonos";
            this.lblTotalCategoriaAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.lblTotalCategoriaAbonos.Text = "Salidas:\r\n";
            this.lblTotalCategoriaAbonos.Top = 0.11F;
            this.lblTotalCategoriaAbonos.Width = 0.5930004F;
            this.txtTotalCategoriaAbonos.DataField = "ImporteAbono";
            this.txtTotalCategoriaAbonos.Height = 0.13F;
            this.txtTotalCategoriaAbonos.Left = 9.426001F;
            this.txtTotalCategoriaAbonos.Name = "txtTotalCategoriaAbonos";
            this.txtTotalCategoriaAbonos.OutputFormat = resources.GetString("txtTotalCategoriaAbonos.OutputFormat");
            this.txtTotalCategoriaAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtTotalCategoriaAbonos.SummaryGroup = "groupHeaderCategoria";
            this.txtTotalCategoriaAbonos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalCategoriaAbonos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalCategoriaAbonos.Text = null;
            this.txtTotalCategoriaAbonos.Top = 0.11F;
            this.txtTotalCategoriaAbonos.Width = 0.9679993F;
            this.txtTotalCategoriaCargos.DataField = "ImporteCargo";
            this.txtTotalCategoriaCargos.Height = 0.13F;
            this.txtTotalCategoriaCargos.Left = 9.426001F;
            this.txtTotalCategoriaCargos.Name = "txtTotalCategoriaCargos";
            this.txtTotalCategoriaCargos.OutputFormat = resources.GetString("txtTotalCategoriaCargos.OutputFormat");
            this.txtTotalCategoriaCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtTotalCategoriaCargos.SummaryGroup = "groupHeaderCategoria";
            this.txtTotalCategoriaCargos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalCategoriaCargos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalCategoriaCargos.Text = null;
            this.txtTotalCategoriaCargos.Top = 2.235174E-08F;
            this.txtTotalCategoriaCargos.Width = 0.9679993F;
            this.txtTotalCategoriaNumAbonos.Height = 0.13F;
            this.txtTotalCategoriaNumAbonos.Left = 7.03F;
            this.txtTotalCategoriaNumAbonos.Name = "txtTotalCategoriaNumAbonos";
            this.txtTotalCategoriaNumAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtTotalCategoriaNumAbonos.Text = null;
            this.txtTotalCategoriaNumAbonos.Top = 0.11F;
            this.txtTotalCategoriaNumAbonos.Width = 0.5080003F;
            this.txtTotalCategoriaNumCargos.Height = 0.13F;
            this.txtTotalCategoriaNumCargos.Left = 7.03F;
            this.txtTotalCategoriaNumCargos.Name = "txtTotalCategoriaNumCargos";
            this.txtTotalCategoriaNumCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtTotalCategoriaNumCargos.Text = null;
            this.txtTotalCategoriaNumCargos.Top = 2.235174E-08F;
            this.txtTotalCategoriaNumCargos.Width = 0.5080003F;
            this.textBox51.CanGrow = false;
            this.textBox51.DataField = ".";
            this.textBox51.Height = 0.13F;
            this.textBox51.Left = 10.667F;
            this.textBox51.Name = "textBox51";
            this.textBox51.OutputFormat = resources.GetString("textBox51.OutputFormat");
            this.textBox51.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox51.Text = "\r\n.";
            this.textBox51.Top = 7.450583E-09F;
            this.textBox51.Width = 0.09499992F;
            this.textBox52.CanGrow = false;
            this.textBox52.DataField = ".";
            this.textBox52.Height = 0.13F;
            this.textBox52.Left = 10.667F;
            this.textBox52.Name = "textBox52";
            this.textBox52.OutputFormat = resources.GetString("textBox52.OutputFormat");
            this.textBox52.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox52.Text = "\r\n.";
            this.textBox52.Top = 0.11F;
            this.textBox52.Width = 0.09499979F;
            this.txtTotalCategoriaCantidadEntradas.CanGrow = false;
            this.txtTotalCategoriaCantidadEntradas.Height = 0.13F;
            this.txtTotalCategoriaCantidadEntradas.Left = 7.981F;
            this.txtTotalCategoriaCantidadEntradas.Name = "txtTotalCategoriaCantidadEntradas";
            this.txtTotalCategoriaCantidadEntradas.OutputFormat = resources.GetString("txtTotalCategoriaCantidadEntradas.OutputFormat");
            this.txtTotalCategoriaCantidadEntradas.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtTotalCategoriaCantidadEntradas.SummaryGroup = "groupHeaderCategoria";
            this.txtTotalCategoriaCantidadEntradas.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalCategoriaCantidadEntradas.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalCategoriaCantidadEntradas.Text = "\r\n";
            this.txtTotalCategoriaCantidadEntradas.Top = 1.490116E-08F;
            this.txtTotalCategoriaCantidadEntradas.Width = 0.57F;
            this.txtTotalCategoriaCantidadSalidas.CanGrow = false;
            this.txtTotalCategoriaCantidadSalidas.Height = 0.13F;
            this.txtTotalCategoriaCantidadSalidas.Left = 7.981F;
            this.txtTotalCategoriaCantidadSalidas.Name = "txtTotalCategoriaCantidadSalidas";
            this.txtTotalCategoriaCantidadSalidas.OutputFormat = resources.GetString("txtTotalCategoriaCantidadSalidas.OutputFormat");
            this.txtTotalCategoriaCantidadSalidas.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtTotalCategoriaCantidadSalidas.SummaryGroup = "groupHeaderCategoria";
            this.txtTotalCategoriaCantidadSalidas.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalCategoriaCantidadSalidas.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalCategoriaCantidadSalidas.Text = "\r\n";
            this.txtTotalCategoriaCantidadSalidas.Top = 0.11F;
            this.txtTotalCategoriaCantidadSalidas.Width = 0.57F;
            controls = new DataDynamics.ActiveReports.ARControl[] {
                        this.txtHeaderOrigenDestNombre,
                        this.textBox43,
                        this.txtHeaderOrigenDestClave,
                        this.txtNombreActividadOD,
                        this.lblActividadOD,
                        this.txtClaveActividadOD};
            this.groupHeaderOrigenDestino.Controls.AddRange(controls);
            this.groupHeaderOrigenDestino.Height = 0.25F;
            this.groupHeaderOrigenDestino.Name = "groupHeaderOrigenDestino";
            this.groupHeaderOrigenDestino.Visible = false;
            this.txtHeaderOrigenDestNombre.DataField = "odNombre";
            this.txtHeaderOrigenDestNombre.Height = 0.13F;
            this.txtHeaderOrigenDestNombre.Left = 1.115F;
            this.txtHeaderOrigenDestNombre.Name = "txtHeaderOrigenDestNombre";
            this.txtHeaderOrigenDestNombre.OutputFormat = resources.GetString("txtHeaderOrigenDestNombre.OutputFormat");
            this.txtHeaderOrigenDestNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: inherit; dd" +
                "o-char-set: 1";
            this.txtHeaderOrigenDestNombre.Text = "\r\n";
            this.txtHeaderOrigenDestNombre.Top = 0F;
            this.txtHeaderOrigenDestNombre.Width = 2.972001F;
            this.textBox43.Height = 0.13F;
            this.textBox43.Left = 0F;
            this.textBox43.Name = "textBox43";
            this.textBox43.OutputFormat = resources.GetString("textBox43.OutputFormat");
            this.textBox43.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: inherit; dd" +
                "o-char-set: 1";
            this.textBox43.Text = "Origen/Dest:";
            this.textBox43.Top = 0F;
            this.textBox43.Width = 0.71F;
            this.txtHeaderOrigenDestClave.DataField = "odClave";
            this.txtHeaderOrigenDestClave.Height = 0.13F;
            this.txtHeaderOrigenDestClave.Left = 0.7600001F;
            this.txtHeaderOrigenDestClave.Name = "txtHeaderOrigenDestClave";
            this.txtHeaderOrigenDestClave.OutputFormat = resources.GetString("txtHeaderOrigenDestClave.OutputFormat");
            this.txtHeaderOrigenDestClave.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
                "-space: inherit; ddo-char-set: 1";
            this.txtHeaderOrigenDestClave.Text = "\r\n";
            this.txtHeaderOrigenDestClave.Top = 0F;
            this.txtHeaderOrigenDestClave.Width = 0.341F;
            this.txtNombreActividadOD.DataField = "actNombre";
            this.txtNombreActividadOD.Height = 0.13F;
            this.txtNombreActividadOD.Left = 5.297F;
            this.txtNombreActividadOD.Name = "txtNombreActividadOD";
            this.txtNombreActividadOD.OutputFormat = resources.GetString("txtNombreActividadOD.OutputFormat");
            this.txtNombreActividadOD.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: inherit; dd" +
                "o-char-set: 1";
            this.txtNombreActividadOD.Text = "\r\n";
            this.txtNombreActividadOD.Top = 0F;
            this.txtNombreActividadOD.Visible = false;
            this.txtNombreActividadOD.Width = 2.136001F;
            this.lblActividadOD.Height = 0.13F;
            this.lblActividadOD.Left = 4.182F;
            this.lblActividadOD.Name = "lblActividadOD";
            this.lblActividadOD.OutputFormat = resources.GetString("lblActividadOD.OutputFormat");
            this.lblActividadOD.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: inherit; dd" +
                "o-char-set: 1";
            this.lblActividadOD.Text = "Actividad:";
            this.lblActividadOD.Top = 0F;
            this.lblActividadOD.Visible = false;
            this.lblActividadOD.Width = 0.71F;
            this.txtClaveActividadOD.DataField = "actClave";
            this.txtClaveActividadOD.Height = 0.13F;
            this.txtClaveActividadOD.Left = 4.942F;
            this.txtClaveActividadOD.Name = "txtClaveActividadOD";
            this.txtClaveActividadOD.OutputFormat = resources.GetString("txtClaveActividadOD.OutputFormat");
            this.txtClaveActividadOD.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
                "-space: inherit; ddo-char-set: 1";
            this.txtClaveActividadOD.Text = "\r\n";
            this.txtClaveActividadOD.Top = 0F;
            this.txtClaveActividadOD.Visible = false;
            this.txtClaveActividadOD.Width = 0.341F;
            controls = new DataDynamics.ActiveReports.ARControl[] {
                        this.lblTotalOrigenDest,
                        this.textBox45,
                        this.textBox47,
                        this.txtTotalOrigenDestAbonos,
                        this.txtTotalOrigenDestCargos,
                        this.txtTotalOrigenDestNumAbonos,
                        this.txtTotalOrigenDestNumCargos,
                        this.textBox56,
                        this.textBox57,
                        this.txtTotalOrigenDestCantidadEntradas,
                        this.txtTotalOrigenDestCantidadSalidas,
                        this.txtHectareasDestino,
                        this.lblHectareas,
                        this.lblCostoxHectarea,
                        this.txtDestinoCostoPorHectarea};
            this.groupFooterOrigenDestino.Controls.AddRange(controls);
            this.groupFooterOrigenDestino.Height = 0.5083333F;
            this.groupFooterOrigenDestino.Name = "groupFooterOrigenDestino";
            this.groupFooterOrigenDestino.Visible = false;
            this.groupFooterOrigenDestino.Format += new System.EventHandler(this.groupFooterOrigenDestino_Format);
            this.lblTotalOrigenDest.Height = 0.13F;
            this.lblTotalOrigenDest.HyperLink = null;
            this.lblTotalOrigenDest.Left = 0F;
            this.lblTotalOrigenDest.MultiLine = false;
            this.lblTotalOrigenDest.Name = "lblTotalOrigenDest";
            this.lblTotalOrigenDest.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.lblTotalOrigenDest.Text = "Total Origen/Destino: ";
            this.lblTotalOrigenDest.Top = 0F;
            this.lblTotalOrigenDest.Width = 3.169F;
            this.textBox45.Height = 0.13F;
            this.textBox45.Left = 6.3F;
            this.textBox45.Name = "textBox45";
            this.textBox45.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox45.Text = "Entradas:\r\n";
            this.textBox45.Top = 7.450583E-09F;
            this.textBox45.Width = 0.5930004F;
            this.textBox47.Height = 0.13F;
            this.textBox47.Left = 6.3F;
            this.textBox47.Name = "textBox47";
            this.textBox47.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox47.Text = "Salidas:\r\n";
            this.textBox47.Top = 0.11F;
            this.textBox47.Width = 0.5930004F;
            this.txtTotalOrigenDestAbonos.DataField = "ImporteAbono";
            this.txtTotalOrigenDestAbonos.Height = 0.13F;
            this.txtTotalOrigenDestAbonos.Left = 9.426001F;
            this.txtTotalOrigenDestAbonos.Name = "txtTotalOrigenDestAbonos";
            this.txtTotalOrigenDestAbonos.OutputFormat = resources.GetString("txtTotalOrigenDestAbonos.OutputFormat");
            this.txtTotalOrigenDestAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtTotalOrigenDestAbonos.SummaryGroup = "groupHeaderOrigenDestino";
            this.txtTotalOrigenDestAbonos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalOrigenDestAbonos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalOrigenDestAbonos.Text = null;
            this.txtTotalOrigenDestAbonos.Top = 0.11F;
            this.txtTotalOrigenDestAbonos.Width = 0.9679993F;
            this.txtTotalOrigenDestCargos.DataField = "ImporteCargo";
            this.txtTotalOrigenDestCargos.Height = 0.13F;
            this.txtTotalOrigenDestCargos.Left = 9.426001F;
            this.txtTotalOrigenDestCargos.Name = "txtTotalOrigenDestCargos";
            this.txtTotalOrigenDestCargos.OutputFormat = resources.GetString("txtTotalOrigenDestCargos.OutputFormat");
            this.txtTotalOrigenDestCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtTotalOrigenDestCargos.SummaryGroup = "groupHeaderOrigenDestino";
            this.txtTotalOrigenDestCargos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalOrigenDestCargos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalOrigenDestCargos.Text = null;
            this.txtTotalOrigenDestCargos.Top = 2.235174E-08F;
            this.txtTotalOrigenDestCargos.Width = 0.9679993F;
            this.txtTotalOrigenDestNumAbonos.Height = 0.13F;
            this.txtTotalOrigenDestNumAbonos.Left = 7.03F;
            this.txtTotalOrigenDestNumAbonos.Name = "txtTotalOrigenDestNumAbonos";
            this.txtTotalOrigenDestNumAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtTotalOrigenDestNumAbonos.Text = null;
            this.txtTotalOrigenDestNumAbonos.Top = 0.11F;
            this.txtTotalOrigenDestNumAbonos.Width = 0.5080003F;
            this.txtTotalOrigenDestNumCargos.Height = 0.13F;
            this.txtTotalOrigenDestNumCargos.Left = 7.03F;
            this.txtTotalOrigenDestNumCargos.Name = "txtTotalOrigenDestNumCargos";
            this.txtTotalOrigenDestNumCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtTotalOrigenDestNumCargos.Text = null;
            this.txtTotalOrigenDestNumCargos.Top = 2.235174E-08F;
            this.txtTotalOrigenDestNumCargos.Width = 0.5080003F;
            this.textBox56.CanGrow = false;
            this.textBox56.DataField = ".";
            this.textBox56.Height = 0.13F;
            this.textBox56.Left = 10.667F;
            this.textBox56.Name = "textBox56";
            this.textBox56.OutputFormat = resources.GetString("textBox56.OutputFormat");
            this.textBox56.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox56.Text = "\r\n.";
            this.textBox56.Top = 7.450583E-09F;
            this.textBox56.Width = 0.09499992F;
            this.textBox57.CanGrow = false;
            this.textBox57.DataField = ".";
            this.textBox57.Height = 0.13F;
            this.textBox57.Left = 10.667F;
            this.textBox57.Name = "textBox57";
            this.textBox57.OutputFormat = resources.GetString("textBox57.OutputFormat");
            this.textBox57.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox57.Text = "\r\n.";
            this.textBox57.Top = 0.11F;
            this.textBox57.Width = 0.09499979F;
            this.txtTotalOrigenDestCantidadEntradas.CanGrow = false;
            this.txtTotalOrigenDestCantidadEntradas.Height = 0.13F;
            this.txtTotalOrigenDestCantidadEntradas.Left = 7.981F;
            this.txtTotalOrigenDestCantidadEntradas.Name = "txtTotalOrigenDestCantidadEntradas";
            this.txtTotalOrigenDestCantidadEntradas.OutputFormat = resources.GetString("txtTotalOrigenDestCantidadEntradas.OutputFormat");
            this.txtTotalOrigenDestCantidadEntradas.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtTotalOrigenDestCantidadEntradas.SummaryGroup = "groupHeaderOrigenDestino";
            this.txtTotalOrigenDestCantidadEntradas.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalOrigenDestCantidadEntradas.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalOrigenDestCantidadEntradas.Text = "\r\n";
            this.txtTotalOrigenDestCantidadEntradas.Top = 1.490116E-08F;
            this.txtTotalOrigenDestCantidadEntradas.Width = 0.57F;
            this.txtTotalOrigenDestCantidadSalidas.CanGrow = false;
            this.txtTotalOrigenDestCantidadSalidas.Height = 0.13F;
            this.txtTotalOrigenDestCantidadSalidas.Left = 7.981F;
            this.txtTotalOrigenDestCantidadSalidas.Name = "txtTotalOrigenDestCantidadSalidas";
            this.txtTotalOrigenDestCantidadSalidas.OutputFormat = resources.GetString("txtTotalOrigenDestCantidadSalidas.OutputFormat");
            this.txtTotalOrigenDestCantidadSalidas.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtTotalOrigenDestCantidadSalidas.SummaryGroup = "groupHeaderOrigenDestino";
            this.txtTotalOrigenDestCantidadSalidas.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalOrigenDestCantidadSalidas.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalOrigenDestCantidadSalidas.Text = "\r\n";
            this.txtTotalOrigenDestCantidadSalidas.Top = 0.11F;
            this.txtTotalOrigenDestCantidadSalidas.Width = 0.57F;
            this.txtHectareasDestino.DataField = "=(odCantidadAsociada+odaCantidadAsociada)";
            this.txtHectareasDestino.Height = 0.13F;
            this.txtHectareasDestino.Left = 8.103001F;
            this.txtHectareasDestino.Name = "txtHectareasDestino";
            this.txtHectareasDestino.OutputFormat = resources.GetString("txtHectareasDestino.OutputFormat");
            this.txtHectareasDestino.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtHectareasDestino.Text = null;
            this.txtHectareasDestino.Top = 0.378F;
            this.txtHectareasDestino.Width = 0.4160002F;
            this.lblHectareas.Height = 0.13F;
            this.lblHectareas.Left = 7.717F;
            this.lblHectareas.Name = "lblHectareas";
            this.lblHectareas.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.lblHectareas.Text = "Has.:\r\n";
            this.lblHectareas.Top = 0.378F;
            this.lblHectareas.Width = 0.3429995F;
            this.lblCostoxHectarea.Height = 0.13F;
            this.lblCostoxHectarea.Left = 8.601001F;
            this.lblCostoxHectarea.Name = "lblCostoxHectarea";
            this.lblCostoxHectarea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.lblCostoxHectarea.Text = "Costo/Ha :";
            this.lblCostoxHectarea.Top = 0.378F;
            this.lblCostoxHectarea.Width = 0.7999992F;
            this.txtDestinoCostoPorHectarea.Height = 0.13F;
            this.txtDestinoCostoPorHectarea.Left = 9.426001F;
            this.txtDestinoCostoPorHectarea.Name = "txtDestinoCostoPorHectarea";
            this.txtDestinoCostoPorHectarea.OutputFormat = resources.GetString("txtDestinoCostoPorHectarea.OutputFormat");
            this.txtDestinoCostoPorHectarea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtDestinoCostoPorHectarea.SummaryGroup = "groupHeaderOrigenDestino";
            this.txtDestinoCostoPorHectarea.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtDestinoCostoPorHectarea.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtDestinoCostoPorHectarea.Text = null;
            this.txtDestinoCostoPorHectarea.Top = 0.378F;
            this.txtDestinoCostoPorHectarea.Width = 0.9679993F;
            controls = new DataDynamics.ActiveReports.ARControl[] {
                        this.txtHeaderActividadNombre,
                        this.textBox44,
                        this.txtHeaderActividadClave};
            this.groupHeaderActividad.Controls.AddRange(controls);
            this.groupHeaderActividad.Height = 0.13F;
            this.groupHeaderActividad.Name = "groupHeaderActividad";
            this.groupHeaderActividad.Visible = false;
            this.txtHeaderActividadNombre.DataField = "actNombre";
            this.txtHeaderActividadNombre.Height = 0.13F;
            this.txtHeaderActividadNombre.Left = 1.115F;
            this.txtHeaderActividadNombre.Name = "txtHeaderActividadNombre";
            this.txtHeaderActividadNombre.OutputFormat = resources.GetString("txtHeaderActividadNombre.OutputFormat");
            this.txtHeaderActividadNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: inherit; dd" +
                "o-char-set: 1";
            this.txtHeaderActividadNombre.Text = "\r\n";
            this.txtHeaderActividadNombre.Top = 0F;
            this.txtHeaderActividadNombre.Width = 6.318F;
            this.textBox44.Height = 0.13F;
            this.textBox44.Left = 0F;
            this.textBox44.Name = "textBox44";
            this.textBox44.OutputFormat = resources.GetString("textBox44.OutputFormat");
            this.textBox44.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: inherit; dd" +
                "o-char-set: 1";
            this.textBox44.Text = "Actividad:";
            this.textBox44.Top = 0F;
            this.textBox44.Width = 0.71F;
            this.txtHeaderActividadClave.DataField = "actClave";
            this.txtHeaderActividadClave.Height = 0.13F;
            this.txtHeaderActividadClave.Left = 0.7600001F;
            this.txtHeaderActividadClave.Name = "txtHeaderActividadClave";
            this.txtHeaderActividadClave.OutputFormat = resources.GetString("txtHeaderActividadClave.OutputFormat");
            this.txtHeaderActividadClave.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
                "-space: inherit; ddo-char-set: 1";
            this.txtHeaderActividadClave.Text = "\r\n";
            this.txtHeaderActividadClave.Top = 0F;
            this.txtHeaderActividadClave.Width = 0.341F;
            controls = new DataDynamics.ActiveReports.ARControl[] {
                        this.lblTotalActividad,
                        this.textBox53,
                        this.textBox54,
                        this.textBox55,
                        this.textBox59,
                        this.txtTotalActividadNumAbonos,
                        this.txtTotalActividadNumCargos,
                        this.textBox62,
                        this.textBox63,
                        this.txtTotalActividadCantidadEntradas,
                        this.txtTotalActividadCantidadSalidas};
            this.groupFooterActividad.Controls.AddRange(controls);
            this.groupFooterActividad.Height = 0.25F;
            this.groupFooterActividad.Name = "groupFooterActividad";
            this.groupFooterActividad.Visible = false;
            this.groupFooterActividad.Format += new System.EventHandler(this.groupFooterActividad_Format);
            this.lblTotalActividad.Height = 0.13F;
            this.lblTotalActividad.HyperLink = null;
            this.lblTotalActividad.Left = 0F;
            this.lblTotalActividad.MultiLine = false;
            this.lblTotalActividad.Name = "lblTotalActividad";
            this.lblTotalActividad.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.lblTotalActividad.Text = "Total Actividad: ";
            this.lblTotalActividad.Top = 0F;
            this.lblTotalActividad.Width = 3.169F;
            this.textBox53.Height = 0.13F;
            this.textBox53.Left = 6.3F;
            this.textBox53.Name = "textBox53";
            this.textBox53.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox53.Text = "Entradas:\r\n";
            this.textBox53.Top = 7.450583E-09F;
            this.textBox53.Width = 0.5930004F;
            this.textBox54.Height = 0.13F;
            this.textBox54.Left = 6.3F;
            this.textBox54.Name = "textBox54";
            this.textBox54.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox54.Text = "Salidas:\r\n";
            this.textBox54.Top = 0.11F;
            this.textBox54.Width = 0.5930004F;
            this.textBox55.DataField = "ImporteAbono";
            this.textBox55.Height = 0.13F;
            this.textBox55.Left = 9.426001F;
            this.textBox55.Name = "textBox55";
            this.textBox55.OutputFormat = resources.GetString("textBox55.OutputFormat");
            this.textBox55.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox55.SummaryGroup = "groupHeaderActividad";
            this.textBox55.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox55.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox55.Text = null;
            this.textBox55.Top = 0.11F;
            this.textBox55.Width = 0.9679993F;
            this.textBox59.DataField = "ImporteCargo";
            this.textBox59.Height = 0.13F;
            this.textBox59.Left = 9.426001F;
            this.textBox59.Name = "textBox59";
            this.textBox59.OutputFormat = resources.GetString("textBox59.OutputFormat");
            this.textBox59.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox59.SummaryGroup = "groupHeaderActividad";
            this.textBox59.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox59.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox59.Text = null;
            this.textBox59.Top = 2.235174E-08F;
            this.textBox59.Width = 0.9679993F;
            this.txtTotalActividadNumAbonos.Height = 0.13F;
            this.txtTotalActividadNumAbonos.Left = 7.03F;
            this.txtTotalActividadNumAbonos.Name = "txtTotalActividadNumAbonos";
            this.txtTotalActividadNumAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtTotalActividadNumAbonos.Text = null;
            this.txtTotalActividadNumAbonos.Top = 0.11F;
            this.txtTotalActividadNumAbonos.Width = 0.5080003F;
            this.txtTotalActividadNumCargos.Height = 0.13F;
            this.txtTotalActividadNumCargos.Left = 7.03F;
            this.txtTotalActividadNumCargos.Name = "txtTotalActividadNumCargos";
            this.txtTotalActividadNumCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtTotalActividadNumCargos.Text = null;
            this.txtTotalActividadNumCargos.Top = 2.235174E-08F;
            this.txtTotalActividadNumCargos.Width = 0.5080003F;
            this.textBox62.CanGrow = false;
            this.textBox62.DataField = ".";
            this.textBox62.Height = 0.13F;
            this.textBox62.Left = 10.667F;
            this.textBox62.Name = "textBox62";
            this.textBox62.OutputFormat = resources.GetString("textBox62.OutputFormat");
            this.textBox62.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox62.Text = "\r\n.";
            this.textBox62.Top = 7.450583E-09F;
            this.textBox62.Width = 0.09499992F;
            this.textBox63.CanGrow = false;
            this.textBox63.DataField = ".";
            this.textBox63.Height = 0.13F;
            this.textBox63.Left = 10.667F;
            this.textBox63.Name = "textBox63";
            this.textBox63.OutputFormat = resources.GetString("textBox63.OutputFormat");
            this.textBox63.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox63.Text = "\r\n.";
            this.textBox63.Top = 0.11F;
            this.textBox63.Width = 0.09499979F;
            this.txtTotalActividadCantidadEntradas.CanGrow = false;
            this.txtTotalActividadCantidadEntradas.Height = 0.13F;
            this.txtTotalActividadCantidadEntradas.Left = 7.981F;
            this.txtTotalActividadCantidadEntradas.Name = "txtTotalActividadCantidadEntradas";
            this.txtTotalActividadCantidadEntradas.OutputFormat = resources.GetString("txtTotalActividadCantidadEntradas.OutputFormat");
            this.txtTotalActividadCantidadEntradas.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtTotalActividadCantidadEntradas.SummaryGroup = "groupHeaderActividad";
            this.txtTotalActividadCantidadEntradas.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalActividadCantidadEntradas.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalActividadCantidadEntradas.Text = "\r\n";
            this.txtTotalActividadCantidadEntradas.Top = 1.490116E-08F;
            this.txtTotalActividadCantidadEntradas.Width = 0.57F;
            this.txtTotalActividadCantidadSalidas.CanGrow = false;
            this.txtTotalActividadCantidadSalidas.Height = 0.13F;
            this.txtTotalActividadCantidadSalidas.Left = 7.981F;
            this.txtTotalActividadCantidadSalidas.Name = "txtTotalActividadCantidadSalidas";
            this.txtTotalActividadCantidadSalidas.OutputFormat = resources.GetString("txtTotalActividadCantidadSalidas.OutputFormat");
            this.txtTotalActividadCantidadSalidas.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtTotalActividadCantidadSalidas.SummaryGroup = "groupHeaderActividad";
            this.txtTotalActividadCantidadSalidas.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalActividadCantidadSalidas.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalActividadCantidadSalidas.Text = "\r\n";
            this.txtTotalActividadCantidadSalidas.Top = 0.11F;
            this.txtTotalActividadCantidadSalidas.Width = 0.57F;
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 10.943F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.groupEncabezados);
            this.Sections.Add(this.groupHeaderEmpresa);
            this.Sections.Add(this.groupHeaderSucursal);
            this.Sections.Add(this.groupHeaderCuenta);
            this.Sections.Add(this.groupHeaderActividad);
            this.Sections.Add(this.groupHeaderOrigenDestino);
            this.Sections.Add(this.groupHeaderCategoria);
            this.Sections.Add(this.groupHeaderLineas);
            this.Sections.Add(this.groupHeaderArticulo);
            this.Sections.Add(this.groupHeaderFecha);
            this.Sections.Add(this.groupHeaderPoliza);
            this.Sections.Add(this.groupHeaderConcepto);
            this.Sections.Add(this.groupHeaderDocumento);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterDocumento);
            this.Sections.Add(this.groupFooterConcepto);
            this.Sections.Add(this.groupFooterPoliza);
            this.Sections.Add(this.groupFooterFecha);
            this.Sections.Add(this.groupFooterArticulo);
            this.Sections.Add(this.groupFooterLineas);
            this.Sections.Add(this.groupFooterCategoria);
            this.Sections.Add(this.groupFooterOrigenDestino);
            this.Sections.Add(this.groupFooterActividad);
            this.Sections.Add(this.groupFooterCuenta);
            this.Sections.Add(this.groupFooterSucursal);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.groupFooterEncabezados);
            this.Sections.Add(this.reportFooterResumen);
            this.ShowParameterUI = false;
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font" +
                        "-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: itali" +
                        "c", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.rptMovimientosInventario_ReportStart);
            this.DataInitialize += new System.EventHandler(this.rptMovimientosCxco_DataInitialize);
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaInventario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArtiServClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArtiServNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPoliza)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConcepto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocumento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCosto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCostoUnitario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSegundaCantida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteAbono)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCargo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargoAbono)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPolizaTipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPolizaClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocumentoNumero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocumentoSerie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReferencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalArticuloAbono)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalArticuloAbono)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalArticuloCargo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalArticuloCargo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreCuentaH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalCta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalCtaCargos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalCtaAbonos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCtaAbonos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCtaCargos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCtaNumAbonos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCtaNumCargos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCtaCantidadEntradas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCtaCantidadSalidas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHeaderArticulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderArticuloClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderArticuloNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalArticuloNumCargos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalArticuloNumAbonos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalArticulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalArticuloCantidadEntradas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalArticuloCantidadSalida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveEmpresaH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreEmpresaH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpAbonos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpCargos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpNumAbonos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpNumCargos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalEmpCargos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalEmpAbonos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpCantidadEntradas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpCantidadSalidas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalCargos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalAbonos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRFCta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRFImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRFNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveConcepto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreConcepto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInporteConcepto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalRegistros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntradaSalidasCuenta)).EndInit();
        }
    }
}
