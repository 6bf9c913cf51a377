/*
 * Event handlers for the inventory movement capture page. The Loaded handler subscribes grid,
 * toolbar, panel and text-box events once, guarded by _isLoaded. It also starts the server calls
 * for the user's permissions and the inventory settings. The settings come back as a
 * pipe-separated string that turns fields on or off and shows or hides controls. The header-edit
 * and cost-center-correction popups report back through their CerroVentana events. The fields of
 * the change panel respond to Enter, and a separate panel sends a cost correction request to the
 * server. The flag _seAbrioPopUpCentroCostos is shared between the cost-center link, its popup and
 * its alert, so that only one of them is open at a time.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls.ServicioXaml;
using VelleLio.ToolBar.ServicioBarra;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls.ServicioColumnaGrid;
using SuperADMINISTRADOR.UI.Servicios;
using C1.Silverlight.Excel;
using C1.Silverlight.Grid.Excel;
using C1.Silverlight;
using VelleLio.Silverlight.Controls.Tabs;
using SuperADMINISTRADOR.UI.Compras;
using System.Linq;
using SuperADMINISTRADOR.UI.Ventas;


namespace SuperADMINISTRADOR.UI.Inventario
{
  public partial class CapturaMovimientosdeInventario : PaginaBase
  {
    /// <summary>
    /// Opens the cost-center correction popup for the current entity. While
    /// _seAbrioPopUpCentroCostos is true, a click shows nothing. The flag is cleared by
    /// corregirCC_CerroVentana or by the alert's accept callback.
    /// </summary>
    private void lblEditarCorrefirCentrosdeCostos_Hipervinculo_onClick(object sender, EventArgs e)
    {
      SuperADMINISTRADOR.UI.Core.MovimientoInventario Movimiento = (SuperADMINISTRADOR.UI.Core.MovimientoInventario)ctrlAP.Entidad;
      // An Id of 0 marks a movement that has not been saved yet, so only the warning alert is
      // possible for it.
      if (Movimiento.Id != 0)
      {
        if (!_seAbrioPopUpCentroCostos)
        {
          _seAbrioPopUpCentroCostos = true;
          PopupEdicionCorrecciondeCentrosdecostos popV = new PopupEdicionCorrecciondeCentrosdecostos(Movimiento);
          popV.CerroVentana += new EventHandler(corregirCC_CerroVentana);
          popV.Show();
        }
      }
      else if (!_seAbrioPopUpCentroCostos)
      {
        _seAbrioPopUpCentroCostos = true;
        // The alert's callback clears the flag, so the link works again once the user accepts the
        // message.
        CajaAlerta.Mostrar("Solo aplica a Movimientos de inventario guardados con anterioridad"
                                    , enumTipoAlerta.Stop, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                                    {
                                      _seAbrioPopUpCentroCostos = false;
                                    }, "",
                                    "_Aceptar", "_Si", "_No", "_Cancelar", 270);
      }
    }

    /// <summary>
    /// Always clears the flag. A non-null sender is taken as the corrected MovimientoInventario and
    /// becomes the entity. The DataContext is set again so that the bindings read from the new
    /// object.
    /// </summary>
    private void corregirCC_CerroVentana(object sender, EventArgs e)
    {
      _seAbrioPopUpCentroCostos = false;
      if (sender != null)
      {
        ctrlAP.Entidad = (SuperADMINISTRADOR.UI.Core.MovimientoInventario)sender;
        LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
      }
    }

    /// <summary>
    /// Choosing branch 0 changes nothing. Any other branch rebuilds the cost-center panel for the
    /// selected company and branch. It also points the catalog of grid column 1 at the same pair
    /// and reloads that column's list.
    /// </summary>
    private void cboSucursal_ElementoSeleccionado(object sender, EventArgs e)
    {
      if (cboSucursal.SelectedId != 0)
      {
        panelCentroCosto.ReiniciarEstructura(cboEmpresa.SelectedId, cboSucursal.SelectedId, (sa, saa) => { }, false, true);
        gridDetalleMID.Columnas[1].IdEmpresa = cboEmpresa.SelectedId;
        gridDetalleMID.Columnas[1].IdSucursal = cboSucursal.SelectedId;
        gridDetalleMID.CargarCatalogoTextoLista(1, null);
      }
    }

    /// <summary>
    /// Passes the current header values to the popup. txtNumero must hold integer text, or
    /// int.Parse throws before the popup opens. On close, a non-null sender is an object[] in this
    /// order: company, branch, policy type, date, number.
    /// </summary>
    private void lblEditar_Hipervinculo_onClick(object sender, EventArgs e)
    {      
      PopupEdicionEncabezado nuevoPop = new PopupEdicionEncabezado(cboEmpresa.SelectedId, cboSucursal.SelectedId, cboTipoPoliza.SelectedId, dfFecha.Fecha.Value, int.Parse(txtNumero.Text));
      nuevoPop.CerroVentana += (s, a) =>
      {
        if (s != null)
        {
          int idEmpresaEditar = (int)((object[])s)[0];
          int idSucursalEditar = (int)((object[])s)[1];
          int idItipoPolizaEditar = (int)((object[])s)[2];            
          DateTime fechaEditar = (DateTime)((object[])s)[3];
          int numeroEditar = (int)((object[])s)[4];
          // Nothing is applied unless at least one value differs. The toolbar is then marked as
          // modified. Ids and numbers of 0 or less are skipped, while the date is always copied.
          // Example: a result of company 3 and branch 0 sets the company to 3 and keeps the
          // current branch.
          if ((idEmpresaEditar != cboEmpresa.SelectedId || idSucursalEditar != this.cboSucursal.SelectedId || idItipoPolizaEditar != cboTipoPoliza.SelectedId
                              || dfFecha.Fecha.Value != fechaEditar || txtNumero.Text != numeroEditar.ToString()))
          {
            BarraBotones Barra = PaginaBase.ObtenerBarraBotones();
            Barra.ModificarBarra(true);
            if (idEmpresaEditar > 0) { cboEmpresa.SelectedId = idEmpresaEditar; }
            if (idSucursalEditar > 0) { cboSucursal.SelectedId = idSucursalEditar; }
            dfFecha.Fecha = fechaEditar;
            if (idItipoPolizaEditar > 0) { cboTipoPoliza.SelectedId = idItipoPolizaEditar; }
            if (numeroEditar > 0) { txtNumero.Text = numeroEditar.ToString(); }            
          }
        }        
        // Runs whether or not the popup returned values, so a cancelled popup still reselects grid
        // row 1.
        gridDetalleMID.SeleccionarRenglon(1, false, false, false, false, true, false);                
      };

      nuevoPop.Show();
    }

    /// <summary>
    /// The sender is an object[] with the column at index 0 and the chosen value at index 1. Only
    /// selections from the tblArticulos catalog lead to BuscarArticuloCapturado.
    /// </summary>
    private void gridDetalle_CajaTexto_SeleccionListaCatalogo(object sender, EventArgs e)
    {
      var columna = (ColumnaGrid)((object[])sender)[0];
      if (columna.NombreEntidad == "tblArticulos")
      {
        var idArticulo = ((object[])sender)[1].ToString();        
        BuscarArticuloCapturado();       
      }
    }


   
    private void CapturaMovimientosdeInventario_Unloaded(object sender, RoutedEventArgs e)
    {
     
    }


    /// <summary>
    /// The settings fetch and ExtenderDescripcion run on every load. Everything inside the
    /// _isLoaded block runs only on the first load, so the handlers are not subscribed twice when
    /// the page loads again.
    /// </summary>
    private void CapturaMovimientosdeInventarios_Loaded(object sender, RoutedEventArgs e)
    {
      SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerValorXCampo("DiversosInventariosSolicitarProveedorEnSalidasdeInventario", (send, args) =>
      {
        if (!string.IsNullOrEmpty(send.ToString()))
        {
          // An empty result keeps the previous value of _solicitarProveedorEnCaptura. Any other
          // text must be something Convert.ToBoolean accepts, such as "True" or "false".
          _solicitarProveedorEnCaptura = Convert.ToBoolean((send.ToString()));
        }

      });

      ExtenderDescripcion();
        
      if (!_isLoaded)
      {
        _isLoaded = true;

        ctrlFile.TerminoSubirArchivos += new EventHandler(ctrlFile_TerminoSubirArchivos);
        var carpetaArchivos = Principal._datosConexion.CarpetaArchivos;
        var idEmpresa = Principal._datosConexion.idEmpresa.ToString();
        var idSucursal = Principal._datosConexion.idSucursal.ToString();
        // Joins the folder, company, branch and current name with underscores. Example: folder F,
        // company 2, branch 5 and name N give "F_2_5_N". Because it sits inside the once-only
        // block, the prefix is added a single time.
        _nombreArchivoUltimaCaptura = carpetaArchivos + "_" + 
                                                                                       idEmpresa + "_" + 
                                                                                       idSucursal + "_" + 
                                                                                       _nombreArchivoUltimaCaptura;
        
        // Si la ventana de la pantalla es mayor a la altura de los controles del layoutRootFuente que asigne a la altura del controlForm la ventana de la pantalla
        if ((this.PaginaBase.ActualHeight - 60) > this.LayoutRoot_Fuente.ActualHeight)
        {
          // Example: with a page ActualHeight of 800 and a layout height of 500, the layout is
          // stretched to 740. A layout of 900 keeps 900.
          this.LayoutRoot_Fuente.Height = this.PaginaBase.ActualHeight - 60;
        }
        else
        {
          this.LayoutRoot_Fuente.Height = this.LayoutRoot_Fuente.ActualHeight;
        }
        this.Height = this.LayoutRoot_Fuente.Height;
        // Forces measure and arrange now, so the new heights are in effect before the rest of the
        // setup runs.
        this.UpdateLayout();
        this.LayoutRoot_Fuente.UpdateLayout();
          gridDetalleMID.CajaTexto_SeleccionListaCatalogo += new EventHandler(gridDetalle_CajaTexto_SeleccionListaCatalogo);
          MonedaTipodeCambioOcultarVisualizar(true);

          // Called again after InicializarAP and VerificarModulosEmpresa, so the change controls
          // end up collapsed once those two calls have finished.
          OcultarActivarControlesCambiar(Visibility.Collapsed);
          InicializarAP();
          VerificarModulosEmpresa();
          OcultarActivarControlesCambiar(Visibility.Collapsed);
          this.stackPanelCorrigeCostoCero.Visibility = Visibility.Collapsed;

          // Walks up from txtNumero to the parent PaginaBase to get its toolbar.
          // ObtenerPermisoUsuario answers through a callback, so the ReversarPoliza button appears
          // only after the permissions arrive, and only when _otrasOpciones is true.
          PaginaBase controlPadre = (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this.txtNumero);
          var barra = controlPadre.ObtenerBarraBotones();

          ObtenerPermisoUsuario((aa, rr) =>
          {
            if (_otrasOpciones)
              barra.MostrarBoton(enumTipoBoton.ReversarPoliza, _otrasOpciones);
          });
          // The settings arrive asynchronously. The fields that ObtenerConfiguraciones sets keep
          // their earlier values until the response comes in.
          ObtenerConfiguraciones();

          //variables indispensables para el uso de los editores del grid         
          gridDetalleMID.ControlAnterior = txtNumero;
          // Links focus navigation so that it runs txtNumero, then the grid, then
          // txtObservaciones, and back in reverse order.
          gridDetalleMID.ControlSiguiente = this.txtObservaciones;
          this.txtObservaciones.ControlAnterior = this.gridDetalleMID;
          barra.MostrarBoton(enumTipoBoton.EliminarPropiedad, false);
          barra.MostrarBoton(enumTipoBoton.Cancelar, true);
          cboMoneda.Hipervinculo_onClick += (s, a) =>
          {
            Principal.AbrirPantalla("Monedas");
          };
          txtTipoCambio.Hipervinculo_onClick += (s, a) =>
          {
            // Needs both a date and a currency. It opens the exchange-rate screen with a key made
            // of the date formatted as yyyyMMdd, a pipe and the currency id.
            if (dfFecha.Fecha != null && cboMoneda.SelectedId != 0)
              PaginaPrincipal.AbrirPantalla("Tipos de Cambio", resultado: dfFecha.Fecha.Value.ToString("yyyyMMdd") + "|" + cboMoneda.SelectedId.ToString());
          };
          PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
          
        cboMoneda.ElementoSeleccionado += new EventHandler(cboMoneda_ElementoSeleccionado);
        
        PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
        barra.btnConfiguracion_onClick += new EventHandler(barra_btnConfiguracion_onClick);
        barra.btnImprimir_onClick += new EventHandler(barra_btnImprimir_onClick);
        barra.btnEliminar_onClick += new EventHandler(barra_btnEliminar_onClick);
        barra.btnNuevo_onClickNormal += new EventHandler(barra_btnNuevo_onClickNormal);
        this.txtHoraCancelacion.OnControlAdelante += new EventHandler(txtHoraCancelacion_OnControlAdelante);
        this.txtHoraCancelacion.GotFocus += new RoutedEventHandler(txtHoraCancelacion_GotFocus);

        this.gridDetalleMID.HipervinculoColumnaClic += new EventHandler(gridDetalleMID_HipervinculoColumnaClic);


        //Eventos del administrador de persistencia
          
        ctrlAP.ResultadoDeshacer += new EventHandler(ctrlAP_ResultadoDeshacer);


        //Botones de acciones de control
        txtObservaciones.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtObservaciones_CajaTexto_KeyDown);
        
        txtRenglonCambiar.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtRenglonCambiar_CajaTexto_KeyDown);
        txtCodigoaCambiar.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtCodigoaCambiar_CajaTexto_KeyDown);

        txtDestinoCambiar.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtDestinoCambiar_CajaTexto_KeyDown);

        txtDestinoAlternoCambiar.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtDestinoAlternoCambiar_CajaTexto_KeyDown);

        btnAplicarCambioCosto.Boton_Click += new EventHandler(btnAplicarCambioCosto_Boton_Click);

        dfFechaCancelado.LostFocus += new RoutedEventHandler(dfFechaCancelado_LostFocus);

        txtTipoCambio.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtTipoCambio_CajaTexto_KeyDown);

        //Eventos
        panelConversiones.cancelarConversion += (s, a) =>
        {
          // Cancelling the conversion panel always re-enables the editors. A sender of true also
          // returns focus to the text box of grid column 8.
          HabilitarEditores(true);
          if ((bool)s)
            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(8)).Foco(20);
        };

        // Accepting a conversion writes the first element of the sender array into column 8's text
        // box and focuses it.
        panelConversiones.aceptarConversion += (s, a) =>
        {
          ((CajaTexto)gridDetalleMID.ObtenerControlColumna(8)).Text = ((object[])s)[0].ToString();
          ((CajaTexto)gridDetalleMID.ObtenerControlColumna(8)).Foco(20);
        };
        
        idUsuario = Principal.DatosConexion.idUsuario;

        if (PaginaBase != null)
          PaginaBase.AyudaPagina = "Ayuda04-02Inventarios-Captura-Movimientos-Inventarios.htm";

        panelCentroCosto.ctrlNivelCuentactr.AutoCargar = false;
        panelCentroCosto.controlNivelCentroCostoctr.AutoCargar = false;
        
        // Accepting a cost center writes its text (the first element of the sender) and the id
        // from the panel onto the selected grid item, then moves focus to column 9. Nothing
        // happens when no item is selected.
        panelCentroCosto.aceptarCentrodeCosto += (s, a) =>
        {
          if (ObtenerItemSeleccionado() != null)
          {
            ObtenerItemSeleccionado().CentroCosto = ((object[])s)[0].ToString();
            ObtenerItemSeleccionado().IdCentroCosto = panelCentroCosto.controlNivelCentroCostoctr.ObtenerIdSeleccionado(true);
            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(9)).Foco(1);
          }
        };

        // Cancelling with a sender of true returns focus to column 8. A sender of false leaves
        // focus where it is.
        panelCentroCosto.cancelarCentrodeCosto += (s, a) =>
        {
          if ((bool)s)
            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(8)).Foco(1);
        };
      }
    }

    /// <summary>
    /// Sends the cost correction only when company, branch, date and all three cost fields are
    /// filled. The cost texts are sent exactly as typed, and the date as yyyy-MM-dd. The response
    /// handler does not read the result. It hides the panel, resets the fields (the incorrect cost
    /// goes back to "0.00") and clears the toolbar's modified state. It then ends the busy
    /// indicator and focuses the observations.
    /// </summary>
    private void btnAplicarCambioCosto_Boton_Click(object sender, EventArgs e)
    {
      if (cboEmpresa.SelectedId != 0 &&
              cboSucursal.SelectedId != 0 &&
              cfFechaCambiar.Fecha != null &&
              !string.IsNullOrEmpty(txtCodigoaCostoCero.Text) &&
              !string.IsNullOrEmpty(txtCostoIncorrecto.Text) &&
              !string.IsNullOrEmpty(txtCostoCorrecto.Text))
      {
        busy_movimientoInventario.IsBusy = true;
        var request = new AjaxRequest
        {
          Uri = "Inventarios/ProcesarCambiodeCostoCeroaCorrecto",
          Params = new Dictionary<string, object>
            {
              { "idEmpresa", cboEmpresa.SelectedId},
              { "idSucursal", cboSucursal.SelectedId},
              { "idCuentaInventario", cboTipoPoliza.SelectedId},
              { "fechaCambio", cfFechaCambiar.Fecha.Value.ToString("yyyy-MM-dd") },
              { "ClaveArticulo", txtCodigoaCostoCero.Text},
              { "costoAnterior",  txtCostoIncorrecto.Text},
              { "costoNuevo", txtCostoCorrecto.Text}
            },
          AjaxResponse = (s, a) =>
          {
            stackPanelCorrigeCostoCero.Visibility = Visibility.Collapsed;
            OcultarActivarControlesCambiar(Visibility.Collapsed);
            txtCostoCorrecto.Text = "";
            txtCostoIncorrecto.Text = "0.00";
            txtCodigoaCostoCero.Text = "";                
            BarraBotones Barra = PaginaBase.ObtenerBarraBotones();
            Barra.ModificarBarra(false);
            busy_movimientoInventario.IsBusy = false;
            txtObservaciones.Foco(500);
          }
        };
        request.Request();
      }
      else
        CajaAlerta.Mostrar("Los datos capturados son incorrectos o no estan completos", enumTipoAlerta.Stop, enumTipoSecuenciaBotones.Aceptar, (gg, ff)=> cfFechaCambiar.Foco(100), "",
                                    "_Aceptar", "_Si", "_No", "_Cancelar", 270);
    }

    /// <summary>
    /// Defaults to hiding both controls. Showing them also resets the currency to 0 and clears the
    /// rate, so both fields start empty.
    /// </summary>
    private void MonedaTipodeCambioOcultarVisualizar(bool ocultar = true)
    {
      if (ocultar)
      {
        this.cboMoneda.Visibility = Visibility.Collapsed;
        this.txtTipoCambio.Visibility = Visibility.Collapsed;
      }
      else
      {
        this.cboMoneda.Visibility = Visibility.Visible;
        this.txtTipoCambio.Visibility = Visibility.Visible;
        cboMoneda.SelectedId = 0;
        txtTipoCambio.Text = "";
      }
    }

    /// <summary>
    /// When the page is not already a new record, ctrlAP.NuevoRegistro creates one. Its callback
    /// sets the date to now and looks up the number for the policy type and date. When the page is
    /// already a new record, the grid is enabled and editing starts at row 1 instead.
    /// </summary>
    private void barra_btnNuevo_onClickNormal(object sender, EventArgs e)
    {
      if (!PaginaBase.EsNuevoRegistro)
      {
        ctrlAP.NuevoRegistro(true,(aa,bb) =>
        {
          this.dfFecha.Fecha = DateTime.Now;
          BuscarNumeroPorTipoPolizayFecha(true);
        });
      }
      else
      {
        this.gridDetalleMID.IsEnabled = true;
        gridDetalleMID.Habilitar = true;
        gridDetalleMID.IniciarEdicion(1);
      }
    }

    /// <summary>
    /// Enter looks up the article whose code was typed in the change panel.
    /// </summary>
    private void txtCodigoaCambiar_CajaTexto_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.Key == Key.Enter)
        ObtenerArcticulo(txtCodigoaCambiar.Valor);
    }

    /// <summary>
    /// Opens the inventory settings popup for the selected company and branch.
    /// </summary>
    private void barra_btnConfiguracion_onClick(object sender, EventArgs e)
    {
      var movimientodeInventario = (SuperADMINISTRADOR.UI.Core.MovimientoInventario)ctrlAP.Entidad;
      PopUpInventariosConfiguracion miVentana = new PopUpInventariosConfiguracion(cboEmpresa.SelectedId,cboSucursal.SelectedId);
      miVentana.Show();
    }

    /// <summary>
    /// On Enter, an empty value just refocuses the field after 100 ms. Otherwise the value must
    /// parse as an integer, or int.Parse throws. A value no greater than the row count selects that
    /// index and copies the item's code, unit cost, quantity, destination and alternate destination
    /// into the change fields. A null destination gives empty text. Example: with 3 rows, entering
    /// 2 selects index 2, and entering 4 shows the alert.
    /// </summary>
    private void txtRenglonCambiar_CajaTexto_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.Key == Key.Enter)
      {
        if (!string.IsNullOrEmpty(this.txtRenglonCambiar.Valor))
        {
          ListaMovimientoInventarioDetalle listaEditarTemp = new ListaMovimientoInventarioDetalle();
          listaEditarTemp = gridDetalleMID.ObtenerListaDatos();
          if (int.Parse(txtRenglonCambiar.Valor) <= listaEditarTemp.Count)
          {
            this.gridDetalleMID.IndiceSeleccionado = int.Parse(this.txtRenglonCambiar.Valor);
            this.txtCodigoCambiar.Text = ObtenerItemSeleccionado().ArticuloServicio.Clave;
            txtCodigoaCambiar.Text = ObtenerItemSeleccionado().ArticuloServicio.Clave;
            txtCostoCambiar.Text = ObtenerItemSeleccionado().CostoUnitarioVenta.ToString();
            this.txtCantidadCambiar.Text = ObtenerItemSeleccionado().CantidadVenta.ToString();
            if (ObtenerItemSeleccionado().OrigenDestino != null)
              txtDestinoCambiar.Text = ObtenerItemSeleccionado().OrigenDestino.Clave.ToString();
            else
              txtDestinoCambiar.Text = "";
            if (ObtenerItemSeleccionado().OrigenDestinoAlterno != null)
              txtDestinoAlternoCambiar.Text = ObtenerItemSeleccionado().OrigenDestinoAlterno.Clave.ToString();
            else
              txtDestinoAlternoCambiar.Text = "";
          }
          else
            CajaAlerta.Mostrar("EL número de renglon capturado no existe", enumTipoAlerta.Stop, enumTipoSecuenciaBotones.Aceptar, (se, d) => txtRenglonCambiar.Foco(),
                                   "", "_Aceptar", "_Si", "_No", "_Cancelar", 270);
        }
        else
          Tools.TimerUnaSolaVez(100, (f, g) => txtRenglonCambiar.Foco());
      }
    }
        
    /// <summary>
    /// The sender is the clicked column index. Only column 1 reacts, by opening the articles
    /// screen.
    /// </summary>
    private void gridDetalleMID_HipervinculoColumnaClic(object sender, EventArgs e)
    {
      if ((int)sender == 1)
      {
        PaginaPrincipal.AbrirPantalla("Artículos/Servicios");
      }
    }

    /// <summary>
    /// Shows the busy indicator until the response arrives. The response is split on '|' and read
    /// by position: 0 holds the concept text, 1 to 5 and 8 to 12 are flags, and 13 and 14 are text.
    /// Positions 15 to 18 are flags, and positions 6 and 7 are not read here. The result needs at
    /// least 19 elements, and each flag must be text that Convert.ToBoolean accepts, or the handler
    /// throws partway through.
    /// </summary>
    private void ObtenerConfiguraciones()
    {
      busy_movimientoInventario.IsBusy = true;
      AjaxRequest request = new AjaxRequest
      {
        Uri = "Inventarios/ObtenerConfiguraciones",
        Params = new Dictionary<string, object>
                {
                  { "idEmpresa",  Principal._datosConexion.idEmpresa },
                  { "idSucursal", Principal._datosConexion.idSucursal}
                },
        AjaxResponse = (s, a) =>
        {
          string[] configuraciones = a.Result.Split('|');
          busy_movimientoInventario.IsBusy = false;
          _conceptosParaOrigenesyDestinos = configuraciones[0];
          _manejaOrigenesEnEntradas = Convert.ToBoolean(configuraciones[1]);
          _manejaDestinosEnSalidas = Convert.ToBoolean(configuraciones[2]);
          _manejaOrigenesyDestinosEnSalidas = Convert.ToBoolean(configuraciones[3]);
          _manejaOrigenesyDestinosEnEntradas = Convert.ToBoolean(configuraciones[4]);
          _utilizaControlExistenciasPorPedimento = Convert.ToBoolean(configuraciones[5]);
          _manejaCentrodeCostoGlobal = Convert.ToBoolean(configuraciones[8]);
          _manejaGeneraciondeDetallesPorDestino = Convert.ToBoolean(configuraciones[9]);
          _manejaActividadesEnCapturadeMovtos = Convert.ToBoolean(configuraciones[10]);
          _manejaDosDestinosEnCaptura = Convert.ToBoolean(configuraciones[11]);
          _manejaDosOrigenesEnCaptura = Convert.ToBoolean(configuraciones[12]);
          _tiposCCparaODPrincipal = configuraciones[13];
          _tiposCCparaODAlterno = configuraciones[14];
          if (configuraciones[18] != null)
          {
            // Element 18 is trimmed before conversion, which none of the other flags are.
            _ocultarControlesEnCapturadeDestinos = Convert.ToBoolean((configuraciones[18]).ToString().Trim());
          }
          else
          {
            _ocultarControlesEnCapturadeDestinos = false;
          }
          _colocarEnReferenciaDestinoPrincipal = Convert.ToBoolean(configuraciones[15]);
          _colocarEnReferenciaDestinoAlterno = Convert.ToBoolean(configuraciones[16]);
          _colocarEnReferenciaActividad = Convert.ToBoolean(configuraciones[17]);
          // The dispersion-by-destination link and the global cost-center controls follow their
          // flags.
          if (_manejaGeneraciondeDetallesPorDestino)
          {
            this.lblGenerarDispersionDestinos.Visibility = Visibility.Visible;
          }
          else
          {
            this.lblGenerarDispersionDestinos.Visibility = Visibility.Collapsed;
          }
          if (_manejaCentrodeCostoGlobal)
          {
            this.ctrlNivelCentroCostoGlobal.Visibility = Visibility.Visible;
            this.lblCentroCosto.Visibility = Visibility.Visible;
          }
          else
          {
            this.ctrlNivelCentroCostoGlobal.Visibility = Visibility.Collapsed;
            this.lblCentroCosto.Visibility = Visibility.Collapsed;
          }
          
        }
      };
      request.Request();
    }

        
    /// <summary>
    /// Enter looks up the typed key. The true argument marks it as the alternate destination.
    /// </summary>
    private void txtDestinoAlternoCambiar_CajaTexto_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.Key == Key.Enter)
        this.ObtenerOrigenesyDestinos(txtDestinoAlternoCambiar.Valor,true);
    }

    /// <summary>
    /// Same lookup as for the alternate destination, but the false argument marks it as the main
    /// destination.
    /// </summary>
    private void txtDestinoCambiar_CajaTexto_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.Key == Key.Enter)
        this.ObtenerOrigenesyDestinos(txtDestinoCambiar.Valor, false);
    }

        }
}
