/*
 * Drives a screen for recording vehicles coming back to the yard against an earlier exit, and
 * saves and prints those entries. A persistence control (ctrlAP) holds the current
 * EntradaVehiculo, and LayoutRoot_Fuente's DataContext is kept pointing at the same object after
 * each load or reset. Typing an exit folio pulls that exit from the server and fills the detail
 * grid. Typing an entry folio loads a saved entry, or starts a new one under that folio. Saving
 * posts the entity as JSON, reloads it by folio and then prints it. Helper methods then recompute
 * mileage, expenses, loads and fuel, and show or hide the out-of-town block.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using System.Windows.Controls.Navigation;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Base.Security;
using SuperADMINISTRADOR.UI.Servicios;
using Controls = VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Ventas.ControlSalidaCaseta
{
  public partial class Entradas : PaginaBase
  {
    /// <summary>
    /// Walks up the visual tree to the nearest page-type ancestor on every read, with nothing
    /// cached. Before the control is placed in a page it can therefore be null.
    /// </summary>
    private Controls.PaginaBase PaginaBase { get { return (Controls.PaginaBase)Controls.AdministradorPersistencia.ObtenerPadre(typeof(Controls.PaginaBase), this); } }
    /// <summary>
    /// Resolves the main page ancestor on every read. It supplies the connection's company and
    /// branch ids, which serve as defaults, and it opens other screens.
    /// </summary>
    private Home.Principal PaginaPrincipal { get { return (Home.Principal)Controls.AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this); } }

    public Entradas()
    {
      // The grid entity types and event wiring below depend on the named controls, so
      // InitializeComponent must run before them.
      InitializeComponent();

      this.Loaded += new RoutedEventHandler(Entradas_Loaded);
      // Configures ctrlAP before any search or delete result can arrive.
      InicializarAP();

      // The grid creates rows and lists of these types when capturing detail.
      gridDetalle.TipoEntidadCaptura = typeof(DetalleEntradaVehiculo);
      gridDetalle.TipoEntidadCapturaLista = typeof(ListaDetalleEntradaVehiculo);

      gridDetalle.FinEdicionCelda += gridDetalle_FinEdicionCelda;
      gridDetalle.FinEdicionRenglon += gridDetalle_FinEdicionRenglon;

      txtInformacionGenerica.Aceptar_Click += new EventHandler(txtInformacionGenerica_Aceptar_Click);
      txtKilometrajeEntrada.LostFocus += txtKilometrajeEntrada_LostFocus;

      //EVENTOS
      txtInformacionGenerica.AntesAbrirCaptura += new EventHandler(txtInformacionGenerica_AntesAbrirCaptura);
      txtFolio.OnControlAdelante += (s, a) => { BuscarEntradaVehiculoPorFolio(); };
      txtFolioSalida.OnControlAdelante += (s, a) => { BuscarSalidaVehiculoPorFolioParaEntrada(); };
      cboEmpresas.Hipervinculo_onClick += (s, a) => (PaginaPrincipal).AbrirPantalla("Empresas");
      cboSucursales.Hipervinculo_onClick += (s, a) => (PaginaPrincipal).AbrirPantalla("Sucursales");

      lnkCapturaGastos.Hipervinculo_onClick += (s, a) =>
      {
        // The JSON round trip makes a separate copy of the expenses. Edits made in the popup touch
        // the entity only when the user accepts.
        ListaEntradaVehiculoGasto gastosEntrada = ((EntradaVehiculo)ctrlAP.Entidad).Gastos != null ? (ListaEntradaVehiculoGasto)JsonManager.ConvertJsonToObject(typeof(ListaEntradaVehiculoGasto), JsonManager.ConvertObjectToJSON(((EntradaVehiculo)ctrlAP.Entidad).Gastos)) : new ListaEntradaVehiculoGasto();

        // The popup receives the copy, or an empty list when the entity has no expenses yet.
        PopupCapturaGastosEntradaVehiculo popup = new PopupCapturaGastosEntradaVehiculo(gastosEntrada);
        popup.AceptaGastos += (ss, aa) =>
        {
          ((EntradaVehiculo)ctrlAP.Entidad).Gastos = (ListaEntradaVehiculoGasto)ss;

          // Totals, difference and fuel are recomputed from the accepted list. Marking the button
          // bar as modified then lets the change be saved.
          SumarTotalGastosCapturado();

          PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
        };
        popup.Show();
      };
      lnkCargasAdicionales.Hipervinculo_onClick += (s, a) =>
      {
        // Same copy-then-accept pattern as the expenses link, applied to the additional loads.
        ListaEntradaVehiculoCargaAdicional cargas = ((EntradaVehiculo)ctrlAP.Entidad).Cargas != null ? (ListaEntradaVehiculoCargaAdicional)JsonManager.ConvertJsonToObject(typeof(ListaEntradaVehiculoCargaAdicional), JsonManager.ConvertObjectToJSON(((EntradaVehiculo)ctrlAP.Entidad).Cargas)) : new ListaEntradaVehiculoCargaAdicional();

        PopupCapturaCargasAdicionalesEntradaVehiculo popup = new PopupCapturaCargasAdicionalesEntradaVehiculo(cargas);
        popup.AceptaCargas += (ss, aa) =>
        {
          ((EntradaVehiculo)ctrlAP.Entidad).Cargas = (ListaEntradaVehiculoCargaAdicional)ss;

          // This also refreshes the load count, because SumarTotalGastosCapturado ends by calling
          // SumarTotalCargasCapturado.
          SumarTotalGastosCapturado();

          PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
        };
        popup.Show();
      };

      // Recomputing when leaving either fuel field keeps the used-fuel and yield figures in step
      // with what was just typed.
      txtCombustibleRuta.AntesEnviarSiguiente += (s, a) => { CalcularCombustibleRendimiento(); };
      txtCombustibleEntrada.AntesEnviarSiguiente += (s, a) => { CalcularCombustibleRendimiento(); };
      // After the entry fuel field, focus moves to the date.
      txtCombustibleEntrada.ControlSiguiente = txtFecha;
    }

    private void gridDetalle_FinEdicionRenglon(object sender, EventArgs e)
    {
      // Grabar runs the field and mileage checks itself, so an incomplete form stops there and
      // nothing is posted.
      if (gridDetalle.IndiceSeleccionado == gridDetalle.ObtenerTotalRegistros())//Si es el último captura el renglón automáticamente
      {
        Grabar();
      }
    }

    private void txtKilometrajeEntrada_LostFocus(object sender, RoutedEventArgs e)
    {
      // Checking on focus loss warns right away, before any save is attempted.
      ValidarKilometraje();
    }

    void gridDetalle_FinEdicionCelda(object sender, EventArgs e)
    {
      // The grid sends an object array as sender, holding the edited control at index 0 and the
      // column index at index 1.
      UIElement ctrl = (UIElement)((object[])sender)[0];
      int pos = (int)((object[])sender)[1];

      // When column 8 finishes editing, the selected status name is taken from the combo in column
      // 7.
      if (pos == 8)
      {
        ComboText ctrlEstado = (ComboText)gridDetalle.ObtenerControlColumna(7);

        // A row may have no status object yet, so one is created before its name is set.
        if (((DetalleEntradaVehiculo)gridDetalle.ItemSeleccionado).Estado == null)
        {
          ((DetalleEntradaVehiculo)gridDetalle.ItemSeleccionado).Estado = new EstadoDetalleEntradaVehiculo();
        }
        ((DetalleEntradaVehiculo)gridDetalle.ItemSeleccionado).Estado.Nombre = Tools.ObtenerValorPropiedad("Nombre", ctrlEstado.SelectedItem, false).ToString();
      }
    }

    /// <summary>
    /// Set on the first Loaded, so the handlers below are attached only once even if Loaded fires
    /// again.
    /// </summary>
    private bool _cargo = false;
    /// <summary>
    /// Hooks the page's print, save, new and form-complete events the first time the control loads.
    /// FormComplete's handler is what finally sets up a new record.
    /// </summary>
    void Entradas_Loaded(object sender, RoutedEventArgs e)
    {
      if (!_cargo)
      {
        // The busy indicator stays on until FuncionNuevo gets a folio back, after FormComplete has
        // fired.
        this.busy_entradas.IsBusy = true;
        _cargo = true;

        PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);

        if (this.PaginaBase != null)
        {
          // Changing the branch starts a fresh entry, because folios are requested per company and
          // branch.
          cboSucursales.ElementoSeleccionado += (s, a) => { FuncionNuevo(true); };

          //Eventos
          PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
          PaginaBase.AyudaPagina = "Ayuda02-10-4Ventas-Entrada.htm";
          PaginaBase.ObtenerBarraBotones().btnGrabar_onClick += new EventHandler(Entradas_btnGrabar_onClick);
          PaginaBase.ObtenerBarraBotones().btnNuevo_onClickNormal += Entradas_btnNuevo_onClickNormal;
        }
      }
    }

    private void Entradas_btnGrabar_onClick(object sender, EventArgs e)
    {
      Grabar();
    }

    private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
    {
      Imprimir();
    }

    private void Entradas_btnNuevo_onClickNormal(object sender, EventArgs e)
    {
      // The button bar passes a bool as sender. True starts a blank entry, false keeps the
      // captured data as a new record.
      FuncionNuevo((bool)sender);
    }

    private void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e)
    {
      // Hands the capture control the entity's general information, or a fresh object when there
      // is none. The button bar and ctrlAP are handed over as well.
      txtInformacionGenerica.EntidadInformacionGenerica = ((EntradaVehiculo)LayoutRoot_Fuente.DataContext).InformacionGenerica;
      if (((EntradaVehiculo)LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
      {
        txtInformacionGenerica.EntidadInformacionGenerica = new InformacionGenerica();
      }
      txtInformacionGenerica.Barra = PaginaBase.ObtenerBarraBotones();
      txtInformacionGenerica.Ap = ctrlAP;
    }

    /// <summary>
    /// The accepted general information arrives as sender and replaces the entity's.
    /// </summary>
    private void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
    {
      ((EntradaVehiculo)ctrlAP.Entidad).InformacionGenerica = (InformacionGenerica)sender;
    }

    /// <summary>
    /// Runs when ctrlAP finishes a search. An Id of 0 means a new entity, so defaults are set;
    /// otherwise the loaded entity's times and detail are shown.
    /// </summary>
    void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
    {
      ctrlAP.TotalRegistros();
      // The form is rebound to the entity ctrlAP now holds, so bindings and the helpers below read
      // the same object.
      LayoutRoot_Fuente.DataContext = (EntradaVehiculo)ctrlAP.Entidad;

      if (((EntradaVehiculo)ctrlAP.Entidad).Id == 0)
      {
        cboEmpresas.SelectedId = PaginaPrincipal._datosConexion.idEmpresa;
        // Branches are reloaded for the connection's company. Defaults and selections are applied
        // only in the callback, once the combo has its items.
        cboSucursales.Recargar("entidad.Empresa.Id = " + PaginaPrincipal._datosConexion.idEmpresa, (ss, aa) =>
        {
          txtRecorridos.Text = "0";

          txtFolioSalida.Foco(1);
          txtFecha.Fecha = DateTime.Now;
          txtHora.Hora = DateTime.Now;
          gridDetalle.FuenteDatos = new ListaDetalleEntradaVehiculo();
          txtNumeroRegistros.Text = "0";

          cboSucursales.SelectedId = PaginaPrincipal._datosConexion.idSucursal;
          cboEmpresas.SelectedId = PaginaPrincipal._datosConexion.idEmpresa;
        });
      }
      else
      {
        txtHora.Hora = ((EntradaVehiculo)ctrlAP.Entidad).Fecha;
        txtHoraSalida.Hora = ((EntradaVehiculo)ctrlAP.Entidad).SalidaVehiculo.FechayHora;
        // Existing entries bring their detail list, and the record count comes from it.
        gridDetalle.FuenteDatos = (ListaDetalleEntradaVehiculo)((EntradaVehiculo)ctrlAP.Entidad).Detalle;
        txtNumeroRegistros.Text = ((EntradaVehiculo)ctrlAP.Entidad).Detalle.Count.ToString();
      }

      // These three run for both branches, but the new-record defaults inside the callback may
      // land after them.
      OcultarMostrarSalidaForanea();
      SumarTotalGastosCapturado();
      ValidarKilometraje();
    }

    void ctrlAP_ResultadoEliminar(object sender, EventArgs e)
    {
      // After a delete the grid is cleared and a blank entry with a new folio is prepared.
      gridDetalle.FuenteDatos = new ListaDetalleEntradaVehiculo();
      FuncionNuevo(true);
    }

    private void RequestManager_FormComplete(object sender, EventArgs e)
    {
      // Busy is cleared by FuncionNuevo once the folio request answers.
      this.busy_entradas.IsBusy = true;

      cboEmpresas.SelectedId = PaginaPrincipal._datosConexion.idEmpresa;
      // Reloads branches for the connection's company, restores both selections, then starts a
      // blank entry.
      cboSucursales.Recargar("entidad.Empresa.Id = " + PaginaPrincipal._datosConexion.idEmpresa, (ss, aa) =>
      {
        cboSucursales.SelectedId = PaginaPrincipal._datosConexion.idSucursal;

        cboEmpresas.SelectedId = PaginaPrincipal._datosConexion.idEmpresa;
        FuncionNuevo(true);
      });
    }

    /// <summary>
    /// Saves the form's entity. It stops early when field validation or the mileage check fails.
    /// </summary>
    private void Grabar()
    {
      if (!Tools.ValidarControles(this.busy_entradas)) return;
      if (!ValidarKilometraje()) return;

      EntradaVehiculo entidad = (EntradaVehiculo)LayoutRoot_Fuente.DataContext;
      // The grid's current rows become the entity's detail, and Fecha is stamped with the moment
      // of saving.
      entidad.Detalle = (ListaDetalleEntradaVehiculo)gridDetalle.ObtenerListaDatos();
      ((EntradaVehiculo)LayoutRoot_Fuente.DataContext).Fecha = DateTime.Now;
      string json = JsonManager.ConvertObjectToJSON((EntradaVehiculo)LayoutRoot_Fuente.DataContext);
      // Ampersands and plus signs carry meaning in URL-encoded parameters, so they are sent as the
      // tokens _amp_ and _mas_.
      json = json.Replace("&", "_amp_").Replace("+", "_mas_");

      busy_entradas.IsBusy = true;
      new AjaxRequest()
      {
        Uri = "Ventas/GrabarEntradaVehiculo",
        Params = new Dictionary<string, object>() { { "strJson", json } },
        AjaxResponse = (s, a) =>
        {
          busy_entradas.IsBusy = false;
          ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

          if (result.success)
          {
            ctrlAP.TotalRegistros();
            ctrlAP.OcultarNuevo();
            PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
            // Setting ValorAnterior to "0" makes the folio lookup below actually run, even though
            // the folio text has not changed. Reloading gives the saved entity its Id, which
            // Imprimir requires.
            txtFolio.ValorAnterior = "0";
            BuscarEntradaVehiculoPorFolio((ss, aa) =>
            {
              Imprimir();
            });
          }
          else
          {
            // On failure the server's message is shown and the form keeps its data.
            CajaAlerta.Mostrar(result.message);
          }
        }
      }.Request();
    }

    /// <summary>
    /// Checks that the entry mileage is not below the exit mileage, and shows the distance driven.
    /// With no exit the exit mileage counts as 0. Example: exit 1200.5 and entry 1350 give 149.50
    /// in txtRecorridos; entry 1100 raises the alert and returns false.
    /// </summary>
    private bool ValidarKilometraje()
    {
      decimal kilSalida = new decimal(0);
      decimal kilEntrada = (decimal)((EntradaVehiculo)LayoutRoot_Fuente.DataContext).Kilometraje;

      if (((EntradaVehiculo)LayoutRoot_Fuente.DataContext).SalidaVehiculo != null)
      {
        kilSalida = (decimal)((EntradaVehiculo)LayoutRoot_Fuente.DataContext).SalidaVehiculo.Kilometraje;
      }

      if (kilSalida > kilEntrada)
      {
        CajaAlerta.Mostrar("El kilometraje de entrada es incorrecto, verifique", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (s, a) => {
          // After the alert is accepted, focus goes back to the entry mileage so it can be
          // corrected.
          txtKilometrajeEntrada.Foco();
        });
        return false;
      }
      else
      {
        decimal recorridos = (kilEntrada - kilSalida);
        txtRecorridos.Text = recorridos.ToString("#,##0.00");
        return true;
      }
    }

    private void Imprimir()
    {
      // Only a saved entry, with Id greater than 0, can be printed.
      if (((EntradaVehiculo)LayoutRoot_Fuente.DataContext).Id > 0)
      {
        busy_entradas.IsBusy = true;
        new AjaxRequest()
        {
          Uri = "Ventas/GuardarParametrosEntradaVehiculo",
          Params = new Dictionary<string, object>() { { "idEntrada", ((EntradaVehiculo)LayoutRoot_Fuente.DataContext).Id } },
          AjaxResponse = (x, y) =>
          {
            // The viewer opens only after the server has answered the request carrying the entry
            // id.
            Tools.AbrirVisualizadorReporte();
            busy_entradas.IsBusy = false;
          }
        }.Request();
      }
      else
      {
        CajaAlerta.Mostrar("Primero debe grabar la Entrada.");
      }
    }

    /// <summary>
    /// Asks the server for the next entry folio of the selected company and branch. The raw
    /// response text is passed to the callback as sender.
    /// </summary>
    private void ObtenerFolioEntrada(EventHandler callback)
    {
      new AjaxRequest()
      {
        Uri = "Ventas/ObtenerFolioEntrada",
        Params = new Dictionary<string, object>()
        {
          {"idEmpresa", cboEmpresas.SelectedId},
          {"idSucursal", cboSucursales.SelectedId},
        },
        AjaxResponse = (s, a) => { callback.Invoke(a.Result, new EventArgs()); }
      }.Request();
    }

    /// <summary>
    /// Prepares a new record numbered with a freshly fetched folio. When esNuevo is true the entity
    /// is replaced by an empty one; otherwise the captured data is kept, with Id set to 0 and the
    /// detail cleared.
    /// </summary>
    private void FuncionNuevo(bool esNuevo)
    {
      ctrlAP.TotalRegistros();
      busy_entradas.IsBusy = true;
      ctrlAP.MostrarNuevo();
      // The page is flagged as a new record at once, before the folio arrives.
      PaginaBase.EsNuevoRegistro = true;

      ObtenerFolioEntrada((s, a) =>
      {
        busy_entradas.IsBusy = false;

        if (esNuevo)
        {
          // Combo ids of 0 or less fall back to the connection's company and branch.
          ctrlAP.Entidad = new EntradaVehiculo()
          {
            Empresa = new EmpresaDTO() { Id = cboEmpresas.SelectedId > 0 ? cboEmpresas.SelectedId : PaginaPrincipal._datosConexion.idEmpresa },
            Sucursal = new SucursalDTO() { Id = cboSucursales.SelectedId > 0 ? cboSucursales.SelectedId : PaginaPrincipal._datosConexion.idSucursal }
          };
          LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
          gridDetalle.FuenteDatos = new ListaDetalleEntradaVehiculo();

          txtFolio.Text = s.ToString();
          txtFecha.Fecha = DateTime.Now;
          txtHora.Hora = DateTime.Now;
          // ValorAnterior equal to the folio stops BuscarEntradaVehiculoPorFolio from searching
          // for this folio when the user leaves the field.
          txtFolio.ValorAnterior = s.ToString();

          txtFolioSalida.Foco(1);
        }
        else
        {
          ((EntradaVehiculo)ctrlAP.Entidad).Empresa = new EmpresaDTO() { Id = cboEmpresas.SelectedId > 0 ? cboEmpresas.SelectedId : PaginaPrincipal._datosConexion.idEmpresa };
          ((EntradaVehiculo)ctrlAP.Entidad).Sucursal = new SucursalDTO() { Id = cboSucursales.SelectedId > 0 ? cboSucursales.SelectedId : PaginaPrincipal._datosConexion.idSucursal };
          ((EntradaVehiculo)LayoutRoot_Fuente.DataContext).Id = 0;
          gridDetalle.FuenteDatos = new ListaDetalleEntradaVehiculo();
          txtNumeroRegistros.Text = "0";

          txtFolio.Text = s.ToString();
        }

        // Both branches refresh the out-of-town block, totals and mileage for the entity now in
        // place.
        OcultarMostrarSalidaForanea();
        SumarTotalGastosCapturado();
        ValidarKilometraje();
      });
    }

    /// <summary>
    /// Loads an entry by folio for the selected company and branch. Nothing is sent when the folio
    /// is empty or unchanged: for example, with "125" typed and ValorAnterior "125" no request is
    /// made.
    /// </summary>
    private void BuscarEntradaVehiculoPorFolio(EventHandler cb = null)
    {
      if (!(string.IsNullOrEmpty(txtFolio.Text) || txtFolio.Text == txtFolio.ValorAnterior.ToString()))
      {
        busy_entradas.IsBusy = true;

        new AjaxRequest()
        {
          Uri = "Ventas/BuscarEntradaVehiculoPorFolio",
          Params = new Dictionary<string, object>()
          {
            {"folio", txtFolio.Text},
            {"idEmpresa", cboEmpresas.SelectedId},
            {"idSucursal", cboSucursales.SelectedId},
          },
          AjaxResponse = (s, a) =>
          {
            busy_entradas.IsBusy = false;
            // An empty response means no entry has that folio. A new entry is started under the
            // typed folio, using the connection's company and branch.
            if (string.IsNullOrEmpty(a.Result))
            {            
              // The folio is saved first because rebinding the form to a new entity can change the
              // text box.
              string folio = txtFolio.Text;
              txtRecorridos.Text = "0";
              ctrlAP.MostrarNuevo();
              ctrlAP.Entidad = new EntradaVehiculo()
              {
                Empresa = new EmpresaDTO() { Id = PaginaPrincipal._datosConexion.idEmpresa },
                Sucursal = new SucursalDTO() { Id = PaginaPrincipal._datosConexion.idSucursal }
              };
              LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
              gridDetalle.FuenteDatos = new ListaDetalleEntradaVehiculo();

              txtFolio.Text = folio;
              txtFecha.Fecha = DateTime.Now;
              txtHora.Hora = DateTime.Now;
              txtFolio.ValorAnterior = folio;
              txtFolioSalida.Foco(1);
            }
            else
            {
              // The distance is recomputed from the loaded entry and its exit, the same way
              // ValidarKilometraje does it.
              EntradaVehiculo entidad = (EntradaVehiculo)JsonManager.ConvertJsonToObject(typeof(EntradaVehiculo), a.Result);
              txtRecorridos.Text = (entidad.Kilometraje - entidad.SalidaVehiculo.Kilometraje).ToString("#,##0.00");
              ctrlAP.Entidad = entidad;
              // IdAnterior records the loaded id for ctrlAP.
              ctrlAP.IdAnterior = entidad.Id;

              txtHoraSalida.Hora = entidad.SalidaVehiculo.FechayHora;
              gridDetalle.FuenteDatos = (ListaDetalleEntradaVehiculo)entidad.Detalle;
              txtNumeroRegistros.Text = entidad.Detalle.Count.ToString();

              LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
              txtFolio.Foco();

              // The callback runs only when an entry was found. Grabar uses it to print after
              // saving.
              if (cb != null)
              {
                cb.Invoke(null, new EventArgs());
              }
            }
          }
        }.Request();
      }
    }

    /// <summary>
    /// Fetches an exit by folio and attaches it to the current entry. Every exit detail row becomes
    /// an entry row. The same empty-or-unchanged guard as the entry lookup applies.
    /// </summary>
    private void BuscarSalidaVehiculoPorFolioParaEntrada(EventHandler cb = null)
    {
      if (!(string.IsNullOrEmpty(txtFolioSalida.Text) || txtFolioSalida.Text == txtFolioSalida.ValorAnterior.ToString()))
      {
        busy_entradas.IsBusy = true;

        new AjaxRequest()
        {
          Uri = "Ventas/BuscarSalidaVehiculoPorFolioParaEntrada",
          Params = new Dictionary<string, object>()
          {
            {"folio", txtFolioSalida.Text},
            {"idEmpresa", cboEmpresas.SelectedId},
            {"idSucursal", cboSucursales.SelectedId},
          },
          AjaxResponse = (s, a) =>
          {
            busy_entradas.IsBusy = false;
            ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

            if (result.success)
            {
              // On success the message holds the exit as Base64-encoded JSON, which is decoded
              // before deserializing.
              SalidaVehiculo entidad = (SalidaVehiculo)JsonManager.ConvertJsonToObject(typeof(SalidaVehiculo), EncryptionHelper.Base64Decode(result.message));

              txtHoraSalida.Hora = entidad.FechayHora;
              ((EntradaVehiculo)LayoutRoot_Fuente.DataContext).SalidaVehiculo = new SalidaVehiculoDTO()
              {
                Id = entidad.Id,
                Ayudante = entidad.Ayudante,
                TercerAyudante = entidad.TercerAyudante,
                SegundoAyudante = entidad.SegundoAyudante,
                Chofer = entidad.Chofer,
                Estado = entidad.Estado,
                FechayHora = entidad.FechayHora,
                Folio = entidad.Folio,
                Kilometraje = entidad.Kilometraje,
                Vehiculo = entidad.Vehiculo,
                SalidaForanea = entidad.SalidaForanea,
                IdDestinoForaneoDetalle = entidad.IdDestinoForaneoDetalle,
                PresupuestoImporte = entidad.PresupuestoImporte,
                Combustible = entidad.Combustible
              };

              // Every exit row starts with status Id 1, "Entregado"; the status column can then
              // change it row by row.
              ListaDetalleEntradaVehiculo fuente = new ListaDetalleEntradaVehiculo();
              foreach (DetalleSalidaVehiculo item in entidad.Detalle)
              {
                fuente.Add(new DetalleEntradaVehiculo()
                {
                  VentaDetalle = item.VentaDetalle,
                  Estado = new EstadoDetalleEntradaVehiculo() { Id = 1, Nombre = "Entregado" }
                });
              }
              gridDetalle.FuenteDatos = fuente;
              txtNumeroRegistros.Text = fuente.Count.ToString();

              // Focus goes to the entry mileage, the next thing to capture once the exit is known.
              txtKilometrajeEntrada.Foco();
              OcultarMostrarSalidaForanea();
            }
            else
            {
              // On failure the grid is emptied and the entity gets an empty exit. The mileage
              // check then treats the exit as having no mileage set.
              gridDetalle.FuenteDatos = new ListaDetalleEntradaVehiculo();
              CajaAlerta.Mostrar(result.message, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
              {
                txtFolioSalida.Foco();
              });
              ((EntradaVehiculo)LayoutRoot_Fuente.DataContext).SalidaVehiculo = new SalidaVehiculoDTO();
            }

            // The callback runs whether or not the exit was found.
            if (cb != null)
            {
              cb.Invoke(null, new EventArgs());
            }
          }
        }.Request();
      }
    }

    /// <summary>
    /// Sets up ctrlAP. This covers its busy indicator, entity and list types, focus control, key
    /// property Folio with company and branch as sub-keys, and the handlers for search, delete and
    /// generic search results.
    /// </summary>
    private void InicializarAP()
    {
      ctrlAP.Busy = busy_entradas;
      ctrlAP.TipoEntidad = typeof(EntradaVehiculo);
      ctrlAP.TipoEntidadLista = typeof(ListaEntradaVehiculo);
      ctrlAP.ControlFoco = "txtFolioSalida";
      ctrlAP.ControlClave = "";
      ctrlAP.SubClaves = "cboEmpresas,false|cboSucursales,true";
      ctrlAP.PropiedadClave = "Folio";

      //Busqueda genérica
      ctrlAP.ResultadoObtenerBusquedaGenerica += (s, a) =>
      {
        // The generic search opens with ctrlAP as its source and a screen title.
        Servicios.ServiciosBusquedaGenerica.MostrarBusquedaGenerica((Controls.AdministradorPersistencia)s, "Entradas de Vehículos");
      };

      // Once the key is resolved, focus moves to the vehicle combo.
      ctrlAP.ResultadoClaveSiguiente += (s, a) => { cboVehiculo.Foco(); };
      ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);
      ctrlAP.ResultadoEliminar += new EventHandler(ctrlAP_ResultadoEliminar);
      ctrlAP.ControlValidarDuplicado = "";
    }

    /// <summary>
    /// Totals the expense amounts and shows the budget minus that total. Example: amounts 100 and
    /// 250.5 give 350.50; against a budget of 500 the difference shows 149.50. It reads
    /// SalidaVehiculo's budget, so it expects an exit to be set whenever expenses exist.
    /// </summary>
    private void SumarTotalGastosCapturado()
    {
      if (((EntradaVehiculo)ctrlAP.Entidad).Gastos != null)
      {
        ListaEntradaVehiculoGasto gastos = ((EntradaVehiculo)ctrlAP.Entidad).Gastos;
        decimal total = new decimal(0);

        foreach (EntradaVehiculoGasto item in gastos)
        {
          total += item.Importe;
        }

        txtTotalGastos.Text = total.ToString("#,##0.00");
        txtDifencia.Text = (((EntradaVehiculo)ctrlAP.Entidad).SalidaVehiculo.PresupuestoImporte - total).ToString("#,##0.00");

        CalcularCombustibleRendimiento();
      }
      else
      {
        // With no expense list both fields are blanked rather than shown as zero.
        txtTotalGastos.Text = "";
        txtDifencia.Text = "";
      }

      // The load count is refreshed in both branches.
      SumarTotalCargasCapturado();
    }

    private void SumarTotalCargasCapturado()
    {
      if (((EntradaVehiculo)ctrlAP.Entidad).Cargas != null)
      {
        ListaEntradaVehiculoCargaAdicional cargas = ((EntradaVehiculo)ctrlAP.Entidad).Cargas;

        // The number of additional loads is shown, not a sum of their values.
        txtTotalCargasAdicionales.Text = cargas.Count.ToString("#,##0");
      }
      else
      {
        txtTotalCargasAdicionales.Text = "";
      }
    }

    /// <summary>
    /// Shows the expense, fuel and additional-load controls only when the exit is out-of-town, and
    /// hides them when there is no exit.
    /// </summary>
    private void OcultarMostrarSalidaForanea()
    {
      Visibility visibilidad = Visibility.Collapsed;
      if (((EntradaVehiculo)ctrlAP.Entidad).SalidaVehiculo != null)
      {
        visibilidad = ((EntradaVehiculo)ctrlAP.Entidad).SalidaVehiculo.SalidaForanea ? Visibility.Visible : Visibility.Collapsed;
      }

      List<UIElement> ctrls = new List<UIElement>()
      {
        fieldGastos, lnkCapturaGastos, txtTotalGastos, txtPresupuesto, txtDifencia, txtDestino, 
        fieldCombustible, txtCombustibleSalida, txtCombustibleEntrada, txtCombustibleRuta, txtCombustibleUsados, txtRendimiento,
        fieldCargasAdicionales, lnkCargasAdicionales, txtTotalCargasAdicionales
      };

      foreach (UIElement item in ctrls)
      {
        item.Visibility = visibilidad;
      }

      // The date can be edited only for out-of-town exits.
      txtFecha.EsSoloLectura = visibilidad == System.Windows.Visibility.Visible ? false : true;
    }

    /// <summary>
    /// The fuel-used and yield figures come from the entity's ready-made display properties; this
    /// method only copies them into the text boxes.
    /// </summary>
    private void CalcularCombustibleRendimiento()
    {
      txtCombustibleUsados.Text = ((EntradaVehiculo)LayoutRoot_Fuente.DataContext).CombustibleUsuadoRender;
      txtRendimiento.Text = ((EntradaVehiculo)LayoutRoot_Fuente.DataContext).RendimientoRender;
    }
  }
}
