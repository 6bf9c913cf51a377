/*
 * Each time one of the five group footers formats, decides whether that footer prints its
 * subtotals or collapses. Each handler compares the text of its own txtSaldoActual box with the
 * same box of another footer. When the strings match, the footer gets zero height and is hidden
 * along with its footer label, record count, fourteen quantity boxes and balance box; otherwise
 * all of them are shown at a 0.25 height. The five handlers share the field
 * OcultarTotalesCuentaSucursalEmpresa as a scratch flag, and each ends by calling
 * MostrarColumnasPorCantidad after its own visibility settings.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptControlGlobaldeInventarios.
	/// </summary>
	public partial class rptControlGlobaldeInventarios : DataDynamics.ActiveReports.ActiveReport
	{
        /// <summary>
        /// Runs when groupFooterLinea formats and compares its balance with txtSaldoActualSL, using
        /// whatever text that box holds at this moment rather than a fresh calculation.
        /// </summary>
        private void groupFooterLinea_Format(object sender, EventArgs e)
        {
            
            // The shared flag is reset first so a "true" left by another footer's handler cannot
            // hide this one; it only ever holds "true" or "false", so bool.Parse below never
            // throws.
            OcultarTotalesCuentaSucursalEmpresa = "false";
            // The test is ordinal string equality on the formatted text, not a numeric comparison:
            // "1,250.00" against "1,250.00" hides the footer, but "1250" against "1,250.00" keeps
            // it even though the amounts are equal.
            if(this.txtSaldoActualLI.Text == this.txtSaldoActualSL.Text) 
            {
                OcultarTotalesCuentaSucursalEmpresa = "true";
            }
            int i = 0;


            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa))
            {
                // Zero height together with Visible false makes the section take no vertical
                // space, so the following rows close up instead of leaving a blank band.
                this.groupFooterLinea.Height = 0.0f;
                this.groupFooterLinea.Visible = false;
                this.txtfooterLI.Visible = false;
                this.txtRegistrosLI.Visible = false;
                this.txtCountLI.Visible = false;

                // Chained assignment passes the rightmost false leftward through every Visible
                // property, so all fourteen quantity boxes and the balance box end up with the
                // same value.
                this.txtCantidad1LI.Visible = this.txtCantidad2LI.Visible = this.txtCantidad3LI.Visible = this.txtCantidad4LI.Visible = this.txtCantidad5LI.Visible = this.txtCantidad6LI.Visible = this.txtCantidad7LI.Visible = this.txtCantidad8LI.Visible = this.txtCantidad9LI.Visible = this.txtCantidad10LI.Visible = this.txtCantidad11LI.Visible = this.txtCantidad12LI.Visible = this.txtCantidad13LI.Visible = this.txtCantidad14LI.Visible = this.txtSaldoActualLI.Visible = false;
            }
            else
            {
                // Section and control properties keep their last values between group instances,
                // so this branch must restore height and visibility explicitly; without it, a
                // footer hidden once would stay collapsed for every later group.
                this.groupFooterLinea.Height = 0.25f;
                this.groupFooterLinea.Visible = true;
                this.txtfooterLI.Visible = true;
                this.txtRegistrosLI.Visible = true;
                this.txtCountLI.Visible = true;
                this.txtCantidad1LI.Visible = this.txtCantidad2LI.Visible = this.txtCantidad3LI.Visible = this.txtCantidad4LI.Visible = this.txtCantidad5LI.Visible = this.txtCantidad6LI.Visible = this.txtCantidad7LI.Visible = this.txtCantidad8LI.Visible = this.txtCantidad9LI.Visible = this.txtCantidad10LI.Visible = this.txtCantidad11LI.Visible = this.txtCantidad12LI.Visible = this.txtCantidad13LI.Visible = this.txtCantidad14LI.Visible = this.txtSaldoActualLI.Visible = true;
                i++;
        	}
            // Called in both branches after the blanket true/false above, so any per-column
            // visibility it sets on these boxes is what finally stands.
            MostrarColumnasPorCantidad();
        }

        /// <summary>
        /// Same scheme for groupFooterCategoria, compared against the groupFooterLinea balance box
        /// txtSaldoActualLI.
        /// </summary>
        private void groupFooterCategoria_Format(object sender, EventArgs e)
        {
            OcultarTotalesCuentaSucursalEmpresa = "false";
            if (this.txtSaldoActualCA.Text == this.txtSaldoActualLI.Text)
            {
                OcultarTotalesCuentaSucursalEmpresa = "true";
            }
            int i = 0;


            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa))
            {
                // Collapsing applies only to this footer's own controls; the other footers keep
                // whatever their own handlers last set.
                this.groupFooterCategoria.Height = 0.0f;
                this.groupFooterCategoria.Visible = false;
                this.txtfooterCA.Visible = false;
                this.txtRegistrosCA.Visible = false;
                this.txtCountCA.Visible = false;

                this.txtCantidad1CA.Visible = this.txtCantidad2CA.Visible = this.txtCantidad3CA.Visible = this.txtCantidad4CA.Visible = this.txtCantidad5CA.Visible = this.txtCantidad6CA.Visible = this.txtCantidad7CA.Visible = this.txtCantidad8CA.Visible = this.txtCantidad9CA.Visible = this.txtCantidad10CA.Visible = this.txtCantidad11CA.Visible = this.txtCantidad12CA.Visible = this.txtCantidad13CA.Visible = this.txtCantidad14CA.Visible = this.txtSaldoActualCA.Visible = false;
            }
            else
            {
                // Restores the category footer for this group after a possible collapse in an
                // earlier group.
                this.groupFooterCategoria.Height = 0.25f;
                this.groupFooterCategoria.Visible = true;
                this.txtfooterCA.Visible = true;
                this.txtRegistrosCA.Visible = true;
                this.txtCountCA.Visible = true;
                this.txtCantidad1CA.Visible = this.txtCantidad2CA.Visible = this.txtCantidad3CA.Visible = this.txtCantidad4CA.Visible = this.txtCantidad5CA.Visible = this.txtCantidad6CA.Visible = this.txtCantidad7CA.Visible = this.txtCantidad8CA.Visible = this.txtCantidad9CA.Visible = this.txtCantidad10CA.Visible = this.txtCantidad11CA.Visible = this.txtCantidad12CA.Visible = this.txtCantidad13CA.Visible = this.txtCantidad14CA.Visible = this.txtSaldoActualCA.Visible = true;
                i++;
            }

            // Runs last here as well, after the category footer's boxes were switched on or off
            // together.
            MostrarColumnasPorCantidad();
        }

        /// <summary>
        /// Same scheme for groupFooterCuentaInventario, compared against the category balance box
        /// txtSaldoActualCA.
        /// </summary>
        private void groupFooterCuentaInventario_Format(object sender, EventArgs e)
        {

            OcultarTotalesCuentaSucursalEmpresa = "false";
            if (this.txtSaldoActualCI.Text == this.txtSaldoActualCA.Text)
            {
                OcultarTotalesCuentaSucursalEmpresa = "true";
            }
            int i = 0;


            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa))
            {
                // Equal text with txtSaldoActualCA, for example both reading "3,400.00", puts this
                // footer at zero height and hides it.
                this.groupFooterCuentaInventario.Height = 0.0f;
                this.groupFooterCuentaInventario.Visible = false;
                this.txtfooterCI.Visible = false;
                this.txtRegistrosCI.Visible = false;
                this.txtCountCI.Visible = false;

                this.txtCantidad1CI.Visible = this.txtCantidad2CI.Visible = this.txtCantidad3CI.Visible = this.txtCantidad4CI.Visible = this.txtCantidad5CI.Visible = this.txtCantidad6CI.Visible = this.txtCantidad7CI.Visible = this.txtCantidad8CI.Visible = this.txtCantidad9CI.Visible = this.txtCantidad10CI.Visible = this.txtCantidad11CI.Visible = this.txtCantidad12CI.Visible = this.txtCantidad13CI.Visible = this.txtCantidad14CI.Visible = this.txtSaldoActualCI.Visible = false;


            }
            else
            {
                // Restores the inventory-account footer at 0.25 when its balance text differs from
                // the category's.
                this.groupFooterCuentaInventario.Height = 0.25f;
                this.groupFooterCuentaInventario.Visible = true;
                this.txtfooterCI.Visible = true;
                this.txtRegistrosCI.Visible = true;
                this.txtCountCI.Visible = true;
                this.txtCantidad1CI.Visible = this.txtCantidad2CI.Visible = this.txtCantidad3CI.Visible = this.txtCantidad4CI.Visible = this.txtCantidad5CI.Visible = this.txtCantidad6CI.Visible = this.txtCantidad7CI.Visible = this.txtCantidad8CI.Visible = this.txtCantidad9CI.Visible = this.txtCantidad10CI.Visible = this.txtCantidad11CI.Visible = this.txtCantidad12CI.Visible = this.txtCantidad13CI.Visible = this.txtCantidad14CI.Visible = this.txtSaldoActualCI.Visible = true;
                i++;
            }
            MostrarColumnasPorCantidad();
        }

        /// <summary>
        /// groupFooterSucursal is compared with txtSaldoActualCA, the category footer's box, not
        /// with txtSaldoActualCI; changing the comparison target changes which footers collapse
        /// together.
        /// </summary>
        private void groupFooterSucursal_Format(object sender, EventArgs e)
        {
            OcultarTotalesCuentaSucursalEmpresa = "false";
            if (this.txtSaldoActualSU.Text == this.txtSaldoActualCA.Text)
            {
                OcultarTotalesCuentaSucursalEmpresa = "true";
            }
            int i = 0;
            // The flag was just reset to "false" and set to "true" only on a match, so it reflects
            // this footer alone.
            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa))
            {
                this.groupFooterSucursal.Height = 0.0f;
                this.groupFooterSucursal.Visible = false;
                this.txtfooterSU.Visible = false;
                this.txtRegistrosSU.Visible = false;
                this.txtCountSU.Visible = false;

                this.txtCantidad1SU.Visible = this.txtCantidad2SU.Visible = this.txtCantidad3SU.Visible = this.txtCantidad4SU.Visible = this.txtCantidad5SU.Visible = this.txtCantidad6SU.Visible = this.txtCantidad7SU.Visible = this.txtCantidad8SU.Visible = this.txtCantidad9SU.Visible = this.txtCantidad10SU.Visible = this.txtCantidad11SU.Visible = this.txtCantidad12SU.Visible = this.txtCantidad13SU.Visible = this.txtCantidad14SU.Visible = this.txtSaldoActualSU.Visible = false;

            }
            else
            {
                // Explicit restore, as in the other handlers, so a branch footer hidden for one
                // group shows again for the next.
                this.groupFooterSucursal.Height = 0.25f;
                this.groupFooterSucursal.Visible = true;
                this.txtfooterSU.Visible = true;
                this.txtRegistrosSU.Visible = true;
                this.txtCountSU.Visible = true;
                this.txtCantidad1SU.Visible = this.txtCantidad2SU.Visible = this.txtCantidad3SU.Visible = this.txtCantidad4SU.Visible = this.txtCantidad5SU.Visible = this.txtCantidad6SU.Visible = this.txtCantidad7SU.Visible = this.txtCantidad8SU.Visible = this.txtCantidad9SU.Visible = this.txtCantidad10SU.Visible = this.txtCantidad11SU.Visible = this.txtCantidad12SU.Visible = this.txtCantidad13SU.Visible = this.txtCantidad14SU.Visible = this.txtSaldoActualSU.Visible = true;
                i++;
            }
            MostrarColumnasPorCantidad();
        }

        /// <summary>
        /// groupFooterEmpresa is also compared with txtSaldoActualCA, so the branch and company
        /// footers both collapse only when their balance text equals the category's.
        /// </summary>
        private void groupFooterEmpresa_Format(object sender, EventArgs e)
        {
            OcultarTotalesCuentaSucursalEmpresa = "false";
            if (this.txtSaldoActualEM.Text == this.txtSaldoActualCA.Text)
            {
                OcultarTotalesCuentaSucursalEmpresa = "true";
            }
            int i = 0;
            // Example: if txtSaldoActualEM and txtSaldoActualCA both read "980.00", the flag
            // becomes "true" and this branch hides the company footer; "980.00" against "975.50"
            // keeps it visible at 0.25.
            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa))
            {
                this.groupFooterEmpresa.Height = 0.0f;
                this.groupFooterEmpresa.Visible = false;
                this.txtfooterEM.Visible = false;
                this.txtRegistrosEM.Visible = false;
                this.txtCountEM.Visible = false;
                this.txtCantidad1EM.Visible = this.txtCantidad2EM.Visible = this.txtCantidad3EM.Visible = this.txtCantidad4EM.Visible = this.txtCantidad5EM.Visible = this.txtCantidad6EM.Visible = this.txtCantidad7EM.Visible = this.txtCantidad8EM.Visible = this.txtCantidad9EM.Visible = this.txtCantidad10EM.Visible = this.txtCantidad11EM.Visible = this.txtCantidad12EM.Visible = this.txtCantidad13EM.Visible = this.txtCantidad14EM.Visible = this.txtSaldoActualEM.Visible = false;


            }
            else
            {
                // Visible back on and height 0.25 so the company subtotal row prints with its
                // count, quantities and balance.
                this.groupFooterEmpresa.Height = 0.25f;
                this.groupFooterEmpresa.Visible = true;
                this.txtfooterEM.Visible = true;
                this.txtRegistrosEM.Visible = true;
                this.txtCountEM.Visible = true;
                this.txtCantidad1EM.Visible = this.txtCantidad2EM.Visible = this.txtCantidad3EM.Visible = this.txtCantidad4EM.Visible = this.txtCantidad5EM.Visible = this.txtCantidad6EM.Visible = this.txtCantidad7EM.Visible = this.txtCantidad8EM.Visible = this.txtCantidad9EM.Visible = this.txtCantidad10EM.Visible = this.txtCantidad11EM.Visible = this.txtCantidad12EM.Visible = this.txtCantidad13EM.Visible = this.txtCantidad14EM.Visible = this.txtSaldoActualEM.Visible = true;
                i++;
            }
            // Final step for the company footer, taken after its boxes have been set visible or
            // hidden as a block.
            MostrarColumnasPorCantidad();
        }
    }
}
