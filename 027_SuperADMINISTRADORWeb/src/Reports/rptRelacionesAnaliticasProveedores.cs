/*
 * Code-behind for the grouped supplier-balance report laid out in the designer partial: outer
 * label group, then company, branch, account and supplier groups around the movement detail rows.
 * The string constructor reads a pipe-separated parameter string that hides or regroups sections,
 * and later handlers parse it again. Format and BeforePrint handlers compute each level's current
 * balance as previous balance minus charges plus credits, parsing the text the controls already
 * hold. Previous balances roll upward through salAnt and salAntGen, and footers hide themselves
 * when their concatenated totals text matches the next inner level's.
 */
using System;
using System.Drawing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptRelacionesAnaliticasProveedores
		: DataDynamics.ActiveReports.ActiveReport
	{
        private string _extraParams = string.Empty;
        private bool _saltoHojaCuenta = false;
        private bool _saltoHojaEmpresaSucursal = false;
        /// <summary>
        /// Running sum of account-level previous balances; each account footer adds to it, and the
        /// company footer copies it, adds it to salAntGen and resets it to zero.
        /// </summary>
        private decimal salAnt = 0;
        /// <summary>
        /// Running sum of every salAnt handed on by company footers; shown as the general previous
        /// balance.
        /// </summary>
        private decimal salAntGen = 0;

		/// <summary>
		/// Leaves _extraParams empty, but groupEtiquetas_Format and HabilitarDeshabilitar parse
		/// fields of it with int.Parse and bool.Parse, so rendering needs the string constructor.
		/// </summary>
		public rptRelacionesAnaliticasProveedores()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// extraParams must have at least six '|' fields, or indexes 3 to 5 throw
        /// IndexOutOfRangeException. Field 0 is an integer mode, fields 1 and 2 are bool.Parse
        /// page-break flags, and fields 3 to 5 drive the checks below.
        /// </summary>
        public rptRelacionesAnaliticasProveedores(string extraParams)
        {
            _extraParams = extraParams;
            InitializeComponent();

            // Clearing DataField as well as hiding the section stops the company and branch groups
            // from breaking on a key change.
            if ("2" == _extraParams.Split('|')[3].ToString())
            {
                groupEmpresa.Visible = false;
                groupEmpresa.DataField = "";
                groupSucursal.Visible = false;
                groupSucursal.DataField = "";
                groupFooterEmpresa.Visible = false;
                groupFooterSucursal.Visible = false;
            }
            else
            {
                groupEmpresa.DataField = "EmpresaClave";
                groupSucursal.DataField = "SucursalClave";
            }

            //si el codigo de rptRelCtasAnalProveedores es 2
            //agrupo el reporte por provedores
            if ("2" == _extraParams.Split('|')[4].ToString())
            {
                // Field 4 equal to "2" switches the supplier group's break field from
                // ProveedorClave, the designer default, to ProveedorNombre.
                groupCliente.DataField = "ProveedorNombre";
            }

            // Same hiding as field 3, plus the Emp and Suc column labels and key boxes, so those
            // columns print empty. The comparison is case-sensitive, so "true" does not match.
            if ("True" == _extraParams.Split('|')[5].ToString())
            {
                groupEmpresa.DataField = "";
                groupEmpresa.Visible = false;
                groupFooterEmpresa.Visible = false;
                groupFooterSucursal.Visible = false;

                groupSucursal.DataField = "";
                groupSucursal.Visible = false;

                textBox11.Visible = false;
                textBox13.Visible = false;
                textBox4.Visible = false;
                textBox5.Visible = false;
                txtEmp.Visible = false;
                txtSuc.Visible = false;
            }
            
        }

        private void groupCliente_BeforePrint(object sender, EventArgs e)
        {
            ColocarSaldoActual();
         }

        /// <summary>
        /// A movement amount that parses as zero is blanked, so a row shows only its charge or its
        /// credit; empty text is skipped because decimal.Parse would throw on it.
        /// </summary>
        private void detalle_Format(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtCargoFactura.Text))
            {
                txtCargoFactura.Text = decimal.Parse(txtCargoFactura.Text) == 0 ? "" : txtCargoFactura.Text;
            }

            if (!string.IsNullOrEmpty(txtAbonoFactura.Text))
            {
                txtAbonoFactura.Text = decimal.Parse(txtAbonoFactura.Text) == 0 ? "" : txtAbonoFactura.Text;

            }
        }

        /// <summary>
        /// HabilitarDeshabilitar runs on every supplier header, so the page-break flags are set
        /// only once the first supplier header formats.
        /// </summary>
        private void groupCliente_Format_1(object sender, EventArgs e)
        {
            HabilitarDeshabilitar();
            ColocarSaldoActual();
        }

        private void groupFooterCuenta_BeforePrint(object sender, EventArgs e)
        {
            // The account previous balance is a DSum distinct on ProveedorClave, so each
            // supplier's SaldoAnterior counts once, not once per movement row.
            decimal saldoAnteriorD = string.IsNullOrEmpty(txtSaldoAnteriorCuenta.Text) ? 0 : decimal.Parse(txtSaldoAnteriorCuenta.Text);
            salAnt += saldoAnteriorD;

            groupFooterCuenta.Height = 4;
        
            decimal cargosD = string.IsNullOrEmpty(txtCargosCuenta.Text) ? 0 : decimal.Parse(txtCargosCuenta.Text);
            decimal abonosD = string.IsNullOrEmpty(txtAbonosCuenta.Text) ? 0 : decimal.Parse(txtAbonosCuenta.Text);

            // Example: previous 1,000.00, charges 300.00, credits 50.00 gives 1000 - 300 + 50 =
            // 750.00. Charges lower the balance and credits raise it at every level.
            txtSaldoActualCuenta.Text = (saldoAnteriorD - cargosD + abonosD).ToString("#,##0.00");
        }



        private void groupFooterSucursal_BeforePrint(object sender, EventArgs e)
        {
            decimal saldoAnteriorD = string.IsNullOrEmpty(txtSaldoAnteriorSucursal.Text) ? 0 : decimal.Parse(txtSaldoAnteriorSucursal.Text);

            decimal cargosD = string.IsNullOrEmpty(txtCargosSucursal.Text) ? 0 : decimal.Parse(txtCargosSucursal.Text);
            decimal abonosD = string.IsNullOrEmpty(txtAbonosSucursal.Text) ? 0 : decimal.Parse(txtAbonosSucursal.Text);

            txtSaldoActualSucursal.Text = (saldoAnteriorD - cargosD + abonosD).ToString("#,##0.00");

        }

        private void groupFooterEmpresa_BeforePrint(object sender, EventArgs e)
        {
            // The parsed value is replaced on the next line. The company previous balance is
            // salAnt, the sum of the account footers printed since the last company footer.
            decimal saldoAnteriorD = string.IsNullOrEmpty(txtSaldoAnteriorEmpresa.Text) ? 0 : decimal.Parse(txtSaldoAnteriorEmpresa.Text);

            saldoAnteriorD = salAnt;
            txtSaldoAnteriorEmpresa.Text = saldoAnteriorD.ToString("#,##0.00");

            decimal cargosD = string.IsNullOrEmpty(txtCargosEmpresa.Text) ? 0 : decimal.Parse(txtCargosEmpresa.Text);
            decimal abonosD = string.IsNullOrEmpty(txtAbonosEmpresa.Text) ? 0 : decimal.Parse(txtAbonosEmpresa.Text);

            txtSaldoActualEmpresa.Text = (saldoAnteriorD - cargosD + abonosD).ToString("#,##0.00");

            // Hands the company's previous balance on to the general total, and the reset starts
            // the next company from zero.
            salAntGen += salAnt;
            salAnt = 0;
        }

        /// <summary>
        /// The general previous balance has the same source as the company one: salAntGen, not the
        /// designer grand-total summary.
        /// </summary>
        private void groupFooterEtiquetas_BeforePrint(object sender, EventArgs e)
        {
            decimal saldoAnteriorD = string.IsNullOrEmpty(txtSaldoAnteriorGeneral.Text) ? 0 : decimal.Parse(txtSaldoAnteriorGeneral.Text);

            saldoAnteriorD = salAntGen;
            txtSaldoAnteriorGeneral.Text = salAntGen.ToString("#,##0.00");

            decimal cargosD = string.IsNullOrEmpty(txtCargosGeneral.Text) ? 0 : decimal.Parse(txtCargosGeneral.Text);
            decimal abonosD = string.IsNullOrEmpty(txtAbonosGeneral.Text) ? 0 : decimal.Parse(txtAbonosGeneral.Text);

            txtSaldoActualGeneral.Text = (saldoAnteriorD - cargosD + abonosD).ToString("#,##0.00");

            string strTotalGeneralReal = string.Format("{0}{1}{2}", txtSaldoAnteriorGeneral.Text, txtCargosGeneral.Text, txtAbonosGeneral.Text);
            string strTotalEmpresa = string.Format("{0}{1}{2}", txtSaldoAnteriorEmpresa.Text, txtCargosEmpresa.Text, txtAbonosEmpresa.Text);

           
        }

        /// <summary>
        /// The general footer hides itself when its previous-balance, charges and credits text
        /// equals the company footer's, for example when one company makes up the whole report.
        /// </summary>
        private void groupFooterEtiquetas_Format(object sender, EventArgs e)
        {
            txtSaldoAnteriorGeneral.Text = salAntGen.ToString("#,##0.00");

            decimal saldoAnteriorD = string.IsNullOrEmpty(txtSaldoAnteriorGeneral.Text) ? 0 : decimal.Parse(txtSaldoAnteriorGeneral.Text);

            decimal cargosD = string.IsNullOrEmpty(txtCargosGeneral.Text) ? 0 : decimal.Parse(txtCargosGeneral.Text);
            decimal abonosD = string.IsNullOrEmpty(txtAbonosGeneral.Text) ? 0 : decimal.Parse(txtAbonosGeneral.Text);

            txtSaldoActualGeneral.Text = (saldoAnteriorD - cargosD + abonosD).ToString("#,##0.00");

            string strTotalGeneralReal = string.Format("{0}{1}{2}", txtSaldoAnteriorGeneral.Text, txtCargosGeneral.Text, txtAbonosGeneral.Text);
            string strTotalEmpresa = string.Format("{0}{1}{2}", txtSaldoAnteriorEmpresa.Text, txtCargosEmpresa.Text, txtAbonosEmpresa.Text);

             
            if (strTotalEmpresa.Equals(strTotalGeneralReal)) 
            {
                groupFooterEtiquetas.Visible = false;
            }

            // Field 2 flag: a page break after each visible company footer.
            if (groupFooterEmpresa.Visible && _saltoHojaEmpresaSucursal) { groupFooterEmpresa.NewPage = NewPage.After; }
     }

        /// <summary>
        /// Same rule one level down: the company footer hides when its totals text equals the
        /// branch footer's. The previous balance is set from salAnt here too, so the comparison
        /// uses the rolled-up value.
        /// </summary>
        private void groupFooterEmpresa_Format(object sender, EventArgs e)
        {
            txtSaldoAnteriorEmpresa.Text = salAnt.ToString("#,##0.00");

            string strTotalSucursalReal = string.Format("{0}{1}{2}", txtSaldoAnteriorEmpresa.Text, txtCargosEmpresa.Text, txtAbonosEmpresa.Text);
            string strTotalSucursal = string.Format("{0}{1}{2}", txtSaldoAnteriorSucursal.Text, txtCargosSucursal.Text, txtAbonosSucursal.Text);
             
            if (strTotalSucursal.Equals(strTotalSucursalReal))
            {
                groupFooterEmpresa.Visible = false;
            }

            // The same field 2 flag also puts a page break after each visible branch footer.
            if (groupFooterSucursal.Visible && _saltoHojaEmpresaSucursal) { groupFooterSucursal.NewPage = NewPage.After; }
        }

        /// <summary>
        /// The branch footer hides when its totals text equals the account footer's, so a branch
        /// with one account shows a single total line.
        /// </summary>
        private void groupFooterSucursal_Format(object sender, EventArgs e)
        {
            string strTotalCuentaReal = string.Format("{0}{1}{2}", txtSaldoAnteriorSucursal.Text, txtCargosSucursal.Text, txtAbonosSucursal.Text);
            string strTotalCuenta = string.Format("{0}{1}{2}", txtSaldoAnteriorCuenta.Text, txtCargosCuenta.Text, txtAbonosCuenta.Text);
            
            if (strTotalCuenta.Equals(strTotalCuentaReal))
            {
                groupFooterSucursal.Visible = false;
            }

            if (groupFooterCuenta.Visible && _saltoHojaCuenta) {
            }

        }

        /// <summary>
        /// With mode 2 the header is 0.28 high, so the second label row (Concepto, Fecha, FactProv,
        /// SerieFolio at Top 0.29) falls outside it and only the top labels show.
        /// </summary>
        private void groupEtiquetas_Format(object sender, EventArgs e)
        {
            string[] stringSeparators = _extraParams.Split('|');
            int codigo = int.Parse(stringSeparators[0]);
        
            if (codigo == 2)
            {
                groupEtiquetas.Height = 0.28f;
            }
            else
            {
                groupEtiquetas.Height = 0.46f; 
            }
        }
    
        /// <summary>
        /// Supplier-level balance: txtSaldoAnterior is bound to SaldoAnterior, and the charges and
        /// credits are subtotals over groupCliente. Empty text counts as zero.
        /// </summary>
        private void ColocarSaldoActual()
        {
            decimal saldoAnteriorD = string.IsNullOrEmpty(txtSaldoAnterior.Text) ? 0 : decimal.Parse(txtSaldoAnterior.Text);
            decimal cargosD = string.IsNullOrEmpty(txtCargos.Text) ? 0 : decimal.Parse(txtCargos.Text);
            decimal abonosD = string.IsNullOrEmpty(txtAbonos.Text) ? 0 : decimal.Parse(txtAbonos.Text);

            decimal R = saldoAnteriorD - cargosD + abonosD;

            txtSaldoActual.Text = R.ToString("#,##0.00");
        }

        /// <summary>
        /// Reparses the parameter string on each call. bool.Parse accepts only "True" or "False"
        /// (any case) and throws on other text.
        /// </summary>
        private void HabilitarDeshabilitar()
        {
            string[] stringSeparators = _extraParams.Split('|');
            _saltoHojaCuenta = bool.Parse(stringSeparators[1]);            
            _saltoHojaEmpresaSucursal = bool.Parse(stringSeparators[2]);
            int codigo = int.Parse(stringSeparators[0]);
            
          

            // Mode 2 is a summary: detail rows are hidden and given zero height, and the supplier
            // row switches from the designer's bold to regular so it reads as an ordinary line.
            if (codigo == 2)
            {
                detalle.Visible = false;
                detalle.Height = 0;

                txtEmp.Font = new Font("Arial", 8, FontStyle.Regular);
                txtSuc.Font = new Font("Arial", 8, FontStyle.Regular);
                txtCta.Font = new Font("Arial", 8, FontStyle.Regular);
                txtClaveCliente.Font = new Font("Arial", 8, FontStyle.Regular);
                txtNombreCliente.Font = new Font("Arial", 8, FontStyle.Regular);
                txtSaldoAnterior.Font = new Font("Arial", 8, FontStyle.Regular);
                txtCargos.Font = new Font("Arial", 8, FontStyle.Regular);
                txtAbonos.Font = new Font("Arial", 8, FontStyle.Regular);
                txtSaldoActual.Font = new Font("Arial", 8, FontStyle.Regular);
            

            }
        }

        private void rptRelacionesAnaliticasProveedores_FetchData(object sender, FetchEventArgs eArgs)
        {

        }

        private void groupFooterCuenta_Format(object sender, EventArgs e)
        {
            // Location is in the same units as the designer Top values. txtSaldoActualCuenta
            // starts at 0.06, so the condition holds and the four totals move up to about 0.007 to
            // 0.009.
            PointF localizacion = txtSaldoActualCuenta.Location;
            
            if (localizacion.Y < 1)
            {
                groupFooterCuenta.Height = 5;
                txtSaldoAnteriorCuenta.Location = new PointF(txtSaldoAnteriorCuenta.Location.X, 0.007f);
                txtCargosCuenta.Location = new PointF(txtCargosCuenta.Location.X, 0.008f);
                txtAbonosCuenta.Location = new PointF(txtAbonosCuenta.Location.X, 0.009f);
                txtSaldoActualCuenta.Location = new PointF(txtSaldoActualCuenta.Location.X, 0.007f);
       
            }
        }
    }
}
