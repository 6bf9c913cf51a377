namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptControlGlobaldeInventarios.
	/// </summary>
	partial class rptControlGlobaldeInventarios
	{
		private void groupFooterSubLinea_BeforePrint(object sender, System.EventArgs e)
        {
            OcultarTotalesCuentaSucursalEmpresa = "false";

            if ( txtSaldoActualSL.Text == txtSaldoActual.Text )
                OcultarTotalesCuentaSucursalEmpresa = "true";

            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa) == true)
            {
                this.groupFooterSubLinea.Height = 0;
                this.groupFooterSubLinea.Visible = false;
                this.txtfooterLI.Visible = false;
                this.txtRegistrosSL.Visible = false;
                this.txtCountSL.Visible = false;
                
                this.line1.Visible = false;
                this.line2.Visible = false;
                this.line3.Visible = false;
                this.line4.Visible = false;
                this.line5.Visible = false;
                this.line6.Visible = false;
                this.line7.Visible = false;
                this.line8.Visible = false;
                this.line9.Visible = false;
                this.line10.Visible = false;
                this.line12.Visible = false;
                this.line13.Visible = false;
                this.line14.Visible = false;
                this.line15.Visible = false;
                this.line16.Visible = false;
                this.line11.Visible = false;


                this.txtSaldoActualSL.Visible   = false;
                this.txtCantidad1SL.Visible   = false;
                this.txtCantidad2SL.Visible   = false;
                this.txtCantidad3SL.Visible   = false;
                this.txtCantidad4SL.Visible   = false;
                this.txtCantidad5SL.Visible   = false;
                this.txtCantidad6SL.Visible   = false;
                this.txtCantidad7SL.Visible   = false;
                this.txtCantidad8SL.Visible   = false;
                this.txtCantidad9SL.Visible   = false;
                this.txtCantidad10SL.Visible  = false;
                this.txtCantidad11SL.Visible  = false;
                this.txtCantidad12SL.Visible  = false;
                this.txtCantidad13SL.Visible  = false;
                this.txtCantidad14SL.Visible  = false;

            }
            else
            {
                this.groupFooterSubLinea.Height = (float)0.250;
                this.groupFooterSubLinea.Visible = true;
                this.txtfooterLI.Visible = true;
                this.txtRegistrosSL.Visible = true;
                this.txtCountSL.Visible = true;
                
                this.line1.Visible = true;
                this.line2.Visible = true;
                this.line3.Visible = true;
                this.line4.Visible = true;
                this.line5.Visible = true;
                this.line6.Visible = true;
                this.line7.Visible = true;
                this.line8.Visible = true;
                this.line9.Visible = true;
                this.line10.Visible = true;
                this.line12.Visible = true;
                this.line13.Visible = true;
                this.line14.Visible = true;
                this.line15.Visible = true;
                this.line16.Visible = true;
                this.line11.Visible = true;

               
                this.txtSaldoActualSL.Visible   = true;
                this.txtCantidad1SL.Visible   = true;
                this.txtCantidad2SL.Visible   = true;
                this.txtCantidad3SL.Visible   = true;
                this.txtCantidad4SL.Visible   = true;
                this.txtCantidad5SL.Visible   = true;
                this.txtCantidad6SL.Visible   = true;
                this.txtCantidad7SL.Visible   = true;
                this.txtCantidad8SL.Visible   = true;
                this.txtCantidad9SL.Visible   = true;
                this.txtCantidad10SL.Visible  = true;
                this.txtCantidad11SL.Visible  = true;
                this.txtCantidad12SL.Visible  = true;
                this.txtCantidad13SL.Visible  = true;
                this.txtCantidad14SL.Visible  = true;
            }

            MostrarColumnasPorCantidad();
        }
    }
}
