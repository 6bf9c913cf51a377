/*
 * Reshapes one data-entry page for a numeric document type. ConfigurarOrdenCompra first puts a
 * shared set of header margins and visible controls back to a baseline. A switch on the type then
 * hides, shows, relabels and resizes controls and the columns of gridDetalle. Last, a few rules
 * that span several types, plus page-level boolean fields, override what the branch chose. Those
 * fields, such as _noUsarCosto or _capturarVariosProveedoresPorCompra, are only read here, while
 * _tipoComprobanteActual is written. Later steps overwrite earlier ones, so the order of the
 * blocks decides the final layout, and an optional callback runs only once that layout is
 * complete.
 */
#define SILVERLIGHT
using System;
using System.ServiceModel;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using Temas;
using Divelements.SilverlightTools;
using C1.Silverlight.Extended.Printing;
using System.Windows.Graphics;
using System.Windows.Printing;
using System.Windows.Print;
using CommonUI.Classes;
using CommonUI.Controles;
using CommonUI.PrintHelpers;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls.EditorHTML;
using VelleLio.Silverlight.Controls.EditorHTML.Core;
using VelleLio.Silverlight.Controls.MonthPicker;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Core;
using SuperADMINISTRADOR.UI.Compras.PreciosLibres;
using LiteLibrary.Excel;
using VelleLio.SuperCALCULADORA;
using VisControls;
using SuperADMINISTRADOR.UI.Control;
using SuperADMINISTRADOR.UI.Almacen;
using System.Windows.Controls.Primitives;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class EmitirComprobantesCompras : PaginaBase
    {
        /// <summary>
        /// Applies the layout for tipo, then invokes callback, if one is given, with tipo boxed as
        /// the sender and a new EventArgs. Columns of gridDetalle.Columnas are addressed by fixed
        /// indexes up to 14. A width of 0 is how a column is hidden here, and a positive width is
        /// how it comes back. Type values with no case of their own, such as 35, 36 or 95, run the
        /// default branch and are then adjusted by the checks after the switch.
        /// </summary>
        private void ConfigurarOrdenCompra(int tipo, EventHandler callback = null)
        {
            if (this._margenUtilidadOperativa == true)
            {
                this.gridDetalle.Columnas[12].Width = 100;
            }
            // Stored before any layout work; the same value is handed to callback at the very end.
            this._tipoComprobanteActual = tipo;
            // Baseline reset: the margins and visibilities from here to the switch undo what an
            // earlier call for another type may have changed, so each branch starts from the same
            // layout. The header margins set here are the spaced-out variant. Types 1 and 2, and
            // tipo 20 for some fields, pull the header controls back up with their own margins.
            this.txtPorcientoIVA.Visibility = Visibility.Collapsed;
            this.lblEstatusComp.Margin = new Thickness(621, 22, 0, 0);
            this.txtProveedor.Margin = new Thickness(55, 01, 0, 0);
            this.lblNombreProveedor.Margin = new Thickness(175, 0, 257, 31);
            this.lblNombreProveedor.Width = 413;
            this.lblNombreConsignado.Margin = new Thickness(175, 19, 431, 13);
            this.txtConsignadoA.Margin = new Thickness(30, 18, 0, 0);
            this.lblEstatusComp.Margin = new Thickness(621, 22, 0, 0);
            this.cboDepartamento.Margin = new Thickness(202, 20, 0, 0);
            this.chkPreventivo.Margin = new Thickness(10, 18, 0, 0);
            this.chkCorrectivo.Margin = new Thickness(104, 18, 0, 0);
            // From bdrTotales down to imgMoneda, totals, links and icons are made visible by
            // default. Tipo 20 collapses most of them again. The default branch briefly collapses
            // bdrTotales and txtSubtotalX before showing them again. _noUsarCosto can still hide
            // the totals after the switch.
            this.bdrTotales.Visibility = Visibility.Visible;
            this.txtSubtotalX.Visibility = Visibility.Visible;
            this.txtDescuentoGlobal.Visibility = Visibility.Visible;
            this.txtIvaX.Visibility = Visibility.Visible;
            this.txtTotalX.Visibility = Visibility.Visible;
            this.lblImprimierSegFormato.Visibility = Visibility.Visible;
            this.lblRecalcular.Visibility = Visibility.Visible;
            this.btnVistaPrevia.Visibility = Visibility.Visible;
            this.imgAnexarXML.Visibility = Visibility.Visible;
            this.imgAnexarXMLNC.Visibility = Visibility.Visible;
            this.lbl_ver_poliza2.Visibility = Visibility.Visible;
            this.lbl_ver_poliza1.Visibility = Visibility.Visible;
            this.lbl_ver_anticipo.Visibility = Visibility.Visible;
            this.lbl_administacionProyecto.Visibility = Visibility.Visible;
            this.linkOtrosCargos.Visibility = Visibility.Visible;
            this.linkComprobantesPendientes.Visibility = Visibility.Visible;
            this.linkEntrega.Visibility = Visibility.Visible;
            this.linkPagos.Visibility = Visibility.Visible;
            this.lblTotales.Visibility = Visibility.Visible;
            this.etqAnexaXMLCompra.Visibility = Visibility.Visible;
            this.etqAnexaXMLnc.Visibility = Visibility.Visible;
            this.imgPoliza1.Visibility = Visibility.Visible;
            this.imgPoliza2.Visibility = Visibility.Visible;
            this.imgAdmProy.Visibility = Visibility.Visible;
            this.ImgVerAnticipo.Visibility = Visibility.Visible;
            this.imgOtrosCargos.Visibility = Visibility.Visible;
            this.imgComprobantesPendientes.Visibility = Visibility.Visible;
            this.imgEntregaRecibe.Visibility = Visibility.Visible;
            this.btnBillete.Visibility = Visibility.Visible;
            this.imgDatosMedicos.Visibility = Visibility.Visible;
            this.imgMoneda.Visibility = Visibility.Visible;
            // gridDetalle always sits in row 8 of the parent Grid. Every branch below puts
            // btnComprobantePendiente in row 7 and varies only its margin: types 1, 2 and 20 use
            // (624, 4, 4, 16) and the rest use (624, 1, 0, 0).
            Grid.SetRow(this.gridDetalle, 8);
            // txtNotaCredito starts visible and every named case collapses it, so it stays visible
            // only for types that fall to the default branch, for example tipo 35.
            this.txtNotaCredito.Visibility = Visibility.Visible;
            // The three quantity fields and lblVeredicto are shown only by the tipo 20 branch;
            // collapsing them here keeps them hidden for every other type.
            this.txtCantidadFacturada.Visibility = Visibility.Collapsed;
            this.txtCantidadRecibida.Visibility = Visibility.Collapsed;
            this.txtCantidadReclamada.Visibility = Visibility.Collapsed;
            this.lblVeredicto.Visibility = Visibility.Collapsed;
            // Every branch sets its own visibility for txtPorcPrecioVenta, chkImpresionInv,
            // chkCambiarPrecio, chkCambiarCantidad and txtReferencia, because the baseline above
            // does not touch them.
            switch (tipo)
            {
                // Types 1 and 2 share the compact header. The margins below move the supplier,
                // consignee, status, department and checkbox controls up relative to the baseline,
                // and lblNombreProveedor shrinks from 413 to 302 wide.
                case 1:
                case 2:
                    this.txtNotaCredito.Visibility = Visibility.Collapsed;
                    this.txtProveedor.Margin = new Thickness(55, 16, 0, 0);
                    this.lblNombreProveedor.Margin = new Thickness(175, 17, 257, 14);
                    this.lblNombreProveedor.Width = 302;
                    this.lblNombreConsignado.Margin = new Thickness(175, 32, 431, 0);
                    this.txtConsignadoA.Margin = new Thickness(30, 33, 0, 0);
                    this.lblEstatusComp.Margin = new Thickness(621, -15, 0, 0);
                    this.cboDepartamento.Margin = new Thickness(202, 0, 0, 0);
                    this.chkPreventivo.Margin = new Thickness(10, 00, 0, 0);
                    this.chkCorrectivo.Margin = new Thickness(104, 00, 0, 0);
                    // Columns 8, 11, 12 and 13 are hidden for both types, and column 4 gets the
                    // short header "Cant". Columns 6, 7 and 10 are hidden too, unless
                    // _mostrarCostoImporteSC is true. In that case they keep whatever width they
                    // already had.
                    this.gridDetalle.Columnas[8].Width = 0;
                    this.gridDetalle.Columnas[11].Width = 0;
                    this.gridDetalle.Columnas[12].Width = 0;
                    this.gridDetalle.Columnas[4].Encabezado = "Cant";
                    if (this._mostrarCostoImporteSC == false)
                    {
                        this.gridDetalle.Columnas[6].Width = 0;
                        this.gridDetalle.Columnas[7].Width = 0;
                        this.gridDetalle.Columnas[10].Width = 0;
                    }
                    this.gridDetalle.Columnas[13].Width = 0;
                    // The supplier is optional for types 1 and 2, and required for 10, 12 and 13.
                    // Types 15, 50 and default require it only when
                    // _capturarVariosProveedoresPorCompra is false. Tipo 20 leaves the setting as
                    // it already was.
                    this.txtProveedor.EsObligatorio = false;
                    this.chkImpresionInv.Visibility = Visibility.Collapsed;
                    this.txtPorcPrecioVenta.Visibility = Visibility.Collapsed;
                    this.btnComprobantePendiente.Margin = new Thickness(624, 4, 4, 16);
                    Grid.SetRow(this.btnComprobantePendiente, 7);

                    // Both change boxes are unchecked before being hidden, so a checked state from
                    // an earlier type does not survive behind a hidden control.
                    this.chkCambiarPrecio.IsChecked = false;
                    this.chkCambiarCantidad.IsChecked = false;
                    this.chkCambiarPrecio.Visibility = Visibility.Collapsed;
                    this.chkCambiarCantidad.Visibility = Visibility.Collapsed;
                    this.txtReferencia.Visibility = Visibility.Collapsed;
                    this.lblFacturasAfectadasNC.Visibility = Visibility.Collapsed;
                    // cboSucursalDestino is shown only by this branch; every other branch
                    // collapses it.
                    this.cboSucursalDestino.Visibility = Visibility.Visible;
                    ctrlNivelCuenta.Visibility = Visibility.Collapsed;
                    etqCuenta.Visibility = Visibility.Collapsed;
                    this.lblVerCosto.Habilitar = false;
                    this.lblVerCalculosCostos.Habilitar = false;
                    this.txtFacturaProveedor.Visibility = Visibility.Collapsed;
                    this.lblFacProveedor.Visibility = Visibility.Collapsed;
                    this.txtFechaEmisionProv.Visibility = Visibility.Collapsed;
                    this.txtFechaFactProv.Visibility = Visibility.Collapsed;
                    this.lblNoGuia.Habilitar = false;
                    this.lblInformacionImportacion.Visibility = Visibility.Visible;
                    this.cboCuentaCompra.Visibility = Visibility.Collapsed;
                    this.cboCuentaInventario.Visibility = Visibility.Collapsed;
                    this.cboOrigenDestino.Visibility = Visibility.Collapsed;
                    this.lblOrigenDestino.Visibility = Visibility.Collapsed;
                    this.cboPaqueteria.Visibility = Visibility.Collapsed;
                    this.lblPaqueteria.Visibility = Visibility.Collapsed;
                    this.txtNoGuia.Visibility = Visibility.Collapsed;
                    this.lblNoGuia.Visibility = Visibility.Collapsed;
                    this.btnCargoExtra.Visibility = Visibility.Collapsed;
                    this.lblVerCalculosCostos.Visibility = Visibility.Collapsed;
                    this.lblVerCosto.Visibility = Visibility.Collapsed;
                    this.brdInfoImportacion.Visibility = Visibility.Collapsed;
                    // Types 1, 2 and 20 call IniciarGrid(true), while 10, 12, 13, 15 and default
                    // call IniciarGrid(false, true). Tipo 50 does not call it. The width changes
                    // made after the switch, for _noUsarCosto and the two column flags, happen
                    // after this call.
                    this.gridDetalle.IniciarGrid(true);
                    break;
                // Types 10, 12 and 13 make the supplier mandatory and set explicit widths for
                // columns 5 to 8 and 10 to 12. Types 1, 2 or 20 may have set those widths to 0 in
                // an earlier call. Columns 9 and 13 are left as they were.
                case 10:
                case 12:
                case 13:
                    this.txtProveedor.EsObligatorio = true;
                    this.txtNotaCredito.Visibility = Visibility.Collapsed;
                    this.gridDetalle.Columnas[5].Width = 55;
                    this.gridDetalle.Columnas[6].Width = 80;
                    this.gridDetalle.Columnas[7].Width = 37;
                    this.gridDetalle.Columnas[8].Width = 58;
                    this.gridDetalle.Columnas[10].Width = 70;
                    this.gridDetalle.Columnas[11].Width = 100;
                    this.gridDetalle.Columnas[12].Width = 100;
                    this.chkImpresionInv.Visibility = Visibility.Visible;
                    this.txtPorcPrecioVenta.Visibility = Visibility.Visible;
                    this.btnComprobantePendiente.Margin = new Thickness(624, 1, 0, 0);
                    Grid.SetRow(this.btnComprobantePendiente, 7);
                    // With _OcultarCambiarPrecioCantidad set, both change boxes are hidden,
                    // disabled and unchecked. Otherwise they are shown and enabled, but their
                    // checked state is kept as it was. The same block repeats in 15, 50 and
                    // default.
                    if (this._OcultarCambiarPrecioCantidad == true)
                    {
                        this.chkCambiarCantidad.Visibility = Visibility.Collapsed;
                        this.chkCambiarCantidad.IsEnabled = false;
                        this.chkCambiarCantidad.IsChecked = false;
                        this.chkCambiarPrecio.Visibility = Visibility.Collapsed;
                        this.chkCambiarPrecio.IsEnabled = false;
                        this.chkCambiarPrecio.IsChecked = false;
                    }
                    else
                    {
                        this.chkCambiarCantidad.Visibility = Visibility.Visible;
                        this.chkCambiarCantidad.IsEnabled = true;
                        this.chkCambiarPrecio.Visibility = Visibility.Visible;
                        this.chkCambiarPrecio.IsEnabled = true;
                    }
                    // txtReferencia is shown for all three types here, but the check after the
                    // switch collapses it again for 12 and 13, so only tipo 10 ends with it
                    // visible.
                    this.txtReferencia.Visibility = Visibility.Visible;
                    this.lblFacturasAfectadasNC.Visibility = Visibility.Collapsed;
                    this.cboSucursalDestino.Visibility = Visibility.Collapsed;
                    this.txtProveedor.Visibility = Visibility.Visible;
                    this.lblNombreProveedor.Visibility = Visibility.Visible;
                    ctrlNivelCuenta.Visibility = Visibility.Collapsed;
                    etqCuenta.Visibility = Visibility.Collapsed;
                    this.lblVerCosto.Habilitar = false;
                    this.lblVerCalculosCostos.Habilitar = false;
                    this.txtFacturaProveedor.Visibility = Visibility.Collapsed;
                    this.lblFacProveedor.Visibility = Visibility.Collapsed;
                    this.txtFechaEmisionProv.Visibility = Visibility.Collapsed;
                    this.txtFechaFactProv.Visibility = Visibility.Collapsed;
                    this.lblNoGuia.Habilitar = false;
                    // Columns 4 and 5 are relabelled as requested and pending quantity for these
                    // types, with help text on column 4. Tipo 15 and default instead label column
                    // 4 "Cant. Recibida".
                    this.gridDetalle.Columnas[4].Encabezado = "Cant. Solicitada";
                    this.gridDetalle.Columnas[4].TextoAyuda = "Cantidad que fue Solicitada en la Orden de Compra o Solicitud de Compra";
                    this.gridDetalle.Columnas[5].Encabezado = "Cant. Pendiente";
                    this.gridDetalle.IniciarGrid(false, true);
                    // These types set cboPaqueteria as the grid's ControlAnterior. Tipo 15 and
                    // default use txtPorcPrecioVenta instead, but only when neither
                    // _usarCapturaRapida nor _usaImportacion is set. Otherwise they leave
                    // ControlAnterior with whatever value it already had.
                    this.gridDetalle.ControlAnterior = this.cboPaqueteria;
                    this.lblInformacionImportacion.Visibility = Visibility.Visible;
                    this.cboCuentaCompra.Visibility = Visibility.Collapsed;
                    // cboCuentaCompra is collapsed first and shown again only for 10 or 12 with
                    // _mostrarCuentadeCompraEnOrdendeCompra; tipo 13 never shows it, even with the
                    // flag set.
                    if (this._mostrarCuentadeCompraEnOrdendeCompra == true && (tipo == 10 || tipo == 12))
                    {
                        this.cboCuentaCompra.Visibility = Visibility.Visible;
                    }
                    this.cboCuentaInventario.Visibility = Visibility.Collapsed;
                    this.cboPaqueteria.Visibility = Visibility.Visible;
                    this.lblPaqueteria.Visibility = Visibility.Visible;
                    this.txtNoGuia.Visibility = Visibility.Collapsed;
                    this.lblNoGuia.Visibility = Visibility.Collapsed;
                    this.btnCargoExtra.Visibility = Visibility.Visible;
                    // The supplier invoice field and its label were collapsed above for these
                    // types, so they appear only when _habilitarFacturaProvEnOC is true.
                    if (this._habilitarFacturaProvEnOC == true)
                    {
                        this.lblFacProveedor.Visibility = Visibility.Visible;
                        this.txtFacturaProveedor.Visibility = Visibility.Visible;
                    }
                    break;
                // Tipo 15 sets the same column widths as 10, 12 and 13, and labels column 5
                // "Can.Pend" and column 4 "Cant. Recibida". It shows the full set of cost, import,
                // shipping, guide and account controls.
                case 15:
                    this.txtNotaCredito.Visibility = Visibility.Collapsed;
                    this.gridDetalle.Columnas[5].Width = 55;
                    this.gridDetalle.Columnas[5].Encabezado = "Can.Pend";
                    this.gridDetalle.Columnas[6].Width = 80;
                    this.gridDetalle.Columnas[7].Width = 37;
                    this.gridDetalle.Columnas[8].Width = 58;
                    this.gridDetalle.Columnas[10].Width = 70;
                    this.gridDetalle.Columnas[11].Width = 100;
                    this.gridDetalle.Columnas[12].Width = 100;
                    // The negation makes the supplier optional when several suppliers per purchase
                    // are allowed: flag true gives EsObligatorio false, and flag false gives true.
                    this.txtProveedor.EsObligatorio = !this._capturarVariosProveedoresPorCompra;
                    this.chkImpresionInv.Visibility = Visibility.Visible;
                    this.txtPorcPrecioVenta.Visibility = Visibility.Visible;
                    this.btnComprobantePendiente.Margin = new Thickness(624, 1, 0, 0);
                    Grid.SetRow(this.btnComprobantePendiente, 7);
                    if (this._OcultarCambiarPrecioCantidad == true)
                    {
                        this.chkCambiarCantidad.Visibility = Visibility.Collapsed;
                        this.chkCambiarCantidad.IsEnabled = false;
                        this.chkCambiarCantidad.IsChecked = false;
                        this.chkCambiarPrecio.Visibility = Visibility.Collapsed;
                        this.chkCambiarPrecio.IsEnabled = false;
                        this.chkCambiarPrecio.IsChecked = false;
                    }
                    else
                    {
                        this.chkCambiarCantidad.Visibility = Visibility.Visible;
                        this.chkCambiarCantidad.IsEnabled = true;
                        this.chkCambiarPrecio.Visibility = Visibility.Visible;
                        this.chkCambiarPrecio.IsEnabled = true;
                    }
                    this.txtReferencia.Visibility = Visibility.Visible;
                    this.lblFacturasAfectadasNC.Visibility = Visibility.Collapsed;
                    this.cboSucursalDestino.Visibility = Visibility.Collapsed;
                    this.txtProveedor.Visibility = Visibility.Visible;
                    this.lblNombreProveedor.Visibility = Visibility.Visible;
                    // The account-level controls are shown only when _capturaCuentaContable is
                    // true. With the flag false, this branch leaves ctrlNivelCuenta and etqCuenta
                    // as they already were. ctrlNivelCentroCosto is made visible here and in
                    // default, and no branch of this method collapses it.
                    if (this._capturaCuentaContable == true)
                    {
                        ctrlNivelCuenta.Visibility = Visibility.Visible;
                        etqCuenta.Visibility = Visibility.Visible;
                        ctrlNivelCentroCosto.Visibility = Visibility.Visible;
                    }
                    this.btnMarcarSurtida.Visibility = Visibility.Collapsed;
                    this.txtPorcPrecioVenta.Visibility = Visibility.Visible;
                    this.lblVerCosto.Habilitar = true;
                    this.lblVerCalculosCostos.Habilitar = true;
                    this.txtFacturaProveedor.Visibility = Visibility.Visible;
                    this.lblFacProveedor.Visibility = Visibility.Visible;
                    this.txtFechaEmisionProv.Visibility = Visibility.Visible;
                    this.txtFechaFactProv.Visibility = Visibility.Visible;
                    // Types 1, 2, 10 to 13 and 20 disable lblNoGuia and hide the guide number.
                    // This branch instead enables and shows both txtNoGuia and lblNoGuia.
                    this.txtNoGuia.Habilitar = true;
                    this.lblNoGuia.Habilitar = true;
                    this.gridDetalle.Columnas[4].Encabezado = "Cant. Recibida";
                    this.gridDetalle.IniciarGrid(false, true);
                    if (!this._usarCapturaRapida && !this._usaImportacion)
                    {
                        this.gridDetalle.ControlAnterior = this.txtPorcPrecioVenta;
                    }
                    this.cboPaqueteria.Visibility = Visibility.Visible;
                    this.lblPaqueteria.Visibility = Visibility.Visible;
                    this.cboOrigenDestino.Visibility = Visibility.Visible;
                    this.lblOrigenDestino.Visibility = Visibility.Visible;
                    this.txtNoGuia.Visibility = Visibility.Visible;
                    this.lblNoGuia.Visibility = Visibility.Visible;
                    this.btnCargoExtra.Visibility = Visibility.Visible;
                    this.lblVerCalculosCostos.Visibility = Visibility.Visible;
                    this.lblVerCosto.Visibility = Visibility.Visible;
                    this.brdInfoImportacion.Visibility = Visibility.Visible;
                    this.lblInformacionImportacion.Visibility = Visibility.Visible;
                    // Both account combos are shown for 15 and default without any flag, whereas
                    // 10 and 12 show only cboCuentaCompra, and only under
                    // _mostrarCuentadeCompraEnOrdendeCompra.
                    this.cboCuentaCompra.Visibility = Visibility.Visible;
                    this.cboCuentaInventario.Visibility = Visibility.Visible;
                    break;
                // Tipo 20 uses the compact margins for status, department and the two checkboxes,
                // but leaves the supplier and consignee controls at the baseline margins. It hides
                // columns 5 to 13, so only columns 0 to 4 and 14 keep their widths.
                case 20:
                    this.txtNotaCredito.Visibility = Visibility.Collapsed;
                    this.lblEstatusComp.Margin = new Thickness(621, -15, 0, 0);
                    this.cboDepartamento.Margin = new Thickness(202, 0, 0, 0);
                    this.chkPreventivo.Margin = new Thickness(10, 00, 0, 0);
                    this.chkCorrectivo.Margin = new Thickness(104, 00, 0, 0);
                    this.gridDetalle.Columnas[4].Encabezado = "Cant";
                    this.gridDetalle.Columnas[5].Width = 0;
                    this.gridDetalle.Columnas[6].Width = 0;
                    this.gridDetalle.Columnas[7].Width = 0;
                    this.gridDetalle.Columnas[8].Width = 0;
                    this.gridDetalle.Columnas[9].Width = 0;
                    this.gridDetalle.Columnas[10].Width = 0;
                    this.gridDetalle.Columnas[11].Width = 0;
                    this.gridDetalle.Columnas[12].Width = 0;
                    this.gridDetalle.Columnas[13].Width = 0;
                    this.chkImpresionInv.Visibility = Visibility.Collapsed;
                    this.txtPorcPrecioVenta.Visibility = Visibility.Collapsed;
                    this.btnComprobantePendiente.Margin = new Thickness(624, 4, 4, 16);
                    Grid.SetRow(this.btnComprobantePendiente, 7);

                    this.chkCambiarPrecio.IsChecked = false;
                    this.chkCambiarCantidad.IsChecked = false;
                    this.chkCambiarPrecio.Visibility = Visibility.Collapsed;
                    this.chkCambiarCantidad.Visibility = Visibility.Collapsed;
                    this.txtReferencia.Visibility = Visibility.Visible;
                    this.lblFacturasAfectadasNC.Visibility = Visibility.Collapsed;
                    this.cboSucursalDestino.Visibility = Visibility.Collapsed;
                    ctrlNivelCuenta.Visibility = Visibility.Collapsed;
                    etqCuenta.Visibility = Visibility.Collapsed;
                    this.lblVerCosto.Habilitar = false;
                    this.lblVerCalculosCostos.Habilitar = false;
                    this.txtFacturaProveedor.Visibility = Visibility.Visible;
                    this.lblFacProveedor.Visibility = Visibility.Visible;
                    this.txtFechaEmisionProv.Visibility = Visibility.Collapsed;
                    this.txtFechaFactProv.Visibility = Visibility.Collapsed;
                    this.lblNoGuia.Habilitar = false;
                    this.lblInformacionImportacion.Visibility = Visibility.Collapsed;
                    this.cboCuentaCompra.Visibility = Visibility.Collapsed;
                    this.cboCuentaInventario.Visibility = Visibility.Collapsed;
                    this.cboOrigenDestino.Visibility = Visibility.Collapsed;
                    this.lblOrigenDestino.Visibility = Visibility.Collapsed;
                    this.cboPaqueteria.Visibility = Visibility.Collapsed;
                    this.lblPaqueteria.Visibility = Visibility.Collapsed;
                    this.txtNoGuia.Visibility = Visibility.Collapsed;
                    this.lblNoGuia.Visibility = Visibility.Collapsed;
                    this.btnCargoExtra.Visibility = Visibility.Collapsed;
                    this.lblVerCalculosCostos.Visibility = Visibility.Collapsed;
                    this.lblVerCosto.Visibility = Visibility.Collapsed;
                    this.brdInfoImportacion.Visibility = Visibility.Collapsed;
                    // From here to imgDatosMedicos this branch collapses the totals, links and
                    // icons that the baseline showed. bdrTotales and imgMoneda are not among them,
                    // so they stay visible for tipo 20.
                    this.txtSubtotalX.Visibility = Visibility.Collapsed;
                    this.txtDescuentoGlobal.Visibility = Visibility.Collapsed;
                    this.txtIvaX.Visibility = Visibility.Collapsed;
                    this.txtTotalX.Visibility = Visibility.Collapsed;
                    this.lblImprimierSegFormato.Visibility = Visibility.Collapsed;
                    this.lblRecalcular.Visibility = Visibility.Collapsed;
                    this.btnVistaPrevia.Visibility = Visibility.Collapsed;
                    this.imgAnexarXML.Visibility = Visibility.Collapsed;
                    this.imgAnexarXMLNC.Visibility = Visibility.Collapsed;
                    this.lbl_ver_poliza2.Visibility = Visibility.Collapsed;
                    this.lbl_ver_poliza1.Visibility = Visibility.Collapsed;
                    this.lbl_ver_anticipo.Visibility = Visibility.Collapsed;
                    this.lbl_administacionProyecto.Visibility = Visibility.Collapsed;
                    this.linkOtrosCargos.Visibility = Visibility.Collapsed;
                    this.linkComprobantesPendientes.Visibility = Visibility.Collapsed;
                    this.linkEntrega.Visibility = Visibility.Collapsed;
                    this.linkPagos.Visibility = Visibility.Collapsed;
                    this.lblTotales.Visibility = Visibility.Collapsed;
                    this.etqAnexaXMLCompra.Visibility = Visibility.Collapsed;
                    this.etqAnexaXMLnc.Visibility = Visibility.Collapsed;
                    this.imgPoliza1.Visibility = Visibility.Collapsed;
                    this.imgPoliza2.Visibility = Visibility.Collapsed;
                    this.imgAdmProy.Visibility = Visibility.Collapsed;
                    this.ImgVerAnticipo.Visibility = Visibility.Collapsed;
                    this.imgOtrosCargos.Visibility = Visibility.Collapsed;
                    this.imgComprobantesPendientes.Visibility = Visibility.Collapsed;
                    this.imgEntregaRecibe.Visibility = Visibility.Collapsed;
                    this.btnBillete.Visibility = Visibility.Collapsed;
                    this.imgDatosMedicos.Visibility = Visibility.Collapsed;
                    // This is the only place the billed, received and claimed quantity fields and
                    // lblVeredicto are made visible after the baseline collapsed them.
                    this.txtCantidadFacturada.Visibility = Visibility.Visible;
                    this.txtCantidadRecibida.Visibility = Visibility.Visible;
                    this.txtCantidadReclamada.Visibility = Visibility.Visible;
                    this.lblVeredicto.Visibility = Visibility.Visible;
                    // These two assignments come after the collapse a few lines above, so both
                    // supplier date fields end visible for tipo 20, alongside txtFacturaProveedor.
                    this.txtFechaEmisionProv.Visibility = Visibility.Visible;
                    this.txtFechaFactProv.Visibility = Visibility.Visible;

                    this.gridDetalle.IniciarGrid(true);
                    break;
                // Tipo 50 sets the same column widths and change-box logic as 15 and default, and
                // it is the only branch that shows lblFacturasAfectadasNC. It does not call
                // IniciarGrid or set column 4's header. It also leaves the shipping, guide,
                // account and cost-label controls untouched, so they keep the state from the
                // baseline or from an earlier call.
                case 50:
                    this.txtNotaCredito.Visibility = Visibility.Collapsed;
                    this.gridDetalle.Columnas[5].Width = 55;
                    this.gridDetalle.Columnas[5].Encabezado = "Can.Pend";
                    this.gridDetalle.Columnas[6].Width = 80;
                    this.gridDetalle.Columnas[7].Width = 37;
                    this.gridDetalle.Columnas[8].Width = 58;
                    this.gridDetalle.Columnas[10].Width = 70;
                    this.gridDetalle.Columnas[11].Width = 100;
                    this.gridDetalle.Columnas[12].Width = 100;
                    this.txtProveedor.EsObligatorio = !this._capturarVariosProveedoresPorCompra;
                    this.chkImpresionInv.Visibility = Visibility.Visible;
                    this.txtPorcPrecioVenta.Visibility = Visibility.Visible;
                    this.btnComprobantePendiente.Margin = new Thickness(624, 1, 0, 0);
                    Grid.SetRow(this.btnComprobantePendiente, 7);
                    if (this._OcultarCambiarPrecioCantidad == true)
                    {
                        this.chkCambiarCantidad.Visibility = Visibility.Collapsed;
                        this.chkCambiarCantidad.IsEnabled = false;
                        this.chkCambiarCantidad.IsChecked = false;
                        this.chkCambiarPrecio.Visibility = Visibility.Collapsed;
                        this.chkCambiarPrecio.IsEnabled = false;
                        this.chkCambiarPrecio.IsChecked = false;
                    }
                    else
                    {
                        this.chkCambiarCantidad.Visibility = Visibility.Visible;
                        this.chkCambiarCantidad.IsEnabled = true;
                        this.chkCambiarPrecio.Visibility = Visibility.Visible;
                        this.chkCambiarPrecio.IsEnabled = true;
                    }
                    this.txtReferencia.Visibility = Visibility.Visible;
                    this.lblFacturasAfectadasNC.Visibility = Visibility.Visible;
                    this.txtFacturaProveedor.Visibility = Visibility.Visible;
                    this.lblFacProveedor.Visibility = Visibility.Visible;
                    this.txtFechaEmisionProv.Visibility = Visibility.Visible;
                    this.txtFechaFactProv.Visibility = Visibility.Visible;
                    this.cboSucursalDestino.Visibility = Visibility.Collapsed;
                    break;
                // The default branch covers every tipo without its own case, including 35, 36 and
                // 95, which are tested after the switch. bdrTotales and txtSubtotalX are collapsed
                // here and then shown again further down in the same branch, so they end visible.
                default:
                    this.bdrTotales.Visibility = Visibility.Collapsed;
                    this.txtSubtotalX.Visibility = Visibility.Collapsed;
                    this.gridDetalle.Columnas[5].Width = 55;
                    this.gridDetalle.Columnas[5].Encabezado = "Can.Pend";
                    this.gridDetalle.Columnas[6].Width = 80;
                    this.gridDetalle.Columnas[7].Width = 37;
                    this.gridDetalle.Columnas[8].Width = 58;
                    this.gridDetalle.Columnas[10].Width = 70;
                    this.gridDetalle.Columnas[11].Width = 100;
                    this.gridDetalle.Columnas[12].Width = 100;
                    // Same supplier rule as 15 and 50: the header supplier is required only when
                    // _capturarVariosProveedoresPorCompra is false.
                    this.txtProveedor.EsObligatorio = !this._capturarVariosProveedoresPorCompra;
                    this.chkImpresionInv.Visibility = Visibility.Visible;
                    this.txtPorcPrecioVenta.Visibility = Visibility.Visible;
                    this.btnComprobantePendiente.Margin = new Thickness(624, 1, 0, 0);
                    Grid.SetRow(this.btnComprobantePendiente, 7);
                    if (this._OcultarCambiarPrecioCantidad == true)
                    {
                        this.chkCambiarCantidad.Visibility = Visibility.Collapsed;
                        this.chkCambiarCantidad.IsEnabled = false;
                        this.chkCambiarCantidad.IsChecked = false;
                        this.chkCambiarPrecio.Visibility = Visibility.Collapsed;
                        this.chkCambiarPrecio.IsEnabled = false;
                        this.chkCambiarPrecio.IsChecked = false;
                    }
                    else
                    {
                        this.chkCambiarCantidad.Visibility = Visibility.Visible;
                        this.chkCambiarCantidad.IsEnabled = true;
                        this.chkCambiarPrecio.Visibility = Visibility.Visible;
                        this.chkCambiarPrecio.IsEnabled = true;
                    }
                    this.txtReferencia.Visibility = Visibility.Visible;
                    // As in tipo 15, the account-level controls are shown only under
                    // _capturaCuentaContable and are otherwise left as they were.
                    if (this._capturaCuentaContable == true)
                    {
                        ctrlNivelCuenta.Visibility = Visibility.Visible;
                        etqCuenta.Visibility = Visibility.Visible;
                        ctrlNivelCentroCosto.Visibility = Visibility.Visible;
                    }
                    this.lblFacturasAfectadasNC.Visibility = Visibility.Collapsed;
                    this.cboSucursalDestino.Visibility = Visibility.Collapsed;
                    this.txtProveedor.Visibility = Visibility.Visible;
                    this.lblNombreProveedor.Visibility = Visibility.Visible;
                    this.btnCargoExtra.Visibility = Visibility.Visible;
                    this.cboPaqueteria.Visibility = Visibility.Visible;
                    this.lblPaqueteria.Visibility = Visibility.Visible;
                    this.cboOrigenDestino.Visibility = Visibility.Visible;
                    this.lblOrigenDestino.Visibility = Visibility.Visible;
                    this.cboCuentaCompra.Visibility = Visibility.Visible;
                    this.cboCuentaInventario.Visibility = Visibility.Visible;
                    this.btnMarcarSurtida.Visibility = Visibility.Collapsed;
                    this.txtPorcPrecioVenta.Visibility = Visibility.Visible;
                    this.lblVerCosto.Habilitar = true;
                    this.lblVerCalculosCostos.Habilitar = true;
                    this.txtFacturaProveedor.Visibility = Visibility.Visible;
                    this.lblFacProveedor.Visibility = Visibility.Visible;
                    this.txtFechaEmisionProv.Visibility = Visibility.Visible;
                    this.txtFechaFactProv.Visibility = Visibility.Visible;
                    this.lblInformacionImportacion.Visibility = Visibility.Visible;
                    this.txtNoGuia.Visibility = Visibility.Visible;
                    this.lblNoGuia.Visibility = Visibility.Visible;
                    this.txtNoGuia.Habilitar = true;
                    this.lblNoGuia.Habilitar = true;

                    this.lblVerCalculosCostos.Visibility = Visibility.Visible;
                    this.lblVerCosto.Visibility = Visibility.Visible;
                    this.brdInfoImportacion.Visibility = Visibility.Visible;
                    this.bdrTotales.Visibility = Visibility.Visible;
                    this.txtSubtotalX.Visibility = Visibility.Visible;
                    this.txtDescuentoGlobal.Visibility = Visibility.Visible;
                    this.txtIvaX.Visibility = Visibility.Visible;
                    this.txtTotalX.Visibility = Visibility.Visible;
                    this.lblImprimierSegFormato.Visibility = Visibility.Visible;
                    this.lblRecalcular.Visibility = Visibility.Visible;
                    this.btnVistaPrevia.Visibility = Visibility.Visible;
                    this.imgAnexarXML.Visibility = Visibility.Visible;
                    this.imgAnexarXMLNC.Visibility = Visibility.Visible;
                    this.lbl_ver_poliza2.Visibility = Visibility.Visible;
                    this.lbl_ver_poliza1.Visibility = Visibility.Visible;
                    this.lbl_ver_anticipo.Visibility = Visibility.Visible;
                    this.lbl_administacionProyecto.Visibility = Visibility.Visible;
                    this.linkOtrosCargos.Visibility = Visibility.Visible;
                    this.linkComprobantesPendientes.Visibility = Visibility.Visible;
                    this.linkEntrega.Visibility = Visibility.Visible;
                    this.linkPagos.Visibility = Visibility.Visible;
                    this.lblTotales.Visibility = Visibility.Visible;
                    this.etqAnexaXMLCompra.Visibility = Visibility.Visible;
                    this.etqAnexaXMLnc.Visibility = Visibility.Visible;
                    this.imgPoliza1.Visibility = Visibility.Visible;
                    this.imgPoliza2.Visibility = Visibility.Visible;
                    this.imgAdmProy.Visibility = Visibility.Visible;
                    this.ImgVerAnticipo.Visibility = Visibility.Visible;
                    this.imgOtrosCargos.Visibility = Visibility.Visible;
                    this.imgComprobantesPendientes.Visibility = Visibility.Visible;
                    this.imgEntregaRecibe.Visibility = Visibility.Visible;
                    this.btnBillete.Visibility = Visibility.Visible;
                    this.imgDatosMedicos.Visibility = Visibility.Visible;
                    this.imgMoneda.Visibility = Visibility.Visible;
                    // Same column 4 header, grid initialization and ControlAnterior rule as tipo
                    // 15.
                    this.gridDetalle.Columnas[4].Encabezado = "Cant. Recibida";
                    this.gridDetalle.IniciarGrid(false, true);
                    if (!this._usarCapturaRapida && !this._usaImportacion)
                    {
                        this.gridDetalle.ControlAnterior = this.txtPorcPrecioVenta;
                    }
                    break;
            }

            // Types 2, 12, 13, 35, 36 and 95 collapse txtPorcPrecioVenta, lblEstatusComp and
            // txtReferencia, and show chkPreventivo, chkCorrectivo and cboDepartamento. All other
            // types hide those last three. This runs after the switch, so it overrides the branch.
            // For example, tipo 12 showed txtPorcPrecioVenta in its case but ends with it
            // collapsed, while tipo 1 shares a case with 2 but takes the else path.
            if (tipo == 2 || tipo == 12 || tipo == 35 || tipo == 95 || tipo == 13 || tipo == 36)
            {
                this.txtPorcPrecioVenta.Visibility = Visibility.Collapsed;
                this.lblEstatusComp.Visibility = Visibility.Collapsed;
                this.txtReferencia.Visibility = Visibility.Collapsed;
                this.chkPreventivo.Visibility = Visibility.Visible;
                this.chkCorrectivo.Visibility = Visibility.Visible;
                this.cboDepartamento.Visibility = Visibility.Visible;
            }
            else
            {
                this.chkPreventivo.Visibility = Visibility.Collapsed;
                this.chkCorrectivo.Visibility = Visibility.Collapsed;
                this.cboDepartamento.Visibility = Visibility.Collapsed;
            }

            // With _noUsarCosto set, the totals, columns 6 to 14, the cost labels, btnBillete and
            // imgMoneda are hidden for every type except 12, 13, 35, 36 and 95. Tipo 2 is not in
            // this exclusion even though it is in the check above, so both blocks apply to tipo 2,
            // while tipo 12 gets only the first.
            if (this._noUsarCosto == true &&
                tipo != 35 && tipo != 12 && tipo != 95 &&
                tipo != 13 && tipo != 36)
            {
                this.txtSubtotalX.Visibility = Visibility.Collapsed;
                this.txtDescuentoGlobal.Visibility = Visibility.Collapsed;
                this.txtIvaX.Visibility = Visibility.Collapsed;
                this.txtTotalX.Visibility = Visibility.Collapsed;
                this.gridDetalle.Columnas[6].Width = 0;
                this.gridDetalle.Columnas[7].Width = 0;
                this.gridDetalle.Columnas[8].Width = 0;
                this.gridDetalle.Columnas[9].Width = 0;
                this.gridDetalle.Columnas[10].Width = 0;
                this.gridDetalle.Columnas[11].Width = 0;
                this.gridDetalle.Columnas[12].Width = 0;
                this.gridDetalle.Columnas[13].Width = 0;
                this.gridDetalle.Columnas[14].Width = 0;
                this.lblVerCosto.Visibility = Visibility.Collapsed;
                this.lblVerCalculosCostos.Visibility = Visibility.Collapsed;
                this.lblTotales.Visibility = Visibility.Collapsed;
                this.lblRecalcular.Visibility = Visibility.Collapsed;
                this.btnBillete.Visibility = Visibility.Collapsed;
                this.imgMoneda.Visibility = Visibility.Collapsed;
            }
            // Both column flags run after the switch and the cost block, so they hide column 12 or
            // 13 whatever width a branch gave it. For example, tipo 15 sets column 12 to 100, and
            // _OcultarColPrecioVentAct brings it back to 0.
            if (this._OcultarColPrecioVentAct == true)
            {
                this.gridDetalle.Columnas[12].Width = 0;
            }
            if (this._OcultarColPrecioSug == true)
            {
                this.gridDetalle.Columnas[13].Width = 0;
            }
            // When EsSelva() returns true, chkImpresionInv is hidden and unchecked for every type.
            // This overrides the branches that showed it: 10 to 13, 15, 50 and default.
            if (EsSelva())
            {
                this.chkImpresionInv.Visibility = Visibility.Collapsed;
                this.chkImpresionInv.IsChecked = false;
            }
            // The callback runs last, after every visibility and width change, and receives tipo
            // as the sender object; passing no callback skips this step.
            if (callback != null)
            {
                callback(tipo, new EventArgs());
            }
        }
    }
}
