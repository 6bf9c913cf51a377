/*
 * Backs a Silverlight settings page that loads, edits and saves one company and branch's list of
 * key/value configuration entries. The entries cover paths, flags, suggested voucher and series,
 * and several SMTP account sections, and the page also manages named SMTP presets. On first load
 * it hooks the parent page's request manager. When that form completes, the session's company and
 * branch are selected, CargarListaValores fetches the entries into lista, and
 * CargarDatosenControles pushes them into the controls. Just before the entity manager saves,
 * Pmanager_AntesGrabarEntidad copies each edited control back into lista by field name and posts
 * the whole list. Preset reads, saves and deletes, and test e-mails, are separate AjaxRequest
 * calls whose results arrive in response callbacks, so ordering is driven by those callbacks.
 */
namespace SuperADMINISTRADOR.UI.Configuracion
{
    using VelleLio.Silverlight.Base;
    using VelleLio.Silverlight.Controls;
    using Microsoft.CSharp.RuntimeBinder;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Navigation;
    using SuperADMINISTRADOR.UI.Catalagos;
    using SuperADMINISTRADOR.UI.Core;
    using SuperADMINISTRADOR.UI.Home;
    using SuperADMINISTRADOR.UI.Servicios;
    

    public partial class Diversos : PaginaBase
    {
        /// <summary>
        /// Configuration entries for the selected company and branch, each a Campo name with a
        /// string Valor. Each CargarListaValores response replaces it whole; the
        /// ObtenerValordeCampo helpers read it and ActualizaListadeCampoValor edits it in place. It
        /// stays null until the first response arrives, so handlers that read it need a load to
        /// have happened first.
        /// </summary>
        private ListaConfiguracionGlobal lista;
        /// <summary>
        /// Company id sent with load, save and test-mail requests. It is seeded from the session
        /// data on first load, overwritten from cboEmpresas whenever that combo has a selection,
        /// and set to 1 by CargarListaValores when both are 0.
        /// </summary>
        private int emp;
        /// <summary>
        /// Branch id, kept the same way as emp but from cboSucursales and the session's branch.
        /// </summary>
        private int suc;

        //Contiene la Ventana
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase { get { return (VelleLio.Silverlight.Controls.PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this); } }

        /// <summary>
        /// Variable almacena la Pagina Principal
        /// </summary>
        private Principal PaginaPrincipal { get { return (Principal)AdministradorPersistencia.ObtenerPaginaPrincipal(this); } }
        /// <summary>
        /// True until the first Loaded event has run. Diversos_Loaded tests it so its handler
        /// registrations and bar setup happen once, even if Loaded fires again.
        /// </summary>
        bool cargandoForma = true;
        /// <summary>
        /// Placeholder bar so the Click lambdas wired in the constructor have an object to call.
        /// Diversos_Loaded replaces it with the parent page's bar, and because those lambdas read
        /// the field through this at call time, from then on they reach the parent's bar.
        /// </summary>
        BarraBotones barra = new BarraBotones();


        /// <summary>
        /// Wires the handlers that don't need the parent page: series lookups, the entity manager's
        /// save hooks, the SMTP preset combos, hyperlinks and delete images, several checkboxes and
        /// the treasury section. Setup that needs the parent page or session data waits for
        /// Diversos_Loaded.
        /// </summary>
        public Diversos()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(this.Diversos_Loaded);

