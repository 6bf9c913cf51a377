/*
 * Wires up the purchase-document emission page when it loads. On the first pass only, it
 * subscribes the toolbar buttons, combo boxes, grid events and detail-row popup panels, sets the
 * keyboard focus chains and sizes the main grid. When a purchase id was supplied, it also reloads
 * that purchase along with its cascading combos. The _cargoCompra flag is checked at the start and
 * set true as the last step, so a second Loaded event does not stack duplicate handlers. Most
 * handlers share page state, chiefly ComprobanteActual, the row returned by ObtenerDetalleEdicion,
 * _articuloConversion and the grid data source, and many end by moving focus to a numbered grid
 * column so row capture can continue.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Linq;
using System.Windows.Documents;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Cuentas;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Facturacion;
using SuperADMINISTRADOR.UI.Sistema;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using System.ServiceModel;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Operaciones;
using SuperADMINISTRADOR.UI.Catalagos;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Proyectos;
using SuperADMINISTRADOR.UI.Ventas;
using SuperADMINISTRADOR.UI.Sistema.Administracion;
using SuperADMINISTRADOR.UI.Departamentos;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class EmitirComprobantesCompras : PaginaBase
    {

        /// <summary>
        /// Loaded handler for the page. The two resets just below run on every Loaded event;
        /// everything else is behind the _cargoCompra guard and runs once per page instance.
        /// </summary>
        private void EmitirComprobantes_Loaded(object sender, RoutedEventArgs e)
        {

            ServiciosBusquedaGenerica objOpe = new ServiciosBusquedaGenerica();
            // Inventory printing is checked again on every load, including later Loaded events
            // after the first wiring pass.
            chkImpresionInv.IsChecked = true;

            // border2 frames the hover caption etqNombre. It starts hidden, and only the
            // MouseEnter handlers below show it, and only for a combo that has a selection.
            border2.Visibility = Visibility.Collapsed;

            // One-time guard: without it, each extra Loaded event would add every lambda below
            // again, and one click would then run the same action several times.
            if (!_cargoCompra)
            {
                if (Pbase != null)
                {
                    // Form-complete notifications from the base page's request manager go to
                    // RequestManager_FormComplete.
                    Pbase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                    Pbase.btnImprimir_onClick += new EventHandler(Pbase_btnImprimir_onClick);

                    // The second-format print link has its own handler, separate from the toolbar
                    // print button wired further down.
                    lblImprimierSegFormato.Hipervinculo_onClick += new EventHandler(lblImprimierSegFormato_Hipervinculo_onClick);
                    // Delete on the toolbar does not remove anything here; it goes through
                    // VerificarEliminarComprobante, which decides whether and how the current
                    // document can be deleted.
                    Pbase.ObtenerBarraBotones().btnEliminar_onClick += (s, a) =>
                    {
                        VerificarEliminarComprobante();
                    };

                    // Last-record navigation searches with folio 0 and the trailing flags (true,
                    // false, true). The result goes to DespuesBuscarComprobantePorFolio, the same
                    // callback used by first, next and previous.
                    Pbase.ObtenerBarraBotones().btnUltimo_onClick += (ass, saa) =>
                        {
                            // Set before every toolbar navigation search (first, last, next,
                            // previous). The id-based reload further down does not set it and uses
                            // _recargaPorId instead.
                            precionoTeclaNavegacion = true;
                            BuscarComprobantePorFolio(cboEmpresa.SelectedId, cboSucursal.SelectedId, cboComprobante.SelectedId, cboSerie.Text, 0, (s, a) =>
                            {
                                DespuesBuscarComprobantePorFolio(s);
                            }, true, false, true);
                        };

                    // Hover caption shared by every combo below: while the pointer is over a combo
                    // whose SelectedId is not 0, etqNombre shows the selected item's Clave and
                    // Nombre joined by one space. For example, Clave "01" and Nombre "Matriz" show
                    // "01 Matriz". With SelectedId 0 nothing is shown, so the SelectedItem cast is
                    // never reached for an empty combo.
                    cboEmpresa.MouseEnter += (ass, saa) =>
                    {
                        if (cboEmpresa.SelectedId != 0)
                        {
                            etqNombre.Text = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboEmpresa.SelectedItem).Clave +
                                " " + ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboEmpresa.SelectedItem).Nombre;

                            border2.Visibility = Visibility.Visible;

                        }
                    };
                    // Leaving the combo hides the caption and clears its text, so a stale caption
                    // from one combo never appears over another.
                    cboEmpresa.MouseLeave += (aas, saa) =>
                    {
                        border2.Visibility = Visibility.Collapsed;
                        etqNombre.Text = "";
                    };

                    // Same hover caption for the branch combo; it shares etqNombre and border2
                    // with all the others.
                    cboSucursal.MouseEnter += (ass, saa) =>
                    {
                        if (cboSucursal.SelectedId != 0)
                        {
                            etqNombre.Text = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboSucursal.SelectedItem).Clave +
                                " " + ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboSucursal.SelectedItem).Nombre;

                            border2.Visibility = Visibility.Visible;

                        }
                    };

                    cboSucursal.MouseLeave += (aas, saa) =>
                    {
                        border2.Visibility = Visibility.Collapsed;
                        etqNombre.Text = "";
                    };

                    // Same hover caption for the document-type combo.
                    cboComprobante.MouseEnter += (ass, saa) =>
                    {
                        if (cboComprobante.SelectedId != 0)
                        {
                            etqNombre.Text = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboComprobante.SelectedItem).Clave +
                                " " + ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboComprobante.SelectedItem).Nombre;

                            border2.Visibility = Visibility.Visible;

                        }
                    };

                    cboComprobante.MouseLeave += (aas, saa) =>
                    {
                        border2.Visibility = Visibility.Collapsed;
                        etqNombre.Text = "";
                    };

                    // Same hover caption for the series combo; cboSerie.Text, not its id, is what
                    // the navigation searches send.
                    cboSerie.MouseEnter += (ass, saa) =>
                    {
                        if (cboSerie.SelectedId != 0)
                        {
                            etqNombre.Text = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboSerie.SelectedItem).Clave +
                                " " + ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboSerie.SelectedItem).Nombre;

                            border2.Visibility = Visibility.Visible;

                        }
                    };

                    cboSerie.MouseLeave += (aas, saa) =>
                    {
                        border2.Visibility = Visibility.Collapsed;
                        etqNombre.Text = "";

                    };




                    // The three Copia combos (series, branch, document type) get the same caption
                    // pattern as their main counterparts.
                    cboSerieCopia.MouseEnter += (ass, saa) =>
                    {
                        if (cboSerieCopia.SelectedId != 0)
                        {
                            etqNombre.Text = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboSerieCopia.SelectedItem).Clave +
                                " " + ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboSerieCopia.SelectedItem).Nombre;

                            border2.Visibility = Visibility.Visible;

                        }
                    };

                    cboSerieCopia.MouseLeave += (aas, saa) =>
                    {
                        border2.Visibility = Visibility.Collapsed;
                        etqNombre.Text = "";

                    };

                    cboSucursalCopia.MouseEnter += (ass, saa) =>
                    {
                        if (cboSucursalCopia.SelectedId != 0)
                        {
                            etqNombre.Text = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboSucursalCopia.SelectedItem).Clave +
                                " " + ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboSucursalCopia.SelectedItem).Nombre;

                            border2.Visibility = Visibility.Visible;

                        }
                    };

                    cboSucursalCopia.MouseLeave += (aas, saa) =>
                    {
                        border2.Visibility = Visibility.Collapsed;
                        etqNombre.Text = "";

                    };

                    cboComprobanteCopia.MouseEnter += (ass, saa) =>
                    {
                        if (cboComprobanteCopia.SelectedId != 0)
                        {
                            etqNombre.Text = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboComprobanteCopia.SelectedItem).Clave +
                                " " + ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboComprobanteCopia.SelectedItem).Nombre;

                            border2.Visibility = Visibility.Visible;

                        }
                    };

                    cboComprobanteCopia.MouseLeave += (aas, saa) =>
                    {
                        border2.Visibility = Visibility.Collapsed;
                        etqNombre.Text = "";

                    };

                    // Caption for the vehicle combo; its hyperlink, wired further down, opens the
                    // vehicle panel for the current document.
                    cboVehiculo.MouseEnter += (ass, saa) =>
                    {
                        if (cboVehiculo.SelectedId != 0)
                        {
                            etqNombre.Text = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboVehiculo.SelectedItem).Clave +
                                " " + ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboVehiculo.SelectedItem).Nombre;

                            border2.Visibility = Visibility.Visible;
                        }
                    };

                    cboVehiculo.MouseLeave += (aas, saa) =>
                    {
                        border2.Visibility = Visibility.Collapsed;
                        etqNombre.Text = "";

                    };

                    // Caption for the currency combo; its selection change is handled by
                    // cboMoneda_ElementoSeleccionado, subscribed near the end of the method.
                    cboMoneda.MouseEnter += (ass, saa) =>
                    {
                        if (cboMoneda.SelectedId != 0)
                        {
                            etqNombre.Text = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboMoneda.SelectedItem).Clave +
                                " " + ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboMoneda.SelectedItem).Nombre;

                            border2.Visibility = Visibility.Visible;

                        }
                    };

                    cboMoneda.MouseLeave += (aas, saa) =>
                    {
                        border2.Visibility = Visibility.Collapsed;
                        etqNombre.Text = "";

                    };


                    cboChofer.MouseEnter += (ass, saa) =>
                    {
                        if (cboChofer.SelectedId != 0)
                        {
                            etqNombre.Text = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboChofer.SelectedItem).Clave +
                                " " + ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboChofer.SelectedItem).Nombre;

                            border2.Visibility = Visibility.Visible;

                        }
                    };

                    cboChofer.MouseLeave += (aas, saa) =>
                    {
                        border2.Visibility = Visibility.Collapsed;
                        etqNombre.Text = "";

                    };

                    cboComprador.MouseEnter += (ass, saa) =>
                    {
                        if (cboComprador.SelectedId != 0)
                        {
                            etqNombre.Text = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboComprador.SelectedItem).Clave +
                                " " + ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboComprador.SelectedItem).Nombre;

                            border2.Visibility = Visibility.Visible;

                        }
                    };

                    cboComprador.MouseLeave += (aas, saa) =>
                    {
                        border2.Visibility = Visibility.Collapsed;
                        etqNombre.Text = "";

                    };

                    cboOrigenDestino.MouseEnter += (ass, saa) =>
                    {
                        if (cboOrigenDestino.SelectedId != 0)
                        {
                            etqNombre.Text = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboOrigenDestino.SelectedItem).Clave +
                                " " + ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboOrigenDestino.SelectedItem).Nombre;

                            border2.Visibility = Visibility.Visible;

                        }
                    };

                    cboOrigenDestino.MouseLeave += (aas, saa) =>
                    {
                        border2.Visibility = Visibility.Collapsed;
                        etqNombre.Text = "";

                    };

                    cboPaqueteria.MouseEnter += (ass, saa) =>
                    {
                        if (cboPaqueteria.SelectedId != 0)
                        {
                            etqNombre.Text = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboPaqueteria.SelectedItem).Clave +
                                " " + ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboPaqueteria.SelectedItem).Nombre;

                            border2.Visibility = Visibility.Visible;

                        }
                    };

                    cboPaqueteria.MouseLeave += (aas, saa) =>
                    {
                        border2.Visibility = Visibility.Collapsed;
                        etqNombre.Text = "";

                    };

                    // comboText1 receives the same caption pattern as the named combos.
                    comboText1.MouseEnter += (ass, saa) =>
                    {
                        if (comboText1.SelectedId != 0)
                        {
                            etqNombre.Text = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)comboText1.SelectedItem).Clave +
                                " " + ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)comboText1.SelectedItem).Nombre;

                            border2.Visibility = Visibility.Visible;

                        }
                    };

                    comboText1.MouseLeave += (aas, saa) =>
                    {
                        border2.Visibility = Visibility.Collapsed;
                        etqNombre.Text = "";

                    };


                    cboCuentaCompra.MouseEnter += (ass, saa) =>
                    {
                        if (cboCuentaCompra.SelectedId != 0)
                        {
                            etqNombre.Text = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboCuentaCompra.SelectedItem).Clave +
                                " " + ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboCuentaCompra.SelectedItem).Nombre;

                            border2.Visibility = Visibility.Visible;

                        }
                    };


                    // Purchase-account selection has its own handler, subscribed between the
                    // caption's enter and leave handlers.
                    cboCuentaCompra.ElementoSeleccionado += new EventHandler(cboCuentaCompra_ElementoSeleccionado);

                    cboCuentaCompra.MouseLeave += (aas, saa) =>
                    {
                        border2.Visibility = Visibility.Collapsed;
                        etqNombre.Text = "";

                    };


                    // Caption for the inventory-account combo.
                    cboCuentaInventario.MouseEnter += (ass, saa) =>
                    {
                        if (cboCuentaInventario.SelectedId != 0)
                        {
                            etqNombre.Text = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboCuentaInventario.SelectedItem).Clave +
                                " " + ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboCuentaInventario.SelectedItem).Nombre;

                            border2.Visibility = Visibility.Visible;

                        }
                    };

                    cboCuentaInventario.MouseLeave += (aas, saa) =>
                    {
                        border2.Visibility = Visibility.Collapsed;
                        etqNombre.Text = "";

                    };

                    // Caption for the department combo; its hyperlink is wired separately to
                    // cboDepartamento_Hipervinculo_onClick.
                    cboDepartamento.MouseEnter += (ass, saa) =>
                    {
                        if (cboDepartamento.SelectedId != 0)
                        {
                            etqNombre.Text = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboDepartamento.SelectedItem).Clave +
                                " " + ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboDepartamento.SelectedItem).Nombre;

                            border2.Visibility = Visibility.Visible;

                        }
                    };

                    cboDepartamento.MouseLeave += (aas, saa) =>
                    {
                        border2.Visibility = Visibility.Collapsed;
                        etqNombre.Text = "";

                    };

                    // Caption for the vehicle-service combo, the last combo given the hover
                    // pattern.
                    cboServicioVehiculo.MouseEnter += (ass, saa) =>
                    {
                        if (cboServicioVehiculo.SelectedId != 0)
                        {
                            etqNombre.Text = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboServicioVehiculo.SelectedItem).Clave +
                                " " + ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboServicioVehiculo.SelectedItem).Nombre;

                            border2.Visibility = Visibility.Visible;

                        }
                    };

                    cboServicioVehiculo.MouseLeave += (aas, saa) =>
                    {
                        border2.Visibility = Visibility.Collapsed;
                        etqNombre.Text = "";
                    };

                    #region Navegacion
                    // First-record navigation also searches with folio 0, but with the trailing
                    // flags (true, true, false), the reverse of the last-record button.
                    Pbase.ObtenerBarraBotones().btnPrimero_onClick += (ass, saa) =>
                        {
                            precionoTeclaNavegacion = true;
                            BuscarComprobantePorFolio(cboEmpresa.SelectedId, cboSucursal.SelectedId, cboComprobante.SelectedId,cboSerie.Text, 0, (s, a) =>
                            {
                                DespuesBuscarComprobantePorFolio(s);
                            }, true, true, false);
                        };

                    // Next record: the folio text is parsed, incremented and written back before
                    // the search. For example, "41" becomes "42" and folio 42 is searched.
                    // Non-numeric text leaves x at 0, so the search targets folio 1. With an empty
                    // folio, nothing happens.
                    Pbase.ObtenerBarraBotones().btnSiguiente_onClick += (ass, saa) =>
                    {
                        if (!string.IsNullOrEmpty(txtFolio.Text))
                        {
                            long x = 0;
                            long.TryParse(txtFolio.Text, out x);

                            precionoTeclaNavegacion = true;

                            // The incremented folio goes into the text box before the search
                            // returns, so the box already shows the requested folio while the
                            // search runs.
                            txtFolio.Text = (x + 1).ToString();

                            BuscarComprobantePorFolio(cboEmpresa.SelectedId, cboSucursal.SelectedId, cboComprobante.SelectedId, cboSerie.Text, (x + 1), (s, a) =>
                                {
                                    DespuesBuscarComprobantePorFolio(s);
                                }, true);

                        }
                    };

                    // Previous record mirrors Next but subtracts one: "41" becomes "40", and
                    // non-numeric text gives folio -1. This search passes only the first trailing
                    // flag (true), like Next.
                    Pbase.ObtenerBarraBotones().btnAnterior_onClick += (ass, asa) =>
                    {
                        if (!string.IsNullOrEmpty(txtFolio.Text))
                        {
                            long x = 0;
                            long.TryParse(txtFolio.Text, out x);

                            precionoTeclaNavegacion = true;

                            txtFolio.Text = (x - 1).ToString();

                            BuscarComprobantePorFolio(cboEmpresa.SelectedId, cboSucursal.SelectedId, cboComprobante.SelectedId, cboSerie.Text, (x - 1), (s, a) =>
                                {
                                    DespuesBuscarComprobantePorFolio(s);
                                }, true);
                        }
                    };
                    #endregion

                    // Sequence, multiple and batch buttons are hidden for this page, and the Excel
                    // button is shown.
                    Pbase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Secuencia, false);
                    Pbase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Multiple, false);
                    Pbase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Lote, false);
                    Pbase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Excel, true);
                    // Toolbar configuration opens this page's settings through
                    // EmitirComprobantes_btnConfiguracion_onClick.
                    Pbase.ObtenerBarraBotones().btnConfiguracion_onClick += new EventHandler(EmitirComprobantes_btnConfiguracion_onClick);
                    // Toolbar print renders the document on screen with false; the preview button
                    // further down calls the same method with true.
                    Pbase.ObtenerBarraBotones().btnImprimir_onClick += (s, a) =>
                        {
                            ImprimirComprobanteEnPantalla(false);
                        };

                    // Help file the base page opens for this screen.
                    Pbase.AyudaPagina = "Ayuda05-04Compras-Emitir-Comprobantes-Compras.htm";
                    // Marks the press as handled so it does not bubble to containing elements; the
                    // action runs on button release. Every image button on the page uses this pair
                    // of handlers.
                    btnMarcarNoImpreso.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) => { a.Handled = true; });
                    btnMarcarNoImpreso.MouseLeftButtonUp += new MouseButtonEventHandler(btnMarcarNoImpreso_MouseLeftButtonUp);

                    btnMarcarSurtida.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) => { a.Handled = true; });
                    btnMarcarSurtida.MouseLeftButtonUp += new MouseButtonEventHandler(btnMarcarSurtida_MouseLeftButtonUp);

                    // Overrides the default tab order. The detail grid steps back to the buyer
                    // combo, the supplier box sits between the folio and the grid, and the
                    // cancellation date sits between the folio and the first free-text field.
                    gridDetalle.ControlAnterior = cboComprador;
                    txtProveedor.ControlAnterior = txtFolio;
                    txtFolio.ControlSiguiente = txtProveedor;
                    txtFechaCancelacion.ControlAnterior = txtFolio;
                    txtFechaCancelacion.ControlSiguiente = txtOtro1;

                    // In the copy-from section, focus runs folio → document type → series.
                    cboComprobanteCopia.ControlAnterior = txtFolio;
                    cboComprobanteCopia.ControlSiguiente = cboSerieCopia;
                    cboSerieCopia.ControlAnterior = cboComprobanteCopia;

                    txtNotaCredito.ControlSiguiente = txtReferencia;
                }

                    // Sizes the main grid to the larger of the page height minus 110 and the
                    // grid's current height plus 131. For example, a page 900 high and a grid 500
                    // high compare 790 with 631 and set 790; a page 600 high compares 490 with 631
                    // and sets 631.
                    double windows = Pbase.ActualHeight;
                    if (windows - 110 > gridPrincipalCompras.ActualHeight + 131)
                        gridPrincipalCompras.Height = Pbase.ActualHeight - 110;
                    else
                        gridPrincipalCompras.Height = gridPrincipalCompras.ActualHeight + 131;

                    //Si trae id previamente es por que se esta editando una compra
                    if (_idCompra != 0)
                    {
                        // Marks this search as an id-based reload rather than a toolbar
                        // navigation.
                        _recargaPorId = true;
                        // Searches by purchase id, passed last as _idCompra. Company, branch,
                        // type, series and folio are sent as 0 or empty, so the id alone selects
                        // the document.
                        BuscarComprobantePorFolio(0, 0, 0, "", 0, (s, a) =>
                        {
                            // The server reply carries the purchase as JSON in result.message,
                            // which is turned into a Compra entity.
                            ServerResult result = (ServerResult)s;

                            Compra comp = (Compra)JsonManager.ConvertJsonToObject(typeof(Compra), result.message);

                            // An empty Compra is handed to DespuesBuscarComprobante as the copy
                            // argument on both branches below.
                            Compra CompCopia = new Compra();



                            // Null accounting-entry ids become 0 before MostrarFondosPoliza, which
                            // always receives two ints.
                            int idDijoOn = comp.idCapturaPoliza == null ? 0 : (int)comp.idCapturaPoliza;
                            int idDijoOn2 = comp.idCapturaPoliza2 == null ? 0 : (int)comp.idCapturaPoliza2;
                            MostrarFondosPoliza(idDijoOn, idDijoOn2);

                            // When combos must be rebuilt on load, each dependent combo is
                            // refilled for the loaded purchase before its value is set. The chain
                            // runs company → branch → document type → series, and only then
                            // DespuesBuscarComprobante.
                            if (_recargarCombosLoad)
                            {

                                cboEmpresa.SelectedId = comp.Empresa.Id;

                                // Asks for the company RFC with an empty callback; nothing later
                                // in this chain waits for it.
                                ObtenerRfcEmpresa(cboEmpresa.SelectedId, (ss, sa) =>
                                {
                                });

                               
                                // Refills the branch combo filtered to the chosen company id, and
                                // also loads the listed related fields (vehicle company and
                                // branch, catalogue company and branch). The branch id is applied
                                // only in the callback, after the filtered list has arrived.
                                cboSucursal.Recargar(string.Format("entidad.Empresa.Id ={0}", cboEmpresa.SelectedId), (saa, ass) =>
                                    {
                                        cboSucursal.SelectedId = comp.Sucursal.Id;

                                        // Refills the destination-branch combo and then checks
                                        // catalogue sharing. Document types are loaded only after
                                        // both steps, inside the sharing-check callback.
                                        RecargarComboSucursalDestino(null);
                                        
                                        VerificarComparteCatalogos((aaa, sss) =>
                                            {
                                                // Loads the document types for the loaded company
                                                // and branch (last argument 1), then selects the
                                                // purchase's type inside the callback.
                                                CargarTiposComprobantes(cboEmpresa.SelectedId, cboSucursal.SelectedId, (ss, aa) =>
                                                {
                                                    cboComprobante.SelectedId = comp.TipoComprobanteCompra.Id;

                                                    // Series are loaded for the purchase's own company,
                                                    // branch and type ids, taken from the entity rather
                                                    // than the combos. The document is shown only after
                                                    // they arrive.
                                                    CargarSeries((sssa, aaas) =>
                                                        {
                                                            DespuesBuscarComprobante(result, comp, CompCopia);
                                                        }, comp.Empresa.Id, comp.Sucursal.Id, comp.TipoComprobanteCompra.Id);
                                                }, 1);
                                            });
                                    }, null, "EmpresaVehiculo.Id,SucursalVehiculo.Id,CodigoCatalogoEmpresa.Id,CodigoCatalogoSucursal.Id");
                            }
                            else
                            {
                                // Without a combo rebuild, the document is displayed straight away
                                // against whatever the combos already hold.
                                DespuesBuscarComprobante(result, comp, CompCopia);
                            }

                        }, true, false, false, _idCompra);
                    }


                    // The account and cost-centre level controls, both on the page and inside the
                    // cost-centre panel, do not load by themselves.
                    ctrlNivelCuenta.AutoCargar = false;
                    ctrlNivelCentroCosto.AutoCargar = false;

                    // The branch combo gets no forced next control, and the emission date moves on
                    // to the emission time.
                    cboSucursal.ControlSiguiente = null;
                    txtFechaEmision.ControlSiguiente = txtHoraEmision;

                    panelCentroCosto.ctrlNivelCuentactr.AutoCargar = false;
                    panelCentroCosto.controlNivelCentroCostoctr.AutoCargar = false;

                    // Focus chain for the two extra-label fields, ending at the currency combo.
                    txtEtiquetaOtro1.ControlSiguiente = txtEtiquetaOtro2;
                    txtEtiquetaOtro2.ControlAnterior = txtEtiquetaOtro1;
                    txtEtiquetaOtro2.ControlSiguiente = cboMoneda;
                    // Catalogue picks made from a grid cell's text box go to
                    // gridDetalle_CajaTexto_SeleccionListaCatalogo.
                    gridDetalle.CajaTexto_SeleccionListaCatalogo += new EventHandler(gridDetalle_CajaTexto_SeleccionListaCatalogo);

                    // Moving forward from origin/destination enters the article grid, but only
                    // when the parcel-service combo is collapsed; otherwise focus follows the
                    // normal chain. In edit mode, column 1 of the editor gets focus (delay
                    // argument 200); otherwise row 1 is selected.
                    cboOrigenDestino.OnControlAdelante += (s, a) =>
                        {
                            if (cboPaqueteria.Visibility == Visibility.Collapsed)
                            {
                                if (gridDetalle.EsEdicion == true)
                                    ((CajaTexto)gridDetalle.ObtenerControlColumna(1)).Foco(200);
                                else
                                    gridDetalle.SeleccionarRenglon(1, false, false, false, false, true, false);
                            }
                        };


                    btnAnexarXMLNC.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) => { a.Handled = true; });
                    // Attaches credit-note XMLs. The picker opens in mode 2 with no preselection
                    // and is given the document id, the supplier RFC and the company combo's Extra
                    // text.
                    btnAnexarXMLNC.MouseLeftButtonUp += (s, a) =>
                    {
                        VelleLio.Silverlight.Controls.Core.ConsultaGenerica rfcEmpresa = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboEmpresa.SelectedItem);
                        EmitirComprobantesComprasXMLs pu = new EmitirComprobantesComprasXMLs(ComprobanteActual.Id, ComprobanteActual.Proveedor.Rfc, rfcEmpresa.Extra, 2, null);
                        pu.Click_Aceptar += (xs, xa) =>
                        {
                            // A null result means the picker was dismissed, and nothing changes. A
                            // non-empty list stores its UUIDs comma-joined in UUIDsNota; for
                            // example, two documents with UUIDs A and B give "A,B". An empty list
                            // only switches the attach image off and leaves UUIDsNota as it was.
                            if (xs != null)
                            {
                                List<Comprobante> docs = (List<Comprobante>)xs;
                                if (docs.Count > 0)
                                {
                                    ComprobanteActual.UUIDsNota = string.Join(",", docs.Select(f => f.UUID).ToArray());
                                    CambiarImagenAnexarXMLNC(true);
                                }
                                else
                                    CambiarImagenAnexarXMLNC(false);
                            }

                        };
                        pu.Show();
                    };

                    btnAnexarXML.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) => { a.Handled = true; });
                    // Attaches the purchase's own XMLs in mode 1, passing the previous selection
                    // _sel so the picker can start from it.
                    btnAnexarXML.MouseLeftButtonUp += (s, a) =>
                        {
                            VelleLio.Silverlight.Controls.Core.ConsultaGenerica rfcEmpresa = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboEmpresa.SelectedItem);

                            EmitirComprobantesComprasXMLs pu = new EmitirComprobantesComprasXMLs(ComprobanteActual.Id, ComprobanteActual.Proveedor.Rfc, rfcEmpresa.Extra, 1, _sel);
                            pu.Click_Aceptar += (xs, xa) =>
                            {

                                // On accept, _sel is replaced by the returned list and UUIDs is
                                // rebuilt from it, or set to "" when the list is empty. TieneXML
                                // is true exactly when UUIDs is non-empty, and the attach image
                                // follows it.
                                if (xs != null)
                                {
                                    _sel = (List<Comprobante>)xs;

                                    ComprobanteActual.UUIDs = _sel.Count > 0 ? string.Join(",", _sel.Select(f => f.UUID).ToArray()) : "";
                                    ComprobanteActual.TieneXML = !string.IsNullOrEmpty(ComprobanteActual.UUIDs);

                                    CambiarImagenAnexarXML(ComprobanteActual.TieneXML);
                                }
                            };
                            pu.Show();
                        };

                    cboDepartamento.Hipervinculo_onClick += new EventHandler(cboDepartamento_Hipervinculo_onClick);
                    // When the project has no budget, focus goes back to column 1 of the detail
                    // editor.
                    panelAsignProyectDetalle.SinPresupuestoProyecto += (s, a) =>
                    {
                        ((CajaTexto)gridDetalle.ObtenerControlColumna(1)).Foco(0);
                    };

                    // Accepting a project budget assignment creates the row's assignment object if
                    // it is missing and sets its Id from the first value in the sender array.
                    panelAsignProyectDetalle.aceptarAsignacionProyectoDetalle += (s, a) =>
                    {
                        if (ObtenerDetalleEdicion().AsigPresuProyectoDetalle == null)
                        {
                            ObtenerDetalleEdicion().AsigPresuProyectoDetalle = new AsignacionPresupuestoProyectoDetalle();
                           
                        }
                        ObtenerDetalleEdicion().AsigPresuProyectoDetalle.Id = (long)int.Parse(((object[])s)[0].ToString());
                        // After assignment, _tipoValidaciondePopup decides how capture continues:
                        // 1 opens the inventory-forward options for _articuloConversion, and any
                        // other value opens the popups that follow project validation.
                        if (_tipoValidaciondePopup == 1)
                        {
                            OpcionesAbrirVentanaInventarioAdelante(_articuloConversion);
                        }
                        else
                        {
                            AbrirPopUpDespuesdeValidarAsignProy(_articuloConversion);
                        }
                    };

                    

                    // In every panel cancel handler below, the sender is a bool; only true moves
                    // focus back to column 1, and false leaves focus where it is.
                    panelAsignProyectDetalle.cancelarAsignacionProyectoDetalle += (s, a) =>
                    {
                        if ((bool)s)
                        {
                             ((CajaTexto)gridDetalle.ObtenerControlColumna(1)).Foco(1);
                        }
                    };

                    // Accepting the odometer change calls despuesdedarguardar(true, false), which
                    // continues the save that raised the panel.
                    panelCambioOdometroVehiculo.aceptarConversion += (s, a) =>
                    {
                        despuesdedarguardar(true, false);
                    };


                    // Accepting dimensions is handled by panelMedidas_AceptarConversion.
                    panelMedidas.AceptarConversion += panelMedidas_AceptarConversion;

                    panelConversiones.cancelarConversion += (s, a) =>
                    {
                        if ((bool)s)
                        {
                            ((CajaTexto)gridDetalle.ObtenerControlColumna(1)).Foco(1);
                        }
                    };

                    // The sender is an object array. Item 0 is a value for column 4, copied unless
                    // it is "0". Item 1 is a comma-separated string whose first part becomes
                    // _descripcionConvercion and whose optional second part goes to column 6. For
                    // example, "Caja,12" sets the description to "Caja" and column 6 to "12". A
                    // string with no comma sets only the description.
                    panelConversiones.aceptarConversion += (s, a) =>
                    {
                        if (((object[])s)[0].ToString() != "0")
                        {
                            ((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Text = ((object[])s)[0].ToString();
                        }
                        _descripcionConvercion = (((object)((object[])s)[1].ToString().Split(',')[0]).ToString());

                        if (((object[])s)[1].ToString().Split(',').Count() != 1)
                        {
                            // The second part is trimmed only for the "0" test.
                            if (((object)((object)((object[])s)[1].ToString().Split(',')[1]).ToString().Trim()).ToString() != "0")
                            {
                                ((CajaTexto)gridDetalle.ObtenerControlColumna(6)).Text = ((object)((object[])s)[1].ToString().Split(',')[1]).ToString();
                                
                            }
                        }

                        ((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Foco(1);
                    };

                    // Stores the kilos-per-piece value (text parsed as decimal) on the row only
                    // when the panel returned non-empty text. Focus goes to column 8 only if that
                    // cell is enabled.
                    panelKilosXPieza.aceptarConversion += (ss,aa) =>
                        {
                            if (!string.IsNullOrEmpty(((object[])ss)[0].ToString()))
                            {
                                ObtenerDetalleEdicion().KilosXPieza = decimal.Parse(((object[])ss)[0].ToString());
                            }
                            if (((CajaTexto)gridDetalle.ObtenerControlColumna(8)).IsEnabled==true)
                            ((CajaTexto)gridDetalle.ObtenerControlColumna(8)).Foco(0);

                        };
                    // After the supplier invoice number is stored on the row, capture moves to the
                    // next step. Conversions are shown when the article enables purchase
                    // conversions and the user is not special; otherwise articles using
                    // formulation open the dimensions panel; anything else goes to column 4. The
                    // account and department panels below use the same three-way step.
                    panelFacturaProveedor.aceptarConversion += (s, a) =>
                    {
                        ObtenerDetalleEdicion().FacturaProveedor = ((object[])s)[0].ToString();
                        if(_articuloConversion.ActivarConversionesCompras && !EsUsuarioEspecial())
                        {
                                panelConversiones.ActivarConversiones(_articuloConversion);
                        }
                        else if(_articuloConversion.UsaFormulacion)
                        {
                            panelMedidas.EsPieCubico = _articuloConversion.ManejaPieCubico;
                            // Stored dimensions are split on '|' and the second segment is shown.
                            // For example, "A|2x3" shows "2x3"; an empty value shows an empty
                            // panel.
                            panelMedidas.Mostrar(ObtenerDetalleEdicion().Medidas == "" ? "" : ObtenerDetalleEdicion().Medidas.Split('|')[1]);
                        }
                        else ((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Foco(1);
                    };


                    // Creates the row's purchase account if needed, sets its id from the first
                    // sender value, then continues with the three-way conversion step.
                    panelCuentadeComprasPorRenglon.aceptarCuentadeComprasPorRenglon += (s, a) =>
                    {
                        if (ObtenerDetalleEdicion().CuentadeCompraDetalle == null)
                        {
                            ObtenerDetalleEdicion().CuentadeCompraDetalle = new CuentaCompra();
                           
                        }
                        ObtenerDetalleEdicion().CuentadeCompraDetalle.Id = int.Parse(((object[])s)[0].ToString());
                        if (_articuloConversion.ActivarConversionesCompras && !EsUsuarioEspecial())
                        {
                            panelConversiones.ActivarConversiones(_articuloConversion);
                        }
                        else if (_articuloConversion.UsaFormulacion)
                        {
                            panelMedidas.EsPieCubico = _articuloConversion.ManejaPieCubico;
                            panelMedidas.Mostrar(ObtenerDetalleEdicion().Medidas == "" ? "" : ObtenerDetalleEdicion().Medidas.Split('|')[1]);
                        }
                        else ((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Foco(1);

                    };

                    // Same pattern for the row's department: create if missing, set the id, then
                    // the conversion step.
                    panelDepartamentoDetalle.aceptarDepartamento += (s, a) =>
                        {
                            if (ObtenerDetalleEdicion().Departamento == null)
                            {
                                ObtenerDetalleEdicion().Departamento = new Departamento();
                               
                            }
                            ObtenerDetalleEdicion().Departamento.Id = int.Parse(((object[])s)[0].ToString());

                            if (_articuloConversion.ActivarConversionesCompras && !EsUsuarioEspecial())
                            {
                                panelConversiones.ActivarConversiones(_articuloConversion);
                            }
                            else if (_articuloConversion.UsaFormulacion)
                            {
                                panelMedidas.EsPieCubico = _articuloConversion.ManejaPieCubico;
                                panelMedidas.Mostrar(ObtenerDetalleEdicion().Medidas == "" ? "" : ObtenerDetalleEdicion().Medidas.Split('|')[1]);
                            }
                            else ((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Foco(1);

                        };

                    // The chosen unit of measure (item 0 of the sender array) becomes the row's
                    // first unit and purchase unit, on both the row and its article, and its
                    // abbreviation is used for both display names.
                    panelUnidadMedida.aceptarUnidadMedida += (s, a) =>
                        {
                            panelUnidadMedida.Visibility = Visibility.Collapsed;
                            ObtenerDetalleEdicion().Articulo.UnidadMedidaUno = (UnidadMedida)((object[])s)[0];//idUnidad
                            ObtenerDetalleEdicion().Articulo.UnidadMedidaCompra = (UnidadMedida)((object[])s)[0]; //idUnidad
                            ObtenerDetalleEdicion().UnidadMedida1 = (UnidadMedida)((object[])s)[0];
                            ObtenerDetalleEdicion().UnidadMedida1Nombre = ((UnidadMedida)((object[])s)[0]).Abreviacion;
                            ObtenerDetalleEdicion().UnidadMedidaCompraNombre = ((UnidadMedida)((object[])s)[0]).Abreviacion;
                            ObtenerDetalleEdicion().UnidadMedidaCompra = (UnidadMedida)((object[])s)[0];

                            // When the panel also carries a tax, it replaces _impuestoActual and
                            // both of the article's tax fields; otherwise the existing tax stays.
                            if (panelUnidadMedida.Impuesto != null)
                            {
                                _impuestoActual = panelUnidadMedida.Impuesto;
                                ObtenerDetalleEdicion().Articulo.ImpuestoActual = panelUnidadMedida.Impuesto;
                                ObtenerDetalleEdicion().Articulo.ImpuestoLista = panelUnidadMedida.Impuesto;
                            }


                            ((Etiqueta)gridDetalle.ObtenerControlColumna(3)).Text = ObtenerDetalleEdicion().Articulo.UnidadMedidaUno.Abreviacion;

                            // Document type 2 on the IXVITEC setup goes on to the
                            // origin/destination step; every other case jumps to column 6.
                            if (_tipoComprobanteActual == 2 && EsIXVITEC())
                            {
                                // Continues with the origin/destination step, passing the row's
                                // current origin id, or 0 when none is set yet.
                                MostrarOrigenDestino((ObtenerDetalleEdicion().OrigenDestino != null ? ObtenerDetalleEdicion().OrigenDestino.Id : 0));
                            }
                            else ((CajaTexto)gridDetalle.ObtenerControlColumna(6)).Foco(1);

                        };

                    // The supplier chosen for this row replaces the row's Proveedor, and capture
                    // continues at column 6. Cancelling returns to column 4 without touching the
                    // row.
                    panelProveedorDetalle.aceptarProveedorDetalle += (s, a) =>
                        {
                            panelProveedorDetalle.Visibility = Visibility.Collapsed;
                            ObtenerDetalleEdicion().Proveedor = (ProveedorDTO)((object[])s)[0];
                            ((CajaTexto)gridDetalle.ObtenerControlColumna(6)).Foco(1);
                        };

                    panelProveedorDetalle.cancelarProveedorDetalle += (s, a) =>
                        {
                            panelProveedorDetalle.Visibility = Visibility.Collapsed;
                            ((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Foco(1);
                        };

                    panelFacturaProveedor.cancelarConversion += (s, a) =>
                        {
                            if ((bool)s)
                            {
                                ((CajaTexto)gridDetalle.ObtenerControlColumna(1)).Foco(1);
                            }
                        };

                    panelCuentadeComprasPorRenglon.cancelarCuentadeComprasPorRenglon += (s, a) =>
                        {
                            if ((bool)s)
                            {
                                ((CajaTexto)gridDetalle.ObtenerControlColumna(1)).Foco(1);
                            }
                        };

                    // Stores the cost-centre text and account text from the sender array, and the
                    // ids selected in the panel's two level controls, on the row being edited.
                    // Capture then continues with origin/destination.
                    panelCentroCosto.aceptarCentrodeCosto += (s, a) =>
                        {
                            if (ObtenerDetalleEdicion() != null)
                            {
                                ObtenerDetalleEdicion().CentrodeCosto = ((object[])s)[0].ToString();
                                ObtenerDetalleEdicion().CuentaContable = ((object[])s)[1].ToString();
                                ObtenerDetalleEdicion().IdCuentaContable = panelCentroCosto.ctrlNivelCuentactr.ObtenerIdSeleccionado(true);
                                ObtenerDetalleEdicion().IdCentroCosto = panelCentroCosto.controlNivelCentroCostoctr.ObtenerIdSeleccionado(true);
                            }
                            MostrarOrigenDestino((ObtenerDetalleEdicion().OrigenDestino != null ? ObtenerDetalleEdicion().OrigenDestino.Id : 0));
                        };

                    panelCentroCosto.cancelarCentrodeCosto += (s, a) =>
                        {
                            if ((bool)s)
                            {
                                ((CajaTexto)gridDetalle.ObtenerControlColumna(6)).Foco(1);
                            }
                        };

                    // The vehicle hyperlink fills the vehicle panel with the current document's
                    // id, company, branch, type, series and folio, then shows it. The folio text
                    // is parsed as long.
                    panelVehiculo.aceptarVehiculoCab += new EventHandler(panelVehiculo_aceptarVehiculoCab);
                    cboVehiculo.Hipervinculo_onClick += (s, a) =>
                    {
                        panelVehiculo.idCompra = ComprobanteActual.Id;
                        panelVehiculo.idEmpresa = cboEmpresa.SelectedId;
                        panelVehiculo.idSucursal = cboSucursal.SelectedId;
                        panelVehiculo.idTipoComprobante = cboComprobante.SelectedId;
                        panelVehiculo.serie = cboSerie.Text;
                        panelVehiculo.folio = long.Parse(txtFolio.Text);
                        panelVehiculo.Visibility = Visibility.Visible;
                    };

                    // Creates the row's origin/destination if needed and sets its id from the
                    // first sender value before focus moves on.
                    panelOrigenDestinoDetalles.aceptarOrigenDestinoDetalle += (s, a) =>
                        {
                            if (ObtenerDetalleEdicion().OrigenDestino == null)
                            {
                                ObtenerDetalleEdicion().OrigenDestino = new OrigenDestino();
                               
                            }
                            ObtenerDetalleEdicion().OrigenDestino.Id = int.Parse(((object[])s)[0].ToString());

                            // When cost and amount are shown, focus goes to column 8 if it is
                            // enabled, otherwise to column 10. Otherwise type 2 on IXVITEC goes
                            // to column 13 and every other case to column 8.
                            if (_mostrarCostoImporteSC)
                            {
                                ((CajaTexto)gridDetalle.ObtenerControlColumna(10)).Foco(1);

                                // Column 8 receives focus only while its Habilitar flag is set;
                                // otherwise column 10 does.
                                if (((CajaTexto)gridDetalle.ObtenerControlColumna(8)).Habilitar)
                                    ((CajaTexto)gridDetalle.ObtenerControlColumna(8)).Foco(1);
                                else ((CajaTexto)gridDetalle.ObtenerControlColumna(10)).Foco(1);
                            }
                            else
                            {
                                if (_tipoComprobanteActual == 2 && EsIXVITEC())
                                    ((CajaTexto)gridDetalle.ObtenerControlColumna(13)).Foco(10);
                                else 
                                ((CajaTexto)gridDetalle.ObtenerControlColumna(8)).Foco(10);
                            }
                        };

                    // Header-field events: supplier text changes and cancellation-date focus loss
                    // each have their own handler, and cancelling origin/destination returns to
                    // column 6.
                    txtProveedor.CajaTexto_TextChanged += new EventHandler(txtProveedor_CajaTexto_TextChanged);
                    txtFechaCancelacion.LostFocus += new RoutedEventHandler(txtFechaCancelacion_LostFocus);
                    panelOrigenDestinoDetalles.cancelarOrigenDestinoDetalle += (s, a) =>
                    {
                        ((CajaTexto)gridDetalle.ObtenerControlColumna(6)).Foco(1);
                    };

                    #region Visualizador de documentos

                    // Runs after the file uploader finishes sending its files.
                    fileUploader.TerminoSubirArchivos += new EventHandler(fileUploader_TerminoSubirArchivos);

                    btnEnviarCFD.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) => { a.Handled = true; });
                    // The XML button acts on mouse down, unlike most buttons here, which act on
                    // release.
                    btlXML.MouseLeftButtonDown += new MouseButtonEventHandler(btlXML_MouseLeftButtonDown);
                    btnEnviarCFD.MouseLeftButtonUp += new MouseButtonEventHandler((s, a) =>
                    {
                        // Sends the purchase by e-mail as a plain document: false with no date.
                        EnviarCompraPorCorreo(false, "");
                    });



                    btnEnviarAvisoPago.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) => { a.Handled = true; });
                    btnEnviarAvisoPago.MouseLeftButtonUp += new MouseButtonEventHandler((s, a) =>
                    {
                        // The payment-notice popup starts from the emission date, formatted as
                        // day/month/four-digit year, and the supplier's bank accounts. On close, a
                        // non-null, non-empty result sends the notice with that text; a null or
                        // empty result sends nothing.
                        PopupFecha pf = new PopupFecha(ComprobanteActual.FechaEmision.Value.ToString("dd/MM/yyyy"), cuentasBancoProveedor);
                        pf.CerroVentana += (ds, fd) =>
                        {
                            if (ds != null)
                            {
                                if (!string.IsNullOrEmpty(ds.ToString()))
                                    EnviarCompraPorCorreo(true, ds.ToString());
                            }
                        };
                        pf.Show();
                    });

                    #endregion

                    // Hyperlinks and selection handlers for the header: copy, cost calculation,
                    // import data, project, advance, the two accounting entries, cost view, and
                    // the main combos.
                    ctrlNivelCuenta.ElementoSeleccionado += new EventHandler(ctrlNivelCuenta_ElementoSeleccionado);
                    lblCopiarComprobantes.Hipervinculo_onClick += new EventHandler(lblCopiarComprobantes_Hipervinculo_onClick);
                    lblVerCalculosCostos.Hipervinculo_onClick += new EventHandler(lblVerCalculosCostos_Hipervinculo_onClick);
                    lblInformacionImportacion.Hipervinculo_onClick += new EventHandler(lblInformacionImportacion_Hipervinculo_onClick);

                    lbl_administacionProyecto.Hipervinculo_onClick += new EventHandler(lbl_administacionProyecto_Hipervinculo_onClick);
                    lbl_ver_anticipo.Hipervinculo_onClick += new EventHandler(lbl_ver_anticipo_Hipervinculo_onClick);
                    lbl_ver_poliza1.Hipervinculo_onClick += new EventHandler(lbl_ver_poliza1_Hipervinculo_onClick);
                    lbl_ver_poliza2.Hipervinculo_onClick += new EventHandler(lbl_ver_poliza2_Hipervinculo_onClick);

                    lblVerCosto.Hipervinculo_onClick += new EventHandler(lblVerCosto_Hipervinculo_onClick);

                    cboEmpresa.ElementoSeleccionado += new EventHandler(cboEmpresa_ElementoSeleccionado);
                    cboVehiculo.ElementoSeleccionado += new EventHandler(cboVehiculo_ElementoSeleccionado);
                    cboComprobante.ElementoSeleccionado += new EventHandler(cboComprobante_ElementoSeleccionado);
                    cboSerie.ElementoSeleccionado += new EventHandler(cboSerie_ElementoSeleccionado);
                    cboComprobanteCopia.ElementoSeleccionado += new EventHandler(cboComprobanteCopia_ElementoSeleccionado);

                    lblPaqueteria.Hipervinculo_onClick += new EventHandler(cboPaqueteria_Hipervinculo_onClick);
                    lblOrigenDestino.Hipervinculo_onClick += new EventHandler(lblOrigenDestino_Hipervinculo_onClick);

                    /*Eventos de evaluacion del controlador on lost focus*/

                    txtFolio.LostFocus += txtFolio_LostFocus;
                    txtFolioCopia.LostFocus += txtFolioCopia_LostFocus;
                    txtFechaEmision.LostFocus += txtFechaEmision_LostFocus;
                    txtFacturaProveedor.LostFocus += txtFacturaProveedor_LostFocus;
                    txtNotaCredito.LostFocus += txtNotaCredito_LostFocus;
                    lblFacProveedor.Hipervinculo_onClick += new EventHandler(lblFacProveedor_Hipervinculo_onClick);
                    txtFacturaProveedor.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtFacturaProveedor_CajaTexto_KeyDown);
                    lblFacturasAfectadasNC.Hipervinculo_onClick += new EventHandler(lblVerPendiente_Hipervinculo_onClick);
                    txtProveedor.LostFocus += txtProveedor_LostFocus;
                    // The supplier hyperlink opens the suppliers screen for the current
                    // _idProveedor.
                    txtProveedor.Hipervinculo_onClick += (s, a) =>
                        {
                            Principal.AbrirPantalla("Proveedores/Acreedores", null, null, _idProveedor.ToString());
                        };
                    txtProveedor.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtProveedor_CajaTexto_KeyDown);
                    cboSucursal.LostFocus += cboSucursal_LostFocus;
                    cboSucursal.ElementoSeleccionado += new EventHandler(cboSucursal_ElementoSeleccionado);
                    cboSucursalCopia.ElementoSeleccionado += new EventHandler(cboSucursalCopia_ElementoSeleccionado);
                    txtConsignadoA.LostFocus += txtConsignadoA_LostFocus;
                    chkIncluirIva.Click += new EventHandler(chkIncluirIva_Click);

                    txtOtro1.OnControlAdelante += new EventHandler(txtOtro1_OnControlAdelante);
                    txtOtro1.LostFocus += txtOtro1_LostFocus;
                    txtOtro2.OnControlAdelante += new EventHandler(txtOtro2_OnControlAdelante);
                    txtOtro2.LostFocus += txtOtro2_LostFocus;
                    // The exchange-rate box is checked both on key presses and on focus loss.
                    txtTipoCambio.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtTipoCambio_CajaTexto_KeyDown);

                    txtTipoCambio.LostFocus += txtTipoCambio_LostFocus;

                    txtFechaEmision.LostFocus += txtFechaEmision_LostFocus;
                    txtFechaEmisionProv.LostFocus += txtFechaEmisionProv_LostFocus;

                    txtFechaEmisionProv.OnControlAdelante += txtFechaEmisionProv_OnControlAdelante;

                    cboTipoMov.OnControlAdelante += cboTipoMov_OnControlAdelante;

                    btnVistaPrevia.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) => { a.Handled = true; });
                    btnVistaPrevia.MouseLeftButtonUp += new MouseButtonEventHandler((s, a) =>
                    {
                        // Preview requires a supplier with a non-zero id, unless several suppliers
                        // per purchase are allowed.
                        if ((ComprobanteActual.Proveedor != null && ComprobanteActual.Proveedor.Id != 0) || _capturarVariosProveedoresPorCompra)
                        {
                            // The grid list must hold more than one row; a list with a single row
                            // counts as having no articles. In that case the alert returns the
                            // user to the first editor column, or starts editing row 1 if the grid
                            // is not in edit mode.
                            if (((ListaCompraDetalle)gridDetalle.FuenteDatos).Count > 1)
                            {
                                ImprimirComprobanteEnPantalla(true);
                            }
                            else
                            {
                                CajaAlerta.Mostrar("¡Debe capturar Artículos.!", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Cancelar, (ss, aa) =>
                                {
                                    if (gridDetalle.EsEdicion)
                                        gridDetalle.EnviarFocoPrimercolumnaEditor();
                                    else
                                        gridDetalle.IniciarEdicion(1);
                                }, details: "");
                            }
                        }
                        else
                        {
                            // Without a supplier, the alert sends focus to the supplier box.
                            CajaAlerta.Mostrar("Debe de indicar el Proveedor.", enumTipoAlerta.Information, enumTipoSecuenciaBotones.Cancelar, (ss, aa) =>
                            {
                                txtProveedor.Foco(0);
                            }, details: "");
                        }
                    });

                    // Backing out of the extra-discount box clears it, hides its border and
                    // returns to column 8. Moving forward runs AceptarLas2Conversiones.
                    txtDescuentosAdicionales.OnControlAtras += (s, a) =>
                    {
                        txtDescuentosAdicionales.Text = "";
                        brdSegundoDescuento.Visibility = Visibility.Collapsed;
                        ((CajaTexto)gridDetalle.ObtenerControlColumna(8)).Foco(1);
                    };


                    txtDescuentosAdicionales.OnControlAdelante += AceptarLas2Conversiones;

                    // Backing out of the discount box clears it, hides its border and returns to
                    // column 8, leaving row prices as they were.
                    txtDescuentos.OnControlAtras += (s, a) =>
                    {
                        txtDescuentos.Text = "";
                        brdDescuento.Visibility = Visibility.Collapsed;
                        ((CajaTexto)gridDetalle.ObtenerControlColumna(8)).Foco(1);
                    };

                    // Applies the percentage to every row: cost is the base price minus that
                    // percentage, and subtotal is quantity times cost. For example, base 200 at
                    // 10% with quantity 3 gives cost 180 and subtotal 540. The percentage is also
                    // stored on each row. Empty text only clears the busy indicator.
                    txtDescuentos.OnControlAdelante += (s, a) =>
                    {
                        busy_emitir_comprobantes_compras.IsBusy = true;
                        brdDescuento.Visibility = Visibility.Collapsed;
                        if (!string.IsNullOrEmpty(txtDescuentos.Text))
                        {
                            decimal PorcentajeDescuento = decimal.Parse(txtDescuentos.Text);
                            for (int i = 0; i < ((ListaCompraDetalle)gridDetalle.FuenteDatos).Count; i++)
                            {
                                decimal precioBase = ((ListaCompraDetalle)gridDetalle.FuenteDatos)[i].PrecioBase;
                                decimal cantidad = ((ListaCompraDetalle)gridDetalle.FuenteDatos)[i].Cantidad1;

                                ((ListaCompraDetalle)gridDetalle.FuenteDatos)[i].Subtotal = cantidad * (precioBase - precioBase * (PorcentajeDescuento / 100));
                                ((ListaCompraDetalle)gridDetalle.FuenteDatos)[i].Costo = precioBase - precioBase * (PorcentajeDescuento / 100);
                                ((ListaCompraDetalle)gridDetalle.FuenteDatos)[i].DescuentoUnidadMedida1 = decimal.Parse(txtDescuentos.Text);
                            }


                            // The edited list becomes the document detail, and the grid is rebound
                            // from its own data so the new values appear.
                            ComprobanteActual.Detalle = (ListaCompraDetalle)gridDetalle.FuenteDatos;
                            gridDetalle.FuenteDatos = (ListaCompraDetalle)gridDetalle.ObtenerListaDatos();
                            CambiarImagenAnexarXML(((Compra)LayoutRoot_Fuente.DataContext).TieneXML);
                            // Taxes are recomputed first, then subtotals, then costs, each in the
                            // previous step's callback. The busy indicator is cleared only at the
                            // end of that chain.
                            ProcesarTodosImpuestos(0, (aa, ss) =>
                                {
                                    ColocarSubtotales(false, (aaa, sss) =>
                                    {
                                        CalcularCostos(null, null);
                                        busy_emitir_comprobantes_compras.IsBusy = false;
                                    });
                                });
                        }
                        else busy_emitir_comprobantes_compras.IsBusy = false;


                    };


                    // The other-charges grid captures CargoExtraCompra entities, and deleting one
                    // runs gridOtrosCargos_DespuesEliminarRegistro.
                    gridOtrosCargos.DespuesEliminarRegistro += new EventHandler(gridOtrosCargos_DespuesEliminarRegistro);
                    gridOtrosCargos.TipoEntidadCaptura = typeof(CargoExtraCompra);
                    gridOtrosCargos.TipoEntidadCapturaLista = typeof(ListaCargoExtraCompra);

                    // Row number shared by the image-click handler and its callbacks. Each click
                    // overwrites it, and case 7 reads it as a 1-based index into the charges list.
                    int row = 999;
                    gridOtrosCargos.ImagenCeldaClic += (s, a) =>
                        {
                            // The sender array holds the clicked row (item 0) and the image type
                            // (item 1). Only types 6 and 7 act; any other type only selects the
                            // row.
                            row = int.Parse(((object[])s)[0].ToString());
                            int tipo = int.Parse(((object[])s)[1].ToString());
                            gridOtrosCargos.SeleccionarRenglon(row, false, false, false, false, true, false);

                            EventHandler pasar = null;

                            switch (tipo)
                            {
                                case 6:
                                    CargoExtraCompra cec = (CargoExtraCompra)gridOtrosCargos.ItemSeleccionado;

                                    // Type 6 links an XML to the charge. When the company RFC
                                    // matches either of two fixed values, or
                                    // bAdjuntarXmlAutomatico is set, the invoice search popup is
                                    // used; otherwise the receive-XML picker is used.
                                    if (_rfcEmpresa == "AAA010101AA1" || _rfcEmpresa == "BBB010101BB2" || bAdjuntarXmlAutomatico)
                                    {
                                        int idProveedor = cec.Proveedor.Id;

                                        // Each branch first fetches the charge supplier's RFC by
                                        // id and stores it on the charge before opening its popup.
                                        pasar = (pr, pa) =>
                                        {
                                            cec.Proveedor.Rfc = pr.ToString();
                                            PopupBuscarFacturaProveedor ocr = new PopupBuscarFacturaProveedor(_rfcEmpresa, cec.Proveedor.Rfc, cec.UUID, ComprobanteActual.Id);

                                            // The UUID returned on close is written to the
                                            // selected charge, the grid is refreshed, and the
                                            // toolbar is marked as having changes.
                                            ocr.CerroVentana += (sd, sa) =>
                                            {
                                                ((CargoExtraCompra)gridOtrosCargos.ItemSeleccionado).UUID = sd.ToString();
                                                gridOtrosCargos.IniciarGrid();
                                                Pbase.ObtenerBarraBotones().ModificarBarra(true);
                                            };
                                            ocr.Show();
                                        };

                                        ServiciosCompra.ObtenerRFCPorIdProveedor(idProveedor, pasar);

                                    }
                                    else
                                    {
                                        ConsultaGenerica rfcempres = (ConsultaGenerica)cboEmpresa.SelectedItem;
                                        // Only the text before the first space of the company's
                                        // Extra value is used as the company RFC. For example,
                                        // "ABC 123" yields "ABC".
                                        string _rfcEmpresaX = rfcempres.Extra.Split(' ')[0];

                                        ServiciosCompra.ObtenerRFCPorIdProveedor(cec.Proveedor.Id, (pr, pa) =>
                                        {
                                            cec.Proveedor.Rfc = pr.ToString();

                                            // Loads the documents already linked to the charge's
                                            // UUID, so the picker opens in select mode with them.
                                            ServiciosComprobanteXML.ObtenerComprobantesUUIDs(cec.UUID, (rs, ra) =>
                                            {
                                                ListaComprobante lccom = (ListaComprobante)rs;
                                                popupRecibirXML pr1 = new popupRecibirXML(lccom, EnumTipoRecibirXML.Seleccionar, cec.Proveedor.Rfc, _rfcEmpresaX);
                                                pr1.AlamacenadoXML += (ss, aa) =>
                                                {
                                                    object[] obj = (object[])ss;
                                                    // Only the first comma-separated UUID is kept. A
                                                    // non-empty value is stored and marks the toolbar
                                                    // modified; an empty value clears the charge's UUID
                                                    // and only refreshes the grid.
                                                    string vacas = obj[0].ToString().Split(',')[0];
                                                    if (!string.IsNullOrEmpty(vacas))
                                                    {

                                                        ((CargoExtraCompra)gridOtrosCargos.ItemSeleccionado).UUID = vacas;
                                                        gridOtrosCargos.IniciarGrid();
                                                        Pbase.ObtenerBarraBotones().ModificarBarra(true);
                                                    }
                                                    else
                                                    {
                                                        ((CargoExtraCompra)gridOtrosCargos.ItemSeleccionado).UUID = "";
                                                        gridOtrosCargos.IniciarGrid();
                                                    }
                                                };
                                                pr1.Show();
                                            });
                                        });
                                    }
                                    break;
                                case 7:
                                    // Type 7 regenerates the charge. The popup gets the company
                                    // and branch, the document, the series VAT rate, the by-amount
                                    // setting, the third character of the currency's Extra text,
                                    // the clicked charge's exchange rate, the currency id and two
                                    // charge flags. Row 3 reads the charge at list index 2.
                                    PopupComprobanteGenerarOtroCargo ocg = new PopupComprobanteGenerarOtroCargo(ComprobanteActual.Empresa.Id, ComprobanteActual.Sucursal.Id, ComprobanteActual,
                                        _tasaIvaSerie, _utilizaCargosPorImporte, ((ConsultaGenerica)cboMoneda.SelectedItem).Extra[2].ToString(), ((ListaCargoExtraCompra)ComprobanteActual.CargosExtras)[row - 1].TipoCambio, cboMoneda.SelectedId,
                                        _generaCarteraCargoExtra, _provCargoExtraObligatorio, row);
                                    // On close, the old charge at row - 1 is removed, the popup's
                                    // new charge is applied with false, and the toolbar is marked
                                    // modified.
                                    ocg.CerrarCargos += (ssa, aas) =>
                                        {
                                            ((ListaCargoExtraCompra)ComprobanteActual.CargosExtras).RemoveAt(row - 1);

                                            OtroCargoCompra ocObj = (OtroCargoCompra)ssa;
                                            AplicarOtroCargo(ocObj, false);
                                            Pbase.ObtenerBarraBotones().ModificarBarra(true);
                                        };
                                    ocg.Show();
                                    break;
                            }
                        };

                    lblComentarioGlobal.Hipervinculo_onClick += new EventHandler(lblComentarioGlobal_Hipervinculo_onClick);
                    lblVeredicto.Hipervinculo_onClick += new EventHandler(lblVeredicto_Hipervinculo_onClick);
                    linkOtrosCargos.Hipervinculo_onClick += new EventHandler(linkOtrosCargos_Hipervinculo_onClick);
                    lblTotales.Hipervinculo_onClick += new EventHandler(lblTotales_Hipervinculo_onClick);
                    linkPagos.Hipervinculo_onClick += new EventHandler(linkPagos_Hipervinculo_onClick);
                    linkEntrega.Hipervinculo_onClick += new EventHandler(linkEntrega_Hipervinculo_onClick);
                    linkAutorizacion.Hipervinculo_onClick += new EventHandler(linkAutorizacion_Hipervinculo_onClick);
                    lblAutorizarComprobante.Hipervinculo_onClick += new EventHandler(lblAutorizarComprobante_Hipervinculo_onClick);

                    // These links open the named maintenance screens by title.
                    linkEmpresa.Hipervinculo_onClick += (s, a) => { Principal.AbrirPantalla("Empresas"); };
                    linkSucursal.Hipervinculo_onClick += (s, a) => { Principal.AbrirPantalla("Sucursales"); };
                    linkComprobante.Hipervinculo_onClick += (s, a) => { Principal.AbrirPantalla("Tipos de Comprobantes de COMPRAS"); };
                    // Builds the purchases context menu after all links are wired.
                    IniciarMenuCompras();

                    lblRelacionarOtrosComprobantes.Hipervinculo_onClick += (ps, pa) =>
                        {
                            // Relating documents requires a valid combination and a saved document
                            // (id not 0). A supplier name is also needed unless the document's
                            // type is 23 or 24.
                            if (EsCombinacionValida())
                            {
                                int idProvx = 0;

                                if (ComprobanteActual.Id == 0)
                                {
                                    CajaAlerta.Mostrar("Primero debe guardar el Comprobante para poder Relacionar.", enumTipoAlerta.Information, enumTipoSecuenciaBotones.Cancelar, (s, a) =>
                                    {
                                        txtFolio.Foco(1);
                                    }, details: "");
                                }
                                else if (string.IsNullOrEmpty(lblNombreProveedor.Text.ToString()) && ObtenerTipoDeTipoComprobanteSeleccionado() != 23 && ObtenerTipoDeTipoComprobanteSeleccionado() != 24)
                                {
                                    CajaAlerta.Mostrar("Debe de indicar un Proveedor.", enumTipoAlerta.Information, enumTipoSecuenciaBotones.Cancelar, (s, a) =>
                                    {
                                        txtProveedor.Foco(1);
                                    }, details: "");
                                }
                                else
                                {
                                    string salida = string.Empty;
                                    // For types 23 and 24 the popup label is the branch code and
                                    // name, and no supplier id is sent (0). For other types it is
                                    // the supplier code and name, and _idProveedor is sent.
                                    if (ObtenerTipoDeTipoComprobanteSeleccionado() == 23 || ObtenerTipoDeTipoComprobanteSeleccionado() == 24)
                                    {
                                        salida = string.Format("{0} - {1}", cboSucursal.Text, cboSucursal.SelectedItem.Nombre);
                                    }
                                    else
                                    {
                                        salida = string.Format("{0} - {1}", txtProveedor.Text, lblNombreProveedor.Text);
                                        idProvx = _idProveedor;
                                    }

                                    // Opens the relation popup with the document id, the label,
                                    // the connected user's id and the branch id.
                                    SuperADMINISTRADOR.UI.Ventas.EmitirComprobantesRelacionarComprobantesCompra asdA = new SuperADMINISTRADOR.UI.Ventas.EmitirComprobantesRelacionarComprobantesCompra(this.ComprobanteActual.Id, salida, Principal._datosConexion.idUsuario, cboSucursal.SelectedId, idProvx);

                                    asdA.CerroVentana += (s, a) =>
                                    {
                                    };

                                    asdA.Show();
                                }
                            }
                        };
                    linkMonedas.Hipervinculo_onClick += (s, a) => { Principal.AbrirPantalla("Monedas"); };
                    linkTiposCambio.Hipervinculo_onClick += (s, a) =>
                    {
                        // The exchange-rate window opens only when an emission date and a movement
                        // type are set. It works with the first supplier branch's currency and the
                        // document's emission date.
                        if (!string.IsNullOrEmpty(txtFechaEmision.Text) && cboTipoMov.SelectedId != 0)
                        {
                            CallbackTiposMonedas callback = new CallbackTiposMonedas(ComprobanteActual.Empresa.Id, ComprobanteActual.Sucursal.Id, proveedorSucursales.SucursalesDetalle[0].Moneda);

                            // The window shares this page's busy indicator and is set as a
                            // purchase, not in edit/delete mode and not office, on the current
                            // document.
                            callback.InstanceBusyIndicator = busy_emitir_comprobantes_compras;
                            callback.FechaCompra = ComprobanteActual.FechaEmision.Value;
                            callback.IdTipoMoviento = cboTipoMov.SelectedId;
                            callback.ModoEditEliminar = false;
                            callback.EsCompra = true;
                            callback.ComprobanteActual = this.ComprobanteActual;
                            callback.EsOficina = false;




                            callback.Show();
                        }
                    };
                    // Pending-documents link, buyer links, VAT percentage focus loss, and key
                    // handling for the copy folio and consignee fields.
                    linkComprobantesPendientes.Hipervinculo_onClick += new EventHandler(linkComprobantesPendientes_Hipervinculo_onClick);
                    cboComprador.Hipervinculo_onClick += (s, a) => { Principal.AbrirPantalla("Usuarios, Vendedores y/o Trabajadores"); };
                    linkComprador.Hipervinculo_onClick += (s, a) => { Principal.AbrirPantalla("Usuarios, Vendedores y/o Trabajadores"); };
                    txtPorcientoIVA.LostFocus += txtPorcientoIVA_LostFocus;

                    txtFolioCopia.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtFolioCopia_CajaTexto_KeyDown);

                    txtConsignadoA.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtConsignadoA_CajaTexto_KeyDown);

                    txtConsignadoA.Hipervinculo_onClick += new EventHandler(cboConsignadoA_Hipervinculo_onClick);

                    // Currency and company selection changes, and the forward moves from parcel
                    // service, buyer, guide number, sale-price percentage and reference, each run
                    // their own handler.
                    cboMoneda.ElementoSeleccionado += cboMoneda_ElementoSeleccionado;
                    cboEmpresa.CambioSelccion += cboEmpresa_CambioSelccion;
                    cboPaqueteria.OnControlAdelante += cboPaqueteria_OnControlAdelante;
                    cboComprador.OnControlAdelante += cboVendedor_OnControlAdelante;
                    txtNoGuia.OnControlAdelante += txtNoGuia_OnControlAdelante;
                    txtPorcPrecioVenta.OnControlAdelante += txtPorcPrecioVenta_OnControlAdelante;
                    txtReferencia.OnControlAdelante += txtReferencia_OnControlAdelante;
                    txtReferencia.OnControlAtras += txtReferencia_OnControlAtras;

                    // The account-level control sits between the sale-price percentage and the
                    // reference in the focus order.
                    ctrlNivelCuenta.ControlAnterior = txtPorcPrecioVenta;
                    ctrlNivelCuenta.ControlSiguiente = txtReferencia;

                    // The customer-credit label and its image share one click handler.
                    lblCreditoCliente.MouseLeftButtonUp += new MouseButtonEventHandler(click_credito_cliente);
                    imgCreditoCliente.MouseLeftButtonUp += new MouseButtonEventHandler(click_credito_cliente);

                    #region Grid de Articulos


                    // The article grid captures CompraDetalle rows into a ListaCompraDetalle. The
                    // events below drive cell-level and row-level editing, deletion, key handling,
                    // editing start and column hyperlinks.
                    gridDetalle.TipoEntidadCaptura = typeof(CompraDetalle);
                    gridDetalle.TipoEntidadCapturaLista = typeof(ListaCompraDetalle);
                    gridDetalle.FinEdicionCelda += new EventHandler(gridDetalle_FinEdicionCelda);
                    gridDetalle.CeldaLostFocus += new EventHandler(gridDetalle_CeldaLostFocus);
                    gridDetalle.CeldaGotFocus += new EventHandler(gridDetalle_CeldaGotFocus);
                    gridDetalle.FinEdicionRenglon += new EventHandler(gridDetalle_FinEdicionRenglon);
                    gridDetalle.DespuesEliminarRegistro += new EventHandler(gridDetalle_EliminarRegistro);
                    gridDetalle.EditorKeyDown += new KeyEventHandler(gridDetalle_EditorKeyDown);
                    gridDetalle.InicioEdicion += new EventHandler(gridDetalle_InicioEdicion);

                    gridDetalle.HipervinculoColumnaClic += new EventHandler(gridDetalle_HipervinculoColumnaClic);

                    gridDetalle.TerminoEdicionRenglon += new EventHandler(gridDetalle_TerminoEdicionRenglon);

                    // Checking change-price unchecks change-quantity and the reverse, so at most
                    // one is checked, though both may be unchecked.
                    chkCambiarPrecio.Click += (s, a) =>
                    {
                        if (chkCambiarPrecio.IsChecked == true) chkCambiarCantidad.IsChecked = false;
                    };

                    chkCambiarCantidad.Click += (s, a) =>
                    {
                        if (chkCambiarCantidad.IsChecked == true) chkCambiarPrecio.IsChecked = false;
                    };

                    #endregion

                    btnComprobantePendiente.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) => { a.Handled = true; });
                    btnComprobantePendiente.MouseLeftButtonUp += new MouseButtonEventHandler((s, a) =>
                    {
                        // Saves the current document as pending.
                        GrabarComprobantePendiente();

                    });

                    btnCargoExtra.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) => { a.Handled = true; });
                    btnCargoExtra.MouseLeftButtonUp += new MouseButtonEventHandler((s, a) =>
                    {
                        // The extra-charge button first loads the charge configuration through
                        // ObtenerConfiguracionCargoExtra.
                        ObtenerConfiguracionCargoExtra();
                    });

                    // Status hyperlink and the toolbar's normal New action.
                    lblEstatusComp.Hipervinculo_onClick += new EventHandler(lblEstatusComp_Hipervinculo_onClick);
                    Pbase.ObtenerBarraBotones().btnNuevo_onClickNormal += new EventHandler(EmitirComprobantes_btnNuevo_onClickNormal);
                    // Closes the one-time wiring; later Loaded events skip everything behind the
                    // guard.
                    _cargoCompra = true;
            }
        }
    }
}
