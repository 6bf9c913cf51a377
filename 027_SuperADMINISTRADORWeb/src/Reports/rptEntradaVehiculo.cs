/*
 * Prints one vehicle entry. The designer layout binds header fields to the entry and its
 * departure. The constructor hides the fuel and expense fields when the departure is not foreign.
 * detail_Format attaches subreports for the detail lines, expenses and charges, reading the entry
 * from the DataSource, which must be an IList of EntradaVehiculo.
 */
using System;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Web.Reports
{

	/// <summary>
	/// Summary description for rptEntradaVehiculo.
	/// </summary>
	public partial class rptEntradaVehiculo : DataDynamics.ActiveReports.ActiveReport
	{
        /// <summary>
        /// _entrada and its SalidaVehiculo must be non-null, since SalidaForanea is read without a
        /// check.
        /// </summary>
        public rptEntradaVehiculo(SuperADMINISTRADOR.Core.EntradaVehiculo _entrada)
        {
			//
			// Required for Windows Form Designer support
			//

			InitializeComponent();

            //
            // Solo ocultamos los caposo de liistado de gastos para salida locales
            // 
            if (!_entrada.SalidaVehiculo.SalidaForanea)
            {
                // ocultamos los controles
                List<DataDynamics.ActiveReports.TextBox> campos = new List<DataDynamics.ActiveReports.TextBox>() { 
                        this.txtTituloGastos, this.txtEPresupuesto, this.txtETotalGastosCapturados, this.txtEDiferencia, this.txtPresupuesto, this.txtTotalGastosCapturados, this.txtDiferencia,
                        this.txtTituloCombustible, this.txtCSalida, this.txtSalida, this.txtCRuta, this.txtRuta, this.txtCEntrada, this.txtEntrada, this.txtCUsados, this.txtUsados, this.txtCRendimiento, this.txtRendimiento
                };

                foreach (var control in campos)
                {
                    // Clearing DataField as well as hiding stops the hidden boxes from binding to
                    // their fields.
                    control.DataField = "";
                    control.Visible = false;
                }

                this.subGastos.Visible = false;
                // Shrinks the detail band from its designed 0.541 in to 0.17 in once the expense
                // subreport is hidden.
                this.detail.Height = 0.17f;

            }
        }

        private void detail_Format(object sender, EventArgs e)
        {
            // Only the first item of the data source is used, and an empty list throws here.
            var entrada = ((IList<SuperADMINISTRADOR.Core.EntradaVehiculo>)this.DataSource)[0];

            subRptDetalleEntradaVehiculo detalle = new subRptDetalleEntradaVehiculo();
            detalle.DataSource = entrada.Detalle;
            this.subRptDetalle.Report = detalle;

            // When Gastos or Cargas is null, that subreport keeps the null Report set in the
            // designer.
            if (entrada.Gastos != null)
            {
                subRptEntradaVehiculoGastos gastos = new subRptEntradaVehiculoGastos();
                gastos.DataSource = entrada.Gastos;
                this.subGastos.Report = gastos;
            }

            if (entrada.Cargas != null)
            {
                subRptEntradaVehiculoCargos cargos = new subRptEntradaVehiculoCargos();
                cargos.DataSource = entrada.Cargas;
                this.subCargos.Report = cargos;
            }
        }

        private void groupHeader1_Format(object sender, EventArgs e)
        {
        }
	}
}