            // handler for Serie textbox - Compra
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            // One ServiciosBusquedaGenerica instance is captured by both key handlers. Each key
            // press in the purchase series box goes to FiltrarBusqueda with the purchase voucher
            // series type and the property name "Serie".
            this.txtSerieCompra.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.SerieFolioComprobanteCompra), this.txtSerieCompra, false, null, "Serie");
            });

            // Same lookup for the sales series box, searching the document series type instead.
            this.txtSerieVenta.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.SerieFolioDocumento), this.txtSerieVenta, false, null, "Serie");
            });

            // AntesGrabarEntidad is where the whole settings list is gathered and posted; the
            // after-save handler has an empty body.
            Pmanager.AntesGrabarEntidad += new EventHandler(Pmanager_AntesGrabarEntidad);
            Pmanager.DespuesGrabarEntidad += new EventHandler(Pmanager_DespuesGrabarEntidad);

            // Picking a preset in a combo fills that combo's own section. The VentaV combo gets no
            // Enter-to-save handler, so its presets are saved only through its hyperlink.
            this.cboServidorSMTPVenta.ElementoSeleccionado += cboServidorSMTPVenta_ElementoSeleccionado;
            this.cboServidorSMTPVentaV.ElementoSeleccionado += cboServidorSMTPVentaV_ElementoSeleccionado;
            // Enter in a preset combo with a name not yet listed offers to save the section's
            // current fields under that name; see cbo_ComboText_KeyUp.
            this.cboServidorSMTPVenta.ComboText_KeyUp += new EventHandler<KeyEventArgs>(cbo_ComboText_KeyUp);

            this.cboServidorSMTPCompra.ElementoSeleccionado += cboServidorSMTPCompra_ElementoSeleccionado;
            this.cboServidorSMTPCompra.ComboText_KeyUp += new EventHandler<KeyEventArgs>(cbo_ComboText_KeyUp);

            this.cboServidorSMTPCompra2.ElementoSeleccionado += cboServidorSMTPCompra2_ElementoSeleccionado;
            this.cboServidorSMTPCompra2.ComboText_KeyUp += new EventHandler<KeyEventArgs>(cbo_ComboText_KeyUp);

            // Each hyperlink opens a name prompt and saves its section's fields as a preset under
            // that name.
            this.lblGuardarPredefinidoVenta.Hipervinculo_onClick += lblGuardarPredefinidoVenta_Hipervinculo_onClick;
            this.lblGuardarPredefinidoVentaV.Hipervinculo_onClick += lblGuardarPredefinidoVentaV_Hipervinculo_onClick;

            // All three delete images share one handler, which tells them apart by the image's
            // Name.
            this.btnEliminar.MouseLeftButtonUp += new MouseButtonEventHandler(this.btnEliminar_MouseLeftButtonUp);
            this.btnEliminarCompra.MouseLeftButtonUp += new MouseButtonEventHandler(this.btnEliminar_MouseLeftButtonUp);
            this.btnEliminarCompra2.MouseLeftButtonUp += new MouseButtonEventHandler(this.btnEliminar_MouseLeftButtonUp);

            // These checkboxes only flag the bar as modified. Their values are read from the
            // controls at save time.
            this.chkLoginSucursalAsignada.Click += new EventHandler((s, a) => { barra.ModificarBarra(true); });
            this.chkClienteContrasena.Click += new EventHandler((s, a) => { barra.ModificarBarra(true); });
            this.chkGuardarPredefinidoUsuario.Click += new EventHandler((s, a) => { barra.ModificarBarra(true); });


            // tesoreria
            this.cboTTPredefinido.ElementoSeleccionado += new EventHandler((s, a) =>
            {
                // SelectedId 0 means no preset is chosen, so nothing is fetched. Otherwise the
                // treasury fields are filled from the preset, and each ValorAnterior is set to the
                // preset value.
                if (this.cboTTPredefinido.SelectedId != 0)
                {
                    // The callback gets the deserialized preset as its sender argument.
                    ObtenerPredefinidoSMTP(this.cboTTPredefinido.SelectedId, (a1, a2) => {
                        SuperADMINISTRADOR.UI.Core.ConfiguracionSMTP _p = (SuperADMINISTRADOR.UI.Core.ConfiguracionSMTP)a1;
                        this.txtTTServidorSMTP.Text = _p.Servidor;
                        this.txtTTServidorSMTP.ValorAnterior = _p.Servidor;
                        this.txtTTPuertoSMTP.Text = _p.Puerto.ToString();
                        this.txtTTPuertoSMTP.ValorAnterior = _p.Puerto;
                        this.chkTTSSL.IsChecked = _p.SSL;
                        this.txtTTUsuario.Text = _p.Usuario;
                        this.txtTTUsuario.ValorAnterior = _p.Usuario;
                        this.txtTTContrasena.Text = _p.Contrasena;
                        this.txtTTContrasena.ValorAnterior = _p.Contrasena;
                        this.txtTTCorreoElectronico.Text = _p.Correo;
                        this.txtTTCorreoElectronico.ValorAnterior = _p.Correo;
                    });
                }
            });

            // The treasury test goes straight to EnviarCorreoPrueba with the raw field text. It
            // skips the required-field checks that EnviodeCorreodePrueba makes for the other
            // sections.
            this.lblTTVerificarConfiguracion.Hipervinculo_onClick += new EventHandler((s, a) =>
            {
                EnviarCorreoPrueba(this.txtTTDestinatario.Text, this.txtTTServidorSMTP.Text, this.txtTTPuertoSMTP.Text, this.chkTTSSL.IsChecked, this.txtTTUsuario.Text, this.txtTTContrasena.Text, this.txtTTCorreoElectronico.Text);
            });
        }
       

        /// <summary>
        /// Runs its body only on the first Loaded event. It registers the handlers that need the
        /// parent page, configures and hooks the parent's button bar, and seeds emp and suc from
        /// the session data. Those seeds give CargarListaValores a fallback when the combos are
        /// still empty.
        /// </summary>
        private void Diversos_Loaded(object sender, RoutedEventArgs e)
        {
            if (cargandoForma)
            {
                if (PaginaBase != null)
                {
                    this.chkNoMostrarErrores.Click += new EventHandler((s, a) => { barra.ModificarBarra(true); });
                    this.chkVisualizarReportes.Click += new EventHandler((s, a) => { barra.ModificarBarra(true); });
                    this.chkFormatoHora.Click += new EventHandler((s, a) => { barra.ModificarBarra(true); });

                    // Checking the margin option clears the two price-basis options. The reverse
                    // is in chkUtilizaListadePrecio_Click and chkPreciobasePorcentajeUtil_Click,
                    // so after any of these clicks the margin option is never left checked
                    // together with either price option.
                    this.chkMargenUtilidad.Click += new EventHandler((s, a) =>
                    {
                        //Si marca la casilla de margen de utilidad, desactivar las siguientes 2
                        if (this.chkMargenUtilidad.IsChecked)
                        {
                            this.chkPreciobasePorcentajeUtil.IsChecked = false;
                            this.chkUtilizaListadePrecio.IsChecked = false;
                        }
                        barra.ModificarBarra(true);
                    });


                    // FormComplete from the parent's request manager starts the chain that selects
                    // the session's company and branch and then loads the settings.
                    PaginaBase.RequestManager.FormComplete += new EventHandler(this.RequestManager_FormComplete);
                    this.hbProbarCorreo.Click += new RoutedEventHandler(this.hbProbarCorreo_Click);
                    this.hbProbarCorreoV.Click += new RoutedEventHandler(this.hbProbarCorreoV_Click);
                    this.hbProbarCorreoCompra.Click += new RoutedEventHandler(this.hbProbarCorreoCompra_Click);
                    this.hbProbarCorreoCompra2.Click += new RoutedEventHandler(this.hbProbarCorreoCompra2_Click);
                    // Help file name the parent page associates with this screen.
                    PaginaBase.AyudaPagina = "Ayuda01-03Configuracion-Diversos.htm";
                    PaginaBase.MostrarRegistros = false;
                    // Print on the parent's bar opens PopupImpresionDiversos.
                    PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                    this.cargandoForma = false;
                }
                // Cleared on both paths so this block never runs twice, even when no parent page
                // was found.
                this.cargandoForma = false;
                VelleLio.Silverlight.Controls.PaginaBase objpPaginaBase = (VelleLio.Silverlight.Controls.PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this);

                // From here on, barra is the parent's bar, so the constructor's checkbox lambdas
                // flag changes on the bar the user sees.
                this.barra = PaginaBase.ObtenerBarraBotones();
                // Guardar, Buscar, Eliminar, Nuevo, Grabar, Cancelar, Otro and both auxiliary
                // buttons are hidden. The Nuevo and Otro click events are still hooked below.
                barra.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Guardar, false);
                barra.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Buscar, false);
                barra.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Eliminar, false);
                barra.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Nuevo, false);
                barra.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Grabar, false);
                barra.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Cancelar, false);
                barra.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Otro, false);
                barra.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.AgregarAuxiliar, false);
                barra.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.EliminarAuxiliar, false);
                barra.btnNuevo_onClick += new EventHandler(barra_btnNuevo_onClick);
                barra.btnOtro_onClick += new EventHandler(this.barra_btnOtro_onClick);
                // The connection data is cast to ServerResult to read the session's company and
                // branch ids, which CargarListaValores uses when the combos have no selection.
                this.emp = ((ServerResult)this.PaginaPrincipal._datosConexion).empresa;
                this.suc = ((ServerResult)this.PaginaPrincipal._datosConexion).sucursal;

                Pmanager.BuscaEntidad = false;
                // Initial focus goes to the physical path box.
                txtRutaFisica.Foco(700);
            }
        }

        /// <summary>
        /// Fills the second sales section from the chosen preset and shows btnEliminar. The
        /// preset's Destinatario isn't used, because this section sends its test to its own sender
        /// address.
        /// </summary>
        private void cboServidorSMTPVentaV_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (this.cboServidorSMTPVentaV.SelectedId != 0)
            {
                ObtenerPredefinidoSMTP(this.cboServidorSMTPVentaV.SelectedId, (s, a) => {
                    SuperADMINISTRADOR.UI.Core.ConfiguracionSMTP _p = (SuperADMINISTRADOR.UI.Core.ConfiguracionSMTP)s;
                    this.txtServidorSMTPV.Text = _p.Servidor;
                    this.txtServidorSMTP.ValorAnterior = _p.Servidor;
                    this.txtPuertoSMTPV.Text = _p.Puerto.ToString();
                    this.txtPuertoSMTP.ValorAnterior = _p.Puerto;
                    this.chkUtilizaSSLV.IsChecked = _p.SSL;
                    this.txtUsuarioV.Text = _p.Usuario;
                    this.txtUsuario.ValorAnterior = _p.Usuario;
                    this.txtContraseñaV.Text = _p.Contrasena;
                    this.txtContraseña.ValorAnterior = _p.Contrasena;
                    this.txtCorreoElectronicoV.Text = _p.Correo;
                    this.txtCorreoElectronico.ValorAnterior = _p.Correo;
                    this.btnEliminar.Visibility = Visibility.Visible;
                });
            }
        }

        /// <summary>
        /// Prompts for a preset name. The popup's Guardar passes that name as sender; it becomes
        /// the combo text and so the preset's Nombre in PickupConfiguracionSMTP. After the save,
        /// only this combo is reloaded and then refocused.
        /// </summary>
        private void lblGuardarPredefinidoVentaV_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PopupPredefinidoPantallaImpresion popUp = new PopupPredefinidoPantallaImpresion();
            popUp.Guardar += new EventHandler((s, a) =>
            {
                this.cboServidorSMTPVentaV.Text = s.ToString();

                GuardarPredefinidoSMTP(PickupConfiguracionSMTP(this.cboServidorSMTPVentaV), new EventHandler((sss, aaa) => {
                    this.cboServidorSMTPVentaV.Recargar("", new EventHandler((ssss, aaaa) => {
                        this.cboServidorSMTPVentaV.Foco(100);
                    }));
                }));
            });

            popUp.Show();
        }

        /// <summary>
        /// Test for the second sales section: tipo false, number 2.
        /// </summary>
        private void hbProbarCorreoV_Click(object sender, RoutedEventArgs e)
        {
            EnviodeCorreodePrueba(false, 2);
        }

        /// <summary>
        /// Only flags the bar. The checkbox value is stored under RegenerarAutKardexCompra at save
        /// time.
        /// </summary>
        private void chkRegeneracionAutomaticaCompra_Click(object sender, EventArgs e)
        {
            barra.ModificarBarra(true);
        }

        /// <summary>
        /// Only flags the bar. The value is stored under RegenerarAutKardexVenta at save time.
        /// </summary>
        private void chkRegeneracionAutomaticaVenta_Click(object sender, EventArgs e)
        {
            barra.ModificarBarra(true);
        }

        /// <summary>
        /// Fills the first sales section, including its recipient, from the chosen preset. It then
        /// shows btnEliminar so the preset can be deleted.
        /// </summary>
        private void cboServidorSMTPVenta_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (this.cboServidorSMTPVenta.SelectedId != 0)
            {
                ObtenerPredefinidoSMTP(this.cboServidorSMTPVenta.SelectedId, (s, a) => {
                    SuperADMINISTRADOR.UI.Core.ConfiguracionSMTP _p = (SuperADMINISTRADOR.UI.Core.ConfiguracionSMTP)s;
                    this.txtServidorSMTP.Text = _p.Servidor;
                    this.txtServidorSMTP.ValorAnterior = _p.Servidor;
                    this.txtPuertoSMTP.Text = _p.Puerto.ToString();
                    this.txtPuertoSMTP.ValorAnterior = _p.Puerto;
                    this.chkUtilizaSSL.IsChecked = _p.SSL;
                    this.txtUsuario.Text = _p.Usuario;
                    this.txtUsuario.ValorAnterior = _p.Usuario;
                    this.txtContraseña.Text = _p.Contrasena;
                    this.txtContraseña.ValorAnterior = _p.Contrasena;
                    this.txtCorreoElectronico.Text = _p.Correo;
                    this.txtCorreoElectronico.ValorAnterior = _p.Correo;
                    this.txtDestinatario.Text = _p.Destinatario;
                    this.txtDestinatario.ValorAnterior = _p.Destinatario;
                    this.btnEliminar.Visibility = Visibility.Visible;
                });
            }
        }

       
        /// <summary>
        /// Fills the first purchase section and its recipient from the chosen preset, then shows
        /// that section's delete image.
        /// </summary>
        private void cboServidorSMTPCompra_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (this.cboServidorSMTPCompra.SelectedId != 0)
            {
                ObtenerPredefinidoSMTP(this.cboServidorSMTPCompra.SelectedId, (s, a) => {
                    SuperADMINISTRADOR.UI.Core.ConfiguracionSMTP _p = (SuperADMINISTRADOR.UI.Core.ConfiguracionSMTP)s;
                    this.txtServidorSMTPCompra.Text = _p.Servidor;
                    this.txtServidorSMTPCompra.ValorAnterior = _p.Servidor;
                    this.txtPuertoSMTPCompra.Text = _p.Puerto.ToString();
                    this.txtPuertoSMTPCompra.ValorAnterior = _p.Puerto;
                    this.chkUtilizaSSLCompra.IsChecked = _p.SSL;
                    this.txtUsuarioCompra.Text = _p.Usuario;
                    this.txtUsuarioCompra.ValorAnterior = _p.Usuario;
                    this.txtContraseñaCompra.Text = _p.Contrasena;
                    this.txtContraseñaCompra.ValorAnterior = _p.Contrasena;
                    this.txtCorreoElectronicoCompra.Text = _p.Correo;
                    this.txtCorreoElectronicoCompra.ValorAnterior = _p.Correo;
                    this.txtDestinatarioCompra.Text = _p.Destinatario;
                    this.txtDestinatarioCompra.ValorAnterior = _p.Destinatario;
                    this.btnEliminarCompra.Visibility = Visibility.Visible;
                });
            }
        }

        /// <summary>
        /// Same as the purchase handler, for the second purchase section and its own delete image.
        /// </summary>
        private void cboServidorSMTPCompra2_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (this.cboServidorSMTPCompra2.SelectedId != 0)
            {
                ObtenerPredefinidoSMTP(this.cboServidorSMTPCompra2.SelectedId, (s, a) => {
                    SuperADMINISTRADOR.UI.Core.ConfiguracionSMTP _p = (SuperADMINISTRADOR.UI.Core.ConfiguracionSMTP)s;
                    this.txtServidorSMTPCompra2.Text = _p.Servidor;
                    this.txtServidorSMTPCompra2.ValorAnterior = _p.Servidor;
                    this.txtPuertoSMTPCompra2.Text = _p.Puerto.ToString();
                    this.txtPuertoSMTPCompra2.ValorAnterior = _p.Puerto;
                    this.chkUtilizaSSLCompra2.IsChecked = _p.SSL;
                    this.txtUsuarioCompra2.Text = _p.Usuario;
                    this.txtUsuarioCompra2.ValorAnterior = _p.Usuario;
                    this.txtContraseñaCompra2.Text = _p.Contrasena;
                    this.txtContraseñaCompra2.ValorAnterior = _p.Contrasena;
                    this.txtCorreoElectronicoCompra2.Text = _p.Correo;
                    this.txtCorreoElectronicoCompra2.ValorAnterior = _p.Correo;
                    this.txtDestinatarioCompra2.Text = _p.Destinatario;
                    this.txtDestinatarioCompra2.ValorAnterior = _p.Destinatario;
                    this.btnEliminarCompra2.Visibility = Visibility.Visible;
                });
            }
        }

        /// <summary>
        /// Fetches one preset by id and hands it to _callback as the sender. On an error response,
        /// or when _callback is null, nothing happens and no message is shown, so the fields keep
        /// their previous values.
        /// </summary>
        private void ObtenerPredefinidoSMTP(int idPredefinido, EventHandler _callback)
        {
            AjaxRequest ar = new AjaxRequest();
            ar.Uri = "Configuracion/ObtenerPredefinidoSMTP";
            ar.Params = new Dictionary<string, object>();

            // The id travels under idPredefinido; the delete request uses the same key.
            ar.Params.Add("idPredefinido", idPredefinido);
            ar.AjaxResponse += ((s, a) =>
            {
                if (a.Error == null && _callback != null)
                {
                    // The response text is JSON for a ConfiguracionSMTP.
                    ConfiguracionSMTP _p = (ConfiguracionSMTP)JsonManager.ConvertJsonToObject(typeof(ConfiguracionSMTP), a.Result);
                    _callback(_p, new EventArgs());
                }
            });
            ar.Request(null, null);
        }

        /// <summary>
        /// Shared by the Venta, Compra and Compra2 preset combos, told apart by sender. A name
        /// already in the list does nothing, so existing presets are never overwritten from here.
        /// </summary>
        private void cbo_ComboText_KeyUp(object sender, KeyEventArgs e)
        {
            ComboText _cbo = (ComboText)sender;

            // Enter with empty combo text is ignored.
            if (e.Key == Key.Enter && _cbo.Text != "")
            {
                bool existeServidor = false;
                // All three combos are checked against cboServidorSMTPVenta's items; every save
                // and delete reloads all three from the same preset list. Items are read through
                // dynamic, so each needs a Nombre property at run time. The comparison is exact
                // and case-sensitive: "Correo" and "correo" are different names. The loop has no
                // break, but any match gives the same result.
                foreach (var item in cboServidorSMTPVenta.ItemsSource)
                {
                    if ((item as dynamic).Nombre == _cbo.Text)
                    {
                        existeServidor = true;
                    }
                }

                if (!existeServidor)
                {
                    // The typed name is placed in quotes in the question; the alert's callback
                    // receives the pressed button as sender.
                    CajaAlerta.Mostrar("¿Desea Guardar el Predefinido: \"" + _cbo.Text + "\"?", enumTipoAlerta.Interrogacion, enumTipoSecuenciaBotones.SiNo,
                        new EventHandler(delegate(object s, EventArgs a)
                        {
                            if ((enumTipoBotonAlerta)s == enumTipoBotonAlerta.Si)
                            {
                                // The preset is built from the section that owns _cbo. All three
                                // combos are then reloaded so each lists the new name, and only
                                // _cbo gets focus back once its own reload finishes.
                                GuardarPredefinidoSMTP(PickupConfiguracionSMTP(_cbo), new EventHandler(delegate(object sss, EventArgs aaa)
                                {
                                    this.cboServidorSMTPVenta.Recargar("", null);
                                    this.cboServidorSMTPCompra.Recargar("", null);
                                    this.cboServidorSMTPCompra2.Recargar("", null);
                                    _cbo.Recargar("", new EventHandler(delegate(object ssss, EventArgs aaaa)
                                        {
                                            _cbo.Foco(100);
                                        })
                                    );
                                }));
                            }
                        })
                    );
                }

            }
        }

        /// <summary>
        /// Like the VentaV hyperlink, but also reloads both purchase combos so they list the new
        /// preset too.
        /// </summary>
        private void lblGuardarPredefinidoVenta_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PopupPredefinidoPantallaImpresion popUp = new PopupPredefinidoPantallaImpresion();
            popUp.Guardar += new EventHandler((s, a) =>
            {
                this.cboServidorSMTPVenta.Text = s.ToString();

                GuardarPredefinidoSMTP(PickupConfiguracionSMTP(this.cboServidorSMTPVenta), new EventHandler((sss, aaa) => {
                    this.cboServidorSMTPVenta.Recargar("", new EventHandler((ssss, aaaa) => {
                        this.cboServidorSMTPVenta.Foco(100);
                    }));
                    this.cboServidorSMTPCompra.Recargar("", null);
                    this.cboServidorSMTPCompra2.Recargar("", null);
                }));
            });

            popUp.Show();
        }

        /// <summary>
        /// Builds a preset from the section whose combo is passed; the combo's text becomes Nombre.
        /// </summary>
        private ConfiguracionSMTP PickupConfiguracionSMTP(ComboText _cbo)
        {
            ConfiguracionSMTP _entityLocal = new ConfiguracionSMTP();
            // Dispatch is on the control's Name string. A combo whose Name matches no case gets
            // back an entity with only default values.
            switch (_cbo.Name)
            {
                case "cboServidorSMTPVenta":
                    _entityLocal.Nombre = _cbo.Text;
                    _entityLocal.Servidor = this.txtServidorSMTP.Text;
                    // An empty port is written back into the box as "0" before conversion, so the
                    // field then shows 0. "587" gives 587, "" gives 0, and non-numeric text makes
                    // Convert.ToInt32 throw FormatException.
                    this.txtPuertoSMTP.Text = this.txtPuertoSMTP.Text == "" ? "0" : this.txtPuertoSMTP.Text;
                    _entityLocal.Puerto = Convert.ToInt32(this.txtPuertoSMTP.Text);
                    _entityLocal.SSL = this.chkUtilizaSSL.IsChecked;
                    _entityLocal.Usuario = this.txtUsuario.Text;
                    _entityLocal.Contrasena = this.txtContraseña.Text;
                    _entityLocal.Correo = this.txtCorreoElectronico.Text;
                    _entityLocal.Destinatario = this.txtDestinatario.Text;
                    break;
                case "cboServidorSMTPVentaV":
                    _entityLocal.Nombre = _cbo.Text;
                    _entityLocal.Servidor = this.txtServidorSMTPV.Text;
                    this.txtPuertoSMTPV.Text = this.txtPuertoSMTPV.Text == "" ? "0" : this.txtPuertoSMTPV.Text;
                    _entityLocal.Puerto = Convert.ToInt32(this.txtPuertoSMTPV.Text);
                    _entityLocal.SSL = this.chkUtilizaSSLV.IsChecked;
                    _entityLocal.Usuario = this.txtUsuarioV.Text;
                    _entityLocal.Contrasena = this.txtContraseñaV.Text;
                    _entityLocal.Correo = this.txtCorreoElectronicoV.Text;
                    // This section keeps no recipient, so presets saved from it always carry an
                    // empty Destinatario.
                    _entityLocal.Destinatario = "";
                    break;
                case "cboServidorSMTPCompra":
                    _entityLocal.Nombre = _cbo.Text;
                    _entityLocal.Servidor = this.txtServidorSMTPCompra.Text;
                    this.txtPuertoSMTPCompra.Text = this.txtPuertoSMTPCompra.Text == "" ? "0" : this.txtPuertoSMTPCompra.Text;
                    _entityLocal.Puerto = Convert.ToInt32(this.txtPuertoSMTPCompra.Text);
                    _entityLocal.SSL = this.chkUtilizaSSLCompra.IsChecked;
                    _entityLocal.Usuario = this.txtUsuarioCompra.Text;
                    _entityLocal.Contrasena = this.txtContraseñaCompra.Text;
                    _entityLocal.Correo = this.txtCorreoElectronicoCompra.Text;
                    _entityLocal.Destinatario = this.txtDestinatarioCompra.Text;
                    // Of the four cases, only the first purchase section copies the supplier
                    // cost-list flag into the preset.
                    _entityLocal.UtilizaListaCostoProveedor = this.chkUtilizaListaCostoProveedor.IsChecked;
                    break;
                case "cboServidorSMTPCompra2":
                    _entityLocal.Nombre = _cbo.Text;
                    _entityLocal.Servidor = this.txtServidorSMTPCompra2.Text;
                    this.txtPuertoSMTPCompra2.Text = this.txtPuertoSMTPCompra2.Text == "" ? "0" : this.txtPuertoSMTPCompra2.Text;
                    _entityLocal.Puerto = Convert.ToInt32(this.txtPuertoSMTPCompra2.Text);
                    _entityLocal.SSL = this.chkUtilizaSSLCompra2.IsChecked;
                    _entityLocal.Usuario = this.txtUsuarioCompra2.Text;
                    _entityLocal.Contrasena = this.txtContraseñaCompra2.Text;
                    _entityLocal.Correo = this.txtCorreoElectronicoCompra2.Text;
                    _entityLocal.Destinatario = this.txtDestinatarioCompra2.Text;
                    break;
            }

            return _entityLocal;
        }

        /// <summary>
        /// Sends the preset as JSON, then Base64-encoded, under strEntity; the same endpoint
        /// handles inserts and updates. _callback runs only when the response has no error, with an
        /// empty string as sender.
        /// </summary>
        private void GuardarPredefinidoSMTP(SuperADMINISTRADOR.UI.Core.ConfiguracionSMTP _entityLocal, EventHandler _callback)
        {
            AjaxRequest ar = new AjaxRequest();
            ar.Uri = "Configuracion/GuardarActualizarPredefinidoSMTP";
            ar.Params = new Dictionary<string, object>();
            ar.Params.Add("strEntity", VelleLio.Silverlight.Base.Security.Base64Encode(VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(_entityLocal)));
            ar.AjaxResponse += ((s, a) =>
            {
                if (a.Error == null)
                {
                    if (_callback != null) { _callback("", new EventArgs()); }
                }
            });
            ar.Request(null, null);
        }

        /// <summary>
        /// Maps the clicked image to its combo by Name, asks for confirmation, then deletes the
        /// selected preset.
        /// </summary>
        private void btnEliminar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Image _btn = (Image)sender;
            // A fresh ComboText is the default when the image name matches no case; the check
            // below then decides whether anything happens.
            ComboText _cbo = new ComboText();
            switch (_btn.Name)
            {
                case "btnEliminar":
                    _cbo = cboServidorSMTPVenta;
                    break;
                case "btnEliminarCompra":
                    _cbo = cboServidorSMTPCompra;
                    break;
                case "btnEliminarCompra2":
                    _cbo = cboServidorSMTPCompra2;
                    break;
            }

            // A positive SelectedId and non-empty combo text are both required before the user is
            // even asked.
            if (_cbo.SelectedId > 0 && _cbo.Text != "")
            {
                CajaAlerta.Mostrar("¿Desea Elimiar el Predefinido: \"" + _cbo.Text + "\"?", enumTipoAlerta.Interrogacion, enumTipoSecuenciaBotones.SiNo,
                    new EventHandler(delegate(object s, EventArgs a)
                    {
                        if ((enumTipoBotonAlerta)s == enumTipoBotonAlerta.Si)
                        {
                            AjaxRequest ar = new AjaxRequest();
                            ar.Uri = "Configuracion/EliminarPredefinidoSMTP";
                            ar.Params = new Dictionary<string, object>() { 
                                { "idPredefinido", _cbo.SelectedId }
                            };
                            // After the reply, all three combos are reloaded so none keeps showing
                            // the deleted preset. _cbo's own reload callback clears its text and
                            // refocuses it.
                            ar.AjaxResponse += ((ss, aa) =>
                            {
                                this.cboServidorSMTPVenta.Recargar("", null);
                                this.cboServidorSMTPCompra.Recargar("", null);
                                this.cboServidorSMTPCompra2.Recargar("", null);
                                _cbo.Recargar("", new EventHandler((sss, aaa) =>
                                {
                                    _cbo.Text = "";
                                    _cbo.Focus();
                                    // The image is hidden when the reloaded list is empty, because
                                    // nothing is left to delete, and shown otherwise.
                                    _btn.Visibility = _cbo.ItemsSource.Cast<object>().Count() == 0 ? Visibility.Collapsed : Visibility.Visible;
                                }));
                            });
                            ar.Request(null, null);
                        }
                    })
                );
            }
        }

        void Pmanager_DespuesGrabarEntidad(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Selects the session company, then reloads branches filtered to it with a filter such as
        /// "entidad.Empresa.Id =  3". Once they arrive, the session branch is selected and the
        /// settings are fetched.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // SelectedItem is set to a stub Empresa carrying only the id, and SelectedId is set to
            // the same id.
            this.cboEmpresas.SelectedItem = new Empresa {Id =  PaginaPrincipal._datosConexion.idEmpresa};
            this.cboEmpresas.SelectedId = PaginaPrincipal._datosConexion.idEmpresa;

            this.cboSucursales.Recargar("entidad.Empresa.Id =  " + PaginaPrincipal._datosConexion.idEmpresa, new EventHandler(delegate(object s, EventArgs a)
            {
                this.cboSucursales.SelectedId = PaginaPrincipal._datosConexion.idSucursal;
                // SelectedItem stays null when the session branch isn't among the reloaded
                // branches, and then no settings are fetched.
                if (this.cboSucursales.SelectedItem != null)
                {
                    CargarListaValores();
                }
            }));
        }

        /// <summary>
        /// Runs before the entity manager saves. It normalizes the three paths, copies every listed
        /// control into lista under its field name, and posts the whole list for the combos'
        /// current company and branch. lista must already have been loaded by CargarListaValores.
        /// </summary>
        private void Pmanager_AntesGrabarEntidad(object sender, EventArgs e)
        {
            // Each path is stored with a trailing backslash; see ValidarDiagonal.
            this.txtRutaFisica.Text = ValidarDiagonal(this.txtRutaFisica.Text);
            this.txtRutaLogica.Text = ValidarDiagonal(this.txtRutaLogica.Text);
            this.txtRutaRespaldos.Text = ValidarDiagonal(this.txtRutaRespaldos.Text);

            // Each call copies one control's value into lista under a fixed field name. These
            // names must match the ones CargarDatosenControles reads back, or values won't survive
            // a save and reload. Checkboxes store "True" or "False", combos their SelectedId, and
            // text boxes their raw text.
            ActualizaListadeCampoValor(this.txtRutaFisica,"DiversosRutaFisica");
            ActualizaListadeCampoValor(this.txtRutaLogica, "DiversosRutaLogica");
            ActualizaListadeCampoValor(this.txtRutaRespaldos, "DiversosRutaRespaldo");
            ActualizaListadeCampoValor(this.chkLoginSucursalAsignada, "DiversosLoginSucursalAsignada");
            ActualizaListadeCampoValor(this.chkClienteContrasena, "ContrasenaClienteImporte");
            ActualizaListadeCampoValor(this.txtServidorSMTP, "ServidorSMTP");
            ActualizaListadeCampoValor(this.txtPuertoSMTP, "PuertoSMTP");
            ActualizaListadeCampoValor(this.chkUtilizaSSL, "SMTPSSL");
            ActualizaListadeCampoValor(this.txtUsuario, "UsuarioSMTP");
            ActualizaListadeCampoValor(this.txtContraseña, "ContrasenaSMTP");
            ActualizaListadeCampoValor(this.txtCorreoElectronico, "CorreoElectronico");
            ActualizaListadeCampoValor(this.txtDestinatario, "Destinatario");
            ActualizaListadeCampoValor(this.chkRegeneracionAutomaticaVenta, "RegenerarAutKardexVenta");

            ActualizaListadeCampoValor(this.chkRegeneracionAutomaticaVenta, "RegenerarAutKardexVenta");
            ActualizaListadeCampoValor(this.chkFormatoHora, "DiversosVentasImprimir24HorasInterfaz");
            ActualizaListadeCampoValor(this.txtServidorSMTPV, "ServidorSMTPV");
            ActualizaListadeCampoValor(this.txtPuertoSMTPV, "PuertoSMTPV");
            ActualizaListadeCampoValor(this.chkUtilizaSSLV, "SMTPSSLV");
            ActualizaListadeCampoValor(this.txtUsuarioV, "UsuarioSMTPV");
            ActualizaListadeCampoValor(this.txtContraseñaV, "ContrasenaSMTPV");
            ActualizaListadeCampoValor(this.txtCorreoElectronicoV, "CorreoElectronicoV");

            ActualizaListadeCampoValor(this.txtServidorSMTPCompra, "ServidorSMTPCompra");
            ActualizaListadeCampoValor(this.txtPuertoSMTPCompra, "PuertoSMTPCompra");
            ActualizaListadeCampoValor(this.chkUtilizaSSLCompra, "SMTPSSLCompra");
            ActualizaListadeCampoValor(this.txtUsuarioCompra, "UsuarioSMTPCompra");
            ActualizaListadeCampoValor(this.txtContraseñaCompra, "ContrasenaSMTPCompra");
            ActualizaListadeCampoValor(this.txtCorreoElectronicoCompra, "CorreoElectronicoCompra");
            ActualizaListadeCampoValor(this.txtDestinatarioCompra, "DestinatarioCompra");

            ActualizaListadeCampoValor(this.txtServidorSMTPCompra2, "ServidorSMTPCompra2");
            ActualizaListadeCampoValor(this.txtPuertoSMTPCompra2, "PuertoSMTPCompra2");
            ActualizaListadeCampoValor(this.chkUtilizaSSLCompra2, "SMTPSSLCompra2");
            ActualizaListadeCampoValor(this.txtUsuarioCompra2, "UsuarioSMTPCompra2");
            ActualizaListadeCampoValor(this.txtContraseñaCompra2, "ContrasenaSMTPCompra2");
            ActualizaListadeCampoValor(this.txtCorreoElectronicoCompra2, "CorreoElectronicoCompra2");
            ActualizaListadeCampoValor(this.txtDestinatarioCompra2, "DestinatarioCompra2");

            ActualizaListadeCampoValor(this.chkUtilizaListaCostoProveedor, "UtilizaListaCostoProveedor");

            ActualizaListadeCampoValor(this.chkRegeneracionAutomaticaCompra, "RegenerarAutKardexCompra");

            ActualizaListadeCampoValor(this.chkVisualizarReportes, "VisualizarReporteInterno");
            ActualizaListadeCampoValor(this.chkUtilizaListadePrecio, "UtilizaListadePrecio");
            ActualizaListadeCampoValor(this.chkPreciobasePorcentajeUtil, "PreciobasePorcentajeUtil");
            ActualizaListadeCampoValor(this.chkNoProcesarInventarioEnAutomatico, "NoProcesarInventarioEnAutomatico");
            ActualizaListadeCampoValor(this.chkNoMostrarErrores, "DiversosNoMostrarError");

            ActualizaListadeCampoValor(this.txtTTServidorSMTP, "TTServidorSMTP");
            ActualizaListadeCampoValor(this.txtTTPuertoSMTP, "TTPuertoSMTP");
            ActualizaListadeCampoValor(this.chkTTSSL, "TTSSL");
            ActualizaListadeCampoValor(this.txtTTUsuario, "TTUsuario");
            ActualizaListadeCampoValor(this.txtTTContrasena, "TTContrasena");
            ActualizaListadeCampoValor(this.txtTTCorreoElectronico, "TTCorreoElectronico");
            ActualizaListadeCampoValor(this.txtTTDestinatario, "TTDestinatario");
            ActualizaListadeCampoValor(this.chkMostrarExistencia, "DiversosMostrarExistenciaConsultaporArticulos");
            // The inventory account combo is stored as its SelectedId text, for example "0" when
            // none is chosen.
            ActualizaListadeCampoValor(this.cboCuentaInventarioExistencia, "DiversosCuentaInventarioExistenciaConsultaporArticulos");
            ActualizaListadeCampoValor(this.txtEstructuraVeh, "DiversoEstructuraVehiculo");
            ActualizaListadeCampoValor(this.txtURLInternet, "DiversosURLInternet");

            ActualizaListadeCampoValor(this.chkMargenUtilidad, "VentasActivarMargenUtilidad");
            ActualizaListadeCampoValor(this.chkGuardarPredefinidoUsuario, "GuardarPredefinidoPorUsuario");

            // The suggested voucher combos store ids, read back with ObtenerValordeCampoId. Their
            // series boxes store text, read back with ObtenerValordeCampo.
            ActualizaListadeCampoValor(this.cboComprobanteCompra, "ComprobanteCompraSugeridaCompra");
            ActualizaListadeCampoValor(this.txtSerieCompra, "SerieCompraSugeridaCompra");

            ActualizaListadeCampoValor(this.cboComprobanteVenta, "ComprobanteCompraSugeridaVenta");
            ActualizaListadeCampoValor(this.txtSerieVenta, "SerieCompraSugeridaVenta");
            ActualizaListadeCampoValor(this.txtTiposComprobantesTablero, "TiposComprobantesTablero");

            // lista is copied into a plain List before serialization.
            List<ConfiguracionGlobal> _entity = new List<ConfiguracionGlobal>();
            foreach (var item in lista)
            {
                _entity.Add(item);
            }

            string _strEntity = VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(_entity);
            // Each ampersand in the JSON is replaced with the marker "¬amp¬" before sending. For
            // example, a URL value "a=1&b=2" travels as "a=1¬amp¬b=2".
            _strEntity = _strEntity.Replace("&", "¬amp¬");

            // The busy overlay stays up until the save response arrives.
            this.busy_diversos.IsBusy = true;
            AjaxRequest ar = new AjaxRequest();
            ar.Uri = "Configuracion/GuardarDiversosSL";
            // emp and suc come from the combos at save time, so the list is saved to whatever
            // company and branch are selected then. Entries newly appended by
            // ActualizaListadeCampoValor also carry those ids.
            emp = this.cboEmpresas.SelectedId;
            suc = this.cboSucursales.SelectedId;
            ar.Params = new Dictionary<string, object>() { 
                                { "diversos", _strEntity },
                                 { "bGuardarEmpresaSucursal", true },
                                { "idEmp", emp },
                                { "idSuc", suc }
                            };
            // On the reply, the overlay is removed, the new-record panel hidden, and the bar reset
            // to unmodified and enabled.
            ar.AjaxResponse += ((s, a) =>
            {
                this.busy_diversos.IsBusy = false;
                var _return = (string)JsonManager.ConvertJsonToObject(typeof(String), a.Result);
                this.Pmanager.OcultarNuevo();
                this.barra.ModificarBarra(false);
                this.barra.IsEnabled = true;
            });
            ar.Request(null, this.RequestManager);
        }

        /// <summary>
        /// The four test hyperlinks map to EnviodeCorreodePrueba as: purchase 1 (true, 1), purchase
        /// 2 (true, 2), sales 1 (false, 1), sales 2 (false, 2).
        /// </summary>
        private void hbProbarCorreoCompra2_Click(object sender, RoutedEventArgs e)
        {
            EnviodeCorreodePrueba(true, 2);
        }

        private void hbProbarCorreoCompra_Click(object sender, RoutedEventArgs e)
        {
            EnviodeCorreodePrueba(true, 1);
        }

        private void hbProbarCorreo_Click(object sender, RoutedEventArgs e)
        {
            EnviodeCorreodePrueba(false,1);
        }

        /// <summary>
        /// The bar's Otro button moves focus to the company combo.
        /// </summary>
        private void barra_btnOtro_onClick(object sender, EventArgs e)
        {
            this.cboEmpresas.Foco(100);
        }

        /// <summary>
        /// The button bar passes a bool as sender, telling whether a new record is being started. A
        /// sender of any other type makes the cast throw InvalidCastException.
        /// </summary>
        private void barra_btnNuevo_onClick(object sender, EventArgs e)
        {
            //agregado para mostrar el panel de propiedades
            this.Pmanager.MostrarNuevo();
            bool bNuevoRegistro = (bool)sender;
            Pmanager.NuevoRegistro(bNuevoRegistro, new EventHandler(delegate(object s, EventArgs a) { }));
        }

        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            PopupImpresionDiversos _imprimir = new PopupImpresionDiversos();
            _imprimir.Show();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
        }

        /// <summary>
        /// When a company is picked, branches are reloaded filtered to it. If lista's first entry
        /// belongs to that company, its branch is reselected after the reload. Otherwise no branch
        /// is chosen, so no settings are fetched until the user picks one. lista.Count is read
        /// here, so lista must already be loaded.
        /// </summary>
        private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (this.cboEmpresas.SelectedItem != null)
            {
                    if (this.lista.Count > 0)
                    {
                        if (this.lista[0].Empresa.Id != this.cboEmpresas.SelectedId)
                        {
                            this.cboSucursales.Recargar("entidad.Empresa.Id =  " + this.cboEmpresas.SelectedId,
                            new EventHandler(delegate(object s, EventArgs a) {
                            }));
                        }
                        else
                        {
                            this.cboSucursales.Recargar("entidad.Empresa.Id =  " + this.lista[0].Empresa.Id, new EventHandler(delegate(object s, EventArgs a)
                            {
                                this.cboSucursales.SelectedId = this.lista[0].Sucursal.Id;
                            }));
                        }
                    }
                    else
                    {
                        this.cboSucursales.Recargar("entidad.Empresa.Id =  " + this.cboEmpresas.SelectedId,
                            new EventHandler(delegate(object s, EventArgs a) {
                        }));    
                    }
            } 
        }

        /// <summary>
        /// Any branch selection fetches the settings for the current company and branch. This
        /// replaces lista and every loaded control value, including edits not yet saved.
        /// </summary>
        private void cboSucursales_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (this.cboSucursales.SelectedItem != null)
            {
                CargarListaValores();
            }    
        }

        /// <summary>
        /// Opens the companies catalogue from the company combo's hyperlink.
        /// </summary>
        private void cboEmpresas_Hipervinculo_onClick(object sender, EventArgs e)
        {
            this.PaginaPrincipal.AbrirPantalla("Empresas");
        }

        /// <summary>
        /// Opens the branches catalogue from the branch combo's hyperlink.
        /// </summary>
        private void cboSucursales_Hipervinculo_onClick(object sender, EventArgs e)
        {
            this.PaginaPrincipal.AbrirPantalla("Sucursales");
        }

        /// <summary>
        /// Turns the control's value into a string, then updates the first lista entry with that
        /// Campo. If no entry has it, appends a new entry for the combos' current company and
        /// branch. The type tests run in sequence, so a control matching more than one gets the
        /// last matching value, and any other control type stores an empty string.
        /// </summary>
        private void ActualizaListadeCampoValor(Control control, string campo)
        {
            string _valor = string.Empty;
            bool _buscado = false;

            if (control is CajaCheck)
                _valor = ((CajaCheck)control).IsChecked.ToString();
            if (control is CajaTexto)
                _valor = ((CajaTexto)(control)).Text;
            if (control is ComboText)
                _valor = ((ComboText)(control)).SelectedId.ToString();
            if (control is CajaTextoContraseña)
                _valor = ((CajaTextoContraseña)(control)).Text;

            // Only the first entry with that Campo is updated; the break leaves any later
            // duplicate unchanged.
            foreach (var item in this.lista)
            {
                if (item.Campo == campo)
                {
                    int _index = lista.IndexOf(item);
                    item.Valor = _valor;
                    _buscado = true;
                    break;
                }
            }

            // Appending is how a field never saved before enters the list. On a branch with no
            // settings yet, every call takes this path.
            if (!_buscado)
            {
                ConfiguracionGlobal _entity = new ConfiguracionGlobal();
                EmpresaDTO _empresa = new EmpresaDTO();
                SucursalDTO _sucursal = new SucursalDTO();
                _empresa.Id = this.cboEmpresas.SelectedId;
                _sucursal.Id = this.cboSucursales.SelectedId;
                _entity.Empresa = _empresa;
                _entity.Sucursal = _sucursal;
                _entity.Campo = campo;
                _entity.Valor = _valor;
                lista.Add(_entity);
            }
        }

        /// <summary>
        /// Establece en los controles los valores de la lista de configuración cargada.
        /// </summary>
        private void CargarDatosenControles()
        {
            // With entries present, the company and branch combos are realigned to lista's first
            // entry. Each reload is asynchronous, so the control values below are set before those
            // callbacks run.
            if (this.lista.Count > 0)
            {
                this.cboEmpresas.Recargar("", delegate(object obj, EventArgs args)
                {
                    // The id is selected inside the reload callback, after the combo's items
                    // exist.
                    cboEmpresas.SelectedId = this.lista[0].Empresa.Id;

                    this.cboSucursales.AutoCargar = true;
                    if (this.cboEmpresas.SelectedItem != null)
                    {
                        // Branches are filtered by the selected company, and lista's branch is
                        // selected once they arrive.
                        this.cboSucursales.Recargar("entidad.Empresa.Id = " + this.cboEmpresas.SelectedId, delegate(object obj1, EventArgs args1)
                        {
                            cboSucursales.SelectedId = this.lista[0].Sucursal.Id;
                        });
                    }
                });
            }
            else
            {
                 // No entries for this company and branch: the entity manager shows its new-record
                 // panel, and the assignments below give each control its empty or false default.
                 this.Pmanager.MostrarNuevo();
            }


            // Each control is set from its field. Most then record the loaded value in
            // ValorAnterior.
            this.cboComprobanteCompra.SelectedId = ObtenerValordeCampoId("ComprobanteCompraSugeridaCompra");
            this.txtSerieCompra.Text = ObtenerValordeCampo("SerieCompraSugeridaCompra");
            this.cboComprobanteVenta.SelectedId = ObtenerValordeCampoId("ComprobanteCompraSugeridaVenta");
            this.txtSerieVenta.Text = ObtenerValordeCampo("SerieCompraSugeridaVenta");
            this.txtRutaFisica.Text = ObtenerValordeCampo("DiversosRutaFisica");
            this.txtRutaFisica.ValorAnterior = this.txtRutaFisica.Text;
            this.txtRutaLogica.Text = ObtenerValordeCampo("DiversosRutaLogica");
            this.txtRutaLogica.ValorAnterior = this.txtRutaLogica.Text;
            this.txtRutaRespaldos.Text = ObtenerValordeCampo("DiversosRutaRespaldo");
            this.txtRutaRespaldos.ValorAnterior = this.txtRutaRespaldos.Text;
            // Booleans fall back to false when the field is missing, empty or "undefined".
            this.chkLoginSucursalAsignada.IsChecked = ObtenerValordeCampoBoolean("DiversosLoginSucursalAsignada");
            this.chkLoginSucursalAsignada.ValorAnterior = this.chkLoginSucursalAsignada.IsChecked;
            this.txtServidorSMTP.Text = ObtenerValordeCampo("ServidorSMTP");
            this.chkClienteContrasena.IsChecked = ObtenerValordeCampoBoolean("ContrasenaClienteImporte");
            this.txtServidorSMTP.ValorAnterior = this.txtServidorSMTP.Text;
            this.txtPuertoSMTP.Text = ObtenerValordeCampo("PuertoSMTP");
            this.txtPuertoSMTP.ValorAnterior = this.txtPuertoSMTP.Text;
            this.chkUtilizaSSL.IsChecked = ObtenerValordeCampoBoolean("SMTPSSL");
            this.chkUtilizaSSL.ValorAnterior = this.chkUtilizaSSL.IsChecked;
            this.txtUsuario.Text = ObtenerValordeCampo("UsuarioSMTP");
            this.txtUsuario.ValorAnterior = this.txtUsuario.Text;
            this.txtContraseña.Text = ObtenerValordeCampo("ContrasenaSMTP");
            this.txtContraseña.ValorAnterior = this.txtContraseña.Text;
            this.txtCorreoElectronico.Text = ObtenerValordeCampo("CorreoElectronico");
            this.txtCorreoElectronico.ValorAnterior = this.txtCorreoElectronico.Text;
            this.txtDestinatario.Text = ObtenerValordeCampo("Destinatario");
            this.txtDestinatario.ValorAnterior = this.txtDestinatario.Text;
            this.chkRegeneracionAutomaticaVenta.IsChecked = ObtenerValordeCampoBoolean("RegenerarAutKardexVenta");
            this.chkRegeneracionAutomaticaVenta.ValorAnterior = this.chkRegeneracionAutomaticaVenta.IsChecked;

            this.chkUtilizaListadePrecio.IsChecked = ObtenerValordeCampoBoolean("UtilizaListadePrecio");
            this.chkUtilizaListadePrecio.ValorAnterior = this.chkUtilizaListadePrecio.IsChecked;
            this.chkPreciobasePorcentajeUtil.IsChecked = ObtenerValordeCampoBoolean("PreciobasePorcentajeUtil");
            this.chkPreciobasePorcentajeUtil.ValorAnterior = this.chkPreciobasePorcentajeUtil.IsChecked;
            this.chkNoProcesarInventarioEnAutomatico.IsChecked = ObtenerValordeCampoBoolean("NoProcesarInventarioEnAutomatico");
            this.chkNoProcesarInventarioEnAutomatico.ValorAnterior = this.chkNoProcesarInventarioEnAutomatico.IsChecked;

            this.txtURLInternet.Text = ObtenerValordeCampo("DiversosURLInternet");
            this.txtURLInternet.ValorAnterior = this.txtURLInternet.Text;

            this.chkFormatoHora.IsChecked = ObtenerValordeCampoBoolean("DiversosVentasImprimir24HorasInterfaz");
            this.chkFormatoHora.ValorAnterior = this.chkFormatoHora.IsChecked;

            this.chkMargenUtilidad.IsChecked = ObtenerValordeCampoBoolean("VentasActivarMargenUtilidad");
            this.chkMargenUtilidad.ValorAnterior = this.chkMargenUtilidad.IsChecked;

            this.chkNoMostrarErrores.IsChecked = ObtenerValordeCampoBoolean("DiversosNoMostrarError");
            this.chkNoMostrarErrores.ValorAnterior = this.chkPreciobasePorcentajeUtil.IsChecked;

            this.txtTiposComprobantesTablero.Text = ObtenerValordeCampo("TiposComprobantesTablero");

            this.txtServidorSMTPV.Text = ObtenerValordeCampo("ServidorSMTPV");
            this.txtServidorSMTPV.ValorAnterior = this.txtServidorSMTPV.Text;
            this.txtPuertoSMTPV.Text = ObtenerValordeCampo("PuertoSMTPV");
            this.txtPuertoSMTPV.ValorAnterior = this.txtPuertoSMTPV.Text;
            this.chkUtilizaSSLV.IsChecked = ObtenerValordeCampoBoolean("SMTPSSLV");
            this.chkUtilizaSSLV.ValorAnterior = this.chkUtilizaSSLV.IsChecked;
            this.txtUsuarioV.Text = ObtenerValordeCampo("UsuarioSMTPV");
            this.txtUsuarioV.ValorAnterior = this.txtUsuarioV.Text;
            this.txtContraseñaV.Text = ObtenerValordeCampo("ContrasenaSMTPV");
            this.txtContraseñaV.ValorAnterior = this.txtContraseña.Text;
            this.txtCorreoElectronicoV.Text = ObtenerValordeCampo("CorreoElectronicoV");
            this.txtCorreoElectronicoV.ValorAnterior = this.txtCorreoElectronicoV.Text;

            this.txtServidorSMTPCompra.Text = ObtenerValordeCampo("ServidorSMTPCompra");
            this.txtServidorSMTPCompra.ValorAnterior = this.txtServidorSMTPCompra.Text;
            this.txtPuertoSMTPCompra.Text = ObtenerValordeCampo("PuertoSMTPCompra");
            this.txtPuertoSMTPCompra.ValorAnterior = this.txtPuertoSMTPCompra.Text;
            this.chkUtilizaSSLCompra.IsChecked = ObtenerValordeCampoBoolean("SMTPSSLCompra");
            this.chkUtilizaSSLCompra.ValorAnterior = this.chkUtilizaSSLCompra.IsChecked;
            this.txtUsuarioCompra.Text = ObtenerValordeCampo("UsuarioSMTPCompra");
            this.txtUsuarioCompra.ValorAnterior = this.txtUsuarioCompra.Text;
            this.txtContraseñaCompra.Text = ObtenerValordeCampo("ContrasenaSMTPCompra");
            this.txtContraseñaCompra.ValorAnterior = this.txtContraseñaCompra.Text;
            this.txtCorreoElectronicoCompra.Text = ObtenerValordeCampo("CorreoElectronicoCompra");
            this.txtCorreoElectronicoCompra.ValorAnterior = this.txtCorreoElectronicoCompra.Text;
            this.txtDestinatarioCompra.Text = ObtenerValordeCampo("DestinatarioCompra");
            this.txtDestinatarioCompra.ValorAnterior = this.txtDestinatarioCompra.Text;

            this.txtServidorSMTPCompra2.Text = ObtenerValordeCampo("ServidorSMTPCompra2");
            this.txtServidorSMTPCompra2.ValorAnterior = this.txtServidorSMTPCompra.Text;
            this.txtPuertoSMTPCompra2.Text = ObtenerValordeCampo("PuertoSMTPCompra2");
            this.txtPuertoSMTPCompra2.ValorAnterior = this.txtPuertoSMTPCompra.Text;
            this.chkUtilizaSSLCompra2.IsChecked = ObtenerValordeCampoBoolean("SMTPSSLCompra2");
            this.chkUtilizaSSLCompra2.ValorAnterior = this.chkUtilizaSSLCompra.IsChecked;
            this.txtUsuarioCompra2.Text = ObtenerValordeCampo("UsuarioSMTPCompra2");
            this.txtUsuarioCompra2.ValorAnterior = this.txtUsuarioCompra.Text;
            this.txtContraseñaCompra2.Text = ObtenerValordeCampo("ContrasenaSMTPCompra2");
            this.txtContraseñaCompra2.ValorAnterior = this.txtContraseñaCompra.Text;
            this.txtCorreoElectronicoCompra2.Text = ObtenerValordeCampo("CorreoElectronicoCompra2");
            this.txtCorreoElectronicoCompra2.ValorAnterior = this.txtCorreoElectronicoCompra.Text;
            this.txtDestinatarioCompra2.Text = ObtenerValordeCampo("DestinatarioCompra2");
            this.txtDestinatarioCompra2.ValorAnterior = this.txtDestinatarioCompra.Text;

            this.chkUtilizaListaCostoProveedor.IsChecked = ObtenerValordeCampoBoolean("UtilizaListaCostoProveedor");

            this.chkRegeneracionAutomaticaCompra.IsChecked = ObtenerValordeCampoBoolean("RegenerarAutKardexCompra");
            this.chkVisualizarReportes.IsChecked = ObtenerValordeCampoBoolean("VisualizarReporteInterno");
            this.chkVisualizarReportes.ValorAnterior = this.chkVisualizarReportes.IsChecked;
            this.chkRegeneracionAutomaticaCompra.ValorAnterior = this.chkRegeneracionAutomaticaCompra.IsChecked;

            this.chkGuardarPredefinidoUsuario.IsChecked = ObtenerValordeCampoBoolean("GuardarPredefinidoPorUsuario");
            this.chkGuardarPredefinidoUsuario.ValorAnterior = this.chkVisualizarReportes.IsChecked;

            // tesoreria
            this.txtTTServidorSMTP.Text = ObtenerValordeCampo("TTServidorSMTP");
            // Treasury settings, stored under the TT field names.
            this.txtTTServidorSMTP.ValorAnterior = this.txtTTServidorSMTP.Text;
            this.txtTTPuertoSMTP.Text = ObtenerValordeCampo("TTPuertoSMTP");
            this.txtTTPuertoSMTP.ValorAnterior = this.txtTTPuertoSMTP.Text;
            this.chkTTSSL.IsChecked = ObtenerValordeCampoBoolean("TTSSL");
            this.chkTTSSL.ValorAnterior = this.chkTTSSL.IsChecked;
            this.txtTTUsuario.Text = ObtenerValordeCampo("TTUsuario");
            this.txtTTUsuario.ValorAnterior = this.txtTTUsuario.Text;
            this.txtTTContrasena.Text = ObtenerValordeCampo("TTContrasena");
            this.txtTTContrasena.ValorAnterior = this.txtTTContrasena.Text;
            this.txtTTCorreoElectronico.Text = ObtenerValordeCampo("TTCorreoElectronico");
            this.txtTTCorreoElectronico.ValorAnterior = this.txtTTCorreoElectronico.Text;
            this.txtTTDestinatario.Text = ObtenerValordeCampo("TTDestinatario");
            this.txtTTDestinatario.ValorAnterior = this.txtTTDestinatario.Text;

            // The inventory account combo is selected by id, which is 0 when the field is missing.
            this.chkMostrarExistencia.IsChecked = ObtenerValordeCampoBoolean("DiversosMostrarExistenciaConsultaporArticulos");
            this.cboCuentaInventarioExistencia.SelectedId = ObtenerValordeCampoId("DiversosCuentaInventarioExistenciaConsultaporArticulos");
            this.txtEstructuraVeh.Text = ObtenerValordeCampo("DiversoEstructuraVehiculo");
            this.txtEstructuraVeh.ValorAnterior = this.txtEstructuraVeh.Text;
        }

        /// <summary>
        /// Returns the Valor of the first entry named campo. Returns an empty string when there is
        /// no such entry or its value is the literal "undefined".
        /// </summary>
        private string ObtenerValordeCampo(string campo)
        {
            string _valor = string.Empty;
            foreach (var item in lista)
            {
                if (item.Campo == campo)
                {
                    // The string "undefined" counts as no value, and the search still stops at
                    // this entry.
                    if (item.Valor != "undefined")
                    {
                        _valor = item.Valor.ToString();
                        var a = item.Valor.GetType();
                    }

                    break;
                }
            }

            return _valor;
        }

        /// <summary>
        /// The first entry named campo decides the result. Missing, empty or "undefined" gives
        /// false.
        /// </summary>
        private bool ObtenerValordeCampoBoolean(string campo)
        {
            bool _valor = false;
            foreach (var item in lista)
            {
                if (item.Campo == campo)
                {
                    if (item.Valor != "undefined" && !string.IsNullOrEmpty(item.Valor))
                    {
                        // Convert.ToBoolean accepts "True" and "False" in any letter case, as
                        // ActualizaListadeCampoValor writes them. Other text, such as "1", throws
                        // FormatException.
                        _valor = Convert.ToBoolean(item.Valor);
                    }
                    break;
                }
            }

            return _valor;
        }

        /// <summary>
        /// Returns the first non-empty numeric Valor for campo, or 0. Because the empty check is
        /// part of the match, an entry with an empty Valor is skipped, and a later entry with the
        /// same Campo can still supply the id.
        /// </summary>
        private int ObtenerValordeCampoId(string campo)
        {
            int _valor = 0;
            foreach (var item in lista)
            {
                if (item.Campo == campo && !string.IsNullOrEmpty(item.Valor))
                {
                    if (item.Valor != "undefined")
                    {
                        // "undefined" stops the search with 0. Other non-numeric text makes
                        // int.Parse throw FormatException.
                        _valor = int.Parse(item.Valor);
                    }
                    break;
                }
            }

            return _valor;
        }

        /// <summary>
        /// Position of the first entry named campo in lista. Returns 0 when no entry matches or its
        /// value is "undefined", the same result as a match at position 0.
        /// </summary>
        private int ObtenerIndexdeCampo(string campo)
        {
            int _valor = 0;
            foreach (var item in lista)
            {
                if (item.Campo == campo)
                {
                    if (item.Valor != "undefined")
                    {
                        _valor = lista.IndexOf(item);
                    }
                    break;
                }
            }

            return _valor;
        }


        /// <summary>
        /// Funcion para cargar la lista traida del servidor para así validar que conrtoles se llenarán
        /// </summary>
        private void CargarListaValores()
        {
            // The combo id wins when set. Otherwise the id kept in emp from the session data is
            // used, and 1 only when that is 0 too. Example: combo 0 with emp 5 sends 5, combo 0
            // with emp 0 sends 1, and combo 7 sends 7 and stores it in emp. The branch below works
            // the same way.
            if (this.cboEmpresas.SelectedId == 0)
            {
                if (this.emp == 0)
                {
                    this.emp = 1;
                }
            }
            else
            {
                this.emp = this.cboEmpresas.SelectedId;
            }

            if (this.cboSucursales.SelectedId == 0)
            {
                if (this.suc == 0)
                {
                    this.suc = 1;
                }
            }
            else
            {
                this.suc = this.cboSucursales.SelectedId;
            }

            //Cargar información
            this.busy_diversos.IsBusy = true;
            AjaxRequest ar = new AjaxRequest();
            ar.Uri = "Control/BuscarConfiguracionGlobalPorEmpSucSL";
            ar.Params = new Dictionary<string, object>() { 
                        { "idEmp",  this.emp},
                        { "idsuc", this.suc}
                        };
            // The reply replaces lista whole before CargarDatosenControles runs, so the
            // ObtenerValordeCampo helpers read the newest list.
            ar.AjaxResponse += ((s, a) =>
            {
                this.lista = (ListaConfiguracionGlobal)JsonManager.ConvertJsonToObject(typeof(ListaConfiguracionGlobal), a.Result);
                this.busy_diversos.IsBusy = false;
                CargarDatosenControles();
            });
            ar.Request(null,RequestManager);
           
        }

        /// <summary>
        /// Ensures a trailing backslash: "C:\Datos" becomes "C:\Datos\", and "C:\Datos\" is
        /// returned unchanged. Null or empty input returns an empty string.
        /// </summary>
        private string ValidarDiagonal(string ruta)
        {
            string _ruta = string.Empty;
            if (!string.IsNullOrEmpty(ruta))
            {
                // TrimEnd().Length - 1 is the index of the last non-blank character. The text from
                // there to the end is compared with a single backslash.
                if (ruta.Substring(ruta.TrimEnd().Length - 1) != "\\")
                {
                    _ruta = ruta + "\\";
                }
                else
                {
                    _ruta = ruta;
                }
            }
            return _ruta;
        }

        /// <summary>
        /// Checks the chosen section before sending a test. tipo true selects the purchase sections
        /// and false the sales ones; numCorreo picks the first or second. Server, port and sender
        /// address are checked in that order, and the first empty one raises an alert that
        /// refocuses that field and stops.
        /// </summary>
        private void EnviodeCorreodePrueba(bool tipo, int numCorreo = 1)
        {
            string correoDestinatario = "";
            string correoDestinatario2 = "";

            if (tipo)
            {
                //compras
                if (numCorreo == 1)
                {
                    correoDestinatario = this.txtDestinatarioCompra.Text;
                    if (string.IsNullOrEmpty(this.txtServidorSMTPCompra.Text))
                    {
                        // TextoObligatorio is the field's own required-field message. Closing the
                        // alert moves focus back to the field.
                        CajaAlerta.Mostrar(this.txtServidorSMTPCompra.TextoObligatorio, enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Cualquiera,
                            new EventHandler(delegate(object s, EventArgs a)
                            {
                                this.txtServidorSMTPCompra.Foco(0);
                            }));
                        return;
                    }
                    else if (string.IsNullOrEmpty(this.txtPuertoSMTPCompra.Text))
                    {
                        CajaAlerta.Mostrar(this.txtPuertoSMTPCompra.TextoObligatorio, enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Cualquiera,
                            new EventHandler(delegate(object s, EventArgs a)
                            {
                                this.txtPuertoSMTPCompra.Foco(0);
                            }));
                        return;
                    }
                    else if (string.IsNullOrEmpty(this.txtCorreoElectronicoCompra.Text))
                    {
                        CajaAlerta.Mostrar(this.txtCorreoElectronicoCompra.TextoObligatorio, enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Cualquiera,
                            new EventHandler(delegate(object s, EventArgs a)
                            {
                                this.txtCorreoElectronicoCompra.Foco(0);
                            }));

                        return;
                    }
                    else if (string.IsNullOrEmpty(correoDestinatario))
                    {
                        // With no recipient, the user is told the sender address will be used. The
                        // send happens only inside the alert callback, when the pressed button's
                        // text is "Aceptar".
                        CajaAlerta.Mostrar("No se capturó correo en el Destinatario. \nPara efectos de verificar configuración se utilizará el mismo que se capturó en Correo Electrónico.", enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Aceptar,
                            new EventHandler(delegate(object s, EventArgs a)
                            {
                                if (s.ToString() == "Aceptar")
                                {
                                    correoDestinatario = this.txtCorreoElectronicoCompra.Text;
                                    EnviarCorreo(correoDestinatario, true);
                                }
                            }));
                        
                        return;
                    }
                    else
                    {
                        this.EnviarCorreo(correoDestinatario, true);
                    }
                }
                else
                {
                    // In the purchase branch, any numCorreo other than 1 means the second section.
                    correoDestinatario2 = this.txtDestinatarioCompra2.Text;
                    if (string.IsNullOrEmpty(this.txtServidorSMTPCompra2.Text))
                    {
                        CajaAlerta.Mostrar(this.txtServidorSMTPCompra2.TextoObligatorio, enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Cualquiera,
                            new EventHandler(delegate(object s, EventArgs a)
                            {
                                this.txtServidorSMTPCompra2.Foco(0);
                            }));
                        return;
                    }
                    else if (string.IsNullOrEmpty(this.txtPuertoSMTPCompra2.Text))
                    {
                        CajaAlerta.Mostrar(this.txtPuertoSMTPCompra2.TextoObligatorio, enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Cualquiera,
                            new EventHandler(delegate(object s, EventArgs a)
                            {
                                this.txtPuertoSMTPCompra2.Foco(0);
                            }));
                        return;
                    }
                    else if (string.IsNullOrEmpty(this.txtCorreoElectronicoCompra2.Text))
                    {
                        CajaAlerta.Mostrar(this.txtCorreoElectronicoCompra2.TextoObligatorio, enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Cualquiera,
                            new EventHandler(delegate(object s, EventArgs a)
                            {
                                this.txtCorreoElectronicoCompra2.Foco(0);
                            }));

                        return;
                    }
                    else if (string.IsNullOrEmpty(correoDestinatario2))
                    {
                        CajaAlerta.Mostrar("No se capturó correo en el Destinatario. \nPara efectos de verificar configuración se utilizará el mismo que se capturó en Correo Electrónico.", enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Aceptar,
                            new EventHandler(delegate(object s, EventArgs a)
                            {
                                if (s.ToString() == "Aceptar")
                                {
                                    correoDestinatario2 = this.txtCorreoElectronicoCompra2.Text;
                                    EnviarCorreo(correoDestinatario2, true, 2);
                                }
                            }));
                        
                        return;
                    }
                    else
                    {
                        this.EnviarCorreo(correoDestinatario2, true, 2);
                    }
                }
            }
            else
            {
                // In the sales branch only 1 and 2 are handled; any other number returns without
                // sending.
                if (numCorreo == 1)
                {
                    correoDestinatario = this.txtDestinatario.Text;
                    if (string.IsNullOrEmpty(this.txtServidorSMTP.Text))
                    {
                        CajaAlerta.Mostrar(this.txtServidorSMTP.TextoObligatorio, enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Cualquiera,
                            new EventHandler(delegate(object s, EventArgs a)
                            {
                                this.txtServidorSMTP.Foco(0);
                            }));

                        return;
                    }
                    else if (string.IsNullOrEmpty(this.txtPuertoSMTP.Text))
                    {
                        CajaAlerta.Mostrar(this.txtPuertoSMTP.TextoObligatorio, enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Cualquiera,
                            new EventHandler(delegate(object s, EventArgs a)
                            {
                                this.txtPuertoSMTP.Foco(0);
                            }));

                        return;
                    }
                    else if (string.IsNullOrEmpty(this.txtCorreoElectronico.Text))
                    {
                        CajaAlerta.Mostrar(this.txtCorreoElectronico.TextoObligatorio, enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Cualquiera,
                            new EventHandler(delegate(object s, EventArgs a)
                            {
                                this.txtCorreoElectronico.Foco(0);
                            }));

                        return;
                    }
                    else if (string.IsNullOrEmpty(correoDestinatario))
                    {
                        CajaAlerta.Mostrar("No se capturo correo en el Destinatario. \nPara efectos de verificar configuración se utilizará el mismo que se capturó en Correo Electrónico.", enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Aceptar,
                            new EventHandler(delegate(object s, EventArgs a)
                            {
                                if (s.ToString() == "Aceptar")
                                {
                                    correoDestinatario = this.txtCorreoElectronico.Text;
                                    this.EnviarCorreo(correoDestinatario, false);
                                }                          
                            })
                        );

                        return;
                    }
                    else
                    {
                        this.EnviarCorreo(correoDestinatario, false);
                    }
                }
                else if (numCorreo == 2)
                {
                    // The second sales section has no recipient field, so its test goes to its own
                    // sender address. It is also the only section here that requires user and
                    // password.
                    correoDestinatario = this.txtCorreoElectronicoV.Text;
                    if (string.IsNullOrEmpty(this.txtServidorSMTPV.Text))
                    {
                        CajaAlerta.Mostrar(this.txtServidorSMTPV.TextoObligatorio, enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Cualquiera,
                            new EventHandler(delegate(object s, EventArgs a)
                            {
                                this.txtServidorSMTPV.Foco(0);
                            }));

                        return;
                    }
                    else if (string.IsNullOrEmpty(this.txtPuertoSMTPV.Text))
                    {
                        CajaAlerta.Mostrar(this.txtPuertoSMTPV.TextoObligatorio, enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Cualquiera,
                            new EventHandler(delegate(object s, EventArgs a)
                            {
                                this.txtPuertoSMTPV.Foco(0);
                            }));

                        return;
                    }
                    else if (string.IsNullOrEmpty(this.txtUsuarioV.Text))
                    {
                        CajaAlerta.Mostrar(this.txtUsuarioV.TextoObligatorio, enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Cualquiera,
                            new EventHandler(delegate(object s, EventArgs a)
                            {
                                this.txtUsuarioV.Foco(0);
                            }));
                        return;
                    }
                    else if (string.IsNullOrEmpty(this.txtContraseñaV.Text))
                    {
                        CajaAlerta.Mostrar(this.txtContraseñaV.TextoObligatorio, enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Cualquiera,
                            new EventHandler(delegate(object s, EventArgs a)
                            {
                                this.txtContraseñaV.Foco(0);
                            }));
                        return;
                    }
                    else if (string.IsNullOrEmpty(this.txtCorreoElectronicoV.Text))
                    {
                        CajaAlerta.Mostrar(this.txtCorreoElectronicoV.TextoObligatorio, enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Cualquiera,
                            new EventHandler(delegate(object s, EventArgs a)
                            {
                                this.txtCorreoElectronicoV.Foco(0);
                            }));

                        return;
                    }
                    else
                    {
                        this.EnviarCorreo(correoDestinatario, false, 2);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the connection fields of the section given by tipo and numero, and passes them
        /// with the chosen recipient to EnviarCorreoPrueba. With tipo true, anything but 2 means
        /// the first purchase section. With tipo false, a number other than 1 or 2 leaves every
        /// field empty.
        /// </summary>
        private void EnviarCorreo(string correoDestinatario, bool tipo, int numero = 1)
        {
            // The overlay raised here is cleared by EnviarCorreoPrueba's response handler.
            busy_diversos.IsBusy = true;
            string _servidorSMTP = string.Empty;
            string _puertoSMTP = string.Empty;
            bool _SSL = false;
            string _usuario = string.Empty;
            string _contraseña = string.Empty;
            string _correo = string.Empty;

            if (tipo)
            {
                if (numero == 2)
                {
                    _servidorSMTP = txtServidorSMTPCompra2.Text;
                    _puertoSMTP = txtPuertoSMTPCompra2.Text;
                    _SSL = chkUtilizaSSLCompra2.IsChecked;
                    _usuario = txtUsuarioCompra2.Text;
                    _contraseña = txtContraseñaCompra2.Text;
                    _correo = txtCorreoElectronicoCompra2.Text;
                }
                else
                {
                    _servidorSMTP = txtServidorSMTPCompra.Text;
                    _puertoSMTP = txtPuertoSMTPCompra.Text;
                    _SSL = chkUtilizaSSLCompra.IsChecked;
                    _usuario = txtUsuarioCompra.Text;
                    _contraseña = txtContraseñaCompra.Text;
                    _correo = txtCorreoElectronicoCompra.Text;
                }
            }
            else
            {
                if (numero == 1)
                {
                    _servidorSMTP = txtServidorSMTP.Text;
                    _puertoSMTP = txtPuertoSMTP.Text;
                    _SSL = chkUtilizaSSL.IsChecked;
                    _usuario = txtUsuario.Text;
                    _contraseña = txtContraseña.Text;
                    _correo = txtCorreoElectronico.Text;
                }
                else if (numero == 2)
                {
                    _servidorSMTP = txtServidorSMTPV.Text;
                    _puertoSMTP = txtPuertoSMTPV.Text;
                    _SSL = chkUtilizaSSLV.IsChecked;
                    _usuario = txtUsuarioV.Text;
                    _contraseña = txtContraseñaV.Text;
                    _correo = txtCorreoElectronicoV.Text;
                }
            }

            EnviarCorreoPrueba(correoDestinatario, _servidorSMTP, _puertoSMTP, _SSL, _usuario, _contraseña, _correo);
        }

        /// <summary>
        /// Posts the connection data to the test endpoint and reports the result in an alert. As a
        /// side effect, emp and suc are refreshed from the combos, so later requests use them too.
        /// User and password are Base64-encoded, which only changes their form; the port is sent as
        /// the typed text.
        /// </summary>
        private void EnviarCorreoPrueba(string correoDestinatario, string ServidorSMTP, string PuertoSMTP, bool usaSSL, string usuario, string contrasena, string correo)
        {
            AjaxRequest ar = new AjaxRequest();
            ar.Uri = "Configuracion/EnviarCorreodePrueba";
            emp = this.cboEmpresas.SelectedId;
            suc = this.cboSucursales.SelectedId;
            ar.Params = new Dictionary<string, object>() 
            {
                {"servidorSMTP",ServidorSMTP},
                {"puertoSMTP",PuertoSMTP},
                {"utilizaSSL",usaSSL},
                {"usuario",VelleLio.Base.Security.EncryptionHelper.Base64Encode(usuario) },
                { "contrasena", VelleLio.Base.Security.EncryptionHelper.Base64Encode(contrasena) },
                { "correo", correo },
                { "destinatario",correoDestinatario },
                 { "idEmp", emp },
                { "idSuc", suc }
                };

            ar.AjaxResponse += ((s, a) =>
            {
                // The reply is a ServerResult. On failure its message is shown, otherwise a
                // success notice. The overlay is cleared before the alert and again when it
                // closes.
                SuperADMINISTRADOR.UI.Core.ServerResult _result = (SuperADMINISTRADOR.UI.Core.ServerResult)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ServerResult), a.Result);
                busy_diversos.IsBusy = false;
                if (!_result.success)
                {
                    CajaAlerta.Mostrar(_result.message, enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Cualquiera,
                        new EventHandler(delegate(object ss, EventArgs aa)
                        {
                            busy_diversos.IsBusy = false;
                        }));
                    return;
                }
                CajaAlerta.Mostrar("Prueba de envío CORRECTA.", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Cualquiera,
                    new EventHandler(delegate(object ss, EventArgs aa)
                    {
                        busy_diversos.IsBusy = false;
                    }));
            });
            ar.Request(null, this.RequestManager);
            // Raised again after Request so the overlay stays up while the reply is pending.
            busy_diversos.IsBusy = true;
        }

        /// <summary>
        /// Checking the price-list option clears the margin option; the chkMargenUtilidad handler
        /// in Diversos_Loaded does the reverse.
        /// </summary>
        private void chkUtilizaListadePrecio_Click(object sender, EventArgs e)
        {
            barra.ModificarBarra(true);
            if (chkUtilizaListadePrecio.IsChecked)
                chkMargenUtilidad.IsChecked = false;
        }

        /// <summary>
        /// Checking the base-price percentage option clears the margin option before the bar is
        /// flagged.
        /// </summary>
        private void chkPreciobasePorcentajeUtil_Click(object sender, EventArgs e)
        {
            if (chkPreciobasePorcentajeUtil.IsChecked)
                chkMargenUtilidad.IsChecked = false;

            barra.ModificarBarra(true);
        }

        /// <summary>
        /// Only flags the bar; the value is stored under NoProcesarInventarioEnAutomatico at save
        /// time.
        /// </summary>
        private void chkNoProcesarInventarioEnAutomatico_Click(object sender, EventArgs e)
        {
            barra.ModificarBarra(true);
        }

        /// <summary>
        /// Only flags the bar; the value is stored under
        /// DiversosMostrarExistenciaConsultaporArticulos at save time.
        /// </summary>
        private void chkMostrarExistencia_Click(object sender, EventArgs e)
        {
            barra.ModificarBarra(true);
        }

        /// <summary>
        /// Only flags the bar; the account's SelectedId is stored as text at save time.
        /// </summary>
        private void cboCuentaInventarioExistencia_ElementoSeleccionado(object sender, EventArgs e)
        {
            barra.ModificarBarra(true);
        }



    }
}
