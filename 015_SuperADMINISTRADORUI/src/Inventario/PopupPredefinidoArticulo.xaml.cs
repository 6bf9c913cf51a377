/*
 * Edits the default article settings stored per company and branch. When the request manager
 * finishes loading the form, a single company is selected automatically and its branches are
 * reloaded. A single branch is selected as well, and then ObtenerConfiguracion fetches that pair's
 * settings and binds them to the form. A saved level is restored into controlNivel, and Aceptar
 * posts the bound model plus the selected company, branch and level before closing. Choosing a
 * company or a branch by hand runs the same reload-and-fetch chain. A hyperlink on the type combo
 * opens a generic catalog editor for article default types.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using System.Windows.Media.Imaging;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupPredefinidoArticulo : Popup
    {
        public PopupPredefinidoArticulo()
        {
            InitializeComponent();
            // Links the level control between the category combo and the account combo, so focus
            // navigation passes through it in that order.
            controlNivel.ControlAnterior = cmbCategoria;
            controlNivel.ControlSiguiente = cboCuentaSA;
            Loaded += PopupPredefinidoAlmacen_Loaded;

            cboTipoPredefinido.Hipervinculo_onClick += cboTipoPredefinido_Hipervinculo_onClick;
        }

        void PopupPredefinidoAlmacen_Loaded(object sender, RoutedEventArgs e)
        {
            // FormComplete is the point where the company combo's items are available; the
            // automatic selection below depends on it.
            PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            btnCancelar.Boton_Click += (s, a) => Close();
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);

            cboImpuestoLista.ElementoSeleccionado += (s, a) =>
            {
                chkSalidasSinExistencia.Foco(1);
            };

            // Selecting a category cancels the combo's own navigation and moves focus into the
            // level control; going back from the account combo does the same, keeping the level
            // control between them.
            cmbCategoria.ElementoSeleccionado += (_s, _a) =>
            {
                cmbCategoria.CancelarNavegacion = true;
                controlNivel.Foco(150);
            };

            cboCuentaSA.OnControlAtras += (s, a) =>
            {
                cboCuentaSA.CancelarNavegacion = true;
                controlNivel.Foco(150);
            };

            // Any branch change refetches and rebinds the whole configuration, replacing unsaved
            // edits on the form.
            cboSucursales.ElementoSeleccionado += (s, a) =>
            {
                ObtenerConfiguracion(cboEmpresas.SelectedId, cboSucursales.SelectedId);
            };

            cboEmpresas.ElementoSeleccionado += (s, a) =>
            {
                // The branch list is read only inside the reload callback, after cboSucursales has
                // been refilled for the new company.
                RecargarSucursales((_s, _a) =>
                {
                    ListaConsultaGenerica sucursales = (ListaConsultaGenerica)cboSucursales.ItemsSource;
                    if (sucursales.Count == 1)
                    {
                        cboSucursales.SelectedId = sucursales[0].Id;
                        ObtenerConfiguracion(cboEmpresas.SelectedId, cboSucursales.SelectedId);
                    }
                    else
                        cboSucursales.Foco(100);
                });
            };
        }

        /// <summary>
        /// With exactly one company, it is chosen and its branches reloaded; one branch then
        /// triggers the configuration fetch, and otherwise focus waits on the branch combo. With
        /// several companies, the user picks one and the ElementoSeleccionado handler runs the same
        /// chain.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            ListaConsultaGenerica empresas = (ListaConsultaGenerica)cboEmpresas.ItemsSource;

            if (empresas.Count == 1)
            {
                cboEmpresas.SelectedId = empresas[0].Id;
                RecargarSucursales((s, a) =>
                {
                    ListaConsultaGenerica sucursales = (ListaConsultaGenerica)cboSucursales.ItemsSource;
                    if (sucursales.Count == 1)
                    {
                        cboSucursales.SelectedId = sucursales[0].Id;
                        ObtenerConfiguracion(cboEmpresas.SelectedId, cboSucursales.SelectedId);
                    }
                    else
                        cboSucursales.Foco(100);

                });
            }
            else
                cboEmpresas.Foco(100);
        }

        /// <summary>
        /// Opens a catalog editor over TipoPredefinidoArticulo with two text columns, Clave
        /// (unique) and Nombre.
        /// </summary>
        void cboTipoPredefinido_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ctrlCatalogoGenerico ctrl = new ctrlCatalogoGenerico(null)
            {
                Icono = new Image() { Source = new BitmapImage(new Uri("../Content/imagenes/bricks.png", UriKind.Relative)) },
                Titulo = "Tipo de Predifinido de Articulos (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                CampoOrdenar = "Clave",
                EtiquetaClave = "Tipo de Predefinido de Articulos",
                EtiquetaTotales = "Tipos de Predefinido de Articulos",
                Width = 350,
                TituloReporte = "Tipo de Predefinido de Articulos",
                TipoEntidadLista = typeof(ListaTipoPredefinidoArticulo),
                TipoEntidad = typeof(TipoPredefinidoArticulo),
                Columnas = new ListaColumnaGrid()
                {
                   new ColumnaGrid(){ Unico= true, TipoEditor= enumTipoEditor.TextBox, Encabezado= "Clave", EsObligatorio = false, Longitud= 2, TipoDato = enumTipoDato.Texto,  PropiedadMapeo = "Clave" },
                   new ColumnaGrid(){ Encabezado = "Nombre", TipoEditor = enumTipoEditor.TextBox, EsObligatorio= false, Longitud= 20, TipoDato = enumTipoDato.Texto,  Width = 225, PropiedadMapeo = "Nombre" }
                }
            };
            ctrl.Show();
        }

        /// <summary>
        /// Nothing is sent unless Tools.ValidarControles accepts the controls under busy_config.
        /// The popup closes when the server replies.
        /// </summary>
        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            if (Tools.ValidarControles(busy_config))
            {
                busy_config.IsBusy = true;
                PredefinidoArticulo articulo = (PredefinidoArticulo)LayoutRoot_Fuente.DataContext;

                // Most values come from the bound PredefinidoArticulo, but company and branch come
                // from the combos and the level from controlNivel.ObtenerIdSeleccionado. An empty
                // margin is sent as "0".
                AjaxRequest ajax = new AjaxRequest()
                {
                    Uri = "Inventarios/GuardarConfiguracionesPredefinidoArticulo",
                    Params = new Dictionary<string, object>()
                    {
                        { "id" , articulo.Id},
                        { "idEmpresa", cboEmpresas.SelectedId },
                        { "idSucursal" , cboSucursales.SelectedId },
                        { "IdClase" , articulo.IdClase },
                        { "IdTipo" , articulo.IdTipo },
                        { "IdCategoria" , articulo.IdCategoria },
                        { "IdNivel" , controlNivel.ObtenerIdSeleccionado(true) },
                        { "IdCuentaInventario" , articulo.IdCuentaInventario},
                        { "IdMoneda", articulo.IdMoneda },
                        { "IdUnidadMedidaUno" , articulo.IdUnidadMedidaUno },
                        { "PermitirSalidasSinExistencia" , articulo.PermitirSalidasSinExistencia },
                        { "IdUnidadMedidaCompra" , articulo.IdUnidadMedidaCompra },
                        { "IdImpuesto" , articulo.IdImpuesto},
                        { "IdClaveProductoServicioSAT" , articulo.IdClaveProductoServicioSAT },
                        { "ManejaCentrodeCostosCompras" , articulo.ManejaCentrodeCostosCompras},
                        { "IdTipoPredefinidoArticulo" , articulo.IdTipoPredefinidoArticulo},
                        { "margenUtilidad" , string.IsNullOrEmpty(txtMargenUtilidad.Text)?"0":txtMargenUtilidad.Text}
                    },
                    AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
                    {
                        Close();
                    })
                };
                ajax.Request();
            }
        }

        /// <summary>
        /// Reloads the branch combo filtered by the selected company id, for example
        /// "entidad.Empresa.Id = 5", and runs cb once the reload reports back.
        /// </summary>
        private void RecargarSucursales( EventHandler cb)
        {
            cboSucursales.Recargar(string.Format("entidad.Empresa.Id = {0}", cboEmpresas.SelectedId), cb, null, "0");
        }

        /// <summary>
        /// Fetches the stored defaults for one company and branch and binds them; an empty response
        /// means none exist yet.
        /// </summary>
        private void ObtenerConfiguracion(int idEmpresa, int idSucursal)
        {
            busy_config.IsBusy = true;
            AjaxRequest ajax = new AjaxRequest()
            {
                Uri = "Inventarios/ObtenerConfiguracionesPredefinidoArticulo",
                Params = new Dictionary<string, object>()
                {
                    { "idEmpresa" ,  idEmpresa},
                    { "idSucursal" , idSucursal }
                },
                AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
                {
                    busy_config.IsBusy = false;
                    PredefinidoArticulo predefinido = null;
                    // With no stored row, a new model carrying only the selected company and
                    // branch ids is bound, so Aceptar saves a first configuration for that pair.
                    if (string.IsNullOrEmpty(a.Result))
                        predefinido = new PredefinidoArticulo()
                        {
                            IdEmpresa = cboEmpresas.SelectedId,
                            IdSucursal = cboSucursales.SelectedId
                        };
                    else
                    {
                        predefinido = (PredefinidoArticulo)JsonManager.ConvertJsonToObject(typeof(PredefinidoArticulo), a.Result);
                        // A level id of 0 or less means no level was saved, and controlNivel is
                        // left untouched.
                        if (predefinido.IdNivel > 0)
                        {
                            // The level line is fetched through a callback and applied there, so
                            // it can land after the DataContext assignment below.
                            controlNivel.ObtenerLineaEntidad(predefinido.IdNivel, (_s, _a) =>
                            {
                                Linea linea = (Linea)_s;
                                controlNivel.AsignarNivel(linea, 0, true);
                            });
                        }
                    }
                    
                    // The model is bound and focus moves to the class combo whether it was loaded
                    // or newly built.
                    LayoutRoot_Fuente.DataContext = predefinido;
                    cboClase.Foco(1);
                }),

            };
            ajax.Request();
        }
    }
}
