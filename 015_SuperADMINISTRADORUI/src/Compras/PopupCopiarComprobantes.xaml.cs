/*
 * Lets the user pick purchase vouchers to copy by company, branch, voucher type, series and folio,
 * and collects them in a grid with running subtotal, tax and total. The constructor stores the
 * caller's context and wires the handlers. When the form's requests complete, it selects the
 * company, optionally preloads already copied vouchers by id, and starts a chain: branches reload,
 * then allowed voucher types, then series. Searching validates the fields, rejects duplicates and
 * fetches the purchase, which is accepted only if it is not cancelled, still has pending quantity
 * and passes the supplier rules. Closing raises CerroVentana with whether Aceptar was used, the
 * grid list and the grouping check state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupCopiarComprobantes : VelleLio.Silverlight.Controls.Popup
    {
        #region Variables
        /// <summary>
        /// User id, sent with the request that loads the voucher types allowed for this user.
        /// </summary>
        private int _idUsuario;
        /// <summary>
        /// Branch that is reselected after every branch reload, and the branch compared against in
        /// the same-branch rule on voucher type selection.
        /// </summary>
        private int _idSucursal;
        /// <summary>
        /// Supplier that a found purchase must match unless _copiarCompVariosProv allows others; a
        /// purchase with no supplier counts as matching.
        /// </summary>
        private int _idProveedor;
        /// <summary>
        /// Company selected once the form's requests complete; everything else loads from that
        /// selection.
        /// </summary>
        private int _idEmpresa;
        /// <summary>
        /// Compared only against 30 in the voucher type handler, where it enables the same-branch
        /// check together with _mismaSucursalComprobanteCopiado.
        /// </summary>
        private int _tipodetipoComprobante;
        /// <summary>
        /// Set only by Aceptar when the grid has rows, so cancelling or closing the popup any other
        /// way reports false to CerroVentana listeners.
        /// </summary>
        private bool _esAceptar = false;
        /// <summary>
        /// When true, the search accepts purchases from any supplier, unless
        /// _noPermitirCapturaRegistros rejects them again.
        /// </summary>
        private bool _copiarCompVariosProv = false;
        /// <summary>
        /// Takes precedence over _copiarCompVariosProv: a purchase whose supplier differs from
        /// _idProveedor is rejected even when copying from several suppliers is allowed.
        /// </summary>
        private bool _noPermitirCapturaRegistros = false;
        /// <summary>
        /// Turns on the check that blocks voucher types listed in _tCcopiadosMismaSucursal when a
        /// branch other than _idSucursal is chosen.
        /// </summary>
        private bool _mismaSucursalComprobanteCopiado=false;

        /// <summary>
        /// Comma-separated purchase ids sent to the server when loading completes, so the grid
        /// starts with them; an empty string skips that request.
        /// </summary>
        private string _idsCompCopiados = "";
        /// <summary>
        /// Inserted verbatim into an "entidad.Clave in(...)" filter that replaces the voucher type
        /// list whenever the server returns zero or several types.
        /// </summary>
        private string _tiposComprobantesCopiar = "";
        /// <summary>
        /// Comma-separated voucher type texts that may only be copied from the popup's own branch.
        /// </summary>
        private string _tCcopiadosMismaSucursal = "";
        #endregion

        #region Eventos
        /// <summary>
        /// Raised from Closed with an object[] as sender holding the accept flag, the grid list and
        /// the grouping check state, in that order.
        /// </summary>
        public event EventHandler CerroVentana;
        #endregion

        #region Construtor
        /// <summary>
        /// The optional flags default to the least restrictive behavior; verCopiados turns the
        /// popup into a read-only view of the preloaded vouchers.
        /// </summary>
        public PopupCopiarComprobantes(string claveNombreCliente, int idUsuario, int idSucursal, int idProveedor, int idEmpresa, bool copiarCompVariosProv, bool verCopiados = false, string idsCompCopiados = "", string tiposComprobantesCopiar = "", bool noPermitirCapturaRegistros = false, bool mismaSucursalComprobanteCopiado = false, string tCcopiadosMismaSucursal = "", int tipodetipoComprobante=0)
        {
            InitializeComponent();

            lblDatosCliente.Text = claveNombreCliente;
            _idUsuario = idUsuario;
            _idSucursal = idSucursal;
            _idEmpresa = idEmpresa;
            _idProveedor = idProveedor;
            _idsCompCopiados = idsCompCopiados;
            _noPermitirCapturaRegistros = noPermitirCapturaRegistros;
            _tiposComprobantesCopiar = tiposComprobantesCopiar;
            _copiarCompVariosProv = copiarCompVariosProv;
            _mismaSucursalComprobanteCopiado= mismaSucursalComprobanteCopiado;
            _tCcopiadosMismaSucursal=tCcopiadosMismaSucursal;
            _tipodetipoComprobante = tipodetipoComprobante;
           
            // Loading starts from this event, not from the constructor, because the combos must be
            // populated before a company can be selected.
            PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

            // Changing company marks the popup busy and cascades through branches, voucher types
            // and series; the flag is cleared at the end of that chain.
            cboEmpresa.ElementoSeleccionado += (s, a) =>
            {
                busy_copiar_comprobantes.IsBusy = true;
                RecargarSucursales();
            };

            txtFolio.CajaTexto_KeyDown += new EventHandler<System.Windows.Input.KeyEventArgs>(txtFolio_CajaTexto_KeyDown);

            // A branch change reloads only the voucher types; series wait until a type is chosen.
            cboSucursal.ElementoSeleccionado += (s, a) =>
                {
                    CargarTiposComprobantes();
                };

            gridComprobantes.ImagenCeldaClic += new EventHandler(gridComprobantes_ImagenCeldaClic);
            this.Closed += new EventHandler(PopupCopiarComprobantes_Closed);

            cboComprobante.ElementoSeleccionado += (s, a) =>
            {
                String seriesErroneas = "";
                if (_mismaSucursalComprobanteCopiado)
                {
                    // The block applies only when the chosen branch differs from the popup's
                    // branch and the voucher kind is 30; otherwise series load as usual.
                    if (cboSucursal.SelectedId != _idSucursal && _tipodetipoComprobante == 30)
                    {
                        // Each entry is compared against the combo text; for example, with
                        // "FAC,REM" and "REM" selected, seriesErroneas becomes "REM," and the
                        // alert names REM.
                        string[] strTc = _tCcopiadosMismaSucursal.Split(new char[] { ',' });

                        for (int i=0; i < strTc.Length;i++)
                        {
                            if (cboComprobante.Text == strTc[i].ToString())
                            {
                                seriesErroneas += cboComprobante.Text + ",";
                            }
                            
                        }

                        if (!string.IsNullOrEmpty(seriesErroneas))
                        {
                            // Drops the trailing comma added after each match.
                            seriesErroneas = seriesErroneas.Substring(0, seriesErroneas.Length - 1);
                            CajaAlerta.Mostrar("No se puede copiar Comprobantes de los Tipos ("+seriesErroneas+
                                               "), por que no pertenece a la misma sucursal.", enumTipoAlerta.Mano, enumTipoSecuenciaBotones.Aceptar, (aa, ss) =>
                                                                                                                                   {
                                                                                                                                       // Clears the voucher type and series so no blocked
                                                                                                                                       // type can reach a search, then returns focus to the
                                                                                                                                       // voucher type combo.
                                                                                                                                       cboComprobante.SelectedId = 0;
                                                                                                                                       cboSerie.SelectedId = 0;
                                                                                                                                       cboSerie.Text = "";
                                                                                                                                       cboSerie.ItemsSource = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
                                                                                                                                       cboComprobante.Foco(1);
                                                                                                                                   });
                        }
                        else
                        {
                            RecargarSeries(); 
                        }
                    }
                    else
                    {
                        RecargarSeries(); 
                    }
                }
                else
                {
                    RecargarSeries(); 
                }

            };

            btnBuscar.Boton_Click += new EventHandler(btnBuscar_Boton_Click);
            // Tells the grid which entity and list types its rows use.
            gridComprobantes.TipoEntidadCaptura = typeof(Compra);
            gridComprobantes.TipoEntidadCapturaLista = typeof(ListaCompra);
            gridComprobantes.DespuesEliminarRegistro += new EventHandler(gridComprobantes_DespuesEliminarRegistro);
            btnCancelar.Boton_Click += (s, a) =>
                {
                    Close();
                };
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);

            chkRango.Click += new EventHandler(chkRango_Click);
            // In view-only mode the user can still remove rows and close, but can neither search
            // nor accept.
            if (verCopiados)
            {
                btnAceptar.Visibility = Visibility.Collapsed;
                btnBuscar.Visibility = Visibility.Collapsed;
            }
        }
        #endregion

        #region Metodos


        /// <summary>
        /// Switches the folio box to the IntRango data type.
        /// </summary>
        private void chkRango_Click(object sender, EventArgs e)
        {
                txtFolio.TipoDato = enumTipoDato.IntRango;
        }
        /// <summary>
        /// After the grid deletes a row itself, the totals are recomputed from what remains.
        /// </summary>
        private void gridComprobantes_DespuesEliminarRegistro(object sender, EventArgs e)
        {
            ListaCompra fia = gridComprobantes.ObtenerListaDatos();
            ColocarTotales(fia);
               
        }
        void txtFolio_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
        }
        void gridComprobantes_ImagenCeldaClic(object sender, EventArgs e)
        {
            // The sender carries a one-based row index as its first element; for example, "3"
            // removes the item at position 2.
            int indice = int.Parse(((object[])sender)[0].ToString());
            ListaCompra fia = gridComprobantes.ObtenerListaDatos();
            fia.RemoveAt(indice - 1);
            ColocarTotales(fia);
            // The list is assigned back to the grid so it redraws without the removed row.
            gridComprobantes.FuenteDatos = fia;
        }
        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // Accepting requires at least one voucher; otherwise the popup stays open and focus
            // returns to the folio.
            if (gridComprobantes.ObtenerListaDatos().Count > 0)
            {
                _esAceptar = true;
                Close();
            }
            else
            {
                CajaAlerta.Mostrar("No ha indicado algún Comprobante a copiar.", enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    txtFolio.Foco(0);
                });
            }
        }
        void PopupCopiarComprobantes_Closed(object sender, EventArgs e)
        {
            // Listeners must cast the sender to object[] to read the result: element 0 is
            // _esAceptar, 1 the ListaCompra, 2 the grouping check state.
            if (CerroVentana != null)
                CerroVentana(new Object[]{_esAceptar, gridComprobantes.ObtenerListaDatos(),chkAgruparArticulos.IsChecked}, new EventArgs());
        }
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            busy_copiar_comprobantes.IsBusy = false;
            // Selecting the company here feeds RecargarSucursales below, which reads
            // cboEmpresa.SelectedId for its filter.
            cboEmpresa.SelectedId = _idEmpresa;

            // The preload runs alongside the branch reload; when it answers, it replaces the grid
            // contents and totals.
            if (!string.IsNullOrEmpty(_idsCompCopiados))
            {
                AjaxRequest ar = new AjaxRequest()
                {
                    Uri = "Compras/BuscarComprasListaIdS",
                    Params = new Dictionary<string, object>()
                    {
                        { "idComprobante", _idsCompCopiados }
                    },
                    AjaxResponse = (s, a) =>
                        {
                            ListaCompra coms = (ListaCompra)JsonManager.ConvertJsonToObject(typeof(ListaCompra), a.Result);
                            gridComprobantes.FuenteDatos = coms;
                            ColocarTotales(coms);
                        }
                };
                ar.Request();
            }

            // Starts the branch → voucher type → series chain for the selected company.
            RecargarSucursales();
        }
        void btnBuscar_Boton_Click(object sender, EventArgs e)
        {
            BuscarComprobante();
        }
        /// <summary>
        /// Sets the busy flag first and clears it on every exit: validation failure, duplicate, or
        /// in the service callback.
        /// </summary>
        private void BuscarComprobante()
        {
            busy_copiar_comprobantes.IsBusy = true;
            if (ValidarCampos())
            {
                // A voucher already in the grid is not fetched again.
                if (!ExisteComprobanteCargado())
                {
                    int idEmpresaCompra = cboEmpresa.SelectedId;
                    int idSucursalCompra =cboSucursal.SelectedId;                            
                    int idTipoComprobante = cboComprobante.SelectedId;
                    string serie = cboSerie.Text;
                    // ValidarCampos only checks that the folio is not empty, so its numeric form
                    // depends on the text box's data type.
                    long folio = long.Parse(txtFolio.Text);
                    ServiciosCompra.BuscarCompra(idEmpresaCompra, idSucursalCompra, idTipoComprobante, serie, folio, (s, a) =>
                                                                                                                  {
                                                                                                                      busy_copiar_comprobantes.IsBusy = false;
                                                                                                                      // A null result means no purchase matched that
                                                                                                                      // company, branch, type, series and folio.
                                                                                                                      if (s == null)
                                                                                                                      {
                                                                                                                          CajaAlerta.Mostrar("No se encontró el Comprobante.",
                                                                                                                                             enumTipoAlerta.Exclamacion,
                                                                                                                                             enumTipoSecuenciaBotones.Aceptar, (aa, ss) =>{ txtFolio.Foco(1);});
                                                                                                                      }
                                                                                                                      else
                                                                                                                      {
                                                                                                                          Compra CC = (Compra) s; //RETORNO LA COMPRA
                                                                                                                          // A purchase with a cancellation date is rejected
                                                                                                                          // before any quantity or supplier check.
                                                                                                                          if (!CC.FechaCancelacion.HasValue)
                                                                                                                          {
                                                                                                                              // Sums pending quantity across all detail lines; for
                                                                                                                              // example, lines with 0 and 2 pending give 2, so the
                                                                                                                              // purchase is accepted, while all zeros mean it has
                                                                                                                              // been fully used.
                                                                                                                              decimal CcantidadPendiente = CC.Detalle.Sum(p => p.CantidadPendiente);

                                                                                                                              if (CcantidadPendiente > 0)
                                                                                                                              {
                                                                                                                                  // A purchase without a supplier compares
                                                                                                                                  // _idProveedor with itself and passes; one with a
                                                                                                                                  // different supplier passes only when copying from
                                                                                                                                  // several suppliers is allowed.
                                                                                                                                  if (_idProveedor == (CC.Proveedor == null ? _idProveedor : CC.Proveedor.Id) || _copiarCompVariosProv)
                                                                                                                                  {
                                                                                                                                      // Re-rejects the different-supplier case that
                                                                                                                                      // _copiarCompVariosProv let through, when capture of
                                                                                                                                      // such records is not allowed.
                                                                                                                                      if (_noPermitirCapturaRegistros && CC.Proveedor != null && _idProveedor != CC.Proveedor.Id)
                                                                                                                                      {
                                                                                                                                          CajaAlerta.Mostrar("El Proveedor no corresponde.",
                                                                                                                                                             enumTipoAlerta.Advertencia,
                                                                                                                                                             enumTipoSecuenciaBotones.Aceptar, (aa, ss) => { txtFolio.Foco(1);});
                                                                                                                                      }
                                                                                                                                      else
                                                                                                                                      {
                                                                                                                                          ListaCompra fia = gridComprobantes.ObtenerListaDatos();
                                                                                                                                          // The grid may have no list yet, so a new one is
                                                                                                                                          // created for the first voucher.
                                                                                                                                          if (fia == null)
                                                                                                                                          {
                                                                                                                                              fia = new ListaCompra();
                                                                                                                                          }
                                                                                                                                          fia.Add(CC);
                                                                                                                                          ColocarTotales(fia);
                                                                                                                                          gridComprobantes.FuenteDatos = fia;
                                                                                                                                          // Clears the folio and refocuses it so the next
                                                                                                                                          // folio of the same type and series can be typed
                                                                                                                                          // straight away.
                                                                                                                                          txtFolio.Text = "";
                                                                                                                                          txtFolio.Foco(1);
                                                                                                                                      }
                                                                                                                                  }
                                                                                                                                  else
                                                                                                                                  {
                                                                                                                                      CajaAlerta.Mostrar("El Proveedor no corresponde.",
                                                                                                                                                         enumTipoAlerta.Advertencia,
                                                                                                                                                         enumTipoSecuenciaBotones.Aceptar, (aa, ss) => { txtFolio.Foco(1);});
                                                                                                                                  }
                                                                                                                              }
                                                                                                                              else
                                                                                                                              {
                                                                                                                                  CajaAlerta.Mostrar("El Comprobante ya ha sido utilizado, verifique.",
                                                                                                                                                     enumTipoAlerta.Advertencia,
                                                                                                                                                     enumTipoSecuenciaBotones.Aceptar, (aa, ss) => { txtFolio.Foco(1);});
                                                                                                                              }
                                                                                                                          }
                                                                                                                          else
                                                                                                                          {
                                                                                                                              CajaAlerta.Mostrar("El Comprobante se encuentra cancelado.",
                                                                                                                                                 enumTipoAlerta.Advertencia,
                                                                                                                                                 enumTipoSecuenciaBotones.Aceptar, (aa, ss) => { txtFolio.Foco(1);});
                                                                                                                          }
                                                                                                                      }
                                                                                                                  });


                }
                else
                {
                    busy_copiar_comprobantes.IsBusy = false;
                    CajaAlerta.Mostrar("El Comprobante ya esta cargado.", enumTipoAlerta.Exclamacion, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                    {
                        txtFolio.Foco(0);
                    });
                }
            }
            else
            {
                busy_copiar_comprobantes.IsBusy = false;
            }
        }
        /// <summary>
        /// Checks run in screen order and stop at the first failure, which shows a message and
        /// focuses the offending control.
        /// </summary>
        public bool ValidarCampos()
        {
            if (cboEmpresa.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Empresa.", enumTipoAlerta.Mano, enumTipoSecuenciaBotones.Aceptar, (s, a) => cboEmpresa.Foco(1));
                return false;
            }

            if (cboSucursal.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Sucursal.", enumTipoAlerta.Mano, enumTipoSecuenciaBotones.Aceptar, (s, a) => cboSucursal.Foco(1));
                return false;
            }

            if (cboComprobante.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar el Tipo de Comprobante.", enumTipoAlerta.Mano, enumTipoSecuenciaBotones.Aceptar, (s, a) => cboComprobante.Foco(1));
                return false;
            }

            if (cboSerie.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Serie.", enumTipoAlerta.Mano, enumTipoSecuenciaBotones.Aceptar, (s, a) => cboSerie.Foco(1));
                return false;
            }

            if (string.IsNullOrEmpty(txtFolio.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar el Folio.", enumTipoAlerta.Mano, enumTipoSecuenciaBotones.Aceptar, (s, a) => txtFolio.Foco(1));
                return false;
            }

            ListaCompra fia = gridComprobantes.ObtenerListaDatos();
            // Every voucher in the grid must share the first row's voucher type, so a search for
            // another type is refused once a row exists.
            if (fia.Count > 0 && cboComprobante.SelectedId != fia[0].TipoComprobanteCompra.Id)
            {
                CajaAlerta.Mostrar("Todos los Comprobantes deben de ser del mismo Tipo.", enumTipoAlerta.Mano, enumTipoSecuenciaBotones.Aceptar, (s, a) => cboComprobante.Foco(1));
                return false;
            }
            return true; 
        }
        /// <summary>
        /// A voucher counts as loaded when company, branch, voucher type, series text and folio all
        /// match a grid row.
        /// </summary>
        public bool ExisteComprobanteCargado()
        {
            ListaCompra fia = gridComprobantes.ObtenerListaDatos();
            // The folio is parsed inside the predicate, so it is only parsed when the grid has
            // rows.
            int cuenta = fia.Where(P => P.Empresa.Id == cboEmpresa.SelectedId
                                                && P.Sucursal.Id == cboSucursal.SelectedId
                                                && P.TipoComprobanteCompra.Id == cboComprobante.SelectedId
                                                && P.Serie == cboSerie.Text
                                                && P.Folio == long.Parse(txtFolio.Text)).Count();

            if (cuenta > 0)
                return true;

            return false;
        }
        /// <summary>
        /// Totals are recomputed over the whole list each time rather than adjusted; with the
        /// "#,##0.00" format, 1234.5 shows as 1,234.50 using the current culture's separators.
        /// </summary>
        private void ColocarTotales(ListaCompra compras)
        {
            lblSubtotal.Text = compras.Sum(P => P.TotalSubtotal).ToString("#,##0.00");
            lblIva.Text = compras.Sum(P => P.TotalIvaTrasladado).ToString("#,##0.00");
            lblTotal.Text = compras.Sum(P => P.Total).ToString("#,##0.00");
        }
        private void RecargarSucursales()
        {
            // Branches are filtered by the selected company; after the reload the popup's own
            // branch is reselected and the voucher types are loaded for it.
            cboSucursal.Recargar(string.Format("entidad.Empresa.Id = {0}", cboEmpresa.SelectedId), (s, a) =>
            {
                cboSucursal.SelectedId = _idSucursal;
                CargarTiposComprobantes();
            });
        }

        private void RecargarSeries()
        {
            // Series are filtered by company, branch and voucher type, so all three combos must
            // already hold selections.
            cboSerie.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1} and entidad.TipoComprobante.Id={2}"
                              , cboEmpresa.SelectedId
                              , cboSucursal.SelectedId
                              , cboComprobante.SelectedId), (s, a) =>
                              {
                                  // This callback ends the busy state begun by a company change,
                                  // or by a single voucher type being auto-selected.
                                  busy_copiar_comprobantes.IsBusy = false;
                                  // A single series is selected automatically; otherwise focus
                                  // moves to the series combo so the user can choose.
                                  if (((VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica)cboSerie.ItemsSource).Count == 1)
                                  {
                                      cboSerie.SeleccionarPrimerItem();
                                  }
                                  else
                                  {
                                      cboSerie.Foco(700);
                                  }
                              });
        }
        /// <summary>
        /// Asks the server for the voucher types the user may use in the selected company and
        /// branch, then decides whether the user must choose or one can be chosen automatically.
        /// </summary>
        private void CargarTiposComprobantes()
        {
            AjaxRequest ar = new AjaxRequest()
            {
                Uri = "Compras/CargarTiposComprobantesPorPerfil",
                Params = new Dictionary<string, object>()
                    {
                        { "idUsuario", _idUsuario },
                        { "idEmpresa", cboEmpresa.SelectedId},
                        { "idSucursal", cboSucursal.SelectedId},
                    },
                AjaxResponse = (s, a) =>
                {
                    VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica tcs = (VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica), a.Result);
                    cboComprobante.ItemsSource = tcs;
                    // With no types or several, the user must choose, so busy ends here; when
                    // _tiposComprobantesCopiar is set, the combo is reloaded limited to those
                    // keys, replacing the server list.
                    if (tcs.Count == 0 || tcs.Count > 1)
                    {
                        busy_copiar_comprobantes.IsBusy = false;
                        if (!string.IsNullOrEmpty(_tiposComprobantesCopiar))
                        {
                            cboComprobante.Recargar("entidad.Clave in(" + _tiposComprobantesCopiar + ")", (ss, aa) => 
                            {   
                                cboComprobante.Foco(50); 
                            });    
                        }
                        else
                        {
                            cboComprobante.Foco(50);
                        }
                    }
                    else if (tcs.Count == 1)
                    {
                        cboComprobante.SeleccionarPrimerItem();
                        RecargarSeries();
                    }
                }
            };
            ar.Request();
        }
        #endregion
    }
}
