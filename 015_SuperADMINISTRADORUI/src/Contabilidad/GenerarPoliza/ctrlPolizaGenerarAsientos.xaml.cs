/*
 * A popup that lists the accounting entries of one policy in the ctrlNivel tree and edits the
 * selected entry through Pmanager. When Pmanager finds an entry, it becomes the form's data
 * context. Saving must pass a movement-type and amount-type check, and afterwards the tree reloads
 * and reselects the item. Buttons export the entries as a server-generated file, import a CSV by
 * uploading it and then calling the server's import action, and open a help guide. A position
 * combo reorders the current entry among its siblings on the server. The policy id and the current
 * entry's original position (_ordenActual) are shared across these paths.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using System.IO;
using VelleLio.Silverlight.Base;
using System.Net;
using System.Windows.Browser;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Contabilidad.GenerarPoliza
{
	public partial class ctrlPolizaGenerarAsientos : Popup
    {
        /// <summary>
        /// Shown in the fieldset caption once the control has loaded.
        /// </summary>
        private string _nombrePoliza;
        /// <summary>
        /// Policy id, sent as the table name when importing; export uses the constructor argument
        /// directly.
        /// </summary>
        private int _idPoliza;
        /// <summary>
        /// Position of the loaded entry before any change in cboOrden; it is the "from" value in
        /// the reorder prompt and is restored when the reorder is declined.
        /// </summary>
        private int _ordenActual;
        /// <summary>
        /// Compared against 12 on load to relabel the voucher-type field; defaults to 0.
        /// </summary>
        private int _moduloProcesar;

        public ctrlPolizaGenerarAsientos(int idPolizaGenerar, string nombrePoliza, int moduloProcesar = 0)
        {
			InitializeComponent();

            InicializarAP();

            _moduloProcesar = moduloProcesar;

            this.Loaded += new RoutedEventHandler(ctrlPolizaGenerarAsientos_Loaded);
            // A null selection or any non-Registro node hides the identification panels; selecting
            // a Registro leaves them as they are, and this class shows them only in
            // Pmanager_ResultadoBusqueda.
            ctrlNivel.ItemSeleccionado += new EventHandler((s, a) =>
                {
                    if (s != null)
                    {
                        if (((ItemNivel)s).Tipo != enumTipoNivel.Registro)
                            mostrarOcultarPaneles(3);
                    }
                    else
                        mostrarOcultarPaneles(3);
                });
            ctrlNivel.IdPolizaGenerar = idPolizaGenerar;
            ctrlNivel.Click_Imprimir += new EventHandler(delegate(object s, System.EventArgs a)
                                                                {
                                                                });

            _nombrePoliza = nombrePoliza;
            _idPoliza = idPolizaGenerar;

            // Marking the press as handled stops it from bubbling to parent elements; the action
            // itself runs on button release.
            btnExportar.MouseLeftButtonDown += new MouseButtonEventHandler(delegate(object s, MouseButtonEventArgs a)
            {
                a.Handled = true;
            });
            // Asks the server to build a file for this policy, passing catalog number 16. On
            // success the returned relative path is appended to the server URI and opened in a new
            // browser window. A server-reported failure shows an alert, while a transport error
            // shows nothing.
            btnExportar.MouseLeftButtonUp += new MouseButtonEventHandler(delegate(object ss, MouseButtonEventArgs aa)
            {
                AjaxRequest _request = new AjaxRequest();
                _request.Uri = "Utilerias/ObtenerArchivoTabla";
                _request.Params = new Dictionary<string, object>();
                _request.Params.Add("nombreTabla", idPolizaGenerar.ToString());
                _request.Params.Add("esCatalogo", "True");
                _request.Params.Add("catalogo", "16");
                _request.AjaxResponse = _request.AjaxResponse + new System.Net.UploadStringCompletedEventHandler(delegate(object s, System.Net.UploadStringCompletedEventArgs a)
                    {
                        if (a.Error == null)
                        {
                            ServerResult _res = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                            if (_res.success)
                                HtmlPage.Window.Eval("window.open('" + Tools.ServerUri() + _res.fileToDownload + "');");
                            else
                                CajaAlerta.Mostrar("No se ha podido descargar el archivo requerido, intentarlo mas tarde.", enumTipoAlerta.Alerta);
                        }
                    });
                _request.Request(null);
            });
            btnImportar.MouseLeftButtonDown += new MouseButtonEventHandler(delegate(object s, MouseButtonEventArgs a)
            {
                a.Handled = true;
            });
            // ShowDialog returns a nullable bool, and .Value is false when the user cancels, so
            // nothing is uploaded then.
            btnImportar.MouseLeftButtonUp += new MouseButtonEventHandler(delegate(object ss, MouseButtonEventArgs aa)
            {
                OpenFileDialog opf = new OpenFileDialog();
                opf.Multiselect = false;
                opf.Filter = "Archivo plano separado por comas CSV(*.csv)|*.csv";
                if (opf.ShowDialog().Value)
                {
                    // Once the upload stream is open, the chosen file is copied into it and the
                    // stream is closed. Only after that does ProcesoImportar ask the server to
                    // import it. The file name is escaped because it goes into the query string.
                    WebClient proxy = new WebClient();
                    proxy.OpenWriteCompleted += new OpenWriteCompletedEventHandler(delegate(object s, OpenWriteCompletedEventArgs a)
                    {
                        PushData(opf.File.OpenRead(), a.Result);
                        a.Result.Close();
                        ProcesoImportar();
                    });
                    UriBuilder uri = new UriBuilder(Tools.ServerUri() + @"Config/FileUploadMethod");
                    uri.Query = "sessionId=file&Filename=" + Uri.EscapeDataString(opf.File.Name);
                    proxy.OpenWriteAsync(uri.Uri);
                }
            });

            btnAyudaAsignacion.MouseLeftButtonDown += new MouseButtonEventHandler(delegate(object s, MouseButtonEventArgs a)
            {
                a.Handled = true;
            });
            // Opens the guide in a window anchored at the top-left and sized to the screen's
            // available width and height, read through JavaScript.
            btnAyudaAsignacion.MouseLeftButtonUp += new MouseButtonEventHandler(delegate(object s, MouseButtonEventArgs a)
            {
                decimal _anchoPantalla = decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                decimal _altoPantalla = decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());

                HtmlPage.Window.Eval("window.open(\"http://www.ayuda-sistema.example/web/ARCHIVOS/SA2019/AYUDAS/GuiasProceso/SA_AsientosContables.pdf\",\"Ayuda SuperADMINISTRADOR\"" +
                                        ",\"left=0,top=0,resizable=1,scrollbars=1,height=" + _altoPantalla + ",width=" + _anchoPantalla + ",toolbar=0,status=no,fullscreen=0,location=0\")");
            });

            cboOrden.ElementoSeleccionado += new EventHandler(cboOrden_ElementoSeleccionado);
        }

        /// <summary>
        /// Pmanager must be handed to ctrlNivel before Recargar runs. The reload callback fills
        /// cboOrden with one entry per tree item, so a count of 3 gives positions 1, 2 and 3.
        /// Because AgregarItemCombo appends, this fill relies on running once per load.
        /// </summary>
        private void ctrlPolizaGenerarAsientos_Loaded(object sender, RoutedEventArgs e)
        {
            fsCatalogo.Etiqueta = string.Format("Asientos Contables Póliza: {0}. ", _nombrePoliza);

            ctrlNivel.PManager = Pmanager;
            if (_moduloProcesar == 12)
                txtTipoComprobante.Etiqueta = "Concepto Inv.";

            ctrlNivel.Recargar(new EventHandler(delegate(object s, EventArgs a)
            {
                for (int _i = 1; _i < ctrlNivel.Count + 1; _i++)
                    AgregarItemCombo(cboOrden, _i, _i.ToString());
            }));
            mostrarOcultarPaneles(3);
            // Each branch appears in cboSucursal as "Clave Nombre (Empresa)", and its numeric Id
            // doubles as its Clave.
            SuperADMINISTRADOR.UI.Servicios.ServiciosSucursal.ObtenerSucursales(0, new System.EventHandler(delegate(object ss, EventArgs aa)
                {
                    ListaSucursal _lista = (ListaSucursal)ss;
                    VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica _listaConsulta = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
                    foreach (Sucursal _obj in _lista)
                        _listaConsulta.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica
                        {
                            Id = _obj.Id,
                            Clave = _obj.Id.ToString(),
                            ClaveNombre = string.Format("{0} {1} ({2})", _obj.Clave, _obj.Nombre, _obj.Empresa.Nombre),
                            Nombre = string.Format("{0} ({1})", _obj.Nombre, _obj.Empresa.Nombre)
                        });
                    cboSucursal.ItemsSource = _listaConsulta;
                }));
        }

        /// <summary>
        /// Sets up Pmanager as the persistence manager for AsientoContablePoliza records keyed by
        /// "Clave", with no focus or key control named. It wires the search, generic-search,
        /// before-save and after-save events that drive the rest of the form.
        /// </summary>
        private void InicializarAP()
        {
            Pmanager.TipoEntidad = typeof(AsientoContablePoliza);
            Pmanager.TipoEntidadLista = typeof(ListaAsientoContablePoliza);
            Pmanager.PropiedadClave = "Clave";
            Pmanager.ControlFoco = "";
            Pmanager.ControlClave = "";
            Pmanager.ResultadoObtenerBusquedaGenerica += new EventHandler(Pmanager_ResultadoObtenerBusquedaGenerica);
            Pmanager.ResultadoClaveSiguiente += new EventHandler(delegate(object s, EventArgs a)
            {
                
            });
            Pmanager.ResultadoBusqueda += new EventHandler(Pmanager_ResultadoBusqueda);
            Pmanager.AntesGrabarEntidad += new EventHandler(Pmanager_AntesGrabarEntidad);
            Pmanager.DespuesGrabarEntidad += new EventHandler(Pmanager_DespuesGrabarEntidad);
        }

        /// <summary>
        /// Saving happens only through this handler: if either combo is still 0, an alert is shown
        /// and EjecutarGrabar is never called, so nothing is saved.
        /// </summary>
        private void Pmanager_AntesGrabarEntidad(object sender, EventArgs e)
        {
            if (cboTipoMovimiento.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe Indicar un tipo de movimiento.");
                return;
            }
            if (cboTipoImporte.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe Indicar un tipo de importe.");
                return;
            }
            Pmanager.EjecutarGrabar();
        }

        /// <summary>
        /// The selection is captured before the reload because the tree is rebuilt. It is reapplied
        /// through a one-shot 100 ms timer started from the reload callback.
        /// </summary>
        private void Pmanager_DespuesGrabarEntidad(object sender, EventArgs e)
        {
            ItemNivel _itemSeleccionado = ctrlNivel.SelectedItem;
            ctrlNivel.Recargar(new EventHandler(delegate(object s, EventArgs a)
            {
                VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, new EventHandler(delegate(object ss, EventArgs aa)
                    {
                        ctrlNivel.SelectItem(_itemSeleccionado);
                    }));
            }));
        }

        /// <summary>
        /// The order is stored before cboOrden is set, so a later reorder prompt can report the
        /// original position.
        /// </summary>
        private void Pmanager_ResultadoBusqueda(object sender, EventArgs e)
        {
            AsientoActual = (AsientoContablePoliza)Pmanager.Entidad;
            _ordenActual = AsientoActual.Orden;
            cboOrden.SelectedId = _ordenActual;
            mostrarOcultarPaneles(1);
            fsIdentificacion.Etiqueta = AsientoActual.CodigoContable;
        }

        private void Pmanager_ResultadoObtenerBusquedaGenerica(object sender, EventArgs e)
        {
            // The caption passed here identifies this screen in the generic search dialog.
            BusquedaGenerica _busqueda = ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)sender,
                "Contabilidad - Generar Póliza - Asiento Contable");
            _busqueda.clickBotonSalir += new EventHandler(delegate(object s, EventArgs a)
            {
            });
        }

        /// <summary>
        /// The entry lives in LayoutRoot_Fuente's DataContext, so assigning it rebinds every field
        /// under that root.
        /// </summary>
        public AsientoContablePoliza AsientoActual
        {
            get { return (AsientoContablePoliza)LayoutRoot_Fuente.DataContext; }
            set { LayoutRoot_Fuente.DataContext = value; }
        }

        private Principal PaginaPrincipal
        {
            // Walks up from this control to the nearest Principal ancestor.
            get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, ""); }
        }

        /// <summary>
        /// Builds an "id-position" list for every sibling under the first root node and sends it to
        /// the server. The current entry gets the chosen position, and the others are renumbered
        /// around it. Example: with A (current), B, C and target 3, A yields "A-3", B "B-1" and C
        /// "C-2". Any answer other than Si restores the original order in both the entity and the
        /// combo.
        /// </summary>
        private void cboOrden_ElementoSeleccionado(object sender, EventArgs e)
        {
            CajaAlerta.Mostrar(string.Format("¿Desea re-ordenar este asiento de la posición {0} a la {1}?", _ordenActual, cboOrden.SelectedId), 
                enumTipoAlerta.Interrogacion, enumTipoSecuenciaBotones.SiNoCancelar, new EventHandler(delegate(object s, EventArgs a)
                    {
                        if ((enumTipoBotonAlerta)s == enumTipoBotonAlerta.Si)
                        {
                            ListaItemNivel _lista = ctrlNivel.ItemsSource[0].Detalle;
                            List<string> _listaIds = new List<string>();
                            int _actual = 1;
                            foreach (ItemNivel _item in _lista)
                            {
                                if (_actual == cboOrden.SelectedId)
                                    { _listaIds.Add(string.Format("{0}-{1}", AsientoActual.Id, _actual)); _actual++; }
                                if (_item.Id != AsientoActual.Id)
                                    { _listaIds.Add(string.Format("{0}-{1}", _item.Id, _actual)); _actual++; }
                                else
                                    _listaIds.Add(string.Format("{0}-{1}", AsientoActual.Id, cboOrden.SelectedId));
                            }
                            SuperADMINISTRADOR.UI.Servicios.ServiciosCapturaPoliza.OrdenarAsientosContables(_listaIds, new EventHandler(delegate(object ss, EventArgs aa)
                                {
                                    // After the server reorders, the tree is reloaded, the same
                                    // entry is reselected, and the tree's Grabar flag is cleared.
                                    ctrlNivel.Recargar(new EventHandler(delegate(object rs, EventArgs ra)
                                        {
                                            ctrlNivel.SelectId(AsientoActual.Id);
                                            ctrlNivel.Grabar = false;
                                        }));
                                }));
                        }
                        else
                        {
                            AsientoActual.Orden = _ordenActual;
                            cboOrden.SelectedId = _ordenActual;
                        }
                    }));
        }

        /// <summary>
        /// Values below 3 show the identification fieldset and panel, while 3 or more collapse
        /// them; this class uses 1 to show and 3 to hide.
        /// </summary>
        private void mostrarOcultarPaneles(int tipoMostrar)
        {
            fsIdentificacion.Visibility = (tipoMostrar < 3 ? Visibility.Visible : Visibility.Collapsed);
            spIdentificacion.Visibility = (tipoMostrar < 3 ? Visibility.Visible : Visibility.Collapsed);
        }

        public void Foco()
        {
            ctrlNivel.Foco();
        }

        /// <summary>
        /// Copies in 4096-byte chunks until Read returns 0, writing only the bytes actually read.
        /// Neither stream is closed here, so the caller closes the output.
        /// </summary>
        private void PushData(Stream input, Stream output)
        {
            byte[] _buff = new byte[4096];
            int _bytesRead;
            while ((_bytesRead = input.Read(_buff, 0, _buff.Length)) != 0)
                output.Write(_buff, 0, _bytesRead);
        }
        /// <summary>
        /// Requests an import of the uploaded file into catalog 16 for this policy. Existing
        /// records are updated, and deletion is off in both modes. The request object is
        /// JSON-serialized, then Base64-encoded into the single strEntity parameter.
        /// </summary>
        private void ProcesoImportar()
        {
            ImportarCatalogoUI _objEnvio = new ImportarCatalogoUI();
            _objEnvio.IdAccion = 0;
            _objEnvio.NombreTabla = _idPoliza.ToString();
            _objEnvio.ImportarTabla = false;
            _objEnvio.ImportarCatalogo = true;
            _objEnvio.TipoCatalogo = 16;
            _objEnvio.FileString = "";
            _objEnvio.FechaAplicacion = DateTime.Now;
            _objEnvio.NoEliminarRegistros = false;
            _objEnvio.SoloEliminarRegistros = false;
            _objEnvio.ActualizarRegistroExistente = true;

            string strObjEnvio = Security.Base64Encode(JsonManager.ConvertObjectToJSON(_objEnvio));
            AjaxRequest _request = new AjaxRequest()
            {
                Uri = "Utilerias/ImportDataFromFile",
                Params = new Dictionary<string, object>()
                {
                    { "strEntity", strObjEnvio }
                }
            };
            _request.AjaxResponse = _request.AjaxResponse + new System.Net.UploadStringCompletedEventHandler(delegate(object s, System.Net.UploadStringCompletedEventArgs a)
            {
                if (a.Error == null)
                {
                    ServerResult _res = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (_res.success)
                    {
                        CajaAlerta.Mostrar("El proceso se ha completado satisfactoriamente.");
                        // errorLog holds two parts split on '|'. The first is a server-relative
                        // log path used as a link, and the second is Base64 text shown in the
                        // result popup.
                        if (!string.IsNullOrEmpty(_res.errorLog))
                        {
                            string _url = Tools.ServerUri() + _res.errorLog.Split('|')[0];
                            Utilerias.PopupResultadoImportarExportar _popup = new Utilerias.PopupResultadoImportarExportar(Security.Base64Decode(_res.errorLog.Split('|')[1]), _url, "Resultado de Importación");
                            _popup.Show();
                        }
                    }
                    else
                        CajaAlerta.Mostrar(_res.message);
                    // The tree reloads whenever the server answered, whether the import succeeded
                    // or not; a transport error skips both the message and the reload.
                    ctrlNivel.Recargar(null);
                }
            });
            _request.Request(null);
        }

        /// <summary>
        /// Creates the combo's list on first use, then appends an item whose numeric Id is the
        /// position and whose Clave and ClaveNombre both carry the text.
        /// </summary>
        private void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            if (cbo.ItemsSource == null)
                cbo.ItemsSource = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            ((VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica)cbo.ItemsSource).Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica
            {
                Id = id,
                Clave = nombre,
                ClaveNombre = nombre
            });
        }
    }
}
