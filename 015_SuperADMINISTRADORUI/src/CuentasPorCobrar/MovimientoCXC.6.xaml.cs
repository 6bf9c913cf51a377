/*
 * Handles the accounts-receivable movement page's detail grid and header selectors. When the
 * pending-invoice popup closes, the selected invoices become new detail rows inserted at the row
 * position held in posicionRenglon. Each new row takes payment data from the popup and, when
 * _capturaDeposito is set, from that deposit capture. The merged list is then sent through a
 * server request whose asynchronous answer refreshes account keys before the grid is reloaded,
 * totals are recalculated and a temporary movement is saved. Company and branch selectors reset
 * the policy type and number and point the grid's client column (2) and level column (16) at the
 * new company and branch. Before saving, PPD rows with no payment form trigger a confirmation
 * prompt.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Catalagos.ControlesTemp;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls.BusquedaMasterDetalle;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Controls.MonthPicker;

#endregion

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class MovimientoCXC : PaginaBase
    {
        #region PopUps Catalogos

        /// <summary>
        /// The popup passes its result as sender, an object array of six slots: selected invoices,
        /// payment method, checkbook, bank complement, payment date and payment hour. A null sender
        /// means nothing was chosen, and focus returns to the client column with no delay.
        /// </summary>
        private void factPendiente_CerrarPopUpFaturas(object sender, EventArgs e)
        {
            if (sender != null)
            {
                // Editing is ended first so that the row list read below includes the row being
                // edited.
                gridDetalle.TerminarEdicion(false);

                var listaNew = new List<AnalisisSaldoDTO>();

                var ListaDetallesADD = new ListaMovimientoCXCDetalle();
                var listaAUX2 = new ListaMovimientoCXCDetalle();
                DateTime? Fechapago = null;
                var HoraPago = "";
                // Slot 0 is required and must hold an IList of AnalisisSaldoDTO, or the cast
                // throws; it is copied to a new List.
                listaNew = ((IList<AnalisisSaldoDTO>)((object[])sender)[0]).ToList();

                ConsultaGenerica metodo = null;
                ConsultaGenerica chequera = null;
                ObjetoCuentasComplemento complemento = null;
                // Slots 1 to 5 are optional. When a slot is null its default stays: a null object,
                // a null payment date or an empty hour string.
                if(((object[])sender)[1] != null)
                    metodo = (ConsultaGenerica) ((object[])sender)[1];
                if (((object[])sender)[2] != null)
                    chequera = (ConsultaGenerica)((object[])sender)[2];
                if (((object[])sender)[3] != null)
                    complemento = (ObjetoCuentasComplemento)((object[])sender)[3];
                if(((object[])sender)[4] != null)
                    Fechapago = (DateTime)((object[])sender)[4];
                if(((object[])sender)[5] != null)
                    HoraPago = ((object[])sender)[5].ToString();
                // This replaces the empty list created above with the grid's current rows.
                ListaDetallesADD = gridDetalle.ObtenerListaDatos();
                // The list is rebuilt into listaAUX2, and posicionRenglon is read as 1-based. New
                // rows go just before existing row j when j equals posicionRenglon - 1. Example:
                // rows R0, R1, R2 with posicionRenglon 2 and invoices A, B give R0, A, B, R1, R2.
                for (var j = 0; j < ListaDetallesADD.Count; j++)
                {
                    if (this.posicionRenglon - 1 == j)
                    {
                        foreach (var NewDetalle in listaNew)
                        {
                            var detalleNew = new MovimientoCXCDetalle();
                            if (metodo != null)
                            {
                                // The popup's Clave is a string parsed with int.Parse, so a
                                // non-numeric key throws and stops the whole insertion.
                                detalleNew.Metodo = new MetodoPagoIngreso()
                                {
                                    Id = metodo.Id,
                                    Clave = int.Parse(metodo.Clave),
                                    Nombre = metodo.Nombre
                                };
                            }
                            if (chequera != null)
                                detalleNew.Chequera = new Chequera()
                                {
                                    Id = chequera.Id,
                                    Clave = int.Parse(chequera.Clave),
                                    Nombre = chequera.Nombre
                                };
                            // With no complement, all six bank and account fields are set to empty
                            // strings rather than left null.
                            detalleNew.BancoEmpresa = complemento == null ? "" : complemento.BancoEmpresa;
                            detalleNew.BancoEmpresaRfc = complemento == null ? "" : complemento.BancoEmpresaRfc;
                            detalleNew.CuentaBancariaEmpresa = complemento == null
                                                                   ? ""
                                                                   : complemento.CuentaBancariaEmpresa;
                            detalleNew.BancoCliente = complemento == null ? "" : complemento.BancoCliente;
                            detalleNew.BancoClienteRfc = complemento == null ? "" : complemento.BancoClienteRfc;
                            detalleNew.CuentaBancariaCliente = complemento == null
                                                                   ? ""
                                                                   : complemento.CuentaBancariaCliente;
                            detalleNew.FechaPago = Fechapago;
                            detalleNew.HoraPago = HoraPago;
                            // The account key set here is only provisional. The server callback
                            // below overwrites CXC.Clave for any row whose CXC.Id it finds.
                            detalleNew.CXC.Id = NewDetalle.CuentaId;
                            detalleNew.CXC.Clave = NewDetalle.CuentaClave;
                            detalleNew.Cliente.Id = NewDetalle.ClienteId;
                            // ClienteClave comes as a string and must parse as an integer.
                            detalleNew.Cliente.Clave = int.Parse(NewDetalle.ClienteClave);
                            detalleNew.FormaPago = NewDetalle.FormaPago;
                            detalleNew.EsPPD = NewDetalle.EsPPD;
                            // The concept comes from the combo in grid column 1. It is applied
                            // only when an item is selected (SelectedId > 0), and the combo's Text
                            // is then parsed as the integer key.
                            if (((ComboText) gridDetalle.ObtenerControlColumna(1)).SelectedId > 0)
                            {
                                detalleNew.ConceptoCargoAbonoCXC.Id = ((ComboText) gridDetalle.ObtenerControlColumna(1)).SelectedId;
                                detalleNew.ConceptoCargoAbonoCXC.Clave =
                                    int.Parse(((ComboText) gridDetalle.ObtenerControlColumna(1)).Text);
                            }

                            detalleNew.NumPagos = 1;

                            detalleNew.DocuNumero = NewDetalle.DocuNumero;
                            // The document number and series are copied both as the row's own
                            // document and as the document it affects.
                            detalleNew.DocuAfectaNumero = NewDetalle.DocuNumero;
                            detalleNew.DocuSerie = NewDetalle.DocuSerie;
                            detalleNew.DocuAfectaSerie = NewDetalle.DocuSerie;
                            // Amount rule. If the amount still to fall due exceeds the overdue
                            // amount, it is used. Otherwise the smaller of movement and overdue
                            // amounts is used. Examples: vencer 500 and vencido 200 give 500;
                            // vencer 0, vencido 300 and movimiento 1000 give 300; movimiento 250
                            // gives 250.
                            if (NewDetalle.ImporteVencer > NewDetalle.ImporteVencido)
                                detalleNew.Importe = NewDetalle.ImporteVencer;
                            else
                                detalleNew.Importe = NewDetalle.ImporteMovimiento > NewDetalle.ImporteVencido
                                                         ? NewDetalle.ImporteVencido
                                                         : NewDetalle.ImporteMovimiento;
                            // A non-zero ImporteAbono overrides the rule above, so abono 150 gives
                            // 150 whatever the other amounts are.
                            if (NewDetalle.ImporteAbono != 0)
                                detalleNew.Importe = NewDetalle.ImporteAbono;

                            // The due date is taken from the header date control for every
                            // inserted row, not from the invoice.
                            detalleNew.FechaVencimiento = dfFecha.Fecha;
                            // When a deposit capture exists, its values override the popup's.
                            // FormaPago is replaced only when non-empty, and checkbook, method,
                            // currency and treasury account only when their ids are above zero.
                            // The checkbook and method built from it carry no Clave. Exchange rate
                            // and application date are copied in every case.
                            if (_capturaDeposito != null)
                            {
                                if (!String.IsNullOrEmpty(_capturaDeposito.FormaPago))
                                    detalleNew.FormaPago = _capturaDeposito.FormaPago;
                                if (_capturaDeposito.Chequera > 0)
                                    detalleNew.Chequera = new Chequera()
                                    {
                                        Id=_capturaDeposito.Chequera,
                                        Nombre = _capturaDeposito.ChequeraNombre
                                    };
                                if (_capturaDeposito.Metodo > 0)
                                    detalleNew.Metodo = new MetodoPagoIngreso()
                                    {
                                        Id = _capturaDeposito.Metodo,
                                        Nombre = _capturaDeposito.MetodoNombre
                                    };
                                if (_capturaDeposito.Moneda > 0)
                                    detalleNew.Moneda = new Moneda()
                                    {
                                        Id = _capturaDeposito.Moneda,
                                        Clave = _capturaDeposito.MonedaClave,
                                        Nombre = _capturaDeposito.MonedaNombre
                                    };
                                detalleNew.ImpMonedaExtranjera = _capturaDeposito.TipoCambio;
                                if (_capturaDeposito.CuentaTesoreria > 0)
                                    detalleNew.CuentaTesoreria = new CuentaTesoreriaNivel()
                                    {
                                        Id = _capturaDeposito.CuentaTesoreria,
                                        LineaImpresion = _capturaDeposito.CuentaTesoreriaLineaImpresion,
                                        Nombre = _capturaDeposito.CuentaTesoreriaNombre
                                    };
                                detalleNew.FechaAplicacion = _capturaDeposito.FechaAplicacion;
                            }
                            listaAUX2.Add(detalleNew);
                        }


                    }
                    // Each original row is appended after any rows inserted before it, so all
                    // existing rows keep their relative order.
                    listaAUX2.Add(ListaDetallesADD[j]);

                }
                // The loop above never reaches index Count, so this case appends the invoices
                // after the last row. If posicionRenglon is below 1 or above Count + 1, no invoice
                // is inserted and the list is just a copy.
                if (posicionRenglon - 1 == ListaDetallesADD.Count)
                {
                    // This block builds rows exactly as the in-loop block does; any change to one
                    // must be mirrored in the other.
                    foreach (var NewDetalle in listaNew)
                    {
                        var detalleNew = new MovimientoCXCDetalle();
                        if (metodo != null)
                        {
                            detalleNew.Metodo = new MetodoPagoIngreso()
                                                    {
                                                        Id = metodo.Id,
                                                        Clave = int.Parse(metodo.Clave),
                                                        Nombre = metodo.Nombre
                                                    };
                        }
                        if (chequera != null)
                            detalleNew.Chequera = new Chequera()
                                                      {
                                                          Id = chequera.Id,
                                                          Clave = int.Parse(chequera.Clave),
                                                          Nombre = chequera.Nombre
                                                      };
                        detalleNew.BancoEmpresa = complemento == null ? "" : complemento.BancoEmpresa;
                        detalleNew.BancoEmpresaRfc = complemento == null ? "" : complemento.BancoEmpresaRfc;
                        detalleNew.CuentaBancariaEmpresa = complemento == null ? "" : complemento.CuentaBancariaEmpresa;
                        detalleNew.BancoCliente = complemento == null ? "" : complemento.BancoCliente;
                        detalleNew.BancoClienteRfc = complemento == null ? "" : complemento.BancoClienteRfc;
                        detalleNew.CuentaBancariaCliente = complemento == null
                                                               ? ""
                                                               : complemento.CuentaBancariaCliente;
                        detalleNew.FechaPago = Fechapago;
                        detalleNew.HoraPago = HoraPago;
                        detalleNew.CXC.Id = NewDetalle.CuentaId;
                        detalleNew.CXC.Clave = NewDetalle.CuentaClave;
                        detalleNew.Cliente.Id = NewDetalle.ClienteId;
                        detalleNew.Cliente.Clave = int.Parse(NewDetalle.ClienteClave);
                        detalleNew.FormaPago = NewDetalle.FormaPago;
                        detalleNew.EsPPD = NewDetalle.EsPPD;
                        if (((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedId > 0)
                        {
                            detalleNew.ConceptoCargoAbonoCXC.Id = ((ComboText) gridDetalle.ObtenerControlColumna(1)).SelectedId;
                            detalleNew.ConceptoCargoAbonoCXC.Clave =
                                int.Parse(((ComboText) gridDetalle.ObtenerControlColumna(1)).Text);
                        }

                        detalleNew.NumPagos = 1;

                        detalleNew.DocuNumero = NewDetalle.DocuNumero;
                        detalleNew.DocuAfectaNumero = NewDetalle.DocuNumero;
                        detalleNew.DocuSerie = NewDetalle.DocuSerie;
                        detalleNew.DocuAfectaSerie = NewDetalle.DocuSerie;
                        if (NewDetalle.ImporteVencer > NewDetalle.ImporteVencido)
                            detalleNew.Importe = NewDetalle.ImporteVencer;
                        else
                            detalleNew.Importe = NewDetalle.ImporteMovimiento > NewDetalle.ImporteVencido
                                                     ? NewDetalle.ImporteVencido
                                                     : NewDetalle.ImporteMovimiento;
                        if (NewDetalle.ImporteAbono != 0)
                            detalleNew.Importe = NewDetalle.ImporteAbono;

                        detalleNew.FechaVencimiento = dfFecha.Fecha;
                        if (_capturaDeposito != null)
                        {
                            if (!String.IsNullOrEmpty(_capturaDeposito.FormaPago))
                                detalleNew.FormaPago = _capturaDeposito.FormaPago;
                            if (_capturaDeposito.Chequera > 0)
                                detalleNew.Chequera = new Chequera()
                                                   {
                                                       Id = _capturaDeposito.Chequera,
                                                       Nombre = _capturaDeposito.ChequeraNombre
                                                   };
                            if (_capturaDeposito.Metodo > 0)
                                detalleNew.Metodo = new MetodoPagoIngreso()
                                                       {
                                                           Id = _capturaDeposito.Metodo,
                                                           Nombre = _capturaDeposito.MetodoNombre
                                                       };
                            if (_capturaDeposito.Moneda > 0)
                                detalleNew.Moneda = new Moneda()
                                                        {
                                                            Id = _capturaDeposito.Moneda,
                                                            Clave = _capturaDeposito.MonedaClave,
                                                            Nombre = _capturaDeposito.MonedaNombre
                                                        };
                            detalleNew.ImpMonedaExtranjera = _capturaDeposito.TipoCambio;
                            if (_capturaDeposito.CuentaTesoreria > 0)
                                detalleNew.CuentaTesoreria = new CuentaTesoreriaNivel()
                                                                 {
                                                                     Id = _capturaDeposito.CuentaTesoreria,
                                                                     LineaImpresion =_capturaDeposito.CuentaTesoreriaLineaImpresion,
                                                                     Nombre = _capturaDeposito.CuentaTesoreriaNombre
                                                                 };
                            detalleNew.FechaAplicacion = _capturaDeposito.FechaAplicacion;
                        }
                        listaAUX2.Add(detalleNew);
                    }

                }

                // The merged list replaces the local variable, and the response lambda below
                // captures it.
                ListaDetallesADD = listaAUX2;

                // This request's response supplies the account list used to refresh account keys.
                // Everything after it, including showing the merged rows, waits for that response.
                var proxyTemp1 = new AjaxRequest();
                proxyTemp1.Uri = "CuentasPorCobrar/ObtenerConceptosSL";
                proxyTemp1.AjaxResponse = (s, a) =>
                                              {
                                                  var result =
                                                      (ServerResult)
                                                      JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                                                  // These two message values are treated as "no data".
                                                  // In those cases nothing below runs, and the grid,
                                                  // totals and temporary record are left as they were.
                                                  if (result.message != "No Existe el Cliente." &&
                                                      result.message != "[]")
                                                  {
                                                      // Backslashes are doubled first, then "/Date" and
                                                      // ")/" are escaped to "\/Date" and ")\/", the JSON
                                                      // date form the deserializer reads. Doing it in the
                                                      // other order would double the escapes just added.
                                                      var LisData = (ListaCuentaDeCuentaPorCobrar)
                                                                    JsonManager.ConvertJsonToObject(
                                                                        typeof(ListaCuentaDeCuentaPorCobrar),
                                                                        result.message.Replace("\\", @"\\").Replace(
                                                                            "/Date", "\\/Date").Replace(")/", ")\\/"));
                                                      // Each row takes the key of the first account with
                                                      // the same Id. Rows with no match keep the key set
                                                      // from the popup.
                                                      for (var j = 0; j < ListaDetallesADD.Count; j++)
                                                      {
                                                          for (var i = 0; i < LisData.Count; i++)
                                                          {
                                                              if (ListaDetallesADD[j].CXC.Id == LisData[i].Id)
                                                              {
                                                                  ListaDetallesADD[j].CXC.Clave = LisData[i].Clave;
                                                                  break;
                                                              }
                                                          }
                                                      }

                                                      // A non-empty list becomes the grid source and
                                                      // editing restarts with the row count passed. An
                                                      // empty list only moves focus to the client column
                                                      // after 100 ms.
                                                      if (ListaDetallesADD.Count > 0)
                                                      {
                                                          gridDetalle.FuenteDatos = ListaDetallesADD;
                                                          gridDetalle.IniciarEdicion(ListaDetallesADD.Count);
                                                      }
                                                      else
                                                          ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Foco(100);
                                                      // Totals are recalculated and the temporary movement
                                                      // is saved in both branches, after the grid has its
                                                      // new source.
                                                      CalcularTotales();
                                                      GrabarMovimientoTemporal();
                                                  }
                                              };
                // The request is asynchronous, so the handler returns before the grid is updated.
                proxyTemp1.Request();
            }
            else
                ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Foco(0);
        }

        #endregion
        #region Fin PopUp Catalogos
        #region Shorcuts

        /// <summary>
        /// Here sender is a boxed int giving the grid column being edited, not a control. On column
        /// 2 every key goes to the generic Cliente search on that column's text box. On column 4
        /// only F2 opens the invoice lookup.
        /// </summary>
        private void gridDetalle_EditorKeyDown(object sender, KeyEventArgs e)
        {
            var control = (int)sender;
            if (control.Equals(2))
            {
                var busqueda = new ServiciosBusquedaGenerica();
                bool muestraTodos = false;
                busqueda.FiltrarBusqueda(e.Key, typeof (Cliente), (CajaTexto)gridDetalle.ObtenerControlColumna(2),
                                         muestraTodos, null, "Clave", 0, "", false, "", "", null, "");
            }
            if (((int)sender).Equals(4) && e.Key.Equals(Key.F2))
            {
                ObtenerFactura();
            }
        }


        #endregion
        #endregion



 

        /// <summary>
        /// Moving forward from the number field sets these flags before the search, so that it runs
        /// as a forward move keyed by number rather than as a lost-focus event.
        /// </summary>
        private void txtNumero_OnControlAdelante(object sender, EventArgs e)
        {
            _esLostFocus = false;
            _ctrlSigNumero = true;
            _clave = true;
            BuscarMovimientoPorNumero(false);
        }

        /// <summary>
        /// Picking a branch clears the policy type and number, since both depend on the branch. It
        /// then reconfigures the level column and reloads the client catalogue in column 2 for the
        /// current company and branch.
        /// </summary>
        private void cboSucursal_ElementoSeleccionado(object sender, EventArgs e)
        {
            cboTipoPoliza.SelectedId = 0;
            txtNumero.Text = "";
            ReiniciarNivel(cboEmpresa.SelectedId, cboSucursal.SelectedId);
            BuscarOpcionesEspeciales();
            gridDetalle.Columnas[2].IdEmpresa = cboEmpresa.SelectedId;
            gridDetalle.Columnas[2].IdSucursal = cboSucursal.SelectedId;
            gridDetalle.CargarCatalogoTextoLista(2);
        }

        /// <summary>
        /// This repeats the selection handler, but only when the text differs from the previous
        /// value, so leaving the combo unchanged causes no reload.
        /// </summary>
        private void cboSucursal_LostFocus(object sender, RoutedEventArgs e)
        {
            if (cboSucursal.Text != cboSucursal.ValorAnterior.ToString())
            {
                cboTipoPoliza.SelectedId = 0;
                txtNumero.Text = "";
                ReiniciarNivel(cboEmpresa.SelectedId, cboSucursal.SelectedId);
                BuscarOpcionesEspeciales();
                gridDetalle.Columnas[2].IdEmpresa = cboEmpresa.SelectedId;
                gridDetalle.Columnas[2].IdSucursal = cboSucursal.SelectedId;
                gridDetalle.CargarCatalogoTextoLista(2);
            }
        }

        /// <summary>
        /// The level control in column 16 is reset only when it exists and the movement affects
        /// treasury. The filter limits it to one company and branch; for example, ids 3 and 7 give
        /// "Empresa.Id=3 and Sucursal.Id=7". The completion callback does nothing.
        /// </summary>
        private void ReiniciarNivel(int idEmpresa, int idSucursal)
        {
            if (gridDetalle.ObtenerControlColumna(16) != null && _afectaTesoreria)
            {
                ((ctrlNivel)gridDetalle.ObtenerControlColumna(16)).DesplegarListasControl = true;
                ((ctrlNivel)gridDetalle.ObtenerControlColumna(16)).IdEmpresa = idEmpresa;
                ((ctrlNivel)gridDetalle.ObtenerControlColumna(16)).IdSucursal = idSucursal;
                ((ctrlNivel)gridDetalle.ObtenerControlColumna(16)).Filtro = string.Format("Empresa.Id={0} and Sucursal.Id={1}",
                                                                                      idEmpresa, idSucursal);
                ((ctrlNivel)gridDetalle.ObtenerControlColumna(16)).ReiniciarEstructura((ss, aa) => { });
            }
        }

        /// <summary>
        /// The busy indicator is raised before the number lookup, and focus moves to the number
        /// field only after it completes.
        /// </summary>
        private void cboTipoPoliza_ElementoSeleccionado(object sender, EventArgs e)
        {
            busy_movimientoCXC.IsBusy = true;
            BuscarNumero((s, a) =>
                             {
                                 txtNumero.Foco();
                             });
        }

        /// <summary>
        /// Changing company clears branch, policy type and number, then reloads branches filtered
        /// by the new company. If exactly one branch comes back it is selected automatically, and
        /// the client catalogue in column 2 is re-pointed and reloaded once, 1000 ms later.
        /// </summary>
        private void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
        {
            cboSucursal.SelectedId = 0;
            cboTipoPoliza.SelectedId = 0;
            txtNumero.Text = "";
            cboSucursal.Recargar("entidad.Empresa.Id=" + cboEmpresa.SelectedId.ToString(), (ss, aa) =>
            {
                if (cboSucursal.ListaItems.Count == 1)
                {
                    cboSucursal.SelectedId = cboSucursal.ListaItems[0].Id;
                    Tools.TimerUnaSolaVez(1000, (asa, sd) =>
                    {
                        gridDetalle.Columnas[2].IdEmpresa = cboEmpresa.SelectedId;
                        gridDetalle.Columnas[2].IdSucursal = cboSucursal.SelectedId;
                        gridDetalle.CargarCatalogoTextoLista(2);
                    });
                }
            });
        }

        /// <summary>
        /// This runs only when the text differs from the previous value. Unlike the selection
        /// handler, it auto-selects a single branch but does not reload the client catalogue.
        /// </summary>
        private void cboEmpresa_LostFocus(object sender, RoutedEventArgs e)
        {
            if (cboEmpresa.Text != cboEmpresa.ValorAnterior.ToString())
            {
                cboSucursal.SelectedId = 0;
                cboTipoPoliza.SelectedId = 0;
                txtNumero.Text = "";
                cboSucursal.Recargar("entidad.Empresa.Id=" + cboEmpresa.SelectedId.ToString(), (ss, aa) =>
                {
                    if (cboSucursal.ListaItems.Count == 1)
                    {
                        cboSucursal.SelectedId = cboSucursal.ListaItems[0].Id;
                    }
                });
            }
        }

        /// <summary>
        /// Rows are counted when they are PPD, have a concept key above 100 and have an empty
        /// payment form. Example: a PPD row with key 120 and no FormaPago counts, but one with key
        /// 50 does not. With no such rows the movement is saved at once. Otherwise the user is
        /// asked, and only the affirmative answer saves; any other answer just clears the busy
        /// indicator.
        /// </summary>
        private void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            ListaMovimientoCXCDetalle ListaDetalles = gridDetalle.ObtenerListaDatos();
            var NumPPDSINFormaPago = ListaDetalles.Where(
                P => P.EsPPD && P.ConceptoCargoAbonoCXC.Clave > 100 && String.IsNullOrEmpty(P.FormaPago)).Count();
            if (NumPPDSINFormaPago == 0)
            {
                GuardarMovimiento(null);
                return;
            }

            CajaAlerta.Mostrar("No capturó el Número de Operación en algunos registros de factuas PPD, ¿desea continuar?.",
                               enumTipoAlerta.Pregunta_Advertencia, enumTipoSecuenciaBotones.AfirmativoNegativo,
                               (a, s) =>
                               {
                                   if (((enumTipoBotonAlerta)a).Equals(enumTipoBotonAlerta.Afirmativo))
                                       GuardarMovimiento(null);
                                   else
                                       busy_movimientoCXC.IsBusy = false;
                               }, "", "_Aceptar", "_Si", "_No", "_Cancelar");
        }
    }
}
