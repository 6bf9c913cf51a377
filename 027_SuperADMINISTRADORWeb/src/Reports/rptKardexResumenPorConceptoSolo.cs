/*
 * Lays out an inventory report of entry and exit quantities and amounts per concept, nested by
 * company, branch, account and item. The constructor stores its two arguments and then builds the
 * layout. The footer format handlers compare the printed subtotal text of neighbouring group
 * levels and collapse a footer whose totals only repeat the level below it.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptKardexResumenPorConceptoSolo : DataDynamics.ActiveReports.ActiveReport
	{
        private string seleccion;
        private bool IsDetalle;
        private bool IsMostrarProveedor;
		public rptKardexResumenPorConceptoSolo(  bool _detalle, string controlSeleccion)
		{
            IsDetalle = _detalle;
            seleccion = controlSeleccion;

			InitializeComponent();
        }

        private void rptKardexResumenPorConceptoSolo_DataInitialize(object sender, EventArgs e)
        {


        }

        Array stringSelecion;


        private void groupFooterProveedor_Format(object sender, EventArgs e)
        {

          
               
        }

        private void groupFooterArticulo_Format(object sender, EventArgs e)
        {


           
        }

        

        private void groupFooterCuentaInventario_Format(object sender, EventArgs e)
        {

            // The test compares formatted text, not numbers, so two subtotals count as equal only
            // when they print the same; the amount columns are not part of the test.
            if ((txtsubtotEntradasCuenta.Text == txtsubtotEntradasArticulo.Text) &&
                  (txtsubtotSalidasCuenta.Text == txtsubtotSalidasArticulo.Text))
            {

                groupFooterCuentaInventario.Visible = false;
                txtCuentaF.Visible = false;
                txtsubtotEntradasCuenta.Visible = false;
                txtsubTotExistenciaCuenta.Visible = false;
                txtsubtotSalidasCuenta.Visible = false;
                // Hiding the section and zeroing its height together keep the collapsed footer
                // from leaving a blank row.
                groupFooterCuentaInventario.Height = 0;

            }
        }

        private void groupFooterSucursal_Format(object sender, EventArgs e)
        {

            // The branch subtotals are tested against the account subtotals, so the branch footer
            // is hidden when one account makes up the whole branch.
            if ((txtsubtotEntradasCuenta.Text == txtsubtotEntradasSucursal.Text) &&
                        (txtsubtotSalidasCuenta.Text == txtsubtotSalidasSucursal.Text))
            {

                groupFooterSucursal.Visible = false;
                txtSucursalF.Visible = false;
                txtsubtotEntradasSucursal.Visible = false;
                txtsubTotExistenciaSucursal.Visible = false;
                txtsubtotSalidasSucursal.Visible = false;
                groupFooterSucursal.Height = 0;

            }
        }


        private void groupFooterEmpresa_Format(object sender, EventArgs e)
        {

            
        }


	}
}
