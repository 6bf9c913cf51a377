/*
 * Decides what the user is asked next after an article is picked on a detail row of a purchase
 * voucher: a project budget detail panel, an inventory account (warehouse) picker, a per-row
 * supplier invoice panel, a per-row purchase account panel, unit conversions, measurements, or
 * plain focus on the quantity column 4. The two entry methods may query warehouse stock
 * asynchronously and hand the result to AbrirVentanaAlmacenes, whose picker callback carries on
 * with the same follow-up steps. Every path reads and writes the row returned by
 * ObtenerDetalleEdicion, and most branches depend on the voucher type code _tipodetipoComprobante
 * and on page-level option flags. It also fetches an article's base cost and taxes from a server
 * endpoint into the current row, and derives a per-row unit cost and a suggested sale price from
 * the grid's cell values.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Base.Busquedas;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.ServiceReferenceComprasAsync;
using SuperADMINISTRADOR.UI.ServiceReferenceSuperAdministrador;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Resources;
using SuperADMINISTRADOR.UI.Ventas;
using SuperADMINISTRADOR.UI.Catalagos;
using System.Net.NetworkInformation;
using SuperADMINISTRADOR.UI.Calculadora;
using SuperADMINISTRADOR.UI.Proyectos;
using VelleLio.Silverlight.Controls.Microsoft.Controls.Controls.Attach;
using SuperADMINISTRADOR.UI.Reportes;
using SuperADMINISTRADOR.UI.Scripts.Codigos;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class EmitirComprobantesCompras : PaginaBase
    {
        /// <summary>
        /// Asks for the budget detail options of the voucher's project phase and handles the reply
        /// in a callback, so this method returns before the panel changes. A non-empty list fills
        /// and shows the panel. An empty list shows a warning instead, and the panel is never
        /// shown.
        /// </summary>
        private void MostrarAsignacionPresupuestoProyectoDetalle()
        {
            ServiciosProyectos.ObtenerListaComboAsignacionPresupuestoProyectoDetalle(
                      ComprobanteActual.FaseProyecto.Id, false, delegate(object s, EventArgs a)
                      {
                          // The callback receives the result list as its sender argument.
                          ListaConsultaGenerica lista = (ListaConsultaGenerica)s;
                          if (lista.Count != 0)
                          {
                              panelAsignProyectDetalle.cboProyectoDetalle.ItemsSource = lista;
                              panelAsignProyectDetalle.Visibility = Visibility.Visible;
                              // The earlier choice is restored only when the row selected in the
                              // grid already carries a budget detail assignment.
                              if (((CompraDetalle)gridDetalle.ItemSeleccionado).AsigPresuProyectoDetalle != null)
                              {
                                  // SelectedId is set from a one-shot 100 ms timer rather than
                                  // directly, so the selection is applied after ItemsSource has
                                  // been replaced on the combo.
                                  Tools.TimerUnaSolaVez(100,
                                      new EventHandler(
                                           delegate(object sss, EventArgs aaa)
                                           {
                                               // The id goes through ToString and Convert.ToInt32,
                                               // so a value outside the int range throws
                                               // OverflowException inside the timer callback.
                                               panelAsignProyectDetalle.cboProyectoDetalle.SelectedId = Convert.ToInt32(((CompraDetalle)gridDetalle.ItemSeleccionado).AsigPresuProyectoDetalle.Id.ToString());
                                           }));
                              }
                          }
                          else
                          {
                              // The alert's callback puts focus back on the text box in grid
                              // column 1.
                              CajaAlerta.Mostrar("Debe de Asignar Presupuestos detalles antes de capturar los Artículos.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.NuloAceptarNo,
                                  new EventHandler(
                                  delegate(object ss, EventArgs aa)
                                  {
                                      ((CajaTexto)gridDetalle.ObtenerControlColumna(1)).Foco();
                                  }), "");

                          }

                      });

        }

        /// <summary>
        /// Picks the next step for an article on the row. There are three branches: an inventory
        /// account query, a per-row supplier invoice, and the default path. Most endings fall
        /// through the same cascade: conversions if the article enables them and the user is not
        /// special, otherwise the measurements panel if the article uses formulation, otherwise
        /// focus on quantity column 4.
        /// </summary>
        private void AbrirPopUpDespuesdeValidarAsignProy(ArticuloServicio art)
        {
            // The stock query runs only when the inventory window option is on, the article class
            // is not 2, the header inventory account combo is empty (SelectedId 0), and the
            // voucher type is none of 1, 10, 12, 13, 35, 36 or 95. For example, type 20 with class
            // 1 and no header account queries stock, while type 10 falls to the next condition.
            if (_usarVenatanaCuentasInventario && art.ClaseArticulo.Id != 2 && _tipodetipoComprobante != 10 && _tipodetipoComprobante != 13 && _tipodetipoComprobante != 36 && _tipodetipoComprobante != 12 && _tipodetipoComprobante != 35 && _tipodetipoComprobante != 95 && cboCuentaInventario.SelectedId == 0 && _tipodetipoComprobante != 1)
            {
                int costoMinimo = ObtenerDetalleEdicion().Articulo.SalidasSinExistencia;

                int empresaId = ComprobanteActual.Empresa.Id,
                    sucursalId = ComprobanteActual.Sucursal.Id;
                long articuloId = art.Id;
                // Both filters are on: only permitted warehouses, and only those of the logged-in
                // branch.
                Boolean mostrarSoloPermitidas = true,
                        soloSucursalLogueada = true;

                // The reply arrives asynchronously. In this branch nothing but the picker can
                // follow, so no conversion, measurement or focus step runs from here.
                ServiciosArticulo.ObtenerExistenciaAlmacen(empresaId, sucursalId, articuloId, mostrarSoloPermitidas,
                    soloSucursalLogueada, new EventHandler(
                          delegate(object ss, EventArgs aa)
                          {
                              SuperADMINISTRADOR.UI.Core.ListaAlmacenExistencia response = (SuperADMINISTRADOR.UI.Core.ListaAlmacenExistencia)ss;
                              // With more than one warehouse the picker always opens. With exactly
                              // one, it opens only when that warehouse differs from the article's
                              // default inventory account, which must then be non-null. With a
                              // matching single warehouse, or none, nothing opens.
                              if (response.Count > 1)
                              {
                                  AbrirVentanaAlmacenes(response, art, true);
                              }
                              else
                              {

                                  if (response.Count == 1 && response[0].Almacen.Id != ObtenerDetalleEdicion().Articulo.CuentaSAInventario.Id)
                                  {
                                      AbrirVentanaAlmacenes(response, art, true);
                                  }
                              }
                          }));


            }
            else if ((_capturarVariasFacturasPorCompra && _tipodetipoComprobante != 1 && _tipodetipoComprobante != 10 && _tipodetipoComprobante != 50) || (_tipodetipoComprobante == 10 && _habilitarFacturaProvEnOC))
            {
                // Reached when multiple invoices per purchase are enabled and the type is not 1,
                // 10 or 50, or when the type is 10 and supplier invoices are enabled on orders. An
                // empty header invoice box opens the per-row invoice panel in place of the
                // cascade.
                if (String.IsNullOrEmpty(txtFacturaProveedor.Text))
                {
                    panelFacturaProveedor.Visibility = Visibility.Visible;
                    // An empty supplier box gives key 0. Non-numeric text makes int.Parse throw.
                    panelFacturaProveedor.proveedorClave = (string.IsNullOrEmpty(txtProveedor.Text)) ? 0 : int.Parse(txtProveedor.Text);
                    panelFacturaProveedor.idCompra = ComprobanteActual.Id;
                    panelFacturaProveedor.idEmpresa = cboEmpresa.SelectedId;
                    panelFacturaProveedor.idSucursal = cboSucursal.SelectedId;
                    panelFacturaProveedor.txtNumeroFacturaProv.Foco(1);
                    // The panel is pre-filled with the invoice already stored on the row, if there
                    // is one.
                    if (!String.IsNullOrEmpty(ObtenerDetalleEdicion().FacturaProveedor))
                    {
                        panelFacturaProveedor.txtNumeroFacturaProv.Text = ObtenerDetalleEdicion().FacturaProveedor;
                    }
                }
                else if (art.ActivarConversionesCompras && !EsUsuarioEspecial())
                {
                    panelConversiones.ActivarConversiones(art);
                }
                else if (art.UsaFormulacion)
                {
                    panelMedidas.EsPieCubico = art.ManejaPieCubico;
                    // Medidas is stored as pipe-separated text and only the second segment is
                    // shown, e.g. "x|12" passes "12". An empty string shows a blank panel. A
                    // non-empty value without '|' throws IndexOutOfRangeException, and a null
                    // value throws because it is not equal to "".
                    panelMedidas.Mostrar(ObtenerDetalleEdicion().Medidas == "" ? "" : ObtenerDetalleEdicion().Medidas.Split('|')[1]);
                }
                else
                {
                    ((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Foco(10);
                }
            }
            else
            {

                // Default path. Only types 10 and 30 may ask for a purchase account on each row.
                if (_tipodetipoComprobante == 10 || _tipodetipoComprobante == 30)
                {
                    if (_solicitarCuentadeComprasPorRenglon)
                    {
                        // The per-row account panel opens only when the header purchase account
                        // combo is empty. Otherwise the usual cascade runs.
                        if (cboCuentaCompra.SelectedId == 0)
                        {
                            panelCuentadeComprasPorRenglon.Visibility = Visibility.Visible;
                            panelCuentadeComprasPorRenglon.cboCuentaCompraRenglon.Foco(10);
                            // The header combo's Text is parsed as an integer key. Empty text
                            // gives 0, and non-numeric text throws.
                            panelCuentadeComprasPorRenglon.cuentaComprasClave = (string.IsNullOrEmpty(cboCuentaCompra.Text)) ? 0 : int.Parse(cboCuentaCompra.Text);
                            panelCuentadeComprasPorRenglon.idCompra = ComprobanteActual.Id;
                            panelCuentadeComprasPorRenglon.idEmpresa = cboEmpresa.SelectedId;
                            panelCuentadeComprasPorRenglon.idSucursal = cboSucursal.SelectedId;
                            panelCuentadeComprasPorRenglon.cboCuentaCompraRenglon.Foco(1);
                            // A stored per-row account with a non-zero id is preselected. A null
                            // account resets the combo to 0. An account with id 0 leaves the
                            // combo's current selection as it was.
                            if (ObtenerDetalleEdicion().CuentadeCompraDetalle != null)
                            {
                                if (ObtenerDetalleEdicion().CuentadeCompraDetalle.Id != 0)
                                {
                                    panelCuentadeComprasPorRenglon.cboCuentaCompraRenglon.SelectedId = ObtenerDetalleEdicion().CuentadeCompraDetalle.Id;

                                }
                            }
                            else
                            {
                                panelCuentadeComprasPorRenglon.cboCuentaCompraRenglon.SelectedId = 0;
                            }
                            panelCuentadeComprasPorRenglon.cboCuentaCompraRenglon.Foco(1);
                        }
                        else if (art.ActivarConversionesCompras && !EsUsuarioEspecial())
                        {
                            panelConversiones.ActivarConversiones(art);
                        }
                        else if (art.UsaFormulacion)
                        {
                            panelMedidas.EsPieCubico = art.ManejaPieCubico;
                            panelMedidas.Mostrar(ObtenerDetalleEdicion().Medidas == "" ? "" : ObtenerDetalleEdicion().Medidas.Split('|')[1]);
                        }
                        else
                        {
                            ((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Foco(10);
                        }
                    }
                    else
                    {
                        if (art.ActivarConversionesCompras && !EsUsuarioEspecial())
                        {
                            panelConversiones.ActivarConversiones(art);
                        }
                        else if (art.UsaFormulacion)
                        {
                            panelMedidas.EsPieCubico = art.ManejaPieCubico;
                            panelMedidas.Mostrar(ObtenerDetalleEdicion().Medidas == "" ? "" : ObtenerDetalleEdicion().Medidas.Split('|')[1]);
                        }
                        else
                        {
                            ((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Foco(50);
                        }
                    }

                }
                else
                {
                    // Every other voucher type skips the per-row account question and goes
                    // straight to the cascade.
                    if (art.ActivarConversionesCompras && !EsUsuarioEspecial())
                    {
                        panelConversiones.ActivarConversiones(art);
                    }
                    else if (art.UsaFormulacion)
                    {
                        panelMedidas.EsPieCubico = art.ManejaPieCubico;
                        panelMedidas.Mostrar(ObtenerDetalleEdicion().Medidas == "" ? "" : ObtenerDetalleEdicion().Medidas.Split('|')[1]);
                    }
                    else
                    {
                        ((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Foco(50);
                    }
                }
            }

        }

        /// <summary>
        /// Another decision path for the same follow-up steps, gated first on article class and the
        /// inventory window option. Unlike the method above, its stock-query callback also
        /// continues to the invoice and cascade steps.
        /// </summary>
        private void OpcionesAbrirVentanaInventarioAdelante(ArticuloServicio art)
        {
            if (art.ClaseArticulo.Id != 2 && _usarVenatanaCuentasInventario)
            {

                // The voucher type is read here from the second space-separated token of the
                // selected voucher's Extra text, e.g. Extra "C 10" gives "10" and skips the query.
                // Extra needs at least two tokens, otherwise indexing throws.
                if (((ConsultaGenerica)cboComprobante.SelectedItem).Extra.Split(' ')[1] != "10" && cboCuentaInventario.SelectedId == 0 && _tipodetipoComprobante != 1 && _tipodetipoComprobante != 50)
                {
                    int costoMinimo = ObtenerDetalleEdicion().Articulo.SalidasSinExistencia;

                    int empresaId = ComprobanteActual.Empresa.Id,
                        sucursalId = ComprobanteActual.Sucursal.Id;
                    long articuloId = art.Id;
                    Boolean mostrarSoloPermitidas = true,
                            soloSucursalLogueada = true;

                    // The steps after the picker check run immediately in this callback, whether
                    // or not the picker was opened. When the picker opens, AbrirVentanaAlmacenes
                    // also runs its own follow-up when the user closes it.
                    ServiciosArticulo.ObtenerExistenciaAlmacen(empresaId, sucursalId, articuloId, mostrarSoloPermitidas,
                        soloSucursalLogueada, new EventHandler(
                              delegate(object ss, EventArgs aa)
                              {
                                  SuperADMINISTRADOR.UI.Core.ListaAlmacenExistencia response = (SuperADMINISTRADOR.UI.Core.ListaAlmacenExistencia)ss;
                                  if (response.Count > 1)
                                  {
                                      AbrirVentanaAlmacenes(response, art, true);
                                  }
                                  else
                                  {

                                      if (response.Count == 1 && response[0].Almacen.Id != ObtenerDetalleEdicion().Articulo.CuentaSAInventario.Id)
                                      {
                                          AbrirVentanaAlmacenes(response, art, true);
                                      }
                                  }


                                  // There are no type 1 or 50 exclusions here because the
                                  // enclosing condition already rules those types out.
                                  if (_capturarVariasFacturasPorCompra)
                                  {
                                      if (String.IsNullOrEmpty(txtFacturaProveedor.Text))
                                      {
                                          panelFacturaProveedor.Visibility = Visibility.Visible;
                                          panelFacturaProveedor.txtNumeroFacturaProv.Foco();
                                          // The row's stored invoice is copied in unconditionally,
                                          // including null or empty values.
                                          panelFacturaProveedor.txtNumeroFacturaProv.Text = ObtenerDetalleEdicion().FacturaProveedor;
                                      }
                                      else if (art.ActivarConversionesCompras && !EsUsuarioEspecial())
                                      {
                                          panelConversiones.ActivarConversiones(art);
                                      }
                                      else if (art.UsaFormulacion)
                                      {
                                          panelMedidas.EsPieCubico = art.ManejaPieCubico;
                                          panelMedidas.Mostrar(ObtenerDetalleEdicion().Medidas == "" ? "" : ObtenerDetalleEdicion().Medidas.Split('|')[1]);
                                      }
                                      else
                                      {
                                          ((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Foco(1);
                                      }
                                  }
                                  else
                                  {
                                      if (art.ActivarConversionesCompras && !EsUsuarioEspecial())
                                      {
                                          panelConversiones.ActivarConversiones(art);
                                      }
                                      else if (art.UsaFormulacion)
                                      {
                                          panelMedidas.EsPieCubico = art.ManejaPieCubico;
                                          panelMedidas.Mostrar(ObtenerDetalleEdicion().Medidas == "" ? "" : ObtenerDetalleEdicion().Medidas.Split('|')[1]);
                                      }
                                      else
                                      {
                                          ((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Foco(1);
                                      }
                                  }

                              }));

                }
                else
                {
                    // Reached when the stock query is skipped. The invoice panel is offered only
                    // outside types 50 and 1.
                    if (_capturarVariasFacturasPorCompra && _tipodetipoComprobante != 50 && _tipodetipoComprobante != 1)
                    {
                        if (String.IsNullOrEmpty(txtFacturaProveedor.Text))
                        {
                            panelFacturaProveedor.Visibility = Visibility.Visible;
                            panelFacturaProveedor.txtNumeroFacturaProv.Foco();
                            panelFacturaProveedor.txtNumeroFacturaProv.Text = ObtenerDetalleEdicion().FacturaProveedor;
                        }
                        else if (art.ActivarConversionesCompras && !EsUsuarioEspecial())
                        {
                            panelConversiones.ActivarConversiones(art);
                        }
                        else if (art.UsaFormulacion)
                        {
                            panelMedidas.EsPieCubico = art.ManejaPieCubico;
                            panelMedidas.Mostrar(ObtenerDetalleEdicion().Medidas == "" ? "" : ObtenerDetalleEdicion().Medidas.Split('|')[1]);
                        }
                        else
                        {
                            ((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Foco(1);
                        }

                    }
                    else
                    {
                        if (art.ActivarConversionesCompras && !EsUsuarioEspecial())
                        {
                            panelConversiones.ActivarConversiones(art);
                        }
                        else if (art.UsaFormulacion)
                        {
                            panelMedidas.EsPieCubico = art.ManejaPieCubico;
                            panelMedidas.Mostrar(ObtenerDetalleEdicion().Medidas == "" ? "" : ObtenerDetalleEdicion().Medidas.Split('|')[1]);
                        }
                        else
                        {
                            ((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Foco(1);
                        }
                    }
                }

            }
            else
            {
                // Article class 2, or the inventory window option is off. Invoice panel or
                // cascade, with the same type exclusions as above.
                if (_capturarVariasFacturasPorCompra && _tipodetipoComprobante != 50 && _tipodetipoComprobante != 1)
                {
                    if (String.IsNullOrEmpty(txtFacturaProveedor.Text))
                    {
                        panelFacturaProveedor.Visibility = Visibility.Visible;
                        panelFacturaProveedor.txtNumeroFacturaProv.Foco();
                        panelFacturaProveedor.txtNumeroFacturaProv.Text = ObtenerDetalleEdicion().FacturaProveedor;
                    }
                    else if (art.ActivarConversionesCompras && !EsUsuarioEspecial())
                    {
                        panelConversiones.ActivarConversiones(art);
                    }
                    else if (art.UsaFormulacion)
                    {
                        panelMedidas.EsPieCubico = art.ManejaPieCubico;
                        panelMedidas.Mostrar(ObtenerDetalleEdicion().Medidas == "" ? "" : ObtenerDetalleEdicion().Medidas.Split('|')[1]);
                    }
                    else
                    {
                        ((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Foco(1);
                    }

                }
                else
                {
                    if (art.ActivarConversionesCompras && !EsUsuarioEspecial())
                    {
                        panelConversiones.ActivarConversiones(art);
                    }
                    else if (art.UsaFormulacion)
                    {
                        panelMedidas.EsPieCubico = art.ManejaPieCubico;
                        panelMedidas.Mostrar(ObtenerDetalleEdicion().Medidas == "" ? "" : ObtenerDetalleEdicion().Medidas.Split('|')[1]);
                    }
                    else
                    {
                        ((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Foco(1);
                    }
                }

            }

        }

        /// <summary>
        /// Either shows the inventory account picker or assigns the article's default account to
        /// the row, then runs the follow-up steps. It does nothing when no row is being edited. The
        /// picker opens only when both the window option and abrirVentana are true.
        /// </summary>
        private void AbrirVentanaAlmacenes(ListaAlmacenExistencia almacenes, ArticuloServicio art, Boolean abrirVentana = false)
        {
            if (ObtenerDetalleEdicion() == null)
            {
                return;
            }
            if (_usarVenatanaCuentasInventario)
            {
                if (abrirVentana)
                {
                    // The article's default inventory account id, or 0 when it has none, is passed
                    // as the picker's preselection.
                    int cuentaInventario = 0;
                    if (ObtenerDetalleEdicion().Articulo.CuentaSAInventario != null)
                    {
                        cuentaInventario = ObtenerDetalleEdicion().Articulo.CuentaSAInventario.Id;
                    }
                    SuperADMINISTRADOR.UI.Catalagos.ctrlExistenciaCuentaInventario existenciaCuentaInventario =
                        SuperADMINISTRADOR.UI.Catalagos.ctrlExistenciaCuentaInventario.Mostrar(almacenes, cuentaInventario,
                                                                                                    new EventHandler(delegate(object s, EventArgs a)
                          {
                              // A null sender means the picker closed without a choice, and focus
                              // goes to quantity. Otherwise the row's CuentaInventario becomes the
                              // chosen warehouse's id. The follow-up below runs in both cases.
                              if (s == null)
                              {
                                  ((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Foco(0);
                              }
                              else
                              {
                                  ObtenerDetalleEdicion().CuentaInventario = new CuentaInventarioDTO() { Id = ((SuperADMINISTRADOR.UI.Core.AlmacenExistencia)s).Almacen.Id };
                              }

                              // With multiple invoices enabled, this callback offers only the
                              // invoice panel or quantity focus. Conversions and measurements are
                              // not reached on this path.
                              if (_capturarVariasFacturasPorCompra)
                              {
                                  if (String.IsNullOrEmpty(txtFacturaProveedor.Text))
                                  {
                                      panelFacturaProveedor.Visibility = Visibility.Visible;
                                      panelFacturaProveedor.txtNumeroFacturaProv.Foco();
                                      if (ObtenerDetalleEdicion() != null)
                                      {

                                          // A null invoice passes the != "" test and ends up as
                                          // "". An empty one leaves the panel text untouched.
                                          if (ObtenerDetalleEdicion().FacturaProveedor != "")
                                          {
                                              panelFacturaProveedor.txtNumeroFacturaProv.Text = (ObtenerDetalleEdicion().FacturaProveedor != null) ? ObtenerDetalleEdicion().FacturaProveedor.ToString() : "";
                                          }
                                      }
                                  }
                                  else
                                  {
                                      ((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Foco();
                                  }
                              }
                              else
                              {
                                  if (art.ActivarConversionesCompras && !EsUsuarioEspecial())
                                  {
                                      panelConversiones.ActivarConversiones(art);
                                  }
                                  else if (art.UsaFormulacion)
                                  {
                                      panelMedidas.EsPieCubico = art.ManejaPieCubico;
                                      panelMedidas.Mostrar(ObtenerDetalleEdicion().Medidas == "" ? "" : ObtenerDetalleEdicion().Medidas.Split('|')[1]);
                                  }
                                  else
                                  {
                                      ((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Foco();
                                  }
                              }
                          }),
                                                                                                   "Existencia por Cuenta Inventario", "Seleccione la Cuenta de Inventario de donde Entrará la mercancía.", true);
                    // Focus moves to the picker's grid from a one-shot 600 ms timer rather than
                    // immediately after Mostrar.
                    Tools.TimerUnaSolaVez(600,
                             new EventHandler(
                                  delegate(object aaf, EventArgs ffa)
                                  {
                                      existenciaCuentaInventario.gridAlmacenes.Focus();
                                  }));

                    // Returning here keeps the default-account assignment and the follow-up below
                    // from running while the picker is still open; the picker callback handles
                    // both instead.
                    return;
                }
            }

            // Without a picker, the row takes the article's default inventory account. If there is
            // none, CuentaInventario keeps its current value.
            if (ObtenerDetalleEdicion().Articulo.CuentaSAInventario != null)
            {
                ObtenerDetalleEdicion().CuentaInventario = new CuentaInventarioDTO() { Id = ObtenerDetalleEdicion().Articulo.CuentaSAInventario.Id };
            }

            // In this path the invoice panel is shown without being pre-filled from the row.
            if (_capturarVariasFacturasPorCompra && String.IsNullOrEmpty(txtFacturaProveedor.Text))
            {
                panelFacturaProveedor.Visibility = Visibility.Visible;
                panelFacturaProveedor.txtNumeroFacturaProv.Foco();
            }
            else if (art.ActivarConversionesCompras && !EsUsuarioEspecial())
            {
                panelConversiones.ActivarConversiones(art);
            }
            else if (art.UsaFormulacion)
            {
                panelMedidas.EsPieCubico = art.ManejaPieCubico;
                panelMedidas.Mostrar(ObtenerDetalleEdicion().Medidas == "" ? "" : ObtenerDetalleEdicion().Medidas.Split('|')[1]);
            }
            else
            {
                ((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Foco();
            }
        }


        /// <summary>
        /// Returns true only for one fixed user id combined with an exact match on the selected
        /// company's name. The callers use it to skip the conversions panel. A null SelectedItem
        /// makes the cast and Nombre access throw.
        /// </summary>
        private bool EsUsuarioEspecial()
        {
            if (Principal._datosConexion.idUsuario == 94 && ((ConsultaGenerica)cboEmpresa.SelectedItem).Nombre.Equals("FIERRO Y LAMINA DE LOS MOCHIS, S.A. DE C.V."))
                return true;
            return false;
        }



        /// <summary>
        /// Requests base cost data for one article, supplier and date, always with quantity 1, from
        /// the Compras/ObtenerCostoBaseSL endpoint. On success it optionally writes cost, sale
        /// price and taxes onto the current row, then passes the first returned article, or null,
        /// to callback.
        /// </summary>
        private void ObtenerImpuestosyPrecioBase(String art, int cliente, string fecha, string claveArticuloAnterior, bool asignar = true, EventHandler callback = null)
        {

            // An empty date sets the emission date box to today as a side effect, and that box's
            // text becomes the date sent.
            if (String.IsNullOrEmpty(fecha))
            {
                txtFechaEmision.Fecha = DateTime.Today.ToLocalTime();
                fecha = txtFechaEmision.Text;
            }

            new AjaxRequest
            {
                Uri = "Compras/ObtenerCostoBaseSL",
                Params = new Dictionary<string, object>
                    { {"empresa", cboEmpresa.SelectedId},
                      {"sucursal", cboSucursal.SelectedId},
                      {"claveArticulo", art.Replace("+", "_mas_").Replace("&", "_ampersam_")},
                      {"idProveedor", cliente},
                      {"fecha", fecha},
                      {"cantidad", 1},
                      {"costosEntreSucursales", _costosEntreSucursales},
                      {"tipodetipoComprobante",_tipodetipoComprobante}
                    },
          
                AjaxResponse =(sender, e) =>
                {
                    if (e.Error == null)
                    { 
                        // The JSON result is turned into a list of ArticuloServicio and checked
                        // for error content before use.
                        var response = e.Result.DeserializarListaDeseableJSON<ArticuloServicio>();
                        Tools.ControlarErrorContenidoJSON(response);

                        if (asignar)
                        {
                            // With asignar true, at least one result is required, because
                            // response[0] throws on an empty list. The callback step below handles
                            // an empty list by passing null.
                            var articulo = response[0];
                            var d = RenglonActual;
                            if (d != null)
                            {
                                // When the returned "Clave - Descripcion" differs from
                                // claveArticuloAnterior, four row fields are zeroed. The next two
                                // lines overwrite cost and sale price again, so only PorcGanancia
                                // and PorcPrecioVenta stay at 0. For example, "A1 - Tornillo"
                                // replaced by "B2 - Tuerca" clears both percentages.
                                if($"{articulo.Clave} - {articulo.Descripcion}" != claveArticuloAnterior)
                                {
                                    d.CostoUltimaCompra = 0;
                                    d.PrecioVentaActual = 0;
                                    d.PorcGanancia = 0;
                                    d.PorcPrecioVenta = 0;
                                }
                                d.CostoUltimaCompra = articulo.CostoUltimaCompra;
                                d.PrecioVentaActual = articulo.PrecioVentaActual;
                                d.Impuestos = articulo.Impuestos;
                            }
                        }

                        if (callback != null)
                        {
                            callback(response.Count > 0 ? response[0] : null, null);
                        }

                    
                    }
                    else
                    {
                        // On a request error the row is left untouched, and only a supplied
                        // callback hears about it, with a null sender.
                        if (callback != null)
                        {
                            callback(null, null);
                        }
                        
                    }                                   

                }
            }.Request();
        }

        /// <summary>
        /// Derives the unit cost of the row being edited from grid cells: quantity in column 4,
        /// unit amount in 6, maximum discount percent in 8, prorate amount in 10, and a
        /// comma-separated list of sale discounts in the column 9 label. Empty text counts as 0,
        /// and non-numeric text makes decimal.Parse throw.
        /// </summary>
        private decimal CalcularCostoPorRenglon()
        {
            CajaTexto txtInporte = (CajaTexto)gridDetalle.ObtenerControlColumna(6),
                      txtCantidad = (CajaTexto)gridDetalle.ObtenerControlColumna(4),
                      txtImporteProrrateo = (CajaTexto)gridDetalle.ObtenerControlColumna(10),
                      txtDescuentoMaximo = (CajaTexto)gridDetalle.ObtenerControlColumna(8);

            decimal cantidad = string.IsNullOrEmpty(txtCantidad.Text) ? 0 : decimal.Parse(txtCantidad.Text),
                    importe = string.IsNullOrEmpty(txtInporte.Text) ? 0 : decimal.Parse(txtInporte.Text),
                    importeProrrateo = string.IsNullOrEmpty(txtImporteProrrateo.Text) ? 0 : decimal.Parse(txtImporteProrrateo.Text),
                    porcDescuentoMaximo = string.IsNullOrEmpty(txtDescuentoMaximo.Text) ? 0 : decimal.Parse(txtDescuentoMaximo.Text);

            var desctoVenta = ((Etiqueta)gridDetalle.ObtenerControlColumna(9)).Text.Split(',');
            decimal costoPorRenglon = 0,
                   costoTotal = 0,
                   costoSinImpuestos = 0;

            costoTotal = (cantidad * importe) - (cantidad * importe * (porcDescuentoMaximo / 100));
            // Unit amount after the maximum discount, e.g. 100 with 10 % gives 90.
            costoSinImpuestos = importe - importe * (porcDescuentoMaximo / 100);

            // Splitting empty label text yields one empty element, which this test skips.
            // Otherwise the discounts compound in order, e.g. 90 with "5,2" gives 90 × 0.95 =
            // 85.5, then × 0.98 = 83.79.
            if (desctoVenta.Length != 0 && desctoVenta[0].ToString() != "")
            {
                for (int i = 0; i < desctoVenta.Length; i++)
                {
                    costoTotal *= 1 - (decimal.Parse(desctoVenta[i]) / 100);
                    costoSinImpuestos *= 1 - (decimal.Parse(desctoVenta[i]) / 100);
                }

            }

            // The result stays 0 unless both the unit amount and the quantity are positive, which
            // also keeps the division below from dividing by zero.
            if (importe > 0 && cantidad > 0)
            {
                // Only the prorated amount is divided by quantity, and the unit cost is added to
                // that share, e.g. 83.79 + 30 / 3 = 93.79. Formatting with "0.000000" and parsing
                // back rounds the result to six decimals.
                costoPorRenglon = decimal.Parse((costoSinImpuestos + ObtenerImporteProrratearPorPorcentaje(ObtenerPorcentajeProrratearCosto(importeProrrateo)) / cantidad).ToString("0.000000"));
            }

            return costoPorRenglon;
        }

        /// <summary>
        /// The suggested price is the row's unit cost divided by the sale price percentage, e.g.
        /// 93.79 with 80 gives 117.2375. When the percentage box is empty, "0" or "0.00", it falls
        /// back to the row's stored PrecioVentaSugerido.
        /// </summary>
        private decimal ObtenerPrecioSugerido()
        {
            decimal Precio = 0;
            // Only those three spellings of zero are excluded. Text such as "0.0" reaches the
            // division and throws DivideByZeroException.
            if (txtPorcPrecioVenta.Text != "" && txtPorcPrecioVenta.Text != "0.00" && txtPorcPrecioVenta.Text != "0")
            {
                Precio = CalcularCostoPorRenglon() / (decimal.Parse(txtPorcPrecioVenta.Text) / 100);
            }
            else
            {
                Precio = ObtenerDetalleEdicion().PrecioVentaSugerido;
            }
            return Precio;
        }
    }
}
