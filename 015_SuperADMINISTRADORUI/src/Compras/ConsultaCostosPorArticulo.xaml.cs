/*
 * A Silverlight page that looks up one article by its key within a chosen company and branch, then
 * lists its purchase costs in a tree. When the page loads, it hides the toolbar, fills the sort
 * combo and asks the server for the key-entry mask. Once the form completes, it reads the session
 * company and branch and selects the company and branch automatically if each has only one option.
 * Pressing a navigation key in the key box formats the key with the mask and calls
 * BuscarArticuloServicio. On a match, that call chains into ListadoComprasPorArticulo, which fills
 * TreeCompras.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using CoolPage = VelleLio.Silverlight.Controls.PaginaBase;
using Cool = VelleLio.Silverlight.Controls;
using CoolAdmin = VelleLio.Silverlight.Controls.AdministradorPersistencia;
using CoolCore = VelleLio.Silverlight.Controls.Core;
using CorePrincipal = SuperADMINISTRADOR.UI.Home.Principal;
using VelleLio.SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Core;
using MiMenuBase = SuperADMINISTRADOR.UI.Menu.MenuBase;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class ConsultaCostosPorArticulo : CoolPage
    {
        #region VARIABLES
        /// <summary>
        /// Id of the last article found, set only in the success branch of BuscarArticuloServicio.
        /// </summary>
        long idart;
        /// <summary>
        /// Session company and branch ids. They stay 0 until RequestManager_FormComplete runs, and
        /// ListadoComprasPorArticulo sends them as they are.
        /// </summary>
        int idEmpresaSesion = 0;
        int idSucursalSesion = 0;
        #endregion

        

        #region ACCESOS
        /// <summary>
        /// Resolved through CoolAdmin.ObtenerPadre on every read, so each access repeats the
        /// lookup.
        /// </summary>
        CoolPage PaginaBase
        {
            get
            {
                return (CoolPage)CoolAdmin.ObtenerPadre(typeof(CoolPage), this);
            }
        }

        CorePrincipal PaginaPrincipal
        {
            get
            {
                return (CorePrincipal)CoolAdmin.ObtenerPadre(typeof(CorePrincipal), this);
            }
        }
        #endregion

        #region EVENTOS
        public ConsultaCostosPorArticulo()
        {
            InitializeComponent();
            // The Loaded handler needs PaginaBase, which is resolved from the page's parent chain.
            this.Loaded += new RoutedEventHandler(ListaDePrecio_Loaded);
            cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);
            cboEmpresas.Hipervinculo_onClick += cboEmpresas_Hipervinculo_onClick;
            cboSucursales.Hipervinculo_onClick += cboSucursales_Hipervinculo_onClick;
            txtClave.CajaTexto_KeyDown += txtClave_CajaTexto_KeyDown;
        }

        /// <summary>
        /// Stays empty until the ObtenerMascaraCapturaClave callback arrives, so a key typed before
        /// then is formatted with an empty mask.
        /// </summary>
        String _mascaraCapturaClave = String.Empty;
        void ListaDePrecio_Loaded(object sender, RoutedEventArgs e)
        {
            if (PaginaBase != null)
            {
                // FormComplete triggers the session read and the automatic company and branch
                // selection in RequestManager_FormComplete.
                PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                PaginaBase.AyudaPagina = "Ayuda05-10Compras-ConsultaCostos-Articulo.htm";
            }

            // Asynchronous: the mask is stored whenever the callback fires, and the rest of this
            // handler does not wait for it.
            SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerMascaraCapturaClave(delegate(object mascara, EventArgs aa)
            {
                _mascaraCapturaClave = mascara.ToString();
            });
            InicializarAP();

            PaginaBase.CajaTotalRegistros.Text = "";
            PaginaBase.MostrarBotonImprimir = false;

            // The Id values 1 and 2 are sent as "Orden" in ListadoComprasPorArticulo, so the first
            // item, 1, is the default ascending cost order.
            CoolCore.ListaConsultaGenerica lstOrdenado
             = new CoolCore.ListaConsultaGenerica(){
                new CoolCore.ConsultaGenerica{Id = 1, Clave = "Costo (menor a mayor)", Nombre = "Costo (menor a mayor)", ClaveNombre = "Costo (menor a mayor)" },  
                new CoolCore.ConsultaGenerica{Id = 2, Clave = "Costo (mayor a menor)", Nombre = "Costo (mayor a menor)", ClaveNombre = "Costo (mayor a menor)" }
            };
            cboOrdenado.ItemsSource = lstOrdenado;
            cboOrdenado.SeleccionarPrimerItem();
        }

        void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            // SelectedId 0 means no company is selected, so the branch list is left unchanged.
            if (cboEmpresas.SelectedId != 0)
            {
                // Branches are filtered to this company's entries whose catalog codes are null.
                cboSucursales.Recargar("entidad.CodigoCatalogoEmpresa = null and entidad.CodigoCatalogoSucursal = null and entidad.Empresa.Id=" + cboEmpresas.SelectedId, delegate(object s, EventArgs a)
                {

                    // When exactly one branch comes back, it is selected and focus skips ahead to
                    // the key box.
                    if (((CoolCore.ListaConsultaGenerica)cboSucursales.ItemsSource).Count() == 1)
                    {
                        cboSucursales.SeleccionarPrimerItem();
                        cboSucursales.SelectedId = ((CoolCore.ListaConsultaGenerica)cboSucursales.ItemsSource)[0].Id;
                        txtClave.Foco();
                    }
                });
            }
        }

        void cboEmpresas_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PaginaPrincipal.AbrirPantalla("Empresas");
        }

        void cboSucursales_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PaginaPrincipal.AbrirPantalla("Sucursales");
        }

        Boolean _isLostFocus = false;
        void txtClave_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            ServiciosBusquedaGenerica busqGenerica = new ServiciosBusquedaGenerica();

            // F2 opens the generic article search bound to txtClave by its "Clave" field.
            if (e.Key.Equals(Key.F2))
            {
                busqGenerica.FiltrarBusqueda(e.Key, typeof(ArticuloServicio), txtClave, false, null, "Clave");
            }

            // Escape sets the flag so that the lookup below is skipped for this key press. The
            // flag is cleared again at the end of the handler, so it only affects the current
            // call.
            if (e.Key.Equals(Key.Escape))
                _isLostFocus = true;

            if (!_isLostFocus && VelleLio.Silverlight.Base.Tools.teclaNavegacionSiguiente(e))
            {
                // The typed key is normalised with the mask before it is shown and searched, so
                // the text box ends up holding the formatted key.
                String nuevaClave = ServiciosArticulo.ArmarClaveFromMascara(txtClave.Valor.ToString(), _mascaraCapturaClave);
                txtClave.Text = nuevaClave;
                txtClave.Valor = nuevaClave;
                BuscarArticuloServicio();
            }

            _isLostFocus = false;
        }
        #endregion

        private void InicializarAP()
        {
            // Configures ctrlAP with the entity types, the focus and duplicate-check control
            // names, and the generic search dialog. It then hides every toolbar button listed
            // below.
            this.ctrlAP.Busy = busy_cuentaCXC;
            this.ctrlAP.TipoEntidad = typeof(MantenimientoDetalleDeListaDePrecio);
            this.ctrlAP.TipoEntidadLista = typeof(ListaMantenimientoDetalleDeListaDePrecio);
            this.ctrlAP.ControlFoco = "txtNombre";
            this.ctrlAP.ResultadoObtenerBusquedaGenerica += delegate(object s, EventArgs a)
            {
                SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica.MostrarBusquedaGenerica((Cool.AdministradorPersistencia)s, "Mantenimiento de Lista de Precio", "");
            };
            this.ctrlAP.ControlValidarDuplicado = "txtNombre";

            PaginaBase.ObtenerBarraBotones().MostrarBoton(Cool.enumTipoBoton.Nuevo, false);
            PaginaBase.ObtenerBarraBotones().MostrarBoton(Cool.enumTipoBoton.Recargar, false);
            PaginaBase.ObtenerBarraBotones().MostrarBoton(Cool.enumTipoBoton.Guardar, false);
            PaginaBase.ObtenerBarraBotones().MostrarBoton(Cool.enumTipoBoton.Eliminar, false);
            PaginaBase.ObtenerBarraBotones().MostrarBoton(Cool.enumTipoBoton.Cancelar, false);
            PaginaBase.ObtenerBarraBotones().MostrarBoton(Cool.enumTipoBoton.Haber, false);
            PaginaBase.ObtenerBarraBotones().MostrarBoton(Cool.enumTipoBoton.Debe, false);
            PaginaBase.ObtenerBarraBotones().MostrarBoton(Cool.enumTipoBoton.NuevoPaquete, false);
            PaginaBase.ObtenerBarraBotones().MostrarBoton(Cool.enumTipoBoton.Imprimir, false);
            PaginaBase.ObtenerBarraBotones().MostrarBoton(Cool.enumTipoBoton.Bitacora, false);
            PaginaBase.ObtenerBarraBotones().MostrarBoton(Cool.enumTipoBoton.Exportar, false);
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            idEmpresaSesion = this.PaginaPrincipal.DatosConexion.idEmpresa;
            idSucursalSesion = this.PaginaPrincipal.DatosConexion.idSucursal;

            // With only one company, it is selected and branches are reloaded. Otherwise the user
            // is left to pick a company.
            if (cboEmpresas.Count == 1)
            {
                cboEmpresas.SelectedId = ((CoolCore.ListaConsultaGenerica)cboEmpresas.ItemsSource)[0].Id;
                cboSucursales.Recargar("entidad.CodigoCatalogoEmpresa = null and entidad.CodigoCatalogoSucursal = null and entidad.Empresa.Id=" + cboEmpresas.SelectedId, delegate(object ss, EventArgs ee)
                {
                    // With exactly one branch, it is selected and focus moves to the key box.
                    // Otherwise focus stays on the branch combo.
                    if (cboSucursales.Count == 1)
                    {
                        cboSucursales.SelectedId = ((CoolCore.ListaConsultaGenerica)cboSucursales.ItemsSource)[0].Id;
                        txtClave.Foco();
                    }
                    else
                        cboSucursales.Foco();
                });

                // Focus goes to the branch combo here. When the Recargar callback runs, it may
                // move focus on to txtClave.
                cboSucursales.Foco();
            }
            else
            {
                cboEmpresas.Foco();
            }

        }

        void cboListadePrecio_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PaginaPrincipal.AbrirPantalla("Lista de Precio");
        }

        private void BuscarArticuloServicio()
        {
            // Navigation away from the key box is cancelled, so focus stays there while the lookup
            // runs.
            this.txtClave.CancelarNavegacion = true;
            // The lookup uses the combo selections, not the session ids, together with the current
            // txtClave value.
            AjaxRequest peticion = new AjaxRequest
            {
                Uri = "Inventarios/BuscarArticuloPorEmpresaSucursalClaveSL",
                Params = new Dictionary<string, object>
                    {
                        {"clave", txtClave.Valor},
                        {"empresa", cboEmpresas.SelectedId},
                        {"sucursal", cboSucursales.SelectedId},
                        {"esCompleto", true }
                    }
            };
            peticion.AjaxResponse += new UploadStringCompletedEventHandler((s, a) =>
                {
                    // Previous results are cleared before every response. A failed lookup
                    // therefore leaves the name and the tree empty.
                    LimpiarControles();

                    // The reply is split on '|' and only its first segment is tested. For example,
                    // "false|…" or an empty reply goes to the alert, while any other reply is
                    // deserialised whole as an ArticuloServicio.
                    if (a.Result.Split('|')[0] != "false" && a.Result.Split('|')[0] != "")
                    {

                        ArticuloServicio itemEntidad = ((ArticuloServicio)JsonManager.ConvertJsonToObject(typeof(ArticuloServicio), a.Result));

                        lblUnidadMedida.Text = "Unidad Medida: " + itemEntidad.UnidadMedidaUno.Nombre;
                        lblMoneda.Text = "Moneda Artículo: " + itemEntidad.MonedaDelPrecio.Nombre;
                        // The supplier code label is blanked when the article has no code, so it
                        // does not keep a value from an earlier article.
                        lblCodProv.Text = itemEntidad.CodigoEspecialProveedor != null ? "Código del Proveedor: "+itemEntidad.CodigoEspecialProveedor : "";

                        lblArticuloNom.Text = itemEntidad.Nombre;
                        txtClave.Text = itemEntidad.Clave;
                        idart = itemEntidad.Id;
                        JsonManager.ConvertObjectToJSON(itemEntidad);
                        // The cost listing is requested only after a successful match and uses the
                        // found article's Id.
                        ListadoComprasPorArticulo(itemEntidad);
                        _isLostFocus = false;
                    }
                    else
                    {
                        // On no match, an information alert is shown and focus returns to the key
                        // box once the alert is closed.
                        Cool.CajaAlerta.Mostrar(
                                    "No existe en articulo en la base de datos.", Cool.enumTipoAlerta.Informacion,
                                    Cool.enumTipoSecuenciaBotones.A, delegate(object ssss, EventArgs aaaa)
                                    {
                                        txtClave.Foco();
                                    });
                    }
                });
            peticion.Request(null, RequestManager);
        }

        /// <summary>
        /// Queries purchase costs for the article r, using the session company and branch, the date
        /// range, the sort order and a row limit.
        /// </summary>
        private void ListadoComprasPorArticulo(ArticuloServicio r)
        {
            new AjaxRequest
            {
                Uri = "Compras/BuscarCostoComprasPorArticulo",
                Params = new Dictionary<string, object>
                    {
                        { "idArticulo", r.Id },
                        {"idEmpresaSesion", idEmpresaSesion },
                        {"idSucursalSesion", idSucursalSesion },
                        { "FechaInicio", cfFechaDesde.Fecha.HasValue == true ? cfFechaDesde.Fecha.Value.ToString("yyyy/MM/dd") : "" },
                        { "FechaFin", cfFechaHasta.Fecha.HasValue == true ? cfFechaHasta.Fecha.Value.ToString("yyyy/MM/dd") : "" },
                        { "Orden", cboOrdenado.SelectedId },
                        {"registros", String.IsNullOrEmpty(txtRegistros.Text)== false?txtRegistros.Text:"5" }
                    },
                AjaxResponse = new UploadStringCompletedEventHandler((ss, aa) =>
                {
                    // The reply is a ServerResult whose message holds Base64-encoded JSON for the
                    // purchase list. The message is decoded and then deserialised into
                    // List<CompraProveedor>.
                    var respNet = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);
                    // When success is false, nothing is bound, so the tree stays empty after the
                    // earlier LimpiarControles call.
                    if (respNet.success)
                    {
                        var detallefolio = (List<CompraProveedor>)JsonManager.ConvertJsonToObject(typeof(List<CompraProveedor>), VelleLio.Base.Security.EncryptionHelper.Base64Decode(respNet.message));
                        this.TreeCompras.ItemsSource = detallefolio;
                    }
                })
            }.Request();
        }

        /// <summary>
        /// Clears the article name, the unit label and the cost tree. The currency and supplier
        /// code labels are left as they are.
        /// </summary>
        public void LimpiarControles()
        {
            lblArticuloNom.Text = "";
            lblUnidadMedida.Text ="";
            TreeCompras.ItemsSource = null;
        }

    }
}
