/*
 * Lets the user view or set one supplier's code for a single article within a given company and
 * branch. The constructor stores those ids, configures the AdmPers persistence manager and wires
 * the button, combo and load events. When RequestManager raises FormComplete, the popup asks the
 * server whether the branch shares its catalog, filters the supplier combo only when it does not,
 * and then has AdmPers fetch a new entity. Choosing a supplier queries the server for an existing
 * article–supplier link and either copies it into the bound ArticuloProveedor or resets that
 * entity as new.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupCodigoArticuloProveedor : Popup
    {
        int IdEmpresa;
        int IdSucursal;
        Int64 IdArticulo;

        /// <summary>
        /// The flag only toggles txtCosto between Visible and Collapsed. The base constructor casts
        /// the application's RootVisual to UserControlContainer, so any other root type makes the
        /// cast throw InvalidCastException.
        /// </summary>
        public PopupCodigoArticuloProveedor(int idEmp, int idSuc, Int64 idArt, Principal  p = null, bool _asignarCostoArticuloProveedor=false)
            : base((UserControlContainer)Application.Current.RootVisual)
        {
            InitializeComponent();

            if (_asignarCostoArticuloProveedor)
            {
                txtCosto.Visibility = Visibility.Visible;
            }
            else
            {
                txtCosto.Visibility = Visibility.Collapsed;
            }

            IdEmpresa = idEmp;
            IdSucursal = idSuc;
            IdArticulo = idArt;
            // AdmPers is configured here, before the FormComplete handler that later calls
            // AdmPers.ObtenerEntidad is attached.
            InicializarAP();
            RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
           
            this.Loaded += new RoutedEventHandler(PopupCodigoArticuloProveedor_Loaded);
            bbArticuloProveedor.btnImprimir_onClick += new EventHandler(bbArticuloProveedor_btnImprimir_onClick);

            bbArticuloProveedor.btnSalir_onClick += new EventHandler(bbArticuloProveedor_btnSalir_onClick);
           
            cboProveedor.ElementoSeleccionado +=new EventHandler(cboProveedor_ElementoSeleccionado);
        }

        private void PopupImpresionEmpresa_Loaded(object sender, RoutedEventArgs e)
        {
           
        }

        /// <summary>
        /// Sets "Clave" as the key property and cboProveedor as the focus control. A generic-search
        /// result opens the "Inventarios-ArticulosProveedores" search, a next-key result returns
        /// focus to the combo, and a search result rebinds the form.
        /// </summary>
        private void InicializarAP()
        {
            AdmPers.Busy = busy_articulo_especial_proveedor;
            AdmPers.TipoEntidad = typeof(ArticuloProveedor);
            AdmPers.TipoEntidadLista = typeof(ListaArticuloProveedor);
            AdmPers.ControlFoco = "cboProveedor";
            AdmPers.PropiedadClave = "Clave";
            AdmPers.ControlFoco = "cboProveedor";
            AdmPers.MensajeNuevo = ctrlMensajeFoco1;
            AdmPers.ResultadoObtenerBusquedaGenerica += (s, a) =>
                {
                    ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Inventarios-ArticulosProveedores", "");
                };

            AdmPers.ResultadoClaveSiguiente += (s, a) =>
                {
                    cboProveedor.Focus();
                };

            AdmPers.ResultadoBusqueda += new EventHandler(AdmPers_ResultadoBusqueda);
        }

        /// <summary>
        /// Sends the selected item's Id, read as a ConsultaGenerica, together with this popup's
        /// IdArticulo.
        /// </summary>
        void cboProveedor_ElementoSeleccionado(object sender, EventArgs e)
        {
            AjaxRequest ajaxRequest = new AjaxRequest();
            ajaxRequest.Uri = "Inventarios/buscarArticuloProveedorSL";
            ajaxRequest.Params = new Dictionary<string, object> { 
                { "idProveedor", ((ConsultaGenerica)((ComboText)sender).SelectedItem).Id},
                { "idArticulo", IdArticulo } 
            };
            ajaxRequest.AjaxResponse += (s2, a2) =>
            {
                // On success the reply is pipe-delimited as
                // true|Id|Clave|ArticuloId|ProveedorId|EmpresaId|SucursalId. For example,
                // "true|7|ABC|12|3|1|2" sets Id 7, Clave "ABC", Articulo 12, Proveedor 3, Empresa
                // 1 and Sucursal 2, and txtArticulo shows "ABC". A non-numeric id field makes
                // int.Parse throw. This branch assumes DataContext already holds an
                // ArticuloProveedor.
                string[] S = a2.Result.Split(new char[] { '|' });
                if (S[0] == "true")
                {
                    ((ArticuloProveedor)LayoutRoot_Fuente.DataContext).Id = int.Parse(S[1]);
                    ((ArticuloProveedor)LayoutRoot_Fuente.DataContext).Clave = S[2];
                    ((ArticuloProveedor)LayoutRoot_Fuente.DataContext).Articulo.Id = int.Parse(S[3]);
                    ((ArticuloProveedor)LayoutRoot_Fuente.DataContext).Proveedor.Id = int.Parse(S[4]);
                    ((ArticuloProveedor)LayoutRoot_Fuente.DataContext).Empresa.Id = int.Parse(S[5]);
                    ((ArticuloProveedor)LayoutRoot_Fuente.DataContext).Sucursal.Id = int.Parse(S[6]);
                    AdmPers.OcultarNuevo();
                    txtArticulo.Text = S[2];
                }
                else
                {
                    // Any first field other than "true" switches AdmPers to new mode. Id is reset
                    // to 0 and the company, branch and article ids are restored from the
                    // constructor arguments, while Clave and Proveedor keep their current values.
                    AdmPers.MostrarNuevo();
                    if (LayoutRoot_Fuente.DataContext != null)
                    {
                        ((ArticuloProveedor)LayoutRoot_Fuente.DataContext).Id = 0;
                        ((ArticuloProveedor)LayoutRoot_Fuente.DataContext).Empresa.Id = IdEmpresa;
                        ((ArticuloProveedor)LayoutRoot_Fuente.DataContext).Sucursal.Id = IdSucursal;
                        ((ArticuloProveedor)LayoutRoot_Fuente.DataContext).Articulo.Id = IdArticulo;
                    }
                    txtArticulo.Text = "";
                }
            };

            ajaxRequest.Request(null, RequestManager);
            
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            VerificarComparteCatalogo();
        }
      
      


       
        private void VerificarComparteCatalogo()
        {
            new AjaxRequest()
            {
                Uri = "Configuracion/VerificarComparteCatalogo",
                Params = new Dictionary<string, object> { 
                    {"idSucursal", IdSucursal}
                },
                AjaxResponse = (s, a) =>
                {
                    // bool.Parse accepts only "True" or "False", ignoring case and surrounding
                    // whitespace, and throws FormatException on anything else.
                    bool comparteCatalogo = bool.Parse(a.Result);
                    if (!comparteCatalogo)
                    {
                        // With IdEmpresa 1 and IdSucursal 2, the filter becomes
                        // "entidad.Empresa.Id = 1 and entidad.Sucursal.Id = 2". The new entity
                        // with key 0 is requested only in the reload callback, after the combo has
                        // been refilled.
                        this.cboProveedor.Recargar("entidad.Empresa.Id = " + IdEmpresa + " and entidad.Sucursal.Id = " + IdSucursal, (ss, aa) => { AdmPers.ObtenerEntidad(enumTipoBusquedaEntidad.Nuevo, 0, "Clave", busy_articulo_especial_proveedor, (_s, _a) => { cboProveedor.Foco(); }); }, null, "0");
                    }
                    else
                    {                        
                        // When the catalog is shared, the combo keeps its current items and the
                        // new entity is requested at once.
                        AdmPers.ObtenerEntidad(enumTipoBusquedaEntidad.Nuevo, 0, "Clave", busy_articulo_especial_proveedor, (ss, aa) => { cboProveedor.Foco(); });
                    }
                }
            }.Request(null, null);
        }

        private void PopupCodigoArticuloProveedor_Loaded(object sender, RoutedEventArgs e)
        {
            // Only Guardar and Imprimir stay visible; Nuevo and Eliminar are hidden.
            bbArticuloProveedor.MostrarBoton(enumTipoBoton.btnNuevo, false);
            bbArticuloProveedor.MostrarBoton(enumTipoBoton.btnEliminar, false);
            bbArticuloProveedor.MostrarBoton(enumTipoBoton.btnGuardar, true);
            bbArticuloProveedor.MostrarBoton(enumTipoBoton.btnImprimir, true);
        }

        void AdmPers_ResultadoBusqueda(object sender, EventArgs e)
        {
            // Every search result replaces the bound entity, which the supplier-selection handler
            // then edits in place.
            LayoutRoot_Fuente.DataContext = AdmPers.Entidad;
        }

        void bbArticuloProveedor_btnSalir_onClick(object sender, EventArgs e)
        {
            Close();
        }

        void bbArticuloProveedor_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Opens the print popup with a null argument, so it does not receive the current
            // entity.
            new PopupImpresionArticuloProveedor(null).Show();
        }
    }
}
