/*
 * Lays out a sales-quantity report: one detail row per article with seven quantity columns and a
 * total, under a company group whose header shows its key and name.
 */
#region Usings

using System.Collections.Generic;
using System.ComponentModel;

using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

#endregion

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptAcumuladodeVentasPorCantidadaTotales.
    /// </summary>
    public partial class rptAcumuladodeVentasPorCantidadaTotales : DataDynamics.ActiveReports.ActiveReport
	{

        #region Component Designer generated code

        /// <summary>
        /// Creates every control and section, calls BeginInit on each, then sets properties and
        /// continues setup through the Part2 to Part5 methods, in that order.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptAcumuladodeVentasPorCantidadaTotales));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtCantidadVendidaD1 = new DataDynamics.ActiveReports.TextBox();
            this.txtSubLineaClave = new DataDynamics.ActiveReports.TextBox();
            this.txtSubLineaNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendidaD2 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendidaD3 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendidaD4 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendidaD5 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendidaD6 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendidaD7 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendidaDTotal = new DataDynamics.ActiveReports.TextBox();
            this.txtUnidadDescipcionCorta = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.groupHeaderEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
            this.lblUnidadEtiquetas = new DataDynamics.ActiveReports.TextBox();
            this.lblDescripcionEtiquetas = new DataDynamics.ActiveReports.TextBox();
            this.txtCol1 = new DataDynamics.ActiveReports.TextBox();
            this.lblSucursalEtiquetas = new DataDynamics.ActiveReports.TextBox();
            this.lblCuentaInventarioEtiquetas = new DataDynamics.ActiveReports.TextBox();
            this.lblEmpresaEtiquetas = new DataDynamics.ActiveReports.TextBox();
            this.txtCol2 = new DataDynamics.ActiveReports.TextBox();
            this.txtCol3 = new DataDynamics.ActiveReports.TextBox();
            this.txtCol4 = new DataDynamics.ActiveReports.TextBox();
            this.txtCol5 = new DataDynamics.ActiveReports.TextBox();
            this.txtCol6 = new DataDynamics.ActiveReports.TextBox();
            this.txtCol7 = new DataDynamics.ActiveReports.TextBox();
            this.lblCantidadTotal = new DataDynamics.ActiveReports.TextBox();
            this.lblTipoEtiquetas = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
            this.groupHeaderEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.txtEmpresaNombreH = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaClaveH = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.txtEmpresaClaveF = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendidaTotal1 = new DataDynamics.ActiveReports.TextBox();
            this.txtUnidaddeMedida1 = new DataDynamics.ActiveReports.TextBox();
            this.txtUM1 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC1_1 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC2_1 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC3_1 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC4_1 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC5_1 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC6_1 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC7_1 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendidaTotal2 = new DataDynamics.ActiveReports.TextBox();
            this.txtUnidaddeMedida2 = new DataDynamics.ActiveReports.TextBox();
            this.txtUM2 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC1_2 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC2_2 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC3_2 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC4_2 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC5_2 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC6_2 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC7_2 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendidaTotal3 = new DataDynamics.ActiveReports.TextBox();
            this.txtUnidaddeMedida3 = new DataDynamics.ActiveReports.TextBox();
            this.txtUM3 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC1_3 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC2_3 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC3_3 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC4_3 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC5_3 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC6_3 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC7_3 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendidaTotal4 = new DataDynamics.ActiveReports.TextBox();
            this.txtUnidaddeMedida4 = new DataDynamics.ActiveReports.TextBox();
            this.txtUM4 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC1_4 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC2_4 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC3_4 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC4_4 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC5_4 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC6_4 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC7_4 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendidaTotal5 = new DataDynamics.ActiveReports.TextBox();
            this.txtUnidaddeMedida5 = new DataDynamics.ActiveReports.TextBox();
            this.txtUM5 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC1_5 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC2_5 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC3_5 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC4_5 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC5_5 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC6_5 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC7_5 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendidaTotal6 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC7_6 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC6_6 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC5_6 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC4_6 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC2_6 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC1_6 = new DataDynamics.ActiveReports.TextBox();
            this.txtUM6 = new DataDynamics.ActiveReports.TextBox();
            this.txtUnidaddeMedida6 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC3_6 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendidaTotal7 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC7_7 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC6_7 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC5_7 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC4_7 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC2_7 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC1_7 = new DataDynamics.ActiveReports.TextBox();
            this.txtUM7 = new DataDynamics.ActiveReports.TextBox();
            this.txtUnidaddeMedida7 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC3_7 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendidaTotal8 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC7_8 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC6_8 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC5_8 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC4_8 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC2_8 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC1_8 = new DataDynamics.ActiveReports.TextBox();
            this.txtUM8 = new DataDynamics.ActiveReports.TextBox();
            this.txtUnidaddeMedida8 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC3_8 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendidaTotal9 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC7_9 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC6_9 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC5_9 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC4_9 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC2_9 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC1_9 = new DataDynamics.ActiveReports.TextBox();
            this.txtUM9 = new DataDynamics.ActiveReports.TextBox();
            this.txtUnidaddeMedida9 = new DataDynamics.ActiveReports.TextBox();
            this.CantidadC3_9 = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaNombreF = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendidaE2 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendidaE3 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendidaE4 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendidaE5 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendidaE6 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendidaE7 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendidaETotal = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendidaE1 = new DataDynamics.ActiveReports.TextBox();
            this.txtUnidadDescipcionCortaE = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.groupHeaderCuentaInventarios = new DataDynamics.ActiveReports.GroupHeader();
            this.txtCuentaNombreH = new DataDynamics.ActiveReports.TextBox();
            this.txtCuentaClaveH = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCuentaInventario = new DataDynamics.ActiveReports.GroupFooter();
            this.txtCantidadVendidaCI1 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendidaCI2 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendidaCI3 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendidaCI4 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendidaCI5 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendidaCI6 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendidaCI7 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendidaCITotal = new DataDynamics.ActiveReports.TextBox();
            this.txtCuentaNombreF = new DataDynamics.ActiveReports.TextBox();
            this.txtCuentaClaveF = new DataDynamics.ActiveReports.TextBox();
            this.txtUnidadDescipcionCortaCI = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderLinea = new DataDynamics.ActiveReports.GroupHeader();
            this.txtLineaClaveH = new DataDynamics.ActiveReports.TextBox();
            this.txtLineaDescripcionH = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterLinea = new DataDynamics.ActiveReports.GroupFooter();
            this.txtCantidadVendidaL1 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendidaL2 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendidaL3 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendidaL4 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendidaL5 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendidaL6 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendidaL7 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendidaLTotal = new DataDynamics.ActiveReports.TextBox();
            this.txtLineaDescripcionF = new DataDynamics.ActiveReports.TextBox();
            this.txtLineaClaveF = new DataDynamics.ActiveReports.TextBox();
            this.txtUnidadDescipcionCortaL = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderSubLinea = new DataDynamics.ActiveReports.GroupHeader();
            this.txtSubLineaClaveH = new DataDynamics.ActiveReports.TextBox();
            this.txtSubLineaDescripcionH = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSubLinea = new DataDynamics.ActiveReports.GroupFooter();
            this.txtCantidadVendidaSL1 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendidaSL2 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendidaSL3 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendidaSL4 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendidaSL5 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendidaSL6 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendidaSL7 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadVendidaSLTotal = new DataDynamics.ActiveReports.TextBox();
            this.txtSubLineaDescripcionF = new DataDynamics.ActiveReports.TextBox();
            this.txtSubLineaClaveF = new DataDynamics.ActiveReports.TextBox();
            this.txtUnidadDescipcionCortaSL = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaD1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubLineaClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubLineaNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaD2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaD3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaD4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaD5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaD6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaD7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaDTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnidadDescipcionCorta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUnidadEtiquetas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDescripcionEtiquetas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSucursalEtiquetas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCuentaInventarioEtiquetas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpresaEtiquetas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCantidadTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTipoEtiquetas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaNombreH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaClaveH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaClaveF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaTotal1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnidaddeMedida1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUM1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC1_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC2_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC3_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC4_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC5_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC6_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC7_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaTotal2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnidaddeMedida2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUM2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC1_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC2_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC3_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC4_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC5_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC6_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC7_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaTotal3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnidaddeMedida3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUM3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC1_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC2_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC3_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC4_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC5_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC6_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC7_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaTotal4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnidaddeMedida4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUM4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC1_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC2_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC3_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC4_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC5_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC6_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC7_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaTotal5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnidaddeMedida5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUM5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC1_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC2_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC3_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC4_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC5_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC6_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC7_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaTotal6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC7_6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC6_6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC5_6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC4_6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC2_6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC1_6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUM6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnidaddeMedida6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC3_6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaTotal7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC7_7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC6_7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC5_7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC4_7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC2_7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC1_7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUM7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnidaddeMedida7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC3_7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaTotal8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC7_8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC6_8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC5_8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC4_8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC2_8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC1_8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUM8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnidaddeMedida8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC3_8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaTotal9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC7_9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC6_9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC5_9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC4_9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC2_9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC1_9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUM9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnidaddeMedida9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CantidadC3_9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaNombreF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaE2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaE3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaE4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaE5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaE6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaE7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaETotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaE1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnidadDescipcionCortaE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaNombreH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaClaveH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaCI1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaCI2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaCI3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaCI4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaCI5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaCI6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaCI7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaCITotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaNombreF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaClaveF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnidadDescipcionCortaCI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineaClaveH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineaDescripcionH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaL1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaL2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaL3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaL4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaL5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaL6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaL7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaLTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineaDescripcionF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineaClaveF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnidadDescipcionCortaL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubLineaClaveH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubLineaDescripcionH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaSL1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaSL2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaSL3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaSL4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaSL5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaSL6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaSL7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVendidaSLTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubLineaDescripcionF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubLineaClaveF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnidadDescipcionCortaSL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Height = 0F;
            this.pageHeader.Name = "pageHeader";
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
						this.txtCantidadVendidaD1,
						this.txtSubLineaClave,
						this.txtSubLineaNombre,
						this.txtCantidadVendidaD2,
						this.txtCantidadVendidaD3,
						this.txtCantidadVendidaD4,
						this.txtCantidadVendidaD5,
						this.txtCantidadVendidaD6,
						this.txtCantidadVendidaD7,
						this.txtCantidadVendidaDTotal,
						this.txtUnidadDescipcionCorta,
						this.textBox9});
            this.detail.Height = 0.126F;
            this.detail.Name = "detail";
            // 
            // txtCantidadVendidaD1
            // 
            this.txtCantidadVendidaD1.DataField = "C1_CantidadVendida";
            this.txtCantidadVendidaD1.Height = 0.125F;
            this.txtCantidadVendidaD1.Left = 3.269F;
            this.txtCantidadVendidaD1.Name = "txtCantidadVendidaD1";
            this.txtCantidadVendidaD1.OutputFormat = resources.GetString("txtCantidadVendidaD1.OutputFormat");
            this.txtCantidadVendidaD1.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtCantidadVendidaD1.Text = "99,999.999";
            this.txtCantidadVendidaD1.Top = 0.001F;
            this.txtCantidadVendidaD1.Width = 0.5919991F;
            // 
            // txtSubLineaClave
            // 
            this.txtSubLineaClave.CanShrink = true;
            this.txtSubLineaClave.DataField = "ArticuloClave";
            this.txtSubLineaClave.Height = 0.125F;
            this.txtSubLineaClave.Left = 0.103F;
            this.txtSubLineaClave.Name = "txtSubLineaClave";
            this.txtSubLineaClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtSubLineaClave.Top = 0.001F;
            this.txtSubLineaClave.Width = 1.209F;
            // 
            // txtSubLineaNombre
            // 
            this.txtSubLineaNombre.CanShrink = true;
            this.txtSubLineaNombre.DataField = "ArticuloNombre";
            this.txtSubLineaNombre.Height = 0.125F;
            this.txtSubLineaNombre.Left = 1.334F;
            this.txtSubLineaNombre.MultiLine = false;
            this.txtSubLineaNombre.Name = "txtSubLineaNombre";
            this.txtSubLineaNombre.OutputFormat = resources.GetString("txtSubLineaNombre.OutputFormat");
            this.txtSubLineaNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtSubLineaNombre.Text = null;
            this.txtSubLineaNombre.Top = 0.001F;
            this.txtSubLineaNombre.Width = 1.509F;
            // 
            // txtCantidadVendidaD2
            // 
            this.txtCantidadVendidaD2.DataField = "C2_CantidadVendida";
            this.txtCantidadVendidaD2.Height = 0.125F;
            this.txtCantidadVendidaD2.Left = 3.887001F;
            this.txtCantidadVendidaD2.Name = "txtCantidadVendidaD2";
            this.txtCantidadVendidaD2.OutputFormat = resources.GetString("txtCantidadVendidaD2.OutputFormat");
            this.txtCantidadVendidaD2.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtCantidadVendidaD2.Text = "99,999.999";
            this.txtCantidadVendidaD2.Top = 0.001F;
            this.txtCantidadVendidaD2.Width = 0.5919992F;
            // 
            // txtCantidadVendidaD3
            // 
            this.txtCantidadVendidaD3.DataField = "C3_CantidadVendida";
            this.txtCantidadVendidaD3.Height = 0.125F;
            this.txtCantidadVendidaD3.Left = 4.499001F;
            this.txtCantidadVendidaD3.Name = "txtCantidadVendidaD3";
            this.txtCantidadVendidaD3.OutputFormat = resources.GetString("txtCantidadVendidaD3.OutputFormat");
            this.txtCantidadVendidaD3.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtCantidadVendidaD3.Text = "99,999.999";
            this.txtCantidadVendidaD3.Top = 0.001F;
            this.txtCantidadVendidaD3.Width = 0.5919992F;
            // 
            // txtCantidadVendidaD4
            // 
            this.txtCantidadVendidaD4.DataField = "C4_CantidadVendida";
            this.txtCantidadVendidaD4.Height = 0.125F;
            this.txtCantidadVendidaD4.Left = 5.111001F;
            this.txtCantidadVendidaD4.Name = "txtCantidadVendidaD4";
            this.txtCantidadVendidaD4.OutputFormat = resources.GetString("txtCantidadVendidaD4.OutputFormat");
            this.txtCantidadVendidaD4.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtCantidadVendidaD4.Text = "99,999.999";
            this.txtCantidadVendidaD4.Top = 0.001F;
            this.txtCantidadVendidaD4.Width = 0.5919992F;
            // 
            // txtCantidadVendidaD5
            // 
            this.txtCantidadVendidaD5.DataField = "C5_CantidadVendida";
            this.txtCantidadVendidaD5.Height = 0.125F;
            this.txtCantidadVendidaD5.Left = 5.727002F;
            this.txtCantidadVendidaD5.Name = "txtCantidadVendidaD5";
            this.txtCantidadVendidaD5.OutputFormat = resources.GetString("txtCantidadVendidaD5.OutputFormat");
            this.txtCantidadVendidaD5.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtCantidadVendidaD5.Text = "99,999.999";
            this.txtCantidadVendidaD5.Top = 0.001F;
            this.txtCantidadVendidaD5.Width = 0.5919992F;
            // 
            // txtCantidadVendidaD6
            // 
            this.txtCantidadVendidaD6.DataField = "C6_CantidadVendida";
            this.txtCantidadVendidaD6.Height = 0.125F;
            this.txtCantidadVendidaD6.Left = 6.346001F;
            this.txtCantidadVendidaD6.Name = "txtCantidadVendidaD6";
            this.txtCantidadVendidaD6.OutputFormat = resources.GetString("txtCantidadVendidaD6.OutputFormat");
            this.txtCantidadVendidaD6.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtCantidadVendidaD6.Text = "99,999.999";
            this.txtCantidadVendidaD6.Top = 0.001F;
            this.txtCantidadVendidaD6.Width = 0.5919992F;
            // 
            // txtCantidadVendidaD7
            // 
            this.txtCantidadVendidaD7.DataField = "C7_CantidadVendida";
            this.txtCantidadVendidaD7.Height = 0.125F;
            this.txtCantidadVendidaD7.Left = 6.958001F;
            this.txtCantidadVendidaD7.Name = "txtCantidadVendidaD7";
            this.txtCantidadVendidaD7.OutputFormat = resources.GetString("txtCantidadVendidaD7.OutputFormat");
            this.txtCantidadVendidaD7.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtCantidadVendidaD7.Text = "99,999.999";
            this.txtCantidadVendidaD7.Top = 0.001F;
            this.txtCantidadVendidaD7.Width = 0.5919992F;
            // 
            // txtCantidadVendidaDTotal
            // 
            this.txtCantidadVendidaDTotal.DataField = "TotalCantidadVendida";
            this.txtCantidadVendidaDTotal.Height = 0.125F;
            this.txtCantidadVendidaDTotal.Left = 7.570001F;
            this.txtCantidadVendidaDTotal.Name = "txtCantidadVendidaDTotal";
            this.txtCantidadVendidaDTotal.OutputFormat = resources.GetString("txtCantidadVendidaDTotal.OutputFormat");
            this.txtCantidadVendidaDTotal.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtCantidadVendidaDTotal.Text = "99,999.999";
            this.txtCantidadVendidaDTotal.Top = 0.001F;
            this.txtCantidadVendidaDTotal.Width = 0.6730003F;
            // 
            // txtUnidadDescipcionCorta
            // 
            this.txtUnidadDescipcionCorta.CanGrow = false;
            this.txtUnidadDescipcionCorta.DataField = "UnidaddeMedidaNombreCorto";
            this.txtUnidadDescipcionCorta.Height = 0.125F;
            this.txtUnidadDescipcionCorta.Left = 2.863F;
            this.txtUnidadDescipcionCorta.Name = "txtUnidadDescipcionCorta";
            this.txtUnidadDescipcionCorta.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.txtUnidadDescipcionCorta.Text = null;
            this.txtUnidadDescipcionCorta.Top = 0.001F;
            this.txtUnidadDescipcionCorta.Width = 0.3650002F;
            // 
            // textBox9
            // 
            this.textBox9.CanShrink = true;
            this.textBox9.Height = 0.125F;
            this.textBox9.Left = 8.26F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox9.Text = ".";
            this.textBox9.Top = 0.001F;
            this.textBox9.Width = 0.0439992F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // groupHeaderEtiquetas
            // 
            this.groupHeaderEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
						this.lblUnidadEtiquetas,
						this.lblDescripcionEtiquetas,
						this.txtCol1,
						this.lblSucursalEtiquetas,
						this.lblCuentaInventarioEtiquetas,
						this.lblEmpresaEtiquetas,
						this.txtCol2,
						this.txtCol3,
						this.txtCol4,
						this.txtCol5,
						this.txtCol6,
						this.txtCol7,
						this.lblCantidadTotal,
						this.lblTipoEtiquetas,
						this.textBox18});
            this.groupHeaderEtiquetas.Height = 0.151F;
            this.groupHeaderEtiquetas.Name = "groupHeaderEtiquetas";
            this.groupHeaderEtiquetas.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            // 
            // lblUnidadEtiquetas
            // 
            this.lblUnidadEtiquetas.CanShrink = true;
            this.lblUnidadEtiquetas.Height = 0.151F;
            this.lblUnidadEtiquetas.Left = 2.863F;
            this.lblUnidadEtiquetas.Name = "lblUnidadEtiquetas";
            this.lblUnidadEtiquetas.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
                "t-decoration: underline; ddo-char-set: 1";
            this.lblUnidadEtiquetas.Text = "Unidad";
            this.lblUnidadEtiquetas.Top = 0F;
            this.lblUnidadEtiquetas.Width = 0.3849998F;
            // 
            // lblDescripcionEtiquetas
            // 
            this.lblDescripcionEtiquetas.CanShrink = true;
            this.lblDescripcionEtiquetas.Height = 0.151F;
            this.lblDescripcionEtiquetas.Left = 1.334F;
            this.lblDescripcionEtiquetas.Name = "lblDescripcionEtiquetas";
            this.lblDescripcionEtiquetas.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.lblDescripcionEtiquetas.Text = "Descripción";
            this.lblDescripcionEtiquetas.Top = 0F;
            this.lblDescripcionEtiquetas.Width = 1.509F;
            // 
            // txtCol1
            // 
            this.txtCol1.CanShrink = true;
            this.txtCol1.Height = 0.151F;
            this.txtCol1.Left = 3.268F;
            this.txtCol1.Name = "txtCol1";
            this.txtCol1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.txtCol1.Text = "No Suc.";
            this.txtCol1.Top = 0F;
            this.txtCol1.Width = 0.5919999F;
            // 
            // lblSucursalEtiquetas
            // 
            this.lblSucursalEtiquetas.CanShrink = true;
            this.lblSucursalEtiquetas.Height = 0.151F;
            this.lblSucursalEtiquetas.Left = 0.31F;
            this.lblSucursalEtiquetas.Name = "lblSucursalEtiquetas";
            this.lblSucursalEtiquetas.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.lblSucursalEtiquetas.Text = "Suc";
            this.lblSucursalEtiquetas.Top = 0F;
            this.lblSucursalEtiquetas.Width = 0.234F;
            // 
            // lblCuentaInventarioEtiquetas
            // 
            this.lblCuentaInventarioEtiquetas.CanShrink = true;
            this.lblCuentaInventarioEtiquetas.Height = 0.151F;
            this.lblCuentaInventarioEtiquetas.Left = 0.561F;
            this.lblCuentaInventarioEtiquetas.Name = "lblCuentaInventarioEtiquetas";
            this.lblCuentaInventarioEtiquetas.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.lblCuentaInventarioEtiquetas.Text = "Cta";
            this.lblCuentaInventarioEtiquetas.Top = 0F;
            this.lblCuentaInventarioEtiquetas.Width = 0.2540001F;
            // 
            // lblEmpresaEtiquetas
            // 
            this.lblEmpresaEtiquetas.CanShrink = true;
            this.lblEmpresaEtiquetas.Height = 0.151F;
            this.lblEmpresaEtiquetas.Left = 0F;
            this.lblEmpresaEtiquetas.Name = "lblEmpresaEtiquetas";
            this.lblEmpresaEtiquetas.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.lblEmpresaEtiquetas.Text = "Emp";
            this.lblEmpresaEtiquetas.Top = 0F;
            this.lblEmpresaEtiquetas.Width = 0.272F;
            // 
            // txtCol2
            // 
            this.txtCol2.CanShrink = true;
            this.txtCol2.Height = 0.151F;
            this.txtCol2.Left = 3.887001F;
            this.txtCol2.Name = "txtCol2";
            this.txtCol2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.txtCol2.Text = "No Suc";
            this.txtCol2.Top = 0F;
            this.txtCol2.Width = 0.59F;
            // 
            // txtCol3
            // 
            this.txtCol3.CanShrink = true;
            this.txtCol3.Height = 0.151F;
            this.txtCol3.Left = 4.499001F;
            this.txtCol3.Name = "txtCol3";
            this.txtCol3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.txtCol3.Text = "No Suc";
            this.txtCol3.Top = 0F;
            this.txtCol3.Width = 0.59F;
            // 
            // txtCol4
            // 
            this.txtCol4.CanShrink = true;
            this.txtCol4.Height = 0.151F;
            this.txtCol4.Left = 5.111001F;
            this.txtCol4.Name = "txtCol4";
            this.txtCol4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.txtCol4.Text = "No Suc";
            this.txtCol4.Top = 0F;
            this.txtCol4.Width = 0.59F;
            // 
            // txtCol5
            // 
            this.txtCol5.CanShrink = true;
            this.txtCol5.Height = 0.151F;
            this.txtCol5.Left = 5.727002F;
            this.txtCol5.Name = "txtCol5";
            this.txtCol5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.txtCol5.Text = "No Suc";
            this.txtCol5.Top = 0F;
            this.txtCol5.Width = 0.59F;
            // 
            // txtCol6
            // 
            this.txtCol6.CanShrink = true;
            this.txtCol6.Height = 0.151F;
            this.txtCol6.Left = 6.346002F;
            this.txtCol6.Name = "txtCol6";
            this.txtCol6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.txtCol6.Text = "No Suc";
            this.txtCol6.Top = 0F;
            this.txtCol6.Width = 0.59F;
            // 
            // txtCol7
            // 
            this.txtCol7.CanShrink = true;
            this.txtCol7.Height = 0.151F;
            this.txtCol7.Left = 6.958001F;
            this.txtCol7.Name = "txtCol7";
            this.txtCol7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.txtCol7.Text = "No Suc";
            this.txtCol7.Top = 0F;
            this.txtCol7.Width = 0.59F;
            // 
            // lblCantidadTotal
            // 
            this.lblCantidadTotal.CanShrink = true;
            this.lblCantidadTotal.Height = 0.151F;
            this.lblCantidadTotal.Left = 7.570001F;
            this.lblCantidadTotal.Name = "lblCantidadTotal";
            this.lblCantidadTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.lblCantidadTotal.Text = "Total";
            this.lblCantidadTotal.Top = 0F;
            this.lblCantidadTotal.Width = 0.6730002F;
            // 
            // lblTipoEtiquetas
            // 
            this.lblTipoEtiquetas.CanShrink = true;
            this.lblTipoEtiquetas.Height = 0.151F;
            this.lblTipoEtiquetas.Left = 0.836F;
            this.lblTipoEtiquetas.Name = "lblTipoEtiquetas";
            this.lblTipoEtiquetas.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.lblTipoEtiquetas.Text = "Tipo";
            this.lblTipoEtiquetas.Top = 0F;
            this.lblTipoEtiquetas.Width = 0.4760002F;
            // 
            // textBox18
            // 
            this.textBox18.CanShrink = true;
            this.textBox18.Height = 0.151F;
            this.textBox18.Left = 8.26F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox18.Text = ".";
            this.textBox18.Top = 0F;
            this.textBox18.Width = 0.0439992F;
            // 
            // groupFooterEtiquetas
            // 
            this.groupFooterEtiquetas.Height = 0F;
            this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
            // 
            // groupHeaderEmpresa
            // 
            this.groupHeaderEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
						this.txtEmpresaNombreH,
						this.txtEmpresaClaveH,
						this.textBox5});
            this.groupHeaderEmpresa.DataField = "IdEmpresaClave";
            this.groupHeaderEmpresa.Height = 0.2655833F;
            this.groupHeaderEmpresa.Name = "groupHeaderEmpresa";
            // 
            // txtEmpresaNombreH
            // 
            this.txtEmpresaNombreH.CanShrink = true;
            this.txtEmpresaNombreH.DataField = "IdEmpresaNombre";
            this.txtEmpresaNombreH.Height = 0.125F;
            this.txtEmpresaNombreH.Left = 0.31F;
            this.txtEmpresaNombreH.MultiLine = false;
            this.txtEmpresaNombreH.Name = "txtEmpresaNombreH";
            this.txtEmpresaNombreH.OutputFormat = resources.GetString("txtEmpresaNombreH.OutputFormat");
            this.txtEmpresaNombreH.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.txtEmpresaNombreH.Text = null;
            this.txtEmpresaNombreH.Top = 3.72529E-09F;
            this.txtEmpresaNombreH.Width = 7.933F;
            // 
            // txtEmpresaClaveH
            // 
            this.txtEmpresaClaveH.CanShrink = true;
            this.txtEmpresaClaveH.DataField = "IdEmpresaClave";
            this.txtEmpresaClaveH.Height = 0.125F;
            this.txtEmpresaClaveH.Left = 5.960464E-08F;
            this.txtEmpresaClaveH.Name = "txtEmpresaClaveH";
            this.txtEmpresaClaveH.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
                "char-set: 1";
            this.txtEmpresaClaveH.Text = null;
            this.txtEmpresaClaveH.Top = 3.72529E-09F;
            this.txtEmpresaClaveH.Width = 0.272F;
            // 
            // textBox5
            // 
            this.textBox5.CanShrink = true;
            this.textBox5.Height = 0.125F;
            this.textBox5.Left = 8.241F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox5.Text = ".";
            this.textBox5.Top = 0F;
            this.textBox5.Width = 0.0439992F;
            this.InitializeComponentPart2();
this.InitializeComponentPart3();
this.InitializeComponentPart4();
this.InitializeComponentPart5();
        }

        #endregion
	}
}
