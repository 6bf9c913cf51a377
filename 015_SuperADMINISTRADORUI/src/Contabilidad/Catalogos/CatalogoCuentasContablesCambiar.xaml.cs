/*
 * Drives a multi-step page for replacing a company's chart of accounts. Hyperlinks on the first
 * step load a suggested catalog, the current catalog or an imported CSV, and each path ends by
 * moving the pnlPasos tab control forward. Tab changes reload either the accounts tree or the
 * relate grid. The relate grid is split into 150-row pages held in _listaListaRelacionar, and the
 * current page must be saved back from the grid before any page move. Long server jobs (import and
 * catalog change) first start a socket listener that feeds a progress bar, then post an
 * AjaxRequest. When the hosting form finishes loading, the page preselects the session's company
 * and asks the server about a recent catalog change, offering to roll it back, start anew or
 * leave.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Windows.Input;
using System.Linq;
using SuperADMINISTRADOR.UI.Servicios;
 
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Sockets;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Utilerias;
using System.IO;
using System.Net;
using System.Windows.Browser;
using SuperADMINISTRADOR.UI.Core;
 
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Catalagos.BusquedaGenerica;
 
namespace SuperADMINISTRADOR.UI.Contabilidad.Catalogos
{
 public partial class CatalogoCuentasContablesCambiar : PaginaBase
 {
   private int _itemsToload = 10;
   /// <summary>
   /// Page size for the relate grid; lists of up to this many rows are shown whole, and longer ones
   /// are split into pages of this size.
   /// </summary>
   private Int32 _totalPorPagina =150;
 
   /// <summary>
   /// Grid row index captured when an edit starts; it is -1 until the first edit, and
   /// FinEdicionRenglon only restarts editing when it is 0 or more.
   /// </summary>
   Int32 indiceSel = -1;
   /// <summary>
   /// Guards the Loaded handler so its setup runs once even if Loaded is raised again.
   /// </summary>
   bool _loaded;
   //Listas
   private ListaCuentaContableCombo _listaRelacionar;
   /// <summary>
   /// Pages of _listaRelacionar, filled only when it has more than _totalPorPagina rows; each pager
   /// handler returns early while this list is empty.
   /// </summary>
   private List<ListaCuentaContableCombo> _listaListaRelacionar;
 
   /// <summary>
   /// Set by gridCuentas_InicioEdicion when it refuses to edit a parent row, so the following
   /// FinEdicionRenglon restarts editing instead of saving; that handler clears it again.
   /// </summary>
   bool _canceloEdicion;
   /// <summary>
   /// Becomes true once the F2 key handler is attached to the column 2 editor, so the handler is
   /// attached only once.
   /// </summary>
   bool _primeraEdicion;
   #region Constructor
   /// <summary>
   /// Wires the hyperlinks, the change button and the four pager buttons; grid settings are applied
   /// later by the Loaded handler.
   /// </summary>
   public CatalogoCuentasContablesCambiar(Home.Principal principal)
   {
    InitializeComponent();
    //Para el caso cuando tenemos un control de seleccion
    _loaded = false;
    _principal = principal;
    _listaRelacionar = new ListaCuentaContableCombo();
    _listaListaRelacionar = new List<ListaCuentaContableCombo>();
    this.Loaded += new RoutedEventHandler(CatalogoCuentasContablesCambiar_Loaded);
    // The suggested catalog opens the configuration view for 9999 and advances to step 1 only
    // after that view reports the catalog was loaded.
    lblCatalogoSugerido.Hipervinculo_onClick += (s, a) =>
    {
     var vista = new CatalogoCuentasContablesConfiguracion(9999);
     vista.TerminoCargarCatalogo += (ss, aa) =>
     {
      pnlPasos.SelectedIndex = 1;
     };
     vista.Show();
    };
    // Loading the current catalog needs a selected company; the request carries its id, and step 1
    // is shown on the response without reading the result.
    lblCatalogoActual.Hipervinculo_onClick += (s, a) =>
    {
     if (cboEmpresas.SelectedId == 0)
     {
      CajaAlerta.Mostrar("Debe seleccionar una Empresas.", enumTipoAlerta.Warning, enumTipoSecuenciaBotones.Ninguno, (ss, aa) => cboEmpresas.Foco(100));
      return;
     }
     busy_cambiar_cuentas_contables.IsBusy = true;
     AjaxRequest _ajax = new AjaxRequest();
     _ajax.Uri = "Contabilidad/CargarCatalogoActual";
     _ajax.Params = new Dictionary<string, object>() { { "idEmpresa", cboEmpresas.SelectedId } };
     _ajax.AjaxResponse += (sss, aaa) =>
     {
      busy_cambiar_cuentas_contables.IsBusy = false;
      pnlPasos.SelectedIndex = 1;
     };
     _ajax.Request(null);
    };
    lblImportarCatalogo.Hipervinculo_onClick += lblImportarCatalogo_Hipervinculo_onClick;
    // Both structure links are visible only with the configuration permission; this one edits the
    // structure for 9999 without a selected company, while the next one uses the selected company.
    lblPantallaEstructuraLineasNUEVO.Visibility = Principal.PermisosUsuario.VerConfiguracion ? Visibility.Visible : Visibility.Collapsed;
    lblPantallaEstructuraLineasNUEVO.Hipervinculo_onClick += (s, a) =>
    {
     var popup = new SuperADMINISTRADOR.UI.Catalagos.PopupEstructuraNivel(enumTipoNivel.CuentaContable, 0, 9999, 0);
     popup.CerrarEstructuraCodigos += (ss, aa) => ctrlCatalogo.Foco();
     popup.Show();
    };
    lblPantallaEstructuraLineas.Visibility = Principal.PermisosUsuario.VerConfiguracion ? Visibility.Visible : Visibility.Collapsed;
    lblPantallaEstructuraLineas.Hipervinculo_onClick += (s, a) =>
    {
     if (cboEmpresas.SelectedId == 0)
     {
      CajaAlerta.Mostrar("Debe seleccionar una Empresas.", enumTipoAlerta.Warning, enumTipoSecuenciaBotones.Ninguno, (ss, aa) => cboEmpresas.Foco(100));
      return;
     }
     var popup = new SuperADMINISTRADOR.UI.Catalagos.PopupEstructuraNivel(enumTipoNivel.CuentaContable, 0, cboEmpresas.SelectedId, 0);
     popup.CerrarEstructuraCodigos += (ss, aa) => cboEmpresas.Foco(0);
     popup.Show();
    };
    // The catalog change is started on mouse release, through MetodoVerificarCatalogo.
    btnCambiarCatalogo.MouseLeftButtonDown += (s, a) => a.Handled = true;
    btnCambiarCatalogo.MouseLeftButtonUp += (s, a) =>
    {
     //Guardamos la informacion
     MetodoVerificarCatalogo();
    };

    lblLayoutImportarCatalogo.Hipervinculo_onClick += (s, a) =>
    {
     // Opens the import layout archive in a new browser window through JavaScript.
     HtmlPage.Window.Eval("window.open(\"Documentos/Layout-CuentasContablesCatalogoNuevo.zip\")");
    };

    // Each pager handler first stores the grid's edits into the current page slot through
    // GuardarCambiosListaRelacionar. It then shifts Inicio and Limite by the page size and shows
    // the page at index PaginaActual - 1, passing the full row count.
    ctrlPaginador.btnPrimero_Click += (s, a) =>
    {
     if (_listaListaRelacionar == null || _listaListaRelacionar.Count == 0)
      return;
     GuardarCambiosListaRelacionar();
     ctrlPaginador.Inicio = 0;
     ctrlPaginador.Limite = _totalPorPagina;
     ctrlPaginador.PaginaActual = 1;
     ctrlPaginador.AsignarRegistros(_listaListaRelacionar[0], _listaRelacionar.Count);
    };
    ctrlPaginador.btnAnterior_Click += (s, a) =>
    {
     if (_listaListaRelacionar == null || _listaListaRelacionar.Count == 0)
      return;
     if (ctrlPaginador.PaginaActual <= 1)
      return;
     GuardarCambiosListaRelacionar();
     ctrlPaginador.Inicio -= ctrlPaginador.NumeroRegistrosPorPagina;
     ctrlPaginador.Limite -= ctrlPaginador.NumeroRegistrosPorPagina;
     ctrlPaginador.PaginaActual -= 1;
     ctrlPaginador.AsignarRegistros(_listaListaRelacionar[ctrlPaginador.PaginaActual - 1], _listaRelacionar.Count);
    };
    ctrlPaginador.btnSiguiente_Click += (s, a) =>
    {
     if (_listaListaRelacionar == null || _listaListaRelacionar.Count == 0)
      return;
     GuardarCambiosListaRelacionar();
     // The current page is saved even when there is no next page to move to.
     if (!(ctrlPaginador.PaginaActual < ctrlPaginador.TotalPaginas))
      return;
     ctrlPaginador.Inicio += ctrlPaginador.NumeroRegistrosPorPagina;
     ctrlPaginador.Limite += ctrlPaginador.NumeroRegistrosPorPagina;
     ctrlPaginador.PaginaActual += 1;
     ctrlPaginador.AsignarRegistros(_listaListaRelacionar[ctrlPaginador.PaginaActual - 1], _listaRelacionar.Count);
    };
    ctrlPaginador.btnUltimo_Click += (s, a) =>
    {
     if (_listaListaRelacionar == null || _listaListaRelacionar.Count == 0)
      return;
     GuardarCambiosListaRelacionar();
     // Example: 150 rows per page and 4 pages give Inicio 450 and Limite 600, and PaginaActual
     // becomes 4, the number of stored pages.
     ctrlPaginador.Inicio = (Int32)((ctrlPaginador.NumeroRegistrosPorPagina * ctrlPaginador.TotalPaginas) - ctrlPaginador.NumeroRegistrosPorPagina);
     ctrlPaginador.Limite = (Int32)(ctrlPaginador.NumeroRegistrosPorPagina * ctrlPaginador.TotalPaginas);
     ctrlPaginador.PaginaActual = _listaListaRelacionar.Count;
     ctrlPaginador.AsignarRegistros(_listaListaRelacionar[_listaListaRelacionar.Count - 1], _listaRelacionar.Count);
    };
   }
   #endregion
 
   #region Eventos
   /// <summary>
   /// When an enclosing PaginaBase is found, sets the help page and, once the form completes,
   /// selects the session company and checks for a recent catalog change. It then configures
   /// gridCuentas to edit CuentaContableCombo rows from column 2, with no row deletion, no
   /// automatic rows and no context menu.
   /// </summary>
   void CatalogoCuentasContablesCambiar_Loaded(object sender, RoutedEventArgs e)
   {
    if (!_loaded)
    {
     if (PaginaBase != null)
     {
      //Ayuda en linea
      PaginaBase.AyudaPagina = "Ayuda08-16Contabilidad-CambiarCatalogoCuentas.htm";    
      PaginaBase.EsCatalogo = false;
      PaginaBase.RequestManager.FormComplete += (s, a) =>
      {
       cboEmpresas.SelectedId = Principal.DatosConexion.idEmpresa;
       cboEmpresas.Foco(100);
       VerificarCambioCatalogoReciente();
      };
     }

     gridCuentas.TipoEntidadCaptura = typeof(CuentaContableCombo);
     gridCuentas.TipoEntidadCapturaLista = typeof(ListaCuentaContableCombo);
     gridCuentas.ProponerUltimoRenglon = false;
     gridCuentas.InicioEdicion += new EventHandler(gridCuentas_InicioEdicion);
     gridCuentas.FinEdicionRenglon += new EventHandler(gridCuentas_FinEdicionRenglon);
     gridCuentas.IndiceColumnaPrimerEditor = 2;
     gridCuentas.AntesDibujarCelda += new EventHandler(gridCuentas_AntesDibujarCelda);
     gridCuentas.PuedeEliminarRenglon = false;
     gridCuentas.AgregaRenglonAutomatico = false;
     gridCuentas.ManejaContextMenu = false;
     _loaded = true;
     // The busy indicator is left on here; the recent-change check started on FormComplete clears
     // it when its response arrives.
     busy_cambiar_cuentas_contables.IsBusy = true;
    }
   }
 
   /// <summary>
   /// Guarda los cambios en la lista de Cuentas Relacionadas
   /// </summary>
   private void GuardarCambiosListaRelacionar()
   {
    // Overwrites the slot of the page being shown with the grid's current rows. It must run before
    // PaginaActual changes, or the edits land in the wrong slot or are lost. It expects the paged
    // list to exist, which the pager handlers check first.
    _listaListaRelacionar[ctrlPaginador.PaginaActual - 1] = gridCuentas.ObtenerListaDatos();
   }
   #region Cambiar Catalogo
   /// <summary>
   /// Evento disparado al hacer clic en la imagen para importar catalogo
   /// </summary>
   /// <param name="sender"></param>
   /// <param name="e"></param>
   private void lblImportarCatalogo_Hipervinculo_onClick(object sender, EventArgs e)
   {
    // Importing first shows the structure popup for 9999; only when that popup closes is the CSV
    // picker opened, and a chosen file is uploaded and then processed.
    var popup = new SuperADMINISTRADOR.UI.Catalagos.PopupEstructuraNivel(enumTipoNivel.CuentaContable, 0, 9999, 0);
    popup.CerrarEstructuraCodigos += (s, a) =>
    {
     OpenFileDialog oOpenFileDialog = new OpenFileDialog();
     oOpenFileDialog.Multiselect = false;
     oOpenFileDialog.Filter = "Archivo plano separado por comas CSV(*.csv)|*.csv";
     // ShowDialog returns true only when the user picked a file.
     if ((bool)oOpenFileDialog.ShowDialog())
     {
      if (!string.IsNullOrEmpty(oOpenFileDialog.File.Name))
      {
       SubirArchivo(oOpenFileDialog.File.OpenRead(), oOpenFileDialog.File.Name);
      }
     }
    };
    popup.Show();
   }
 
   /// <summary>
   /// Sube un archivo al servidor para su procesamiento
   /// </summary>
   /// <param name="archivoSubir"></param>
   /// <param name="nombreArchivo"></param>
   private void SubirArchivo(Stream archivoSubir, string nombreArchivo)
   {
    // Streams the file to the upload endpoint with the file name in the query string. When the
    // request stream opens, the file is copied into it, both streams are closed to finish the
    // upload, and the server-side import is started.
    WebClient _writeService = new WebClient();
    _writeService.OpenWriteCompleted += ((ss, aa) =>
    {
     PushData(archivoSubir, aa.Result);
     aa.Result.Close();
     archivoSubir.Close();
     ProcesoImportar();
    });
    UriBuilder _builder = new UriBuilder(Tools.ServerUri() + "Config/FileUploadMethod");
    _builder.Query = "sessionId=file&Filename=" + nombreArchivo;
    _writeService.OpenWriteAsync(_builder.Uri);
   }
 
   /// <summary>
   /// Se somete a procesar la informacion.
   /// </summary>
   private void ProcesoImportar()
   {
    // Starts the progress listener, then posts the import settings as Base64-encoded JSON under
    // strEntity; the settings ask for a catalog import of type CUENTAS_CONTABLES with action 3 and
    // no table import.
    IniciarSockets((ss, aa) =>
    {
     ImportarCatalogoUI _contenido = new ImportarCatalogoUI()
     {
      IdAccion = 3,
      NombreTabla = "",
      ImportarTabla = false,
      ImportarCatalogo = true,
      TipoCatalogo = (Int32)enumRepositorioSAT.CUENTAS_CONTABLES,
      FileString = "",
      FechaAplicacion = null,
      NoEliminarRegistros = false,
      SoloEliminarRegistros = false,
      ActualizarRegistroExistente = false,
     };
     string _jsonConfig = Security.Base64Encode(JsonManager.ConvertObjectToJSON(_contenido));
     // IniciarSockets has just cleared the busy indicator; it is set again here and cleared by the
     // first socket message or by the response.
     busy_cambiar_cuentas_contables.IsBusy = true;
     #region AjaxRequest
     AjaxRequest ajax = new AjaxRequest()
     {
      Uri = "Utilerias/ImportarCatalogoNuevo",
      Params = new Dictionary<string, object>
          {
           { "strEntity", _jsonConfig }
          },
     };
     ajax.AjaxResponse += (s, a) =>
     {
      pbImportar.Visibility = Visibility.Collapsed;
      busy_cambiar_cuentas_contables.IsBusy = false;
      var _result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
      // errorLog holds a relative file path and a Base64 message separated by '|': the path is
      // joined to the server URI for the result link, and the message is decoded for display.
      if (!string.IsNullOrEmpty(_result.errorLog))
      {
       string _nombreShort = Tools.ServerUri() + _result.errorLog.Split('|')[0];
       string _mensajeError = Security.Base64Decode(_result.errorLog.Split('|')[1]);
       var pv = new PopupResultadoImportarExportar(_mensajeError, _nombreShort, "Resultado de Importación");
       pv.Show();
      }
      else
      {
       // On success the user is taken to step 1 after closing the alert.
       CajaAlerta.Mostrar("El proceso se ha completado satisfactoriamente.", enumTipoAlerta.Warning, enumTipoSecuenciaBotones.Ninguno, (sss, aaa) => pnlPasos.SelectedIndex = 1);
      }
     };
     #endregion
     ajax.Request();
    }, "Importar Catálogo", pbImportar);
   }
 
   /// <summary>
   /// Armamos el servicio de WebSockets
   /// </summary>
   /// <param name="callback"></param>
   private void IniciarSockets(EventHandler callback, string titulo, ctrlBarraProgreso progress)
   {
    // Resets and shows the given progress bar, starts reading socket messages for the session,
    // then calls callback at once without waiting for any message. Each non-empty message is
    // Base64-decoded JSON for a SocketMessage whose text and percentage update the bar; a message
    // that fails to decode or convert is ignored.
    progress.MensajeProgreso = "Iniciando Proceso...";
    progress.ValorProgreso = 0;
    progress.TituloProgreso = titulo;
    busy_cambiar_cuentas_contables.IsBusy = false;
    progress.Visibility = Visibility.Visible;
    SocketService ss = new SocketService();
    ss.IniciarLecturaSocket(_principal.DatosConexion.SessionId, (sender, a) =>
    {
     if (!string.IsNullOrEmpty(sender.ToString()))
     {
      try
      {
       busy_cambiar_cuentas_contables.IsBusy = false;
       string _result = sender.ToString();
       SocketMessage _message = (SocketMessage)JsonManager.ConvertJsonToObject(typeof(SocketMessage), Security.Base64Decode(_result));
       progress.MensajeProgreso = _message.Message;
       progress.ValorProgreso = _message.Porcentage;
      }
      catch
      {
      }
     }
    });
    if (callback != null)
    {
     callback(null, new EventArgs());
    }
   }
 
   /// <summary>
   /// Metodo para subir archivo
   /// NOTA: No se puede utilizar HTTPRequest porque no deja pasar el parametro filename
   /// </summary>
   /// <param name="input"></param>
   /// <param name="output"></param>
   private void PushData(Stream input, Stream output)
   {
    // Copies input to output in 4096-byte chunks until Read returns 0; the caller closes both
    // streams afterwards.
    byte[] _buffer = new byte[4096];
    int _bytesRead;
    while ((_bytesRead = input.Read(_buffer, 0, _buffer.Length)) != 0)
    {
     output.Write(_buffer, 0, _bytesRead);
    }
   }
 
   /// <summary>
   /// Verifica si el catalogo de cuentas cambio recientemente
   /// </summary>
   public void VerificarCambioCatalogoReciente()
   {
    // Asks the server whether the catalog was changed recently; on success, message holds when it
    // happened. Yes rolls the change back, Cancel leaves the page, and No asks again, then either
    // clears the change status or leaves. On a false result nothing is shown and the page stays
    // usable.
    busy_cambiar_cuentas_contables.IsBusy = true;
    AjaxRequest _ajax = new AjaxRequest();
    _ajax.Uri = "Contabilidad/VerificarCambioCatalogoReciente";
    _ajax.Params = new Dictionary<string, object>();
    _ajax.AjaxResponse += (s, a) =>
    {
     busy_cambiar_cuentas_contables.IsBusy = false;
     var _result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
     if (_result.success)
     {
      CajaAlerta.Mostrar(
       "Se realizó un cambio de Catálogo el " + _result.message + ". ¿Desea revertir los cambios?",
       enumTipoAlerta.Pregunta,
       enumTipoSecuenciaBotones.SiNoCancelar,
       (ss, aa) =>
       {
        switch ((enumTipoBotonAlerta)ss)
        {
         case enumTipoBotonAlerta.Si:
          MetodoVerificarCatalogoRollback();
          break;
 
         case enumTipoBotonAlerta.No:
          CajaAlerta.Mostrar(
           "Después de este paso, ya no podrá revertir al Catálogo ANTERIOR. ¿Desea continuar para realizar un nuevo Cambio de Catálogo?",
           enumTipoAlerta.Pregunta,
           enumTipoSecuenciaBotones.SiNo,
           (sss, aaa) =>
           {
            if ((enumTipoBotonAlerta)sss == enumTipoBotonAlerta.Si)
             MetodoIniciarNuevoCambio();
            else
             PaginaBase.Salir();
           });
          break;
         case enumTipoBotonAlerta.Cancelar:
          PaginaBase.Salir();
          break;
         default:
          break;
        }
       },
       "",
       "_Aceptar",
       "_Si",
       "_No",
       "Salir"
     );
     }
    };
    _ajax.Request();
   }
 
   /// <summary>
   /// Verifica la informacion del catalogo
   /// </summary>
   private void MetodoVerificarCatalogo(EventHandler callback = null)
   {
    // Runs the catalog change for the selected company under the progress bar. A failed result
    // shows the server message and then opens the report viewer; a successful one confirms and
    // leaves the page.
    busy_cambiar_cuentas_contables.IsBusy = true;
    IniciarSockets((ss, aa) =>
    {
     #region AjaxRequest
     AjaxRequest ajax = new AjaxRequest()
     {
      Uri = "Contabilidad/MetodoVerificarCatalogo",
      Params = new Dictionary<string, object>
          {
           { "idEmpresa", cboEmpresas.SelectedId }
          },
     };
     ajax.AjaxResponse += (s, a) =>
     {
      busy_cambiar_cuentas_contables.IsBusy = false;
      pbCambioCatalogo.Visibility = Visibility.Collapsed;
      var _result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
      if (!_result.success)
      {
       CajaAlerta.Mostrar(_result.message, enumTipoAlerta.Cancel, enumTipoSecuenciaBotones.Ninguno, (sss, aaa) =>
       {
        Tools.AbrirVisualizadorReporte(true);
       });
       return;
      }
      CajaAlerta.Mostrar("Se ha cambiado el Catálogo de Cuentas", enumTipoAlerta.Warning, enumTipoSecuenciaBotones.Ninguno, (sss, aaa) => PaginaBase.Salir());

     };
     #endregion
     ajax.Request();
    }, "Cambio de Catálogo", pbCambioCatalogo);
   }
 
   /// <summary>
   /// Se encarga de hacer una reversion de los cambios realizados
   /// </summary>
   private void MetodoVerificarCatalogoRollback(EventHandler callback = null)
   {
    // Posts the rollback with no parameters and, on the response, shows the reverted alert and
    // calls callback when one is given.
    busy_cambiar_cuentas_contables.IsBusy = true;
    AjaxRequest _ajax = new AjaxRequest();
    _ajax.Uri = "Contabilidad/MetodoVerificarCatalogoRollBack";
    _ajax.Params = new Dictionary<string, object>();
    _ajax.AjaxResponse += (s, a) =>
    {
     busy_cambiar_cuentas_contables.IsBusy = false;
     var _result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
     CajaAlerta.Mostrar("Se ha Revertido el cambio de Catálogo de Cuentas", enumTipoAlerta.Warning);
     if (callback != null)
     {
      callback(null, new EventArgs());
     }
    };
    _ajax.Request();
   }
 
   /// <summary>
   /// Limpia el estatus de cambio de catalogo de cuentas
   /// </summary>
   private void MetodoIniciarNuevoCambio(EventHandler callback = null)
   {
    // Clears the recent-change status on the server so a new change can be made; the page stays
    // open afterwards.
    busy_cambiar_cuentas_contables.IsBusy = true;
    AjaxRequest _ajax = new AjaxRequest();
    _ajax.Uri = "Contabilidad/MetodoIniciarNuevoCambio";
    _ajax.Params = new Dictionary<string, object>();
    _ajax.AjaxResponse += (s, a) =>
    {
     busy_cambiar_cuentas_contables.IsBusy = false;
     if (callback != null)
     {
      callback(null, new EventArgs());
     }
    };
    _ajax.Request();
   }
   #endregion
   #region Eventos Catalogo de Cuentas
   void gridCuentas_InicioEdicion(object sender, EventArgs e)
   {
    // The column 2 editor is fetched, and the F2 handler attached to it, on the first edit only.
    if (!_primeraEdicion)
    {
     CajaTexto _cajaEditorTemp = (CajaTexto)gridCuentas.ObtenerControlColumna(2);
     _cajaEditorTemp.CajaTexto_KeyDown += (s, a) =>
     {
      if (a.Key == Key.F2)
      {
       var _parametrosPersistenciaTemp = new AdministradorPersistencia();
       _parametrosPersistenciaTemp.TipoEntidad = typeof(CuentaContable);
       _parametrosPersistenciaTemp.TipoEntidadLista = typeof(ListaCuentaContable);
       _parametrosPersistenciaTemp.PropiedadClave = "Clave";  
       EventHandler _eventoTemp = null;
       _eventoTemp = (ss, aa) =>
       {
        // The search result is read dynamically. Its LineaImpresion is appended to the editor
        // text, with a comma when text is already there, so picking B after A gives A,B.
        dynamic _objSelFormula = ss;
        var _cajaEditorTempB = (CajaTexto)gridCuentas.ObtenerControlColumna(2);
        _cajaEditorTempB.Text = _cajaEditorTempB.Text + (!string.IsNullOrEmpty(((CajaTexto)gridCuentas.ObtenerControlColumna(2)).Text) ? "," : "") + _objSelFormula.LineaImpresion;
        ((CajaTexto)gridCuentas.ObtenerControlColumna(2)).Foco(100);
       };
       // The generic search lists CuentasContables, filtered to the selected company by the
       // expression obj.Empresa.Id=<id>.
       ServiciosBusquedaGenerica.MostrarBusquedaGenerica(_parametrosPersistenciaTemp, "CuentasContables", "obj.Empresa.Id="+ cboEmpresas.SelectedId, null, false, _eventoTemp);
      }
     };
     _primeraEdicion = true;
    }
    bool _deshacerTemp = false;
    indiceSel = gridCuentas.IndiceSeleccionado;
    CuentaContableCombo objSelTemp = (CuentaContableCombo)gridCuentas.ItemSeleccionado;
    // Rows with child accounts are parent rows and can't be edited.
    if (objSelTemp.NumeroHijos > 0)
    {//Si el renglon es una linea padre no se puede editar
     _deshacerTemp = true;
    }
    // _canceloEdicion tells the next FinEdicionRenglon to restart editing at indiceSel instead of
    // saving; the row is then reselected.
    if (_deshacerTemp)
    {//Si existe algo que Deshacer se cancela la edicion
     _canceloEdicion = true;
     gridCuentas.FinalizarEdicionRenglon(true);
     gridCuentas.SeleccionarRenglon(indiceSel, false, false, false, false, true);
    }
    else
    {
     ((CajaTexto)gridCuentas.ObtenerControlColumna(2)).Foco(100);
    }
   }
 
   void gridCuentas_FinEdicionRenglon(object sender, EventArgs e)
   {
    // After a refused edit, editing is restarted at the captured row and the flag is cleared,
    // skipping the save below.
    if (_canceloEdicion && indiceSel >= 0)
    {
     gridCuentas.IniciarEdicion(indiceSel);
     _canceloEdicion = false;
     return;
    }
    // Otherwise the edited row's CodigoAnterior is sent for its Id through
    // ServiciosCuentaContable.AgregarCodigoAnterior.
    CuentaContableCombo objSelTemp = (CuentaContableCombo)gridCuentas.ItemSeleccionado;
    ServiciosCuentaContable.AgregarCodigoAnterior(objSelTemp.Id, objSelTemp.CodigoAnterior);
   }
 
   void gridCuentas_AntesDibujarCelda(object sender, EventArgs e)
   {
    // sender is an object array: index 1 is the column, index 3 the TextBlock being drawn and
    // index 4 the row item.
    int _indiceRenglon = Convert.ToInt32(((object[])sender)[0]);
    int _indiceColumna = Convert.ToInt32(((object[])sender)[1]);
    CuentaContableCombo objTemp = (CuentaContableCombo)((object[])sender)[4];
    TextBlock _temp = (TextBlock)((object[])sender)[3];
    // Leaf accounts (no children) are drawn in normal weight, red in column 2 and blue elsewhere;
    // parent accounts are black and bold.
    _temp.Foreground = new System.Windows.Media.SolidColorBrush(
     objTemp.NumeroHijos == 0 ? _indiceColumna == 2 ? System.Windows.Media.Colors.Red : System.Windows.Media.Colors.Blue : System.Windows.Media.Colors.Black
    );
    _temp.SetValue(TextBlock.FontWeightProperty, objTemp.NumeroHijos == 0 ? FontWeights.Normal : FontWeights.Bold);
   }
 
   private void CargarCuentas()
   {
    // Loads the account tree for 9999 into ctrlCatalogo, sharing this page's busy indicator, and
    // focuses it when done.
    ctrlCatalogo.BussyIndicatorPantalla = busy_cambiar_cuentas_contables;
    ctrlCatalogo.CargarCuentas(9999, (s, a) =>
    {
     ctrlCatalogo.Foco();
    });
   }
 
   private void CargarCuentasRelacionar(EventHandler callback = null)
   {
    // Clears the grid, loads the combo accounts for 9999, then binds them whole or pages them;
    // callback receives the full list in both cases.
    busy_cambiar_cuentas_contables.IsBusy = true;
    gridCuentas.FuenteDatos = new ListaCuentaContableCombo();
    ServiciosCuentaContable.ObtenerCuentasContablesCombo(9999, (s, a) =>
    {
     busy_cambiar_cuentas_contables.IsBusy = false;
     _listaRelacionar = (ListaCuentaContableCombo)s;
     // Lists of up to _totalPorPagina rows (150) are bound directly, without the pager.
     if (_listaRelacionar.Count < (_totalPorPagina + 1))
     {
      gridCuentas.FuenteDatos = _listaRelacionar;
      if (callback!=null)
       callback(_listaRelacionar, new EventArgs());
     }
     else
     {//Aplica paginador
 
      ListaCuentaContableCombo _listaTemporal = new ListaCuentaContableCombo();
      _listaListaRelacionar = new List<ListaCuentaContableCombo>();
      Int32 _contador = 0;
      // A page is closed when it already has _totalPorPagina rows, before the next row is added;
      // the last partial page is added after the loop. Example: 400 rows give pages of 150, 150
      // and 100.
      for (int i = 0; i < _listaRelacionar.Count; i++)
      {
       if (_contador == _totalPorPagina)
       {//Se cumple un ciclo de pagina
        _listaListaRelacionar.Add(_listaTemporal);
        _listaTemporal = new ListaCuentaContableCombo();
        _contador = 0;
       }
       _listaTemporal.Add(_listaRelacionar[i]);
       _contador++;
      }
      if (_listaTemporal.Count > 0)
      {//Se cumple un ciclo de pagina
       _listaListaRelacionar.Add(_listaTemporal);
      }
      // The pager is bound to the grid, reset and shown the first page, with the total row count
      // for its page math.
      ctrlPaginador.GridDatos = gridCuentas;
      ctrlPaginador.NumeroRegistrosPorPagina = _totalPorPagina;
      ctrlPaginador.Reiniciar();
      ctrlPaginador.AsignarRegistros(_listaListaRelacionar[0], _listaRelacionar.Count);
      if (callback!=null)
       callback(_listaRelacionar, new EventArgs());
     }
    });
   }
 
   private void pnlPasos_SelectionChanged(object sender, SelectionChangedEventArgs e)
   {
    TabControl objPersistenciaConsulta = (TabControl)sender;
    // Each selection reloads its data: step 1 reloads the account tree, and step 2 rebuilds the
    // relate grid and starts editing row 1 once it is loaded.
    switch (objPersistenciaConsulta.SelectedIndex)
    {
     case 1://CatalogoCuentasContablesCambiar
      CargarCuentas();
      break;
     case 2://CuentasContablesRelacionar
      CargarCuentasRelacionar((s, a) =>
      {
       gridCuentas.IniciarEdicion(1);
      });
      break;
     default:
      break;
    }
    _indexAnterior = objPersistenciaConsulta.SelectedIndex;
   }
   #endregion Cambiar Catalogo
   #endregion
 
   #region Propiedades
   public SuperADMINISTRADOR.UI.Home.Principal Principal
   {
    get { return _principal; }
    set { _principal = value; }
   }
   /// <summary>
   /// Indice seleccionado en el tab anterior
   /// </summary>
   private int _indexAnterior;
   /// <summary>
   /// Principal
   /// </summary>
   private Principal _principal;
   #endregion
 
   #region Valores
   #region Niveles
 
   private PaginaBase PaginaBase
   {
    get
    {
     // Looks up the nearest ancestor of type PaginaBase on every access through
     // AdministradorPersistencia.ObtenerPadre; the Loaded handler checks it for null before using
     // it.
     return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
    }
   }
   #endregion
   #endregion
 }
}
