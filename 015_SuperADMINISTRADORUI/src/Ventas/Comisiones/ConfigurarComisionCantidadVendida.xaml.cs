/*
 * A Silverlight page for setting up commissions by quantity sold for one company and branch. The
 * header entity lives in the persistence control ctrlAP, and its detail rows are edited in
 * gridComisiones. The first Loaded event sets up ctrlAP, the generic information dialog and the
 * button bar. When the base page's request manager reports the form complete, the page loads the
 * most recent commission. Choosing a branch looks up the commission for that company and branch.
 * ResultadoBusqueda then picks between new and existing handling, reloads the combos
 * asynchronously, and binds the entity only in their callback. Saving is hooked to ctrlAP's
 * AntesGrabarEntidad, and deleting reloads the last commission afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Helpers;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Home;
using System.Windows.Input;

namespace SuperADMINISTRADOR.UI.Ventas.Comisiones
{
    public partial class ConfigurarComisionCantidadVendida : PaginaBase
    {
        /// <summary>
        /// Set after the first Loaded pass has wired handlers and set up the bar, so later Loaded
        /// events do not subscribe the same handlers again.
        /// </summary>
        private bool _loaded;
        /// <summary>
        /// True from the moment a save starts until the server response arrives or the empty-detail
        /// alert is closed; while true, further save triggers do nothing.
        /// </summary>
        private bool _estaGrabando;
        /// <summary>
        /// Starts empty and is filled only when the asynchronous key mask request in
        /// RequestManager_FormComplete answers.
        /// </summary>
        private string _mascaraCapturaClave;

        #region "CONSTRUCTOR"
        public ConfigurarComisionCantidadVendida()
        {
            InitializeComponent();

            _loaded = false;
            _estaGrabando = false;
            _mascaraCapturaClave = "";
            // Eventos de los controles.
            this.Loaded += new RoutedEventHandler(ConfigurarComisionCantidadVendida_Loaded);
            gridComisiones.InicioEdicion += new EventHandler(gridComisiones_InicioEdicion);
            gridComisiones.DespuesEliminarRegistro += new EventHandler(gridComisiones_DespuesEliminarRegistro);
            gridComisiones.FinEdicionCelda += new EventHandler(gridComisiones_FinEdicionCelda);
            // The grid is told which entity type each row is and which list type holds the rows;
            // the save step assigns the grid's list directly to Detalle.
            gridComisiones.TipoEntidadCaptura = typeof(ComisionCantidadVendidadDetalle);
            gridComisiones.TipoEntidadCapturaLista = typeof(ListaComisionCantidadVendidadDetalle);
            gridComisiones.FinEdicionRenglon += (s, a) => {
            };
            gridComisiones.EditorKeyDown += new KeyEventHandler(gridComisiones_EditorKeyDown);
            gridComisiones.ProponerUltimoRenglon = false;
            // Both hyperlink labels open another screen by name through the main page found up the
            // visual tree.
            lblEmpresa.Hipervinculo_onClick += (s, a) =>
            {
                PaginaPrincipal.AbrirPantalla("Empresas");
            };
            // Selecting a company only reloads the branch list, and the commission lookup waits
            // for a branch selection.
            cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);
            lblSucursal.Hipervinculo_onClick += (s, a) =>
            {
                PaginaPrincipal.AbrirPantalla("Sucursales");
            };
            cboSucursales.ElementoSeleccionado += new EventHandler(cboSucursales_ElementoSeleccionado);
        }
        #endregion

        #region "EVENTOS"

        #region "Loaded"

        void ConfigurarComisionCantidadVendida_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                // ctrlAP must get its entity types, key property and save hook before any search
                // result is assigned to it.
                InicializarAP();
                txtInformacionGenerica.AntesAbrirCaptura += new EventHandler(txtInformacionGenerica_AntesAbrirCaptura);
                txtInformacionGenerica.Aceptar_Click += new EventHandler(txtInformacionGenerica_Aceptar_Click);
                if (PaginaBase != null)
                {
                    // Eventos de la barra.            
                    PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                    PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                    PaginaBase.AyudaPagina = "Ayuda02-06-8Ventas-ConfigurarAsignarComisionesXCantidadVendida.htm";
                }
                BarraBotones barra = PaginaBase.ObtenerBarraBotones();
                // Every button is hidden first, and then only vertical print and exit are made
                // visible.
                barra.OcultarTodosLosBotones();
                barra.MostrarBoton(enumTipoBoton.ImprimirVertical, true);
                barra.MostrarBoton(enumTipoBoton.Salir, true);
                barra.btnEliminar_onClick += new EventHandler(barra_btnEliminar_onClick);
                _loaded = true;

            }
        }

        /// <summary>
        /// The dialog passes the accepted InformacionGenerica as sender, and it is stored on the
        /// entity held by ctrlAP.
        /// </summary>
        private void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
        {
            ((ComisionCantidadVendida)ctrlAP.Entidad).InformacionGenerica = (InformacionGenerica)sender;
        }

        private void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e)
        {
            // Reads the bound DataContext, which AsignarResultadoBusqueda sets to ctrlAP.Entidad.
            // After a search both refer to the same entity, and a fresh InformacionGenerica is
            // supplied when it is null.
            txtInformacionGenerica.EntidadInformacionGenerica = (object)((ComisionCantidadVendida)LayoutRoot_Fuente.DataContext).InformacionGenerica;
            if (((ComisionCantidadVendida)LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
            {
                txtInformacionGenerica.EntidadInformacionGenerica = new InformacionGenerica();
            }
            txtInformacionGenerica.Barra = PaginaBase.ObtenerBarraBotones();
            txtInformacionGenerica.Ap = ctrlAP;
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // The mask request and the commission search run independently, so either response may
            // arrive first.
            ServiciosArticulo.ObtenerMascaraCapturaClave((s, args) =>
            {
                _mascaraCapturaClave = s.ToString();
            });
            BuscarUltimaComisionCantidadVendida();
        }



        #endregion

        #region "Busca Comision"

        /// <summary>
        /// Asks the server for the commission of one company and branch pair. A reply whose first
        /// '|' segment is "false" is ignored, so the screen keeps its previous entity.
        /// </summary>
        private void BuscarComisionCantidadVendida(int idEmpresa, int idSucursal)
        {

            var boQry = new AjaxRequest()
            {
                Uri = "Ventas/BuscarComisionCantidadVendida",
                Params = new Dictionary<string, object>
                   {
                        {"idEmpresa", idEmpresa},
                        {"idSucursal", idSucursal}
                   }
            };
            boQry.AjaxResponse += (s, a) =>
            {
                if (a.Result.Split('|')[0] != "false")
                {
                    ctrlAP.Entidad = (ComisionCantidadVendida)JsonManager.ConvertJsonToObject(typeof(ComisionCantidadVendida), a.Result);
                    ResultadoBusqueda();
                }
            };
            boQry.Request();
        }

        /// <summary>
        /// Same lookup with no parameters. It is used on form completion and after a delete to show
        /// the latest stored commission.
        /// </summary>
        private void BuscarUltimaComisionCantidadVendida()
        {

            var boQry = new AjaxRequest()
            {
                Uri = "Ventas/BuscarUltimaComisionCantidadVendida",
                Params = new Dictionary<string, object>
                {
                }
            };
            boQry.AjaxResponse += (s, a) =>
            {
                if (a.Result.Split('|')[0] != "false")
                {
                    ctrlAP.Entidad = (ComisionCantidadVendida)JsonManager.ConvertJsonToObject(typeof(ComisionCantidadVendida), a.Result);
                    ResultadoBusqueda();
                }
            };
            boQry.Request();
        }

        /// <summary>
        /// Rutina para cuando se busca una Comision de Cantidad vendida
        /// </summary>
        private void ResultadoBusqueda()
        {
            // Cleared so that freshly loaded data does not count as an unsaved change.
            PaginaBase.ObtenerBarraBotones().ModificaRegistro = false;
            // An Id of 0 means the server returned no saved record. An entity with Id 5 skips to
            // the existing-record branch at the end and hides New.
            if (((ComisionCantidadVendida)ctrlAP.Entidad).Id == 0)
            {
                // A null Empresa is replaced by company and branch built from the combos' current
                // selections plus an empty detail list. This keeps the later Empresa.Id and
                // Sucursal.Id reads from failing.
                if (((ComisionCantidadVendida)ctrlAP.Entidad).Empresa == null)
                {
                    ((ComisionCantidadVendida)ctrlAP.Entidad).Empresa = new EmpresaDTO { Id = cboEmpresas.SelectedId };
                    ((ComisionCantidadVendida)ctrlAP.Entidad).Sucursal = new SucursalDTO { Id = cboSucursales.SelectedId };
                    ((ComisionCantidadVendida)ctrlAP.Entidad).Detalle = new ListaComisionCantidadVendidadDetalle();
                }
                // Both ids are 0 when nothing is selected yet, such as on first load.
                // NuevaComision(true) then fills in the connection's company and branch, and the
                // combos are moved to match them.
                if (((ComisionCantidadVendida)ctrlAP.Entidad).Empresa.Id == 0 && ((ComisionCantidadVendida)ctrlAP.Entidad).Sucursal.Id == 0)
                {
                    NuevaComision(true);
                    cboEmpresas.SelectedId = ((ComisionCantidadVendida)ctrlAP.Entidad).Empresa.Id;
                    // The branch list is reloaded filtered by company, and the branch is selected
                    // only in the callback, once that list has loaded.
                    cboSucursales.Recargar("entidad.Empresa.Id=" + ((ComisionCantidadVendida)ctrlAP.Entidad).Empresa.Id, (s, a) =>
                    {
                        cboSucursales.SelectedId = ((ComisionCantidadVendida)ctrlAP.Entidad).Sucursal.Id;
                    }, null, "0");
                    AsignarResultadoBusqueda(
                        (s, a) =>
                        {
                            gridComisiones.Foco(200);
                        }
                    );
                    return;
                }
                // Unsaved entity with a company already set, for example a branch that has no
                // commission yet: New is shown and the empty entity is bound.
                ctrlAP.MostrarNuevo();
                AsignarResultadoBusqueda(
                    (s, a) =>
                    {
                        gridComisiones.Foco(200);
                    }
                );
                return;
            }
            ctrlAP.OcultarNuevo();
            AsignarResultadoBusqueda(
                (s, a) =>
                {
                    gridComisiones.Foco(200);
                    // Reset again after rebinding, once the asynchronous combo reload has
                    // finished.
                    PaginaBase.ObtenerBarraBotones().ModificaRegistro = false;
                }
            );
        }

        /// <summary>
        /// Binding happens only inside the RecargarCombos callback. For a saved entity the
        /// DataContext and grid switch after the branch list reloads, and otherwise they switch at
        /// once.
        /// </summary>
        private void AsignarResultadoBusqueda(EventHandler callback = null)
        {
            // Realiza el rencargar de los combos
            RecargarCombos((s, a) =>
            {
                LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                ctrlAP.TotalRegistros();
                gridComisiones.FuenteDatos = ((ComisionCantidadVendida)ctrlAP.Entidad).Detalle;
                if (callback != null)
                {
                    callback.Invoke(this, new EventArgs());
                }
            });
        }

        private void RecargarCombos(EventHandler _callBack = null)
        {
            // Only saved entities drive the combos. With Id 5 and company 2, the company combo is
            // set to 2, branches reload with the filter "entidad.Empresa.Id=2", and the entity's
            // branch is then selected. An Id of 0 runs the callback synchronously and leaves the
            // combos untouched.
            if (((ComisionCantidadVendida)ctrlAP.Entidad).Id > 0)
            {
                cboEmpresas.SelectedId = ((ComisionCantidadVendida)ctrlAP.Entidad).Empresa.Id;
                cboSucursales.Recargar("entidad.Empresa.Id=" + cboEmpresas.SelectedId,
                    (s, a) =>
                    {
                        cboSucursales.SelectedId = ((ComisionCantidadVendida)ctrlAP.Entidad).Sucursal.Id;
                        if (_callBack != null)
                        {
                            _callBack.Invoke(this, new EventArgs());
                        };
                    }
                    , null, "0");
            }
            else
            {
                if (_callBack != null)
                {
                    _callBack.Invoke(this, new EventArgs());
                };
            }
        }


        /// <summary>
        /// With limpiando true, the entity is replaced by an empty one using the connection's
        /// company and branch. With false, the current data is kept but the header and detail ids
        /// are set to 0, the value ResultadoBusqueda treats as unsaved, and each row is unlinked
        /// from its parent.
        /// </summary>
        private void NuevaComision(bool limpiando)
        {
            ctrlAP.MostrarNuevo();
            if (limpiando)
            {
                ctrlAP.Entidad = new ComisionCantidadVendida
                 {
                     Empresa = new EmpresaDTO { Id = PaginaPrincipal.DatosConexion.idEmpresa },
                     Sucursal = new SucursalDTO { Id = PaginaPrincipal.DatosConexion.idSucursal },
                     Detalle = new ListaComisionCantidadVendidadDetalle()
                 };
            }
            else
            {
                ((ComisionCantidadVendida)ctrlAP.Entidad).Id = 0;
                // This branch iterates Detalle directly, so it expects the current entity to
                // already hold a detail list.
                foreach (var det in ((ComisionCantidadVendida)ctrlAP.Entidad).Detalle)
                {
                    det.Id = 0;
                    det.ComisionCantidadVendida = null;
                }
            }
        }

        #endregion

        #region "Eventos de los controles"

        #region "Eventos de Combos"

        private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            // The filter string embeds the selected company id, for example
            // "entidad.Empresa.Id=3".
            cboSucursales.Recargar("entidad.Empresa.Id=" + cboEmpresas.SelectedId,
                (s, a) =>
                {

                }, null, "0");
        }

        private void cboSucursales_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Uses whatever company is selected at that moment together with the new branch.
            BuscarComisionCantidadVendida(cboEmpresas.SelectedId, cboSucursales.SelectedId);
        }
        #endregion

        #region "Eventos de la barra"

        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Opens the print popup with both constructor arguments null.
            var ventana = new PopupImpresionComisionCantidadVendida(null, null);
            ventana.Show();
        }

        #endregion

        #region "Eventos de la tabla "

        private void gridComisiones_FinEdicionCelda(object sender, EventArgs e)
        {
            // The grid passes an object array as sender, and its second element is the edited
            // column index.
            int columna = int.Parse(((object[])sender)[1].ToString());
            // Column 0 holds a ComboText. When a type is chosen (SelectedId not 0), the row's
            // TipoArticulo is replaced with one built from that id and the Nombre read dynamically
            // from the selected item.
            if (columna == 0)
            {
                ComboText combo = (ComboText)gridComisiones.ObtenerControlColumna(columna);
                if (combo.SelectedId != 0)
                    ((ComisionCantidadVendidadDetalle)gridComisiones.ItemSeleccionado).TipoArticulo = new TipoArticulo { Id = combo.SelectedId, Nombre = ((dynamic)combo.SelectedItem).Nombre };
            }
            // Any finished cell edit, in any column, marks the bar as modified.
            Barra.ModificarBarra(true);
        }

        void gridComisiones_DespuesEliminarRegistro(object sender, EventArgs e)
        {

        }

        private void gridComisiones_InicioEdicion(object sender, EventArgs e)
        {
        }

        void gridComisiones_EditorKeyDown(object sender, KeyEventArgs e)
        {
            var contador = (int)sender;
        }

        #endregion

        #endregion

        #region "Ap"

        private void InicializarAP()
        {
            // The busy indicator is handed to ctrlAP and then explicitly turned off.
            ctrlAP.Busy = busy_comisiones;
            ctrlAP.TipoEntidad = typeof(ComisionCantidadVendida);
            ctrlAP.TipoEntidadLista = typeof(ListaComisionCantidadVendida);
            ctrlAP.ControlFoco = "cboSucursales";
            // Records are identified by their Id property, and cboSucursales serves as both the
            // focus control and the key control.
            ctrlAP.PropiedadClave = "Id";
            ctrlAP.AntesGrabarEntidad += new EventHandler(ctrlAP_AntesGrabarEntidad);
            ctrlAP.ControlClave = "cboSucursales";
            busy_comisiones.IsBusy = false;
            ctrlAP.TotalRegistros();
        }

        /// <summary>
        /// Rutina que guarda la comisión junto con su detalle
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            // Only the first trigger proceeds, and it sets the flag before any request is sent.
            if (!_estaGrabando)
            {
                _estaGrabando = true;
                var _entity = (ComisionCantidadVendida)LayoutRoot_Fuente.DataContext;
                // The detail comes from the grid's current list rather than the bound entity, so
                // rows edited in the grid are the ones sent.
                _entity.Detalle = gridComisiones.ObtenerListaDatos();
                // With no rows, nothing is sent. An alert is shown, and when it closes the flag is
                // cleared and the grid re-enters editing.
                if (_entity.Detalle.Count != 0)
                {
                    // The entity is serialized to JSON, then Base64-encoded, and sent as the "obj"
                    // parameter.
                    var boQry = new AjaxRequest()
                    {
                        Uri = "Ventas/GuardarActualizarComisionCantidadVendida",
                        Params = new Dictionary<string, object>
                   {
                        {"obj", Security.Base64Encode(JsonManager.ConvertObjectToJSON(_entity))}
                   }
                    };
                    boQry.AjaxResponse += (s, a) =>
                     {
                         // The reply is parsed as the saved commission and replaces ctrlAP's
                         // entity, the DataContext and the grid source. IdAnterior takes the new
                         // Id and New is hidden because the record now exists.
                         _entity = (ComisionCantidadVendida)JsonManager.ConvertJsonToObject(typeof(ComisionCantidadVendida), a.Result);
                         ctrlAP.Entidad = _entity;
                         ctrlAP.IdAnterior = _entity.Id;
                         LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                         ctrlAP.OcultarNuevo();
                         PaginaBase.ObtenerBarraBotones().IsEnabled = true;
                         // The flag is released only here on the success path, after which the bar
                         // is marked unmodified.
                         _estaGrabando = false;
                         Barra.ModificarBarra(false);
                         ctrlAP.TotalRegistros();
                         gridComisiones.FuenteDatos = ((ComisionCantidadVendida)LayoutRoot_Fuente.DataContext).Detalle;
                     };
                    boQry.Request();
                }
                else
                {
                    CajaAlerta.Mostrar("No se puede guardar sin Detalle.", enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.OK_OKCancel,
                        (a, s) =>
                        {
                            _estaGrabando = false;
                            gridComisiones.IniciarEdicion(1);
                        });
                }
            }
        }

        /// <summary>
        /// Runs the same new-or-existing handling as the page's own searches.
        /// </summary>
        private void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            ResultadoBusqueda();
        }

        #endregion

        #region "Métodos públicos"

        private void ObtenerBusquedaArticulos(CajaTexto txtArticulo)
        {
        }

        /// <summary>
        /// Writes the article's key and name into the editors of columns 0 and 1, focuses column 2
        /// after a 300 delay, and stores the article on the selected row.
        /// </summary>
        private void AsignarArticuloGrid(ArticuloServicio art)
        {
            ((CajaTexto)gridComisiones.ObtenerControlColumna(0)).Text = art.Clave;
            ((Etiqueta)gridComisiones.ObtenerControlColumna(1)).Text = art.Nombre;
            ((CajaTexto)gridComisiones.ObtenerControlColumna(2)).Foco(300);
            ((ComisionEntregaDetalle)gridComisiones.ItemSeleccionado).Articulo = art;
        }

        #endregion

        #region "Eliminar"

        void barra_btnEliminar_onClick(object sender, EventArgs e)
        {
            // Deleting needs a saved record (Id not 0). Otherwise the user is told to save first.
            if (((ComisionCantidadVendida)ctrlAP.Entidad).Id != 0)
            {
                CajaAlerta.Mostrar("¿Esta seguro que quiere eliminar la comisión?", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.Si_No_Cancelar,
                     (s, a) =>
                     {
                         // Only the Si answer sends the delete, while No and Cancelar close the
                         // alert with no effect.
                         if ((enumTipoBotonAlerta)s == enumTipoBotonAlerta.Si)
                         {
                             var boQry = new AjaxRequest()
                               {
                                   Uri = "Ventas/EliminarComisionCantidadVendida",
                                   Params = new Dictionary<string, object>
                                            {
                                                {"id", ((ComisionCantidadVendida)ctrlAP.Entidad).Id }
                                            }
                               };
                             boQry.AjaxResponse += (ss, aa) =>
                             {
                                 // On success the screen reloads the latest remaining commission.
                                 // When Error is set, the current entity stays displayed.
                                 if (aa.Error == null)
                                 {
                                     ctrlAP.TotalRegistros();
                                     BuscarUltimaComisionCantidadVendida();
                                 }
                             };
                             boQry.Request();
                         }
                     });
            }
            else
            {
                CajaAlerta.Mostrar("Debe guardar primero la Comisión.", enumTipoAlerta.OK, enumTipoSecuenciaBotones.OK_OKCancel, null);
            }
        }

        #endregion

        #endregion

        #region "PROPIEDADES"

        /// <summary>
        /// Detecta la pagina principal de la aplicación.
        /// </summary>
        PaginaBase PaginaBase
        {
            get
            {
                // Resolved by walking up the visual tree on every access rather than cached, so it
                // reflects where the page is currently hosted.
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }
        /// <summary>
        /// Detecta la barra de botones de la pagina.
        /// </summary>
        BarraBotones Barra
        {
            get
            {
                // Also resolved on each access, but the walk starts from cboEmpresas instead of
                // from the page.
                PaginaBase pagPandre = (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), cboEmpresas, "");
                BarraBotones barra = pagPandre.ObtenerBarraBotones();
                return barra;
            }
        }
        /// <summary>
        /// Nos regresa la pagina principal para poder abrir otras pantallas.
        /// </summary>
        Principal PaginaPrincipal
        {
            get
            {
                // The main page supplies screen opening by name and the connection's company and
                // branch used for new commissions.
                return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, "");
            }
        }
        #endregion
    }
}
