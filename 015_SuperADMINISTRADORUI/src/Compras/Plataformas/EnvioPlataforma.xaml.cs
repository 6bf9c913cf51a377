/*
 * Runs a Silverlight form for a platform shipment. It records the sending company and branch, the
 * linked purchase and sales vouchers, the destination branches and a ten-step timeline of dates,
 * and it judges delays against a configuration loaded from the server. ctrlAP holds the entity
 * being edited, and wherever the code sets LayoutRoot_Fuente.DataContext it assigns
 * ctrlAP.Entidad, so handlers read and write the envio through either. Loading a folio, starting a
 * new one and receiving a search result all end in AsignaDiasTranscurridos and AsignarImagenes.
 * Those two recompute the icons, which date fields are editable, and the delay texts that
 * ctrlAP_AntesGrabarEntidad copies into the entity before saving. Most server calls go through
 * AjaxRequest with callbacks, raising busy before the call and clearing it in the callback or at
 * the end of a callback chain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Base;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Compras.Plataformas
{
    public partial class EnvioPlataforma : PaginaBase
    {
        #region Variables
        /// <summary>
        /// Set by the first Loaded event so that the one-time setup in EnvioPlataforma_Loaded does
        /// not run again if the page raises Loaded a second time.
        /// </summary>
        private bool _cargo;
        /// <summary>
        /// Step texts, per-step day limits and per-step user lists returned by
        /// ObtenerConfigPlataformas. It stays null until that request comes back with a body.
        /// AsignarImagenes and AsignaDiasTranscurridos read its limits.
        /// </summary>
        private ConfiguracionEnvioPlataforma _config;
        /// <summary>
        /// Shared guard for the two branch popups opened from lblSucursales and
        /// lblAgregarSucursales. While either popup is open, a click on either link is ignored. It
        /// is reset at the start of the popup's CerroVentana handler.
        /// </summary>
        private bool abrio;
        /// <summary>
        /// Guards the F2 pending-purchases popup so that pressing F2 again while it is open does
        /// not open a second one. It is reset when that popup closes.
        /// </summary>
        private bool _abiertaVentana;

        /// <summary>
        /// Ancestor PaginaBase, located through AdministradorPersistencia.ObtenerPadre on every
        /// access because nothing is cached here. It supplies the button bar, the page print event
        /// and the page's RequestManager.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }

        /// <summary>
        /// Ancestor Principal, located the same way on every access. It supplies the user
        /// permissions, the connection data (empresa, sucursal and user id) and AbrirPantalla.
        /// </summary>
        private Principal PaginaPrincipal
        {
            get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, ""); }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// InicializarAP runs right after InitializeComponent so that ctrlAP is configured before
        /// any of its events can fire. busy stays on until EnvioPlataforma_Loaded clears it. Only
        /// the Loaded and información genérica handlers are attached here; every other handler is
        /// attached later, from Loaded.
        /// </summary>
        public EnvioPlataforma()
        {
            InitializeComponent();
            InicializarAP();
            busy.IsBusy = true;
            Loaded += new RoutedEventHandler(EnvioPlataforma_Loaded);
            txtInformacionGenerica.Aceptar_Click += new EventHandler(txtInformacionGenerica_Aceptar_Click);
            txtInformacionGenerica.AntesAbrirCaptura += new EventHandler(txtInformacionGenerica_AntesAbrirCaptura);
        }

        /// <summary>
        /// The capture control passes the accepted InformacionGenerica as the sender. It is stored
        /// on ctrlAP.Entidad, the same object the code binds to LayoutRoot_Fuente whenever it loads
        /// or creates an envio.
        /// </summary>
        void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
        {
            ((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)ctrlAP.Entidad).InformacionGenerica = (InformacionGenerica)sender;
        }

        /// <summary>
        /// Gives the capture control the bound envio's current InformacionGenerica, or a new empty
        /// one when it has none, so the capture never opens on null. The control also receives the
        /// page's button bar and ctrlAP, so it can work with the same toolbar and persistence
        /// control.
        /// </summary>
        void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e)
        {
            txtInformacionGenerica.EntidadInformacionGenerica = ((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext).InformacionGenerica;
            if (((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
                txtInformacionGenerica.EntidadInformacionGenerica = new InformacionGenerica();
            txtInformacionGenerica.Barra = PaginaBase.ObtenerBarraBotones();
            txtInformacionGenerica.Ap = ctrlAP;
        }
        #endregion

        #region Cargar Catalogos y Eventos MCLP
        private void EnvioPlataforma_Loaded(object sender, RoutedEventArgs e)
        {
            // Any repeat Loaded event after the first returns here and changes nothing.
            if (_cargo)
                return;

            _cargo = true;
            // The second tab is selected first. Only when the 1000 ms delegate given to
            // Tools.TimerUnaSolaVez runs is the first tab selected again and every handler below
            // attached. Until then, none of these subscriptions exist.
            tabControl.SelectedIndex = 1;
            Tools.TimerUnaSolaVez(1000, delegate
            {
                tabControl.SelectedIndex = 0;
                // txtFecha2–4 and txtFecha6–10 report a new value through
                // txt_eventoActualizaFecha, which sends it to the server at once. txtFecha1 gets
                // no such handler here.
                txtFecha2.OnControlAdelante += new EventHandler(txt_eventoActualizaFecha);
                txtFecha3.OnControlAdelante += new EventHandler(txt_eventoActualizaFecha);
                txtFecha4.OnControlAdelante += new EventHandler(txt_eventoActualizaFecha);
                txtFecha6.OnControlAdelante += new EventHandler(txt_eventoActualizaFecha);
                txtFecha7.OnControlAdelante += new EventHandler(txt_eventoActualizaFecha);
                txtFecha8.OnControlAdelante += new EventHandler(txt_eventoActualizaFecha);
                txtFecha9.OnControlAdelante += new EventHandler(txt_eventoActualizaFecha);
                txtFecha10.OnControlAdelante += new EventHandler(txt_eventoActualizaFecha);

                // Picking a sending sucursal starts a new envio, with a new folio, for that
                // empresa/sucursal pair.
                cboSucursalEnvia.ElementoSeleccionado += new EventHandler(cboSucursalEnvia_ElementoSeleccionado);

                // The lock icon only responds for users with VerConfiguracion. Other users get an
                // arrow cursor and no mouse handlers, so they cannot unlock an envio from this
                // screen.
                imgCorteBloqueado.Cursor = PaginaPrincipal.PermisosUsuario.VerConfiguracion ? Cursors.Hand : Cursors.Arrow;
                if (PaginaPrincipal.PermisosUsuario.VerConfiguracion)
                {
                    // The press is marked handled so it does not bubble to parent elements. The
                    // unlock prompt is tied to the button release instead.
                    imgCorteBloqueado.MouseLeftButtonDown += new MouseButtonEventHandler(delegate(object s, MouseButtonEventArgs a)
                    {
                        a.Handled = true;
                    });
                    imgCorteBloqueado.MouseLeftButtonUp += new MouseButtonEventHandler(imgCorteBloqueado_MouseLeftButtonUp);
                }

                lblSucursales.Hipervinculo_onClick += new EventHandler(lblSucursales_Hipervinculo_onClick);
                PaginaBase.ObtenerBarraBotones().btnImprimir_onClick += new EventHandler(EnvioPlataforma_btnImprimir_onClick);
                lblAgregarSucursales.Hipervinculo_onClick += new EventHandler(lblAgregarSucursales_Hipervinculo_onClick);

                // The first and previous navigation buttons are hidden and the print button is
                // shown. Further down, the configuration button's visibility follows
                // VerConfiguracion.
                PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.MostrarPrimero, false);
                PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.MostrarAnterior, false);
                PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Imprimir, true);
                // A second subscription, on PaginaBase's own print event, also calls
                // ImprimirReporte, in addition to the toolbar subscription above.
                PaginaBase.btnImprimir_onClick += new EventHandler(delegate(object s, EventArgs a) { ImprimirReporte(); });

                PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Configuracion, PaginaPrincipal.PermisosUsuario.VerConfiguracion);
                PaginaBase.ObtenerBarraBotones().btnConfiguracion_onClick += new EventHandler(EnvioPlataforma_btnConfiguracion_onClick);

                // When PaginaBase.RequestManager raises FormComplete, RequestManager_FormComplete
                // picks the user's empresa and sucursal and then starts a new envio.
                PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

                // The plataforma combo's link opens the Plataformas screen through the main page.
                cboPlataforma.Hipervinculo_onClick += new EventHandler(delegate(object s, EventArgs a) { PaginaPrincipal.AbrirPantalla("Plataformas", null, null, "", false, true, null); });

                PaginaBase.ObtenerBarraBotones().btnNuevo_onClickNormal += new EventHandler(EnvioPlataforma_btnNuevo_onClickNormal);
                cboEmpresaEnvia.ElementoSeleccionado += new EventHandler(cboEmpresaEnvia_ElementoSeleccionado);
                cboEmpresaRecibe.ElementoSeleccionado += new EventHandler(cboEmpresaRecibe_ElementoSeleccionado);

                // Each grid is told which entity and list types its rows use. The handlers below
                // cast ObtenerListaDatos to ListaComprasRelacionadas or ListaVentasRelacionadas,
                // so these types must match.
                gridCompras.TipoEntidadCaptura = typeof(ComprasRelacionadas);
                gridCompras.TipoEntidadCapturaLista = typeof(ListaComprasRelacionadas);
                gridCompras.ImagenCeldaClic += new EventHandler(gridCompras_ImagenCeldaClic);

                gridVentas.ImagenCeldaClic += new EventHandler(gridVentas_ImagenCeldaClic);
                gridVentas.TipoEntidadCaptura = typeof(VentasRelacionadas);
                gridVentas.TipoEntidadCapturaLista = typeof(ListaVentasRelacionadas);
                // Before a save, ctrlAP raises this event. ctrlAP_AntesGrabarEntidad validates,
                // fills the entity and calls ctrlAP.EjecutarGrabar itself.
                ctrlAP.AntesGrabarEntidad += new EventHandler(ctrlAP_AntesGrabarEntidad);

                // After the folio, focus moves to txtFechaSalidaPuerto. Leaving txtFolio triggers
                // BuscarEnvioPorFolio, which loads an existing envio or starts a new one.
                txtFolio.ControlSiguiente = txtFechaSalidaPuerto;
                txtFolio.LostFocus += new RoutedEventHandler(txtFolio_LostFocus);
                txtFolioCompra.OnControlAdelante += new EventHandler(txtFolioCompra_OnControlAdelante);
                txtFolioVenta.OnControlAdelante += new EventHandler(txtFolioVenta_OnControlAdelante);
                txtFolioCompra.KeyDown += new KeyEventHandler(txtFolioCompra_KeyDown);
                // Choosing a sales voucher type reloads the sales series, filtered by the sending
                // empresa, the sales sucursal and that voucher type.
                cboComprobanteVenta.ElementoSeleccionado += new EventHandler(delegate(object s, EventArgs a)
                {
                    busy.IsBusy = true;
                    cboSerieVenta.Recargar(String.Format("entidad.Empresa.Id = {0} and entidad.Sucursal.Id = {1} and entidad.TipoComprobante.Id = {2}", cboEmpresaEnvia.SelectedId, cboSucursalVenta.SelectedId, cboComprobanteVenta.SelectedId), delegate(object ss, EventArgs aa)
                    {
                        busy.IsBusy = false;
                        cboSerieVenta.Text = "";
                        ListaConsultaGenerica _listSeries = (ListaConsultaGenerica)cboSerieVenta.ItemsSource;
                        // The series count decides where focus goes. With none, an alert appears
                        // and focus returns to the voucher type. With exactly one, that series is
                        // selected automatically and focus jumps to the folio box. With two or
                        // more, the series combo gets focus so the user can choose.
                        if (_listSeries.Count == 0)
                        {
                            CajaAlerta.Mostrar("No se encontraron series.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar,
                            delegate(object sss, EventArgs aaa)
                            {
                                cboComprobanteVenta.Foco(1);
                            }
                            );
                        }
                        else if (_listSeries.Count == 1)
                        {
                            cboSerieVenta.SelectedId = _listSeries[0].Id;
                            txtFolioVenta.Foco(1);
                        }
                        else
                            cboSerieVenta.Foco(1);
                    });
                    // This line runs as soon as the reload is started, before its callback. Focus
                    // therefore goes to the folio first, and the callback above may move it
                    // afterwards.
                    txtFolioVenta.Foco(1);
                });


                // Purchase counterpart of the sales flow above, using cboSucursalCompra,
                // cboComprobanteCompra and cboSerieCompra. The empresa in the filter is still the
                // sending empresa.
                cboComprobanteCompra.ElementoSeleccionado += new EventHandler(delegate(object s, EventArgs a)
                {
                    busy.IsBusy = true;
                    cboSerieCompra.Recargar(String.Format("entidad.Empresa.Id = {0} and entidad.Sucursal.Id = {1} and entidad.TipoComprobante.Id = {2}", cboEmpresaEnvia.SelectedId, cboSucursalCompra.SelectedId, cboComprobanteCompra.SelectedId), delegate(object ss, EventArgs aa)
                    {
                        busy.IsBusy = false;
                        cboSerieCompra.Text = "";
                        ListaConsultaGenerica _listSeries = (ListaConsultaGenerica)cboSerieCompra.ItemsSource;
                        if (_listSeries.Count == 0)
                        {
                            CajaAlerta.Mostrar("No se encontraron series.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar,
                            delegate(object sss, EventArgs aaa)
                            {
                                cboComprobanteCompra.Foco(1);
                            }
                            );
                        }
                        else if (_listSeries.Count == 1)
                        {
                            cboSerieCompra.SelectedId = _listSeries[0].Id;
                            txtFolioCompra.Foco(1);
                        }
                        else
                            cboSerieCompra.Foco(1);
                    });
                    txtFolioCompra.Foco(1);
                });
            });

            // The configuration request starts immediately, outside the timer. busy is cleared
            // without waiting for it to return, and cboEmpresaEnvia is focused with 800 passed to
            // Foco.
            ObtenerConfigPlataformas();
            busy.IsBusy = false;
            cboEmpresaEnvia.Foco(800);
        }

        void cboSucursalEnvia_ElementoSeleccionado(object sender, EventArgs e)
        {
            // A new envio replaces whatever is on screen, and its folio is requested for the
            // currently selected empresa and sucursal.
            BuscarFolioPorEmpresaSucursal();
        }

        void lblSucursales_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Exits while either branch popup is already open (see abrio).
            if (abrio)
                return;

            abrio = true;

            // A null SucursalesDestino is replaced by an empty list so the JSON round trip below
            // has an object to copy.
            if (((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext).SucursalesDestino == null)
                ((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext).SucursalesDestino = new ListaSucursalFinalDestino();
            // Serializing to JSON and back hands the popup a separate copy. Edits made in the
            // popup reach the bound envio only if the popup returns a list in CerroVentana.
            ListaSucursalFinalDestino _lSucursales = (ListaSucursalFinalDestino)JsonManager.ConvertJsonToObject(typeof(ListaSucursalFinalDestino), JsonManager.ConvertObjectToJSON(((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext).SucursalesDestino));

            // The popup receives the receiving empresa's id, so it works with that company's
            // branches.
            PopupSucursalesFinalesReceptoras p = new PopupSucursalesFinalesReceptoras(cboEmpresaRecibe.SelectedId, _lSucursales);
            p.CerroVentana += new EventHandler(delegate(object s, EventArgs a)
            {
                abrio = false;
                // A null sender leaves the envio untouched. A non-empty list replaces
                // SucursalesDestino. An empty list sets SucursalesDestino to null, which
                // ctrlAP_AntesGrabarEntidad then refuses to save.
                if (s != null)
                {
                    if (((ListaSucursalFinalDestino)s).Count > 0)
                    {
                        ((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext).SucursalesDestino = (ListaSucursalFinalDestino)s;
                        foreach (SucursalFinalDestino sd in ((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext).SucursalesDestino)
                        {
                            // Each item's EnvioPlataforma reference is cleared, so the stored
                            // items carry no link back to a parent envio object.
                            sd.EnvioPlataforma = null;
                        }
                    }
                    else
                        ((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext).SucursalesDestino = null;
                }
            });
            // The popup is shown without blocking; the rest of the work happens in the
            // CerroVentana handler above.
            p.Show();
        }

        void EnvioPlataforma_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Toolbar print button path. It reaches the same ImprimirReporte as the page-level
            // print subscription.
            ImprimirReporte();
        }

        void txt_eventoActualizaFecha(object sender, EventArgs e)
        {
            // The sender is the date control that changed. Its PropiedadMapeo names the envio
            // field to update on the server.
            ctrlFecha c = (ctrlFecha)sender;
            // A cleared date is sent as an empty string. Otherwise the date is sent as a
            // four-digit year, month and day separated by slashes.
            ActualizarFechasPlataformas(c.PropiedadMapeo, c.Fecha == null ? "" : c.Fecha.Value.ToString("yyyy/MM/dd"));
        }

        void imgCorteBloqueado_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Unlocking asks for confirmation first. Only a Si answer sends
            // Compras/DesbloquearEnvioPlataforma with the bound envio's Id.
            CajaAlerta.Mostrar("¿Desea desbloquear el envío?", enumTipoAlerta.Consulta, enumTipoSecuenciaBotones.SiNo,
            delegate(object s, EventArgs a)
            {
                if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Si))
                {
                    busy.IsBusy = true;
                    AjaxRequest ax = new AjaxRequest()
                    {
                        Uri = "Compras/DesbloquearEnvioPlataforma",
                        Params = new Dictionary<string, object> { { "idEnvio", ((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext).Id } },
                        AjaxResponse = new UploadStringCompletedEventHandler(delegate(object ss, UploadStringCompletedEventArgs aa)
                        {
                            // When the response arrives, the local entity is marked unlocked and
                            // the lock icon is hidden. ctrlAP_AntesGrabarEntidad refuses to save
                            // while EstaBloqueado is true.
                            busy.IsBusy = false;
                            ((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext).EstaBloqueado = false;
                            imgCorteBloqueado.Visibility = Visibility.Collapsed;
                        })
                    };
                    ax.Request();
                }
            });
        }

        void lblAgregarSucursales_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (abrio)
                return;

            abrio = true;

            // Same copy-edit-replace flow as lblSucursales_Hipervinculo_onClick, but for
            // MercanciaRepartidaSucursales. The copy is taken from the current value without first
            // substituting an empty list.
            ListaMercanciaRepartidaSucursales _lSucursales = (ListaMercanciaRepartidaSucursales)JsonManager.ConvertJsonToObject(typeof(ListaMercanciaRepartidaSucursales), JsonManager.ConvertObjectToJSON(((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext).MercanciaRepartidaSucursales));

            // The popup is opened for the receiving empresa with the copied list.
            PopupSucursalesDestino p = new PopupSucursalesDestino(cboEmpresaRecibe.SelectedId, _lSucursales);
            p.CerroVentana += new EventHandler(delegate(object s, EventArgs a)
            {
                abrio = false;
                if (s != null)
                {
                    // A non-empty result replaces the list, with each item's back-reference
                    // cleared. An empty result sets the list to null, which AsignarImagenes treats
                    // as "no branches supplied yet".
                    if (((ListaMercanciaRepartidaSucursales)s).Count > 0)
                    {
                        ((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext).MercanciaRepartidaSucursales = (ListaMercanciaRepartidaSucursales)s;
                        foreach (MercanciaRepartidaSucursales sd in ((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext).MercanciaRepartidaSucursales)
                        {
                            sd.EnvioPlataforma = null;
                        }
                    }
                    else
                        ((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext).MercanciaRepartidaSucursales = null;

                    // Any non-null popup result, even an empty list, triggers a save through
                    // ctrlAP.EjecutarGrabar right away.
                    ctrlAP.EjecutarGrabar();
                }
            });
            p.Show();
        }

        void txtFolioCompra_KeyDown(object sender, KeyEventArgs e)
        {
            // Only F2 in the purchase folio box reacts. It opens the pending-purchases popup
            // filtered by sending empresa, purchase sucursal, purchase voucher type and series
            // text.
            if (e.Key.Equals(Key.F2))
            {
                if (_abiertaVentana)
                    return;
                _abiertaVentana = true;
                PopupComprasPendientes p = new PopupComprasPendientes(cboEmpresaEnvia.SelectedId, cboSucursalCompra.SelectedId, cboComprobanteCompra.SelectedId, cboSerieCompra.Text);
                p.CerroVentana += new EventHandler(delegate(object s, EventArgs a)
                {
                    _abiertaVentana = false;
                    // The folio box is cleared whether or not any purchases were chosen.
                    txtFolioCompra.Text = "";
                    if (s != null)
                    {
                        foreach (Compra c in (ListaCompra)s)
                        {
                            // Each chosen Compra becomes a ComprasRelacionadas row. A new
                            // TipoComprobanteCompra is built with only Id, Clave and Nombre
                            // copied, and FechaEmision is cast from the purchase's value.
                            ComprasRelacionadas cr = new ComprasRelacionadas()
                            {
                                Empresa = c.Empresa,
                                Sucursal = c.Sucursal,
                                TipoComprobante = new TipoComprobanteCompra() { Id = c.TipoComprobanteCompra.Id, Clave = c.TipoComprobanteCompra.Clave, Nombre = c.TipoComprobanteCompra.Nombre },
                                Serie = c.Serie,
                                Folio = c.Folio,
                                FechaEmision = (DateTime)c.FechaEmision
                            };
                            // Duplicate test: if a row with the same empresa, sucursal, voucher
                            // type and SerieFolio is already in the grid, the purchase is skipped
                            // without a message. Otherwise it is appended, the grid is reassigned
                            // and ModificarBarra(true) is called.
                            ListaComprasRelacionadas l = (ListaComprasRelacionadas)gridCompras.ObtenerListaDatos();
                            if (l.Where(delegate(ComprasRelacionadas P)
                            {
                                return
                                    P.Empresa.Id == cr.Empresa.Id &&
                                    P.Sucursal.Id == cr.Sucursal.Id &&
                                    P.TipoComprobante.Id == cr.TipoComprobante.Id &&
                                    P.SerieFolio == cr.SerieFolio;
                            }).Count() == 0)
                            {
                                l.Add(cr);
                                gridCompras.FuenteDatos = l;
                                PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                            }
                        }
                    }
                    // Focus returns to the purchase folio box after the popup closes, whatever the
                    // result.
                    txtFolioCompra.Foco();
                });
                p.Show();
            }
        }

        void txtFolioVenta_OnControlAdelante(object sender, EventArgs e)
        {
            // The lookup runs only when the folio text is non-empty and parses to a positive long,
            // and empresa, sales sucursal, voucher type and series are all selected. Otherwise
            // moving on from the box does nothing.
            if (!string.IsNullOrEmpty(txtFolioVenta.Text) && long.Parse(txtFolioVenta.Text) > 0 && cboEmpresaEnvia.SelectedId > 0 && cboSucursalVenta.SelectedId > 0 && cboComprobanteVenta.SelectedId > 0 && cboSerieVenta.SelectedId > 0)
            {
                busy.IsBusy = true;
                AjaxRequest ax = new AjaxRequest()
                {
                    Uri = "Ventas/BuscarVentaPorParametrosCompleta",
                    Params = new Dictionary<string, object>
                    {
                        { "empresa", cboEmpresaEnvia.SelectedId },
                        { "sucursal", cboSucursalVenta.SelectedId },
                        { "comprobante", cboComprobanteVenta.SelectedId },
                        { "serie", cboSerieVenta.Text },
                        { "folio", txtFolioVenta.Text },
                    },
                    AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        busy.IsBusy = false;
                        // There are three failure outcomes. A response containing "ERROR|"
                        // anywhere, or an empty response, shows "not found". A voucher with
                        // FechaCancelacion set shows "cancelled". Each returns focus to the sales
                        // folio box.
                        if (a.Result.IndexOf("ERROR|") == -1)
                        {
                            if (!string.IsNullOrEmpty(a.Result))
                            {
                                Venta v = (Venta)JsonManager.ConvertJsonToObject(typeof(Venta), a.Result);
                                if (v.FechaCancelacion == null)
                                {
                                    // Builds the relation row from the found sale, copying only
                                    // Id, Clave and Nombre into a new TipoComprobanteVenta.
                                    VentasRelacionadas cr = new VentasRelacionadas()
                                                {
                                                    Empresa = v.Empresa,
                                                    Sucursal = v.Sucursal,
                                                    TipoComprobante = new TipoComprobanteVenta() { Id = v.TipoComprobanteVenta.Id, Clave = v.TipoComprobanteVenta.Clave, Nombre = v.TipoComprobanteVenta.Nombre },
                                                    Serie = v.Serie,
                                                    Folio = v.Folio,
                                                    FechaEmision = (DateTime)v.FechaEmision
                                                };
                                    ListaVentasRelacionadas l = (ListaVentasRelacionadas)gridVentas.ObtenerListaDatos();
                                    // Same duplicate key as the purchase grid: empresa, sucursal,
                                    // voucher type and SerieFolio. Unlike the F2 path, a duplicate
                                    // here produces an informational alert. A new row is added,
                                    // the folio box cleared and refocused.
                                    if (l.Where(delegate(VentasRelacionadas P)
                                    {
                                        return
                                            P.Empresa.Id == cr.Empresa.Id &&
                                            P.Sucursal.Id == cr.Sucursal.Id &&
                                            P.TipoComprobante.Id == cr.TipoComprobante.Id &&
                                            P.SerieFolio == cr.SerieFolio;
                                    }).Count() == 0)
                                    {
                                        l.Add(cr);
                                        gridVentas.FuenteDatos = l;
                                        PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                                        txtFolioVenta.Text = "";
                                        txtFolioVenta.Foco();
                                    }
                                    else
                                    {
                                        CajaAlerta.Mostrar("El comprobante ya fue agregado previamente.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                                        delegate(object sss, EventArgs aaa)
                                        {
                                            txtFolioVenta.Foco();
                                        });
                                    }
                                }
                                else
                                    CajaAlerta.Mostrar("El comprobante seleccionado se encuentra cancelado, verifique.", enumTipoAlerta.Avisoc, enumTipoSecuenciaBotones.Aceptar,
                                    delegate(object ss, EventArgs aa)
                                    {
                                        txtFolioVenta.Foco(1);
                                    });
                            }
                            else
                                CajaAlerta.Mostrar("No se encontró el comprobante, verifique.", enumTipoAlerta.Avisoc, enumTipoSecuenciaBotones.Aceptar,
                                   delegate(object ss, EventArgs aa)
                                   {
                                       txtFolioVenta.Foco(1);
                                   });
                        }
                        else
                            CajaAlerta.Mostrar("No se encontró el comprobante, verifique.", enumTipoAlerta.Avisoc, enumTipoSecuenciaBotones.Aceptar,
                               delegate(object ss, EventArgs aa)
                               {
                                   txtFolioVenta.Foco(1);
                               });
                    })
                };
                ax.Request();
            }
        }

        void txtFolioCompra_OnControlAdelante(object sender, EventArgs e)
        {
            // Purchase counterpart with the same preconditions, also sending consulta = true. Here
            // only an empty response counts as "not found"; any other body is parsed as a Compra.
            if (!string.IsNullOrEmpty(txtFolioCompra.Text) && long.Parse(txtFolioCompra.Text) > 0 && cboEmpresaEnvia.SelectedId > 0 && cboSucursalCompra.SelectedId > 0 && cboComprobanteCompra.SelectedId > 0 && cboSerieCompra.SelectedId > 0)
            {
                busy.IsBusy = true;
                AjaxRequest ax = new AjaxRequest()
                {
                    Uri = "Compras/BuscarCompraPorParametros",
                    Params = new Dictionary<string, object>
                    {
                        { "empresa", cboEmpresaEnvia.SelectedId },
                        { "sucursal", cboSucursalCompra.SelectedId },
                        { "comprobante", cboComprobanteCompra.SelectedId },
                        { "serie", cboSerieCompra.Text },
                        { "folio", txtFolioCompra.Text },
                        { "consulta", true },
                    },
                    AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        busy.IsBusy = false;
                        if (!string.IsNullOrEmpty(a.Result))
                        {
                            Compra c = (Compra)JsonManager.ConvertJsonToObject(typeof(Compra), a.Result);
                            if (c.FechaCancelacion == null)
                            {
                                ComprasRelacionadas cr = new ComprasRelacionadas()
                                {
                                    Empresa = c.Empresa,
                                    Sucursal = c.Sucursal,
                                    TipoComprobante = new TipoComprobanteCompra() { Id = c.TipoComprobanteCompra.Id, Clave = c.TipoComprobanteCompra.Clave, Nombre = c.TipoComprobanteCompra.Nombre },
                                    Serie = c.Serie,
                                    Folio = c.Folio,
                                    FechaEmision = (DateTime)c.FechaEmision
                                };
                                ListaComprasRelacionadas l = (ListaComprasRelacionadas)gridCompras.ObtenerListaDatos();
                                if (l.Where(delegate(ComprasRelacionadas P)
                                {
                                    return
                                        P.Empresa.Id == cr.Empresa.Id &&
                                        P.Sucursal.Id == cr.Sucursal.Id &&
                                        P.TipoComprobante.Id == cr.TipoComprobante.Id &&
                                        P.SerieFolio == cr.SerieFolio;
                                }).Count() == 0)
                                {
                                    // A purchase already flagged EnviadaEnPlataforma is added only
                                    // after a Si answer. On No, the folio text is kept and focus
                                    // returns to the box.
                                    if (!c.EnviadaEnPlataforma)
                                    {
                                        l.Add(cr);
                                        gridCompras.FuenteDatos = l;
                                        PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                                        txtFolioCompra.Text = "";
                                        txtFolioCompra.Foco();
                                    }
                                    else
                                    {
                                        CajaAlerta.Mostrar("El comprobante se mandó previamente en otra plataforma, ¿desea agregarlo nuevamente?.", enumTipoAlerta.Consulta, enumTipoSecuenciaBotones.SiNo,
                                        delegate(object ss, EventArgs aa)
                                        {
                                            if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Si))
                                            {
                                                l.Add(cr);
                                                gridCompras.FuenteDatos = l;
                                                PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                                                txtFolioCompra.Text = "";
                                            }
                                            txtFolioCompra.Foco();
                                        });
                                    }
                                }
                                else
                                {
                                    CajaAlerta.Mostrar("El comprobante ya fue agregado previamente.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                                    delegate(object sss, EventArgs aaa)
                                    {
                                        txtFolioCompra.Foco();
                                    });
                                }
                            }
                            else
                                CajaAlerta.Mostrar("El comprobante seleccionado se encuentra cancelado, verifique.", enumTipoAlerta.Avisoc, enumTipoSecuenciaBotones.Aceptar,
                                delegate(object ss, EventArgs aa)
                                {
                                    txtFolioCompra.Foco(1);
                                });
                        }
                        else
                            CajaAlerta.Mostrar("No se encontró el comprobante, verifique.", enumTipoAlerta.Avisoc, enumTipoSecuenciaBotones.Aceptar,
                               delegate(object ss, EventArgs aa)
                               {
                                   txtFolioCompra.Foco(1);
                               });
                    })
                };
                ax.Request();
            }
        }

        void EnvioPlataforma_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            // Opens the configuration popup for the ten steps. This button is only shown to users
            // with VerConfiguracion.
            new PopupConfigPlataforma().Show();
        }
        #endregion

        #region Cargar y mostrar datos
        void txtFolio_LostFocus(object sender, RoutedEventArgs e)
        {
            // Every time txtFolio loses focus, a lookup is attempted. BuscarEnvioPorFolio skips it
            // when the folio is unchanged.
            BuscarEnvioPorFolio();
        }

        private void BuscarEnvioPorFolio()
        {
            // ValorAnterior holds the last folio looked up. A null value becomes an empty string
            // so the comparison below can call ToString on it.
            if (txtFolio.ValorAnterior == null)
                txtFolio.ValorAnterior = "";
            if (!string.IsNullOrEmpty(txtFolio.Text))
            {
                // A request is sent only when the folio differs from the last lookup. For example,
                // leaving the box with "15" right after "15" was loaded does nothing.
                // ActualizarFechasPlataformas clears ValorAnterior to force a reload.
                if (txtFolio.Text != txtFolio.ValorAnterior.ToString())
                {
                    txtFolio.ValorAnterior = txtFolio.Text;
                    busy.IsBusy = true;
                    AjaxRequest ax = new AjaxRequest()
                    {
                        Uri = "Compras/ObtenerEnvioPlataforma",
                        Params = new Dictionary<string, object>
                        {
                            { "idEmpresa", cboEmpresaEnvia.SelectedId },
                            { "idSucursal", cboSucursalEnvia.SelectedId },
                            { "folio",  txtFolio.Text },
                        },
                        AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                        {
                            // A non-empty response is an existing envio for that empresa, sucursal
                            // and folio. It becomes ctrlAP.Entidad and the DataContext, IdAnterior
                            // takes its Id, and the new-record option is hidden.
                            if (!string.IsNullOrEmpty(a.Result))
                            {
                                SuperADMINISTRADOR.UI.Core.EnvioPlataforma en = (SuperADMINISTRADOR.UI.Core.EnvioPlataforma)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.EnvioPlataforma), a.Result);
                                ctrlAP.Entidad = en;
                                // The plataforma combo is reloaded with only the envio's own
                                // plataforma and then selected, so the envio's plataforma appears
                                // even if the usual list filter would exclude it.
                                cboPlataforma.Recargar("entidad.Id = " + en.Plataforma.Id, delegate(object sss, EventArgs aaa)
                                {
                                    cboPlataforma.SelectedId = en.Plataforma.Id;
                                });
                                ctrlAP.IdAnterior = en.Id;
                                LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                                ctrlAP.OcultarNuevo();
                                // Chained reload. The sending sucursal list is reloaded for the
                                // origin empresa and its ItemsSource is shared with the purchase
                                // and sales sucursal combos. Then the receiving list is reloaded
                                // for the destination empresa. busy is cleared only at the end of
                                // this chain.
                                cboSucursalEnvia.Recargar("entidad.Empresa.Id = " + en.EmpresaOrigen.Id, delegate(object ss, EventArgs aa)
                                {
                                    cboSucursalCompra.ItemsSource = cboSucursalEnvia.ItemsSource;
                                    cboSucursalVenta.ItemsSource = cboSucursalEnvia.ItemsSource;
                                    cboSucursalEnvia.SelectedId = en.SucursalOrigen.Id;
                                    cboSucursalRecibe.Recargar("entidad.Empresa.Id = " + en.EmpresaDestino.Id, delegate(object asss, EventArgs saa)
                                    {
                                        cboSucursalRecibe.SelectedId = en.SucursalDestino.Id;
                                        busy.IsBusy = false;
                                        cboPlataforma.Foco(100);
                                    });
                                });
                                // These steps do not wait for the chain above. The lock icon
                                // follows EstaBloqueado and the analysis tab is enabled for a
                                // saved envio.
                                imgCorteBloqueado.Visibility = en.EstaBloqueado ? Visibility.Visible : Visibility.Collapsed;
                                tabAnalisis.IsEnabled = true;

                                // A grid's data source is reassigned only when the envio carries
                                // that list; with a null list this code does not touch the grid.
                                if (((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)ctrlAP.Entidad).DetalleCompras != null)
                                    gridCompras.FuenteDatos = ((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)ctrlAP.Entidad).DetalleCompras;

                                if (((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)ctrlAP.Entidad).DetalleVentas != null)
                                    gridVentas.FuenteDatos = ((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)ctrlAP.Entidad).DetalleVentas;


                                // A freshly loaded envio gets ModificarBarra(false), whereas
                                // adding vouchers calls ModificarBarra(true).
                                PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                            }
                            else
                            {
                                // An empty response means no envio has this folio for the selected
                                // empresa/sucursal, so a new envio with a server-issued folio is
                                // started instead.
                                busy.IsBusy = false;
                                BuscarFolioPorEmpresaSucursal();
                            }
                            // Runs in both branches right after the response, before the chained
                            // reloads finish. In the empty branch it works on whatever DataContext
                            // is set at that moment, and BuscarFolioPorEmpresaSucursal calls both
                            // methods again when its own requests return.
                            AsignaDiasTranscurridos();
                            AsignarImagenes();
                        })
                    };
                    ax.Request();
                }
            }
            else
            {
                // An empty folio box shows the new-record option and starts a new envio with a
                // fresh folio.
                ctrlAP.MostrarNuevo();
                BuscarFolioPorEmpresaSucursal();
            }
        }

        void gridVentas_ImagenCeldaClic(object sender, EventArgs e)
        {
            // The grid passes an object[] whose first element is the clicked row index. That row
            // is selected so ItemSeleccionado returns it.
            var i = Int32.Parse(((object[])sender)[0].ToString());
            gridVentas.SeleccionarRenglon(i);
            VentasRelacionadas cr = (VentasRelacionadas)gridVentas.ItemSeleccionado;
            if (cr != null)
            {
                // Three requests in sequence: the sale's id from its empresa, sucursal, type,
                // series and folio; then the sale's schema number; then the print file for that
                // schema. busy is cleared in the last callback.
                busy.IsBusy = true;
                AjaxRequest ax = new AjaxRequest()
                {
                    Uri = "Ventas/BuscarIdVentaPorParametros",
                    Params = new Dictionary<string, object>
                        {
                            { "empresa", cr.Empresa.Id },
                            { "sucursal", cr.Sucursal.Id },
                            { "comprobante", cr.TipoComprobante.Id },
                            { "serie", cr.Serie },
                            { "folio", cr.Folio },
                        },
                    AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        // The id response is parsed as Int64 twice: once for the schema lookup and
                        // once more when passed to ObtenerArchivoImpresion. The schema arrives as
                        // the callback's sender.
                        ObtenerEsquemaComprobante(Int64.Parse(a.Result), delegate(object x, EventArgs y)
                        {
                            ObtenerArchivoImpresion(Int32.Parse(x.ToString()), Int64.Parse(a.Result), delegate(object ss, EventArgs aa)
                            {
                                busy.IsBusy = false;
                            });
                        });
                    })
                };
                ax.Request();
            }
        }

        void gridCompras_ImagenCeldaClic(object sender, EventArgs e)
        {
            // Same row selection as the sales grid. The purchase's id is looked up by empresa,
            // sucursal, voucher type (sent as idDocumento), series and folio.
            var i = Int32.Parse(((object[])sender)[0].ToString());
            gridCompras.SeleccionarRenglon(i);
            ComprasRelacionadas cr = (ComprasRelacionadas)gridCompras.ItemSeleccionado;
            if (cr != null)
            {
                busy.IsBusy = true;
                AjaxRequest ax = new AjaxRequest()
                    {
                        Uri = "Compras/ObtenerIdCompra",
                        Params = new Dictionary<string, object>
                        {
                            { "idEmpresa", cr.Empresa.Id },
                            { "idSucursal", cr.Sucursal.Id },
                            { "idDocumento", cr.TipoComprobante.Id },
                            { "serie", cr.Serie },
                            { "folio", cr.Folio },
                        },
                        AjaxResponse = new UploadStringCompletedEventHandler(delegate(object ss, UploadStringCompletedEventArgs aa)
                         {
                             // The purchase id response is passed as idCompra to ImprimirCompra
                             // with tipo 0, no e-mail, an empty compraCadena and
                             // cargosExtrasSubtotales false.
                             AjaxRequest ax2 = new AjaxRequest()
                             {
                                 Uri = "Compras/ImprimirCompra",
                                 Params = new Dictionary<string, object>
                                 {
                                     { "idCompra", aa.Result },
                                     { "tipo", 0 },
                                     { "esEnviarCorreo", false },
                                     { "compraCadena", "" },
                                     { "cargosExtrasSubtotales", false }
                                        },
                                 AjaxResponse = new UploadStringCompletedEventHandler(delegate(object sss, UploadStringCompletedEventArgs aaa)
                                     {
                                         busy.IsBusy = false;
                                         // Backslashes in the response are turned into forward
                                         // slashes before parsing. On success, the message is a
                                         // path that is appended to Tools.ServerUri() and given a
                                         // ".pdf" suffix.
                                         ServerResult sr = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aaa.Result.Replace("\\", "/"));
                                         if (sr.success)
                                         {
                                             string _url = Tools.ServerUri() + sr.message;
                                             // The window is sized from the browser's
                                             // screen.availWidth and screen.availHeight. Its name
                                             // is DateTime.Now.Ticks, so each click opens a new
                                             // window, whereas the sales path reuses the window
                                             // named ImpresionComprobante.
                                             decimal width = decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                                             decimal height = decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());
                                             HtmlPage.Window.Eval("window.open(\"" + _url + ".pdf\",\"" + DateTime.Now.Ticks + "\",\"left=0,top=0,resizable=1,scrollbars=1,height=" + height + ",width=" + width + ",toolbar=0,status=no,fullscreen=0,location=0\")");
                                         }
                                         else
                                         {
                                             // A failed result shows the server's message as-is.
                                             CajaAlerta.Mostrar(sr.message, enumTipoAlerta.Avisoc, enumTipoSecuenciaBotones.Aceptar, null);
                                         }
                                     })
                             };
                             ax2.Request();
                         })
                    };
                ax.Request();
            }
        }

        void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            // Save preconditions, checked in this order. First, at least one purchase or sales row
            // is required: with zero rows in both grids, the alert appears and nothing is saved.
            if (gridCompras.ObtenerTotalRegistros() == 0 && gridVentas.ObtenerTotalRegistros() == 0)
            {
                CajaAlerta.Mostrar("Debe de relacionar al menos un Comprobante de Compra o de Venta.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, null);
                return;
            }

            // Each grid's rows are copied onto the entity, and an empty grid stores null. This
            // copying happens before the lock check, so it happens even when that check then stops
            // the save.
            if (gridCompras.ObtenerTotalRegistros() > 0)
                ((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext).DetalleCompras = (ListaComprasRelacionadas)gridCompras.ObtenerListaDatos();
            else
                ((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext).DetalleCompras = null;

            if (gridVentas.ObtenerTotalRegistros() > 0)
                ((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext).DetalleVentas = (ListaVentasRelacionadas)gridVentas.ObtenerListaDatos();
            else
                ((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext).DetalleVentas = null;

            // A locked envio is not saved. The lock is removed only through the lock icon, by
            // users with VerConfiguracion.
            if (((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext).EstaBloqueado)
            {
                CajaAlerta.Mostrar("El envío se encuentra bloqueado, verifique.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, null);
                return;
            }

            // An envio that already exists (Id > 0) gets a Historico entry with the current user
            // id, the current time and "Actualización". This step runs before the
            // destination-branch checks below.
            if (((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext).Id > 0)
            {
                ((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext).Historico.Add(new HistoricoModificacionesEnvioPlataforma() { Usuario = new UsuarioDTO() { Id = PaginaPrincipal._datosConexion.idUsuario }, Fecha = DateTime.Now, Comentarios = "Actualización" });
            }

            // A null SucursalesDestino and an empty one both produce the same alert and stop the
            // save.
            if (((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext).SucursalesDestino == null)
            {
                CajaAlerta.Mostrar("Debe de indicar las Sucursales que recibiran la mercancía.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, null);
                return;
            }
            // The Count check only matters when the list is non-null, which the return above
            // guarantees.
            if (((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext).SucursalesDestino.Count == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar las Sucursales que recibiran la mercancía.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, null);
                return;
            }

            ((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext).Estado1 = lbl1.Text;
            ((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext).Estado2 = lbl2.Text;
            ((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext).Estado3 = lbl3.Text;
            ((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext).Estado4 = lbl4.Text;
            ((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext).Estado5 = lbl5.Text;
            ((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext).Estado6 = lbl6.Text;
            ((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext).Estado7 = lbl7.Text;
            ((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext).Estado8 = lbl8.Text;
            ((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext).Estado9 = lbl9.Text;
            ((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext).Estado10 = lbl10.Text;

            // The ten status texts shown in lbl1–lbl10 have just been copied into
            // Estado1–Estado10; the save itself is requested from here.
            ctrlAP.EjecutarGrabar();
        }

        void EnvioPlataforma_btnNuevo_onClickNormal(object sender, EventArgs e)
        {
            // A new-record click is handled like a sucursal change: a new envio with a fresh folio
            // for the current empresa/sucursal.
            BuscarFolioPorEmpresaSucursal();
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Defaults come from the connection data. The empresa is set before and again after
            // starting the sucursal reload.
            cboEmpresaEnvia.SelectedId = PaginaPrincipal._datosConexion.idEmpresa;
            cboSucursalEnvia.Recargar("entidad.Empresa.Id = " + PaginaPrincipal._datosConexion.idEmpresa, delegate(object s, EventArgs a)
            {
                // The reloaded sending sucursal list is shared with the purchase and sales
                // sucursal combos, and the user's sucursal is selected.
                cboSucursalCompra.ItemsSource = cboSucursalEnvia.ItemsSource;
                cboSucursalVenta.ItemsSource = cboSucursalEnvia.ItemsSource;
                cboSucursalEnvia.SelectedId = PaginaPrincipal._datosConexion.idSucursal;
                // The configuration is fetched again here, and the new envio is started only in
                // its callback. That way, when a configuration body came back, AsignarImagenes
                // runs with _config set.
                ObtenerConfigPlataformas(delegate(object ss, EventArgs aa)
                    {
                        BuscarFolioPorEmpresaSucursal();
                    });
            });
            cboEmpresaEnvia.SelectedId = PaginaPrincipal._datosConexion.idEmpresa;
            // Days elapsed starts at 0 until an envio is loaded.
            txtDiasTranscurridos.Text = "0";

        }


        void cboEmpresaRecibe_ElementoSeleccionado(object sender, EventArgs e)
        {
            // After the receiving sucursal list is reloaded for the chosen empresa, that combo
            // gets focus and opens its list.
            RecargarSucursales(cboSucursalRecibe, cboEmpresaRecibe.SelectedId, delegate(object s, EventArgs a)
            {
                cboSucursalRecibe.Foco();
                cboSucursalRecibe.MostrarLista();
            });
        }

        void cboEmpresaEnvia_ElementoSeleccionado(object sender, EventArgs e)
        {
            // After the sending sucursal list is reloaded, the purchase and sales sucursal combos
            // share it. The plataforma list is then reloaded with the same filter used for new
            // envios, and focus goes to the sending sucursal.
            RecargarSucursales(cboSucursalEnvia, cboEmpresaEnvia.SelectedId, delegate(object s, EventArgs a)
            {
                cboSucursalCompra.ItemsSource = cboSucursalEnvia.ItemsSource;
                cboSucursalVenta.ItemsSource = cboSucursalEnvia.ItemsSource;
                cboPlataforma.Recargar("entidad.Condicion.Id = 1", delegate(object ss, EventArgs aa) { cboSucursalEnvia.Foco(); });
            });
        }

        void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            var total = ctrlAP.TotalRegistros();
            // A search result from ctrlAP becomes the DataContext.
            LayoutRoot_Fuente.DataContext = (SuperADMINISTRADOR.UI.Core.EnvioPlataforma)ctrlAP.Entidad;
            // Id 0 is treated as a new envio: the lock icon is hidden and the analysis tab
            // disabled. Otherwise the lock icon follows EstaBloqueado and the sucursal combos are
            // reloaded in the same chain as BuscarEnvioPorFolio, without touching busy.
            if (((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)ctrlAP.Entidad).Id == 0)
            {
                imgCorteBloqueado.Visibility = Visibility.Collapsed;
                tabAnalisis.IsEnabled = false;
            }
            else
            {
                imgCorteBloqueado.Visibility = ((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)ctrlAP.Entidad).EstaBloqueado ? Visibility.Visible : Visibility.Collapsed;
                cboSucursalEnvia.Recargar("entidad.Empresa.Id = " + ((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)ctrlAP.Entidad).EmpresaOrigen.Id, delegate(object ss, EventArgs aa) 
                {
                    cboSucursalCompra.ItemsSource = cboSucursalEnvia.ItemsSource;
                    cboSucursalVenta.ItemsSource = cboSucursalEnvia.ItemsSource;
                    cboSucursalEnvia.SelectedId = ((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)ctrlAP.Entidad).SucursalOrigen.Id;
                    cboSucursalRecibe.Recargar("entidad.Empresa.Id = " + ((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)ctrlAP.Entidad).EmpresaDestino.Id, delegate(object asss, EventArgs saa) 
                    { 
                        cboSucursalRecibe.SelectedId = ((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)ctrlAP.Entidad).SucursalDestino.Id; 
                    });
                }); 
                tabAnalisis.IsEnabled = true;
                // As in BuscarEnvioPorFolio, a grid's data source is reassigned only when the
                // entity carries that list.
                if (((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)ctrlAP.Entidad).DetalleCompras != null)
                    gridCompras.FuenteDatos = ((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)ctrlAP.Entidad).DetalleCompras;
                if (((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)ctrlAP.Entidad).DetalleVentas != null)
                    gridVentas.FuenteDatos = ((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)ctrlAP.Entidad).DetalleVentas;
            }
            // Timeline and elapsed-days display are refreshed for both the new and the existing
            // case.
            AsignaDiasTranscurridos();
            AsignarImagenes();
        }

        private void ImprimirReporte()
        {
            // Printing requires a saved envio (Id > 0). Otherwise an alert asks the user to save
            // first.
            if (((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext).Id > 0)
            {
                busy.IsBusy = true;
                AjaxRequest ax = new AjaxRequest()
                {
                    Uri = "Compras/ImprimirEnvioPlataforma",
                    Params = new Dictionary<string, object> { { "id", ((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext).Id } },
                    AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        busy.IsBusy = false;
                        // After the server prepares the report,
                        // Tools.AbrirVisualizadorReporte(true) is opened; the response body is not
                        // read here.
                        Tools.AbrirVisualizadorReporte(true);
                    })
                };
                ax.Request();
            }
            else
            {
                CajaAlerta.Mostrar("Primero debe de guardar el envío.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, null);
            }
        }

        private void AsignarImagenes()
        {
            // Rebuilds the timeline from the bound envio in three stages. First, icons from which
            // dates exist. Then which date fields are editable, from user lists, step order and
            // already-set dates. Finally, delay texts per step, compared against the _config
            // limits. The results feed lbl1–lbl10 and the colour of txtDiasTranscurridos.
            SuperADMINISTRADOR.UI.Core.EnvioPlataforma _envio = (SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext;
            // True only when MercanciaRepartidaSucursales is non-null and has at least one item;
            // step 5 counts as done in that case.
            bool _hayRepartidas = false;
            if (((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext).MercanciaRepartidaSucursales != null)
                if (((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext).MercanciaRepartidaSucursales.Count > 0)
                    _hayRepartidas = true;

            // A null date shows the clock icon and a set date shows the accept icon. imagen5
            // instead follows _hayRepartidas, because step 5 is a branch list rather than a date.
            imagen1.Source = _envio.FechaSalidaPuerto == null ? new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/clock.png", UriKind.RelativeOrAbsolute)) : new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/accept.png", UriKind.RelativeOrAbsolute));
            imagen2.Source = _envio.FechaRecepcionPuertoDestino == null ? new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/clock.png", UriKind.RelativeOrAbsolute)) : new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/accept.png", UriKind.RelativeOrAbsolute));
            imagen3.Source = _envio.FechaSucursalDestinoVaAlPuerto == null ? new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/clock.png", UriKind.RelativeOrAbsolute)) : new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/accept.png", UriKind.RelativeOrAbsolute));
            imagen4.Source = _envio.FechaSucursalDestinoReparteMercancia == null ? new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/clock.png", UriKind.RelativeOrAbsolute)) : new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/accept.png", UriKind.RelativeOrAbsolute));
            imagen5.Source = _hayRepartidas ? new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/accept.png", UriKind.RelativeOrAbsolute)) : new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/clock.png", UriKind.RelativeOrAbsolute));
            imagen6.Source = _envio.FechaSucursalDestinEnviaPlataformaAlPuerto == null ? new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/clock.png", UriKind.RelativeOrAbsolute)) : new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/accept.png", UriKind.RelativeOrAbsolute));
            imagen7.Source = _envio.FechaPlataformaLlegaPuertoParaRegresar == null ? new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/clock.png", UriKind.RelativeOrAbsolute)) : new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/accept.png", UriKind.RelativeOrAbsolute));
            imagen8.Source = _envio.FechaSucursalDestinoRegresaPlataformaAlPuertoOrigen == null ? new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/clock.png", UriKind.RelativeOrAbsolute)) : new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/accept.png", UriKind.RelativeOrAbsolute));
            imagen9.Source = _envio.FechaPuertoRegresaPlataforma == null ? new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/clock.png", UriKind.RelativeOrAbsolute)) : new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/accept.png", UriKind.RelativeOrAbsolute));
            imagen10.Source = _envio.FechaPlataformaLlegaDeRegreso == null ? new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/clock.png", UriKind.RelativeOrAbsolute)) : new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/accept.png", UriKind.RelativeOrAbsolute));
            
            // When no configuration has loaded, the permission stage is skipped and every field
            // keeps whatever enabled state it already had.
            if (_config != null)
            {
                // Membership test on a comma-separated user list, with both sides wrapped in
                // commas to force whole-item matches. For example, with Usuario1 "A1,B2" and user
                // key "B2", ",A1,B2," contains ",B2," so the field is enabled. With key "B", ",B,"
                // is not found and the field is disabled.
                txtFecha2.IsEnabled = ("," + _config.Usuario1 + ",").IndexOf("," + PaginaPrincipal.PermisosUsuario.ClaveUsuario + ",") == -1 ? false : true;
                txtFecha3.IsEnabled = ("," + _config.Usuario2 + ",").IndexOf("," + PaginaPrincipal.PermisosUsuario.ClaveUsuario + ",") == -1 ? false : true;
                txtFecha4.IsEnabled = ("," + _config.Usuario3 + ",").IndexOf("," + PaginaPrincipal.PermisosUsuario.ClaveUsuario + ",") == -1 ? false : true;
                lblAgregarSucursales.IsEnabled = ("," + _config.Usuario4 + ",").IndexOf("," + PaginaPrincipal.PermisosUsuario.ClaveUsuario + ",") == -1 ? false : true;
                txtFecha6.IsEnabled = ("," + _config.Usuario5 + ",").IndexOf("," + PaginaPrincipal.PermisosUsuario.ClaveUsuario + ",") == -1 ? false : true;
                txtFecha7.IsEnabled = ("," + _config.Usuario6 + ",").IndexOf("," + PaginaPrincipal.PermisosUsuario.ClaveUsuario + ",") == -1 ? false : true;
                txtFecha8.IsEnabled = ("," + _config.Usuario7 + ",").IndexOf("," + PaginaPrincipal.PermisosUsuario.ClaveUsuario + ",") == -1 ? false : true;
                txtFecha9.IsEnabled = ("," + _config.Usuario8 + ",").IndexOf("," + PaginaPrincipal.PermisosUsuario.ClaveUsuario + ",") == -1 ? false : true;
                txtFecha10.IsEnabled = ("," + _config.Usuario9 + ",").IndexOf("," + PaginaPrincipal.PermisosUsuario.ClaveUsuario + ",") == -1 ? false : true;
            }

            // Order rule: step 3 stays enabled only if it was allowed and step 2 has a date; step
            // 4 likewise needs step 3.
            txtFecha3.IsEnabled = txtFecha3.IsEnabled ? txtFecha2.Fecha == null ? false : true : false;
            txtFecha4.IsEnabled = txtFecha4.IsEnabled ? txtFecha3.Fecha == null ? false : true : false;

            // The branch-list link (step 5) also needs step 4's date.
            if (txtFecha4.Fecha == null && lblAgregarSucursales.IsEnabled)
                lblAgregarSucursales.IsEnabled = false;

            // Existing branch lists enable step 6 and the branch link regardless of the user lists
            // above; without them, step 6 is disabled.
            if (((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext).MercanciaRepartidaSucursales != null)
            {
                if (((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext).MercanciaRepartidaSucursales.Count > 0)
                {
                    _hayRepartidas = true;
                    txtFecha6.IsEnabled = true;
                    lblAgregarSucursales.IsEnabled = true;
                }
                else
                    txtFecha6.IsEnabled = false;
            }
            else
                txtFecha6.IsEnabled = false;

            // Steps 7 to 10 each need the previous step's date, in sequence. A missing date in
            // step 6 therefore disables all four.
            txtFecha7.IsEnabled = txtFecha7.IsEnabled ? txtFecha6.Fecha == null ? false : true : false;
            txtFecha8.IsEnabled = txtFecha8.IsEnabled ? txtFecha7.Fecha == null ? false : true : false;
            txtFecha9.IsEnabled = txtFecha9.IsEnabled ? txtFecha8.Fecha == null ? false : true : false;
            txtFecha10.IsEnabled = txtFecha10.IsEnabled ? txtFecha9.Fecha == null ? false : true : false;

            // Any step that already has a date becomes read-only. The net result is that only the
            // next pending step, for a permitted user, stays editable.
            txtFecha1.IsEnabled = (txtFecha1.Fecha != null && txtFecha1.IsEnabled) ? false : txtFecha1.IsEnabled;
            txtFecha2.IsEnabled = (txtFecha2.Fecha != null && txtFecha2.IsEnabled) ? false : txtFecha2.IsEnabled;
            txtFecha3.IsEnabled = (txtFecha3.Fecha != null && txtFecha3.IsEnabled) ? false : txtFecha3.IsEnabled;
            txtFecha4.IsEnabled = (txtFecha4.Fecha != null && txtFecha4.IsEnabled) ? false : txtFecha4.IsEnabled;
            txtFecha6.IsEnabled = (txtFecha6.Fecha != null && txtFecha6.IsEnabled) ? false : txtFecha6.IsEnabled;
            txtFecha7.IsEnabled = (txtFecha7.Fecha != null && txtFecha7.IsEnabled) ? false : txtFecha7.IsEnabled;
            txtFecha8.IsEnabled = (txtFecha8.Fecha != null && txtFecha8.IsEnabled) ? false : txtFecha8.IsEnabled;
            txtFecha9.IsEnabled = (txtFecha9.Fecha != null && txtFecha9.IsEnabled) ? false : txtFecha9.IsEnabled;
            txtFecha10.IsEnabled = (txtFecha10.Fecha != null && txtFecha10.IsEnabled) ? false : txtFecha10.IsEnabled;

            // _hayRetraso is set only by pending steps that are already overdue; steps completed
            // late turn their own label red but do not set it.
            bool _hayRetraso = false;
            txtDiasTranscurridos.Foreground = new SolidColorBrush(Colors.Green);

            // Completed step 2: days from step 1 to step 2 compared with NDiasPuertoDestino. For
            // example, step 1 on day 1, step 2 on day 8 and a limit of 5 give 7 days, so the label
            // reads "retraso de 2 días" in red. With 5 days or fewer, it reads on time in green.
            if (txtFecha2.Fecha != null)
            {
                int _dias = (txtFecha2.Fecha.Value - txtFecha1.Fecha.Value).Days;
                if (_dias > _config.NDiasPuertoDestino)
                {
                    lbl2.Text = "Se presentó retraso de " + (_dias - _config.NDiasPuertoDestino) + " días";
                    lbl2.Foreground = new SolidColorBrush(Colors.Red);
                }
                else
                {
                    lbl2.Foreground = new SolidColorBrush(Colors.Green);
                    lbl2.Text = "Se realizó el proceso a tiempo";
                }
            }
            else
            {
                // Pending step 2 shows "En espera..." in black. Only when it is the editable step
                // are the days from step 1 to today measured, and an overdue count turns the label
                // red and sets _hayRetraso.
                lbl2.Text = "En espera...";
                lbl2.Foreground = new SolidColorBrush(Colors.Black);
                if (txtFecha2.IsEnabled)
                {
                    int _dias = (DateTime.Today - txtFecha1.Fecha.Value).Days;
                    if (_dias > _config.NDiasPuertoDestino)
                    {
                        _hayRetraso = true;
                        lbl2.Text = "Se presenta retraso de " + (_dias - _config.NDiasPuertoDestino) + " días (Verifique con responsable del proceso)";
                        lbl2.Foreground = new SolidColorBrush(Colors.Red);
                    }
                }
            }

            // Step 3 follows the same pattern, measured from step 2's date against
            // NDiasSucursalVaAlPuerto.
            if (txtFecha3.Fecha != null)
            {
                int _dias = (txtFecha3.Fecha.Value - txtFecha2.Fecha.Value).Days;
                if (_dias > _config.NDiasSucursalVaAlPuerto)
                {
                    lbl3.Text = "Se presentó retraso de " + (_dias - _config.NDiasSucursalVaAlPuerto) + " días";
                    lbl3.Foreground = new SolidColorBrush(Colors.Red);
                }
                else
                {
                    lbl3.Foreground = new SolidColorBrush(Colors.Green);
                    lbl3.Text = "Se realizó el proceso a tiempo";
                }
            }
            else
            {
                lbl3.Text = "En espera...";
                lbl3.Foreground = new SolidColorBrush(Colors.Black);
                if (txtFecha3.IsEnabled)
                {
                    int _dias = (DateTime.Today - txtFecha2.Fecha.Value).Days;
                    if (_dias > _config.NDiasSucursalVaAlPuerto)
                    {
                        _hayRetraso = true;
                        lbl3.Text = "Se presenta retraso de " + (_dias - _config.NDiasSucursalVaAlPuerto) + " días (Verifique con responsable del proceso)";
                        lbl3.Foreground = new SolidColorBrush(Colors.Red);
                    }
                }
            }

            // Step 4 follows the same pattern, measured from step 3's date against
            // NDiasSucursalEnviaASucursales.
            if (txtFecha4.Fecha != null)
            {
                int _dias = (txtFecha4.Fecha.Value - txtFecha3.Fecha.Value).Days;
                if (_dias > _config.NDiasSucursalEnviaASucursales)
                {
                    lbl4.Text = "Se presentó retraso de " + (_dias - _config.NDiasSucursalEnviaASucursales) + " días";
                    lbl4.Foreground = new SolidColorBrush(Colors.Red);
                }
                else
                {
                    lbl4.Foreground = new SolidColorBrush(Colors.Green);
                    lbl4.Text = "Se realizó el proceso a tiempo";
                }
            }
            else
            {
                lbl4.Text = "En espera...";
                lbl4.Foreground = new SolidColorBrush(Colors.Black);
                if (txtFecha4.IsEnabled)
                {
                    int _dias = (DateTime.Today - txtFecha3.Fecha.Value).Days;
                    if (_dias > _config.NDiasSucursalEnviaASucursales)
                    {
                        _hayRetraso = true;
                        lbl4.Text = "Se presenta retraso de " + (_dias - _config.NDiasSucursalEnviaASucursales) + " días (Verifique con responsable del proceso)";
                        lbl4.Foreground = new SolidColorBrush(Colors.Red);
                    }
                }
            }

            #region SucursalesDestino
            // With branch lists present, step 5 uses the latest FechaSucursalRecibe among them.
            // The day count is txtFecha4's date minus that reception date, compared with
            // NDiasSucursalDestinoRecibeMercancia.
            if (_hayRepartidas)
            {
                // Sorting by FechaSucursalRecibe descending and taking the first item picks the
                // most recent reception date.
                MercanciaRepartidaSucursales m = (from P in ((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext).MercanciaRepartidaSucursales orderby P.FechaSucursalRecibe descending select P).FirstOrDefault();
                int _dias = (txtFecha4.Fecha.Value - m.FechaSucursalRecibe.Value).Days;
                if (_dias > _config.NDiasSucursalDestinoRecibeMercancia)
                {
                    lbl5.Text = "Se presentó retraso de " + (_dias - _config.NDiasSucursalDestinoRecibeMercancia) + " días";
                    lbl5.Foreground = new SolidColorBrush(Colors.Red);
                }
                else
                {
                    lbl5.Foreground = new SolidColorBrush(Colors.Green);
                    lbl5.Text = "Se realizó el proceso a tiempo";
                }
            }
            else
            {
                lbl5.Text = "En espera...";
                lbl5.Foreground = new SolidColorBrush(Colors.Black);
                // While no branch list exists and the link is still enabled, the wait is measured
                // from step 4's date to today.
                if (lblAgregarSucursales.IsEnabled)
                {
                    int _dias = (DateTime.Today - txtFecha4.Fecha.Value).Days;
                    if (_dias > _config.NDiasSucursalDestinoRecibeMercancia)
                    {
                        _hayRetraso = true;
                        lbl5.Text = "Se presenta retraso de " + (_dias - _config.NDiasSucursalDestinoRecibeMercancia) + " días (Verifique con responsable del proceso)";
                        lbl5.Foreground = new SolidColorBrush(Colors.Red);
                    }
                }
            }

            // Step 6 is measured from the latest branch reception date, the same one picked for
            // step 5, against NDiasDevolverPlataforma, both when completed and while pending.
            if (txtFecha6.Fecha != null)
            {
                MercanciaRepartidaSucursales m = (from P in ((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext).MercanciaRepartidaSucursales orderby P.FechaSucursalRecibe descending select P).FirstOrDefault();
                int _dias = (txtFecha6.Fecha.Value - m.FechaSucursalRecibe.Value).Days;
                if (_dias > _config.NDiasDevolverPlataforma)
                {
                    lbl6.Text = "Se presentó retraso de " + (_dias - _config.NDiasDevolverPlataforma) + " días";
                    lbl6.Foreground = new SolidColorBrush(Colors.Red);
                }
                else
                {
                    lbl6.Foreground = new SolidColorBrush(Colors.Green);
                    lbl6.Text = "Se realizó el proceso a tiempo";
                }
            }
            else
            {
                lbl6.Text = "En espera...";
                lbl6.Foreground = new SolidColorBrush(Colors.Black);
                if (txtFecha6.IsEnabled)
                {
                    MercanciaRepartidaSucursales m = (from P in ((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext).MercanciaRepartidaSucursales orderby P.FechaSucursalRecibe descending select P).FirstOrDefault();
                    int _dias = (DateTime.Today - m.FechaSucursalRecibe.Value).Days;
                    if (_dias > _config.NDiasDevolverPlataforma)
                    {
                        _hayRetraso = true;
                        lbl6.Text = "Se presenta retraso de " + (_dias - _config.NDiasDevolverPlataforma) + " días (Verifique con responsable del proceso)";
                        lbl6.Foreground = new SolidColorBrush(Colors.Red);
                    }
                }
            }

            // Step 7 follows the same pattern, measured from step 6's date against
            // NDiasPlataformaLlegaCiudadDelPuerto.
            if (txtFecha7.Fecha != null)
            {
                int _dias = (txtFecha7.Fecha.Value - txtFecha6.Fecha.Value).Days;
                if (_dias > _config.NDiasPlataformaLlegaCiudadDelPuerto)
                {
                    lbl7.Text = "Se presentó retraso de " + (_dias - _config.NDiasPlataformaLlegaCiudadDelPuerto) + " días";
                    lbl7.Foreground = new SolidColorBrush(Colors.Red);
                }
                else
                {
                    lbl7.Foreground = new SolidColorBrush(Colors.Green);
                    lbl7.Text = "Se realizó el proceso a tiempo";
                }
            }
            else
            {
                lbl7.Text = "En espera...";
                lbl7.Foreground = new SolidColorBrush(Colors.Black);
                if (txtFecha7.IsEnabled)
                {
                    int _dias = (DateTime.Today - txtFecha6.Fecha.Value).Days;
                    if (_dias > _config.NDiasPlataformaLlegaCiudadDelPuerto)
                    {
                        _hayRetraso = true;
                        lbl7.Text = "Se presenta retraso de " + (_dias - _config.NDiasPlataformaLlegaCiudadDelPuerto) + " días (Verifique con responsable del proceso)";
                        lbl7.Foreground = new SolidColorBrush(Colors.Red);
                    }
                }
            }

            // Step 8 follows the same pattern, measured from step 7's date against
            // NDiasPlataformaLLegaAlPuertoParaRegresar.
            if (txtFecha8.Fecha != null)
            {
                int _dias = (txtFecha8.Fecha.Value - txtFecha7.Fecha.Value).Days;
                if (_dias > _config.NDiasPlataformaLLegaAlPuertoParaRegresar)
                {
                    lbl8.Text = "Se presentó retraso de " + (_dias - _config.NDiasPlataformaLLegaAlPuertoParaRegresar) + " días";
                    lbl8.Foreground = new SolidColorBrush(Colors.Red);
                }
                else
                {
                    lbl8.Foreground = new SolidColorBrush(Colors.Green);
                    lbl8.Text = "Se realizó el proceso a tiempo";
                }
            }
            else
            {
                lbl8.Text = "En espera...";
                lbl8.Foreground = new SolidColorBrush(Colors.Black);
                if (txtFecha8.IsEnabled)
                {
                    int _dias = (DateTime.Today - txtFecha7.Fecha.Value).Days;
                    if (_dias > _config.NDiasPlataformaLLegaAlPuertoParaRegresar)
                    {
                        _hayRetraso = true;
                        lbl8.Text = "Se presenta retraso de " + (_dias - _config.NDiasPlataformaLLegaAlPuertoParaRegresar) + " días (Verifique con responsable del proceso)";
                        lbl8.Foreground = new SolidColorBrush(Colors.Red);
                    }
                }
            }

            // Step 9 follows the same pattern, measured from step 8's date against
            // NDiasPuertoRegresaPlataformaAlOrigen.
            if (txtFecha9.Fecha != null)
            {
                int _dias = (txtFecha9.Fecha.Value - txtFecha8.Fecha.Value).Days;
                if (_dias > _config.NDiasPuertoRegresaPlataformaAlOrigen)
                {
                    lbl9.Text = "Se presentó retraso de " + (_dias - _config.NDiasPuertoRegresaPlataformaAlOrigen) + " días";
                    lbl9.Foreground = new SolidColorBrush(Colors.Red);
                }
                else
                {
                    lbl9.Foreground = new SolidColorBrush(Colors.Green);
                    lbl9.Text = "Se realizó el proceso a tiempo";
                }
            }
            else
            {
                lbl9.Text = "En espera...";
                lbl9.Foreground = new SolidColorBrush(Colors.Black);
                if (txtFecha9.IsEnabled)
                {
                    int _dias = (DateTime.Today - txtFecha8.Fecha.Value).Days;
                    if (_dias > _config.NDiasPuertoRegresaPlataformaAlOrigen)
                    {
                        _hayRetraso = true;
                        lbl9.Text = "Se presenta retraso de " + (_dias - _config.NDiasPuertoRegresaPlataformaAlOrigen) + " días (Verifique con responsable del proceso)";
                        lbl9.Foreground = new SolidColorBrush(Colors.Red);
                    }
                }
            }

            // Step 10 follows the same pattern, measured from step 9's date against
            // NDiasPlataformaLlegaAlOrigen.
            if (txtFecha10.Fecha != null)
            {
                int _dias = (txtFecha10.Fecha.Value - txtFecha9.Fecha.Value).Days;
                if (_dias > _config.NDiasPlataformaLlegaAlOrigen)
                {
                    lbl10.Text = "Se presentó retraso de " + (_dias - _config.NDiasPlataformaLlegaAlOrigen) + " días";
                    lbl10.Foreground = new SolidColorBrush(Colors.Red);
                }
                else
                {
                    lbl10.Foreground = new SolidColorBrush(Colors.Green);
                    lbl10.Text = "Se realizó el proceso a tiempo";
                }
            }
            else
            {
                lbl10.Text = "En espera...";
                lbl10.Foreground = new SolidColorBrush(Colors.Black);
                if (txtFecha10.IsEnabled)
                {
                    int _dias = (DateTime.Today - txtFecha9.Fecha.Value).Days;
                    if (_dias > _config.NDiasPlataformaLlegaAlOrigen)
                    {
                        _hayRetraso = true;
                        lbl10.Text = "Se presenta retraso de " + (_dias - _config.NDiasPlataformaLlegaAlOrigen) + " días (Verifique con responsable del proceso)";
                        lbl10.Foreground = new SolidColorBrush(Colors.Red);
                    }
                }
            }

            // The elapsed-days box turns red when any pending step is overdue; otherwise it keeps
            // the green set earlier in this method.
            if (_hayRetraso)
                txtDiasTranscurridos.Foreground = new SolidColorBrush(Colors.Red);

            #endregion
        }

        #endregion

        #region Servicios
        /// <summary>
        /// Loads the shipment configuration. The optional callback runs after the response whether
        /// or not a configuration came back, so callers can continue in either case.
        /// </summary>
        private void ObtenerConfigPlataformas(EventHandler callback = null)
        {
            new AjaxRequest()
            {
                Uri = "Compras/ObtenerConfigPlataformas",
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        _config = (ConfiguracionEnvioPlataforma)JsonManager.ConvertJsonToObject(typeof(ConfiguracionEnvioPlataforma), a.Result);
                        // Each step's text is appended to the current Etiqueta of its label, every
                        // time a configuration response arrives.
                        fs1.Etiqueta += _config.Texto1;
                        fs2.Etiqueta += _config.Texto2;
                        fs3.Etiqueta += _config.Texto3;
                        fs4.Etiqueta += _config.Texto4;
                        fs5.Etiqueta += _config.Texto5;
                        fs6.Etiqueta += _config.Texto6;
                        fs7.Etiqueta += _config.Texto7;
                        fs8.Etiqueta += _config.Texto8;
                        fs9.Etiqueta += _config.Texto9;
                        fs10.Etiqueta += _config.Texto10;
                    }
                    else
                    {
                        // An empty response means nothing is configured yet. After the alert is
                        // accepted, the configuration popup opens.
                        CajaAlerta.Mostrar("Primero debe de configurar los 10 pasos del proceso de Envío de Plataformas.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, delegate(object ss, EventArgs aA)
                        {
                            new PopupConfigPlataforma().Show();
                        });
                    }
                    if (callback != null)
                        callback(null, new EventArgs());
                })
            }.Request();
        }

        /// <summary>
        /// Prints a sale according to its schema number. Schemas 10 and 50 fetch a PDF path
        /// directly; 60 and 70 first store fiscal parameters and then print the fiscal document.
        /// Any other schema value sends no request and does not call callback.
        /// </summary>
        private void ObtenerArchivoImpresion(int esquema, long idVenta, EventHandler callback)
        {
            switch (esquema)
            {
                case 10:
                case 50:
                    AjaxRequest ax = new AjaxRequest()
                    {
                        Uri = "Ventas/ImprimirVentaSL",
                        Params = new Dictionary<string, object> { { "idVenta", idVenta }, { "tipo", 0 } },
                        AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                        {
                            // On success, the message is a path that is appended to
                            // Tools.ServerUri() and given ".pdf", then opened in the
                            // ImpresionComprobante window at full available screen size. On
                            // failure, the server message is shown. callback runs in both cases.
                            ServerResult sr = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                            if (sr.success)
                            {
                                string _url = Tools.ServerUri() + sr.message;
                                decimal width = decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                                decimal height = decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());
                                HtmlPage.Window.Eval("window.open(\"" + _url + ".pdf\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,height=" + height + ",width=" + width + ",toolbar=0,status=no,fullscreen=0,location=0\")");
                            }
                            else
                            {
                                CajaAlerta.Mostrar(sr.message, enumTipoAlerta.Avisoc, enumTipoSecuenciaBotones.Aceptar, null);
                            }
                            callback(this, new EventArgs());
                        })
                    };
                    ax.Request();
                    break;
                case 60:
                case 70:
                    AjaxRequest ax4 = new AjaxRequest()
                    {
                        Uri = "Ventas/GuardarParametrosCFDSL",
                        Params = new Dictionary<string, object>
                        {
                            { "id", idVenta },
                            { "tipoBusqueda", "Emitido" },
                        },
                        AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                        {
                            // On success, the first call's message is parsed as the fiscal
                            // document id. That id is sent to Fiscal/ImprimirComprobantesSL with
                            // the "Emitido" search type.
                            ServerResult sr = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                            if (sr.success)
                            {
                                long idFiscal = long.Parse(sr.message);
                                AjaxRequest ax5 = new AjaxRequest()
                                {
                                    Uri = "Fiscal/ImprimirComprobantesSL",
                                    Params = new Dictionary<string, object>
                                    {
                                        { "ids", idFiscal },
                                        { "tipoBusqueda", "Emitido" },
                                        { "pantalla", "Inventario" },
                                        { "empresa", idVenta },
                                        { "sucursal", idVenta }
                                    },
                                    AjaxResponse = new UploadStringCompletedEventHandler(delegate(object ss, UploadStringCompletedEventArgs aa)
                                    {
                                        ServerResult sr2 = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);
                                        if (sr2.success)
                                        {
                                            // Only the part of the message before the first '|' is
                                            // used as the path. Unlike the other print paths, no
                                            // ".pdf" suffix is added.
                                            string _url = Tools.ServerUri() + sr2.message.Split(new char[] { '|' })[0];
                                            decimal width = decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                                            decimal height = decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());
                                            HtmlPage.Window.Eval("window.open(\"" + _url + "\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,height=" + height + ",width=" + width + ",toolbar=0,status=no,fullscreen=0,location=0\")");
                                        }
                                        else
                                        {
                                            CajaAlerta.Mostrar(sr2.message, enumTipoAlerta.Avisoc, enumTipoSecuenciaBotones.Aceptar, null);
                                        }
                                        callback(this, new EventArgs());
                                    })
                                };
                                ax5.Request();
                            }
                            else
                            {
                                // When storing the parameters fails, busy is cleared here and
                                // callback is not called.
                                busy.IsBusy = false;
                                CajaAlerta.Mostrar(sr.message, enumTipoAlerta.Avisoc, enumTipoSecuenciaBotones.Aceptar, null);
                            }
                        })
                    };
                    ax4.Request();
                    break;
            }
        }

        private void ObtenerEsquemaComprobante(long idVenta, EventHandler callback)
        {
            AjaxRequest ax = new AjaxRequest()
            {
                Uri = "Ventas/ObtenerEsquemaComprobante",
                Params = new Dictionary<string, object> { { "idComprobante", idVenta } },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    // The response is parsed as an int schema number and passed as the callback's
                    // sender; the caller reads it back through x.ToString().
                    var r = int.Parse(a.Result);
                    callback(r, new EventArgs());
                })
            };
            ax.Request();
        }

        private void ActualizarFechasPlataformas(string campo, string fecha)
        {
            // Sends one timeline field and its value for the bound envio and its plataforma.
            busy.IsBusy = true;
            AjaxRequest ax = new AjaxRequest()
            {
                Uri = "Compras/ActualizarFechasPlataformas",
                Params = new Dictionary<string, object> { 
                    { "campo", campo },
                    { "fecha", fecha },
                    { "id", ((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext).Id },
                    { "idPlataforma", ((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext).Plataforma.Id }
                },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    busy.IsBusy = false;
                    ServerResult sr = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (sr.success)
                    {
                        // On success, ValorAnterior is cleared so BuscarEnvioPorFolio treats the
                        // unchanged folio as new and reloads the envio, which refreshes the dates,
                        // icons and labels.
                        txtFolio.ValorAnterior = "";
                        BuscarEnvioPorFolio();
                    }
                    else
                        CajaAlerta.Mostrar("Ocurrio un error al actualizar la fecha.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, null);
                })
            };
            ax.Request();
        }
        #endregion

        #region Funciones
        private void AsignaDiasTranscurridos()
        {
            // Fills the elapsed-days box and the status text. A new envio (Id 0) shows 0 and no
            // status.
            SuperADMINISTRADOR.UI.Core.EnvioPlataforma _envio = (SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext;
            txtDiasTranscurridos.Text = "0";
            txtEstado.Text = "";

            if (_envio.Id == 0)
            {
                txtDiasTranscurridos.Text = "0";
                txtEstado.Text = "";
                return;
            }

            if (_envio.FechaSalidaPuerto != null)
            {
                // A departure date starts the count, including the departure day. For example,
                // departure three days before today gives 4 and status EN TRANSCURSO in green.
                txtDiasTranscurridos.Text = ((DateTime.Today - _envio.FechaSalidaPuerto.Value).Days + 1).ToString();
                txtEstado.Text = "EN TRANSCURSO";
                txtEstado.Foreground = new SolidColorBrush(Colors.Green);
            }

            if (_envio.FechaPlataformaLlegaDeRegreso != null)
            {
                // Once the return date exists, the count becomes the return date minus the
                // departure's date part, without the extra day. For example, departure on day 10
                // and return on day 17 gives 7.
                txtDiasTranscurridos.Text = (_envio.FechaPlataformaLlegaDeRegreso.Value - new DateTime(_envio.FechaSalidaPuerto.Value.Year, _envio.FechaSalidaPuerto.Value.Month, _envio.FechaSalidaPuerto.Value.Day)).Days.ToString();
                // The whole-process allowance is the sum of the nine per-step day limits in
                // _config.
                int _diasProceso = _config.NDiasDevolverPlataforma +
                    _config.NDiasPlataformaLlegaAlOrigen +
                    _config.NDiasPlataformaLLegaAlPuertoParaRegresar +
                    _config.NDiasPlataformaLlegaCiudadDelPuerto +
                    _config.NDiasPuertoDestino +
                    _config.NDiasPuertoRegresaPlataformaAlOrigen +
                    _config.NDiasSucursalDestinoRecibeMercancia +
                    _config.NDiasSucursalEnviaASucursales +
                    _config.NDiasSucursalVaAlPuerto;
                // The comparison uses the raw difference of the two values, including any time of
                // day, while the displayed count above uses the departure date only. Exceeding the
                // summed limits shows COMPLETADO CON RETRASO in red; otherwise it shows COMPLETADO
                // SIN RETRASO in green.
                int _diaActual = (int)(_envio.FechaPlataformaLlegaDeRegreso.Value - _envio.FechaSalidaPuerto.Value).Days;
                if (_diaActual > _diasProceso)
                {
                    txtEstado.Text = "COMPLETADO CON RETRASO";
                    txtEstado.Foreground = new SolidColorBrush(Colors.Red);
                }
                else
                {
                    txtEstado.Text = "COMPLETADO SIN RETRASO";
                    txtEstado.Foreground = new SolidColorBrush(Colors.Green);
                }
            }

        }

        private void BuscarFolioPorEmpresaSucursal()
        {
            // Prepares a new envio: shows the new-record option, hides the lock icon, then asks
            // the server for the next folio before building the entity.
            ctrlAP.MostrarNuevo();
            var total = ctrlAP.TotalRegistros();
            imgCorteBloqueado.Visibility = Visibility.Collapsed;
            ObtenerFolioEnvio(delegate(object s, EventArgs a)
            {
                // After the folio arrives, the plataforma list is reloaded. With no plataformas,
                // an alert is shown but the new envio is still set up.
                cboPlataforma.Recargar("entidad.Condicion.Id = 1", delegate(object sss, EventArgs aaa)
                {
                    if (cboPlataforma.NumeroRegistros == 0)
                        CajaAlerta.Mostrar("No hay Plataformas disponibles.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, delegate(object _s, EventArgs _a)
                        {
                            cboPlataforma.Foco();
                        });
                    cboEmpresaRecibe.SelectedId = 0;
                    cboSucursalRecibe.SelectedId = 0;
                    busy.IsBusy = false;
                    tabAnalisis.IsEnabled = false;
                    // The new entity takes the selected sending empresa and sucursal, falling back
                    // to the connection's ones when a combo has no selection (SelectedId 0 or
                    // less).
                    ctrlAP.Entidad = new SuperADMINISTRADOR.UI.Core.EnvioPlataforma() { EmpresaOrigen = new EmpresaDTO() { Id = cboEmpresaEnvia.SelectedId > 0 ? cboEmpresaEnvia.SelectedId : PaginaPrincipal._datosConexion.idEmpresa }, SucursalOrigen = new SucursalDTO() { Id = cboSucursalEnvia.SelectedId > 0 ? cboSucursalEnvia.SelectedId : PaginaPrincipal._datosConexion.idSucursal } };
                    LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                    // The form date starts at today, and the timeline is recomputed for the empty
                    // envio.
                    txtFecha.Fecha = DateTime.Today;
                    AsignaDiasTranscurridos();
                    AsignarImagenes();
                    ((SuperADMINISTRADOR.UI.Core.EnvioPlataforma)LayoutRoot_Fuente.DataContext).EnCurso = true;
                    // EnCurso was just set on the new envio. Both grids start with empty lists, so
                    // the duplicate checks and AntesGrabarEntidad work on fresh lists.
                    gridCompras.FuenteDatos = new ListaComprasRelacionadas();
                    gridVentas.FuenteDatos = new ListaVentasRelacionadas();
                    // The folio comes from the server response. Setting ValorAnterior to the same
                    // value keeps the next LostFocus from looking it up as an existing envio.
                    txtFolio.Text = s.ToString();
                    txtFolio.ValorAnterior = s.ToString();
                });
            });
        }

        private void ObtenerFolioEnvio(EventHandler callback)
        {
            // Requests the next folio for the selected empresa and sucursal. The callback receives
            // the raw response string as its sender.
            new AjaxRequest()
            {
                Uri = "Compras/ObtenerFolioEnvio",
                Params = new Dictionary<string, object> { { "idEmpresa", cboEmpresaEnvia.SelectedId }, { "idSucursal", cboSucursalEnvia.SelectedId } },
                AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    callback(a.Result, new EventArgs());
                })
            }.Request();
        }
        #endregion

        #region Metodos
        private void RecargarSucursales(ComboText cbo, int idEmpresa, EventHandler cb)
        {
            // Reloads any sucursal combo for the given empresa id and then calls cb, when one is
            // given, with a null sender.
            cbo.Recargar("entidad.Empresa.Id = " + idEmpresa, delegate(object ss, EventArgs aa)
            {
                if (cb != null)
                    cb.Invoke(null, new EventArgs());
            });
        }

        private void InicializarAP()
        {
            // Configures ctrlAP: it shares the busy indicator, creates EnvioPlataforma entities
            // and ListaEnvioPlataforma lists, uses Folio as the key property and gives focus to
            // txtFolio.
            ctrlAP.Busy = busy;
            ctrlAP.TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.EnvioPlataforma);
            ctrlAP.TipoEntidadLista = typeof(ListaEnvioPlataforma);
            ctrlAP.ControlFoco = "txtFolio";
            ctrlAP.ControlClave = "";
            ctrlAP.PropiedadClave = "Folio";
            // The generic search opens with the title "Salidas de Vehículos" for this persistence
            // control.
            ctrlAP.ResultadoObtenerBusquedaGenerica += new EventHandler(delegate(object s, EventArgs a)
            {
                Servicios.ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Salidas de Vehículos", "");
            });
            // After a next-key result, focus moves to the folio box.
            ctrlAP.ResultadoClaveSiguiente += new EventHandler(delegate(object s, EventArgs a)
            {
                txtFolio.Foco(1);
            });
            // Search results go through ctrlAP_ResultadoBusqueda, which binds the entity and
            // refreshes combos, grids and the timeline.
            ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);
            ctrlAP.ControlValidarDuplicado = "";
        }

        private void gridCompras_Loaded(object sender, RoutedEventArgs e)
        {
        }
        #endregion
    }
}
