/*
 * Lays out a report of customer payment promises from a list of PromesasPagoClienteEnt bound as
 * DataSource. At DataInitialize, the pipe-delimited parameter string chooses which grouping bands
 * to show and whether detail rows print. FetchData then steps through the list by index. Each
 * subtotal footer's Format handler hides that footer when its total text matches a lower level's
 * total. The handlers read _parametros, which only the string constructor fills.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptVerificadorPromesasPagoCliente.
	/// </summary>
	public partial class rptVerificadorPromesasPagoCliente : DataDynamics.ActiveReports.ActiveReport
	{
        string[] _parametros;
        public rptVerificadorPromesasPagoCliente(string extraParametros)
        {
            InitializeComponent();
            // Handlers read fields 2, 3 and 7, so the string needs at least eight fields; for
            // example, "a|b|c|1|d|e|f|1" turns on the tipo-pago group and the detail rows.
            _parametros = extraParametros.Split(new char[] { '|' });
        }

        public rptVerificadorPromesasPagoCliente()
        {
            InitializeComponent();
        }

        private bool ocultarDetalle = false;
        private int _i = 0;
        private int contador = 0;

        private void rptVerificadorDocumentosVentas_DataInitialize(object sender, EventArgs e)
        {
            // Field 3 "1" groups by TipoPagoClave with its footer, and "p.Clave" groups by
            // ClienteClave; any other value leaves both bands hidden as designed.
            string valor = _parametros[3].ToString().Trim();
            switch (valor)
            { 
                case "1":
                    groupHeaderTipoPromesa.Visible = true;
                    groupHeaderTipoPromesa.DataField = "TipoPagoClave";
                    groupFooterTipoPago.Visible = true;
                    break;

                case "p.Clave":
                    groupHeaderCliente.Visible = true;
                    groupHeaderCliente.DataField = "ClienteClave";
                    groupFooterCliente.Visible = true;
                    break;
                default:
                    break;
            }
            

            // Only a field 7 of exactly "1" shows detail rows; any other value prints bands only.
            if (_parametros[7] == "1")
                this.detail.Visible = true;
            else
                this.detail.Visible = false;
        }

        private void detail_Format(object sender, EventArgs e)
        {

            // Runs for each detail row, and visibility follows ocultarDetalle, which this class
            // only initializes to false.
            if (ocultarDetalle == true)
            {
                this.detail.Visible = false;
            }
            else
            {
                this.detail.Visible = true;
            }
            
        }

        private void rptVerificadorDocumentosVentas_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
        {
            // Recounts the bound list on each fetch; _i advances once per call and stops advancing
            // at the count.
            int registros = ((System.Collections.Generic.IList<SuperADMINISTRADOR.Core.PromesasPagoClienteEnt>)this.DataSource).Count;
            if (_i < registros)
            {
                System.Collections.ArrayList valoresDefault = new System.Collections.ArrayList();
                SuperADMINISTRADOR.Core.PromesasPagoClienteEnt item = ((System.Collections.Generic.IList<SuperADMINISTRADOR.Core.PromesasPagoClienteEnt>)this.DataSource)[_i];
                // Any field 3 value other than "ninguno" reveals the empresa header band.
                if (_parametros[3] != "ninguno")
                    this.groupEmpresa.Visible = true;

                contador++;
                _i++;
            }
        }

        private void groupFactura_Format(object sender, EventArgs e)
        {
           
        }

        private void groupSucursal_Format(object sender, EventArgs e)
        {
        }

        private void groupFooterTipoPago_Format(object sender, EventArgs e)
        {
         
        }

        private void groupFooterProveedor_Format(object sender, EventArgs e)
        {
            // This reads field 2, not field 3, so the cliente footer is kept only when field 2 is
            // "p.Clave".
            if (_parametros[2].ToString().Trim() != "p.Clave")
            {
                this.groupFooterCliente.Visible = false;
            }
        }

        private void footerSucursal_Format(object sender, EventArgs e)
        {
            // Compares formatted text: if both subtotals read "1,500.00", the sucursal footer
            // would repeat the tipo-pago figure, so it is hidden.
            if (txtTotalTp.Text == txtTotalSuc.Text)
            {
                this.footerSucursal.Visible = false;
            }
        }

        private void footerEmpresa_Format(object sender, EventArgs e)
        {
            // Hidden when the empresa total equals either lower total.
            if (txtTotalTp.Text == txtTotalEmp.Text || txtTotalSuc.Text == txtTotalEmp.Text)
            {
                this.footerEmpresa.Visible = false;
            }
        }

        private void footerEncabezados_Format(object sender, EventArgs e)
        {
            // Same rule for the grand total against each lower total.
            if (txtTotalTp.Text == txtTotalGen.Text || txtTotalSuc.Text == txtTotalGen.Text || txtTotalEmp.Text == txtTotalGen.Text)
            {
                this.footerEncabezados.Visible = false;
            }
        }
    }
}
