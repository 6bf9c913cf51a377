/*
 * Shows a paged grid of invoice rows (VentaCancelarPUE) loaded from the server, lets the user pick
 * one of three modes (only cancel, cancel and reissue with PPD, cancel and reissue with PUE),
 * select rows across pages, and then, from a right-click menu, either mark the selection as paid
 * or cancel it. Cancellation runs as an asynchronous chain: CancelarCFDI handles the row at one
 * position, first asks ValidaAceptacionCancelacion whether the tax authority blocks or conditions
 * the cancellation, then posts the cancel request, optionally refreshes amounts and emails the
 * customer, and finally calls itself for the next position. Failure messages accumulate in
 * _errores, and the _detener flag lets the stop button end the chain between rows. _listaGeneral
 * holds the full query result, and the paginator only ever shows slices of it. All event wiring
 * happens once, in the Loaded handler guarded by _cargo.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using Microsoft.Maps.MapControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Ventas;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.ViewModels;
using System.Reflection;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlCfdiPueCancelar : UserControl
    {
        #region [PROPIEDADES]
        /// <summary>
        /// Resolved again on each access by walking up from this control to the nearest ancestor of
        /// type Principal; it is read only when the automatic cancellation email is built.
        /// </summary>
        private Principal Principal { get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, ""); } }
        /// <summary>
        /// Collects the server messages of failed cancellations during one chain; the completion
        /// callback in IniciaCancelaciones reads it and resets it to empty before showing it.
        /// </summary>
        private string _errores = "";
        private bool _cargar;
        /// <summary>
        /// When true at the first Loaded event, the invoices are fetched immediately; otherwise the
        /// grid stays empty until Habilitar, Actualizar, Limpiar or the closing of the
        /// configuration popup triggers a load. It is read only during that first Loaded, because
        /// of the _cargo guard.
        /// </summary>
        public bool Cargar
        {
            get
            {
                return _cargar;
            }
            set
            {
                _cargar = value;
            }
        }
        #endregion
        /// <summary>
        /// Set by the first Loaded event so that a later Loaded (raised again if the control
        /// re-enters the visual tree) does not attach every handler a second time.
        /// </summary>
        bool _cargo;
        /// <summary>
        /// Raised by the stop button and checked by CancelarCFDI after each row finishes; every
        /// path that ends the chain sets it back to false so the next run starts clean.
        /// </summary>
        bool _detener;
        /// <summary>
        /// True while a PDF print request is pending; ImprimirCFDCFDI ignores new requests until
        /// the response arrives.
        /// </summary>
        bool _imprimiendo;
        #region [VARIABLES LOCALES]
        /// <summary>
        /// Full result of the last query. The grid only holds one page, but the selection flag
        /// SeleccionadoGrid lives on these objects, so select-all, mark-paid and cancel all read
        /// from here to cover rows on every page.
        /// </summary>
        ListaVentaCancelarPUE _listaGeneral = new ListaVentaCancelarPUE();
        /// <summary>
        /// Right-click menu currently on screen, rebuilt on every right click; many handlers hide
        /// it, so each one checks for null first.
        /// </summary>
        private MenuClickDerecho _contextMenu;
        #endregion
        #region [CONSTRUCTOR]
        public ctrlCfdiPueCancelar()
        {
            InitializeComponent();
            // Nearly all wiring is deferred to the Loaded handler; the constructor only attaches
            // it and sets up keyboard navigation for LayoutRoot.
            Loaded += PopupCancelarPUE_Loaded;

            VelleLio.Silverlight.Controls.Servicios.Navegacion.AsignarNavegacion(LayoutRoot, null);
        }
        void PopupCancelarPUE_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire more than once; returning here keeps the lambdas below from being
            // attached twice, which would, for example, run each query twice.
            if (_cargo)
            {
                return;
            }
            _cargo = true;
           
            // The paginator raises BusquedaClic when the page changes, and NavegarPaginas then
            // binds the matching slice of _listaGeneral.
            paginadorFacturas.BusquedaClic += paginadorFacturas_BusquedaClic;
            paginadorFacturas.GridDatos = gridComprobantes;

            // The context menu is a separate element, so it is hidden explicitly when this control
            // unloads or receives a click anywhere else.
            Unloaded += (s, a) =>
            {
                if (_contextMenu != null)
                {
                    _contextMenu.Mostrar(false);
                }
            };
            MouseLeftButtonDown += (s, a) =>
            {
                if (_contextMenu != null)
                {
                    _contextMenu.Mostrar(false);
                }
            };
            
            // The three mode checkboxes act as one choice: each click forces itself checked and
            // clears the other two, rewrites the mode flags on the rows, and changes the title.
            chkSoloCancelar.Click += (s, a) =>
            {
                if (_contextMenu != null)
                {
                    _contextMenu.Mostrar(false);
                }
                lblTitulo.Text = "Opción: Solo Cancelar";
                chkSoloCancelar.IsChecked = true;
                chkRefacturar.IsChecked = false;
                chkRefacturarPUE.IsChecked = false;

                // Only the rows bound to the grid (the current page) get their flags rewritten
                // here. The grid is re-bound afterwards so cells that depend on the flags are
                // redrawn; rows on other pages get fresh flags on the next reload.
                ListaVentaCancelarPUE dataCFDFinal = gridComprobantes.ObtenerListaDatos();
                foreach (VentaCancelarPUE F in dataCFDFinal)
                {
                    F.EsCancelar = true;
                    F.EsCancelarPPD = F.EsCancelarPUE = false;
                }
                // Column 12 is the concept-editing image and column 13 the payment-form image (see
                // gridComprobantes_ImagenCeldaClic); a width of 0 hides both, because they are
                // used only when reissuing.
                gridComprobantes.Columnas[12].Width = 0;
                gridComprobantes.Columnas[13].Width = 0;
                gridComprobantes.FuenteDatos = dataCFDFinal;
            };
            chkRefacturar.Click += (s, a) =>
            {
                if (_contextMenu != null)
                {
                    _contextMenu.Mostrar(false);
                }
                lblTitulo.Text = "Opción: Cancelar y Re-facturar con PPD";
                chkRefacturar.IsChecked = true;
                chkSoloCancelar.IsChecked = false;
                chkRefacturarPUE.IsChecked = false;

                ListaVentaCancelarPUE dataCFDFinal = gridComprobantes.ObtenerListaDatos();
                foreach (VentaCancelarPUE F in dataCFDFinal)
                {
                    F.EsCancelar = false;
                    F.EsCancelarPUE = false;
                    F.EsCancelarPPD = true;
                }
                // PPD reissue shows the concept column only; the payment-form column stays hidden.
                gridComprobantes.Columnas[12].Width = 40;
                gridComprobantes.Columnas[13].Width = 0;
                gridComprobantes.FuenteDatos = dataCFDFinal;
            };
            chkRefacturarPUE.Click += (s, a) =>
            {
                if (_contextMenu != null)
                {
                    _contextMenu.Mostrar(false);
                }
                lblTitulo.Text = "Opción: Cancelar y Re-facturar con PUE";
                chkRefacturar.IsChecked = false;
                chkSoloCancelar.IsChecked = false;
                chkRefacturarPUE.IsChecked = true;

                ListaVentaCancelarPUE dataCFDFinal = gridComprobantes.ObtenerListaDatos();
                foreach (VentaCancelarPUE F in dataCFDFinal)
                {
                    F.EsCancelar = false;
                    F.EsCancelarPUE = true;
                    F.EsCancelarPPD = false;
                }
                // PUE reissue shows both columns, since CancelarCFDI sends the row's IdFormaPago
                // along with the concept in this mode.
                gridComprobantes.Columnas[12].Width = 40;
                gridComprobantes.Columnas[13].Width = 42;
                gridComprobantes.FuenteDatos = dataCFDFinal;
            };

            // One search helper serves all four filter boxes; each key press passes the entity
            // type that box searches (company, branch, voucher type, customer).
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true, null);
            };
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true, null);
            };
            txtFiltroTipoComprobante.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(TipoComprobanteVenta), txtFiltroTipoComprobante, true, null);
            };
            txtFiltroCliente.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtFiltroCliente, true, null);
            };

            // Marking the press as handled stops it from bubbling up to this control's own
            // MouseLeftButtonDown handler; the action itself runs on button up.
            imgAyuda.MouseLeftButtonDown += (s, a) =>
            {
                a.Handled = true;
            };
            imgAyuda.MouseLeftButtonUp += (s, a) =>
            {
                // Opens the process guide PDF in a new browser window through JavaScript.
                HtmlPage.Window.Eval("window.open(\"http://www.vendor.example/web/ARCHIVOS/SA2019/AYUDAS/GuiasProceso/SA_CFDI3.3-TableroFacturasPUE.pdf\")");
            };
            imgConfiguracion.MouseLeftButtonDown += (s, a) =>
            {
                a.Handled = true;
            };
            // Captured by the lambda below so a second click cannot open another configuration
            // popup while one is open. Closing the popup clears the flag and reloads the list.
            bool configAbierta = false;
            imgConfiguracion.MouseLeftButtonUp += (s, a) =>
            {
                if (configAbierta)
                {
                    return;
                }
                configAbierta = true;
                PopupConfigPue popConfig = new PopupConfigPue();
                popConfig.CerroVentana += (ss, aa) =>
                {
                    configAbierta = false;
                    ObtenerFacturasCancelar();
                };
                popConfig.Show();
            };

            imgLimpiar.MouseLeftButtonDown += (s, a) =>
            {
                a.Handled = true;
            };
            imgLimpiar.MouseLeftButtonUp += (s, a) =>
            {
                // Clears both dates (value and text) and the four filter texts, then reloads, so
                // the query is rebuilt from the emptied controls.
                txtFechaInicio.Fecha = txtFechaFin.Fecha = null;
                txtFechaInicio.Text = txtFechaFin.Text = txtFiltroEmpresa.Text = txtFiltroSucursal.Text = txtFiltroTipoComprobante.Text = txtFiltroCliente.Text = "";
                ObtenerFacturasCancelar();
            };

            // Closing the description editor without accepting leaves the row's PrimeraDescripcion
            // unchanged.
            btnCancelarDescAdicional.Boton_Click += (s, a) =>
            {
                bdrOcupado.Visibility = brdDescripcionAdicional.Visibility = Visibility.Collapsed;
            };
            // The extra CC address list persists in isolated storage; it is saved back when the
            // manual email popup closes and when a cancellation run is confirmed.
            txtCorreosPue.Text = IsolatedStorage.LeerArchivo("correosfacturaspue.txt");
            btnAceptarDescAdicional.Boton_Click += (s, a) =>
            {
                // The accepted text goes into PrimeraDescripcion of the selected row, and
                // CancelarCFDI later sends it as "concepto". Empty text leaves the editor open and
                // shows an alert instead.
                if (!string.IsNullOrEmpty(txtDescripcionAdicional.Text))
                {
                    ((VentaCancelarPUE)gridComprobantes.ItemSeleccionado).PrimeraDescripcion = txtDescripcionAdicional.Text;
                    brdDescripcionAdicional.Visibility = bdrOcupado.Visibility = Visibility.Collapsed;
                    return;
                }
                CajaAlerta.Mostrar("Debe de indicar la descripción.", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.Aceptar);
            };
            gridComprobantes.ImagenCeldaClic += gridComprobantes_ImagenCeldaClic;
            gridComprobantes.RenglonDerechoClic += gridComprobantes_RenglonDerechoClic;
            gridComprobantes.AntesDibujarCelda += gridComprobantes_AntesDibujarCelda;
            gridComprobantes.RenglonClic += (s, a) =>
            {
                if (_contextMenu != null)
                {
                    _contextMenu.Mostrar(false);
                }
            };
            chkTodos.Click += chkTodos_Click;
            chkNinguno.Click += chkNinguno_Click;
            gridComprobantes.HipervinculoCeldaClic += gridComprobantes_HipervinculoCeldaClic;
            gridComprobantes.TipoEntidadCaptura = typeof(VentaCancelarPUE);
            gridComprobantes.TipoEntidadCapturaLista = typeof(ListaVentaCancelarPUE);
            // Stopping only raises _detener after confirmation. The row in progress still
            // completes, and the chain ends before the next row. The button stays disabled until
            // the chain's completion callback re-enables it.
            btnDetener.Boton_Click += (s, a) =>
            {
                CajaAlerta.Mostrar("¿Esta seguro de detener el proceso de cancelación?", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.AceptarCancelar,
                       (ss, aa) =>
                       {
                           if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Aceptar))
                           {
                               _detener = true;
                               btnDetener.IsEnabled = false;
                           }
                       });
            };
            btnActualizar.Boton_Click += (s, a) =>
            {
                ObtenerFacturasCancelar();
            };
            // The first automatic load is skipped in the designer and when Cargar is false.
            if (!DesignerProperties.GetIsInDesignMode(Application.Current.RootVisual) &&
                    Cargar)
            {
                ObtenerFacturasCancelar();
            }
        }
        /// <summary>
        /// The menu is rebuilt on every right click: a fixed "mark as paid" entry plus a cancel
        /// entry whose text and tooltip follow the active mode. Any previous menu is hidden first.
        /// </summary>
        void gridComprobantes_RenglonDerechoClic(object sender, MouseButtonEventArgs e)
        {
            if (_contextMenu != null)
            {
                _contextMenu.Mostrar(false);
            }

            _contextMenu = new MenuClickDerecho()
            {
                Visibility = System.Windows.Visibility.Visible,
                Fondo = null,
                FocoItem = null
            };

            _contextMenu.Items.Add(new ClickDerechoItem()
            {
                Icono = new System.Windows.Controls.Image()
                {
                    Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/descuentos_comisiones.png", UriKind.Relative))
                },
                Nombre = "marcarPagada",
                Texto = "Marcar como pagada",
                ToolTip = "Marca las Facturas como pagadas"
            });
            string txt = "";
            // If no mode checkbox is checked, the cancel entry gets an empty caption.
            if (chkSoloCancelar.IsChecked)
            {
                txt = "Cancelar";
            }
            else if (chkRefacturar.IsChecked)
            {
                txt = "Cancelar y Refacturar con Método de Pago PPD";
            }
            else if (chkRefacturarPUE.IsChecked)
            {
                txt = "Cancelar y Refacturar con Método de Pago PUE";
            }
            _contextMenu.Items.Add(new ClickDerechoItem()
            {
                Icono = new System.Windows.Controls.Image()
                {
                    Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/delete.png", UriKind.Relative))
                },
                Nombre = "marcarCancelar",
                Texto = txt,
                ToolTip = chkRefacturar.IsChecked || chkRefacturarPUE.IsChecked ? "Cancela y Re-Factura los elementos seleccionados" : "Cancela los elementos seleccionados"
            });

            _contextMenu.ClickMenu += _contextMenu_ClickMenu_;
            _contextMenu.LostFocus += (s, a) =>
            {
                _contextMenu.Mostrar(false);
            };
            // Hide, move to the cursor, enable and show again, so the menu reappears at the new
            // position.
            _contextMenu.Mostrar(false);
            _contextMenu.PosicionarXY(e.GetPosition(null).X, e.GetPosition(null).Y);
            _contextMenu.HabilitarMenu(1, true);
            _contextMenu.Mostrar(true);

            // Reads the page body height through JavaScript and, if the menu's bottom (cursor Y
            // plus menu height plus a 20 px margin) falls below it, moves the menu up by the
            // overflow. Example: height 800, menu 200 (220 with margin), cursor Y 700 gives 920 >
            // 800, so the new Y is 700 - 120 = 580 and the menu ends exactly at 800.
            double height = double.Parse(HtmlPage.Window.Eval("document.body.clientHeight").ToString());
            double heightGridDatos = _contextMenu.ObtenerAlto + 20;
            double posY = e.GetPosition(null).Y;
            //si el contenido es mas grande
            if ((heightGridDatos + posY) > height)
            {
                _contextMenu.PosicionarXY(e.GetPosition(null).X, posY - ((heightGridDatos + posY) - height));
            }
        }
        /// <summary>
        /// Menu items are identified by sender.ToString(), which yields "itemMenu" followed by the
        /// item's Nombre, as the case labels show.
        /// </summary>
        void _contextMenu_ClickMenu_(object sender, EventArgs e)
        {
            switch (sender.ToString())
            {
                case "itemMenumarcarCancelar":
                    {
                        IniciaCancelaciones();
                        return;
                    }
                case "itemMenumarcarPagada":
                    {
                        // Counts selected rows in _listaGeneral rather than the grid, so
                        // selections made on other pages count.
                        if (_listaGeneral.Where(P => P.SeleccionadoGrid).Count() == 0)
                        {
                            CajaAlerta.Mostrar("Debe de seleccionar por lo menos un Comprobante.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar);
                            return;
                        }
                        CajaAlerta.Mostrar("Desea marcar como pagadas los Comprobantes seleccionados.", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.AceptarCancelar,
                            (ss, aa) =>
                            {
                                if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Aceptar))
                                {
                                    IniciaMarcarPagada();
                                }
                            });
                        return;
                    }
            }
        }
        /// <summary>
        /// sender is an object array: [0] row index, [1] column, [3] the cell's TextBlock, [4] the
        /// row object. Only column 6 (days remaining) is styled.
        /// </summary>
        void gridComprobantes_AntesDibujarCelda(object sender, EventArgs e)
        {
            int registro = (int)(((object[])sender)[0]);
            int columna = (int)(((object[])sender)[1]);

            if (columna == 6)
            {
                TextBlock txt = (TextBlock)(((object[])sender)[3]);
                VentaCancelarPUE miRegistro = ((VentaCancelarPUE)((object[])sender)[4]);

                // The cell is set to normal black first and then overridden. At 17 days or fewer
                // it turns bold red; at 2 or fewer the text is also replaced with the number in
                // brackets. Example: 10 shows bold red with its text unchanged, 1 shows "[1]".
                txt.FontWeight = System.Windows.FontWeights.Normal;
                txt.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
                if (miRegistro.DiasRestantes <= 17)
                {
                    txt.FontWeight = System.Windows.FontWeights.Bold;
                    txt.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
                }
                if (miRegistro.DiasRestantes <= 2)
                {
                    txt.FontWeight = System.Windows.FontWeights.Bold;
                    txt.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
                    txt.Text = "[" + miRegistro.DiasRestantes.ToString() + "]";
                }
            }
        }
        /// <summary>
        /// Selects the clicked row first so ItemSeleccionado refers to it, then dispatches on the
        /// column: 11 opens a manual email, 12 edits the reissue concept, 13 picks a payment form.
        /// </summary>
        void gridComprobantes_ImagenCeldaClic(object sender, EventArgs e)
        {
            int registro = (int)(((object[])sender)[0]);
            int columna = (int)(((object[])sender)[1]);
            gridComprobantes.SeleccionarRenglon(registro, false, false, false, false, true, false);
            VentaCancelarPUE venta = (VentaCancelarPUE)gridComprobantes.ItemSeleccionado;

            if (columna == 11)
            {
                // The overlay stays up while the customer's email address is fetched. The email
                // popup is then prefilled with a subject built from SerieFolio and EmisionRender,
                // the address as recipient, and txtCorreosPue as CC.
                gridCorreo.Visibility = bdrOcupado.Visibility = Visibility.Visible;
                int idCliente = venta.IdCliente;
                ServiciosCliente.ConsultaCuentaCorreoCliente(idCliente, (ss, aa) =>
                {
                    gridCorreo.Visibility = bdrOcupado.Visibility = Visibility.Collapsed;
                    string cuentaCorreo = ss.ToString();
                    PopupRedactarCorreo popCorreo = new PopupRedactarCorreo(venta.Empresa.Id, venta.Sucursal.Id, true, false, 0, "Seguimiento Factura " + venta.SerieFolio + " emitida el " + venta.EmisionRender, false, true, venta.IdCFD.ToString());
                    popCorreo.ANombreDe = venta.Empresa.Nombre;
                    popCorreo.Mensaje = "";
                    popCorreo.Para = cuentaCorreo;
                    popCorreo.UrlsArchivosAdjuntos = new List<string>();
                    popCorreo.Copia = txtCorreosPue.Text;
                    popCorreo.Show();
                    // Saving on close keeps any CC addresses edited while the popup was open.
                    popCorreo.Closed += (s, a) =>
                    {
                        IsolatedStorage.GrabarArchivo(txtCorreosPue.Text, "correosfacturaspue.txt");
                    };
                });
                return;
            }
            if (columna == 12)
            {
                // The concept matters only when a new invoice is issued, so in only-cancel mode an
                // informational alert is shown instead.
                if (chkRefacturar.IsChecked || chkRefacturarPUE.IsChecked)
                {
                    bdrOcupado.Visibility = brdDescripcionAdicional.Visibility = Visibility.Visible;
                    txtDescripcionAdicional.Text = venta.PrimeraDescripcion;
                    txtDescripcionAdicional.Foco(50);
                    return;
                }
                CajaAlerta.Mostrar("El concepto solo se captura cuando es re-facturación.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar);
                return;
            }
            if (columna == 13)
            {
                // The popup reports the chosen payment form id as the event sender; a null sender
                // resets the row's IdFormaPago to 0.
                PopupSeleccionarFormaPago popFormaPago = new PopupSeleccionarFormaPago();
                popFormaPago.CerroVentana += (s, a) =>
                {
                    if (s != null)
                    {
                        venta.IdFormaPago = (int)s;
                    }
                    else
                    {
                        venta.IdFormaPago = 0;
                    }
                };
                popFormaPago.Show();
            }
        }
        /// <summary>
        /// Flags every row in _listaGeneral (all pages), then resets the paginator and binds the
        /// first page again so the checkboxes redraw from the updated objects.
        /// </summary>
        void chkTodos_Click(object sender, EventArgs e)
        {
            chkTodos.IsChecked = true;
            chkNinguno.IsChecked = false;
            foreach (VentaCancelarPUE Cu in _listaGeneral)
            {
                Cu.SeleccionadoGrid = true;
            }
            // Skip(0) plus Take(page size) is the first page; the Cast turns the custom list into
            // a typed List.
            List<VentaCancelarPUE> subListaPaginada = _listaGeneral.Skip(0).Take(paginadorFacturas.NumeroRegistrosPorPagina).Cast<VentaCancelarPUE>().ToList();
            ListaVentaCancelarPUE listaFinal = new ListaVentaCancelarPUE();
            foreach (VentaCancelarPUE Cu in subListaPaginada)
            {
                listaFinal.Add(Cu);
            }
            paginadorFacturas.Reiniciar();
            paginadorFacturas.TotalRegistros = _listaGeneral.Count;
            paginadorFacturas.AsignarRegistros(listaFinal, _listaGeneral.Count);
        }
        /// <summary>
        /// Mirror of chkTodos_Click: clears the flag on every row and jumps back to the first page.
        /// </summary>
        void chkNinguno_Click(object sender, EventArgs e)
        {
            chkNinguno.IsChecked = true;
            chkTodos.IsChecked = false;
            foreach (VentaCancelarPUE Cu in _listaGeneral)
            {
                Cu.SeleccionadoGrid = false;
            }
            List<VentaCancelarPUE> subListaPaginada = _listaGeneral.Skip(0).Take(paginadorFacturas.NumeroRegistrosPorPagina).Cast<VentaCancelarPUE>().ToList();
            ListaVentaCancelarPUE listaFinal = new ListaVentaCancelarPUE();
            foreach (VentaCancelarPUE Cu in subListaPaginada)
            {
                listaFinal.Add(Cu);
            }
            paginadorFacturas.Reiniciar();
            paginadorFacturas.TotalRegistros = _listaGeneral.Count;
            paginadorFacturas.AsignarRegistros(listaFinal, _listaGeneral.Count);
        }
        /// <summary>
        /// Hyperlink cells: column 1 prints the sale as a PDF and column 2 opens the stamped XML.
        /// Any other column does nothing.
        /// </summary>
        void gridComprobantes_HipervinculoCeldaClic(object sender, EventArgs e)
        {
            int registro = (int)(((object[])sender)[0]);
            int columna = (int)(((object[])sender)[1]);

            gridComprobantes.SeleccionarRenglon(registro, false, false, false, false, true, false);
            VentaCancelarPUE venta = (VentaCancelarPUE)gridComprobantes.ItemSeleccionado;

            switch (columna)
            {
                default:
                    return;
                case 1:
                    {
                        funcionImprimir(venta.IdVenta);
                        return;
                    }
                case 2:
                    {
                        funcionVerXml(venta.IdCFD);
                        return;
                    }
            }
        }
        void paginadorFacturas_BusquedaClic(object sender, EventArgs e)
        {
            NavegarPaginas();
        }
        /// <summary>
        /// Inicio is rounded down to a multiple of the page size before slicing. Example: page size
        /// 20, Inicio 45 gives 45 / 20 = 2, so 40 rows are skipped and rows 41–60 are shown.
        /// </summary>
        void NavegarPaginas()
        {
            List<VentaCancelarPUE> sublista = _listaGeneral.Skip(paginadorFacturas.NumeroRegistrosPorPagina * (paginadorFacturas.Inicio / paginadorFacturas.NumeroRegistrosPorPagina)).Take(paginadorFacturas.NumeroRegistrosPorPagina).Cast<VentaCancelarPUE>().ToList();
            paginadorFacturas.TotalRegistros = _listaGeneral.Count;
            paginadorFacturas.AsignarRegistros(sublista, _listaGeneral.Count);
        }
        #endregion
        /// <summary>
        /// Public entry point that reloads the list with the current filters.
        /// </summary>
        public void Habilitar()
        {
            ObtenerFacturasCancelar();
        }
        #region [SERVICIOS]
        /// <summary>
        /// Builds a comma-separated list of the selected IdVenta values, for example "12,15,"
        /// trimmed to "12,15". The response text is not inspected; the list is simply reloaded, and
        /// ObtenerFacturasCancelar clears the busy indicator.
        /// </summary>
        void IniciaMarcarPagada()
        {
            string ids = "";
            foreach (VentaCancelarPUE I in _listaGeneral)
            {
                if (I.SeleccionadoGrid)
                {
                    ids += I.IdVenta + ",";
                }
            }
            if (string.IsNullOrEmpty(ids))
            {
                CajaAlerta.Mostrar("Debe de seleccionar por lo menos un Comprobante.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar);
                return;
            }
            ids = ids.Substring(0, ids.Length - 1);
            btnActualizar.IsEnabled = false;
            busy.IsBusy = true;
            new AjaxRequest
            {
                Uri = "Ventas/MarcarVentasPagadas",
                Params = new Dictionary<string, object>()
                {
                    {"ids",ids }
                },
                AjaxResponse = (s, a) =>
                {
                    btnActualizar.IsEnabled = true;
                    ObtenerFacturasCancelar();
                }
            }.Request();
        }
        /// <summary>
        /// Snapshots the selected rows into listafinal before asking for confirmation, so the chain
        /// works on that fixed list. The empty check guarantees CancelarCFDI always starts at a
        /// valid index 0.
        /// </summary>
        void IniciaCancelaciones()
        {
            ListaVentaCancelarPUE listafinal = new ListaVentaCancelarPUE();
            foreach (VentaCancelarPUE I in _listaGeneral)
            {
                if (I.SeleccionadoGrid)
                {
                    listafinal.Add(I);
                }
            }
            if (listafinal.Count == 0)
            {
                CajaAlerta.Mostrar("Debe de seleccionar por lo menos un Comprobante.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar);
                return;
            }
            string texto = "";
            if (chkSoloCancelar.IsChecked)
            {
                texto = "Cancelar las Facturas seleccionadas";
            }
            else if (chkRefacturar.IsChecked)
            {
                texto = "Cancelar y Refacturar con Método de Pago PPD";
            }
            else if (chkRefacturarPUE.IsChecked)
            {
                texto = "Cancelar y Refacturar con Método de Pago PUE";
            }
            // On acceptance the CC list is saved, refresh is disabled, and the progress overlay is
            // shown before the chain starts at position 0.
            CajaAlerta.Mostrar("¿Esta seguro de " + texto + "?", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.AceptarCancelar,
            (ss, aa) =>
            {
                if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Aceptar))
                {
                    IsolatedStorage.GrabarArchivo(txtCorreosPue.Text, "correosfacturaspue.txt");
                    btnActualizar.IsEnabled = false;
                    bdrOcupado.Visibility = gridOcupado.Visibility = Visibility.Visible;
                    int pos = 0;
                    CancelarCFDI(pos, listafinal, (ss1, aa1) =>
                    {
                        // The completion callback takes and clears _errores. With no errors it
                        // reloads the list; otherwise it only shows the collected messages,
                        // leaving the old rows in the grid.
                        string errores = _errores;
                        _errores = "";
                        btnDetener.IsEnabled = btnActualizar.IsEnabled = true;
                        gridCorreo.Visibility = bdrOcupado.Visibility = gridOcupado.Visibility = Visibility.Collapsed;
                        if (string.IsNullOrEmpty(errores))
                        {
                            ObtenerFacturasCancelar();
                        }
                        else
                        {
                            CajaAlerta.Mostrar("Algunos Comprobantes no se Cancelaron: " + errores, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar);
                        }
                    });
                }
            });
        }
        /// <summary>
        /// Before a fixed cutoff date the check is skipped and cb receives null. After it, the
        /// server's code decides: 1 means other UUIDs must be cancelled first, and 4 means the CFDI
        /// was not found. Both show an alert and then pass "error". Code 2 and any other code are
        /// passed through as an int.
        /// </summary>
        private void ValidaAceptacionCancelacion(string uuid, EventHandler cb = null)
        {
            if (DateTime.Now > new DateTime(2018, 11, 1))
            {
                VerificaOcupaAceptacionCancelacion(uuid, (ss, aa) =>
                {
                    switch ((int)((object[])ss)[0])
                    {
                        case 1:
                            string uuidsAceptar = ((object[])ss)[1].ToString();
                            CajaAlerta.Mostrar("El SAT indica que el CFDI con UUID: " + uuid + " a cancelar no es Cancelable, primero debe de cancelar los siguientes UUID's:[" + uuidsAceptar + "]", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                                   (s, a) =>
                                   {
                                       cb(("error"), new EventArgs());
                                   });
                            break;
                        case 2:
                            cb(2, new EventArgs());
                            break;
                        case 4:
                            CajaAlerta.Mostrar("El CFDI a cancelar con UUID: " + uuid + " no fue encontrado en los servidores del SAT, intente mas tarde.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar,
                                   (s, a) =>
                                   {
                                       cb(("error"), new EventArgs());
                                   });
                            break;
                        default:
                            cb((int)((object[])ss)[0], new EventArgs());
                            break;
                    }
                });
            }
            else
            {
                cb(null, new EventArgs());

            }
        }
        /// <summary>
        /// The server answers "code|detail". The code is parsed as an int and both parts are handed
        /// to cb as an object array, so a response such as "1|uuidA,uuidB" becomes [1,
        /// "uuidA,uuidB"]. The response must contain a '|'.
        /// </summary>
        private void VerificaOcupaAceptacionCancelacion(string uuid, EventHandler cb)
        {
            new AjaxRequest
            {
                Uri = "Fiscal/VerificaOcupaAceptacionCancelacion",
                Params = new Dictionary<string, object>() {
                    { "uuid",uuid}
                },
                AjaxResponse = (s, a) =>
                {
                    cb(new object[] { int.Parse(a.Result.Split('|')[0]), a.Result.Split('|')[1] }, new EventArgs());
                }
            }.Request();
        }
        /// <summary>
        /// Processes one row of the chain and recurses for pos + 1 only from inside the
        /// asynchronous responses, so rows are sent strictly one after another. callback runs once,
        /// when the chain ends for any reason.
        /// </summary>
        void CancelarCFDI(int pos, ListaVentaCancelarPUE lista, EventHandler callback)
        {
            long idCancelar = lista[pos].IdVenta;
            // Progress text uses 1-based numbering, for example "Cancelando CFDI 3 de 10" for pos
            // 2.
            txtProceso.Text = String.Format("Cancelando CFDI {0} de {1}", pos + 1, lista.Count);
            ValidaAceptacionCancelacion(lista[pos].UUID, (pp, ppp) =>
            {
                // The check result maps to the value sent to the server: null gives 0, 2 becomes
                // 1, 3 becomes 5, and any other code is sent unchanged.
                int estadoCancelacionSat = 0;
                if (pp != null)
                {
                    // An "error" result ends the whole chain at once; the remaining rows are not
                    // processed.
                    if (pp.ToString() == "error")
                    {
                        _detener = false;
                        callback(null, new EventArgs());
                        return;
                    }
                    estadoCancelacionSat = (int)pp;
                    switch (estadoCancelacionSat)
                    {
                        case 2: estadoCancelacionSat = 1; break;
                        case 3: estadoCancelacionSat = 5; break;
                    }
                }
                new AjaxRequest
                {
                    // refacturar is true in either reissue mode, and bRefacturaPUE tells the two
                    // apart. The due date is sent as dd-MM-yyyy, or empty when the row has none.
                    Uri = "Ventas/CancelarFacturaPUE",
                    Params = new Dictionary<string, object>()
                    {
                        {"idCancelar",idCancelar.ToString()},
                        {"refacturar",chkRefacturar.IsChecked || chkRefacturarPUE.IsChecked},
                        { "strFechaVencimiento",lista[pos].FechaVencimiento.HasValue ? lista[pos].FechaVencimiento.Value.ToString("dd-MM-yyyy") : "" },
                        {"concepto",lista[pos].PrimeraDescripcion},
                        {"bRefacturaPUE",chkRefacturarPUE.IsChecked},
                        {"idFormaPago",lista[pos].IdFormaPago},
                        {"estadoCancelacionSat",estadoCancelacionSat }

                    },
                    AjaxResponse = (s, a) =>
                    {
                        // A failure appends the server message to _errores and the chain
                        // continues. A success in a reissue mode carries "id|newId": the first
                        // part goes to ActualizarImportes, the second becomes idVentaNueva.
                        // Example: "501|733" gives ActualizarImportes("501") and idVentaNueva 733.
                        ServerResult r = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        long idVentaNueva = 0;
                        if (!r.success)
                        {
                            _errores += "\n" + r.message + "\n";
                        }
                        else if (chkRefacturar.IsChecked || chkRefacturarPUE.IsChecked)
                        {
                            idVentaNueva = long.Parse(r.message.Split('|')[1]);
                            ActualizarImportes(long.Parse(r.message.Split('|')[0]).ToString());
                        }
                        // With rows left and no stop requested, a successful row first gets its
                        // email and only then the next row starts. A failed row moves on directly.
                        // A requested stop ends the chain here.
                        if ((pos + 1) < lista.Count)
                        {
                            //enviar correo
                            if (!_detener)
                            {
                                if (r.success)
                                {
                                    EnviarCorreoElectronicoAutomatico(idVentaNueva > 0, idVentaNueva, lista[pos], (ss1, aa1) =>
                                    {
                                        CancelarCFDI(pos + 1, lista, callback);
                                    });
                                }
                                else
                                {
                                    CancelarCFDI(pos + 1, lista, callback);
                                }
                            }
                            else
                            {
                                _detener = false;
                                callback(null, new EventArgs());
                                return;
                            }
                        }
                        else
                        {
                            // On the last row the chain ends after the email when the row
                            // succeeded, or immediately when it failed.
                            if (r.success)
                            {
                                //enviar corrreo
                                EnviarCorreoElectronicoAutomatico(idVentaNueva > 0, idVentaNueva, lista[pos], (ss1, aa1) =>
                                {
                                    _detener = false;
                                    callback(null, new EventArgs());
                                });
                            }
                            else
                            {
                                _detener = false;
                                callback(null, new EventArgs());
                            }
                        }
                    }
                }.Request();

            });
        }
        /// <summary>
        /// Sends the id to the server to refresh amounts without waiting; the chain does not depend
        /// on this response, which only clears the busy indicator.
        /// </summary>
        void ActualizarImportes(string id)
        {
            busy.IsBusy = true;
            new AjaxRequest
            {
                Uri = "Ventas/ActualizarImportesPorIds",
                Params = new Dictionary<string, object>() { { "ids", id } },
                AjaxResponse = (x, y) =>
                {
                    busy.IsBusy = false;
                }
            }.Request();
        }
        /// <summary>
        /// Sends the automatic cancellation notice. idVentaNueva &gt; 0 chooses the reissue text
        /// and attaches "IdCFD|idVentaNueva" instead of just IdCFD. cb is handed to the sending
        /// popup as the continuation, so the cancellation chain resumes only after the email step.
        /// </summary>
        void EnviarCorreoElectronicoAutomatico(bool esRefactura, long idVentaNueva, VentaCancelarPUE can, EventHandler cb = null)
        {
            ServiciosCliente.ConsultaCuentaCorreoCliente(can.IdCliente, (ss, aa) =>
            {
                string cuentaCorreo = ss.ToString();
                if (!string.IsNullOrEmpty(cuentaCorreo))
                {
                    // The CC list is appended only when the customer has an address of their own;
                    // with no customer address, no email goes out at all.
                    if (!string.IsNullOrEmpty(cuentaCorreo) && !string.IsNullOrEmpty(txtCorreosPue.Text))
                    {
                        cuentaCorreo = cuentaCorreo + "," + txtCorreosPue.Text;
                    }

                    // The overlay switches from the progress panel to the email panel while
                    // sending.
                    gridCorreo.Visibility = Visibility.Visible;
                    gridOcupado.Visibility = Visibility.Collapsed;
                    string mensajePredet = "<p>&nbsp;</p><p><img src=\"https://solucionfiscal.mx/wp-content/uploads/2018/09/descarga.png\" alt=\"\" width=\"275\" height=\"183\" /></p>" +
                                "<p>Aviso de cancelaci&oacute;n:</p>" +
                                "<p>Por medio de este correo se le notifica que la Factura <strong>" + can.SerieFolio + "&nbsp;</strong>emitida por <span style=\"text-decoration: underline;\"><strong>" + can.Empresa.Nombre + ",</strong></span> fue cancelada el d&iacute;a <strong>" + DateTime.Now.ToString("dd/MM/yyy:THH:mm:ss") + "&nbsp;</strong>"
                                + "ya que <em>de acuerdo a disposiciones fiscales</em>,si la Factura tiene M&eacute;todo de Pago PUE(Pago en una sola Exhibici&oacute;n) debe ser pagada en su totalidad m&aacute;ximo el d&iacute;a &uacute;ltimo del mes de emisi&oacute;n de dicha Factura.</p>" +
                                "<br><p><strong>Referencia:&nbsp;<a href=\"http://www.vendor.example/web/Archivos/SA2019/Ayudas/GuiasProceso/CFDI3.3%20ReglaPUE.pdf\">http://www.vendor.example/web/Archivos/SA2019/Ayudas/GuiasProceso/CFDI3.3%20ReglaPUE.pdf</a></strong></p>" +
                                "<p>&nbsp;</p>" +
                                "<br><br>;<a href=\"http://www.vendor.example\">Sistema integral SuperADMINISTRADOR</a>";
                    // Same notice as mensajePredet plus a paragraph saying the unpaid invoice is
                    // replaced by the attached new one.
                    string mensajeRefactura = "<p>&nbsp;</p><p><img src=\"https://solucionfiscal.mx/wp-content/uploads/2018/09/descarga.png\" alt=\"\" width=\"275\" height=\"183\" /></p>" +
                                            "<p>Aviso de cancelaci&oacute;n:</p>" +
                                            "<p>Por medio de este correo se le notifica que la Factura <strong>" + can.SerieFolio + "&nbsp;</strong>emitida por <span style=\"text-decoration: underline;\"><strong>" + can.Empresa.Nombre + ",</strong></span> fue cancelada el d&iacute;a <strong>" + DateTime.Now.ToString("dd/MM/yyy:THH:mm:ss") + "&nbsp;</strong>"
                                            + "ya que <em>de acuerdo a disposiciones fiscales</em>,si la Factura tiene M&eacute;todo de Pago PUE(Pago en una sola Exhibici&oacute;n) debe ser pagada en su totalidad m&aacute;ximo el d&iacute;a  &uacute;ltimo del mes de emisi&oacute;n de dicha Factura.</p>" +
                                            "<p>En este caso no se liquid&oacute; la factura&nbsp;<strong>" + can.SerieFolio + "</strong>, se adjunta la nueva factura la cual sustituye a la <strong>" + can.SerieFolio + "</strong></p>" +
                                            "<p><strong>Referencia:&nbsp;<a href=\"http://www.vendor.example/web/Archivos/SA2019/Ayudas/GuiasProceso/CFDI3.3%20ReglaPUE.pdf\">http://www.vendor.example/web/Archivos/SA2019/Ayudas/GuiasProceso/CFDI3.3%20ReglaPUE.pdf</a></strong></p>" +
                                            "<p>&nbsp;</p>" +
                                            "<br><br>;<a href=\"http://www.vendor.example\">Sistema integral SuperADMINISTRADOR</a>";
                    new PopupComprobanteEnvioCorreo(cuentaCorreo, can.IdVenta,
                        70, esRefactura ? can.IdCFD + "|" + idVentaNueva : can.IdCFD.ToString(), "", Principal, false, true, esRefactura ? mensajeRefactura : mensajePredet).EnviarCorreoComprobantes(cb, false);
                }
                else
                {
                    // With no customer address the progress panel is restored and cb is called
                    // directly, so the chain still moves to the next row.
                    gridCorreo.Visibility = Visibility.Collapsed;
                    gridOcupado.Visibility = Visibility.Visible;
                    if (cb != null)
                    {
                        cb(null, new EventArgs());
                    }
                }
            });
        }
        void funcionImprimir(long id)
        {
            ImprimirCFDCFDI(id);
        }

        /// <summary>
        /// The server returns a relative path to the XML, which is opened in a new window prefixed
        /// with the server URI. The flags request the issued, non-payroll document.
        /// </summary>
        void funcionVerXml(long id)
        {
            busy.IsBusy = true;
            new AjaxRequest
            {
                Uri = "Fiscal/ConsultarXMLPorId",
                Params = new Dictionary<string, object>()
                {
                    {"id",id},
                    {"emitido",true},
                    {"esNomina",false }
                },
                AjaxResponse = (s, a) =>
                {
                    busy.IsBusy = false;
                    HtmlPage.Window.Eval("window.open('" + Tools.ServerUri() + a.Result + "')");
                }
            }.Request();
        }

        /// <summary>
        /// Rebuilds the where fragment from the four filter boxes under the "cfdispues" key. When
        /// both dates are set, it adds a range on the emission date compared as yyyyMMdd strings.
        /// Every " where " is then turned into " and " before the fragment is posted.
        /// </summary>
        void ObtenerFacturasCancelar()
        {
            busy.IsBusy = true;
            string filtroCT = string.Empty;
            string listaRfcs = string.Empty;
            IList<object> listaFiltros = new List<object>();
            listaFiltros.Add(txtFiltroEmpresa);
            listaFiltros.Add(txtFiltroSucursal);
            listaFiltros.Add(txtFiltroTipoComprobante);
            listaFiltros.Add(txtFiltroCliente);
            ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
            sig.ObtenerFiltros(out filtroCT, out listaRfcs, "cfdispues", "", "", listaFiltros);
            if (txtFechaInicio.Fecha != null && txtFechaFin.Fecha != null)
            {
                filtroCT += " and (convert(varchar, doc.fechaEmision,112) between '" + txtFechaInicio.Fecha.Value.ToString("yyyyMMdd") + "' and '" + txtFechaFin.Fecha.Value.ToString("yyyyMMdd") + "')";
            }
            filtroCT = filtroCT.Replace(" where ", " and ");
            new AjaxRequest
            {
                Uri = "Ventas/ObtenerVentasPueCancelar",
                Params = new Dictionary<string, object>() { { "where", filtroCT } },
                AjaxResponse = (s, a) =>
                {
                    busy.IsBusy = false;
                    // Each row gets the current mode flags. Both optional columns are shown for
                    // either reissue mode, unlike the PPD checkbox handler, which hides column 13.
                    ListaVentaCancelarPUE lista = (ListaVentaCancelarPUE)JsonManager.ConvertJsonToObject(typeof(ListaVentaCancelarPUE), a.Result);
                    foreach (VentaCancelarPUE can in lista)
                    {
                        can.EsCancelar = chkSoloCancelar.IsChecked;
                        can.EsCancelarPPD = chkRefacturar.IsChecked;
                        can.EsCancelarPUE = chkRefacturarPUE.IsChecked;
                    }
                    if (chkSoloCancelar.IsChecked)
                    {
                        gridComprobantes.Columnas[12].Width = 0;
                        gridComprobantes.Columnas[13].Width = 0;
                    }
                    else
                    {
                        gridComprobantes.Columnas[12].Width = 40;
                        gridComprobantes.Columnas[13].Width = 42;
                    }
                    // The full list replaces _listaGeneral, discarding previous selections, and
                    // only the first page is bound; the paginator total and the "N Registros"
                    // label use the full count.
                    _listaGeneral = lista;
                    List<VentaCancelarPUE> subListaPaginada = _listaGeneral.Skip(0).Take(paginadorFacturas.NumeroRegistrosPorPagina).Cast<VentaCancelarPUE>().ToList();
                    ListaVentaCancelarPUE listaFinal = new ListaVentaCancelarPUE();
                    foreach (VentaCancelarPUE Cu in subListaPaginada)
                    {
                        listaFinal.Add(Cu);
                    }
                    paginadorFacturas.TotalRegistros = lista.Count;
                    paginadorFacturas.AsignarRegistros(listaFinal, _listaGeneral.Count);
                    // The no-records label is visible only when the query returned zero rows.
                    txtRegistros.Visibility = lista.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
                    lblTotal.Text = lista.Count + " Registros";
                }
            }.Request();
        }
        /// <summary>
        /// Requests a PDF for the sale and opens the first '|'-separated part of the returned
        /// message. If Application exposes a bool ImprimirInterno property, read through
        /// reflection, and it is true, the PDF is shown in an in-app popup; otherwise it opens in a
        /// new browser window.
        /// </summary>
        private void ImprimirCFDCFDI(long idVenta)
        {
            if (_imprimiendo)
                return;

            bool popupBloqueados = false;
            busy.IsBusy = true;
            _imprimiendo = true;

            new AjaxRequest
            {
                Uri = "Ventas/ImprimirVentaPDF",
                Params = new Dictionary<string, object>()
                {
                    { "idVenta",idVenta},
                    { "formato",""},
                    { "jsonFacturasContraRecibo",""}
                },
                AjaxResponse = (ss, aa) =>
                {
                    busy.IsBusy = false;

                    ServerResult r = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);
                    _imprimiendo = false;
                    busy.IsBusy = false;
                    if (r.success)
                    {
                        string urlImprimir = Tools.ServerUri() + r.message.Split('|')[0];
                        // The window size is taken from the screen's available area through
                        // JavaScript.
                        decimal popupWidth = decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                        decimal popupHeight = decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());
                        PropertyInfo pi = Application.Current.GetType().GetProperty("ImprimirInterno");
                        if (pi != null)
                        {
                            if ((bool)pi.GetValue(Application.Current, null))
                            {
                                string titulo = "Impresión Comprobante de VENTA";
                                bool mostrarBotonDescarga = false;
                                ctrlPopupAyuda.Mostrar(urlImprimir, null, null, true, (UserControlContainer)Application.Current.RootVisual, null, titulo, mostrarBotonDescarga);
                            }
                            else
                            {
                                if (!popupBloqueados)
                                {
                                    // The window name uses the current tick count, so each print
                                    // opens a separate window rather than reusing one.
                                    HtmlPage.Window.Eval("window.open(\"" + urlImprimir + "\",\"" + DateTime.Now.Ticks + "\",\"left=0,top=0,resizable=1,scrollbars=1,height=" + popupHeight + ",width=" + popupWidth + ",toolbar=0,status=no,fullscreen=0,location=0\")");
                                }
                            }
                        }
                        else
                        {
                            if (!popupBloqueados)
                            {
                                HtmlPage.Window.Eval("window.open(\"" + urlImprimir + "\",\"" + DateTime.Now.Ticks + "\",\"left=0,top=0,resizable=1,scrollbars=1,height=" + popupHeight + ",width=" + popupWidth + ",toolbar=0,status=no,fullscreen=0,location=0\")");
                            }
                        }

                    }
                    else
                    {
                        // On failure the server message is shown as an error; _imprimiendo was
                        // already cleared above, so printing can be retried.
                        CajaAlerta.Mostrar(r.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar);
                    }
                }
            }.Request();
        }
        #endregion
    }
}
