/*
 * Runs the Silverlight screen where users create, load, copy, delete, print, quote and invoice
 * work orders for a company and branch. Setup happens in two stages: the Loaded handler subscribes
 * to control and toolbar events once, and the RequestManager's FormComplete event starts a chain
 * that loads settings, selects the company and branch, and then calls NuevaORden to get a fresh
 * folio. If the page was built with a folio to copy, that chain ends in CopiarOTPorFolio. The
 * current order lives in LayoutRoot_Fuente.DataContext, its rows in gridDetalle, and most server
 * calls are AjaxRequest posts whose callbacks update the form.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;
using System.Windows.Input;
using System.Windows.Browser;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Ventas;

namespace SuperADMINISTRADOR.UI.Produccion
{
    public partial class OrdenesDeTrabajo : PaginaBase
    {
        /// <summary>
        /// Looks up the enclosing PaginaBase through AdministradorPersistencia.ObtenerPadre on
        /// every read, so each use repeats the search up the visual tree.
        /// </summary>
        PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); } }
        /// <summary>
        /// Looks up the main page on every read; it supplies user permissions, connection data
        /// (company, branch and user ids) and AbrirPantalla for opening other screens.
        /// </summary>
        Home.Principal PaginaPrincipal { get { return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this); } }
        /// <summary>
        /// Work-order settings. Starts as a default instance and is replaced only when
        /// ObtenerConfiguracion gets non-empty text. Its Meses value sets the end-of-validity date,
        /// and the object is attached to orders sent for quoting or invoicing.
        /// </summary>
        ConfiguracionOrdenTrabajo _config = new ConfiguracionOrdenTrabajo();
        /// <summary>
        /// Shared list handed to the sales voucher screen; the quote path and the single-order
        /// invoice path clear it and add exactly one order before each hand-off.
        /// </summary>
        ListaOrdenDeTrabajo _listaFacturar = new ListaOrdenDeTrabajo();
        /// <summary>
        /// Set on the first Loaded so event subscriptions are not repeated if Loaded is raised
        /// again; without it every handler would run once per extra subscription.
        /// </summary>
        bool _cargo;
        /// <summary>
        /// Set by the client box's KeyDown when Escape is pressed and cleared by any other key;
        /// txtCliente_LostFocus skips the client lookup while it is true.
        /// </summary>
        bool _esEscape;
        /// <summary>
        /// Folio of an order whose contents should prefill the first new order; zero means none.
        /// ctrlAP_DespuesGrabarEntidad clears it after the first save.
        /// </summary>
        long _folioCopiar;
        /// <summary>
        /// Blocks a second copy or settings popup while one is open; both popups share this flag,
        /// so neither can open while the other is showing.
        /// </summary>
        bool _abriendo;
        /// <summary>
        /// Blocks further print requests until the server answers the pending one.
        /// </summary>
        bool _impimiendo;

        /// <summary>
        /// Configures the persistence control before Loaded, so its event handlers exist before any
        /// search or save can reach it.
        /// </summary>
        public OrdenesDeTrabajo(long folioCopiar = 0)
		{
			this.InitializeComponent();
            _folioCopiar = folioCopiar;
            Loaded += OrdenesDeTrabajo_Loaded;
            InicializarAP();
		}

        private void OrdenesDeTrabajo_Loaded(object sender, RoutedEventArgs e)
        {
            // Everything inside runs only on the first Loaded.
            if (!_cargo)
            {
                // The busy indicator stays on until a later server response turns it off, starting
                // with the settings request made from RequestManager_FormComplete.
                busy.IsBusy = true;
                _cargo = true;
                lblFacturado.Hipervinculo_onClick += lblFacturado_Hipervinculo_onClick;
                lblCotizar.Hipervinculo_onClick += lblCotizar_Hipervinculo_onClick;
                lblCopiar.Hipervinculo_onClick += lblCopiar_Hipervinculo_onClick;
                txtCliente.LostFocus += txtCliente_LostFocus;
                gridDetalle.FinEdicionRenglon += gridDetalle_FinEdicionRenglon;
                gridDetalle.InicioEdicion += gridDetalle_InicioEdicion;
                gridDetalle.TipoEntidadCaptura = typeof(OrdenTrabajoDetalle);
                gridDetalle.TipoEntidadCapturaLista = typeof(ListaOrdenTrabajoDetalle);
                gridDetalle.FinEdicionCelda += gridDetalle_FinEdicionCelda;
                gridDetalle.AntesEliminarRegistro += gridDetalle_AntesEliminarRegistro;
                lblNombreCliente.Hipervinculo_onClick += lblNombreCliente_Hipervinculo_onClick;
                gridDetalle.HipervinculoColumnaClic += gridDetalle_HipervinculoColumnaClic;
                PaginaBase.ObtenerBarraBotones().btnConfiguracion_onClick += OrdenesDeTrabajo_btnConfiguracion_onClick;
                txtFolio.LostFocus += txtFolio_LostFocus;
                // Choosing another branch discards whatever is on screen and starts a new order,
                // asking the server for the next folio of the new company and branch.
                cboSucursales.ElementoSeleccionado += (s, a) =>
                {
                    busy.IsBusy = true;
                    NuevaORden(true);
				};
                PaginaBase.AyudaPagina = "Ayuda12-13Produccion-EmisionOrdenesTrabajo.htm";
                // Hides every toolbar button first, then shows the ones this screen uses, so
                // buttons left over from another screen do not stay visible.
                PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
                PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Nuevo, true);
                PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Modificar, true);
                PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Eliminar, true);
                PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.BuscarNotificacion, true);
                PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.ExportarExcel, true);
                PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Auditoria, true);
                PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Cancelado, true);
                PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Imprimir, true);
                PaginaBase.ObtenerBarraBotones().btnImprimir_onClick += OrdenesDeTrabajo_btnImprimir_onClick;
                // The personal-buttons setup is offered only to users whose permissions include
                // VerConfiguracion.
                if (PaginaPrincipal.PermisosUsuario.VerConfiguracion)
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.ConfigurarBotonesPersonales, true);
                // Colors each grid cell by the invoiced state of its row; see
                // gridDetalle_AntesDibujarCelda.
                gridDetalle.AntesDibujarCelda += gridDetalle_AntesDibujarCelda;
                txtCliente.CajaTexto_KeyDown += txtCliente_CajaTexto_KeyDown;
                cboEmpresas.Hipervinculo_onClick += (s, a) =>
                {
                    PaginaPrincipal.AbrirPantalla("Empresas");
                };
                cboSucursales.Hipervinculo_onClick += (s, a) =>
                {
                    PaginaPrincipal.AbrirPantalla("Sucursales");
                };
                txtCliente.Hipervinculo_onClick += (s, a) =>
                {
                    PaginaPrincipal.AbrirPantalla("Clientes/Deudores");
                };
                // Changing the company reloads the branch list filtered by that company.
                cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);
                cboCalibracion.Hipervinculo_onClick += (s, a) =>
                {
                    ServiciosCatalogoGenerico.MostrarCatalogo(typeof(Calibracion), cboCalibracion);
                };
                cboServicio.Hipervinculo_onClick += (s, a) =>
                {
                    ServiciosCatalogoGenerico.MostrarCatalogo(typeof(TipoServicioOrdenTrabajo), cboServicio);
                };

                #region PaginaBase
                // This print event and the toolbar's print button both end in ImprimirOrden, where
                // _impimiendo keeps two requests from overlapping.
                PaginaBase.btnImprimir_onClick += new System.EventHandler(PaginaBase_btnImprimir_onClick);
                if (PaginaBase != null)
                {
                    // FormComplete starts the startup chain in RequestManager_FormComplete:
                    // settings, then company and branch, then the first new order.
                    this.PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                    this.PaginaBase.ObtenerBarraBotones().btnNuevo_onClickNormal += new EventHandler(OrdenesDeTrabajo_btnNuevo_onClickNormal);
                    this.PaginaBase.ObtenerBarraBotones().AntesEliminarEntidad += new EventHandler(OrdenesDeTrabajo_AntesEliminarEntidad);
                }
                #endregion
            }
        }

        /// <summary>
        /// Opens the fiscal-data popup for the current order. The label is made a hyperlink only
        /// when the client's RFC equals a fixed value, so this is reachable only for those clients.
        /// Empty label text does nothing.
        /// </summary>
        private void lblNombreCliente_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(lblNombreCliente.Text))
            {
                Direccion DirEnviar = null;
                // Uses the order's own alternate address when it has one, otherwise the client's
                // address. Either way, the popup receives a JSON round-trip copy, so edits made in
                // it reach the order only if the user accepts.
                if (((OrdenDeTrabajo)LayoutRoot_Fuente.DataContext).OtraDireccion == null)
                {
                    DirEnviar = (Direccion)JsonManager.ConvertJsonToObject(typeof(Direccion), JsonManager.ConvertObjectToJSON(((OrdenDeTrabajo)LayoutRoot_Fuente.DataContext).Cliente.Direccion));
                }
                else
                {
                    DirEnviar = (Direccion)JsonManager.ConvertJsonToObject(typeof(Direccion), JsonManager.ConvertObjectToJSON(((OrdenDeTrabajo)LayoutRoot_Fuente.DataContext).OtraDireccion));
                }

                string Rfc = ((OrdenDeTrabajo)LayoutRoot_Fuente.DataContext).Cliente.Rfc;
                PopupComprobanteDatosFacturacion popUpDirecciones = new PopupComprobanteDatosFacturacion(DirEnviar, "Datos Fiscales", null, false, Rfc);
                popUpDirecciones.TipoDireccion = TipoDireccion.Direccion;
                // On accept, the edited copy becomes the order's OtraDireccion, its name replaces
                // the label text, and the toolbar is marked as modified so the change can be
                // saved.
                popUpDirecciones.Closed += new EventHandler((s, a) =>
                {
                    if (((PopupComprobanteDatosFacturacion)s).EsAceptar)
                    {
                        ((OrdenDeTrabajo)LayoutRoot_Fuente.DataContext).OtraDireccion = DirEnviar;
                        lblNombreCliente.Text = DirEnviar.Nombre;
                        PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                    }
                });
                popUpDirecciones.Show();
            }
        }

        /// <summary>
        /// Runs before the toolbar deletes the order. PuedeEliminar is reset to true on every call
        /// and set to false for an unsaved order (Id 0), which stops the deletion. Saved orders are
        /// deleted through ctrlAP.Eliminar, whose ResultadoEliminar event starts a fresh order.
        /// </summary>
        private void OrdenesDeTrabajo_AntesEliminarEntidad(object sender, EventArgs e)
        {
            PaginaBase.ObtenerBarraBotones().PuedeEliminar = true;
            if (((OrdenDeTrabajo)LayoutRoot_Fuente.DataContext).Id == 0)
            {
                String mensaje = "Primero debe de grabar la orden de trabajo.";
                CajaAlerta.Mostrar(mensaje, enumTipoAlerta.INFORMACION);
                PaginaBase.ObtenerBarraBotones().PuedeEliminar = false;
            }
            else
                ctrlAP.Eliminar();
        }

        /// <summary>
        /// Runs before a grid row is deleted. Invoiced rows cannot be deleted. A row carrying
        /// IdRelacionadoDetalle, which CopiarOTPorFolio sets on copied rows, can be deleted, and
        /// the user is asked whether to reactivate the source row's reminder through
        /// ActivarDetalle. PuedeEliminarRenglon stays true in that branch, so the deletion does not
        /// wait for the answer.
        /// </summary>
        private void gridDetalle_AntesEliminarRegistro(object sender, EventArgs e)
        {
            gridDetalle.PuedeEliminarRenglon = true;
            if (((OrdenTrabajoDetalle)gridDetalle.ItemSeleccionado).Facturado)
            {
                gridDetalle.PuedeEliminarRenglon = false;
                String mensaje = "No puede eliminar el renglón ya que está relacionado a una factura.";
                CajaAlerta.Mostrar(mensaje, enumTipoAlerta.ERROR);
            }
            else
            {
                string idRel = ((OrdenTrabajoDetalle)gridDetalle.ItemSeleccionado).IdRelacionadoDetalle;
                if (!String.IsNullOrEmpty(idRel))
                {
                    String mensaje = "¿Desea activar el recordatorio de la orden anterior para este servicio en este momento?";
                    CajaAlerta.Mostrar(mensaje, enumTipoAlerta.PREGUNTAR, enumTipoSecuenciaBotones.SI_NO, new EventHandler((ss, aa) =>
                    {
                        if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.SI))
                        {
                            ActivarDetalle(idRel);
                        }
                    }));
                }
            }
        }

        /// <summary>
        /// The sender is an object array: [0] the 1-based row number, [1] the column and [3] the
        /// TextBlock being drawn. For example, sender[0] = 3 reads list index 2. Cells in invoiced
        /// rows are painted red and all others black.
        /// </summary>
        private void gridDetalle_AntesDibujarCelda(object sender, EventArgs e)
        {
            int fila = (int)((object[])sender)[0] - 1;//Como es la primera fila, al final la reducimos
            int columna = (int)((object[])sender)[1];
            TextBlock caja = (TextBlock)((object[])sender)[3];
            // With an empty list there is no row to read, so the cell keeps its current brush.
            if (gridDetalle.ObtenerListaDatos().Count > 0)
            {
                OrdenTrabajoDetalle detalle = gridDetalle.ObtenerListaDatos()[fila];
                if (detalle.Facturado)
                {
                    caja.Foreground = new SolidColorBrush(Colors.Red);
                }
                else
                {
                    caja.Foreground = new SolidColorBrush(Colors.Black);
                }
            }
        }

        /// <summary>
        /// Builds the order that is sent for invoicing. The order is deep-copied through a JSON
        /// round trip, and the copy's Detalle is then replaced with only the rows not yet invoiced.
        /// Those rows come from the original's list, not from the copy. Example: three rows with
        /// one invoiced yield a copy with two rows.
        /// </summary>
        private OrdenDeTrabajo FiltrarNoFacturado(OrdenDeTrabajo OT)
        {
            OrdenDeTrabajo OrdenFacturar = (OrdenDeTrabajo)JsonManager.ConvertJsonToObject(typeof(OrdenDeTrabajo), JsonManager.ConvertObjectToJSON(OT));

            ListaOrdenTrabajoDetalle listDetFacturar = new ListaOrdenTrabajoDetalle();

            foreach (OrdenTrabajoDetalle detalle in OT.Detalle)
            {
                if (!detalle.Facturado)
                    listDetFacturar.Add(detalle);
            }

            OrdenFacturar.Detalle = listDetFacturar;

            return OrdenFacturar;
        }

        /// <summary>
        /// Sends the order to the sales screen as a quotation. Only saved orders (Id &gt; 0)
        /// qualify. The order is first reloaded from the server by the folio in the box, and the
        /// callback runs only if an order is found. Unlike invoicing, no rows are filtered out, so
        /// invoiced rows are included too.
        /// </summary>
        private void lblCotizar_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (((OrdenDeTrabajo)LayoutRoot_Fuente.DataContext).Id > 0)
            {
                // long.Parse needs digits in the folio box; empty or non-numeric text throws here.
                long folio = long.Parse(txtFolio.Text);
                BuscarOTPorFolio(new EventHandler((ss, aa) =>
                {
                    ((OrdenDeTrabajo)LayoutRoot_Fuente.DataContext).Configuracion = _config;
                    ((OrdenDeTrabajo)LayoutRoot_Fuente.DataContext).EsFactura = false;
                    ((OrdenDeTrabajo)LayoutRoot_Fuente.DataContext).EsCotizacion = true;
                    _listaFacturar.Clear();
                    _listaFacturar.Add((OrdenDeTrabajo)LayoutRoot_Fuente.DataContext);
                    
                    // The final argument carries the one-order list; the remaining arguments are
                    // the same as on the invoicing paths.
                    PaginaPrincipal.AbrirPantalla("Emitir Comprobantes de VENTAS", null, null, "", false, true, null, 0, 1, false, 0, _listaFacturar);
                }), folio);
            }
            else
            {
                String mensaje = "Primero debe de grabar la orden de trabajo.";
                CajaAlerta.Mostrar(mensaje, enumTipoAlerta.INFORMACION);
            }
        }

        /// <summary>
        /// Starts invoicing for a saved order. The link is disabled once the loaded order is fully
        /// invoiced. After the question, NO invoices only this order, YES opens a popup to pick
        /// several orders of the same company, branch and client, and CANCELAR does nothing.
        /// </summary>
        private void lblFacturado_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (((OrdenDeTrabajo)LayoutRoot_Fuente.DataContext).Id > 0)
            {
                String mensaje = "¿Desea agregar mas Ordenes de Trabajo a la Factura?";
                CajaAlerta.Mostrar(mensaje, enumTipoAlerta.PREGUNTAR, enumTipoSecuenciaBotones.SI_NO_CANCELAR, new EventHandler((sss, aaa) =>
                {
                    if (((enumTipoBotonAlerta)sss).Equals(enumTipoBotonAlerta.NO))
                    {
                        // Reloads the order by folio so the invoiced flags are current before the
                        // rows are filtered.
                        long folio = long.Parse(txtFolio.Text);
                        BuscarOTPorFolio(new EventHandler((ss, aa) =>
                        {
                            // An order that is invoiced as a whole is refused. Otherwise only its
                            // rows not yet invoiced go to the sales screen, flagged as an invoice.
                            if (!((OrdenDeTrabajo)LayoutRoot_Fuente.DataContext).Facturado)
                            {

                                ((OrdenDeTrabajo)LayoutRoot_Fuente.DataContext).Configuracion = _config;

                                OrdenDeTrabajo OrdenFiltrada = FiltrarNoFacturado((OrdenDeTrabajo)LayoutRoot_Fuente.DataContext);
                                OrdenFiltrada.EsFactura = true;
                                OrdenFiltrada.EsCotizacion = false;

                                _listaFacturar.Clear();
                                _listaFacturar.Add(OrdenFiltrada);
                                
                                PaginaPrincipal.AbrirPantalla("Emitir Comprobantes de VENTAS", null, null, "", false, true, null, 0, 1, false, 0, _listaFacturar);
                            }
                            else
                            {
                                CajaAlerta.Mostrar("La orden de trabajo ya está facturada en su totalidad.", enumTipoAlerta.INFORMACION);
                            }
                        }), folio);
                    }
                    else if (((enumTipoBotonAlerta)sss).Equals(enumTipoBotonAlerta.SI))
                    {
                        // The popup gets the current folio and _config. Its CerroVentana sender is
                        // the chosen order list, or null when nothing should be invoiced.
                        PopupAgregarOrdenesTrabajo popAgregar = new PopupAgregarOrdenesTrabajo(cboEmpresas.SelectedId, cboSucursales.SelectedId, ((OrdenDeTrabajo)LayoutRoot_Fuente.DataContext).Cliente.Id, ((OrdenDeTrabajo)LayoutRoot_Fuente.DataContext).Folio, _config);
                        popAgregar.CerroVentana += new EventHandler((s, a) =>
                        {
                            if (s != null)
                            {
                                PaginaPrincipal.AbrirPantalla("Emitir Comprobantes de VENTAS", null, null, "", false, true, null, 0, 1, false, 0, (ListaOrdenDeTrabajo)s);
                            }
                        });
                        popAgregar.Show();
                    }
                }));
            }
            else
            {
                CajaAlerta.Mostrar("Primero debe de grabar la orden de trabajo.", enumTipoAlerta.INFORMACION);
            }
        }

        /// <summary>
        /// When editing of column 9 (start of validity) ends, and both dates are set on a row that
        /// has not been saved yet (Id 0), the end date in column 10 becomes start plus
        /// _config.Meses months. Example: start 15 Jan with Meses = 12 gives 15 Jan of the next
        /// year. AddMonths clamps to month end, so 31 Jan plus 1 month gives 28 or 29 Feb.
        /// </summary>
        private void gridDetalle_FinEdicionCelda(object sender, EventArgs e)
        {
            int Columna = int.Parse(((object[])sender)[1].ToString());
            if (Columna == 9)
            {
                ctrlFecha iniVigencia = (ctrlFecha)((object[])sender)[0];
                ctrlFecha finVigencia = (ctrlFecha)gridDetalle.ObtenerControlColumna(10);
                if (_config != null)
                    if (iniVigencia.Fecha != null && finVigencia.Fecha != null && ((OrdenTrabajoDetalle)gridDetalle.ItemSeleccionado).Id == 0)
                        finVigencia.Fecha = iniVigencia.Fecha.Value.AddMonths(_config.Meses);
            }
        }

        /// <summary>
        /// Copies rows from earlier orders of the current client into the grid, which needs a
        /// client first. The warning path releases _abriendo straight away, and the popup path
        /// releases it when the popup closes.
        /// </summary>
        private void lblCopiar_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (this._abriendo) return;
            this._abriendo = true;
            if (string.IsNullOrEmpty(txtCliente.Text))
            {
                String mensaje = "Primero debe de indicar un Cliente.";
                CajaAlerta.Mostrar(mensaje, enumTipoAlerta.ADVERTENCIA, enumTipoSecuenciaBotones.ACEPTAR,new EventHandler((ss, aa) =>
                {
                    txtCliente.Foco(50);
                }));
                this._abriendo = false;
            }
            else
            {
                PopupCopiarOrdenTrabajo popCopiar = new PopupCopiarOrdenTrabajo(cboEmpresas.SelectedId, cboSucursales.SelectedId, ((OrdenDeTrabajo)LayoutRoot_Fuente.DataContext).Cliente.Id);
                popCopiar.CerroVentana += new EventHandler((s, a) =>
                {
                    this._abriendo = false;

                    // The popup's sender is an object array: [0] true when the user accepted, [1]
                    // the chosen orders.
                    object[] obj = (object[])s;

                    if ((bool)obj[0])
                    {
                        ListaOrdenDeTrabajo listaOTsel = (ListaOrdenDeTrabajo)obj[1];

                        ListaOrdenTrabajoDetalle _listaModificar = new ListaOrdenTrabajoDetalle();

                        // Rows from all chosen orders are merged into one list. Each row is reset
                        // to unsaved (Id 0), not invoiced and not finished, and unlinked from its
                        // order. The merged list replaces the grid's data, and none of the chosen
                        // orders' header fields are applied.
                        foreach (OrdenDeTrabajo Orden in listaOTsel)
                        {
                            Orden.Facturado = false;
                            foreach (OrdenTrabajoDetalle _detalle in Orden.Detalle)
                            {

                                _detalle.Id = 0;
                                _detalle.Facturado = false;
                                _detalle.FacturadoEn = "";
                                _detalle.Terminado = false;
                                _detalle.TerminadoEnTablero = false;
                                _detalle.Orden = null;
                                _listaModificar.Add(_detalle);
                            }
                        }
                        gridDetalle.FuenteDatos = _listaModificar;
                    }
                });
                popCopiar.Show();
            }
        }

        /// <summary>
        /// Opens the work-order settings popup, guarded by the same _abriendo flag as the copy
        /// popup.
        /// </summary>
        private void OrdenesDeTrabajo_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            if (this._abriendo) return;
            this._abriendo = true;
            PopupConfiguracionOrdenTrabajo popConfig = new PopupConfiguracionOrdenTrabajo();
            popConfig.Closed += new EventHandler((s, a) =>
            {
                this._abriendo = false;
            });
            popConfig.Show();
        }

        private void OrdenesDeTrabajo_btnImprimir_onClick(object sender, EventArgs e)
        {
            this.ImprimirOrden();
        }

        private void gridDetalle_InicioEdicion(object sender, EventArgs e)//Asigna fechas actuales a vigencias en caso de que no se hayan modificado
        {
            ctrlFecha iniVigencia = (ctrlFecha)gridDetalle.ObtenerControlColumna(9);
            ctrlFecha finVigencia = (ctrlFecha)gridDetalle.ObtenerControlColumna(10);
            // Only that exact placeholder text is replaced, so dates the user already entered are
            // kept on later edits.
            if (iniVigencia.Text == "01/01/1")
                iniVigencia.Fecha = DateTime.Now;
            if (finVigencia.Text == "01/01/1")
                finVigencia.Fecha = DateTime.Now;
        }

        /// <summary>
        /// Searches by folio only when the text differs from the box's ValorAnterior, with a null
        /// ValorAnterior treated as empty. long.Parse throws if the box is empty or holds anything
        /// but digits.
        /// </summary>
        private void txtFolio_LostFocus(object sender, RoutedEventArgs e)
        {
            if (txtFolio.ValorAnterior == null)
                txtFolio.ValorAnterior = "";
            if (txtFolio.ValorAnterior.ToString() != txtFolio.Text)
            {
                long folio = long.Parse(txtFolio.Text);
                BuscarOTPorFolio(null, folio);
            }
        }

        #region Métodos
        /// <summary>
        /// Asks the server to reactivate the reminder for a detail row id taken from a copied row's
        /// IdRelacionadoDetalle. The response text is appended to the confirmation message as is.
        /// </summary>
        void ActivarDetalle(string id)
        {
            busy.IsBusy = true;
            AjaxRequest mRequest = new AjaxRequest
            {
                Uri = "Produccion/ActivarDetalleOrdenTrabajo",
                Params = new Dictionary<string, object> { { "id", id} },
                AjaxResponse = new System.Net.UploadStringCompletedEventHandler((s, a) =>
                {
                    busy.IsBusy = false;
		            String mensaje = "Se activó de nuevo la alerta para el servicio seleccionado en la Orden de trabajo: " + a.Result;
                    CajaAlerta.Mostrar(mensaje, enumTipoAlerta.INFORMACION);
                })
            };
            mRequest.Request();
        }

        /// <summary>
        /// Loads the order with the given folio into the form. The request is made only with a
        /// company, a branch and a positive number in the folio box. Empty response text means
        /// there is no such order: the form is reset to a new order that keeps the typed folio,
        /// without asking the server for the next folio. cb runs only when an order was found.
        /// </summary>
        void BuscarOTPorFolio(EventHandler cb = null, long folio = 0)
        {
            if (cboEmpresas.SelectedId > 0 && cboSucursales.SelectedId > 0 && !String.IsNullOrEmpty(txtFolio.Text) && long.Parse(txtFolio.Text) > 0)
            {
                busy.IsBusy = true;
                AjaxRequest mRequest = new AjaxRequest
                {
                    Uri = "Produccion/BuscarOTporFolio",
                    Params = new Dictionary<string, object> { { "idEmpresa", cboEmpresas.SelectedId }, { "idSucursal", cboSucursales.SelectedId }, { "folio", folio.ToString() } },
                    AjaxResponse = new System.Net.UploadStringCompletedEventHandler((s, a) =>
                    {
                        busy.IsBusy = false;

                        if (string.IsNullOrEmpty(a.Result))
                        {
                            lblNombreCliente.Text = "";

                            // Clears IdAnterior because no saved order is on screen any more.
                            ctrlAP.IdAnterior = null;
                            NuevaORden(false, long.Parse(txtFolio.Text));
                        }
                        else
                        {
                            // Hides the persistence control's new indicator, unlike the not-found
                            // and copy paths, which show it.
                            ctrlAP.OcultarNuevo();
                            ctrlAP.TotalRegistros();
						
                            var entidad = (OrdenDeTrabajo)JsonManager.ConvertJsonToObject(typeof(OrdenDeTrabajo), a.Result);
						
                            ctrlAP.IdAnterior = entidad.Id;
                            LayoutRoot_Fuente.DataContext = entidad;
                            txtFecha.Fecha = txtHora.Hora = entidad.Fecha;
                            gridDetalle.FuenteDatos = entidad.Detalle;
                            lblNombreCliente.Text = entidad.Cliente.Nombre;
                            // Once the loaded order is invoiced, the label stops being a link, so
                            // invoicing cannot start again from it.
                            lblFacturado.Text = "Facturado: " + (entidad.Facturado ? "Si" : "No");
                            lblFacturado.EsHipervinculo = !entidad.Facturado;
                            txtCliente.Foco(50);
                            // The client label becomes a link, opening the fiscal-data popup, only
                            // when the client's RFC equals this fixed value.
                            lblNombreCliente.EsHipervinculo = (entidad.Cliente.Rfc == "XAXX010101000") ? true : false;
                            if (entidad.OtraDireccion != null)
                            {
                                lblNombreCliente.Text = entidad.OtraDireccion.Nombre;
                            }

                            // Calls ModificarBarra with no argument, once, after a 1000 ms timer;
                            // the copy path and the address popup pass true instead.
                            Tools.TimerUnaSolaVez(1000, new EventHandler((ss, aa) => { PaginaBase.ObtenerBarraBotones().ModificarBarra(); }));
                            if (cb != null)
                                cb(null, new EventArgs());
                        }
                    })
                };
                mRequest.Request();
            }
        }

        /// <summary>
        /// Loads the order with folio folio and turns it into a new unsaved order shown under
        /// folioAnterior. The server lookup is the same as in BuscarOTPorFolio, but the folio is
        /// sent as a number rather than as text. If nothing is found, the page shows an alert and
        /// closes through Salir.
        /// </summary>
        void CopiarOTPorFolio(long folio, long folioAnterior, EventHandler cb = null)
        {
            if (cboEmpresas.SelectedId > 0 && cboSucursales.SelectedId > 0 && !String.IsNullOrEmpty(txtFolio.Text) && long.Parse(txtFolio.Text) > 0)
            {
                busy.IsBusy = true;
                AjaxRequest mRequest = new AjaxRequest
                {
                    Uri = "Produccion/BuscarOTporFolio",
                    Params = new Dictionary<string, object> { { "idEmpresa", cboEmpresas.SelectedId }, { "idSucursal", cboSucursales.SelectedId }, { "folio", folio } },
                    AjaxResponse = new System.Net.UploadStringCompletedEventHandler((s, a) =>
                    {
                        busy.IsBusy = false;
                        if (string.IsNullOrEmpty(a.Result))
                        {
                            CajaAlerta.Mostrar("No se encontró la orden de trabajo a copiar", enumTipoAlerta.INFORMACION);

                            this.Salir();
                        }
                        else
                        {
                            ctrlAP.MostrarNuevo();
                            ctrlAP.TotalRegistros();
						
                            OrdenDeTrabajo entidad = (OrdenDeTrabajo)JsonManager.ConvertJsonToObject(typeof(OrdenDeTrabajo), a.Result);
                            // Clearing the Id makes the next save create a new order instead of
                            // overwriting the source.
                            entidad.Id = 0;
                            entidad.IdRelacionadosDetalle = "";
                            entidad.Facturado = false;

                            // Each row keeps its old Id in IdDetalleTerminar before being reset.
                            // Because Terminado has just been set to false, the link condition
                            // depends only on _folioCopiar, which is positive on the startup path
                            // that reaches this method. Example: source rows 15 and 22 produce
                            // IdRelacionadosDetalle "15,22" once the trailing comma is removed
                            // below.
                            foreach (OrdenTrabajoDetalle d in entidad.Detalle)
                            {
                                // Converts the long Id to int through text; an Id above
                                // int.MaxValue would throw here.
                                d.IdDetalleTerminar = int.Parse(d.Id.ToString());
                                d.Id = 0;
                                d.Orden = null;
                                d.Facturado = false;
                                d.FacturadoEn = "";
                                d.Terminado = false;
                                d.TerminadoEnTablero = false;
                                if (!d.Terminado && _folioCopiar > 0)
                                {
                                    entidad.IdRelacionadosDetalle += d.IdDetalleTerminar + ",";
                                    d.IdRelacionadoDetalle = d.IdDetalleTerminar.ToString();
                                }
                            }
                            if (!String.IsNullOrEmpty(entidad.IdRelacionadosDetalle))
                                entidad.IdRelacionadosDetalle = entidad.IdRelacionadosDetalle.Substring(0, entidad.IdRelacionadosDetalle.Length - 1);

                            ctrlAP.IdAnterior = entidad.Id;
                            LayoutRoot_Fuente.DataContext = entidad;
                            // The copy takes the current date and time, not the source order's
                            // date.
                            txtFecha.Fecha = txtHora.Hora = DateTime.Now;
                            gridDetalle.FuenteDatos = entidad.Detalle;
                            lblNombreCliente.Text = entidad.Cliente.Nombre;
                            lblFacturado.Text = "Facturado: " + (entidad.Facturado ? "Si" : "No");
                            lblFacturado.EsHipervinculo = !entidad.Facturado;
                            txtCliente.Foco(50);
                            lblNombreCliente.EsHipervinculo = (entidad.Cliente.Rfc == "XAXX010101000") ? true : false;
                            if (entidad.OtraDireccion != null)
                            {
                                lblNombreCliente.Text = entidad.OtraDireccion.Nombre;
                            }
                            // Shows the new folio and syncs ValorAnterior to it, so leaving the
                            // folio box does not start a search that would replace the copied
                            // data.
                            txtFolio.Text = folioAnterior.ToString();
                            txtFolio.ValorAnterior = txtFolio.Text;
                            Tools.TimerUnaSolaVez(1000, new EventHandler((ss, aa) => { PaginaBase.ObtenerBarraBotones().ModificarBarra(true); }));
                            if (cb != null)
                                cb(null, new EventArgs());
                        }
                    })
                };
                mRequest.Request();
            }
        }

        /// <summary>
        /// When a row edit ends with a technician chosen in column 5, a Tecnico is built from the
        /// combo: Id from SelectedId, Clave parsed from the combo text (which must be numeric) and
        /// Nombre read dynamically from SelectedItem. ctrlAP_AntesGrabarEntidad drops any row still
        /// without a technician at save time.
        /// </summary>
        void gridDetalle_FinEdicionRenglon(object sender, EventArgs e)
        {
            ComboText cboTecnico = (ComboText)gridDetalle.ObtenerControlColumna(5);
            if (cboTecnico.SelectedId > 0)
            {
                OrdenTrabajoDetalle det = (OrdenTrabajoDetalle)gridDetalle.ItemSeleccionado;

                Tecnico tec = new Tecnico();
                tec.Id = cboTecnico.SelectedId;
                tec.Clave = int.Parse(cboTecnico.Text);
                tec.Nombre = ((dynamic)cboTecnico.SelectedItem).Nombre;

                det.Tecnico = tec;
            }
        }

        /// <summary>
        /// A click on a column hyperlink opens the technician catalog.
        /// </summary>
        private void gridDetalle_HipervinculoColumnaClic(object sender, EventArgs e)
        {
            ServiciosCatalogoGenerico.MostrarCatalogo(typeof(Tecnico));
        }
       
        /// <summary>
        /// F2 opens the generic client search. Escape sets _esEscape so that the following
        /// LostFocus skips the lookup by key.
        /// </summary>
        void txtCliente_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            _esEscape = false;
            if (e.Key.Equals(Key.F2))
            {
                ObtenerBusquedaCliente();
            }
            else if (e.Key.Equals(Key.Escape))
            {
                _esEscape = true;
            }
        }

        /// <summary>
        /// Looks up the client by the numeric key in the box. This happens only if the box is not
        /// empty, Escape was not the last key, and the text differs from ValorAnterior. int.Parse
        /// throws on text that is not numeric.
        /// </summary>
        void txtCliente_LostFocus(object sender, RoutedEventArgs e)
        {
            if (txtCliente.ValorAnterior == null)
                txtCliente.ValorAnterior = "";
            if (!string.IsNullOrEmpty(txtCliente.Text) && !_esEscape && txtCliente.ValorAnterior.ToString() != txtCliente.Text)
            {
                busy.IsBusy = true;
                int clave = int.Parse(txtCliente.Text);
                int Empresa = cboEmpresas.SelectedId;
                int Sucursal = cboSucursales.SelectedId;
                bool DatosCompletos = false;
                ServiciosCliente.BuscarClientePorClave(clave, Empresa, Sucursal, DatosCompletos, new EventHandler(delegate(object s, EventArgs a)
                {
                    busy.IsBusy = false;
				
                    Cliente cte = (Cliente)s;
				
                    // An Id above zero means the client was found. The order receives a DTO that
                    // includes the client's address, which the fiscal-data popup reads.
                    if (cte.Id > 0)
                    {
                        lblNombreCliente.EsHipervinculo = (cte.Rfc == "XAXX010101000") ? true : false;
                        lblNombreCliente.Text = cte.Nombre;
                        ((OrdenDeTrabajo)LayoutRoot_Fuente.DataContext).Cliente = new ClienteDTO() { Id = cte.Id, Clave = cte.Clave, Nombre = cte.Nombre, Direccion = cte.Direccion };
                        cboCalibracion.Foco(50);
                    }
                    else
                    {
                        lblNombreCliente.Text = string.Empty;
                        ((OrdenDeTrabajo)LayoutRoot_Fuente.DataContext).Cliente = null;
                        string mensaje = "No existe el Cliente indicado.";
                        CajaAlerta.Mostrar(mensaje, enumTipoAlerta.ERROR, enumTipoSecuenciaBotones.ACEPTAR, new EventHandler((ss, aa) =>
                        {
                            // Clearing ValorAnterior along with the text makes typing the same key
                            // again trigger a new lookup.
                            txtCliente.ValorAnterior = string.Empty;
                            txtCliente.Text = string.Empty;
                            txtCliente.Foco();
                        }));
                    }
                }));
            }
        }

        void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Reloads the branches through a filter expression on the company id, then moves focus
            // to the branch combo.
            cboSucursales.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId, new EventHandler(delegate(object ss, EventArgs aa)
            {
                cboSucursales.Foco();
            }));
        }

        void OrdenesDeTrabajo_btnNuevo_onClickNormal(object sender, EventArgs e)
        {
            NuevaORden(true);
        }
        private void PaginaBase_btnImprimir_onClick(object sender, System.EventArgs e)
        {
            ImprimirOrden();
        }

        /// <summary>
        /// Requests a printable document for a saved order; unsaved orders only get an alert. While
        /// a request is pending, further calls return at once.
        /// </summary>
        private void ImprimirOrden()
        {
            
            if (this._impimiendo) return;
            if (((OrdenDeTrabajo)LayoutRoot_Fuente.DataContext).Id > 0)
            {
                this._impimiendo = true;
                busy.IsBusy = true;
                AjaxRequest mRequest = new AjaxRequest
                {
                    Uri = "Produccion/ImprimirOrdenTrabajo",
                    Params = new Dictionary<string, dynamic> {{"idOrdenTrabajo", ((OrdenDeTrabajo)LayoutRoot_Fuente.DataContext).Id }},
                    AjaxResponse = new System.Net.UploadStringCompletedEventHandler((S, a) =>
                    {
                        this._impimiendo = false;
                        busy.IsBusy = false;
                        // The server replies with a ServerResult. On success, message is a path
                        // appended to the server URI. On failure, message is shown to the user.
                        ServerResult resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        if (resultado.success)
                        {
                            string url = Tools.ServerUri() + resultado.message;
                            // Reads the screen's available size through JavaScript and opens the
                            // document in a window of that size. Because the window always has the
                            // same name, repeated prints load into the same browser window.
                            decimal availWidth = decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                            decimal availHeight = decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());
                            HtmlPage.Window.Eval(@"window.open(""" + url + @""",""OrdenDeTrabajo"",""left=0,top=0,resizable=1,scrollbars=1,height=" + (availHeight) + ",width=" + (availWidth) + @",toolbar=0,status=no,fullscreen=0,location=0"")");
                        }
                        else
                        {
                            CajaAlerta.Mostrar(resultado.message, enumTipoAlerta.INFORMACION);
                        }
                    })
                };
                mRequest.Request();
            }
            else
            {
                CajaAlerta.Mostrar("Primero debe de grabar la orden de trabajo.", enumTipoAlerta.INFORMACION);
            }
            
        }

        #region Funciones
        /// <summary>
        /// Opens the generic client search with an empty SQL string; evento puts focus back in the
        /// client box. When a client is picked, its Id, Clave and Nombre go onto the order and
        /// focus moves to the instrument combo; a null result leaves the order unchanged.
        /// </summary>
        void ObtenerBusquedaCliente()
        {
            string cadenaSQL = "";
            EventHandler evento = new EventHandler((_dd, _LK) =>
            {
                txtCliente.Foco(10);
            });
            ServiciosCliente.BusquedaGenericaSQL(new EventHandler((s, a) =>
            {
                Cliente cte = (Cliente)s;
                if (cte != null)
                {
                    lblNombreCliente.Text = cte.Nombre;
                    ((OrdenDeTrabajo)LayoutRoot_Fuente.DataContext).Cliente = new ClienteDTO() { Id = cte.Id, Clave = cte.Clave, Nombre = cte.Nombre };
                    cboCalibracion.Foco(10);
                }
            }), cadenaSQL, evento);
        }
        #endregion

        #endregion

        #region RequestManager
        /// <summary>
        /// Startup chain. Settings load first, then the company is set from the connection data,
        /// branches are reloaded and the branch is set, and only then is a new order created with
        /// the next folio. The callback receives the new folio text as its sender. Example: opened
        /// with folio 120 to copy and next free folio 345, the page shows order 120's contents as a
        /// new order under folio 345.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            busy.IsBusy = true;
            ObtenerConfiguracion(new EventHandler((_ss, _aa) =>
            {
                cboEmpresas.SelectedId = PaginaPrincipal._datosConexion.idEmpresa;
                cboSucursales.Recargar("entidad.Empresa.Id = " + PaginaPrincipal._datosConexion.idEmpresa, new EventHandler(delegate(object s, EventArgs a)
                {
                    cboSucursales.SelectedId = PaginaPrincipal._datosConexion.idSucursal;
                    EventHandler cb = new EventHandler((ss, aa) =>
                    {
                        if (_folioCopiar > 0)
                        {
                            CopiarOTPorFolio(_folioCopiar, long.Parse(ss.ToString()));
                        }
                    });
                    NuevaORden(true, 0, cb);
                }));
            }));
        }
		#endregion

        #region AdministradorPersistencia
        /// <summary>
        /// Resets the form to a new, empty order. A missing company is filled from the connection
        /// data. The branch list is then reloaded, and the new order is built in the reload
        /// callback so that the branch selection is final. With buscarFolio, the server supplies
        /// the next folio and callback receives the folio box text. Otherwise busy is turned off
        /// and callback is never invoked.
        /// </summary>
        void NuevaORden(bool buscarFolio = false, long folio = 0, EventHandler callback = null)
        {
            lblFacturado.Text = "Facturado: No";
            lblFacturado.EsHipervinculo = true;
            ctrlAP.MostrarNuevo();
            ctrlAP.TotalRegistros();
            if (cboEmpresas.SelectedId == 0)
                cboEmpresas.SelectedId = PaginaPrincipal._datosConexion.idEmpresa;
            // The branch is read before the reload and reapplied in its callback; zero falls back
            // to the connection's branch.
            int idSucursal = cboSucursales.SelectedId;
            EventHandler evento = new EventHandler(delegate(object ss, EventArgs aa)
            {
                if (idSucursal == 0)
                    cboSucursales.SelectedId = PaginaPrincipal._datosConexion.idSucursal;
                else
                    cboSucursales.SelectedId = idSucursal;
		
                var nuevo = new OrdenDeTrabajo();
                nuevo.Fecha = DateTime.Now;
                ctrlAP.IdAnterior = 0;
                txtHora.Hora = nuevo.Fecha;
                lblNombreCliente.Text = "";
                nuevo.Empresa = new EmpresaDTO() { Id = cboEmpresas.SelectedId };
                nuevo.Sucursal = new SucursalDTO() { Id = cboSucursales.SelectedId };
                // A positive folio, passed when a typed folio was not found, is kept on the new
                // order.
                if (folio > 0)
                    nuevo.Folio = folio;
                txtCliente.Foco(50);
                gridDetalle.FuenteDatos = new ListaOrdenTrabajoDetalle();
                LayoutRoot_Fuente.DataContext = nuevo;
                ctrlAP.Entidad = nuevo;

                if (buscarFolio)
                {
                    busy.IsBusy = true;
                    BuscarFolioPorEmpresaSucursal(new EventHandler((s, a) =>
                    {
                        busy.IsBusy = false;
                        txtCliente.Foco(50);
                        if (callback != null)
                            callback(txtFolio.Text, new EventArgs());
                    }));
                }
                else
                    busy.IsBusy = false;
            });
            cboSucursales.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId, evento);
        }

        /// <summary>
        /// Sets up the persistence control. Folio is the key property, the company and branch
        /// combos are sub-keys, and focus goes to the folio box. Its search, delete and save events
        /// are routed to the handlers below.
        /// </summary>
        void InicializarAP()
        {
            ctrlAP.Busy = busy;
            ctrlAP.TipoEntidad = typeof(OrdenDeTrabajo);
            ctrlAP.TipoEntidadLista = typeof(ListaOrdenDeTrabajo);
            ctrlAP.ControlFoco = "txtFolio";
            ctrlAP.ControlClave = "";
            ctrlAP.SubClaves = "cboEmpresas,false|cboSucursales,true";
            ctrlAP.PropiedadClave = "Folio";
            ctrlAP.ResultadoObtenerBusquedaGenerica += new EventHandler((s, a) =>
            {
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Ordenes de Trabajo");
            });
            ctrlAP.ResultadoClaveSiguiente += new EventHandler((s, a) => { txtFolio.Foco(50); });
            ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);
            ctrlAP.ResultadoEliminar += new EventHandler(ctrlAP_ResultadoEliminar);
            ctrlAP.AntesGrabarEntidad += new EventHandler(ctrlAP_AntesGrabarEntidad);
            ctrlAP.DespuesGrabarEntidad += new EventHandler(ctrlAP_DespuesGrabarEntidad);
            ctrlAP.ControlValidarDuplicado = "";
        }

        /// <summary>
        /// After a save on a page opened for copying, _folioCopiar is cleared so later saves skip
        /// this step, and the main page's CargarOrdenesDeTrabajo is called.
        /// </summary>
        void ctrlAP_DespuesGrabarEntidad(object sender, EventArgs e)
        {
            if (_folioCopiar > 0)
            {
                _folioCopiar = 0;
                PaginaPrincipal.CargarOrdenesDeTrabajo();
            }
        }

        /// <summary>
        /// Validates the order before saving. Rows without a technician are dropped, for example
        /// three rows with one lacking a technician save as two. At least one row, an instrument, a
        /// service and a client are then required, in that order, along with the ownership rule.
        /// Only when every check passes is ctrlAP.EjecutarGrabar called.
        /// </summary>
        void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            var ListaValida = new ListaOrdenTrabajoDetalle();
            ListaOrdenTrabajoDetalle listaDetalle = gridDetalle.ObtenerListaDatos();
            foreach (OrdenTrabajoDetalle ll in listaDetalle)
            {
                if (ll.Tecnico != null)
                    ListaValida.Add(ll);
            }

            if (ListaValida.Count == 0)
            {
                string mensajeRenglon = "Debe de agregar un detalle.";
                CajaAlerta.Mostrar(mensajeRenglon, enumTipoAlerta.INFORMACION);

            }
            else if (cboCalibracion.SelectedId == 0)
            {
                String mensaje = "Debe de indicar un instrumento.";
                CajaAlerta.Mostrar(mensaje, enumTipoAlerta.ADVERTENCIA, enumTipoSecuenciaBotones.ACEPTAR, new EventHandler((S, a) => { cboCalibracion.Foco(50); }));
            }
            else if (cboServicio.SelectedId == 0)
            {
                String mensaje = "Debe de indicar un Servicio.";
                CajaAlerta.Mostrar(mensaje, enumTipoAlerta.ADVERTENCIA, enumTipoSecuenciaBotones.ACEPTAR, new EventHandler((S, a) => { cboServicio.Foco(50); }));
            }
            else
            {
                ((OrdenDeTrabajo)LayoutRoot_Fuente.DataContext).Detalle = ListaValida;
                if (string.IsNullOrEmpty(txtCliente.Text))
                {
                    String mensaje = "Debe de indicar un Cliente.";
                    CajaAlerta.Mostrar(mensaje, enumTipoAlerta.ADVERTENCIA, enumTipoSecuenciaBotones.ACEPTAR, new EventHandler((S, a) => { txtCliente.Foco(50); }));
                }
                else if (PaginaPrincipal.PermisosUsuario.NoTerminarOrdenesDeTrabajo && ((OrdenDeTrabajo)LayoutRoot_Fuente.DataContext).Id > 0 && ((OrdenDeTrabajo)LayoutRoot_Fuente.DataContext).ElaboradoPor != null && ((OrdenDeTrabajo)LayoutRoot_Fuente.DataContext).ElaboradoPor.Id != PaginaPrincipal._datosConexion.idUsuario)//El usuario solo puede guardar en ordenes nuevas o que pertenezcan al mismo
                {
                    String mensaje = "Acceso denegado, no puede modificar ordenes anteriores que no pertenecen al usuario actual.";
                    CajaAlerta.Mostrar(mensaje, enumTipoAlerta.ADVERTENCIA, enumTipoSecuenciaBotones.ACEPTAR, new EventHandler((S, a) => { txtCliente.Foco(50); }));
                }
                else
                    ctrlAP.EjecutarGrabar();
            }
        }

        /// <summary>
        /// Asks the server for the next folio of the selected company and branch and stores it on
        /// the current order. long.Parse throws if the response is not numeric. cb receives the raw
        /// response text as its sender.
        /// </summary>
        void BuscarFolioPorEmpresaSucursal(EventHandler cb = null)
        {
            AjaxRequest mRequest = new AjaxRequest
            {
                Uri = "Produccion/BuscarFolioOrdenTrabajo",
                Params = new Dictionary<string, object> { { "idEmpresa", cboEmpresas.SelectedId }, { "idSucursal", cboSucursales.SelectedId } },
                AjaxResponse = new System.Net.UploadStringCompletedEventHandler((s, a) =>
                {
                    ((OrdenDeTrabajo)LayoutRoot_Fuente.DataContext).Folio = long.Parse(a.Result);
                    if (cb != null)
                    {
                        cb(a.Result, new EventArgs());
                    }
                })
            };
            mRequest.Request();
        }

        /// <summary>
        /// Handles an entity returned by a persistence-control search. An entity with Id 0 is
        /// treated as not found and resets the form to a new order. Otherwise the form is filled
        /// the same way BuscarOTPorFolio fills it.
        /// </summary>
        void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            ctrlAP.TotalRegistros();
            LayoutRoot_Fuente.DataContext = (OrdenDeTrabajo)ctrlAP.Entidad;
            if (((OrdenDeTrabajo)ctrlAP.Entidad).Id == 0)
                NuevaORden(true);
            else
            {
                txtHora.Hora = ((OrdenDeTrabajo)ctrlAP.Entidad).Fecha;
                txtFecha.Fecha = ((OrdenDeTrabajo)ctrlAP.Entidad).Fecha;
                gridDetalle.FuenteDatos = ((OrdenDeTrabajo)ctrlAP.Entidad).Detalle;
                lblNombreCliente.Text = ((OrdenDeTrabajo)ctrlAP.Entidad).Cliente.Nombre;
                lblFacturado.Text = "Facturado: " + (((OrdenDeTrabajo)ctrlAP.Entidad).Facturado ? "Si" : "No");
                lblFacturado.EsHipervinculo = !((OrdenDeTrabajo)ctrlAP.Entidad).Facturado;
                lblNombreCliente.EsHipervinculo = (((OrdenDeTrabajo)ctrlAP.Entidad).Cliente.Rfc == "XAXX010101000") ? true : false;
                if (((OrdenDeTrabajo)ctrlAP.Entidad).OtraDireccion != null)
                {
                    lblNombreCliente.Text = ((OrdenDeTrabajo)ctrlAP.Entidad).OtraDireccion.Nombre;
                }
                Tools.TimerUnaSolaVez(1000, new EventHandler((ss, aa) => { PaginaBase.ObtenerBarraBotones().ModificarBarra(); }));
            }
        }

        /// <summary>
        /// After a delete, the grid is emptied and a new order with a fresh folio is started.
        /// </summary>
        void ctrlAP_ResultadoEliminar(object sender, EventArgs e)
        {
            gridDetalle.FuenteDatos = new ListaOrdenTrabajoDetalle();
            busy.IsBusy = true;
            NuevaORden(true);
        }
        #endregion

        #region Configuracion
        /// <summary>
        /// Loads the work-order settings; the request sends no parameters. Empty response text
        /// keeps the current _config. Busy is switched off and cb runs whether or not anything was
        /// loaded.
        /// </summary>
        void ObtenerConfiguracion(EventHandler cb = null)
        {
            AjaxRequest mRequest = new AjaxRequest
            {
                Uri = "Produccion/ObtenerConfiguracionOrdenTrabajo",
                AjaxResponse = new System.Net.UploadStringCompletedEventHandler((s, a) =>
                {
                    busy.IsBusy = false;
                    if (!string.IsNullOrEmpty(a.Result))
                        _config = (ConfiguracionOrdenTrabajo)JsonManager.ConvertJsonToObject(typeof(ConfiguracionOrdenTrabajo), a.Result);

                    if (cb != null)
                        cb(null, new EventArgs());


                })
            };
            mRequest.Request();
        }
        #endregion
    }
}
