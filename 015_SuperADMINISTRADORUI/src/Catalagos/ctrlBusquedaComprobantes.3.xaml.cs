/*
 * Performs the comprobantes search control's one-time setup when it loads, and deletes payroll
 * CFDIs from the results grid. The Loaded handler returns early in design mode or once `_loaded`
 * is set. Otherwise it sizes the layout and wires hyperlinks, the payments grid, focus order and
 * the toolbar, and sets the date range to the current month. It then branches on the search type:
 * received comprobantes get supplier and reposition lookups plus extra grid columns, while the
 * other case gets a Facturas/Nóminas query combo. Deletion runs in two steps:
 * `gridComprobantes_AntesEliminarRegistro` checks that the selected XML holds a nómina element,
 * then `EliminarCfdi` asks the server and removes the row only on success.
 */
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Catalogo;
using SuperADMINISTRADOR.UI.Fiscal;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlBusquedaComprobantes
    {
        private void ctrlBusquedaComprobantes_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can be raised more than once for the same control, and every subscription
            // below uses +=. Without the `_loaded` guard, a second pass would attach each handler
            // again, so one click would run its action twice.
            if (DesignerProperties.GetIsInDesignMode(Application.Current.RootVisual) ||
                _loaded)
                return;
            //Altura de contenido
            if (PaginaBase.ActualHeight - 110 > LayoutRoot.ActualHeight + 131)
                LayoutRoot.Height = PaginaBase.ActualHeight - 110;

            // The height step above only grows the layout: with a page 800 high the target is 690,
            // applied only when 690 > LayoutRoot.ActualHeight + 131, that is when the current
            // height is under 559. UpdateLayout then forces a measure and arrange so the new
            // height is in effect before the rest of the setup.
            LayoutRoot.UpdateLayout();
            // Local flag captured by the concept, user and grid-column hyperlink lambdas. One
            // catalog can be open at a time, and each catalog's close callback clears the flag so
            // another can be opened.
            Boolean catAbierto = false;

            // The receptor clave label and box are only made visible here; otherwise they keep
            // whatever visibility the XAML gives them.
            if (MuestraReceptorClave)
            {
                lblReceptor.Visibility = txtClaveReceptor.Visibility = Visibility.Visible;
            }

            // `_validandoEstado` is shared with `btnAceptarCancelados`, so the audit popup cannot
            // open twice or while a validation is shown. The popup's Closed handler clears the
            // flag again.
            lblAuditoria.Hipervinculo_onClick += (s, a) =>
            {
                if (_validandoEstado) return;
                _validandoEstado = true;
                // The popup is built with the current session id from the shared connection data.
                PopupAuditoriaCfdisCancelados popup = new PopupAuditoriaCfdisCancelados(PaginaPrincipal._datosConexion.SessionId);
                popup.Closed += (ss, aa) =>
                {
                    _validandoEstado = false;
                };
                popup.Show();
            };
            // Leaving the cancelled-CFDI validation clears the flag, hides the `bdrValidando`
            // overlay, re-enables the grid and the search button, and then restarts the search.
            btnAceptarCancelados.Boton_Click += (s, a) =>
            {
                _validandoEstado = false;
                bdrValidando.Visibility = Visibility.Collapsed;
                gridComprobantes.Habilitar = true;
                btnBuscar.IsEnabled = true;
                IniciarBusqueda();
            };
            
            lblConcepto.Hipervinculo_onClick += (s, a) =>
            {
                if (catAbierto) return;
                catAbierto = true;
                string clavesAMantener = "Conserva orden mostrado para: Listado XML";

                // The close callback, not the call itself, resets `catAbierto`, so the link stays
                // inactive while the catalog is open.
                ServiciosCatalogoGenerico.MostrarCatalogo(typeof(ConceptoPagoXml), null, (ss, aa) =>
                {
                    catAbierto = false;
                }, "", clavesAMantener: clavesAMantener);
            };

            lblUsuario.Hipervinculo_onClick += (s, a) =>
            {
                if (catAbierto) return;
                catAbierto = true;
                ServiciosCatalogoGenerico.MostrarCatalogo(typeof(UsuarioCaja), null, (ss, aa) =>
                {
                    catAbierto = false;
                }, "");
            };



            // The payments grid captures rows as `ResumenPagosXML`, with `ListaResumenPagosXML` as
            // its list type.
            gridPagos.TipoEntidadCaptura = typeof(ResumenPagosXML);
            gridPagos.TipoEntidadCapturaLista = typeof(ListaResumenPagosXML);


            gridPagos.FinEdicionRenglon += gridPagos_FinEdicionRenglon;
            cboTipoPolizaPagar.ElementoSeleccionado += cboTipoPolizaPagar_ElementoSeleccionado;
            txtNumPolizaPagar.LostFocus += txtNumPolizaPagar_LostFocus;
            gridComprobantes.AntesEliminarRegistro += gridComprobantes_AntesEliminarRegistro;
            // Keyboard focus chain for the payment section: gridPagos → cboTipoPolizaPagar →
            // txtNumPolizaPagar → btnAceptar → btnCancelar, with each ControlAnterior pointing
            // back one step.
            gridPagos.ControlSiguiente = cboTipoPolizaPagar;
            cboTipoPolizaPagar.ControlAnterior = gridPagos;
            cboTipoPolizaPagar.ControlSiguiente = txtNumPolizaPagar;
            txtNumPolizaPagar.ControlAnterior = cboTipoPolizaPagar;
            txtNumPolizaPagar.ControlSiguiente = btnAceptar;
            btnAceptar.ControlAnterior = txtNumPolizaPagar;
            btnAceptar.ControlSiguiente = btnCancelar;
            btnCancelar.ControlAnterior = btnAceptar;
            btnCancelar.Boton_Click += btnCancelar_Boton_Click;
            btnAceptar.Boton_Click += btnAceptar_Boton_Click;

            // Moving back out of the payments grid leaves the payment section through SalirPagos.
            gridPagos.OnControlAtras += (s, a) => SalirPagos();

            // Tipo de póliza a pagar
            cboTipoPolizaPagar.Recargar();
            ObtenerPermisosXmlUsuario();

            chkSoloSeleccionados.Click += chkSoloSeleccionados_Click;
            chkAsignados.Click += chkAsignados_Click;
            chkNoAsignados.Click += chkNoAsignados_Click;
            // The user to assign defaults to the user of the current session.
            _idUsuarioAsignar = PaginaPrincipal._datosConexion.idUsuario;

            // Orden del foco
            cboTipoPoliza.ControlAnterior = chkSoloXml;
            // Focus chain for the policy and reposition filters: chkSoloXml → cboTipoPoliza →
            // txtNumeroPoliza → txtFechaPoliza → txtConcepto → txtUsuario → txtReposicion.
            chkSoloXml.ControlSiguiente = cboTipoPoliza;
            cboTipoPoliza.ControlSiguiente = txtNumeroPoliza;
            cboTipoPoliza.ControlAnterior = chkSoloXml;
            txtNumeroPoliza.ControlAnterior = cboTipoPoliza;
            txtNumeroPoliza.ControlSiguiente = txtFechaPoliza;
            txtFechaPoliza.ControlAnterior = txtNumeroPoliza;
            txtFechaPoliza.ControlSiguiente = txtConcepto;
            txtConcepto.ControlAnterior = txtFechaPoliza;
            txtConcepto.ControlSiguiente = txtUsuario;
            txtUsuario.ControlAnterior = txtConcepto;
            txtUsuario.ControlSiguiente = txtReposicion;
            txtReposicion.ControlAnterior = txtUsuario;

            // The press is marked handled so it does not bubble to parent elements; the clearing
            // itself runs on button up.
            imgLimpiar.MouseLeftButtonDown += (s, a) => a.Handled = true;
            imgLimpiar.MouseLeftButtonUp += imgLimpiar_MouseLeftButtonUp;

            btnValidarCancelado.Visibility = Visibility.Visible;
            if (PaginaBase != null)
            {
                PaginaBase.ObtenerBarraBotones().Visibility = Visibility.Visible;
                PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
                // Of the page's toolbar buttons, only Configuración is shown, and only if the user
                // has the VerConfiguracion permission.
                PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Configuracion, PaginaPrincipal.PermisosUsuario.VerConfiguracion);
                PaginaBase.ObtenerBarraBotones().btnConfiguracion_onClick += ctrlBusquedaComprobantes_btnConfiguracion_onClick;
            }
            var anioActual = DateTime.Now;
            // The default range is the whole current month: day 1 through the day count returned
            // by Tools.DiasXMes, for example day 30 in a 30-day month.
            DateTime fechaInicio = new DateTime(anioActual.Year, DateTime.Now.Month, 1);
            var anioActual2 = DateTime.Now;

            DateTime fechaFin = new DateTime(anioActual2.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
            this.fechaInicio.Fecha = fechaInicio;
            this.fechaFin.Fecha = fechaFin;

            // Received comprobantes do not show the regenerate panel.
            if (Tipo == enumTipoBusquedaComprobante.Recibido)
            {
                spRegenerar.Visibility = Visibility.Collapsed;
            }

            // This control's own button bar is hidden, while the host page's bar configured above
            // stays visible.
            base.ObtenerBarraBotones().Visibility = System.Windows.Visibility.Collapsed;

            gridComprobantes.AntesDibujarCelda += gridComprobantes_AntesDibujarCelda;
            CargarcboEfecto();
            CargarEstados();
            txtNombreEmisor.Foco(150);
            // Received comprobantes: the query-type combo and audit link are hidden, and the
            // reposition filters (user, concept, type) are shown with their lookups.
            if (_tipo == enumTipoBusquedaComprobante.Recibido)
            {
                cboTipoConsulta.Visibility = Visibility.Collapsed;
                lblAuditoria.Visibility = Visibility.Collapsed;
                ToolTipService.SetToolTip(btnOrdenOriginal, "Ordena por RFC Receptor, Fecha, Nombre Emisor, Serie, Folio, Fecha cancelación");
                lblUsuario.Visibility = lblConcepto.Visibility = lblTipoReposicion.Visibility = lblConcepto.Visibility = txtUsuario.Visibility = txtReposicion.Visibility = txtConcepto.Visibility = Visibility.Visible;
                ObtenerUsuarios();
                LlenarComboPagado();
                // One search-service instance is shared by every lookup key handler in this
                // branch. Each key goes to FiltrarBusqueda, and the help text tells the user that
                // F2 starts the search.
                ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

                // In this branch the emisor lookups search `ProveedorXmlRecibido` and the receptor
                // lookups search `Empresa`. The other branch reverses the roles, with `Empresa` as
                // emisor and `Cliente` as receptor.
                txtRFCEmisor.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(ProveedorXmlRecibido), txtRFCEmisor, clavesAMantener: "Rfc");
                };
                txtRFCEmisor.TextoAyuda += " Presione F2 para buscar.";
                txtNombreEmisor.TextoAyuda += " Presione F2 para buscar.";
                txtNombreEmisor.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(ProveedorXmlRecibido), txtNombreEmisor, clavesAMantener: "Nombre");
                };
                txtRFCReceptor.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtRFCReceptor, clavesAMantener: "Rfc");
                };
                txtRFCReceptor.TextoAyuda += " Presione F2 para buscar.";
                txtNombreReceptor.TextoAyuda += " Presione F2 para buscar.";
                txtNombreReceptor.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtNombreReceptor, clavesAMantener: "Nombre");
                };

                // The user, concept and reposition lookups pass true and keep "Clave"; the user
                // lookup also passes "Nombre" as `clavesOcultar`.
                txtUsuario.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(UsuarioCaja), txtUsuario, true, clavesAMantener: "Clave", clavesOcultar: "Nombre");
                };
                txtConcepto.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(ConceptoPagoXml), txtConcepto, true, clavesAMantener: "Clave");
                };
                txtReposicion.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(TipoReposicionXml), txtReposicion, true, clavesAMantener: "Clave");
                };
                // Column 6 of the grid defined in XAML is relabeled Proveedor and mapped to the
                // emisor name, so that column must exist at index 6.
                gridComprobantes.Columnas[6].Encabezado = "Proveedor";
                gridComprobantes.Columnas[6].PropiedadMapeo = "Emisor.Nombre";
                // Six columns are appended in this order: Póliza, Fecha Póliza, Concepto, Forma de
                // Pago, Persona/Caja, Tipo Reposición.
                gridComprobantes.Columnas.Add(new ColumnaGrid()
                {
                    PropiedadMapeo = "TipoNumeroPoliza",
                    Alineacion = TextAlignment.Center,
                    Width = 70,
                    ColocarToolTipAutomatico = true,
                    Encabezado = "Póliza"
                });
                gridComprobantes.Columnas.Add(new ColumnaGrid()
                {
                    PropiedadMapeo = "FechaPoliza",
                    Render = "FechaPolizaRender",
                    ColocarToolTipAutomatico = true,
                    Width = 70,
                    Encabezado = "Fecha Póliza"
                });
                gridComprobantes.Columnas.Add(new ColumnaGrid()
                {
                    PropiedadMapeo = "NombreConceptoGasto",
                    Width = 140,
                    TipoEncabezado = enumTipoHeader.Caja,
                    ColocarToolTipAutomatico = true,
                    AlineacionEncabezado = TextAlignment.Left,
                    Encabezado = "Concepto"
                });
                gridComprobantes.Columnas.Add(new ColumnaGrid()
                {
                    PropiedadMapeo = "FormaPagoReposicion",
                    AlineacionEncabezado = TextAlignment.Left,
                    ColocarToolTipAutomatico = true,
                    Width = 100,
                    Encabezado = "Forma de Pago"
                });
                gridComprobantes.Columnas.Add(new ColumnaGrid()
                {
                    PropiedadMapeo = "NombreUsuarioReposicion",
                    ColocarToolTipAutomatico = true,
                    Width = 85,
                    Encabezado = "Persona/Caja",
                    TipoEncabezado = enumTipoHeader.Caja
                });
                gridComprobantes.Columnas.Add(new ColumnaGrid()
                {
                    PropiedadMapeo = "RenderTipoReposicion",
                    ColocarToolTipAutomatico = true,
                    AlineacionEncabezado = TextAlignment.Left,
                    Width = 80,
                    Encabezado = "Tipo Reposición"
                });

                // The sender is the clicked column index as a boxed int. Index 14 opens the
                // payment concept catalog, index 16 the cash-user catalog, and any other index
                // does nothing. These numbers must stay in step with the grid's column layout,
                // including the columns appended above.
                gridComprobantes.HipervinculoColumnaClic += (s, a) =>
                  {
                      if (catAbierto) return;
                      // The cast fails if the grid ever passes something other than an int as
                      // sender.
                      Int32 columna = (int)s;
                      switch (columna)
                      {
                          case 14:
                              {

                                  catAbierto = true;
                                  string clavesAMantener = "Conserva orden mostrado";
                                  ServiciosCatalogoGenerico.MostrarCatalogo(typeof(ConceptoPagoXml), null, (ss, aa) =>
                                  {
                                      catAbierto = false;
                                  }, "", clavesAMantener: clavesAMantener);
                              }
                              break;
                          case 16:
                              {
                                  catAbierto = true;
                                  ServiciosCatalogoGenerico.MostrarCatalogo(typeof(UsuarioCaja), null, (ss, aa) =>
                                 {
                                     catAbierto = false;
                                 }, "");
                              }
                              break;
                      }
                  };
            }
            else
            {
                // Emitted comprobantes: the query-type combo gets two fixed entries, Facturas (Id
                // 1) and Nóminas (Id 2), with Facturas selected by default.
                ListaConsultaGenerica listaConsulta = new ListaConsultaGenerica();
                listaConsulta.Add(new ConsultaGenerica()
                {
                    Id = 1,
                    Clave = "1",
                    Nombre = "Facturas",
                    ClaveNombre = "Facturas"
                });
                listaConsulta.Add(new ConsultaGenerica()
                {
                    Id = 2,
                    Clave = "2",
                    Nombre = "Nóminas",
                    ClaveNombre = "Nóminas"
                });
                cboTipoConsulta.ItemsSource = listaConsulta;
                cboTipoConsulta.SelectedId = 1;
                // The combo is placed in the focus chain between cboEfecto and txtNombreReceptor.
                cboTipoConsulta.ControlSiguiente = txtNombreReceptor;
                txtNombreReceptor.ControlAnterior = cboTipoConsulta;
                cboTipoConsulta.ControlAnterior = cboEfecto;

                // Only the two policy columns are appended here; Fecha Póliza is 100 wide instead
                // of 70.
                gridComprobantes.Columnas.Add(new ColumnaGrid()
                {
                    PropiedadMapeo = "TipoNumeroPoliza",
                    Alineacion = TextAlignment.Center,
                    Width = 70,
                    ColocarToolTipAutomatico = true,
                    Encabezado = "Póliza"
                });
                gridComprobantes.Columnas.Add(new ColumnaGrid()
                {
                    PropiedadMapeo = "FechaPoliza",
                    Render = "FechaPolizaRender",
                    ColocarToolTipAutomatico = true,
                    Width = 100,
                    Encabezado = "Fecha Póliza"
                });

                ToolTipService.SetToolTip(btnOrdenOriginal, "Ordena por RFC Emisor, Serie, Folio, Fecha cancelación");
                // The reposition filters stay visible but are disabled in this branch.
                lblUsuario.IsEnabled = lblConcepto.IsEnabled = txtUsuario.IsEnabled = txtReposicion.IsEnabled = txtConcepto.IsEnabled = false;
                ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

                txtRFCEmisor.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtRFCEmisor, clavesAMantener: "Rfc");
                };
                txtRFCEmisor.TextoAyuda += " Presione F2 para buscar.";
                txtNombreEmisor.TextoAyuda += " Presione F2 para buscar.";
                txtClaveReceptor.TextoAyuda += " Presione F2 para buscar.";
                txtClaveReceptor.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtClaveReceptor, true, clavesAMantener: "Clave");
                };
                txtNombreEmisor.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtNombreEmisor, clavesAMantener: "Nombre");
                };
                txtRFCReceptor.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtRFCReceptor, clavesAMantener: "Rfc");
                };
                txtRFCReceptor.TextoAyuda += " Presione F2 para buscar.";
                txtNombreReceptor.TextoAyuda += " Presione F2 para buscar.";
                txtNombreReceptor.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtNombreReceptor, clavesAMantener: "Nombre");
                };
                // After the amount box, focus moves to chkSoloXml, the start of the policy filter
                // chain set earlier.
                txtImporte.ControlSiguiente = chkSoloXml;
            }

            // `_loaded` is set only after every subscription is in place, so the guard at the top
            // cannot skip a partial setup. The saved configuration is then loaded.
            _loaded = true;
            ObtenerConfiguracion();
        }

        /// <summary>
        /// Valida que el XML sea de nómina antes de eliminarlo (desde el botón de eliminar registro)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridComprobantes_AntesEliminarRegistro(object sender, EventArgs e)
        {
            // The cast assumes the selected item is a Comprobante; if nothing is selected, the
            // property access on the next line fails.
            Comprobante comp = (Comprobante)gridComprobantes.ItemSeleccionado;

            // Plain substring search on the raw XML: a document containing "<nomina12:Nomina" or
            // "<nomina:Nomina" counts as payroll. The same element written with any other prefix
            // is not recognized.
            bool esNomina = comp.ArchivoXML.IndexOf("<nomina12:Nomina") != -1 ||
                            comp.ArchivoXML.IndexOf("<nomina:Nomina") != -1;

            if (!esNomina)
            {
                CajaAlerta.Mostrar("Solo se pueden eliminar CFDI de Nómina", enumTipoAlerta.Error);
                return;
            }

            // The original sender is passed through so the row removal after the server response
            // can hand it back to the grid.
            EliminarCfdi(comp.Id, sender);
        }

        /// <summary>
        /// Elimina el XML de nómina
        /// </summary>
        /// <param name="id"></param>
        /// <param name="sender"></param>
        private void EliminarCfdi(Int64 id, object sender)
        {
            // The busy indicator stays on until the response callback turns it off.
            busyIndicator.IsBusy = true;
            AjaxRequest ajax = new AjaxRequest()
            {
                Uri = "Fiscal/EliminarCFDI",
                Params = new Dictionary<string, object>() { { "id", id } },
                AjaxResponse = (s, a) =>
                {
                    busyIndicator.IsBusy = false;
                    // The response body is parsed as a ServerResult. If `success` is false, an
                    // alert is shown and the row stays in the grid.
                    ServerResult r = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (!r.success)
                    {
                        CajaAlerta.Mostrar("No se pudo eliminar el CFDI", enumTipoAlerta.Error);
                        return;
                    }
                    // The row at the grid's selected index is removed only after the server
                    // reports success.
                    gridComprobantes.AccionEliminarRenglon(gridComprobantes.IndiceSeleccionado, true, sender);
                }
            };
            // Sends the request; everything after it happens in the AjaxResponse callback.
            ajax.Request();
        }
    }
}
