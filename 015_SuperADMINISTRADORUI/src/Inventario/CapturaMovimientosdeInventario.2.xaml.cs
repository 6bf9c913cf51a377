/*
 * Drives the inventory-movement capture screen's keyboard shortcuts, cancellation time, printing
 * and post-search setup. After a search returns a movement, it binds the header and detail rows,
 * requests company- and branch-level settings whose callbacks store them in fields, adjusts grid
 * column layout and recomputes totals. CalcularTotales converts each detail row between sale and
 * purchase units depending on whether its concept key falls in an entry or exit range, then fills
 * the summary boxes. For a new record with rows, it also writes the header and details as JSON to
 * isolated storage under _nombreArchivoUltimaCaptura.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;


using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core.BaseEF;
using Lite.ExcelLibrary.SpreadSheet;
using Lite.ExcelLibrary.CompoundDocumentFormat;
using System.Windows.Browser;
using System.Windows.Controls.Data.DataForm;
using VelleLio.Silverlight.Base.Soporte;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class CapturaMovimientosdeInventario : PaginaBase
    {
        #region 'METODOS VARIOS'

        /// <summary>
        /// Realiza la comprobacion de atajo del teclado
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtObservaciones_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            // With Shift held, e.Key is still F9, so this plain-F9 branch always runs first and
            // the Shift branches below act on whatever it left.
            if (e.Key == Key.F9)
            {
                //Revisar si el renglon para regreso de conceptos 500 esta visible
                if (stackPanelCambiaRenglon.Visibility == Visibility.Visible)
                {
                    // Pressing F9 while the line-change panel is open closes it and returns focus
                    // to the observations box after a 100 ms delay.
                    OcultarActivarControlesCambiar(Visibility.Collapsed);
                    txtObservaciones.Foco(100);
                }
                //Si el objeto es diferente de null (existe) saca el formato
                else if (((MovimientoInventario)ctrlAP.Entidad).Id != 0)
                {
                    // The line-change panel opens only for a movement with a non-zero Id and at
                    // least one detail row; the cost-zero panel is collapsed so only one
                    // correction panel shows at a time.
                    if (((MovimientoInventario)ctrlAP.Entidad).MovimientosDetalle.Count > 0)
                    {
                        stackPanelCorrigeCostoCero.Visibility = Visibility.Collapsed;
                        OcultarActivarControlesCambiar(Visibility.Visible);
                        // Every correction field is cleared so values from an earlier correction
                        // are not carried into the next one.
                        txtRenglonCambiar.Text = "";
                        txtCodigoaCambiar.Text = string.Empty;
                        txtCodigoCambiar.Text = string.Empty;
                        txtRenglonCambiar.Text = string.Empty;
                        txtCantidadCambiar.Text = string.Empty;
                        txtCostoCambiar.Text = string.Empty;
                        txtDestinoCambiar.Text = "";
                        txtDestinoAlternoCambiar.Text = "";
                        txtRenglonCambiar.Foco(200);
                    }
                }

                //Requerido SHIFT+F9
                if (Keyboard.Modifiers == ModifierKeys.Shift && e.Key == Key.F9)
                {
                    //Revisa si el control ya se esta mostrando
                    if (stackPanelCorrigeCostoCero.Visibility == Visibility.Visible)
                    {
                        // Shift+F9 toggles the cost-zero correction panel: if it is already
                        // visible it is hidden and focus goes back to observations.
                        stackPanelCorrigeCostoCero.Visibility = Visibility.Collapsed;
                        txtObservaciones.Foco(500);
                    }
                    //Si empresa y sucursal tiene valor
                    else if (cboEmpresa.SelectedId != 0 && cboSucursal.SelectedId != 0)
                    {
                        // Opening requires both company and branch selected (non-zero ids);
                        // collapsing the line-change panel undoes what the plain-F9 branch above
                        // may have just opened.
                        stackPanelCorrigeCostoCero.Visibility = Visibility.Visible;
                        OcultarActivarControlesCambiar(Visibility.Collapsed);
                        // The correction date defaults to now only when empty, so a previously
                        // chosen date is kept between openings.
                        if (cfFechaCambiar.Fecha == null) cfFechaCambiar.Fecha = DateTime.Now;
                        txtCodigoaCostoCero.Text = string.Empty;
                        // The incorrect cost is preset to "0.00" because this panel corrects rows
                        // captured at zero cost.
                        txtCostoIncorrecto.Text = "0.00";
                        txtCostoCorrecto.Text = string.Empty;
                        cfFechaCambiar.Foco(500);
                    }
                }

                //Requerido SHIFT+F9

                if (Keyboard.Modifiers == ModifierKeys.Shift && e.Key == Key.F9)
                {
                    // Shift+F9 also reveals this label on every press; nothing in this handler
                    // hides it again.
                    lblGenerarMovimientosdeInventario.Visibility = Visibility.Visible;
                }
            }

        }

        /// <summary>
        /// Si contenie cancelado y hora esta vacia, le coloca la hora actual
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtHoraCancelacion_GotFocus(object sender, RoutedEventArgs e)
        {
            // The current time is filled in only when a cancellation date exists and the time is
            // empty, so an existing time is never overwritten; the format is 24-hour, e.g.
            // 14:05:09.
            if (!string.IsNullOrEmpty(dfFechaCancelado.Text) && string.IsNullOrEmpty(txtHoraCancelacion.Text))
                txtHoraCancelacion.Text = DateTime.Now.ToString("HH:mm:ss");
        }

        /// <summary>
        /// Posiciona el foco en la barra de botones al dar enter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtHoraCancelacion_OnControlAdelante(object sender, EventArgs e)
        {
             // A single 500 ms timer delays moving focus to the button bar, then both Focus and
             // EnviarFoco are called on it.
             Tools.TimerUnaSolaVez(500, (s, a) =>
             {
	             PaginaBase.ObtenerBarraBotones().Focus();
	              PaginaBase.ObtenerBarraBotones().EnviarFoco();
                 return;
             });
        }

        private void barra_btnEliminar_onClick(object sender, EventArgs e)
        {
            // Deletion is handed to VerificarEliminarMovimiento.
            VerificarEliminarMovimiento();
        }

        #region 'IMPRIMIR MOVIMIENTOS DE INVENTARIO'
        private void barra_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Builds a pipe-separated string of company text, branch text, policy-type id, short
            // date and number; dfFecha.Fecha.Value is read directly, so a date must be set before
            // printing.
            string parametros = cboEmpresa.Text + "|" + cboSucursal.Text + "|" + cboTipoPoliza.SelectedId + "|" + dfFecha.Fecha.Value.ToShortDateString() + "|" + txtNumero.Text;

            // Opens the movement verifier screen, passing the pipe string as its only parameter.
            PaginaPrincipal.AbrirPantalla("Verificador de Movimientos de Inventarios", null, null, parametros);
        }

        #endregion

        private void ctrlAP_ResultadoDeshacer(object sender, EventArgs e)
        {
        }

        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Same parameter string and verifier screen as the button-bar print handler above.
            string parametros = cboEmpresa.Text + "|" + cboSucursal.Text + "|" + cboTipoPoliza.SelectedId + "|" + dfFecha.Fecha.Value.ToShortDateString() + "|" + txtNumero.Text;

            PaginaPrincipal.AbrirPantalla("Verificador de Movimientos de Inventarios", null, null, parametros);
        }

        /// <summary>
        /// Runs when the form finishes loading: clears the busy indicator, refreshes the record
        /// count and binds an empty MovimientoInventario before initializing it with the
        /// connection's company, branch and today's date.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            busy_movimientoInventario.IsBusy = false;
            ctrlAP.TotalRegistros();
            int iEmpresa = Principal.DatosConexion.idEmpresa;
            int iSucursal = Principal.DatosConexion.idSucursal;
            DateTime hoy = DateTime.Today;
            this.LayoutRoot_Fuente.DataContext = new MovimientoInventario();

            // Applies the optional wider description column before the movement is initialized.
            ExtenderDescripcion();
            InicializaMovimiento(iEmpresa, iSucursal, hoy);
        }

        /// <summary>
        /// Runs when the navigation control returns a found movement; it binds the entity, lays out
        /// the grid and reloads settings for the selected company and branch.
        /// </summary>
        private void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            // The grid is re-enabled here; CalcularTotales later locks it again for saved or
            // automatic movements.
            if (!gridDetalleMID.Habilitar)
            {
                gridDetalleMID.EsEdicion = true;
                gridDetalleMID.Habilitar = true;
                this.lblEditar.Habilitar = true;
                this.txtObservaciones.EsSoloLectura = false;
            }

            QuienCapturoMovimiento();
            MonedaTipodeCambioOcultarVisualizar(true);

            // Stored observations use the placeholder "_comilla_" for a double quote; it is
            // restored before the text is bound.
            if (((MovimientoInventario)ctrlAP.Entidad).Observaciones != null)
            {
                ((MovimientoInventario)ctrlAP.Entidad).Observaciones = ((MovimientoInventario)ctrlAP.Entidad).Observaciones.Replace("_comilla_", "\"");
            }
            // Header controls bind to the entity and the grid uses the entity's own detail list,
            // so grid edits change that same list.
            this.LayoutRoot_Fuente.DataContext = (MovimientoInventario)ctrlAP.Entidad;
            gridDetalleMID.FuenteDatos = ((MovimientoInventario)ctrlAP.Entidad).MovimientosDetalle;
            PonerFechayHoradeCancelacion();
            MostrarOcultarTextoCancelado((MovimientoInventario)ctrlAP.Entidad);
            PonerlaHoraMovimiento();
            BarraBotones barra = PaginaBase.ObtenerBarraBotones();
            barra.ModificarBarra(false);
            CargarUltimaCapturaNoGrabada();
            // Totals are recomputed only when the grid has a data source.
            if (gridDetalleMID.FuenteDatos != null)
            {
                CalcularTotales();
            }

            #region Parametros Generales InventarioAutomatico
            // Each setting below is stored by a callback, so its field keeps its earlier value
            // until that callback runs.
            Servicios.ServiciosArticulo.ObtenerMascaraCapturaClave((send, args) =>
            {
                _mascaraCapturaClave = send.ToString();
            });
            Servicios.ServiciosArticulo.ObtenerConceptosnoPermitidosenCaptura((send, args) =>
            {
                _conceptosNoPermitidos = send.ToString();
            }); 
            Servicios.ServiciosArticulo.ObtenerCuentasPermitidas((send, args) =>
            {
                _cuentasPermitidas = send.ToString();
            }); 

            // Decimal places are parsed with int.Parse; an empty response leaves the previous
            // value.
            Servicios.ServiciosArticulo.ObtenerValorXCampo(cboEmpresa.SelectedId, cboSucursal.SelectedId, "DiversosInventarioDecimales", (send, args) =>
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                { _numeroDecimalesUsar = int.Parse(send.ToString()); }
            });

            // An empty response keeps the previous flag; otherwise the text is converted with
            // Convert.ToBoolean.
            Servicios.ServiciosArticulo.ObtenerValorXCampo(cboEmpresa.SelectedId, cboSucursal.SelectedId, "DiversosInventariosNoPermitirCostoCeroenCapturasManuales", (send, args) =>
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                    _noPermitirCostoCeroenCapturasManuales = Convert.ToBoolean(send.ToString());
            });

            // The time box becomes editable only when both _otrasOpciones and this setting are
            // true; in every other case it is disabled and read-only.
            Servicios.ServiciosArticulo.ObtenerValorXCampo(cboEmpresa.SelectedId, cboSucursal.SelectedId, "DiversosInventariosUtilizarHoraCapturada", (send, args) =>
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    _habilitarHoraMovimiento = bool.Parse(send.ToString());

                    if (_otrasOpciones == true && _habilitarHoraMovimiento == true)
                    {
                        txtHora.Habilitar = true;
                        this.txtHora.IsEnabled = true;
                        this.txtHora.EsSoloLectura = false;   
                    }
                    else
                    {
                        txtHora.Habilitar = false;
                        this.txtHora.IsEnabled = false;
                        this.txtHora.EsSoloLectura = true;   
                    }
                }
            });

            // Stores the forced-next-folio flag; an empty response leaves it unchanged.
            Servicios.ServiciosArticulo.ObtenerValorXCampo(cboEmpresa.SelectedId, cboSucursal.SelectedId, "DiversosInventariosForzarFolioMayorSiguiente", (send, args) =>
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    _forzarFolioMayorSiguiente = bool.Parse(send.ToString());
                }
            });
            // ExtenderDescripcion is requested again here, after the grid has been bound to the
            // found movement.
            ExtenderDescripcion();
            // Unlike the other settings, this one is requested without company and branch ids.
            Servicios.ServiciosArticulo.ObtenerValorXCampo("InventarioConceptosParaCapturaOrigenDestino", (send, args) =>
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    _conceptosParaOrigenesyDestinos = send == null ? "" : send.ToString();
                }
            });
            // Flags whether entries capture an origin, stored only on a non-empty response.
            Servicios.ServiciosArticulo.ObtenerValorXCampo(cboEmpresa.SelectedId, cboSucursal.SelectedId, "DiversosInventariosCapturarOrigenEnEntradas", (send, args) =>
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    _manejaOrigenesEnEntradas = Convert.ToBoolean(send.ToString());
                }
            });

            // Flags whether exits capture a destination, stored only on a non-empty response.
            Servicios.ServiciosArticulo.ObtenerValorXCampo(cboEmpresa.SelectedId, cboSucursal.SelectedId, "DiversosInventariosCapturarDestinoEnSalidas", (send, args) =>
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    _manejaDestinosEnSalidas = Convert.ToBoolean(send.ToString());
                }
            });

            #endregion
            //Cambia Etiqueta serie folio a referencia
            CambiarSerieFolioaReferencia();

            // The cost-center structure is rebuilt only when both company and branch are selected;
            // its completion callback does nothing.
            if (cboEmpresa.SelectedId != 0 && cboSucursal.SelectedId != 0)
            {
                panelCentroCosto.ReiniciarEstructura(cboEmpresa.SelectedId, cboSucursal.SelectedId, (sa, saa) => { }, false, true);
            }
        }

        /// <summary>
        /// Reads a per-company setting and, when true, widens grid column 2 to 340; a false or
        /// empty value leaves the width as it was.
        /// </summary>
        private void ExtenderDescripcion()
        {
            SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerValorXCampo(Principal.DatosConexion.idEmpresa, Principal.DatosConexion.idSucursal, "DiversosInventariosExtenderDesripcionenCapturasdeMvotosInv", (sender, e) =>
            {
                bool extenderDescripcion = false;
                if (!string.IsNullOrEmpty(sender.ToString()))
                    extenderDescripcion = Convert.ToBoolean(sender.ToString());

                if (extenderDescripcion)
                {
                    gridDetalleMID.Columnas[2].Width = 340;
                }
            });
        }

        /// <summary>
        /// Shows the name of the user recorded on the first detail row, or blank when the list is
        /// null, empty or that row has no user.
        /// </summary>
        private void QuienCapturoMovimiento()
        {
            if (((MovimientoInventario)ctrlAP.Entidad).MovimientosDetalle != null)
            {
                if (((MovimientoInventario)ctrlAP.Entidad).MovimientosDetalle.Count > 0)
                {
                    if (((MovimientoInventario)ctrlAP.Entidad).MovimientosDetalle[0].Usuario != null)
                        txtCapturoMovimiento.Text = ((MovimientoInventario)ctrlAP.Entidad).MovimientosDetalle[0].Usuario.Nombre;
                    else
                        txtCapturoMovimiento.Text = "";
                }
                else
                    txtCapturoMovimiento.Text = "";
            }
            else
                txtCapturoMovimiento.Text = "";
        }

        /// <summary>
        /// Chooses the grid layout from the first detail row: a saved automatic movement shows
        /// columns 4 to 6 (widths 50, 65, 35) and hides column 7, while every other case hides 4 to
        /// 6 and shows column 7 at 140 with its control enabled.
        /// </summary>
        private void CambiarSerieFolioaReferencia()
        {
            if (gridDetalleMID.FuenteDatos != null)
            {
                // A non-zero Id on the first row marks the movement as already saved.
                if (((ListaMovimientoInventarioDetalle)gridDetalleMID.FuenteDatos)[0].Id != 0)
                {
                    if (((ListaMovimientoInventarioDetalle)gridDetalleMID.FuenteDatos)[0].MovimientoAutomatico == true)
                    {
                        // Width 0 hides the column and its control is disabled so it cannot
                        // receive input while hidden.
                        gridDetalleMID.Columnas[7].Width = 0;
                        ((CajaTexto)gridDetalleMID.ObtenerControlColumna(7)).IsEnabled = false;
                        gridDetalleMID.Columnas[4].Width = 50;
                        gridDetalleMID.Columnas[5].Width = 65;
                        gridDetalleMID.Columnas[6].Width = 35;
                    }
                    else
                    {
                        gridDetalleMID.Columnas[4].Width = 0;
                        gridDetalleMID.Columnas[5].Width = 0;
                        gridDetalleMID.Columnas[6].Width = 0;

                        gridDetalleMID.Columnas[7].Width = 140;
                        ((CajaTexto)gridDetalleMID.ObtenerControlColumna(7)).IsEnabled = true;
                    }
                }
                else
                {
                    gridDetalleMID.Columnas[4].Width = 0;
                    gridDetalleMID.Columnas[5].Width = 0;
                    gridDetalleMID.Columnas[6].Width = 0;

                    gridDetalleMID.Columnas[7].Width = 140;
                    ((CajaTexto)gridDetalleMID.ObtenerControlColumna(7)).IsEnabled = true;
                }
                // IniciarGrid applies the new column widths to the grid.
                gridDetalleMID.IniciarGrid(false, false, null);
            }
            else
            {
                gridDetalleMID.Columnas[4].Width = 0;
                gridDetalleMID.Columnas[5].Width = 0;
                gridDetalleMID.Columnas[6].Width = 0;

                gridDetalleMID.Columnas[7].Width = 140;
                ((CajaTexto)gridDetalleMID.ObtenerControlColumna(7)).IsEnabled = true;
                gridDetalleMID.IniciarGrid(false, false, null);
            }

            gridDetalleMID.IniciarGrid(false, false, null);
        }

        private void CalcularTotales(bool esDesdeGrabar = false)
        {
            // Totals are cleared first, so an empty or missing list leaves the summary boxes
            // blank.
            LimpiarTotalesPantalla();
            // The grid is unlocked before the checks below, which lock it again when appropriate.
            if (!gridDetalleMID.Habilitar)
            {
                gridDetalleMID.EsEdicion = true;
                gridDetalleMID.Habilitar = true;
                this.lblEditar.Habilitar = true;
                this.txtObservaciones.EsSoloLectura = false;
            }
            if (gridDetalleMID.FuenteDatos != null)
            {
                ListaMovimientoInventarioDetalle movimientoinvDetalle = (ListaMovimientoInventarioDetalle)gridDetalleMID.ObtenerListaDatos();

                if (movimientoinvDetalle.Count > 0)
                {
                    int numEntradas = 0;
                    int numSalidas = 0;
                    decimal totalSalidas = 0;
                    decimal totalEntradas = 0;
                    decimal cantidadSalidas = 0;
                    decimal cantidadEntradas = 0;
                    decimal segundaCantidadSalidas = 0;
                    decimal segundaCantidadEntradas = 0;

                    if (movimientoinvDetalle.Count > 0)
                    {
                        // A movement generated automatically keeps its rows read-only.
                        if (movimientoinvDetalle[0].MovimientoAutomatico == true)
                        {
                            gridDetalleMID.EsEdicion = false;
                            gridDetalleMID.Habilitar = false;
                            this.lblEditar.Habilitar = false;
                        }

                        // A saved movement (first row Id non-zero) is also read-only, including
                        // its observations.
                        if (movimientoinvDetalle[0].Id != 0)
                        {
                            gridDetalleMID.EsEdicion = false;
                            gridDetalleMID.Habilitar = false;
                            this.lblEditar.Habilitar = false;
                            this.txtObservaciones.EsSoloLectura = true;
                        }
                    }

                    for (int i = 0; i < movimientoinvDetalle.Count; i++)
                    {
                        // The article's sale-to-purchase factor defaults to 1 when it has none.
                        decimal unidadConversion;
                        if (movimientoinvDetalle[i].ArticuloServicio.UnidadVentaCompra != null)
                            unidadConversion = (decimal)movimientoinvDetalle[i].ArticuloServicio.UnidadVentaCompra;
                        else unidadConversion = 1;

                        decimal cantidadVenta = movimientoinvDetalle[i].CantidadVenta;
                        decimal costoVenta = movimientoinvDetalle[i].CostoUnitarioVenta;
                        int claveConceptoEntrada = movimientoinvDetalle[i].ConceptoEntradaSalida.Clave;
                        // Keys 101 to 200 are entries; 1 to 100 and 201 to 300 are exits; any
                        // other key, such as 0 or above 300, is neither converted nor counted.
                        if (claveConceptoEntrada > 100 && claveConceptoEntrada <= 200) //ENTRADA
                        {
                            // Entry example with factor 12, captured quantity 24 and cost 2.50:
                            // CantidadCompra 2, CostoUnitarioCompra 30, Importe and ImporteAbono
                            // 60.
                            movimientoinvDetalle[i].FactorConversion = unidadConversion;
                            if (unidadConversion != 0)
                            {
                                movimientoinvDetalle[i].CantidadCompra = (decimal)(cantidadVenta / unidadConversion);
                                movimientoinvDetalle[i].CostoUnitarioCompra = (decimal)(costoVenta * unidadConversion);
                            }
                            else
                            {
                                // A factor of 0 would divide by zero, so quantity and cost are
                                // copied unchanged.
                                movimientoinvDetalle[i].CantidadCompra = (decimal)cantidadVenta;
                                movimientoinvDetalle[i].CostoUnitarioCompra = (decimal)costoVenta;
                            }
                            movimientoinvDetalle[i].Importe = costoVenta * cantidadVenta;
                            movimientoinvDetalle[i].ImporteAbono = costoVenta * cantidadVenta;
                        }
                        else if ((claveConceptoEntrada > 0 && claveConceptoEntrada <= 100) || (claveConceptoEntrada > 200 && claveConceptoEntrada <= 300)) //SALIDA
                        {
                            if (unidadConversion != 0)
                            {
                                // Exit example with factor 12, captured quantity 2 and cost 30:
                                // CantidadCompra 2, CantidadVenta becomes 24, CostoUnitarioVenta
                                // 2.50, and Importe and ImporteCargo 60 from the values read
                                // before the change.
                                movimientoinvDetalle[i].CantidadCompra = (decimal)cantidadVenta;
                                movimientoinvDetalle[i].CantidadVenta = (decimal)cantidadVenta * (decimal)unidadConversion;
                                movimientoinvDetalle[i].CostoUnitarioCompra = (decimal)costoVenta;
                                movimientoinvDetalle[i].CostoUnitarioVenta = (decimal)costoVenta / (decimal)unidadConversion;
                                movimientoinvDetalle[i].Importe = costoVenta * cantidadVenta;
                                movimientoinvDetalle[i].ImporteCargo = costoVenta * cantidadVenta;
                            }
                            else
                            {
                                movimientoinvDetalle[i].CantidadCompra = (decimal)cantidadVenta;
                                movimientoinvDetalle[i].CostoUnitarioCompra = (decimal)costoVenta;
                                movimientoinvDetalle[i].CostoUnitarioVenta = (decimal)costoVenta;
                                movimientoinvDetalle[i].Importe = costoVenta * cantidadVenta;
                                movimientoinvDetalle[i].ImporteCargo = costoVenta * cantidadVenta;
                            }
                        }

                        // The list is read again from the grid and the same key ranges decide
                        // which totals each row adds to.
                        ListaMovimientoInventarioDetalle listInventario = (ListaMovimientoInventarioDetalle)gridDetalleMID.ObtenerListaDatos();
                        int ClaveEntradaSalida = listInventario[i].ConceptoEntradaSalida.Clave;
                        if (ClaveEntradaSalida > 100 && ClaveEntradaSalida <= 200) //ENTRADA
                        {
                            // Entries add their CantidadVenta, while exits below add
                            // CantidadCompra, which holds the quantity as captured.
                            cantidadEntradas += movimientoinvDetalle[i].CantidadVenta;
                            totalEntradas += movimientoinvDetalle[i].Importe;
                            segundaCantidadEntradas += movimientoinvDetalle[i].CantidadDos;
                            numEntradas++;
                        }
                        else if ((ClaveEntradaSalida > 0 && ClaveEntradaSalida <= 100) || (ClaveEntradaSalida > 200 && ClaveEntradaSalida <= 300)) //SALIDA
                        {
                            totalSalidas += movimientoinvDetalle[i].Importe;
                            cantidadSalidas += movimientoinvDetalle[i].CantidadCompra;
                            segundaCantidadSalidas += movimientoinvDetalle[i].CantidadDos;
                            numSalidas++;
                        }
                    }

                    // When called while saving, the grid is locked regardless of the checks above.
                    if (esDesdeGrabar)
                    {
                        gridDetalleMID.EsEdicion = false;
                        gridDetalleMID.Habilitar = false;
                        this.lblEditar.Habilitar = false;
                    }

                    // Entry counts fill the Abono boxes and exit counts the Cargo boxes; amounts
                    // use "###,##0.00", e.g. 1234.5 shows as 1,234.50.
                    txtNumAbonos.Text = numEntradas.ToString();
                    txtNumCargos.Text = numSalidas.ToString();
                    txtCantidadAbono.Text = cantidadEntradas.ToString("###,##0.00");
                    txtCantidadCargo.Text = cantidadSalidas.ToString("###,##0.00");
                    txtImporteCostoSalida.Text = totalEntradas.ToString("###,##0.00");
                    txtImporteCostoEntrada.Text = totalSalidas.ToString("###,##0.00");
                    txtSegundaCantidadSalida.Text = segundaCantidadEntradas.ToString("###,##0.00");
                    txtSegundaCantidadEntrada.Text = segundaCantidadSalidas.ToString("###,##0.00");
                }

                if (gridDetalleMID.FuenteDatos != null)
                {
                    // Only new records with at least one row are kept in isolated storage as the
                    // last unsaved capture.
                    if (PaginaBase.EsNuevoRegistro)
                    {
                        ListaMovimientoInventarioDetalle ArchivaDatos = new ListaMovimientoInventarioDetalle();
                        ArchivaDatos = gridDetalleMID.ObtenerListaDatos();
                        if (ArchivaDatos.Count > 0)
                        {
                            // The bound header object itself gets Id 0 and the grid's rows before
                            // being serialized to JSON under _nombreArchivoUltimaCaptura.
                            MovimientoInventario movimientoInventarioEncabezado = (MovimientoInventario)this.LayoutRoot_Fuente.DataContext;
                            movimientoInventarioEncabezado.Id = 0;
                            movimientoInventarioEncabezado.MovimientosDetalle = ArchivaDatos;
                            IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(movimientoInventarioEncabezado), _nombreArchivoUltimaCaptura);
                        }
                    }
                }
            }
        }

        #endregion
    }
}
