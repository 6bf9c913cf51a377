/*
 * Drives the screen for a cashier's general till close. The user picks a company, branch, cashier
 * and date; the page fetches that close from the server, fills in the day's amounts, lets popups
 * edit each section, and saves or prints the result. A lookup runs as a chain of asynchronous
 * calls: EjecutarBuscar calls BuscarCorteCaja, which calls ObtenerImportesCorteCaja, which calls
 * ObtenerFacturasPPDPorCajero, which runs the caller's callback. A save runs the in-transit
 * transfer check first, then posts the close, then searches again to reload it. The current close
 * lives only as the DataContext of LayoutRoot_Fuente. The configuration flags set by
 * ObtenerConfiguraciones, and the several "opening" flags that keep a popup from opening twice,
 * are shared across the handlers.
 */
namespace SuperADMINISTRADOR.UI.Ventas
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Windows;
  using System.Windows.Browser;
  using System.Windows.Controls;
  using VelleLio.Base.Security;
  using VelleLio.Silverlight.Base;
  using VelleLio.Silverlight.Controls;
  using VelleLio.Silverlight.Controls.Core;
  using SuperADMINISTRADOR.UI.Core;
  using SuperADMINISTRADOR.UI.Servicios;
  using SuperADMINISTRADOR.UI.Home;

  /// <summary>
  /// Clase parcial para el control Corte Caja General
  /// </summary>
  public partial class CorteCajaGeneral : PaginaBase
  {
    /// <summary>
    /// Campo que guarda la ticketera
    /// </summary>
    private string _ticketera = "";

    /// <summary>
    /// Campo que guarda el tipo de ticketera a utilizar
    /// </summary>
    private int _tipoTicketera = 1;
    /// <summary>
    /// Campo que guarda la lista de facturas PPD's
    /// </summary>
    private ListaVenta listaFacturasPPDS = new ListaVenta();
    /// <summary>
    /// Campo que indica si ya se cargó el formulario
    /// </summary>
    private bool _cargo = false;
    /// <summary>
    /// Campo que indica si se está grabando el corte
    /// </summary>
    private bool _grabando = false;
    /// <summary>
    /// Inicializa una nueva instancia de la clase <see cref="CorteCajaGeneral" />.
    /// </summary>
    public CorteCajaGeneral()
    {
      this.InitializeComponent();
      // Loaded can fire again when the control is re-attached to the visual tree, so the handler
      // checks _cargo before wiring anything.
      this.Loaded += new RoutedEventHandler(this.CorteCajaGeneral_Loaded);
    }
    /// <summary>
    /// Propiedad de solo lectura que regresa la ventana padre
    /// </summary>
    private PaginaBase Pbase
    {
      get
      {
        // The parent lookup runs on every read of Pbase rather than being stored, so it reflects
        // wherever the control currently sits in the tree.
        return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
      }
    }

    /// <summary>
    /// Propiedad de solo lectura que regresa la ventana principal
    /// </summary>
    private Home.Principal Principal
    {
      get
      {
        // The main window is the source of PermisosUsuario and _datosConexion, which the handlers
        // below read for permissions and for the logged-in company, branch and user ids.
        return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this);
      }
    }

    #region Propiedades
    /// <summary>
    /// Propiedad de solo lectura para acceder a la página
    /// </summary>
    private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
    {
      // Same ancestor lookup as Pbase but with the fully qualified type; the Loaded handler checks
      // this one for null before setting the help page.
      get { return (VelleLio.Silverlight.Controls.PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this); }
    }

    /// <summary>
    /// Obtiene o establece el Corte de caja actual
    /// </summary>    
    public Core.CorteCajaGeneral CorteActual
    {
      // CorteActual is nothing more than the cast DataContext, so a popup that replaces
      // LayoutRoot_Fuente.DataContext also replaces CorteActual and everything bound to it in
      // XAML.
      get { return (Core.CorteCajaGeneral)this.LayoutRoot_Fuente.DataContext; }
      set { this.LayoutRoot_Fuente.DataContext = value; }
    }
    #endregion

    /// <summary>
    /// Evento que se dispara al cargar el formulario
    /// </summary>
    /// <param name="sender">Objeto que envía el evento</param>
    /// <param name="e">Argumentos del evento</param>
    private void CorteCajaGeneral_Loaded(object sender, RoutedEventArgs e)
    {
      // Without this guard a second Loaded would subscribe every handler again, and each click
      // would then run its action twice.
      if (!this._cargo)
      {

        // The lock icon becomes clickable only for users allowed to unlock a blocked close; for
        // others it stays a passive indicator.
        if (Principal.PermisosUsuario.PuedeDesbloquearCorteBloqueado)
        {
          ToolTipService.SetToolTip(imgCorteBloqueado, "Clic para desbloquear el corte de caja");
          imgCorteBloqueado.Cursor = System.Windows.Input.Cursors.Hand;
          // Marking the press as handled keeps it from bubbling to parent elements; the unlock
          // itself runs on the button release.
          imgCorteBloqueado.MouseLeftButtonDown += (s, a) => 
                  {
                    a.Handled = true;
                  };
          imgCorteBloqueado.MouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(imgCorteBloqueado_MouseLeftButtonUp);
        }
        
        // Users who may not see branch-level closes lose both the branch close link and the sales
        // analysis link.
        if (Principal.PermisosUsuario.NoPuedeVerCorteSucursal)
        {
          this.lnkCorteCajaSucursal.Visibility = this.lnkAnalisisVentas.Visibility = System.Windows.Visibility.Collapsed;
        }
        this.lblParcialidades.Hipervinculo_onClick += new EventHandler(lblParcialidades_Hipervinculo_onClick);
        chkTerminado.Click += new EventHandler(chkTerminado_Click);
        lblFacturasPPD.Hipervinculo_onClick += new EventHandler(lblFacturasPPD_Hipervinculo_onClick);
        lnkHistorico.Hipervinculo_onClick += new EventHandler(lnkHistorico_Hipervinculo_onClick);
        this.txtFechaCorte.LostFocus += new RoutedEventHandler(this.txtFechaCorte_LostFocus);
        // The state combo is locked for users without permission to change the close's state;
        // GuardarCorteCaja enforces the same rule when saving.
        this.cboEstado.IsEnabled = !Principal.PermisosUsuario.NoPermitirModificarEstadoCorteCaja;
        this.btnDesbloquearEfectivo.Boton_Click += new EventHandler(btnDesbloquearEfectivo_Boton_Click);
        this.cboSucursal.ElementoSeleccionado += new EventHandler(this.cboSucursal_ElementoSeleccionado);
        this.cboEmpresa.ElementoSeleccionado += new EventHandler(this.cboEmpresa_ElementoSeleccionado);
        // Changing cashier only resets the screen to an empty close for the new selection; it does
        // not search.
        this.cboCajero.ElementoSeleccionado += (s, a) => this.LimpiarCorte();
        // Choosing a date from the picker resets the screen and then searches right away, because
        // LimpiarCorte is called with cargar set to true.
        this.txtFechaCorte.FechaSeleccionada += (s, a) => this.LimpiarCorte(true);

        // Shared by the two lambdas below: it holds the date text as it was when the field got
        // focus, so leaving the field can tell whether the user actually typed a new date.
        string fechaCorteAnterior = "";
        this.txtFechaCorte.GotFocus += (s, a) =>
              {
                fechaCorteAnterior = "";
                if (!string.IsNullOrEmpty(this.txtFechaCorte.Text))
                {
                  fechaCorteAnterior = this.txtFechaCorte.Text;
                }
              };

        // Tabbing through the date field without editing it does not trigger a reload; only a
        // changed text resets the close and searches again.
        this.txtFechaCorte.LostFocus += (s, a) =>
              {
                if (fechaCorteAnterior != this.txtFechaCorte.Text)
                {
                  this.LimpiarCorte(true);
                }
              };
        // The link to the payment-forms popup follows the same unlock permission as the lock icon.
        this.lblEfectivosFacturas.Visibility = Principal.PermisosUsuario.PuedeDesbloquearCorteBloqueado ? Visibility.Visible : Visibility.Collapsed;
        this.lblEfectivosFacturas.Hipervinculo_onClick += new EventHandler(lblEfectivosFacturas_Hipervinculo_onClick);
        // The flag is set before the remaining subscriptions, but nothing in between yields, so a
        // second Loaded cannot interleave.
        this._cargo = true;
        if (PaginaBase != null)
        {
          PaginaBase.AyudaPagina = "Ayuda02-07Ventas-Corte-Caja-General.htm";
        }
        this.Pbase.CajaTotalRegistros.Text = "";
        // Print is wired both to the page's own print event and, further down, to the toolbar's
        // print button; both end in ImprimirCorteCaja with its default of saving first.
        this.Pbase.btnImprimir_onClick += (s, a) => this.ImprimirCorteCaja();
        this.linkContarBilletes.Hipervinculo_onClick += new EventHandler(linkContarBilletes_Hipervinculo_onClick);
        this.txtFacturasLiquidar.Hipervinculo_onClick += new EventHandler(this.txtFacturasLiquidar_Hipervinculo_onClick);
        this.txtFichasDeposito.Hipervinculo_onClick += new EventHandler(this.txtFichasDeposito_Hipervinculo_onClick);
        this.txtCheques.Hipervinculo_onClick += new EventHandler(this.txtCheques_Hipervinculo_onClick);
        this.lnkTerminales.Hipervinculo_onClick += new EventHandler(this.lnkTerminales_Hipervinculo_onClick);
        // FormComplete starts the initial selection chain: default company, then its branches,
        // then the default branch, accounts, configuration and cashiers.
        this.Pbase.RequestManager.FormComplete += new EventHandler(this.RequestManager_FormComplete);

        this.Pbase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Configuracion, false);
        this.Pbase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Grabar, true);
        this.Pbase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Imprimir, true);
        this.Pbase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Nuevo, true);
        this.Pbase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Navegador, true);
        // The navigation buttons move between closes: first and last ask the server for a date,
        // previous and next shift the current date by one day.
        this.Pbase.ObtenerBarraBotones().btnPrimero_onClick += new EventHandler(CorteCajaGeneral_btnPrimero_onClick);
        this.Pbase.ObtenerBarraBotones().btnUltimo_onClick += new EventHandler(CorteCajaGeneral_btnUltimo_onClick);
        this.Pbase.ObtenerBarraBotones().btnAnterior_onClick += new EventHandler(CorteCajaGeneral_btnAnterior_onClick);
        this.Pbase.ObtenerBarraBotones().btnSiguiente_onClick += new EventHandler(CorteCajaGeneral_btnSiguiente_onClick);

        // The multi-company button appears only for users who can see configuration.
        if (this.Principal.PermisosUsuario.VerConfiguracion)
        {
          this.Pbase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Multiempresa, true);
        }

        this.lnkAnalisisVentas.Hipervinculo_onClick += (s, a) => this.ImprimirAnalisisVentas();
        this.lnkCorteCajaSucursal.Hipervinculo_onClick += (s, a) => this.ImprimirCorteCajaSucursal();
        this.txtEntregadoEfectivo.Hipervinculo_onClick += new EventHandler(txtEntregadoEfectivo_Hipervinculo_onClick);
        this.txtEntregasParciales.Hipervinculo_onClick += new EventHandler(txtEntregasParciales_Hipervinculo_onClick);
        this.txtVentasCredito.Hipervinculo_onClick += new EventHandler(txtVentasCredito_Hipervinculo_onClick);
        this.txtNotasCreditoCredito.Hipervinculo_onClick += new EventHandler(txtNotasCreditoCredito_Hipervinculo_onClick);
        this.txtNotasCreditoContado.Hipervinculo_onClick += new EventHandler(txtNotasCreditoContado_Hipervinculo_onClick);
        // A save from the toolbar passes no callback, so after a successful save GuardarCorteCaja
        // either offers to print or reports that cash must be captured first.
        this.Pbase.ObtenerBarraBotones().btnGrabar_onClick += new EventHandler((s, a) => this.GuardarCorteCaja());
        this.Pbase.ObtenerBarraBotones().btnImprimir_onClick += new EventHandler((s, a) => this.ImprimirCorteCaja());
        this.Pbase.ObtenerBarraBotones().btnConfiguracion_onClick += new EventHandler(this.CorteCajaGeneral_btnConfiguracion_onClick);
        // This is a second handler on the branch combo: cboSucursal_ElementoSeleccionado
        // (subscribed earlier) loads accounts and configuration and clears the close, and this one
        // reloads the cashier list for the new branch.
        this.cboSucursal.ElementoSeleccionado += (s, a) => this.RecargarCajeros();
        this.btnBuscar.Boton_Click += (s, a) => this.EjecutarBuscar();
      }
    }

    /// <summary>
    /// Evento que se dispara al desbloquear facturas pendientes
    /// </summary>
    /// <param name="sender">Objeto que envía el evento</param>
    /// <param name="e">Argumentos del evento</param>
    void lblFacturasPPD_Hipervinculo_onClick(object sender, EventArgs e)
    {
      // Prevents a second pending-invoices popup while one is open; the flag is cleared when the
      // popup closes.
      if (this._abriendoPendientes)
      {
        return;
      }
      this._abriendoPendientes = true;
      // The popup receives listaFacturasPPDS as last filled by ObtenerFacturasPPDPorCajero, which
      // is the list left after removing invoices already used elsewhere in the close.
      PopupCorteCajaFacturasPPDS popup = new PopupCorteCajaFacturasPPDS(listaFacturasPPDS);
      popup.Closed += new EventHandler((s, a) =>
      {
        this._abriendoPendientes = false;
      });
      popup.Show();
    }

    /// <summary>
    /// Evento que se dispara al presionar el boton Ultimo
    /// </summary>
    /// <param name="sender">Objeto que envía el evento</param>
    /// <param name="e">Argumentos del evento</param>
    void CorteCajaGeneral_btnUltimo_onClick(object sender, EventArgs e)
    {
      // Asks the server for the date of the latest close for the selected company, branch and
      // cashier; esprimero set to false selects the last one instead of the first.
      AjaxRequest ax = new AjaxRequest();
      ax.Uri = "Ventas/ObtenerPrimerUltimoCorte";
      ax.Params = new Dictionary<string, object>() { { "idEmpresa", this.cboEmpresa.SelectedId }, { "idSucursal", this.cboSucursal.SelectedId }, { "idCajero", this.cboCajero.SelectedId }, { "esprimero", false } };
      ax.AjaxResponse = (S, a) =>
      {
        // An empty result means no close was found, and the current date and close stay as they
        // are.
        if (!string.IsNullOrEmpty(a.Result))
        { 
          // Setting the date and then searching loads that close; Convert.ToDateTime parses the
          // returned text with the current culture.
          this.txtFechaCorte.Fecha = Convert.ToDateTime(a.Result);
          this.EjecutarBuscar();
        }
      };
      ax.Request();
    }

    /// <summary>
    /// Evento que se dispara al dar clic en btnPrimero
    /// </summary>
    /// <param name="sender">Objeto que envía el evento</param>
    /// <param name="e">Argumentos del evento</param>
    void CorteCajaGeneral_btnPrimero_onClick(object sender, EventArgs e)
    {
      // Same request as the "last" button, with esprimero set to true to get the date of the
      // earliest close.
      AjaxRequest ax = new AjaxRequest();
      ax.Uri = "Ventas/ObtenerPrimerUltimoCorte";
      ax.Params = new Dictionary<string, object>() { { "idEmpresa", this.cboEmpresa.SelectedId }, { "idSucursal", this.cboSucursal.SelectedId }, { "idCajero", this.cboCajero.SelectedId }, { "esprimero", true } };
      ax.AjaxResponse = (S, a) =>
      {
        if (!string.IsNullOrEmpty(a.Result))
        {
          this.txtFechaCorte.Fecha = Convert.ToDateTime(a.Result);
          this.EjecutarBuscar();
        }
      };
      ax.Request();
    }

    /// <summary>
    /// Evento que se dispara al dar clic en btnSiguiente
    /// </summary>
    /// <param name="sender">Objeto que envía el evento</param>
    /// <param name="e">Argumentos del evento</param>
    void CorteCajaGeneral_btnSiguiente_onClick(object sender, EventArgs e)
    {
      // With no date entered there is nothing to step from, so the button does nothing.
      if (this.txtFechaCorte.Fecha.HasValue)
      {
        // Moves one calendar day forward and loads that day's close; AddDays also handles month
        // and year boundaries.
        this.txtFechaCorte.Fecha = this.txtFechaCorte.Fecha.Value.AddDays(1);
        this.EjecutarBuscar();
      }
    }

    /// <summary>
    /// Evento que se dispara al dar clic en btnAnterior
    /// </summary>
    /// <param name="sender">Objeto que envía el evento</param>
    /// <param name="e">Argumentos del evento</param>
    void CorteCajaGeneral_btnAnterior_onClick(object sender, EventArgs e)
    {
      if (this.txtFechaCorte.Fecha.HasValue)
      {
        // Moves one calendar day back and loads that day's close.
        this.txtFechaCorte.Fecha = this.txtFechaCorte.Fecha.Value.AddDays(-1);
        this.EjecutarBuscar();
      }
    }
    /// <summary>
    /// Campo que guarta el estado de solicitar conteo de efectivo
    /// </summary>
    bool _solictarEfectivo = false;
    /// <summary>
    /// Campo que guarda el estado de el no calcular el saldo anterior
    /// </summary>
    private bool _noSaldoAnterior = false;
    /// <summary>
    /// Campo que guarda el estado de solicitar datos deposito
    /// </summary>
    private bool _solicitarDatosDeposito = false;
    /// <summary>
    /// Campo que guarda el estado de no mostrar tarjetas
    /// </summary>
    private bool _noMostrarTarjetas = false;
    /// <summary>
    /// Campo que guarda el estado de verificar los traspasos en transito
    /// </summary>
    private bool _verificarTraspasos = false;
    /// <summary>
    /// Campo que guarda el estado de verificar ticket al querer grabar
    /// </summary>
    private bool _verificarTicket = false;
    /// <summary>
    /// Campo que guarda el estado de bloquear si es diferente al dia de hoy.
    /// </summary>
    private bool _bloquearDiario = false;
    /// <summary>
    /// Campo que guarda el estado de confirmar depositos
    /// </summary>
    private bool _confirmarDepositos = false;
    /// <summary>
    /// Campo que indica si acepta desbloquear ticket
    /// </summary>
    private bool _aceptaTicketsLiquidar = false;
    /// <summary>
    /// Campo que obtiene si se validan las facturas pendientes de liquidar
    /// </summary>
    private bool _validaFactPendLiq = false;
    /// <summary>
    /// Campo que indica si traslada o no las facturas pendientes de corte anterior
    /// </summary>
    private bool _trasladaFacturasPendientes = false;
    #region Eventos
    /// <summary>
    /// Campo que guarda la bandera para no cerrar ventana de facturas pendientes anteriores si ya está abierta
    /// </summary>
    bool _abriendoPendientes = false;
    /// <summary>
    /// Obtiene la bandera para evitar buscar el corte si ya que esta buscando el corte anterior del dia
    /// </summary>
    bool _buscandoAnterior = false;
    /// <summary>
    /// Evento que se dispara al dar clic en buscar
    /// </summary>
    private void EjecutarBuscar()
    {
      // When cash counting is required, the totals are hidden before the search so that amounts
      // are not shown until it is known whether cash was already counted.
      if (this._solictarEfectivo)
      {
        this.grdContado.Visibility = this.bdrMenos.Visibility = this.txtTotalGlobal.Visibility = System.Windows.Visibility.Collapsed;
      }

      // The busy indicator is cleared inside the callback, which BuscarCorteCaja reaches only
      // after amounts and PPD invoices have loaded.
      this.busy_corte_caja_general.IsBusy = true;
      this.BuscarCorteCaja(delegate(object ss, EventArgs aa)
      {
        this.busy_corte_caja_general.IsBusy = false;
        // Carrying pending invoices over from the previous close applies only to a close that does
        // not exist yet (Id 0) and only when _buscandoAnterior is false.
        if (this._trasladaFacturasPendientes)
        {
          if (this.CorteActual.Id == 0 && !this._buscandoAnterior)
          {
            AjaxRequest pendientes = new AjaxRequest();
            pendientes.Uri = "Ventas/ObtenerFacturasPendientesLiquidarCorteAnterior";
            // This endpoint takes the date as yyyyMMdd, while the search and amount endpoints take
            // dd-MM-yyyy.
            pendientes.Params = new Dictionary<string, object>() { { "idEmpresa", this.cboEmpresa.SelectedId }, { "idSucursal", this.cboSucursal.SelectedId }, { "idCajero", this.cboCajero.SelectedId }, { "fecha", this.txtFechaCorte.Fecha.Value.ToString("yyyyMMdd") } };
            pendientes.AjaxResponse = new System.Net.UploadStringCompletedEventHandler((_s, _a) =>
                {
                  if (!string.IsNullOrEmpty(_a.Result))
                  {
                    // The response is Base64 text; it is decoded before being turned into the list
                    // of pending invoices.
                    ListaComprobantePendienteLiquidar lst = (ListaComprobantePendienteLiquidar)JsonManager.ConvertJsonToObject(typeof(ListaComprobantePendienteLiquidar), EncryptionHelper.Base64Decode(_a.Result));
                    foreach (ComprobantePendienteLiquidar c in lst)
                    {
                      // Each carried-over invoice is detached from its old close and its Id is set
                      // to 0, matching the convention used throughout this page where Id 0 means
                      // not yet saved.
                      c.CorteCaja = null;
                      c.Id = 0;
                    }
                    ((Core.CorteCajaGeneral)this.LayoutRoot_Fuente.DataContext).FacturasPorLiquidar = this.CorteActual.FacturasPorLiquidar = lst;
                    // The displayed total is recomputed from the list just assigned, formatted
                    // with thousands separators and two decimals.
                    this.txtFacturasLiquidar.Text = this.CorteActual.SumaFacturasPorLiquidar.ToString("#,##0.00");
                  }
                  else
                  {
                    ((Core.CorteCajaGeneral)this.LayoutRoot_Fuente.DataContext).FacturasPorLiquidar = new ListaComprobantePendienteLiquidar();
                    // With no carry-over the close gets an empty list, so the displayed sum
                    // reflects that empty list.
                    this.txtFacturasLiquidar.Text = this.CorteActual.SumaFacturasPorLiquidar.ToString("#,##0.00");
                  }
                });
            pendientes.Request();
          }

        }


        // With cash counting required, a new close or one whose cash has not been captured must go
        // through the counting dialog before printing or showing totals.
        if (this._solictarEfectivo)
        {
          if (this.CorteActual != null)
          {
            // Either condition forces counting: Id 0 (not saved yet) or CapturoEfectivo false on a
            // saved close.
            if (this.CorteActual.Id == 0 || !this.CorteActual.CapturoEfectivo)
            {
              this.PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Imprimir, false);
              this.txtEntregadoEfectivo.Visibility = this.grdContado.Visibility = this.bdrMenos.Visibility = this.txtTotalGlobal.Visibility = Visibility.Collapsed;

              // The sender is the accept flag that AbrirConteoEfectivo passes from the counting
              // popup: true when the user accepted the count.
              EventHandler cb = (_S, _A) =>
                  {
                    if ((bool)_S)
                    {
                      if (!this.CorteActual.CapturoEfectivo)
                      {
                        this.txtEntregadoEfectivo.Visibility = this.grdContado.Visibility = this.bdrMenos.Visibility = this.txtTotalGlobal.Visibility = Visibility.Collapsed;
                      }

                      // Runs after the save completes; the totals reappear only if the reloaded
                      // close now reports captured cash.
                      EventHandler ret = (__W, __A) =>
                      {
                        if (this.CorteActual.CapturoEfectivo)
                        {
                          this.txtEntregadoEfectivo.Visibility = this.grdContado.Visibility = this.bdrMenos.Visibility = this.txtTotalGlobal.Visibility = Visibility.Visible;
                        }
                      };

                      // Passing a callback makes GuardarCorteCaja skip its print prompt after
                      // saving.
                      this.GuardarCorteCaja(ret);
                    }
                    else
                    {
                      // Cancelling the mandatory count leaves the page entirely.
                      this.Pbase.Salir();
                    }
                  };
              // The second argument shows the counting dialog's explanatory legend, used only on
              // this forced path.
              this.AbrirConteoEfectivo(cb, true);
            }
            else
            {
              // Cash is already captured on this saved close, so printing and totals are enabled.
              this.PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Imprimir, true);
              this.txtEntregadoEfectivo.Visibility = this.grdContado.Visibility = this.bdrMenos.Visibility = this.txtTotalGlobal.Visibility = Visibility.Visible;
            }
          }
          else
          {
            this.PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Imprimir, true);
            this.txtEntregadoEfectivo.Visibility = this.grdContado.Visibility = this.bdrMenos.Visibility = this.txtTotalGlobal.Visibility = Visibility.Visible;
          }
        }
        else
        {
          // Without cash counting required, printing and totals are shown whatever the close's
          // state.
          this.PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Imprimir, true);
          this.txtEntregadoEfectivo.Visibility = this.grdContado.Visibility = this.bdrMenos.Visibility = this.txtTotalGlobal.Visibility = Visibility.Visible;
          // For a saved close the on-screen balance is compared with the stored SaldoFinal, which
          // GuardarCorteCaja sets from SaldoCargoFavor.
          if (this.CorteActual.Id > 0)
          {
            // The label prefixes and thousands commas are stripped before parsing; for example
            // "Saldo a Favor de 1,250.50" becomes 1250.50.
            decimal GlobalF = decimal.Parse(this.txtTotalGlobal.Text.Replace("Saldo a Cargo de ", "").Replace("Saldo a Favor de ", "").Replace(",", ""));
            if (this.CorteActual.EsSaldoFavor)
            {
              // A balance in the cashier's favour is stored as a negative number, so the example
              // becomes -1250.50 before the comparison.
              GlobalF = GlobalF * -1;
            }
            if (GlobalF != this.CorteActual.SaldoFinal)
            {
              // Only a mismatch is reported to the server; a matching balance makes no request.
              this.ValidarSaldoFinal(this.CorteActual.Id, GlobalF);
            }
          }
        }
      });
    }

    /// <summary>
    /// Valida que el saldo mostrado en pantalla sea igual al grabado en BD
    /// </summary>
    private void ValidarSaldoFinal(long id, decimal saldoFinal)
    {
      // Sends the close id and the balance read from the screen so the server can check it against
      // the stored value.
      AjaxRequest ax = new AjaxRequest();
      ax.Uri = "Ventas/ValidarSaldoFinal";
      ax.Params = new Dictionary<string, object>() { { "idCorte", id }, { "saldoPantalla", saldoFinal } };
      // The response is not read; the request only reports the displayed figure.
      ax.AjaxResponse = (s, a) => { };
      ax.Request();
    }
    /// <summary>
    /// Bandera para no cerrar el popup de Notas de Crédito cobradas de Contado al estar abierto
    /// </summary>
    bool _abriendoPop = false;
    /// <summary>
    /// Evento que se dispara al dar clic en el hipervinculo txtNotasCreditoContado
    /// </summary>
    /// <param name="sender">Objeto que envía el evento</param>
    /// <param name="e">Argumentos del evento</param>
    private void txtNotasCreditoContado_Hipervinculo_onClick(object sender, EventArgs e)
    {
      // The same _abriendoPop flag also guards the credit notes and payment-forms popups, so only
      // one of these three can be open at a time.
      if (this._abriendoPop)
      {
        return;
      }

      this._abriendoPop = true;
      // A null list is replaced by an empty one so the JSON copy below has something to serialize.
      if (this.CorteActual.DetalleNotasCreditoContado == null)
      {
        this.CorteActual.DetalleNotasCreditoContado = new ListaCorteCajaDetalleNotaCreditoContado();
      }

      // Serializing and deserializing makes an independent copy, so edits in the popup do not
      // touch CorteActual unless the user accepts them.
      ListaCorteCajaDetalleNotaCreditoContado lst = (ListaCorteCajaDetalleNotaCreditoContado)JsonManager.ConvertJsonToObject(typeof(ListaCorteCajaDetalleNotaCreditoContado), JsonManager.ConvertObjectToJSON(this.CorteActual.DetalleNotasCreditoContado));

      PopupCorteCajaDetalleNotasCreditoContado pop = new PopupCorteCajaDetalleNotasCreditoContado(this.cboEmpresa.SelectedId, this.cboSucursal.SelectedId, this.cboCajero.SelectedId, this.txtFechaCorte.Fecha.Value, lst, this.Principal.PermisosUsuario.RecibeFacturasCredito);
      pop.CerroVentana += new EventHandler((s, a) =>
      {
        this._abriendoPop = false;
        // A null sender means the popup was closed without accepting, and the close is left
        // untouched.
        if (s != null)
        {
          this.CorteActual.DetalleNotasCreditoContado = (ListaCorteCajaDetalleNotaCreditoContado)s;
          // An unsaved close only has its toolbar marked as modified, so the change is stored on
          // the next save; a saved close is updated on the server at once and then searched again.
          if (this.CorteActual.Id == 0)
          {
            this.Pbase.ObtenerBarraBotones().ModificarBarra(true);
          }
          else
          {
            this.Pbase.ObtenerBarraBotones().ModificarBarra(false);
            EventHandler cb = (ss, aa) => this.BuscarCorteCaja();
           this.ActualizaNotasCreditosContado(cb, this.CorteActual.DetalleNotasCreditoContado, this.CorteActual.Id);
          }
        }
      });
      pop.Show();
    }

    /// <summary>
    /// Evento que se dispara al dar clic en el boton Pendiente Cajera
    /// </summary>
    /// <param name="sender">Objeto que envía el evento</param>
    /// <param name="e">Argumentos del evento</param>
    private void lblParcialidades_Hipervinculo_onClick(object sender, EventArgs e)
    {
      // The popup works on a JSON copy of the whole close; on accept it returns a replacement
      // close object.
      PopupCorteCajaEfectivosPPD pop = new PopupCorteCajaEfectivosPPD((Core.CorteCajaGeneral)JsonManager.ConvertJsonToObject(typeof(Core.CorteCajaGeneral), JsonManager.ConvertObjectToJSON(this.CorteActual)));
      pop.CerroVentana += new EventHandler((s, a) =>
      {
        // The popup sends an object array: element 0 is the accept flag and element 1 is the
        // edited close.
        if ((bool)((object[])s)[0])
        {
          // Replacing the DataContext swaps in the edited close, so CorteActual refers to the new
          // object from here on.
          this.LayoutRoot_Fuente.DataContext = ((object[])s)[1];
          this.Pbase.ObtenerBarraBotones().ModificarBarra(true);
          // Dolares is assigned its own current value, which runs its setter once on the newly
          // bound close.
          this.CorteActual.Dolares = this.CorteActual.Dolares;
        }
      });
      pop.Show();
    }

    /// <summary>
    /// Evento que se dispara al dar clic en el checkbox de Corte Terminado
    /// </summary>
    /// <param name="sender">Objeto que envía el evento</param>
    /// <param name="e">Argumentos del evento</param>
    private void chkTerminado_Click(object sender, EventArgs e)
    {
      // Only the logged-in user, when selected as the cashier, may change the finished state.
      if (this.cboCajero.SelectedId != this.Principal._datosConexion.idUsuario)
      {
        // By the time Click runs the checkbox has already toggled, so negating it puts the
        // previous value back.
        this.chkTerminado.IsChecked = !this.chkTerminado.IsChecked;
        CajaAlerta.Mostrar("Solo el cajero(a) puede cambiar el estado del corte.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar);
      }
    }
    /// <summary>
    /// Evento que se dispara al dar clic en el botón txtNotasCreditoCredito
    /// </summary>
    /// <param name="sender">Objeto que envía el evento</param>
    /// <param name="e">Argumentos del evento</param>
    private void txtNotasCreditoCredito_Hipervinculo_onClick(object sender, EventArgs e)
    {
      // Shares the _abriendoPop guard with the cash credit notes and payment-forms popups.
      if (this._abriendoPop)
      {
        return;
      }

      this._abriendoPop = true;
      if (this.CorteActual.DetalleNotasCredito == null)
      {
        this.CorteActual.DetalleNotasCredito = new ListaCorteCajaDetalleNotaCredito();
      }

      ListaCorteCajaDetalleNotaCredito lst = (ListaCorteCajaDetalleNotaCredito)JsonManager.ConvertJsonToObject(typeof(ListaCorteCajaDetalleNotaCredito), JsonManager.ConvertObjectToJSON(this.CorteActual.DetalleNotasCredito));

      // The same popup class as for credit sales is used, with 50 as the last argument here and 30
      // for credit sales.
      PopupCorteCajaDetalleFacturasCredito pop = new PopupCorteCajaDetalleFacturasCredito(this.cboEmpresa.SelectedId, this.cboSucursal.SelectedId, this.cboCajero.SelectedId, this.txtFechaCorte.Fecha.Value, lst, this.Principal.PermisosUsuario.RecibeFacturasCredito, 50);
      pop.CerroVentana += new EventHandler((s, a) =>
      {
        this._abriendoPop = false;
        if (s != null)
        {
          this.CorteActual.DetalleNotasCredito = (ListaCorteCajaDetalleNotaCredito)s;
          if (this.CorteActual.Id == 0)
          {
            this.Pbase.ObtenerBarraBotones().ModificarBarra(true);
          }
          else
          {
            this.Pbase.ObtenerBarraBotones().ModificarBarra(false);
            EventHandler cb = (ss, aa) => this.BuscarCorteCaja();
            // For a saved close the credit notes are written immediately and the close is reloaded
            // once the server reports success.
            this.ActualizaNotasCreditos(cb, this.CorteActual.DetalleNotasCredito, this.CorteActual.Id);
          }
        }
      });
      pop.Show();
    }
    /// <summary>
    /// Campo que controla apertura de la ventana detalle de ventas de credito
    /// </summary>
    bool _abriendonc = false;
    /// <summary>
    /// Evento que se dispara al dar clic en el hipervinculo de Venta crédito
    /// </summary>
    /// <param name="sender">Objeto que envía el evento</param>
    /// <param name="e">Argumentos del evento</param>
    private void txtVentasCredito_Hipervinculo_onClick(object sender, EventArgs e)
    {
      // Credit sales have their own flag, so this popup can be open alongside one guarded by
      // _abriendoPop.
      if (this._abriendonc)
      {
        return;
      }
      this._abriendonc = true;
      if (this.CorteActual.DetalleCredito == null)
      {
        this.CorteActual.DetalleCredito = new ListaCorteCajaDetalleCredito();
      }

      // The credit detail is copied through JSON so that cancelling the popup leaves CorteActual
      // unchanged.
      ListaCorteCajaDetalleCredito lst = (ListaCorteCajaDetalleCredito)JsonManager.ConvertJsonToObject(typeof(ListaCorteCajaDetalleCredito), JsonManager.ConvertObjectToJSON(this.CorteActual.DetalleCredito));

      PopupCorteCajaDetalleFacturasCredito pop = new PopupCorteCajaDetalleFacturasCredito(this.cboEmpresa.SelectedId, this.cboSucursal.SelectedId, this.cboCajero.SelectedId, this.txtFechaCorte.Fecha.Value, lst, this.Principal.PermisosUsuario.RecibeFacturasCredito, 30);
      pop.CerroVentana += new EventHandler((s, a) =>
      {
        this._abriendonc = false;
        if (s != null)
        {
          this.CorteActual.DetalleCredito = (ListaCorteCajaDetalleCredito)s;
          if (this.CorteActual.Id == 0)
          {
            this.Pbase.ObtenerBarraBotones().ModificarBarra(true);
          }
          else
          {
            this.Pbase.ObtenerBarraBotones().ModificarBarra(false);
            EventHandler cb = (ss, aa) => this.BuscarCorteCaja();
            // Unlike new closes, a saved close is updated on the server right away and then
            // searched again to refresh totals.
            this.ActualizaCreditos(cb, this.CorteActual.DetalleCredito, this.CorteActual.Id);
          }
        }
      });
      pop.Show();
    }
    /// <summary>
    /// Evento que se dispara al dar clic en el label etiquetaVentasFacturas
    /// </summary>
    /// <param name="sender">Objeto que envía el evento</param>
    /// <param name="e">Argumentos del evento</param>
    private void lblEfectivosFacturas_Hipervinculo_onClick(object sender, EventArgs e)
    {
      // This popup only displays payment forms for the selection; nothing is written back when it
      // closes.
      if (this._abriendoPop)
      {
        return;
      }
      else
      {
        this._abriendoPop = true;
        PopupCorteCajaFormasPago pop = new PopupCorteCajaFormasPago(this.cboEmpresa.SelectedId, this.cboSucursal.SelectedId, this.txtFechaCorte.Fecha.Value, this.cboCajero.SelectedId);
        pop.Closed += new EventHandler((s, a) =>
        {
          this._abriendoPop = false;
        });
        pop.Show();
      }
    }
    bool desbloqueando = false;
    /// <summary>
    /// Evento que se dispara al dar clic en el torre bloqueo del corte
    /// </summary>
    /// <param name="sender">Objeto que envía el evento</param>
    /// <param name="e">Argumentos del evento</param>
    void imgCorteBloqueado_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
      // Ignores further clicks while an unlock confirmation or request is in progress.
      if (this.desbloqueando)
      {
        return;
      }
      this.desbloqueando = true;
      CajaAlerta.Mostrar("¿Desea desbloquear el corte?", enumTipoAlerta.Duda, enumTipoSecuenciaBotones.Confirmacion, (s, a) =>
      {
        // Anything other than Yes just clears the in-progress flag.
        if(((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Si)){
          // The unlock is recorded as a history entry with the current time and user, sent as JSON
          // with the close id.
          CorteGlobalModificacion cambios = new CorteGlobalModificacion()
          {
            FechaModificacion = DateTime.Now,
            Usuario = new UsuarioDTO
            {
              Id = Principal._datosConexion.idUsuario
            },
            TipoModificacion = "Desbloqueo de corte"
          };
          this.busy_corte_caja_general.IsBusy = true;
          AjaxRequest ax = new AjaxRequest();
          ax.Uri = "Ventas/DesbloquearCorte";
          ax.Params = new Dictionary<string, object>() { { "idCorte", CorteActual.Id }, { "json", JsonManager.ConvertObjectToJSON(cambios) } };
          ax.AjaxResponse = (ss, aa) =>
            {
              ServerResult res = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);
              // On success the close is searched again first; the icon is hidden, the flags are
              // cleared and the message is shown only after that reload finishes.
              if (res.success)
              {
                EventHandler cb = (sss, aaa) =>
                    {
                      this.imgCorteBloqueado.Visibility = Visibility.Collapsed;
                      this.desbloqueando = false;
                      this.busy_corte_caja_general.IsBusy = false;
                      CajaAlerta.Mostrar("Se desbloqueó el Corte, pida al cajero(a) que busque de nuevo el corte.");
                    };
                this.BuscarCorteCaja(cb);
              }
              else
              {
                // On failure the flags are cleared here so the user can try again.
                this.desbloqueando = false;
                this.busy_corte_caja_general.IsBusy = false;
                CajaAlerta.Mostrar("Ocurrio un error al desbloquear el corte.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar);
              }
            };
          ax.Request();
        } else {
          this.desbloqueando = false;
        }
      });
    }
    /// <summary>
    /// Resets the screen to an empty close for the current company, branch, cashier and date,
    /// discarding any unsaved edits.
    /// </summary>
    private void LimpiarCorte(bool cargar = false)
    {
      Core.CorteCajaGeneral corte = new Core.CorteCajaGeneral();
      corte.Empresa = new EmpresaDTO {
        Id = this.cboEmpresa.SelectedId
      };
      corte.Sucursal = new SucursalDTO {
        Id = this.cboSucursal.SelectedId
      };
      corte.Cajero = new UsuarioDTO {
        Id = this.cboCajero.SelectedId
      };
      // An empty date is defaulted to today, so the new close and any following search have a
      // date.
      if (!this.txtFechaCorte.Fecha.HasValue)
        this.txtFechaCorte.Fecha = DateTime.Today;
      corte.Fecha = this.txtFechaCorte.Fecha.Value;
      // Binding the fresh close replaces CorteActual and clears everything shown from the previous
      // one.
      this.LayoutRoot_Fuente.DataContext = corte;

      // The toolbar is put back into its unmodified state, as after a load or a successful save.
      this.Pbase.ObtenerBarraBotones().ModificarBarra(false);
      this.PaginaBase.MostrarNuevo();                        
      // Only the date handlers pass cargar set to true; the company, branch and cashier changes
      // just clear the screen.
      if (cargar)
      {
        this.EjecutarBuscar();
      }
    }

    /// <summary>
    /// Llamada al evento para actulizar las notas de creditos Popup
    /// </summary>
    /// <param name="cb">CallBack</param>
    /// <param name="lista">Lista de la nota de crédito </param>
    /// <param name="idCorte">Id del corte de caja</param>
    private void ActualizaCreditos(EventHandler cb, ListaCorteCajaDetalleCredito lista, long idCorte) {
      this.busy_corte_caja_general.IsBusy = true;
      AjaxRequest ax = new AjaxRequest();
      // Sends the full credit detail list as JSON together with the close id.
      ax.Uri = "Ventas/ActualizarCreditosCorte";
      ax.Params = new Dictionary<string, object>() { { "json", JsonManager.ConvertObjectToJSON(lista) }, { "idCorte", idCorte } };
      ax.AjaxResponse = (s, a) =>
            {
              this.busy_corte_caja_general.IsBusy = false;
              ServerResult srok = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
              // The callback, which re-searches the close, runs only on success; on failure the
              // edited list stays on screen and a warning is shown.
              if (srok.success)
              {
                cb.Invoke(null, new EventArgs());
              }
              else
              {
                CajaAlerta.Mostrar("No se pudo actualizar el corte.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar);
              }
            };
      ax.Request();
    }

    /// <summary>
    /// Llamada al evento para actulizar las notas de creditos Contado Popup
    /// </summary>
    /// <param name="cb">CallBack</param>
    /// <param name="lista">Lista de la nota de crédito </param>
    /// <param name="idCorte">Id del corte de caja</param>
    private void ActualizaNotasCreditosContado(EventHandler cb, ListaCorteCajaDetalleNotaCreditoContado lista, long idCorte) {
      this.busy_corte_caja_general.IsBusy = true;
      AjaxRequest ax = new AjaxRequest();
      // Same flow as ActualizaCreditos, against the endpoint for cash-paid credit notes.
      ax.Uri = "Ventas/ActualizaNotasCreditosContadoCorte";
      ax.Params = new Dictionary<string, object>() { { "json", JsonManager.ConvertObjectToJSON(lista) }, { "idCorte", idCorte } };
      ax.AjaxResponse = (s, a) =>
      {
        this.busy_corte_caja_general.IsBusy = false;
        ServerResult srok = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
        if (srok.success)
        {
          cb.Invoke(null, new EventArgs());
        }
        else
        {
          CajaAlerta.Mostrar("No se pudo actualizar el corte.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar);
        }
      };
      ax.Request();
    }
    /// <summary>
    /// Llamada al evento para actulizar las notas de creditos
    /// </summary>
    /// <param name="cb">CallBack</param>
    /// <param name="lista">Lista de la nota de crédito </param>
    /// <param name="idCorte">Id del corte de caja</param>
    private void ActualizaNotasCreditos(EventHandler cb, ListaCorteCajaDetalleNotaCredito lista, long idCorte){
      this.busy_corte_caja_general.IsBusy = true;
      AjaxRequest ax = new AjaxRequest();
      // Same flow as ActualizaCreditos, against the endpoint for credit notes.
      ax.Uri = "Ventas/ActualizaNotasCreditosCorte";
      ax.Params = new Dictionary<string, object>() { { "json", JsonManager.ConvertObjectToJSON(lista) }, { "idCorte", idCorte } };
      ax.AjaxResponse = (s, a) =>
            {
              this.busy_corte_caja_general.IsBusy = false;
              ServerResult srok = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
              if (srok.success)
              {
                cb.Invoke(null, new EventArgs());
              }
              else
              {
                CajaAlerta.Mostrar("No se pudo actualizar el corte.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar);
              }
            };
      ax.Request();
    }

    /// <summary>
    /// Campo que controla abrir una sola ventana de histórico
    /// </summary>
    bool _abriendo = false;

    /// <summary>
    /// Evento que se dispara al dar clic en el histórico global.
    /// </summary>
    /// <param name="sender">Objeto que envía el evento</param>
    /// <param name="e">Argumentos del evento</param>
    private void lnkHistorico_Hipervinculo_onClick(object sender, EventArgs e)
    {
      // Keeps a second history window from opening while one is shown.
      if (this._abriendo)
      {
        return;
      }
      this._abriendo = true;
      // A null or empty history shows the same message and releases the flag at once, because no
      // window is opened.
      if (this.CorteActual.Historico != null)
      {
        if (this.CorteActual.Historico.Count > 0)
        {
          CorteGlobalHistorico his = new CorteGlobalHistorico(this.CorteActual.Historico, Principal.PermisosUsuario.PuedeDesbloquearCorteBloqueado);
          // The flag is released only when the history window closes.
          his.Closed += new EventHandler((S, a) => this._abriendo = false);
          his.Show();
        }
        else
        {
          this._abriendo = false;
          CajaAlerta.Mostrar("No hay histórico para mostrar.");
        }
      }
      else
      {

        this._abriendo = false;
        CajaAlerta.Mostrar("No hay histórico para mostrar.");
      }
    }

    /// <summary>
    /// Evento que se dispara al seleccionar empresa
    /// </summary>
    /// <param name="sender">Objeto que envía el evento</param>
    /// <param name="e">Argumentos del evento</param>
    private void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e) {
      // Changing company reloads its branches; that reload also clears the close.
      this.RecargaSucursales();
    }

    /// <summary>
    /// Recarga las sucursales por empresa seleccionada
    /// </summary>
    /// <param name="cb">Metodo para validar si se ejecuta un callback despues de la recarga</param>
    private void RecargaSucursales(EventHandler cb = null)
    {
      this.busy_corte_caja_general.IsBusy = true;
      // The branch combo is reloaded with a filter expression built from the company id; for
      // company 3 the filter is "entidad.Empresa.Id = 3".
      this.cboSucursal.Recargar("entidad.Empresa.Id = " + this.cboEmpresa.SelectedId, (s, a) =>
            {
              // Clearing the close after the reload ensures no close from the previous company
              // stays on screen.
              this.LimpiarCorte();
              this.busy_corte_caja_general.IsBusy = false;
              // Without a callback (a user change of company) focus moves to the branch combo;
              // with one (the initial load) the caller's chain continues instead.
              if (cb == null)
              {
                this.cboSucursal.Foco(5);
              }
              else
              {
                cb.Invoke(null, new EventArgs());
              }
            });
    }

    /// <summary>
    /// Evento que se dispara al perder foco en txtFechaCorte
    /// </summary>
    /// <param name="sender">Objeto que envía el evento</param>
    /// <param name="e">Argumentos del evento</param>
    private void txtFechaCorte_LostFocus(object sender, RoutedEventArgs e) {
      // A date later than today is rejected with an error, and focus returns to the date field
      // when the alert is dismissed.
      if (!string.IsNullOrEmpty(this.txtFechaCorte.Text) && this.txtFechaCorte.Fecha != null && this.txtFechaCorte.Fecha > DateTime.Today) {
        CajaAlerta.Mostrar("La fecha no puede ser mayor a la actual , verifique.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, new EventHandler((S,a) =>
                {
                  this.txtFechaCorte.Foco(50);
                }));
        // The date is cleared so the future value is not kept.
        this.txtFechaCorte.Fecha = null;        
      }      
    }

    /// <summary>
    /// Evento que se dispara al cambiar de sucursal
    /// </summary>
    /// <param name="sender">Objeto que envía el evento</param>
    /// <param name="e">Argumentos del evento</param>
    void cboSucursal_ElementoSeleccionado(object sender, EventArgs e)
    {
      // Both requests are started asynchronously, so LimpiarCorte runs before either response has
      // arrived.
      this.ObtenerCuentasDeposito();
      this.ObtenerConfiguraciones();
      this.LimpiarCorte();
    }
    private void btnDesbloquearEfectivo_Boton_Click(object sender, EventArgs e)
    {
      // A close with Id 0 has never been saved, so there is nothing on the server to unlock.
      if (this.CorteActual.Id == 0)
      {
        CajaAlerta.Mostrar("El Corte actual no está bloqueado.");
      }
      else
      { 
        this.busy_corte_caja_general.IsBusy = true;
        AjaxRequest ax = new AjaxRequest();
        // Asks the server to release the cash-count lock of the saved close identified by its id.
        ax.Uri = "Ventas/DesbloquearEfectivoCorteCaja";
        ax.Params = new Dictionary<string, object>() { { "idCorte", CorteActual.Id } };
        ax.AjaxResponse = (s, a) =>
              {
                CajaAlerta.Mostrar("El Corte actual se ha desbloqueado.");
                this.busy_corte_caja_general.IsBusy = false;
              };
        ax.Request();
      }
    }

    /// <summary>
    /// Evento que se dispara al dar clic en el botón de configuración.
    /// </summary>
    /// <param name="sender">Objeto que envía el evento</param>
    /// <param name="e">Argumentos del evento</param>
    private void CorteCajaGeneral_btnConfiguracion_onClick(object sender, EventArgs e)
    {
      // Opens the configuration popup for the selected company and branch.
      PopupConfiguracionCorteCajaGeneral pop = new PopupConfiguracionCorteCajaGeneral(this.cboEmpresa.SelectedId, this.cboSucursal.SelectedId);
      pop.Show();
    }

    /// <summary>
    /// Evento que se dispara al dar clic en el hipervinculo de Entregas Parciales
    /// </summary>
    /// <param name="sender">Objeto que envía el evento</param>
    /// <param name="e">Argumentos del evento</param>
    void txtEntregasParciales_Hipervinculo_onClick(object sender, EventArgs e)
    {
      // A null list is replaced by an empty one so the popup and the JSON copy have something to
      // work on.
      if (this.CorteActual.DesgloseEntregaParcial == null)
      {
        this.CorteActual.DesgloseEntregaParcial = new ListaCorteCajaDesgloseEntregaParcial();
      }
      // Besides a copy of the partial deliveries, the popup receives the ticket printer settings
      // from configuration and the display names of the selected company and cashier.
      PopupCapturaCorteCajaEntregaParcial pop = new PopupCapturaCorteCajaEntregaParcial((ListaCorteCajaDesgloseEntregaParcial)JsonManager.ConvertJsonToObject(typeof(ListaCorteCajaDesgloseEntregaParcial), JsonManager.ConvertObjectToJSON(this.CorteActual.DesgloseEntregaParcial)), this._ticketera, this._tipoTicketera, (string)((dynamic)this.cboEmpresa.SelectedItem).Nombre, (string)((dynamic)this.cboCajero.SelectedItem).Nombre);
      pop.CerroVentana += new EventHandler((s, a) =>
                  {
                    bool Result = (bool)(((object[])s)[0]);
                    if (Result)
                    {
                      // The toolbar is marked modified only when the total changes; for example a
                      // stored total of 500 replaced by entries of 200 and 300 does not mark it.
                      if (this.CorteActual.TotalDesgloseEntregasParciales != ((ListaCorteCajaDesgloseEntregaParcial)(((object[])s)[1])).Sum(P => P.Importe))
                      {
                        this.PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                      }
                      // The returned list is adopted on accept even when its total is unchanged.
                      this.CorteActual.DesgloseEntregaParcial = (ListaCorteCajaDesgloseEntregaParcial)(((object[])s)[1]);
                    }
                  });
      pop.Show();
    }

    /// <summary>
    /// Evento que se dispara al dar clic en el hipervinculo de Entregado Efectivo
    /// </summary>
    /// <param name="sender">Objeto que envía el evento</param>
    /// <param name="e">Argumentos del evento</param>
    void txtEntregadoEfectivo_Hipervinculo_onClick(object sender, EventArgs e)
    {
      if (this.CorteActual.DesgloseEfectivo == null)
      {
        this.CorteActual.DesgloseEfectivo = new ListaCorteCajaDesgloseEfectivo();
      }
      // Cash breakdown follows the same copy-edit-accept pattern as partial deliveries.
      PopupCapturaCorteCajaEfectivo pop = new PopupCapturaCorteCajaEfectivo((ListaCorteCajaDesgloseEfectivo)JsonManager.ConvertJsonToObject(typeof(ListaCorteCajaDesgloseEfectivo), JsonManager.ConvertObjectToJSON(this.CorteActual.DesgloseEfectivo)));
      pop.CerroVentana += new EventHandler((s, a) =>
                  {
                    bool Result = (bool)(((object[])s)[0]);
                    if (Result)
                    {
                      // Marks the toolbar modified only when the sum of the new breakdown differs
                      // from TotalDesgloseEfectivo.
                      if (this.CorteActual.TotalDesgloseEfectivo != ((ListaCorteCajaDesgloseEfectivo)(((object[])s)[1])).Sum(P => P.Importe))
                      {
                        this.PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                      }
                      this.CorteActual.DesgloseEfectivo = (ListaCorteCajaDesgloseEfectivo)(((object[])s)[1]);
                    }
                  });
      pop.Show();
    }

    /// <summary>
    /// Evento que se dispara al dar clic en el hipervinculo de Terminales
    /// </summary>
    /// <param name="sender">Objeto que envía el evento</param>
    /// <param name="e">Argumentos del evento</param>
    void lnkTerminales_Hipervinculo_onClick(object sender, EventArgs e)
    {
      PopupTransaccionesTerminal pop;
      // The permission argument passed to the terminals popup is fixed to false here.
      bool tienePermiso = false;      
      pop = new PopupTransaccionesTerminal((Core.CorteCajaGeneral)JsonManager.ConvertJsonToObject(typeof(Core.CorteCajaGeneral), JsonManager.ConvertObjectToJSON(this.CorteActual)), this.Principal.PermisosUsuario.PuedeDesbloquearCorteBloqueado, this._confirmarDepositos, false, tienePermiso);
      
      pop.CerroVentana += new EventHandler((s, a) =>
      {
        if ((bool)(((object[])s)[0]))
        {
          // On accept the edited close replaces the bound one and the toolbar is marked modified.
          this.LayoutRoot_Fuente.DataContext = ((object[])s)[1];  
          this.txtDolares.Foco(10);
          this.txtTerminales.Foco(500);
          this.Pbase.ObtenerBarraBotones().ModificarBarra(true);
        }
      });
      pop.Show();
    }
    /// <summary>
    /// Evento que se dispara al completar el formulario.
    /// </summary>
    /// <param name="sender">Objeto que envía el evento</param>
    /// <param name="e">Argumentos del evento</param>
    void RequestManager_FormComplete(object sender, EventArgs e)
    {
      // Starts from the company of the logged-in connection; the branch can be set only after the
      // branches for that company are loaded.
      this.cboEmpresa.SelectedId = this.Principal._datosConexion.idEmpresa;
      this.RecargaSucursales(new EventHandler((s, a) =>
                  {
                    // After the branch list arrives, the connection's branch is selected and the
                    // three dependent lists are requested.
                    this.cboSucursal.SelectedId = this.Principal._datosConexion.idSucursal;
                    this.ObtenerCuentasDeposito();
                    this.ObtenerConfiguraciones();
                    this.RecargarCajeros();
                  }));
    }
    /// <summary>
    /// Evento que se dispara al dar clic en el botón facturarTicket
    /// </summary>
    /// <param name="sender">Objeto que envía el evento</param>
    /// <param name="e">Argumentos del evento</param>
    private void txtFacturasLiquidar_Hipervinculo_onClick(object sender, EventArgs e)
    {
      CorteCajaFacturasPendientes pop;
      bool tienePermiso = false;
      // The pending invoices popup gets a copy of the close and the two configuration flags that
      // govern accepting tickets and validating pending invoices.
      pop = new CorteCajaFacturasPendientes((Core.CorteCajaGeneral)JsonManager.ConvertJsonToObject(typeof(Core.CorteCajaGeneral), JsonManager.ConvertObjectToJSON(this.CorteActual)), this._aceptaTicketsLiquidar, this._validaFactPendLiq, tienePermiso);
      pop.CerroVentana += new EventHandler((s, a) =>
      {
        if ((bool)(((object[])s)[0]))
        {
          this.LayoutRoot_Fuente.DataContext = ((object[])s)[1];
          this.Pbase.ObtenerBarraBotones().ModificarBarra(true);
        }
      });
      pop.Show();
    }

    /// <summary>
    /// Evento que se ejecuta al dar clic sobre el link Contrar billetes.
    /// </summary>
    /// <param name="sender">Objeto que envía el evento</param>
    /// <param name="e">Argumentos del evento</param>
    private void linkContarBilletes_Hipervinculo_onClick(object sender, EventArgs e)
    {
      this.AbrirConteoEfectivo();
    }

    /// <summary>
    /// Método para abrir la ventana de conteo si aún no se ha capturado el efectivo
    /// </summary>
    /// <param name="cb">Metodo para realizar acciones despues de que se guarde</param>
    /// <param name="mostrarLeyenda">Bandera que muestra u oculta una leyenda sobre donde se realiza el proceso</param>
    private void AbrirConteoEfectivo(EventHandler cb = null, bool mostrarLeyenda = false)
    {
      // When cash counting is required and the close is already locked by a count, only an
      // administrator can reopen it, so the dialog is not shown.
      if (this._solictarEfectivo && this.CorteActual.BloqueadoPorConteoEfectivo)
      {
        CajaAlerta.Mostrar("Consulte al administrador del sistema para que de acceso a modificar el conteo de efectivo.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar);
      }
      else
      {
        // The counting dialog works on a JSON copy of the close, so cancelling it leaves the
        // screen untouched.
        CorteCajaConteoEfectivo pop = new CorteCajaConteoEfectivo((Core.CorteCajaGeneral)JsonManager.ConvertJsonToObject(typeof(Core.CorteCajaGeneral), JsonManager.ConvertObjectToJSON(this.CorteActual)), mostrarLeyenda);
        pop.CerroVentana += new EventHandler((s, a) =>
        {
          if ((bool)(((object[])s)[0]))
          {
            this.LayoutRoot_Fuente.DataContext = ((object[])s)[1];
            // After a count is accepted the lock mirrors whether cash is now captured.
            this.CorteActual.BloqueadoPorConteoEfectivo = this.CorteActual.CapturoEfectivo;
            this.txtConteoEfectivo.Text = this.CorteActual.TotalConteoEfectivo.ToString("0.00");
            this.Pbase.ObtenerBarraBotones().ModificarBarra(true);
            // The accepted count is saved immediately; the empty callback keeps GuardarCorteCaja
            // from asking about printing.
            GuardarCorteCaja((ss, aa) =>
            {
            });

          }
          // The caller's callback runs whether or not the count was accepted, receiving the accept
          // flag as sender; EjecutarBuscar uses it to save or to leave the page.
          if (cb != null)
          {
            cb.Invoke(((object[])s)[0], new EventArgs());
          }

          txtPendienteCajera.Foco();
        });
        pop.Show();
      }
    }

    /// <summary>
    /// Evento que se dispara en el hipervinculo de fichas depósito
    /// </summary>
    /// <param name="sender">Objeto que envía el evento</param>
    /// <param name="e">Argumentos del evento</param>
    private void txtFichasDeposito_Hipervinculo_onClick(object sender, EventArgs e)
    {
      CorteCajaDepositos pop;
      // The deposits popup gets a copy of the close, the unlock permission and the
      // deposit-confirmation flag from configuration.
      pop = new CorteCajaDepositos((Core.CorteCajaGeneral)JsonManager.ConvertJsonToObject(typeof(Core.CorteCajaGeneral), JsonManager.ConvertObjectToJSON(this.CorteActual)), this.Principal.PermisosUsuario.PuedeDesbloquearCorteBloqueado, this._confirmarDepositos);
      pop.CerroVentana += new EventHandler((s, a) =>
      {
        if ((bool)(((object[])s)[0]))
        {
          this.LayoutRoot_Fuente.DataContext = ((object[])s)[1];          
          this.Pbase.ObtenerBarraBotones().ModificarBarra(true);
          this.CorteActual.Dolares = this.CorteActual.Dolares;
        }
      });
      pop.Show();
    }

    /// <summary>
    /// Evento que se dispara al dar clic en el hipervinculo de cheques
    /// </summary>
    /// <param name="sender">Objeto que envía el evento</param>
    /// <param name="e">Argumentos del evento</param>
    private void txtCheques_Hipervinculo_onClick(object sender, EventArgs e)
    {
      CorteCajaCheques pop;
      // The cheques popup works like deposits; on accept the cheque sum is written to its text
      // box, formatted with two decimals.
      pop = new CorteCajaCheques((Core.CorteCajaGeneral)JsonManager.ConvertJsonToObject(typeof(Core.CorteCajaGeneral), JsonManager.ConvertObjectToJSON(this.CorteActual)), this.Principal.PermisosUsuario.PuedeDesbloquearCorteBloqueado, this._confirmarDepositos, false);
      pop.CerroVentana += new EventHandler((s, a) =>
      {
        if ((bool)(((object[])s)[0]))
        {
          this.LayoutRoot_Fuente.DataContext = ((object[])s)[1];
          this.txtCheques.Text = this.CorteActual.SumaCheques.ToString("0.00");
          this.Pbase.ObtenerBarraBotones().ModificarBarra(true);
          this.CorteActual.Dolares = this.CorteActual.Dolares;
        }
      });
      pop.Show();
    }

    /// <summary>
    /// Método para guardar el corte de Caja
    /// </summary>
    /// <param name="callback">Metodo para ejecutar cuando termine de guardar</param>
    /// <param name="esImprimir">Bandera para indicar si se guarda antes de imprimir el corte</param>
    private void GuardarCorteCaja(EventHandler callback = null, bool esImprimir = false, bool esDebloqueo = false)
    {
      // _grabando keeps saves from overlapping; every early exit below resets it, and a successful
      // save resets it only after the close has been reloaded.
      if (!this._grabando)
      {
        this._grabando = true;
        // The transfer check calls this with true when in-transit transfers block the save and
        // false otherwise.
        EventHandler cbs = new EventHandler(delegate(object ss,EventArgs aa)
        {
          if (!(bool)ss)
          {
            // A PPD invoice paid in cash may not also appear among cheques, terminals or deposits
            // with the same folio and amount; for example folio 120 for 500 in both cash and
            // cheques stops the save.
            try
            {
              if (this.CorteActual.CorteCajaEfectivoPPD != null)
              {
                foreach (CorteCajaEfectivoPPD c in this.CorteActual.CorteCajaEfectivoPPD)
                {
                  if (this.CorteActual.Cheques != null)
                  {
                    ListaChequeCajaGeneral che = this.CorteActual.Cheques;
                    if (che.Where(P => P.Folio == c.Folio && P.Importe == c.Importe).Count() > 0)
                    {
                      // The message joins the series and folio directly, so series A with folio
                      // 120 reads "A120".
                      string error = "La factura " + c.Serie.Serie + c.Folio + " se capturó en el apartado de Efectivo en este mismo corte y también en el apartado de Cheques, favor de revisar.";
                      CajaAlerta.Mostrar(error);
                      this._grabando = false;
                      return;
                    }
                  }

                  if (this.CorteActual.Terminales != null)
                  {
                    ListaCorteCajaMovimientoTerminal ter = this.CorteActual.Terminales;
                    if (ter.Where(P => P.Folio == c.Folio && P.Importe == c.Importe).Count() > 0)
                    {
                      string error = "La factura " + c.Serie.Serie + c.Folio + " se capturó en el apartado de Efectivo en este mismo corte y también en el apartado de Terminales, favor de revisar.";
                      CajaAlerta.Mostrar(error);
                      this._grabando = false;
                      return;
                    }
                  }

                  if (this.CorteActual.FichasDeposito != null)
                  {
                    ListaFichaDepositoCajaGeneral fic = this.CorteActual.FichasDeposito;
                    if (fic.Where(P => P.Folio == c.Folio && P.Importe == c.Importe).Count() > 0)
                    {
                      string error = "La factura " + c.Serie.Serie + c.Folio + " se capturó en el apartado de Efectivo en este mismo corte y también en el apartado de Depósitos, favor de revisar.";
                      CajaAlerta.Mostrar(error);
                      this._grabando = false;
                      return;
                    }
                  }
                }
              }
            }
            catch
            {
            }

            // With no state selected the close is saved with state id 2.
            if (this.cboEstado.SelectedId == 0)
            {
              this.CorteActual.Estado = new EstadoCorteCajaGeneral()
              {
                Id = 2
              };
            }
            else
            {
              this.CorteActual.Estado = new EstadoCorteCajaGeneral()
              {
                Id = this.cboEstado.SelectedId
              };
            }
            // Users barred from changing the state can save only while the state is 2; the message
            // reports state 1 as in review and any other as closed.
            if (Principal.PermisosUsuario.NoPermitirModificarEstadoCorteCaja && this.cboEstado.SelectedId != 2)
            {
              string error = "No puede modificarse el Corte de Caja, esta " + (this.cboEstado.SelectedId == 1 ? " en Revisión" : "Cerrado");
              CajaAlerta.Mostrar(error);
              this._grabando = false;
              return;
            }

            // When the branch has deposit accounts, one must be chosen before saving.
            if (this.cboCuentas.NumeroRegistros > 0 && this.cboCuentas.SelectedId == 0)
            {
              string error = "Debe de indicar una Cuenta de depósito.";
              CajaAlerta.Mostrar(error, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                        {
                          this.cboCuentas.Foco();
                        });
              this._grabando = false;
              return;
            }
            if (this._solictarEfectivo)
            { 
              // With counting required, the lock is set from whether cash has been captured, so a
              // close with counted cash is saved locked.
              this.CorteActual.BloqueadoPorConteoEfectivo = this.CorteActual.CapturoEfectivo;
            }
            // SaldoFinal is set here from SaldoCargoFavor; EjecutarBuscar later compares it with
            // the balance shown on screen.
            this.CorteActual.SaldoFinal = this.CorteActual.SaldoCargoFavor;
            if (this.cboCuentas.SelectedId > 0)
            {
              this.CorteActual.CuentaDeposito = new CuentaDepositoCorteCaja
              {
                Id = this.cboCuentas.SelectedId
              };
            }
            else
            {
              this.CorteActual.CuentaDeposito = null;
            }
            // Each save appends one history entry, so a missing history is created first.
            if (this.CorteActual.Historico == null)
            {
              this.CorteActual.Historico = new ListaCorteGlobalModificacion();
            }
            // The entry type depends on the case: a new close gives "Alta", or "Alta e impresión"
            // when saving to print; a saved close gives "Actualización"; an unlock save gives
            // "Desbloqueo de corte".
            if (!esDebloqueo)
            {
              this.CorteActual.Historico.Add(new CorteGlobalModificacion()
              {
                FechaModificacion = DateTime.Now,
                Usuario = new UsuarioDTO
                {
                  Id = Principal._datosConexion.idUsuario
                },
                TipoModificacion = (this.CorteActual.Id == 0 ? (esImprimir ? "Alta e impresión" : "Alta") : "Actualización")
              });
            }
            else
            {
              this.CorteActual.Historico.Add(new CorteGlobalModificacion()
              {
                FechaModificacion = DateTime.Now,
                Usuario = new UsuarioDTO
                {
                  Id = Principal._datosConexion.idUsuario
                },
                TipoModificacion = "Desbloqueo de corte"
              });
            }


            // Totals are recalculated first so that Diferencia and TotalParaDeposito are copied
            // from up-to-date values.
            this.CorteActual.RecalcularTotales();
            this.CorteActual.Diferencia = this.CorteActual.TotalABC;
            this.CorteActual.TotalParaDeposito = this.CorteActual.TotalDeposito;
            this.busy_corte_caja_general.IsBusy = true;
            AjaxRequest ax = new AjaxRequest();
            ax.Uri = "Ventas/GuardarCorte";
            // Every ampersand in the JSON is replaced before sending, so a name such as "A&B"
            // travels as "A;amp_B"; the date goes as the text typed in the field.
            ax.Params = new Dictionary<string, object>() { { "strJson", JsonManager.ConvertObjectToJSON(this.CorteActual).Replace("&",";amp_") }, { "strFecha", this.txtFechaCorte.Text } };

            ax.AjaxResponse = delegate(object s, System.Net.UploadStringCompletedEventArgs a)
            {
              // A save made for printing leaves the busy indicator on, since printing continues
              // after it.
              if (!esImprimir)
              {
                this.busy_corte_caja_general.IsBusy = false;
              }
              Core.ServerResult result = (Core.ServerResult)JsonManager.ConvertJsonToObject(typeof (Core.ServerResult), a.Result);
              if (result.success)
              {
                // After a successful save the toolbar goes back to unmodified, and the lock icon
                // appears when the close is set to lock on save.
                this.Pbase.ObtenerBarraBotones().ModificarBarra(false);
                if (this.CorteActual.BloquearAlGrabar)
                {
                  this.imgCorteBloqueado.Visibility = Visibility.Visible;
                }
                // Runs after the saved close has been searched again, so CapturoEfectivo and Id
                // come from the server's copy.
                EventHandler cb = delegate(object x, EventArgs y)
                {
                  this._grabando = false;
                  // With no callback the user is offered printing, but only once cash has been
                  // captured.
                  if (callback == null)
                  {
                    if (this.CorteActual.CapturoEfectivo)
                    {
                      string msg1 = "Desea imprimir el Corte de Caja.";
                      enumTipoAlerta alerta1 = enumTipoAlerta.Duda;
                      enumTipoSecuenciaBotones boton1 = enumTipoSecuenciaBotones.Confirmacion;
                      EventHandler popCadena = new EventHandler((opcion, yy) =>
                      {
                        if (((enumTipoBotonAlerta)opcion).Equals(enumTipoBotonAlerta.Si))
                        {
                          this.ImprimirCorteCaja();
                        }
                        else
                        {
                          this.txtPendienteCajera.Foco(1);
                        }
                      });
                      CajaAlerta.Mostrar(msg1, alerta1, boton1, popCadena);
                    }
                    else
                    {
                      CajaAlerta.Mostrar("No se puede imprimir hasta capturar los efectivos.");
                    }
                  }
                  else
                  {
                    callback.Invoke(null, new EventArgs());
                  }
                };
                // Reloading after the save brings back the server-assigned Id, so a close saved
                // for the first time stops being treated as new.
                this.BuscarCorteCaja(cb);
              }
              else
              {
                // A rejected save clears any authorization number so it is not sent again with the
                // next attempt.
                this.CorteActual.NumeroAutorizacion = "";
                this._grabando = false;
                // Error 0 shows the server message; error 55 means the close belongs to another
                // day and needs an authorization key.
                if (result.NumError == 0)
                {
                  CajaAlerta.Mostrar(result.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar);
                }
                else if (result.NumError == 55)
                {
                  string aceptar = " Ingresar Autorización ";
                  string cancelar = " Cancelar ";
                  EventHandler cont = new EventHandler((sdds, assa) =>
                  {
                    if (((enumTipoBotonAlerta)sdds).Equals(enumTipoBotonAlerta.Si))
                    {
                      // The browser's prompt dialog asks for the key; an empty or cancelled entry
                      // ends the attempt.
                      string autor = HtmlPage.Window.Prompt("Ingrese clave de autorización...");
                      if (!string.IsNullOrEmpty(autor))
                      {
                        this.CorteActual.NumeroAutorizacion = autor;
                        // The retry repeats the save with the same arguments; it can proceed
                        // because _grabando was reset above.
                        this.GuardarCorteCaja(callback, esImprimir, esDebloqueo);
                      }
                    }

                  });
                  CajaAlerta.Mostrar("No puede guardar un Corte de otro día.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Confirmacion, cont, "", "_Aceptar", aceptar, cancelar);
                }
              }
            };
            ax.Request();
          }
          else
          {
            // In-transit transfers blocked the save, so only the guard flag is released.
            this._grabando = false;
          }
        });
        // The save always starts with the transfer check; the actual save runs in its callback.
        this.ObtenerTraspasosTransito(cbs);
      }
    }

    /// <summary>
    /// Método para recargar los cajeros por sucursal seleccionada
    /// </summary>
    private void RecargarCajeros(){
      // Emptying the list first keeps cashiers of the previous branch from being selectable while
      // the request is pending.
      this.cboCajero.ItemsSource = new ListaConsultaGenerica();
      AjaxRequest ax = new AjaxRequest();
      ax.Uri = "Ventas/ObtenerCajeros";
      ax.Params = new Dictionary<string, object>() { { "idsucursal", this.cboSucursal.SelectedId } };
      ax.AjaxResponse = (s, a) =>
            {
              ListaConsultaGenerica lst = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), a.Result);
              this.cboCajero.ItemsSource = lst;
              // The logged-in user becomes the default cashier and the date is reset to today.
              this.cboCajero.SelectedId = this.Principal._datosConexion.idUsuario;
              this.txtFechaCorte.Fecha = DateTime.Today;
              this.cboCajero.Foco();
            };
      ax.Request();
    }

    /// <summary>
    /// Método para buscar el corte de caja por parámetros
    /// </summary>
    /// <param name="cb">Método a ejecutar despues de buscar el corte por parámetros</param>
    private void BuscarCorteCaja(EventHandler cb = null)
    {
      // The checks run in order of company, branch, cashier and date; the first one missing shows
      // an alert that focuses its field, and the callback is not called.
      if (this.cboEmpresa.SelectedId == 0)
      {
        string error = "Debe de indicar una Empresa.";
        CajaAlerta.Mostrar(error, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (s, a) => this.cboEmpresa.Foco());
        return;
      }
      else if (this.cboSucursal.SelectedId == 0)
      {
        string error = "Debe de indicar una Sucursal.";
        CajaAlerta.Mostrar(error, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (s, a) => this.cboSucursal.Foco());
        return;
      }
      else if (this.cboCajero.SelectedId == 0)
      {
        string error = "Debe de indicar un cajero (a).";
        CajaAlerta.Mostrar(error, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (s, a) => this.cboCajero.Foco());
        return;
      }
      else if (string.IsNullOrEmpty(this.txtFechaCorte.Text))
      {
        string error = "Debe de indicar una fecha.";
        CajaAlerta.Mostrar(error, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (s, a) => this.txtFechaCorte.Foco());
        return;
      }
      AjaxRequest ax = new AjaxRequest();
      ax.Uri = "Ventas/BuscarCorteCajaPorParametros";
      // The search sends the date as dd-MM-yyyy.
      ax.Params = new Dictionary<string, object>() { { "idEmpresa", this.cboEmpresa.SelectedId }, { "idSucursal", this.cboSucursal.SelectedId }, { "idCajero", this.cboCajero.SelectedId }, { "fecha", this.txtFechaCorte.Fecha.Value.ToString("dd-MM-yyyy") } };
      ax.AjaxResponse = (s, a) =>
            {
              Core.CorteCajaGeneral corte = (Core.CorteCajaGeneral)JsonManager.ConvertJsonToObject(typeof(Core.CorteCajaGeneral), a.Result);
              // Id 0 means no close exists for these parameters; the returned object is turned
              // into a new close for the current selection, with no deposit account.
              if (corte.Id == 0)
              {
                this.imgCorteBloqueado.Visibility = Visibility.Collapsed;
                this.PaginaBase.MostrarNuevo();
                corte.Empresa = new EmpresaDTO
                {
                  Id = this.cboEmpresa.SelectedId
                };
                corte.Sucursal = new SucursalDTO
                {
                  Id = this.cboSucursal.SelectedId
                };
                corte.Cajero = new UsuarioDTO
                {
                  Id = this.cboCajero.SelectedId
                };
                corte.Fecha = this.txtFechaCorte.Fecha.Value;
                corte.CuentaDeposito = null;
                this.cboCuentas.SelectedId = 0;
              }
              else
              {
                // For an existing close the lock icon follows EstaBloqueado and the account combo
                // shows its saved account, or none.
                this.imgCorteBloqueado.Visibility = corte.EstaBloqueado ? Visibility.Visible : Visibility.Collapsed;
                this.PaginaBase.OcultarNuevo();
                this.cboCuentas.SelectedId = corte.CuentaDeposito == null ? 0 : corte.CuentaDeposito.Id;
              }
              // The close is bound before the amounts are requested, because
              // ObtenerImportesCorteCaja writes its totals into CorteActual.
              this.LayoutRoot_Fuente.DataContext = corte;
              this.ObtenerImportesCorteCaja(cb);
              // These lines run right after the amounts request is sent, before its response
              // arrives.
              this.Pbase.ObtenerBarraBotones().ModificarBarra(false);
              this.txtConteoEfectivo.Text = this.CorteActual.TotalConteoEfectivo.ToString("0.00");
              this.txtPendienteCajera.Foco();
            };
      ax.Request();
    }

    /// <summary>
    /// Método para obtner las facturas pendientes de mostrar en el popUp de "Anticipo o Contado de Facturas PPD's"
    /// </summary>
    /// <param name="cb">Método a ejecutar al terminar de obtener las facturas</param>
    private void ObtenerFacturasPPDPorCajero(EventHandler cb) {
      AjaxRequest ax = new AjaxRequest();
      ax.Uri = "CuentasPorCobrar/ObtenerFacturasPPDPorCajero";
      // The date is sent as separate year, month and day numbers.
      ax.Params = new Dictionary<string, object>() { { "idempresa", this.cboEmpresa.SelectedId }, { "idsucursal", this.cboSucursal.SelectedId }, { "idcajero", this.cboCajero.SelectedId }, { "anio", this.txtFechaCorte.Fecha.Value.Year }, { "mes", this.txtFechaCorte.Fecha.Value.Month }, { "dia", this.txtFechaCorte.Fecha.Value.Day } };
      ax.AjaxResponse = (s, a) =>
            {
              // The list is rebuilt on each call, so invoices from a previous search do not
              // linger.
              this.listaFacturasPPDS = new ListaVenta();
              ListaVenta lst = (ListaVenta)JsonManager.ConvertJsonToObject(typeof (ListaVenta), a.Result);
              if (lst.Count > 0)
              {
                // A returned invoice is kept only if no entry with the same series and folio
                // exists among pending invoices, PPD cash, cheques, terminals or deposits; for
                // example series A folio 120 already in cheques is dropped.
                bool contiene = false;
                foreach (Venta v in lst)
                {
                  contiene = false;
                  if (this.CorteActual.FacturasPorLiquidar != null)
                  {
                    foreach (ComprobantePendienteLiquidar pen in this.CorteActual.FacturasPorLiquidar)
                    {
                      if (pen.Serie.Serie == v.Serie && pen.Folio == v.Folio)
                      {
                        contiene = true;
                      }
                    }
                  }
                  if (this.CorteActual.CorteCajaEfectivoPPD != null && !contiene)
                  {
                    foreach (CorteCajaEfectivoPPD c in this.CorteActual.CorteCajaEfectivoPPD)
                    {
                      if (c.Serie.Serie == v.Serie && c.Folio == v.Folio)
                      {
                        contiene = true;
                      }
                    }
                  }

                  if (this.CorteActual.Cheques != null && !contiene)
                  {
                    foreach (ChequeCajaGeneral c in this.CorteActual.Cheques)
                    {
                      if (c.Serie.Serie == v.Serie && c.Folio == v.Folio)
                      {
                        contiene = true;
                      }
                    }
                  }

                  if (this.CorteActual.Terminales != null && !contiene)
                  {
                    foreach (CorteCajaMovimientoTerminal c in this.CorteActual.Terminales)
                    {
                      if (c.Serie.Serie == v.Serie && c.Folio == v.Folio)
                      {
                        contiene = true;
                      }
                    }
                  }

                  if (this.CorteActual.FichasDeposito != null && !contiene)
                  {
                    foreach (FichaDepositoCajaGeneral c in this.CorteActual.FichasDeposito)
                    {
                      if (c.Serie.Serie == v.Serie && c.Folio == v.Folio)
                      {
                        contiene = true;
                      }
                    }
                  }

                  if (!contiene)
                  {
                    this.listaFacturasPPDS.Add(v);
                  }
                }
                // The PPD link shows only when at least one invoice is left after filtering.
                this.lblFacturasPPD.Visibility = this.listaFacturasPPDS.Count == 0 ? Visibility.Collapsed : Visibility.Visible;
              }
              else
              {
                this.lblFacturasPPD.Visibility = System.Windows.Visibility.Collapsed;
              }
              // Control returns to the callback passed down from BuscarCorteCaja, which ends the
              // search chain.
              cb.Invoke(null, new EventArgs());
            };
      ax.Request();
    }

    /// <summary>
    /// Método para obtener los traspasos en transito
    /// </summary>
    /// <param name="callback">Método a ejecutar despues de verificar los traspasos</param>
    private void ObtenerTraspasosTransito(EventHandler callback = null)
    {
      if (this._verificarTraspasos)
      {
        // The transfer check applies only from 15:00 on the local clock; at 14:59 it is skipped
        // and the callback receives false.
        if (DateTime.Now.Hour >= 15)
        {
          int idempresa = 0;
          int idsucursal = 0;
          int idempresaSolicita = this.cboEmpresa.SelectedId;
          int idsucursalSolicita = this.cboSucursal.SelectedId;
          DateTime? fechaInicio = null;
          DateTime? fechaFin = null;

          // Receives the list of in-transit transfers; any entry blocks the day's close.
          EventHandler recibir = delegate(object send, EventArgs arrg)
          {
            ListaTraspasoTransito lst = (ListaTraspasoTransito)send;
            if (lst.Count > 0)
            {
              string error = "No se puede realizar el cierre del día, hay " + lst.Count + " Traspaso(s) en tránsito, primero debe de recibirlos.";
              CajaAlerta.Mostrar(error, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                                {
                                  // After the warning the page is left, and the callback is told
                                  // the action was blocked with true.
                                  this.PaginaBase.Salir();
                                  if (callback != null)
                                  {
                                    callback.Invoke(true, new EventArgs());
                                  }
                                });
            }
            else
            {
              if (callback != null)
              {
                // No transfers in transit, so the callback gets false and the caller continues.
                callback.Invoke(false, new EventArgs());
              }
            }
          };

          ServiciosVenta.ObtenerTraspasosEnTransito(idempresa, idsucursal, idempresaSolicita, idsucursalSolicita, fechaInicio, fechaFin, recibir);
        }
        else
        {
          if (callback != null)
          {
            callback.Invoke(false, new EventArgs());
          }
        }
      }
      else
      {
        if (callback != null)
        {
          callback.Invoke(false, new EventArgs());
        }
      }
    }

    /// <summary>
    /// Verifica si se tienen ticket sin facturar
    /// </summary>
    /// <param name="callback">Método que recibe el importe de tickets sin facturar</param>
    private void ObtenerTicketPendientes(EventHandler callback = null)
    {
      // When ticket verification is off, the callback receives 0, meaning nothing is pending.
      if (this._verificarTicket)
      {
        int idempresa = this.cboEmpresa.SelectedId;
        int idsucursal = this.cboSucursal.SelectedId;
        int idCajero = this.cboCajero.SelectedId;
        // The date is sent as yyyyMMdd.
        string fecha = this.txtFechaCorte.Fecha.Value.ToString("yyyyMMdd");
        EventHandler cb = delegate(object send, EventArgs arrg)
        {
          if (callback != null)
          {
            // The server value is parsed into a decimal before being handed on as the sender.
            callback.Invoke(decimal.Parse(send.ToString()), new EventArgs());
          }
        };
        ServiciosVenta.ObtenerTicketSinFacturar(idempresa, idsucursal, idCajero, fecha, cb);
      }
      else
      {
        if (callback != null)
        {
          callback.Invoke(0, new EventArgs());
        }
      }
    }

    /// <summary>
    /// Método para obtener los totales del ticket
    /// </summary>
    /// <param name="cb">Método a ejecutar al terminar de obtener los importes</param>
    private void ObtenerImportesCorteCaja(EventHandler cb = null)
    {
      AjaxRequest ax = new AjaxRequest();
      ax.Uri = "Ventas/ObtenerImportesCorteCaja";
      ax.Params = new Dictionary<string, object>() { { "idEmp", this.cboEmpresa.SelectedId }, { "idSuc", this.cboSucursal.SelectedId }, { "idTrabajador", this.cboCajero.SelectedId }, { "fecha", this.txtFechaCorte.Fecha.Value.ToString("dd-MM-yyyy") } };
      ax.AjaxResponse = (s, a) =>
            {
              // The response is a pipe-separated list read by position from index 0 to 14; index
              // 13 holds card payments and index 14 a flag that controls the cash-sales
              // adjustment.
              string[] totales = a.Result.Split('|');
              if (!this._noMostrarTarjetas)
              {
                // Card payments are loaded only when configuration does not hide them.
                this.CorteActual.TotalPagosTarjetas = decimal.Parse(totales[13]);
              }
              this.CorteActual.VentasContado = Math.Round(decimal.Parse(totales[0]), 2);
              this.CorteActual.VentasCredito = Math.Round(decimal.Parse(totales[1]), 2);
              this.CorteActual.AnticipoEntregado = Math.Round(decimal.Parse(totales[2]), 2);
              this.CorteActual.AplicacionAnticipos = Math.Round(decimal.Parse(totales[3]), 2);
              // When the flag at index 14 is false, cash sales become sales plus applied advances
              // minus advances received; for example 1000 + 200 - 50 gives 1150.
              if (!bool.Parse(totales[14]))
              {
                this.CorteActual.VentasContado = this.CorteActual.VentasContado + this.CorteActual.AplicacionAnticipos - this.CorteActual.AnticipoEntregado;
              }
              this.CorteActual.AnticiposAplicadosCredito = Math.Round(decimal.Parse(totales[4]), 2);
              // Advances applied to credit are added to credit sales after both are rounded to two
              // decimals.
              this.CorteActual.VentasCredito = this.CorteActual.VentasCredito + this.CorteActual.AnticiposAplicadosCredito;
              this.CorteActual.DevolucionesRebajasSobreVentas = Math.Round(decimal.Parse(totales[5]), 2);
              this.CorteActual.DevolucionesCredito = Math.Round(decimal.Parse(totales[6]), 2);
              // Index 7 is kept as text in the close and index 8 goes straight to the folios
              // label.
              this.CorteActual.FoliosDevoluciones = totales[7];
              this.lblFolios.Text = totales[8];
              this.CorteActual.TraspasosContadoCredito = Math.Round(decimal.Parse(totales[9]), 2);
              this.txtTerminales.Text = this.CorteActual.TotalesTerminalesLetra;
              // The previous balance is loaded unless the configuration disables it. Even when it
              // is disabled, companies matched by EsCYVANO still load it.
              if (!this._noSaldoAnterior)
              {
                this.CorteActual.SaldoPendienteLiquidarVentaDelDia = Math.Round(decimal.Parse(totales[10]), 2);
              }
              else
              {
                // EsCYVANO decides from the company name alone.
                if (!this.EsCYVANO())
                {
                  this.CorteActual.SaldoPendienteLiquidarVentaDelDia = 0;
                }
                else
                {
                  this.CorteActual.SaldoPendienteLiquidarVentaDelDia = Math.Round(decimal.Parse(totales[10]), 2);
                }
              }
              // The date of the pending balance at index 11 is parsed with the current culture and
              // also shown in its own date field.
              this.CorteActual.FechaSaldoPendiente = Convert.ToDateTime(totales[11]);
              this.txtFechaSaldoAnterior.Fecha = this.CorteActual.FechaSaldoPendiente;
              this.CorteActual.DevolucionesRebajasSobreVentasCheque = Math.Round(decimal.Parse(totales[12]), 2);
              // The chain continues with the PPD invoices, passing the original callback along.
              this.ObtenerFacturasPPDPorCajero(cb);
            };
      ax.Request();
    }

    /// <summary>
    /// Evento que se ejecuta para saber si puede buscar el saldo anterior o no
    /// </summary>
    private bool EsCYVANO()
    {
      // The selected company's name is compared with three fixed names using exact, case-sensitive
      // equality; any other name returns false.
      if (((ConsultaGenerica)this.cboEmpresa.SelectedItem).Nombre.Equals("COMERCIAL EJEMPLO UNO"))
      {
        return true;
      }
      if (((ConsultaGenerica)this.cboEmpresa.SelectedItem).Nombre.Equals("COMERCIAL EJEMPLO DOS"))
      {
        return true;
      }
      if (((ConsultaGenerica)this.cboEmpresa.SelectedItem).Nombre.Equals("COMERCIAL EJEMPLO TRES"))
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Método para obtener la información de las cuentas de depósito
    /// </summary>
    private void ObtenerCuentasDeposito()
    {
      AjaxRequest ax = new AjaxRequest();
      ax.Uri = "Ventas/ObtenerCuentasDeposito";
      ax.Params = new Dictionary<string, object>() { { "idSucursal", this.cboSucursal.SelectedId } };
      ax.AjaxResponse = (s, a) =>
            {
              // The account combo and its label become visible once the branch has accounts; an
              // empty list leaves their visibility as it was.
              ListaConsultaGenerica lst = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), a.Result);
              this.cboCuentas.ItemsSource = lst;
              if (lst.Count > 0)
              {
                this.cboCuentas.Visibility = this.lblCuenta.Visibility = System.Windows.Visibility.Visible;
              }
            };
      ax.Request();
    }

    /// <summary>
    /// Método para imormir un corte de caja
    /// </summary>
    /// <param name="guardar">Bandera para indicar si se guarda antes de imprimir</param>
    private void ImprimirCorteCaja(bool guardar = true)
    {
      // An unsaved close, or today's close when guardar is true, is saved before printing; the
      // inner call passes false, so the second pass goes straight to the checks in the else
      // branch.
      if ((this.CorteActual.Id == 0) || ((this.CorteActual.Fecha.ToString("ddMMyyyy") == DateTime.Today.ToString("ddMMyyyy")) && guardar))
      {
        // Both saves are marked as print saves, keeping the busy indicator on, and their callbacks
        // suppress the print prompt.
        this.GuardarCorteCaja(delegate{
          this.GuardarCorteCaja(delegate{
            this.ImprimirCorteCaja(false);
          }, true);
        }, true);
      }
      else
      {
        // Printing requires that no unbilled tickets are pending and that no in-transit transfers
        // block the close.
        this.ObtenerTicketPendientes(new EventHandler(delegate(object pendiente, EventArgs aas)
        {
          EventHandler recalcular = delegate(object ss, EventArgs aa)
          {
            if (!(bool)ss)
            {
              AjaxRequest ax = new AjaxRequest();
              ax.Uri = "Ventas/GuardarParametrosCorteCajaPorCajero";
              this.busy_corte_caja_general.IsBusy = true;
              // The server stores whether the close has PPD invoices, taken from the link's
              // visibility, before the report viewer opens.
              ax.Params = new Dictionary<string, object>() { { "idCorte", this.CorteActual.Id }, { "tienePPDs", this.lblFacturasPPD.Visibility == System.Windows.Visibility.Visible } };
              ax.AjaxResponse = (s, a) =>
              {
                this.busy_corte_caja_general.IsBusy = false;
                Tools.AbrirVisualizadorReporte();
              };
              ax.Request();
            }
            else
            {
              this.busy_corte_caja_general.IsBusy = false;
            }
          };
          // The pending value is parsed from its text because it can arrive as an int 0 or as a
          // decimal; the decimal cast in the message is reached only for a nonzero value, which
          // comes from the decimal path.
          if (decimal.Parse(pendiente.ToString()) == 0)
          {
            this.ObtenerTraspasosTransito(recalcular);
          }
          else
          {
            // Pending tickets stop printing and report the unbilled amount.
            this.busy_corte_caja_general.IsBusy = false;
            CajaAlerta.Mostrar("No se puede imprimir el corte, primero debe de facturar los tickets, Tickets sin facturar: " + ((decimal)pendiente).ToString("#,##0.00"));
          }
        }));
      }

    }

    /// <summary>
    /// Evento para abrir la ventana para imprimir el Análisis de venta por día.
    /// </summary>
    private void ImprimirAnalisisVentas()
    {
      // Only company and date are validated; the branch id is passed as currently selected.
      if (this.cboEmpresa.SelectedId == 0)
      {
        string error = "Debe de indicar una Empresa.";
        CajaAlerta.Mostrar(error, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (s, a) => this.cboEmpresa.Foco());
      }
      else if (string.IsNullOrEmpty(this.txtFechaCorte.Text))
      {
        string error = "Debe de indicar una fecha.";
        CajaAlerta.Mostrar(error, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (s, a) => this.txtFechaCorte.Foco());
      }
      else
      {
        // The report covers the month up to the selected day; a date on the 17th gives the 1st
        // through the 17th of that month, with the time part dropped.
        rptAnalisisVentaDiaUI uiReporte = new rptAnalisisVentaDiaUI()
        {
          IdEmpresa = this.cboEmpresa.SelectedId,
          IdSucursal = this.cboSucursal.SelectedId,
          FechaInicio = new DateTime(this.txtFechaCorte.Fecha.Value.Year, this.txtFechaCorte.Fecha.Value.Month, 1),
          FechaFin = new DateTime(this.txtFechaCorte.Fecha.Value.Year, this.txtFechaCorte.Fecha.Value.Month, this.txtFechaCorte.Fecha.Value.Day),
          StrWhere = "",
          NombreReporte = "",
          RangoFechas = ""
        };
        PopupAnalisisVentasImprimirEnviar popup = new PopupAnalisisVentasImprimirEnviar(uiReporte);
        popup.Show();
      }
    }

    /// <summary>
    /// Evento para imprimir el corte de caja por sucursal
    /// </summary>
    private void ImprimirCorteCajaSucursal()
    {
      if (this.cboEmpresa.SelectedId == 0)
      {
        string error = "Debe de indicar una Empresa.";
        CajaAlerta.Mostrar(error, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (s, a) => this.cboEmpresa.Foco());
      }
      else if (this.cboSucursal.SelectedId == 0)
      {
        string error = "Debe de indicar una Sucursal.";
        CajaAlerta.Mostrar(error, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (s, a) => this.cboSucursal.Foco());
      }
      else if (string.IsNullOrEmpty(this.txtFechaCorte.Text))
      {
        string error = "Debe de indicar una fecha.";
        CajaAlerta.Mostrar(error, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (s, a) => this.txtFechaCorte.Foco());
      }
      else
      {
        // Needs company, branch and date, checked in that order before the popup opens.
        PupupContenidoCorteCajaSucursal popup = new PupupContenidoCorteCajaSucursal(this.cboEmpresa.SelectedId, this.cboSucursal.SelectedId, this.txtFechaCorte.Fecha.Value);
        popup.Show();
      }
    }

    /// <summary>
    /// Método para configurar el corte de caja
    /// </summary>
    public void ObtenerConfiguraciones()
    {
      AjaxRequest ax = new AjaxRequest();
      ax.Uri = "Ventas/ObtenerConfiguracionCorteCaja";
      ax.Params = new Dictionary<string, object>() { { "idEmpresa", this.cboEmpresa.SelectedId }, { "idSucursal", this.cboSucursal.SelectedId } };
      ax.AjaxResponse = (s, a) =>
            {
              // The configuration arrives as pipe-separated values read by position; indexes 9 and
              // 11 are not read here, and bool.Parse accepts "True" or "true" and throws on
              // anything else.
              string[] par = a.Result.Split('|');
              this._solictarEfectivo = bool.Parse(par[0]);
              this._noSaldoAnterior = bool.Parse(par[1]);
              this._solicitarDatosDeposito = bool.Parse(par[2]);
              this._noMostrarTarjetas = bool.Parse(par[3]);
              this._verificarTraspasos = bool.Parse(par[4]);
              this._verificarTicket = bool.Parse(par[5]);
              this._ticketera = par[6];
              // The printer type at index 7 is an integer that is passed with the printer name at
              // index 6 to the partial delivery popup.
              this._tipoTicketera = int.Parse(par[7]);
              this._bloquearDiario = bool.Parse(par[8]);
              this._confirmarDepositos = bool.Parse(par[10]);
              this._aceptaTicketsLiquidar = bool.Parse(par[12]);
              this._validaFactPendLiq = bool.Parse(par[13]);
              this._trasladaFacturasPendientes = bool.Parse(par[14]);
              // The cash unlock button needs both the unlock permission and cash counting to be
              // required.
              this.btnDesbloquearEfectivo.Visibility = this.Principal.PermisosUsuario.PuedeDesbloquearCorte && this._solictarEfectivo ? Visibility.Visible : Visibility.Collapsed;
              // The previous balance can be edited only when configuration has not turned it off.
              this.txtSaldoAnterior.IsEnabled = !this._noSaldoAnterior;
            };
      ax.Request();
    }
    #endregion
  }
}

// Fin del codigo
