/*
 * A sales-by-line report built on an ActiveReports layout. The constructor reads an ordering code,
 * copies seven column headers from the configuration, hides the Linea6 and Linea7 fields when
 * their header is empty, and turns sections on or off for the chosen ordering. BeforePrint
 * handlers on the detail section and on the vendedor, sucursal, empresa and general footers then
 * divide each subtotal by its row or group total to fill the percentage fields. Those fields keep
 * their designer text (null) when the total is zero.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptVentasPorLinea : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Holds the column headers passed to the constructor; the code shown only reads it there.
        /// </summary>
        SuperADMINISTRADOR.Core.ConfiguracionVentasPorLinea _config;
        
        /// <summary>
        /// The ordering code is the integer before the first '|', so "4|..." gives orden 4. A
        /// string with no '|' is parsed whole. Non-numeric text throws FormatException.
        /// </summary>
        public rptVentasPorLinea(string ordenado, SuperADMINISTRADOR.Core.ConfiguracionVentasPorLinea config)
        {
            int orden = int.Parse(ordenado.Split('|')[0].ToString());
            // Must run before the assignments below, because it creates every text box and section
            // they touch.
            InitializeComponent();
            this._config = config;

            // inicio el valor y nombre de las columnas
            this.txtLinea1.Text = this._config.Columna1;
            this.txtLinea2.Text = this._config.Columna2;
            this.txtLinea3.Text = this._config.Columna3;
            this.txtLinea4.Text = this._config.Columna4;
            this.txtLinea5.Text = this._config.Columna5;
            this.txtLinea6.Text = this._config.Columna6;
            this.txtLinea7.Text = this._config.Columna7;

            // Only an exact empty string hides the Linea6 fields in the detail, header subtotal
            // and footer total rows; a null header leaves them visible. The header box txtLinea6
            // itself stays, with empty text.
            if (this._config.Columna6 == "")
            {
                this.txts9.Visible = false;
                this.txtv9.Visible = false;
                this.textBox13.Visible = false;
                this.txtTv7.Visible = false;
                this.txtTs7.Visible = false;
                this.txtTe7.Visible = false;
                this.txtTg7.Visible = false;
            }

            // Same rule for Columna7 and the Linea7 fields.
            if (this._config.Columna7 == "")
            {
                this.txts10.Visible = false;
                this.txtv10.Visible = false;
                this.textBox14.Visible = false;
                this.txtTv8.Visible = false;
                this.txtTs8.Visible = false;
                this.txtTe8.Visible = false;
                this.txtTg8.Visible = false;
            }

            // Any value other than 1, 3, 4, 5 or 6 (for example 2) keeps the designer layout, with
            // every group, footer and detail row shown.
            switch (orden)
            {
                // Vendedor summary: the header's normally hidden subtotals (txtv1 to txtv10)
                // become one line per vendedor, while detail rows and the vendedor footer are
                // hidden. The empresa and sucursal sections remain.
                case 1:

                    this.txtVendedorNombre.Font = new System.Drawing.Font("Arial", 8);
                    this.txtv1.Visible = this.txtv2.Visible = this.txtv3.Visible = this.txtv4.Visible=
                    this.txtv5.Visible = this.txtv6.Visible = this.txtv7.Visible=  this.txtv8.Visible=  
                    this.txtv9.Visible =this.txtv10.Visible = true;
                    this.detail.Visible = this.groupFooterVendedor.Visible = false;
                   
                    break;

                // Like case 1, but the empresa and sucursal headers and footers are also hidden.
                // This leaves only the vendedor lines and the general total.
                case 3:
                    this.txtVendedorNombre.Font = new System.Drawing.Font("Arial", 8);
                    this.txtv1.Visible = this.txtv2.Visible = this.txtv3.Visible = this.txtv4.Visible=
                    this.txtv5.Visible = this.txtv6.Visible = this.txtv7.Visible=  this.txtv8.Visible=  
                    this.txtv9.Visible =this.txtv10.Visible  = true;
                    
                    this.detail.Visible = this.groupEmpresa.Visible = this.groupSucursal.Visible =
                        this.groupFooterVendedor.Visible = this.groupFooterEmpresa.Visible = false;

                    this.groupFooterSucursal.Visible = false;
                    break;

                // Keeps the detail rows and vendedor groups but drops every empresa and sucursal
                // section.
                case 4:
                    this.groupEmpresa.Visible = this.groupSucursal.Visible =
                    this.groupFooterEmpresa.Visible = false;

                    this.groupFooterSucursal.Visible = false;
                    break;

                // Detail rows and the general total only. The vendedor, empresa and sucursal
                // sections are hidden, along with the % column and its header.
                case 5:
                    this.textBox46.Visible = this.txtPorcentajeCliente.Visible =
                        this.groupVendedor.Visible = this.groupFooterVendedor.Visible =
                        this.groupEmpresa.Visible = this.groupSucursal.Visible =
                        this.groupFooterEmpresa.Visible = false;

                    this.groupFooterSucursal.Visible = false;
                    break;

                // Sucursal summary: the sucursal header shows its subtotal line. Detail, the
                // vendedor sections, and the sucursal and empresa footers are hidden; the empresa
                // header still prints.
                case 6:
                    this.txtNombreSucursal.Font = new System.Drawing.Font("Arial", 8);
                    this.txts1.Visible = this.txts2.Visible = this.txts3.Visible = this.txts4.Visible =
                    this.txts5.Visible =this.txts6.Visible=this.txts7.Visible=this.txts8.Visible=
                    this.txts9.Visible  = this.txts10.Visible  = true;
                    this.detail.Visible = this.groupVendedor.Visible =this.groupFooterVendedor.Visible =
                        this.groupFooterSucursal.Visible = false;
                    this.groupFooterEmpresa.Visible = false;
                    break;
            }

           

        }

        /// <summary>
        /// Fills the client percentage as row Total times 100 divided by the value in the hidden
        /// textBox9, which sums Total over groupVendedor. For example, 250 against 1000 gives
        /// "25.00".
        /// </summary>
        private void detail_BeforePrint(object sender, System.EventArgs e)
        {
            // Skips the calculation when the constructor hid the detail section (modes 1 and 3).
            if (this.detail.Visible == true)
            {
                // Empty text is treated as zero, so decimal.Parse does not fail on blank fields.
                if (string.IsNullOrEmpty(this.textBox9.Text))
                {
                    this.textBox9.Text = "0";
                }

                if (string.IsNullOrEmpty(this.txtTotalCliente.Text))
                {
                    this.txtTotalCliente.Text = "0.00";
                }
                

                // Commas are removed so text such as "1,250.00" parses as 1250.00. Any other
                // non-numeric text throws.
                decimal total = decimal.Parse(this.txtTotalCliente.Text.Replace(",", ""));
                decimal totalVendedor = decimal.Parse(this.textBox9.Text.Replace(",", ""));
                // A zero divisor leaves txtPorcentajeCliente unchanged instead of dividing by
                // zero.
                if (totalVendedor != 0)
                {
                    this.txtPorcentajeCliente.Text = ((total * 100) / totalVendedor).ToString("0.00");
                }
            }
        }

        /// <summary>
        /// Each vendedor subtotal times 100 is divided by the vendedor Total and suffixed with "%".
        /// For example, 300 out of 1200 gives "25.00%". Index 6 holds Otros; indexes 7 and 8 hold
        /// Linea6 and Linea7.
        /// </summary>
        private void groupFooterVendedor_BeforePrint(object sender, System.EventArgs e)
        {
            if (this.groupFooterVendedor.Visible == true)
            {


                // The total is parsed from its formatted text, but the per-line subtotals are
                // taken from Value.ToString(). Each Value must therefore be non-null and
                // parseable.
                decimal totalVendedor =decimal.Parse(this.txtTotalVendedor.Text.Replace(",", ""));
                if (totalVendedor != 0)
                {
                    this.txtpv1.Text = ((decimal.Parse(this.txtTv1.Value.ToString()) * 100) / totalVendedor).ToString("0.00") + "%";
                    this.txtpv2.Text = ((decimal.Parse(this.txtTv2.Value.ToString()) * 100) / totalVendedor).ToString("0.00") + "%";
                    this.txtpv3.Text = ((decimal.Parse(this.txtTv3.Value.ToString()) * 100) / totalVendedor).ToString("0.00") + "%";
                    this.txtpv4.Text = ((decimal.Parse(this.txtTv4.Value.ToString()) * 100) / totalVendedor).ToString("0.00") + "%";
                    this.txtpv5.Text = ((decimal.Parse(this.txtTv5.Value.ToString()) * 100) / totalVendedor).ToString("0.00") + "%";
                    this.txtpv6.Text = ((decimal.Parse(this.txtTv6.Value.ToString()) * 100) / totalVendedor).ToString("0.00") + "%";
                    this.txtpv7.Text = ((decimal.Parse(this.txtTv7.Value.ToString()) * 100) / totalVendedor).ToString("0.00") + "%";
                    this.txtpv8.Text = ((decimal.Parse(this.txtTv8.Value.ToString()) * 100) / totalVendedor).ToString("0.00") + "%";


                }
            }

        }

        /// <summary>
        /// No visibility check here: the general percentages are computed in every ordering mode.
        /// </summary>
        private void groupFooterEtiquetas_BeforePrint(object sender, System.EventArgs e)
        {
            // If the grand total is zero, txtpg1 to txtpg8 stay unset.
            decimal total = decimal.Parse(this.txtTotalGeneral.Text.Replace(",", ""));
            if (total != 0)
            {
                this.txtpg1.Text = ((decimal.Parse(this.txtTg1.Value.ToString()) * 100) / total).ToString("0.00") + "%";
                this.txtpg2.Text = ((decimal.Parse(this.txtTg2.Value.ToString()) * 100) / total).ToString("0.00") + "%";
                this.txtpg3.Text = ((decimal.Parse(this.txtTg3.Value.ToString()) * 100) / total).ToString("0.00") + "%";
                this.txtpg4.Text = ((decimal.Parse(this.txtTg4.Value.ToString()) * 100) / total).ToString("0.00") + "%";
                this.txtpg5.Text = ((decimal.Parse(this.txtTg5.Value.ToString()) * 100) / total).ToString("0.00") + "%";
                this.txtpg6.Text = ((decimal.Parse(this.txtTg6.Value.ToString()) * 100) / total).ToString("0.00") + "%";
                this.txtpg7.Text = ((decimal.Parse(this.txtTg7.Value.ToString()) * 100) / total).ToString("0.00") + "%";
                this.txtpg8.Text = ((decimal.Parse(this.txtTg8.Value.ToString()) * 100) / total).ToString("0.00") + "%";

            }
        }

        /// <summary>
        /// Same percentage rule as the vendedor footer, against the sucursal total. Modes 3 to 6
        /// hide this footer, so the work is skipped there.
        /// </summary>
        private void groupFooterSucursal_BeforePrint(object sender, System.EventArgs e)
        {
            if (this.groupFooterSucursal.Visible == true)
            {

                decimal totalSucursal = decimal.Parse(this.txtTotalSucursal.Text.Replace(",", ""));
                if (totalSucursal != 0)
                {
                    this.txtps1.Text = ((decimal.Parse(this.txtTs1.Value.ToString()) * 100) / totalSucursal).ToString("0.00") + "%";
                    this.txtps2.Text = ((decimal.Parse(this.txtTs2.Value.ToString()) * 100) / totalSucursal).ToString("0.00") + "%";
                    this.txtps3.Text = ((decimal.Parse(this.txtTs3.Value.ToString()) * 100) / totalSucursal).ToString("0.00") + "%";
                    this.txtps4.Text = ((decimal.Parse(this.txtTs4.Value.ToString()) * 100) / totalSucursal).ToString("0.00") + "%";
                    this.txtps5.Text = ((decimal.Parse(this.txtTs5.Value.ToString()) * 100) / totalSucursal).ToString("0.00") + "%";
                    this.txtps6.Text = ((decimal.Parse(this.txtTs6.Value.ToString()) * 100) / totalSucursal).ToString("0.00") + "%";
                    this.txtps7.Text = ((decimal.Parse(this.txtTs7.Value.ToString()) * 100) / totalSucursal).ToString("0.00") + "%";
                    this.txtps8.Text = ((decimal.Parse(this.txtTs8.Value.ToString()) * 100) / totalSucursal).ToString("0.00") + "%";


                }
            }
        }

        /// <summary>
        /// Same rule against the empresa total. Modes 3 to 6 hide this footer.
        /// </summary>
        private void groupFooterEmpresa_BeforePrint(object sender, System.EventArgs e)
        {
            if (this.groupFooterEmpresa.Visible == true)
            {


                decimal totalEmrpesa = decimal.Parse(this.txtTotalEmpresa.Text.Replace(",", ""));
                if (totalEmrpesa != 0)
                {
                    this.txtpe1.Text = ((decimal.Parse(this.txtTe1.Value.ToString()) * 100) / totalEmrpesa).ToString("0.00") + "%";
                    this.txtpe2.Text = ((decimal.Parse(this.txtTe2.Value.ToString()) * 100) / totalEmrpesa).ToString("0.00") + "%";
                    this.txtpe3.Text = ((decimal.Parse(this.txtTe3.Value.ToString()) * 100) / totalEmrpesa).ToString("0.00") + "%";
                    this.txtpe4.Text = ((decimal.Parse(this.txtTe4.Value.ToString()) * 100) / totalEmrpesa).ToString("0.00") + "%";
                    this.txtpe5.Text = ((decimal.Parse(this.txtTe5.Value.ToString()) * 100) / totalEmrpesa).ToString("0.00") + "%";
                    this.txtpe6.Text = ((decimal.Parse(this.txtTe6.Value.ToString()) * 100) / totalEmrpesa).ToString("0.00") + "%";
                    this.txtpe7.Text = ((decimal.Parse(this.txtTe7.Value.ToString()) * 100) / totalEmrpesa).ToString("0.00") + "%";
                    this.txtpe8.Text = ((decimal.Parse(this.txtTe8.Value.ToString()) * 100) / totalEmrpesa).ToString("0.00") + "%";

                }
            }
        }

        /// <summary>
        /// Empty handler; it exists only to satisfy the Format subscription made in
        /// InitializeComponent.
        /// </summary>
        private void groupFooterEtiquetas_Format(object sender, System.EventArgs e)
        {

        }

       
        
	}
}
