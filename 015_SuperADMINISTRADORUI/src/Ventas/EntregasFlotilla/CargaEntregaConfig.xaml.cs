/*
 * Edits a load-and-delivery configuration object passed in by the caller. On load, once the
 * popup's request manager reports the form complete, the combo boxes are reloaded with filters
 * built from the configuration's company and branch ids, and the saved values are copied into the
 * controls. Saving copies the controls back into the object, posts it as Base64-encoded JSON, and
 * replaces the field with the object the server returns. It then starts the logo upload, whose
 * completion handler records the logo for that configuration, closes the popup and raises
 * GuardoConfiguracion.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using System.Windows.Browser;

namespace SuperADMINISTRADOR.UI.Ventas.EntregasFlotilla {
  public partial class CargaEntregaConfig : VelleLio.Silverlight.Controls.Popup {
    /// <summary>
    /// Shared by every handler below; it starts as the caller's object and is replaced by the
    /// server's copy after a save.
    /// </summary>
    ConfiguracionCargaEntrega _configuracion = null;

    public CargaEntregaConfig(ConfiguracionCargaEntrega configuracion) {
      InitializeComponent();
      _configuracion = configuracion;
      Loaded += new RoutedEventHandler(CargaEntregaConfig_Loaded);

      // EVENTOS DE LOS BOTONES
      btnGuardar.Boton_Click += new EventHandler(btnGuardar_Boton_Click);
      // Cancel closes without copying the controls back, but a logo picked earlier has already
      // been written to Logotipo.
      btnCancelar.Boton_Click += (s, a) => { Close(); };

      fuImagen.TerminoSubirArchivos += (s, a) => {
        // Params is built when the upload finishes, after the save response has replaced
        // _configuracion, so the id sent is the one returned by the server.
        AjaxRequest _request = new AjaxRequest {
          Uri = "Ventas/GrabarLogotipoOrdenCarga",
          Params = new Dictionary<string, object> {{"id",_configuracion.Id}},
          AjaxResponse = (ss, aa) => {
            var r = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);
            // The popup closes and the event fires whatever the server result contains.
            Close();
            if (terminoAccion != null) {
              terminoAccion(null, new EventArgs());
            }
          }
        };
        _request.Request(null, null);
      };

      fuImagen.TerminoSeleccionarArchivo += (s, a) => {
        if (fuImagen.TieneArchivoSeleccionado) {
          // Set as soon as a file is picked, so the file name is part of the JSON sent on the next
          // save.
          _configuracion.Logotipo = fuImagen.ObtenerNombreArchivo();
          txtKey.Text = _configuracion.Logotipo;
        }
      };

      lnkVerImagen.Hipervinculo_onClick += (s, a) => {
        if (!string.IsNullOrEmpty(_configuracion.LogotipoRuta)) {
          // The relative LogotipoRuta is appended to the server root and opened in a new browser
          // window; nothing happens when it is null or empty.
          HtmlPage.Window.Navigate(new Uri(Tools.ServerUri()+_configuracion.LogotipoRuta), "_blank");
        }
      };
    }

    void CargaEntregaConfig_Loaded(object sender, RoutedEventArgs e) {
      // The fields are filled only after this event fires, because the combo reloads depend on it.
      PopupBase.RequestManager.FormComplete += (s, a) => {
        // Each filter restricts by the configuration's company and branch; the series for returns
        // accepts comprobante type keys 21, 30 and 31, while the remission filter accepts only 21.
        string _filtroSerieRegresar = string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1} and entidad.TipoComprobante.Tipo.Clave in(21,30,31)", _configuracion.IdEmpresa, _configuracion.IdSucursal);
        string _filtroSerieRemision = string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1} and entidad.TipoComprobante.Tipo.Clave=21", _configuracion.IdEmpresa, _configuracion.IdSucursal);
        string _filtroSerieRegresarMaterial = string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1} and entidad.TipoComprobante.Tipo.Clave=92", _configuracion.IdEmpresa, _configuracion.IdSucursal);

        string _filtroVehiculo = string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1} ", _configuracion.IdEmpresa, _configuracion.IdSucursal);

        cboVehiculoCliente.Recargar(_filtroVehiculo, null, null, "0");

        // The material-supply series uses the same filter as the remission series.
        cboSerieSurteMaterial.Recargar(_filtroSerieRemision, null, null, "0");

        // These three reloads are nested so that each starts in the previous one's callback, and
        // the saved selections below are applied only after the third list has loaded.
        cboSerieRemision.Recargar(_filtroSerieRemision, (ss, aa) => {
          cboSerieRegresaMaterial.Recargar(_filtroSerieRegresarMaterial, (sss, aaa) => {
            cboSerieRegresar.Recargar(_filtroSerieRegresar, (_s, _a) => {
              // A null reference leaves that combo at its default selection.
              if (_configuracion.UnidadMedida != null) {
                cboUnidadesMedida.SelectedId = _configuracion.UnidadMedida.Id;
              }
              if (_configuracion.Serie != null) {
                cboSerieRemision.SelectedId = _configuracion.Serie.Id;
              }

              if (_configuracion.VehiculoCliente != null) {
                cboVehiculoCliente.SelectedId = _configuracion.VehiculoCliente.Id;
              }

              if (_configuracion.SerieRegresaMaterial != null) {
                cboSerieRegresaMaterial.SelectedId = _configuracion.SerieRegresaMaterial.Id;
              }

              if (_configuracion.SerieRegresa != null) {
                cboSerieRegresar.SelectedId = _configuracion.SerieRegresa.Id;
              }

              if (_configuracion.SerieSurteMaterial != null) {
                cboSerieSurteMaterial.SelectedId = _configuracion.SerieSurteMaterial.Id;
              }

              txtTiposComprobantes.Text = _configuracion.TiposComprobantes;
              txtCategoriasExcluir.Text = _configuracion.CategoriasExcluir;
              chkNoOrden.IsChecked = _configuracion.NoGenerarOrdenDeCarga;
              chkNoMostrarPantallaImpresionComp.IsChecked = _configuracion.NoMostrarPantallaComprobantesImprimir;
              chkNoSalidaVenta.IsChecked = _configuracion.NoGenerarSalidasPorVenta;
              chkPdf.IsChecked = _configuracion.ImprimirEnPdf;
              chkMotivoObligatorio.IsChecked = _configuracion.MotivoObligatorio;
              chkNoRecargarAutomatico.IsChecked = _configuracion.NoRecargarAutomatico;
              txtMinParaRecargar.Text =_configuracion.MinutosParaRecargar.ToString();
              txtKey.Text = _configuracion.Logotipo;
              chkRecalcular.IsChecked = _configuracion.RecalcularAlCargar;
              chkMostrarChoferAyudOdo.IsChecked = _configuracion.MostrarChoferAyudanteOdometro;
              chkMarcarImpresa.IsChecked = _configuracion.MarcarImpresa;
              chkManejaEntradaSalidaVehiculos.IsChecked = _configuracion.ManejaSalidaEntradaVehiculos;
              chkVehiculoEntradaPendiente.IsChecked = _configuracion.VehiculoConEntradaPendiente;
              chkNoAfectarNC.IsChecked = _configuracion.NoAfectaNCSaldoFactura;
            }, null, "0");
          }, null, "0");
        }, null, "0");

      };
    }

    /// <summary>
    /// Private backing event for GuardoConfiguracion; it is raised only from the upload completion
    /// handler.
    /// </summary>
    event EventHandler terminoAccion;
    public event EventHandler GuardoConfiguracion {
      add {
        terminoAccion += value;
      }

      remove {
        terminoAccion -= value;
      }
    }

    /// <summary>
    /// Each combo with SelectedId above zero becomes an object carrying only that Id; for example,
    /// a remission series selection of 5 gives Serie = { Id = 5 }, while 0 sets Serie to null.
    /// </summary>
    void btnGuardar_Boton_Click(object sender, EventArgs e) {
      // UNIDAD DE MEDIDA
      if (cboUnidadesMedida.SelectedId > 0) {
        _configuracion.UnidadMedida = new UnidadMedida { Id = cboUnidadesMedida.SelectedId };
      } else {
        _configuracion.UnidadMedida = null;
      }

      // SERIE PARA REMISIÓN
      if (cboSerieRemision.SelectedId > 0) {
        _configuracion.Serie = new SerieFolioDocumento { Id = cboSerieRemision.SelectedId };
      } else {
        _configuracion.Serie = null;
      }

      // SERIE REGRESA MATERIAL
      if (cboSerieRegresaMaterial.SelectedId > 0) {
        _configuracion.SerieRegresaMaterial = new SerieFolioDocumento { Id = cboSerieRegresaMaterial.SelectedId };
      } else {
        _configuracion.SerieRegresaMaterial = null;
      }

      // SERIE SURTE MATERIAL
      if (cboSerieSurteMaterial.SelectedId > 0) {
        _configuracion.SerieSurteMaterial = new SerieFolioDocumento { Id = cboSerieSurteMaterial.SelectedId };
      } else {
        _configuracion.SerieSurteMaterial = null;
      }

      // VEHÍCULO DEL CLIENTE
      if (cboVehiculoCliente.SelectedId > 0) {
        _configuracion.VehiculoCliente = new Vehiculo { Id = cboVehiculoCliente.SelectedId };
      } else {
        _configuracion.VehiculoCliente = null;
      }

      // The series for returns follows the same rule: 0 or less clears the reference.
      if (cboSerieRegresar.SelectedId > 0) {
        _configuracion.SerieRegresa = new SerieFolioDocumento { Id = cboSerieRegresar.SelectedId };
      } else {
        _configuracion.SerieRegresa = null;
      }


      _configuracion.TiposComprobantes = txtTiposComprobantes.Text;
      _configuracion.CategoriasExcluir = txtCategoriasExcluir.Text;
      _configuracion.ImprimirEnPdf = chkPdf.IsChecked;
      _configuracion.NoGenerarOrdenDeCarga = chkNoOrden.IsChecked;
      _configuracion.NoGenerarSalidasPorVenta = chkNoSalidaVenta.IsChecked;
      _configuracion.RecalcularAlCargar = chkRecalcular.IsChecked;
      _configuracion.MostrarChoferAyudanteOdometro = chkMostrarChoferAyudOdo.IsChecked;
      _configuracion.NoMostrarPantallaComprobantesImprimir = chkNoMostrarPantallaImpresionComp.IsChecked;
      _configuracion.MarcarImpresa = chkMarcarImpresa.IsChecked;
      _configuracion.NoRecargarAutomatico = chkNoRecargarAutomatico.IsChecked;
      _configuracion.ManejaSalidaEntradaVehiculos = chkManejaEntradaSalidaVehiculos.IsChecked;
      _configuracion.VehiculoConEntradaPendiente = chkVehiculoEntradaPendiente.IsChecked;
      _configuracion.NoAfectaNCSaldoFactura = chkNoAfectarNC.IsChecked;
      _configuracion.MotivoObligatorio = chkMotivoObligatorio.IsChecked;
      _configuracion.MandarCorreoCliente = chkMandarCorreoCliente.IsChecked;
      _configuracion.CuerpoCorreoCliente = txtCuerpoCorreoCliente.Text;
      int _minutos;
      // An empty or non-integer entry such as "abc" or "10.5" keeps the previous
      // MinutosParaRecargar value, while "15" stores 15.
      if (!string.IsNullOrEmpty(txtMinParaRecargar.Text) && int.TryParse(txtMinParaRecargar.Text, out _minutos)) {
        _configuracion.MinutosParaRecargar = _minutos;
      }

      // The whole object, including the logo file name, is serialized and then Base64-encoded into
      // the strObj parameter.
      var _strObj = JsonManager.ConvertObjectToJSON(_configuracion);

      AjaxRequest _ajaxGuardar = new AjaxRequest {
        Uri = "Ventas/GuardarActualizarConfiguracionCargaEntrega",
        Params = new Dictionary<string, object> {{"strObj", Security.Base64Encode(_strObj)}},
        AjaxResponse = (ss, aa) => {
          // Replacing the field here means the Configuracion property no longer returns the
          // caller's original instance.
          _configuracion = (ConfiguracionCargaEntrega)JsonManager.ConvertJsonToObject(typeof(ConfiguracionCargaEntrega), aa.Result);

          // The popup stays open until this upload completes, because closing happens in the
          // TerminoSubirArchivos handler.
          fuImagen.SubirArchivos();
      }
      };
      _ajaxGuardar.Request(null, null);

    }


    /// <summary>
    /// Reads or replaces the same field that the load and save handlers use, so setting it affects
    /// later loads and saves.
    /// </summary>
    public ConfiguracionCargaEntrega Configuracion {
      get { return _configuracion; }
      set { _configuracion = value; }
    }

    void Popup_Closed(object sender, EventArgs e) {
    }

  }
}
