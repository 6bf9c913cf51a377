/*
 * Lets the user edit the tree of report lines (sections, rubros, subrubros, subsubrubros and their
 * assigned ledger accounts) for one company, either for the balance sheet or for the income
 * statement, depending on the _esBalance flag. On load, the company combo is filled and a start
 * company is chosen. RecargarRubros then fetches the tree as JSON, binds it to TreeRubros and
 * reapplies the expand or collapse state. A right click builds a context menu whose entries depend
 * on the node type and the flag, and _contextMenu_ClickMenu dispatches on the chosen entry to open
 * sub-popups, send requests, patch the bound list in place or reload it. Inline renaming swaps a
 * node's label for a TextBox inside the node's StackPanel, and backup and restore move the whole
 * tree to and from the server.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Contabilidad.Reportes.EstadoResultados;
using System.Windows.Controls.Extensions;
using System.Collections.Generic;
using System.IO;
using System.Windows.Browser;
using VelleLio.Base.Security;
using SuperADMINISTRADOR.UI.Home;
namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public partial class PopupConfigurarEstadoResultados : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Raised with a null sender from the popup's Closed event, so a host can react once the
        /// window has gone away.
        /// </summary>
        public event EventHandler CerroConfiguracion;

        #region VARIABLES GLOBALES
        /// <summary>
        /// Company whose tree is loaded first. The Loaded handler replaces it when _claveEmpresa
        /// matches a company's numeric key.
        /// </summary>
        private int _idEmpresa;
        /// <summary>
        /// Optional company key as text. It only has an effect when it parses as an integer.
        /// </summary>
        private string _claveEmpresa;


        /// <summary>
        /// The right-click menu currently shown, or null. CerrarContextMenu hides it and clears
        /// this field, and most click paths call it first, so at most one menu is kept open.
        /// </summary>
        private MenuClickDerecho _contextMenu;
        /// <summary>
        /// Node panel whose rename TextBox is currently visible, or null. Only
        /// MostrarOcultarRenombrar sets or clears it.
        /// </summary>
        private StackPanel _spParentEditando;
        /// <summary>
        /// Node panel captured on right-button up and used by the rename menu entries. It is the
        /// first child of the first child of the clicked panel.
        /// </summary>
        private StackPanel _spToRename;
        /// <summary>
        /// True selects the balance sheet, false the income statement. It picks the load endpoint,
        /// the menu entries, the popup title, the footer type and the flag sent to the bulk
        /// actions.
        /// </summary>
        bool _esBalance;
        /// <summary>
        /// Tree last received from the server. It is bound as TreeRubros.ItemsSource, so in-place
        /// edits to its Detalle lists change the tree, and MetodoRespaldar serializes it.
        /// </summary>
        ListaItemConfigEdoRes _list;

        /// <summary>
        /// User identity used to read the last-typed-date record that is saved whenever the company
        /// changes.
        /// </summary>
        Principal _principal;
        #endregion

        #region EVENTOS PRINCIPALES

        /// <summary>
        /// With the defaults (esBalance false, claveEmpresa empty) the popup configures the income
        /// statement and starts on idEmpresa.
        /// </summary>
        public PopupConfigurarEstadoResultados(int idEmpresa, Principal principal, bool esBalance=false,string claveEmpresa="")
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(PopupConfigurarEstadoResultados_Loaded);
            // A left click anywhere on the popup cancels an open rename and closes the context
            // menu; the buttons below mark their button-down as handled.
            MouseLeftButtonDown += (s, a) => { MostrarOcultarRenombrar(_spParentEditando, false); CerrarContextMenu(); };
            Closed += (s, a) => { if (CerroConfiguracion != null) CerroConfiguracion(null, new EventArgs()); };

            _idEmpresa = idEmpresa;
            _esBalance = esBalance;
            _claveEmpresa = claveEmpresa;
            _principal = principal;

            // On a company change the tree is reloaded for the new id (focusing the tree when it
            // is done), and the company's Clave is written into the last-typed record. The record
            // is saved right away, without waiting for the reload.
            cboEmpresas.ElementoSeleccionado += (s, a) => {
                CerrarContextMenu();
                RecargarRubros(cboEmpresas.SelectedId, (ss, aa) => { TreeRubros.Focus(); });
                rptContabilidadUltimaFechaUI dataUltimaFecha = ServiciosCapturaPoliza.ObtenerUltimaFechaTecleada(_principal);
                dataUltimaFecha.Empresa = ((ConsultaGenerica)cboEmpresas.SelectedItem).Clave;
                ServiciosCapturaPoliza.GuardarUltimaFechaTecleada(dataUltimaFecha);
            };

            // A left click inside the tree also cancels a rename and closes the menu.
            TreeRubros.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) => { MostrarOcultarRenombrar(_spParentEditando, false); CerrarContextMenu(); });
            TreeRubros.MouseRightButtonDown += new MouseButtonEventHandler((s, a) =>
            {
                CerrarContextMenu();
                // The node under the pointer is selected on button down, so the menu built on
                // button up in StackPanel_MouseRightButtonUp acts on it. The cast expects the
                // clicked visual's DataContext to be an ItemConfigEdoRes.
                ItemConfigEdoRes itemCliqueado = (ItemConfigEdoRes)((FrameworkElement)a.OriginalSource).DataContext;
                TreeRubros.SelectItem(itemCliqueado);
            });

            // The two checkboxes work as a pair: ExpandCollapse sets one and clears the other.
            chkExpand.Click += (s, a) => { ExpandCollapse(true); };
            chkCollapse.Click += (s, a) => { ExpandCollapse(false); };

            // Marking button down as handled stops it from bubbling to the popup's own left-click
            // handler.
            btnDesasignarCuentas.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btnDesasignarCuentas.MouseLeftButtonUp += (s, a) =>
            {
                // After a "Si" answer, the server unassigns every account from every level for the
                // selected company and report kind.
                CajaAlerta.Mostrar("¿Esta Seguro que desea Desasignar todas las Cuentas Contables de todos los Rubros, SubRubros y SubSubRubros?",
                enumTipoAlerta.Info, enumTipoSecuenciaBotones.SiNo, (ss, aa) =>
                {
                    if ((enumTipoBotonAlerta)ss == enumTipoBotonAlerta.Si)
                    {
                        busy_configuracion_rubros.IsBusy = true;
                        AjaxRequest objAjaxRequest = new AjaxRequest();
                        objAjaxRequest.Uri = "Contabilidad/DesasignarTotasCuentas";
                        objAjaxRequest.Params = new Dictionary<string, object> { { "idEmpresa", cboEmpresas.SelectedId }, { "balance", _esBalance } };
                        objAjaxRequest.AjaxResponse = delegate(object sss, UploadStringCompletedEventArgs aaa)
                        {
                            busy_configuracion_rubros.IsBusy = false;
                            // The reload runs whether or not the request failed, so the tree
                            // always shows the server's state afterwards.
                            RecargarRubros(cboEmpresas.SelectedId);
                        };
                        objAjaxRequest.Request();
                    }
                });
            };

            btnEliminarRubros.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btnEliminarRubros.MouseLeftButtonUp += (s, a) =>
            {
                // After a "Si" answer, every rubro level of this report kind is deleted. Only the
                // balance flag is sent, not the company, which matches the warning that all
                // companies are affected.
                CajaAlerta.Mostrar(" Al realiza esta operación de Desasignaran todas las Cuentas Contables de todas las Empresas y Sucursales Existentes, ¿Esta Seguro que desea Eliminar todos los Rubros, SubRubros y SubSubRubros?",
                enumTipoAlerta.Info, enumTipoSecuenciaBotones.SiNo, (ss, aa) =>
                {
                    if ((enumTipoBotonAlerta)ss == enumTipoBotonAlerta.Si)
                    {
                        busy_configuracion_rubros.IsBusy = true;
                        AjaxRequest objAjaxRequest = new AjaxRequest();
                        objAjaxRequest.Uri = "Contabilidad/EliminarTodosRubros";
                        objAjaxRequest.Params = new Dictionary<string, object> { { "balance", _esBalance } };
                        objAjaxRequest.AjaxResponse = delegate(object sss, UploadStringCompletedEventArgs aaa)
                        {
                            busy_configuracion_rubros.IsBusy = false;
                            RecargarRubros(cboEmpresas.SelectedId);
                        };
                        objAjaxRequest.Request();
                    }
                });
            };

            // Asks the server to prepare the printout for the selected company and kind.
            btn_Imprimir.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btn_Imprimir.MouseLeftButtonUp += (s, a) =>
            {
                busy_configuracion_rubros.IsBusy = true;
                AjaxRequest elajax = new AjaxRequest();
                elajax.Uri = "Contabilidad/ImprimirRubros";
                elajax.Params = new Dictionary<string, object> { { "idEmpresa", cboEmpresas.SelectedId }, { "balance", _esBalance } };
                elajax.AjaxResponse = (ss, aa) =>
                {
                    // The busy indicator is cleared and the report viewer opened only when the
                    // request came back without an error.
                    if (aa.Error == null)
                    {
                        busy_configuracion_rubros.IsBusy = false;
                        Tools.AbrirVisualizadorReporte(true);
                    }
                };
                elajax.Request();
            };
            // Exit, backup and restore each close the context menu on both button down and button
            // up, and handle button down so the popup's own click handler does not also run.
            btn_Salir.MouseLeftButtonDown += (s, a) =>
            {
                CerrarContextMenu();
                a.Handled = true;
            };
            btn_Salir.MouseLeftButtonUp += (s, a) =>
            {
                CerrarContextMenu();
                Close();
            };
            btn_Respaldar.MouseLeftButtonDown += (s, a) =>
            {
                CerrarContextMenu();
                a.Handled = true;
            };
            btn_Respaldar.MouseLeftButtonUp += (s, a) =>
            {
                CerrarContextMenu();
                MetodoRespaldar();
            };
            btn_Recuperar.MouseLeftButtonDown += (s, a) =>
            {
                CerrarContextMenu();
                a.Handled = true;
            };
            btn_Recuperar.MouseLeftButtonUp += (s, a) =>
            {
                CerrarContextMenu();
                MetodoRecuperar();
            };

            // Closes any open menu while the popup is closing, so no menu stays on screen after
            // the window.
            Closing += (s, a) => { CerrarContextMenu(); };

            lnkConfigurarPiePagina.Hipervinculo_onClick += (s,a)=>{
                // The footer editor gets the selected company and a report kind code of 1 for the
                // balance sheet and 2 for the income statement.
                popupPiePagina objPiePagina = new popupPiePagina(cboEmpresas.SelectedId, _esBalance ? 1 : 2);
                objPiePagina.Show();
            };
            lnkAutoAsignarCuentas.Hipervinculo_onClick += (s, a) =>
            {
                CajaAlerta.Mostrar("",
                enumTipoAlerta.Info, enumTipoSecuenciaBotones.SiNo, (ss, aa) =>
                {
                });
            };
        }

        void PopupConfigurarEstadoResultados_Loaded(object sender, RoutedEventArgs e)
        {
            // Reloads the company list with a filter expression. The start company is resolved
            // only in the callback, once the list items exist.
            cboEmpresas.Recargar("entidad.CodigoCatalogoEmpresa = null", (s, a) =>
            {
                // Example: _claveEmpresa "7" parses to 7, and the first company whose ClaveNumero
                // is 7 supplies _idEmpresa. If the text is empty or not numeric, or no company
                // matches, the id passed to the constructor is kept.
                if (!string.IsNullOrEmpty(_claveEmpresa)){
                    int val = 0;
                    if (int.TryParse(_claveEmpresa, out val))
                    {
                        foreach (ConsultaGenerica empresa in cboEmpresas.ListaItems)
                        {
                            if (empresa.ClaveNumero == val)
                            {
                                _idEmpresa = empresa.Id;
                                break;
                            }
                        }
                    }
                }
                cboEmpresas.SelectedId = _idEmpresa;
                // The first tree load happens here, after the combo's SelectedId is set, so later
                // actions read a valid company.
                RecargarRubros(_idEmpresa, (ss, aa) => { TreeRubros.Focus(); });
            });

            // The title depends only on the report kind, so it is set once when the popup loads.
            this.Titulo = string.Format("  Configuración {0} ", _esBalance ? "ESTADO DE POSICIÓN FINANCIERA" : "ESTADO DE RESULTADOS");
        }

        /// <summary>
        /// Sends a backup of the loaded tree. Every node gets NoObtenerImg = 1 before serializing,
        /// so that value is what goes into the JSON, and the flag is set back to 0 right after the
        /// request is started.
        /// </summary>
        private void MetodoRespaldar()
        {
            AsignarNoObtenerImg(1, _list);
            // The whole list (sections down to accounts) becomes JSON and is then passed through
            // the helper's Base64Encode before it is sent.
            string listaEnJSON = JsonManager.ConvertObjectToJSON(_list);
            listaEnJSON = VelleLio.Base.Security.EncryptionHelper.Base64Encode(listaEnJSON);
            ServiciosCapturaPoliza.RespaldarConfiguracionBalanceEstadoResultado(_esBalance, listaEnJSON, (s, a) =>
            {
                busy_configuracion_rubros.IsBusy = false;
                // The server's answer is a path relative to Tools.ServerUri(). It is opened in a
                // new browser window through the page's JavaScript open function, and the busy
                // indicator is cleared first.
                HtmlPage.Window.Invoke("open", Tools.ServerUri() + s.ToString());
            });
            AsignarNoObtenerImg(0, _list);
            // The busy indicator is turned on only after the request has been issued; the
            // completion callback above turns it off.
            busy_configuracion_rubros.IsBusy = true;
        }

        /// <summary>
        /// Recursive walk that sets NoObtenerImg on every item at every depth through each item's
        /// Detalle list. A null list ends that branch, so leaf items with no Detalle are fine.
        /// </summary>
        private void AsignarNoObtenerImg(int noObtenerImg, ListaItemConfigEdoRes lista)
        {
            if (lista != null)
            {
                foreach (ItemConfigEdoRes item in lista)
                {
                    item.NoObtenerImg = noObtenerImg;
                    AsignarNoObtenerImg(noObtenerImg,item.Detalle);
                }
            }
        }

        private void MetodoRecuperar()
        {
            // Restore replaces the stored configuration with the contents of a user-picked zip, so
            // it asks for confirmation first.
            CajaAlerta.Mostrar("Se Borrarán los registos y se sustituiran por los contenidos en el archivo que proporcione. ¿desea continuar?",
                enumTipoAlerta.Info, enumTipoSecuenciaBotones.SiNo, (bs, ba) =>
                {
                    if ((enumTipoBotonAlerta)bs == enumTipoBotonAlerta.Si)
                    {
                        var opf = new OpenFileDialog();
                        opf.Multiselect = false;
                        opf.Filter = "Archivo Comprimido ZIP(*.zip)|*.zip";

                        // Dialog cancel gives false, and then nothing is uploaded.
                        if (opf.ShowDialog().Value)
                        {
                                WebClient webClient = new WebClient();
                                // Once the upload stream is open, the file bytes are copied into
                                // it. Closing the stream completes the upload, and only then is
                                // the server asked to rebuild the configuration for the selected
                                // company and kind, after which the tree is reloaded.
                                webClient.OpenWriteCompleted += (s, a) =>
                                {
                                    PushData(opf.File.OpenRead(), a.Result);
                                    a.Result.Close();
                                    ServiciosCapturaPoliza.RecuperarConfiguracionBalanceEstadoResultado(cboEmpresas.SelectedId, _esBalance, (ss, aa) =>
                                    {
                                        RecargarRubros(cboEmpresas.SelectedId, (sss, aaa) => { TreeRubros.Focus(); });
                                    });
                                };
                                var restUri = new UriBuilder(Tools.ServerUri() +"Config/FileUploadMethod");
                                // The upload target receives a fixed sessionId value and the
                                // chosen file's plain name as query parameters.
                                restUri.Query = "sessionId=file&Filename=" + opf.File.Name;

                                // Starts the upload; nothing more happens until OpenWriteCompleted
                                // fires.
                                webClient.OpenWriteAsync(restUri.Uri);
                        }
                    }
                });
        }
        /// <summary>
        /// Copies input to output in 4096-byte chunks until Read returns 0. Example: a 10000-byte
        /// file is written as 4096, 4096 and 1808 bytes. Neither stream is closed here; the caller
        /// closes the output.
        /// </summary>
        private void PushData(Stream input, Stream output)
        {
            var bytes = new byte[4096];
            int n;

            while ((n = input.Read(bytes, 0, bytes.Length)) != 0)
            {
                output.Write(bytes, 0, n);
            }
        }
        #endregion

        #region METODOS
        /// <summary>
        /// Keeps chkExpand and chkCollapse mutually exclusive, so RecargarRubros can read
        /// chkCollapse to restore the same state after every reload.
        /// </summary>
        private void ExpandCollapse(bool Expand)
        {
            chkExpand.IsChecked = Expand;
            chkCollapse.IsChecked = !Expand;

            if (Expand)
                TreeRubros.ExpandAll();
            else
                TreeRubros.CollapseAll();
        }

        /// <summary>
        /// Loads the tree for a company from the balance or income-statement endpoint and replaces
        /// _list and the ItemsSource with it. On success it waits 100 ms, reapplies expand or
        /// collapse from chkCollapse, then calls _callback. On error it only clears the busy
        /// indicator, so _list, the tree and the callback are left untouched.
        /// </summary>
        private void RecargarRubros(int idEmpresa, EventHandler _callback = null)
        {
            busy_configuracion_rubros.IsBusy = true;
            AjaxRequest objAjaxRequest = new AjaxRequest();
            objAjaxRequest.Uri = "Contabilidad/" + (_esBalance ? "ObtenerRubrosBalance" : "ObtenerRubrosEstadoResultado");
            objAjaxRequest.Params = new Dictionary<string, object> { { "idEmpresa", idEmpresa } };
            objAjaxRequest.AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
            {
                busy_configuracion_rubros.IsBusy = false;
                if (a.Error==null)
                {
                    _list = (ListaItemConfigEdoRes)JsonManager.ConvertJsonToObject(typeof(ListaItemConfigEdoRes), a.Result);
                    TreeRubros.ItemsSource = _list;
                    int TIEMPO_ESPERA = 100;
                    // Expand or collapse and the callback run in a one-shot 100 ms timer after the
                    // new ItemsSource is set, not in the same step.
                    Tools.TimerUnaSolaVez(TIEMPO_ESPERA, (ss, aa) =>
                    {
                        if (chkCollapse.IsChecked)
                            TreeRubros.CollapseAll();
                        else
                            TreeRubros.ExpandAll();
                        if (_callback != null)
                            _callback(null, new EventArgs());
                    });
                }
            };
            objAjaxRequest.Request();
        }
        #endregion

        #region CONTROLES


        #region COMPONENTE TREEVIEW
        /// <summary>
        /// A single click cancels an open rename. The second click of a double click (ClickCount 2)
        /// does not, so StackPanel_DoubleClick can open the editor on it. The menu is closed and
        /// the tree focused in every case.
        /// </summary>
        private void StackPanel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ClickCount == 1)
            {
                MostrarOcultarRenombrar(_spParentEditando, false);
            }
            CerrarContextMenu();
            TreeRubros.Focus();
        }

        private void StackPanel_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
             
        }

        /// <summary>
        /// Builds and shows the context menu for the selected node on right-button up. Nothing
        /// appears when no node is selected. The event is marked handled, and any previous menu is
        /// closed first.
        /// </summary>
        private void StackPanel_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            CerrarContextMenu();
            e.Handled = true;

            if (TreeRubros.SelectedItem != null)
            {
                ItemConfigEdoRes _itemSeleccionado = (ItemConfigEdoRes)TreeRubros.SelectedItem;
                _contextMenu = new MenuClickDerecho()
                {
                    Visibility = Visibility.Visible,
                    Fondo = null,
                    FocoItem = null
                };
                StackPanel spParent = (StackPanel)sender;
                // Captured now for the rename entries, since _contextMenu_ClickMenu only gets the
                // menu entry as sender. This relies on the node template nesting panels at child
                // index 0.
                _spToRename = (StackPanel)((StackPanel)spParent.Children[0]).Children[0];
                // Entries by node type. Seccion and Subtotal only allow adding a rubro. Rubro and
                // SubRubro allow assigning an account, a report-kind toggle, adding the next level
                // down, renaming and deleting. SubSubRubro has the same entries minus adding a
                // child. Cuenta allows unassigning, the subaccount toggle, reordering and, on the
                // income statement only, the sales toggle.
                switch (_itemSeleccionado.Tipo)
                {
                    case enumTipoConfEdoRes.Seccion:
                    case enumTipoConfEdoRes.Subtotal:
                        _contextMenu.Items = new ListaClickDerechoItem 
                        {
                            new ClickDerechoItem { 
                                Nombre = "alta_rubro", Texto = "Alta de Rubro", Icono = new Image{
                                    Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/EstadoResultados/Rubro_add.png", UriKind.Relative))
                                }
                            }
                        };
                        break;
                    case enumTipoConfEdoRes.Rubro:
                        _contextMenu.Items = new ListaClickDerechoItem 
                        {
                            new ClickDerechoItem{
                                Nombre="asignar_cuenta", Texto="Asignar Cuenta Contable",Icono = new Image{
                                    Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/EstadoResultados/CuentaContable_add.png", UriKind.Relative))
                                }
                            },
                        };
                        // On the balance sheet a rubro gets "aplica_estado_resultado". On the
                        // income statement it gets the saldo toggle, whose name and icon flip with
                        // the current flag: with UsarSaldoAlMomento true the entry is
                        // "quitar_saldo_al_momento" with the _remove icon, while the text stays
                        // the same.
                        if (_esBalance)
                            _contextMenu.Items.Add(new ClickDerechoItem { Nombre = "aplica_estado_resultado", Texto = "Aplica Estado de Resultado", Icono = new Image { Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/EstadoResultados/AplicaEstadoResultado.png", UriKind.Relative)) } });
                        else
                            _contextMenu.Items.Add(new ClickDerechoItem { Nombre = (_itemSeleccionado.UsarSaldoAlMomento ? "quitar_" : "") +"saldo_al_momento", Texto = "Mostrar Saldo Al Momento", Icono = new Image { Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/EstadoResultados/SumaAlMomento" + (_itemSeleccionado.UsarSaldoAlMomento ? "_remove" : "") + ".png", UriKind.Relative)) } });
                        // Separator entries are named "-" and disabled, and "-" matches no case in
                        // _contextMenu_ClickMenu, so choosing one does nothing.
                        _contextMenu.Items.Add(new ClickDerechoItem { Nombre = "-", Texto = "------------------------------", Icono = new Image { Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/EstadoResultados/Menu_empty.png", UriKind.Relative)) }, Habilitado = false });
                        _contextMenu.Items.Add(new ClickDerechoItem
                        {
                            Nombre = "alta_subrubro", Texto = "Alta de SubRubro", Icono = new Image
                            {
                                Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/EstadoResultados/SubRubro_add.png", UriKind.Relative))
                            }
                        });
                        _contextMenu.Items.Add(new ClickDerechoItem { Nombre = "-", Texto = "------------------------------", Icono = new Image { Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/EstadoResultados/Menu_empty.png", UriKind.Relative)) }, Habilitado = false });
                        _contextMenu.Items.Add(new ClickDerechoItem{ 
                            Nombre="renombrar_rubro", Texto="Renombrar Rubro", Icono = new Image{
                        Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/EstadoResultados/Rubro_rename.png", UriKind.Relative))
                        }
                        });
                        _contextMenu.Items.Add(new ClickDerechoItem
                        {
                            Nombre = "eliminar_rubro",
                            Texto = "Eliminar Rubro",
                            Icono = new Image
                            {
                                Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/EstadoResultados/Rubro_remove.png", UriKind.Relative))
                            }
                        });
                        break;
                    case enumTipoConfEdoRes.SubRubro:
                        _contextMenu.Items = new ListaClickDerechoItem 
                        {
                            new ClickDerechoItem{
                                Nombre="asignar_cuenta", Texto="Asignar Cuenta Contable",Icono = new Image{
                                    Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/EstadoResultados/CuentaContable_add.png", UriKind.Relative))
                                }
                            },
                        };
                        // Same report-kind choice as for a rubro, but offered at the subrubro
                        // level.
                        if (_esBalance)
                            _contextMenu.Items.Add(new ClickDerechoItem { Nombre = "aplica_estado_resultado", Texto = "Aplica Estado de Resultado", Icono = new Image { Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/EstadoResultados/AplicaEstadoResultado.png", UriKind.Relative)) } });
                        else
                            _contextMenu.Items.Add(new ClickDerechoItem { Nombre = (_itemSeleccionado.UsarSaldoAlMomento ? "quitar_" : "") + "saldo_al_momento", Texto = "Mostrar Saldo Al Momento", Icono = new Image { Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/EstadoResultados/SumaAlMomento" + (_itemSeleccionado.UsarSaldoAlMomento ? "_remove" : "") + ".png", UriKind.Relative)) } });
                        _contextMenu.Items.Add(new ClickDerechoItem { Nombre = "-", Texto = "------------------------------", Icono = new Image { Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/EstadoResultados/Menu_empty.png", UriKind.Relative)) }, Habilitado = false });
                        _contextMenu.Items.Add(new ClickDerechoItem
                        {
                            Nombre = "alta_subsubrubro",
                            Texto = "Alta de SubSubRubro",
                            Icono = new Image
                            {
                                Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/EstadoResultados/SubSubRubro_add.png", UriKind.Relative))
                            }
                        });
                        _contextMenu.Items.Add(new ClickDerechoItem { Nombre = "-", Texto = "------------------------------", Icono = new Image { Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/EstadoResultados/Menu_empty.png", UriKind.Relative)) }, Habilitado = false });
                        _contextMenu.Items.Add(new ClickDerechoItem
                        {
                            Nombre = "renombrar_subrubro",
                            Texto = "Renombrar SubRubro",
                            Icono = new Image
                            {
                                Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/EstadoResultados/SubRubro_rename.png", UriKind.Relative))
                            }
                        });
                        _contextMenu.Items.Add(new ClickDerechoItem
                        {
                            Nombre = "eliminar_subrubro",
                            Texto = "Eliminar SubRubro",
                            Icono = new Image
                            {
                                Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/EstadoResultados/SubRubro_remove.png", UriKind.Relative))
                            }
                        });
                        break;
                    case enumTipoConfEdoRes.SubSubRubro:
                        _contextMenu.Items = new ListaClickDerechoItem 
                        {
                              new ClickDerechoItem { 
                                    Nombre="asignar_cuenta", Texto="Asignar Cuenta Contable",Icono = new Image{
                                        Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/EstadoResultados/CuentaContable_add.png", UriKind.Relative))
                                    }
                                }
                        };
                        // Subsubrubros get the same toggle pair; there is no level below them, so
                        // no "alta" entry follows.
                        if (_esBalance)
                            _contextMenu.Items.Add(new ClickDerechoItem { Nombre = "aplica_estado_resultado", Texto = "Aplica Estado de Resultado", Icono = new Image { Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/EstadoResultados/AplicaEstadoResultado.png", UriKind.Relative)) } });
                        else
                            _contextMenu.Items.Add(new ClickDerechoItem { Nombre = (_itemSeleccionado.UsarSaldoAlMomento ? "quitar_" : "") + "saldo_al_momento", Texto = "Mostrar Saldo Al Momento", Icono = new Image { Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/EstadoResultados/SumaAlMomento" + (_itemSeleccionado.UsarSaldoAlMomento ? "_remove" : "") + ".png", UriKind.Relative)) } });
                        _contextMenu.Items.Add(new ClickDerechoItem { Nombre = "-", Texto = "------------------------------", Icono = new Image { Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/EstadoResultados/Menu_empty.png", UriKind.Relative)) }, Habilitado = false });
                        _contextMenu.Items.Add(new ClickDerechoItem
                        {
                            Nombre = "renombrar_subsubrubro",
                            Texto = "Renombrar SubSubRubro",
                            Icono = new Image
                            {
                                Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/EstadoResultados/SubSubRubro_rename.png", UriKind.Relative))
                            }
                        });
                        _contextMenu.Items.Add(new ClickDerechoItem
                        {
                            Nombre = "eliminar_subsubrubro",
                            Texto = "Eliminar SubSubRubro",
                            Icono = new Image
                            {
                                Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/EstadoResultados/SubSubRubro_remove.png", UriKind.Relative))
                            }
                        });
                        break;
                    case enumTipoConfEdoRes.Cuenta:
                        // Account nodes cannot be renamed or deleted here; they can only be
                        // unassigned.
                        _contextMenu.Items = new ListaClickDerechoItem 
                        {                              
                            new ClickDerechoItem { 
                                    Nombre="desasignar_cuenta", Texto="Desasignar Cuenta Contable",Icono = new Image{
                                        Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/EstadoResultados/CuentaContable_remove.png", UriKind.Relative))
                                    }
                                },
                            new ClickDerechoItem { 
                                    Nombre=(_itemSeleccionado.CuentaSubCuenta? "quitar_" : "") +"es_cuenta_subcuenta", 
                                    Texto=(_itemSeleccionado.CuentaSubCuenta? "No " : "") +"Mostrar SubCuentas (2do. Nivel)",
                                    Icono = new Image{
                                        Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/EstadoResultados/CuentaSubCuenta" +(_itemSeleccionado.CuentaSubCuenta? "_remove" : "") +".png", UriKind.Relative))
                                    }
                                },
                            new ClickDerechoItem { 
                                    Nombre="cambiar_orden_cuenta", Texto="Cambiar Orden", Icono = new Image{
                                        Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/EstadoResultados/CuentaContable_Orden.png", UriKind.Relative))
                                    }
                                }
                        };
                        // The sales-account toggle is offered only on the income statement, with
                        // the same "quitar_" naming as the other toggles.
                        if (!_esBalance)
                            _contextMenu.Items.Add(new ClickDerechoItem { Nombre = (_itemSeleccionado.EsVenta ? "quitar_" : "") + "es_ventas", Texto = "Es Cuenta de Ventas", Icono = new Image { Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/EstadoResultados/EsVenta" + (_itemSeleccionado.EsVenta ? "_remove" : "") + ".png", UriKind.Relative)) } });
                        break;
                }
                _contextMenu.ClickMenu += new EventHandler(_contextMenu_ClickMenu);
                // GetPosition(null) gives the pointer position relative to the application root,
                // which is where the menu is placed.
                _contextMenu.PosicionarXY(e.GetPosition(null).X, e.GetPosition(null).Y);
                _contextMenu.Mostrar(true);
                // Losing focus closes the menu, so clicking elsewhere dismisses it.
                _contextMenu.LostFocus += (s, a) => { CerrarContextMenu(); };
            }
        }

        /// <summary>
        /// Handles a chosen menu entry for the selected node. The case labels match the Nombre
        /// values set in StackPanel_MouseRightButtonUp once any "itemMenu" text is removed from the
        /// sender's string. Toggles come in pairs, where the "quitar_" form clears the flag.
        /// </summary>
        void _contextMenu_ClickMenu(object sender, EventArgs e)
        {
            if (TreeRubros.SelectedItem != null)
            {
                ItemConfigEdoRes _itemSeleccionado = (ItemConfigEdoRes)TreeRubros.SelectedItem;
                // The parent is null for a top-level node. The delete and unassign cases remove
                // the item from this parent's Detalle on success.
                ItemConfigEdoRes _itemParentSeleccionado = TreeRubros.GetParentItem(_itemSeleccionado) != null ? (ItemConfigEdoRes)(TreeRubros.GetParentItem(_itemSeleccionado)) : null;
                switch (sender.ToString().Replace("itemMenu",""))
                {
                    case "alta_rubro":
                    case "alta_subrubro":
                    case "alta_subsubrubro":
                        // The child is added to the selected node's Detalle in memory and then
                        // selected; the tree is not reloaded.
                        PopupAltaRubroEstadoResultados popupAlta = new PopupAltaRubroEstadoResultados(_itemSeleccionado);
                        popupAlta.DespuesGuardar += (s, a) =>
                        {
                            ItemConfigEdoRes item = (ItemConfigEdoRes)s;
                            _itemSeleccionado.Detalle.Add(item);
                            TreeRubros.SelectItem(item);
                        };
                        popupAlta.Show();
                        break;
                    case "renombrar_rubro":
                    case "renombrar_subrubro":
                    case "renombrar_subsubrubro":
                        // Uses the panel captured at right-click and shows its rename TextBox;
                        // MetodoRenombrar sends the new name later.
                        if (_spToRename != null)
                            MostrarOcultarRenombrar(_spToRename, true);
                        break;
                    case "eliminar_rubro":
                    case "eliminar_subrubro":
                    case "eliminar_subsubrubro":
                        // The confirmation shows the node type and name. On "Si" the server
                        // deletes by numeric type code and id.
                        CajaAlerta.Mostrar("¿Esta Seguro de Eliminar el " + _itemSeleccionado.Tipo.ToString() + ": " + _itemSeleccionado.Nombre + "?",
                        enumTipoAlerta.Info, enumTipoSecuenciaBotones.SiNo, (s, a) =>
                        {
                            if ((enumTipoBotonAlerta)s == enumTipoBotonAlerta.Si)
                            {
                                AjaxRequest objAjaxRequest;
                                objAjaxRequest = new AjaxRequest();
                                objAjaxRequest.Uri = "Contabilidad/EliminarRubroSubRubro";
                                objAjaxRequest.Params = new Dictionary<string, object> { { "tipoEntidad", (int)_itemSeleccionado.Tipo }, { "idEntidad", _itemSeleccionado.Id } };
                                objAjaxRequest.AjaxResponse = delegate(object ss, UploadStringCompletedEventArgs aa)
                                {
                                    if (aa.Error == null)
                                    {
                                        ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);
                                        // On success the node leaves its parent's list and the
                                        // parent is selected; otherwise the server's message is
                                        // shown. Transport errors give no feedback.
                                        if (result.success)
                                        {
                                            _itemParentSeleccionado.Detalle.Remove(_itemSeleccionado);
                                            TreeRubros.SelectItem(_itemParentSeleccionado);
                                        }
                                        else
                                            CajaAlerta.Mostrar(result.message);
                                    }
                                };
                                objAjaxRequest.Request();
                            }
                        });
                        break;
                    case "asignar_cuenta":
                        // The account picker works on the selected node within the selected
                        // company.
                        PopupAsignarCuentaMayorEstadoResultado popupAsignarCuenta = new PopupAsignarCuentaMayorEstadoResultado(_itemSeleccionado, cboEmpresas.SelectedId);
                        popupAsignarCuenta.DespuesAsignarCuenta += (s, a) =>
                        {
                            ItemConfigEdoRes _itemParentRefrescar = (ItemConfigEdoRes)s;
                            // After an assignment the whole tree is reloaded. The path to the
                            // previously selected item is then expanded, and the item selected 100
                            // ms later.
                            RecargarRubros(cboEmpresas.SelectedId,(rs,ra)=>{
                                TreeRubros.ExpandPath(_itemSeleccionado);
                                Tools.TimerUnaSolaVez(100, (sss, aaa) =>
                                {
                                    TreeRubros.SelectItem(_itemSeleccionado);
                                });
                            });
                        };
                        popupAsignarCuenta.Show();
                        break;
                    case "cambiar_orden_cuenta":
                        // Reordering needs both the account and its parent, because the order is
                        // among the parent's accounts.
                        PopupCambiarOrden popupCambiarOrden = new PopupCambiarOrden(_itemParentSeleccionado, _itemSeleccionado);
                        popupCambiarOrden.CambioOrden += (cs, ca) =>
                        {
                            // As with assignment, a changed order triggers a full reload, then
                            // expand and a delayed select.
                            RecargarRubros(cboEmpresas.SelectedId,(rs,ra)=>{
                                TreeRubros.ExpandPath(_itemSeleccionado);
                                Tools.TimerUnaSolaVez(100, (sss, aaa) =>
                                {
                                    TreeRubros.SelectItem(_itemSeleccionado);
                                });
                            });
                        };
                        popupCambiarOrden.Show();
                        break;
                    case "desasignar_cuenta":
                        // Unassigns by the account's id, then on success removes it from the
                        // parent's Detalle and selects the parent, or shows the server's message.
                        CajaAlerta.Mostrar(string.Format("¿Esta Seguro de Desasignar la Cuenta: {0}?", _itemSeleccionado.ToolTipRender),
                        enumTipoAlerta.Info, enumTipoSecuenciaBotones.SiNo, (s, a) =>
                        {
                            if ((enumTipoBotonAlerta)s == enumTipoBotonAlerta.Si)
                            {
                                AjaxRequest objAjaxRequest;
                                objAjaxRequest = new AjaxRequest();
                                objAjaxRequest.Uri = "Contabilidad/DesasignarCuenta";
                                objAjaxRequest.Params = new Dictionary<string, object> { { "idCuenta", _itemSeleccionado.Id } };
                                objAjaxRequest.AjaxResponse = delegate(object ss, UploadStringCompletedEventArgs aa)
                                {
                                    if (aa.Error == null)
                                    {
                                        ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);
                                        if (result.success)
                                        {
                                            _itemParentSeleccionado.Detalle.Remove(_itemSeleccionado);
                                            TreeRubros.SelectItem(_itemParentSeleccionado);
                                        }
                                        else
                                            CajaAlerta.Mostrar(result.message);
                                    }
                                };
                                objAjaxRequest.Request();
                            }
                        });                        
                        break;
                    case "aplica_estado_resultado":
                        // Sends the balance-sheet flag for this node by type code and id. The
                        // response handler is empty, so the local tree is not changed.
                        AjaxRequest objAplicaEdoRes = new AjaxRequest();
                        objAplicaEdoRes.Uri = "Contabilidad/AplicaEstadoResultadoRubro";
                        objAplicaEdoRes.Params = new Dictionary<string, object> { { "tipoEntidad", (int)_itemSeleccionado.Tipo }, { "idEntidad", _itemSeleccionado.Id } };
                        objAplicaEdoRes.AjaxResponse = delegate(object ss, UploadStringCompletedEventArgs aa)
                        {
                        };
                        objAplicaEdoRes.Request();
                        break;
                    case "saldo_al_momento":
                    case "quitar_saldo_al_momento":
                        // asignar is true for "saldo_al_momento" and false for
                        // "quitar_saldo_al_momento". The local flag changes only when the request
                        // has no error, so the next menu shows the opposite entry.
                        AjaxRequest objSaldoAlMomento = new AjaxRequest();
                        objSaldoAlMomento.Uri = "Contabilidad/AplicaSaldoAlMomento";
                        objSaldoAlMomento.Params = new Dictionary<string, object>
                        {
                            { "tipoEntidad", (int)_itemSeleccionado.Tipo },
                            { "idEntidad", _itemSeleccionado.Id },
                            { "asignar", sender.ToString().Replace("itemMenu","") == "saldo_al_momento" }
                        };
                        objSaldoAlMomento.AjaxResponse = delegate(object ss, UploadStringCompletedEventArgs aa)
                        {
                            if (aa.Error == null)
                            {
                                _itemSeleccionado.UsarSaldoAlMomento = sender.ToString().Replace("itemMenu", "") == "saldo_al_momento";
                            }
                        };
                        objSaldoAlMomento.Request();
                        break;
                    case "es_ventas":
                    case "quitar_es_ventas":
                        // Same pattern for the sales flag, keyed by account id only.
                        AjaxRequest objEsCuentaVenta = new AjaxRequest();
                        objEsCuentaVenta.Uri = "Contabilidad/AplicaEsVenta";
                        objEsCuentaVenta.Params = new Dictionary<string, object>
                        {
                            { "idCuenta", _itemSeleccionado.Id },
                            { "asignar", sender.ToString().Replace("itemMenu", "") == "es_ventas" }
                        };
                        objEsCuentaVenta.AjaxResponse = delegate(object ss, UploadStringCompletedEventArgs aa)
                        {
                            if (aa.Error == null)
                            {
                                _itemSeleccionado.EsVenta = sender.ToString().Replace("itemMenu", "") == "es_ventas";
                            }
                        };
                        objEsCuentaVenta.Request();
                        break;
                    case "es_cuenta_subcuenta":
                    case "quitar_es_cuenta_subcuenta":
                        // Same pattern for the subaccount flag. The local CuentaSubCuenta value
                        // decides the entry name and text the next time the menu opens.
                        AjaxRequest objEsCuentaSubCuenta= new AjaxRequest();
                        objEsCuentaSubCuenta.Uri = "Contabilidad/AplicaCuentaSubCuenta";
                        objEsCuentaSubCuenta.Params = new Dictionary<string, object>
                        {
                            { "idCuenta", _itemSeleccionado.Id },
                            { "asignar", sender.ToString().Replace("itemMenu", "") == "es_cuenta_subcuenta" }
                        };
                        objEsCuentaSubCuenta.AjaxResponse = delegate(object ss, UploadStringCompletedEventArgs aa)
                        {
                            if (aa.Error == null)
                            {
                                _itemSeleccionado.CuentaSubCuenta = sender.ToString().Replace("itemMenu", "") == "es_cuenta_subcuenta";
                            }
                        };
                        objEsCuentaSubCuenta.Request();
                        break;
                }

            }
        }

        /// <summary>
        /// Searches for an item equal to the given one by CompararItems, looking only under the
        /// first top-level element of the bound list, down three levels (rubro, subrubro,
        /// subsubrubro). It returns null when no match is found.
        /// </summary>
        private ItemConfigEdoRes BuscarItemTreeview(ItemConfigEdoRes item)
        {
            ItemConfigEdoRes result = null;
            ItemConfigEdoRes seccion = ((ListaItemConfigEdoRes)TreeRubros.ItemsSource)[0];
            foreach (ItemConfigEdoRes rubro in seccion.Detalle)
            {
                if (CompararItems(rubro, item))
                {
                    result = rubro;
                    break;
                }
                foreach (ItemConfigEdoRes subRubro in rubro.Detalle)
                {
                    if (CompararItems(subRubro, item))
                    {
                        result = subRubro;
                        break;
                    }
                    foreach (ItemConfigEdoRes subSubRubro in subRubro.Detalle)
                    {
                        if (CompararItems(subSubRubro, item))
                        {
                            result = subSubRubro;
                            break;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Two items count as the same when Id, Clave, Nombre and Tipo all match, so distinct
        /// instances, such as those from a reload, can still compare equal.
        /// </summary>
        private bool CompararItems(ItemConfigEdoRes _item1, ItemConfigEdoRes _item2)
        {
            return _item1.Id == _item2.Id && _item1.Clave == _item2.Clave && _item1.Nombre == _item2.Nombre && _item1.Tipo == _item2.Tipo;
        }
        /// <summary>
        /// Safe to call when no menu is open. Clearing the field also lets a later right click
        /// build a fresh menu.
        /// </summary>
        private void CerrarContextMenu()
        {
            if (_contextMenu != null)
            {
                _contextMenu.Mostrar(false);
                _contextMenu = null;
            }
        }

        /// <summary>
        /// A double click on a node panel opens its inline editor; MostrarOcultarRenombrar ignores
        /// node types that cannot be renamed.
        /// </summary>
        private void StackPanel_DoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (e.ClickCount == 2)
                MostrarOcultarRenombrar((StackPanel)sender, true);
        }

        /// <summary>
        /// In the rename TextBox, the Tools "next" navigation key saves the name and the "previous"
        /// key cancels. The TextBox sits in a child panel of the node panel, hence the two Parent
        /// steps.
        /// </summary>
        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox tb = (TextBox)sender;
            StackPanel spHijo = (StackPanel)tb.Parent;
            StackPanel spPadre = (StackPanel)spHijo.Parent;
            if (Tools.teclaNavegacionSiguiente(e))
            {
                MetodoRenombrar(spPadre);
            }
            else if (Tools.teclaNavegacionAnterior(e))
            {
                MostrarOcultarRenombrar(spPadre, false);
            }
        }
        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// Sends the selected node's type code, id and the TextBox text to the server. The node
        /// panel layout is label at Children[1] and edit panel at Children[2] with the TextBox
        /// first.
        /// </summary>
        private void MetodoRenombrar(StackPanel spParent)
        {            
            StackPanel spHijo = (StackPanel)spParent.Children[2];
            TextBox txt = (TextBox)spHijo.Children[0];
            ItemConfigEdoRes _itemSeleccionado = (ItemConfigEdoRes)TreeRubros.SelectedItem;
            AjaxRequest objAjaxRequest = new AjaxRequest();
            objAjaxRequest.Uri = "Contabilidad/ActualizarRubroSubRubro";
            objAjaxRequest.Params = new Dictionary<string, object>
            {
                { "tipoEntidad", (int)_itemSeleccionado.Tipo },
                { "idEntidad", _itemSeleccionado.Id },
                { "nombre", txt.Text }
            };
            // The response handler does not check for an error. It copies the text into the
            // visible label and closes the editor; the item's own Nombre is not changed here.
            objAjaxRequest.AjaxResponse = delegate(object sss, UploadStringCompletedEventArgs aaa)
            {
                TextBlock tb = (TextBlock)spParent.Children[1];
                tb.Text = txt.Text;
                MostrarOcultarRenombrar(spParent, false);
            };
            objAjaxRequest.Request();
        }
        

        /// <summary>
        /// Switches a node panel between its label and its edit panel, but only for rubro, subrubro
        /// and subsubrubro nodes, and does nothing when spParent is null. Showing records the panel
        /// in _spParentEditando, fills the box from the label and focuses it after 100 ms; hiding
        /// clears that field.
        /// </summary>
        private void MostrarOcultarRenombrar(StackPanel spParent, bool mostrar)
        {
            ItemConfigEdoRes _itemSeleccionado = (ItemConfigEdoRes)TreeRubros.SelectedItem;
            if (spParent != null)
            {
                if (_itemSeleccionado.Tipo == enumTipoConfEdoRes.Rubro || _itemSeleccionado.Tipo == enumTipoConfEdoRes.SubRubro || _itemSeleccionado.Tipo == enumTipoConfEdoRes.SubSubRubro)
                {
                    TextBlock tb = (TextBlock)spParent.Children[1];
                    StackPanel spHijo = (StackPanel)spParent.Children[2];
                    TextBox txt = (TextBox)spHijo.Children[0];
                    tb.Visibility = mostrar ? Visibility.Collapsed : Visibility.Visible;
                    spHijo.Visibility = mostrar ? Visibility.Visible : Visibility.Collapsed;
                    if (mostrar)
                    {
                        _spParentEditando = spParent;
                        txt.Text = tb.Text;
                        int TIEMPO_ESPERA = 100;
                        Tools.TimerUnaSolaVez(TIEMPO_ESPERA, (s, a) => { txt.Focus(); });
                    }
                    else
                        _spParentEditando = null;
                }
            }
        }

        /// <summary>
        /// The OK image sits in the edit panel, so its grandparent is the node panel passed to
        /// MetodoRenombrar.
        /// </summary>
        private void imgOK_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Image img = (Image)sender;
            StackPanel sp = (StackPanel)img.Parent;
            StackPanel spPadre = (StackPanel)sp.Parent;
            MetodoRenombrar(spPadre);
        }

        /// <summary>
        /// Cancel just hides the editor, so the label keeps its old text and nothing is sent.
        /// </summary>
        private void imgCancel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Image img = (Image)sender;
            StackPanel sp = (StackPanel)img.Parent;
            StackPanel spPadre = (StackPanel)sp.Parent;
            MostrarOcultarRenombrar(spPadre, false);
        }

        #endregion

        #endregion



    }
}
