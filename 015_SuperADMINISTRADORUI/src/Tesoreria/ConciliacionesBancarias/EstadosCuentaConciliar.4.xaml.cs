/*
 * Handles the bank-reconciliation screen in a paginated grid. It splits a reconciliation list into
 * fixed-size pages and moves between them, writing the grid's rows back into the current page
 * first so edits are kept. It deletes or unreconciles movements through server requests, after
 * checking that a company, branch and treasury account are selected. It saves the previous balance
 * and copies it into both in-memory lists and their grids. It also opens import popups whose
 * result replaces _lEllos before saving. State shared across methods includes _totalPorPagina,
 * _lNosotros, _lEllos, the abrioAsci guard and the busy_estado_cuenta indicator.
 */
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
using VelleLio.ToolBar.Classes; 
using SuperADMINISTRADOR.UI.Catalagos; 
using SuperADMINISTRADOR.UI.Catalagos.BusquedaGenerica; 
using SuperADMINISTRADOR.UI.Catalagos.ControlesTemp; 
using SuperADMINISTRADOR.UI.Core; 
using System.Windows.Resources; 
using VelleLio.Base.Security; 

namespace SuperADMINISTRADOR.UI.Tesoreria.ConciliacionesBancarias 
{ 
    public partial class EstadosCuentaConciliar : PaginaBase 
    { 
        /// <summary>
        /// Builds the list of pages from lista and loads the first one into the paginator. The
        /// incoming listaListaAsignar is replaced rather than filled, so callers must keep the
        /// returned list. Example: 25 records with _totalPorPagina 10 give pages of 10, 10 and 5. A
        /// null lista gives no pages, but the paginator is still reset.
        /// </summary>
        List<ListaConciliacionBancaria> AsignarPaginadorGrid(List<ListaConciliacionBancaria> listaListaAsignar, ListaConciliacionBancaria lista, ctrlGrid grid, ctrlGridPaginador paginador) 
        { 
            ListaConciliacionBancaria listaAsignar = new ListaConciliacionBancaria(); 
            // A new outer list is created here, so the caller's list is never modified.
            listaListaAsignar = new List<ListaConciliacionBancaria>(); 
            if (lista == null) { 
                // A null list is replaced by an empty one so that lista.Count below is 0 instead
                // of throwing.
                lista = new ListaConciliacionBancaria(); 
            } else { 
                int contador = 0; 
                for (int i = 0; i < lista.Count; i++) { 
                    // A page is closed only when another record arrives. When the count is an
                    // exact multiple of the page size, this avoids leaving an empty page at the
                    // end.
                    if (contador == _totalPorPagina) { 
                        listaListaAsignar.Add(listaAsignar); 
                        listaAsignar = new ListaConciliacionBancaria(); 
                        contador = 0; 
                    } 
                    listaAsignar.Add(lista[i]); 
                    contador++; 
                } 
                // Adds the last page, whether partial or full, because the check above never
                // closes the final page.
                if (listaAsignar.Count > 0) 
                    listaListaAsignar.Add(listaAsignar); 
            } 
            // The paginator is tied to the grid and reset before any page is assigned, so it
            // starts counting from the first page.
            paginador.GridDatos = grid; 
            paginador.NumeroRegistrosPorPagina = _totalPorPagina; 
            paginador.Reiniciar(); 
            if (listaListaAsignar.Count > 0) { 
                // Passes the total record count, not the page size, so the paginator can work out
                // how many pages exist.
                paginador.AsignarRegistros(listaListaAsignar[0], lista.Count); 
            } 
            return listaListaAsignar; 
        } 
        /// <summary>
        /// Copies the grid's current rows back into the slot for the page being shown, so edits
        /// survive page changes. Every navigation method calls this before switching pages. A
        /// PaginaActual of 0 is treated as page 1.
        /// </summary>
        void GuardarCambiosListaRelacionar(List<ListaConciliacionBancaria> listaListaAsignar, ctrlGridPaginador paginador, ctrlGrid grid) { 
            int paginaActual = paginador.PaginaActual; 
            if (paginaActual == 0) { 
                paginaActual = 1; 
            } 
            listaListaAsignar[paginaActual - 1] = (ListaConciliacionBancaria)grid.ObtenerListaDatos(); 
        } 
        /// <summary>
        /// Moves to the page that holds a zero-based overall row index, then selects that row.
        /// Example: page size 10 and renglon 23 give nuevaPagina 3 and nRenglon 3, so Inicio is 20
        /// and Limite is 30, and grid row 4 (one-based) is selected.
        /// </summary>
        void SeleccionarRenglon(List<ListaConciliacionBancaria> listaListaAsignar, ListaConciliacionBancaria lista, ctrlGrid grid, ctrlGridPaginador paginador, int renglon) { 
            GuardarCambiosListaRelacionar(listaListaAsignar, paginador, grid); 
            int nuevaPagina = (int)(renglon / (double)_totalPorPagina) + 1; 
            int nRenglon = renglon - (_totalPorPagina * (nuevaPagina - 1)); 
            paginador.Inicio = _totalPorPagina * (nuevaPagina - 1); 
            paginador.Limite = _totalPorPagina * (nuevaPagina); 
            paginador.PaginaActual = nuevaPagina; 
            paginador.AsignarRegistros(listaListaAsignar[paginador.PaginaActual - 1], lista.Count); 
            // Selection is delayed 100 ms so it runs after the grid has received the new page's
            // records.
            Tools.TimerUnaSolaVez(100, (s, a) => { 
                grid.SeleccionarRenglon(nRenglon + 1, false, false, false, false, true, false); 
                 
            } 
            ); 
        } 
        /// <summary>
        /// Returns to page 1 and shows the first stored page. Nothing happens when there are no
        /// pages.
        /// </summary>
        void Paginador_btnPrimero_Click(List<ListaConciliacionBancaria> listaListaAsignar, ListaConciliacionBancaria lista, ctrlGrid grid, ctrlGridPaginador paginador) { 
            if (listaListaAsignar != null && listaListaAsignar.Count > 0) { 
                GuardarCambiosListaRelacionar(listaListaAsignar, paginador, grid); 
                paginador.Inicio = 0; 
                paginador.Limite = _totalPorPagina; 
                paginador.PaginaActual = 1; 
                paginador.AsignarRegistros(listaListaAsignar[0], lista.Count); 
            } 
        } 
        void Paginador_btnAnterior_Click(List<ListaConciliacionBancaria> listaListaAsignar, ListaConciliacionBancaria lista, ctrlGrid grid, ctrlGridPaginador paginador) { 
            if (listaListaAsignar != null && listaListaAsignar.Count > 0) { 
                // The current page is saved only when a move back is possible. Inicio and Limite
                // shift down by one page size.
                if (paginador.PaginaActual > 1) { 
                    GuardarCambiosListaRelacionar(listaListaAsignar, paginador, grid); 
                    paginador.Inicio -= paginador.NumeroRegistrosPorPagina; 
                    paginador.Limite -= paginador.NumeroRegistrosPorPagina; 
                    paginador.PaginaActual -= 1; 
                    paginador.AsignarRegistros(listaListaAsignar[paginador.PaginaActual - 1], lista.Count); 
                } 
            } 
        } 
        void Paginador_btnSiguiente_Click(List<ListaConciliacionBancaria> listaListaAsignar, ListaConciliacionBancaria lista, ctrlGrid grid, ctrlGridPaginador paginador) { 
            if (listaListaAsignar != null && listaListaAsignar.Count > 0) { 
                // Unlike the previous-page handler, edits are saved even when already on the last
                // page and no move happens.
                GuardarCambiosListaRelacionar(listaListaAsignar, paginador, grid); 
                if (paginador.PaginaActual < paginador.TotalPaginas) { 
                    paginador.Inicio += paginador.NumeroRegistrosPorPagina; 
                    paginador.Limite += paginador.NumeroRegistrosPorPagina; 
                    paginador.PaginaActual += 1; 
                    paginador.AsignarRegistros(listaListaAsignar[paginador.PaginaActual - 1], lista.Count); 
                } 
            } 
        } 

        void Paginador_btnUltimo_Click(List<ListaConciliacionBancaria> listaListaAsignar, ListaConciliacionBancaria lista, ctrlGrid grid, ctrlGridPaginador paginador) { 
            if (listaListaAsignar != null && listaListaAsignar.Count > 0) { 
                GuardarCambiosListaRelacionar(listaListaAsignar, paginador, grid); 
                // Example: page size 10 and TotalPaginas 3 give Inicio 20 and Limite 30.
                paginador.Inicio = (int)((paginador.NumeroRegistrosPorPagina * paginador.TotalPaginas) - paginador.NumeroRegistrosPorPagina); 
                paginador.Limite = (int)((paginador.NumeroRegistrosPorPagina * paginador.TotalPaginas)); 
                // The page number comes from the number of stored pages rather than from
                // TotalPaginas, and the last stored page is shown.
                paginador.PaginaActual = listaListaAsignar.Count; 
                paginador.AsignarRegistros(listaListaAsignar[listaListaAsignar.Count - 1], lista.Count); 
            } 
        } 

        /// <summary>
        /// Deletes the selected reconciliation on the server. When the response arrives, callback
        /// is invoked with the deleted ConciliacionBancaria as sender. The response body is not
        /// inspected. Nothing is done when no row is selected.
        /// </summary>
        private void EliminarConciliacion(ctrlGrid grid, EventHandler callback) { 
            if (grid.ItemSeleccionado != null) { 
                var _con = (ConciliacionBancaria)grid.ItemSeleccionado; 
                // Si esta conciliado, solo se puede desconciliar desde el combo de Conciliación 
                if (_con.Conciliado) { 
                    // Row deletion is turned off while the alert is shown and turned back on 500
                    // ms after the user closes it.
                    grid.PuedeEliminarRenglon = false; 
                    CajaAlerta.Mostrar("No se puede eliminar el registro, se encuentra conciliado, desconciliar en conciliacion manual", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (sss, aaa) => { 
                        Tools.TimerUnaSolaVez(500, (ssss, aaaa) => { 
                            grid.PuedeEliminarRenglon = true; 
                        } 
                        ); 
                    } 
                    ); 
                    return; 
                } 
                var request = new AjaxRequest { 
                    Uri = "Tesoreria/EliminarConciliacionBancaria", 
                    Params = new Dictionary<string, object> { { "idConciliacion", _con.Id } } ,
                    AjaxResponse = (s, a) => { 
                        callback(_con, EventArgs.Empty); 
                    }
                }; 
                request.Request(); 
            } 
        } 

        /// <summary>
        /// Checks the company, branch and treasury account in that order, and focuses the first one
        /// that is missing. It then asks for confirmation. Only a Si answer sends the request.
        /// </summary>
        private void etqDesconciliar_Hipervinculo_onClick(object sender, EventArgs e) 
        { 
            if (cboEmpresas.SelectedId == 0) 
            { 
                CajaAlerta.Mostrar("Debe seleccionar la Empresa.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) => { cboEmpresas.Foco(100); } 
                , "", "_Aceptar", "_Si", "_No", "_Cancelar", 270, null); 
                return; 
            } 
            if (cboSucursales.SelectedId == 0) 
            { 
                CajaAlerta.Mostrar("Debe seleccionar la Sucursal.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) => { cboSucursales.Foco(100); } 
                , "", "_Aceptar", "_Si", "_No", "_Cancelar", 270, null); 
                return; 
            } 
            if (controlNivel.ObtenerIdSeleccionado(true) == 0) 
            { 
                CajaAlerta.Mostrar("Debe seleccionar la Cuenta de Tesorería.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) => { controlNivel.Foco(100); } 
                , "", "_Aceptar", "_Si", "_No", "_Cancelar", 270, null); 
                return; 
            } 
            // The message and the request both read FechaInicio and FechaFin, and the request uses
            // .Value, so both dates are expected to be set.
            CajaAlerta.Mostrar("Se desconciliaran los movimientos conciliciados entre el periodo " + indicacionesConsolidacion.FechaInicio + " al " + indicacionesConsolidacion.FechaFin, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.SiNoCancelar, (ss, aa) => { 
                if ((enumTipoBotonAlerta)ss == enumTipoBotonAlerta.Si) 
                { 
                    var r = new AjaxRequest 
                    { 
                        Uri = "Tesoreria/DesconciliarMovimientosEstadoCuentaConciliacion", 
                        Params = new Dictionary<string, object> 
                        { 
                            { "idEmpresa", cboEmpresas.SelectedId }, 
                            { "idSucursal", cboSucursales.SelectedId },{ "idCT", controlNivel.ObtenerIdSeleccionado(true) }, 
                            { "idSerie", indicacionesConsolidacion.Serie.Id }, 
                            { "fechaInicio", indicacionesConsolidacion.FechaInicio.Value.ToString("yyyyMMdd") }, 
                            { "fechaFin", indicacionesConsolidacion.FechaFin.Value.ToString("yyyyMMdd") } 
                        }, 
                        AjaxResponse = (s, a) => { 
                            // When the response arrives, the busy indicator is cleared and
                            // perdioFocoCuentaContable runs.
                            busy_estado_cuenta.IsBusy = false; 
                            perdioFocoCuentaContable(); 
                        } 
                    }; 
                    r.Request(); 
                    // The busy flag is set after the request is issued and cleared only by the
                    // response handler.
                    busy_estado_cuenta.IsBusy = true; 
                } 
            } 
 
            , "", "_Aceptar", "_Si", "_No", "_Cancelar", 270, null); 
        } 

         
        /// <summary>
        /// Saves the previous balance on the server. tipo 1 updates _lNosotros and grdNosotros, and
        /// tipo 2 updates _lEllos and grdEllos. Any other tipo is sent but changes nothing locally.
        /// When saldo is empty or any selection is 0, nothing is sent.
        /// </summary>
        void GuardarSaldoAnterior(int tipo, string saldo) { 
            if (string.IsNullOrEmpty(saldo) == false && cboEmpresas.SelectedId != 0 && cboSucursales.SelectedId != 0 && controlNivel.ObtenerIdSeleccionado(true) != 0) { 
                    var r = new AjaxRequest 
                    { 
                        Uri = "Tesoreria/GuardarSaldoAntConc", 
                        Params = new Dictionary<string, object> 
                        { 
                            { "idEmpresa", cboEmpresas.SelectedId }, 
                            { "idSucursal", cboSucursales.SelectedId },{ "idCT", controlNivel.ObtenerIdSeleccionado(true) }, 
                            { "idSerie", indicacionesConsolidacion.Serie.Id }, 
                            { "fechaInicio", indicacionesConsolidacion.FechaInicio.Value.ToString("yyyyMMdd") }, 
                            { "fechaFin", indicacionesConsolidacion.FechaFin.Value.ToString("yyyyMMdd") }, 
                            { "SaldoAnterior", saldo }, 
                            { "tipo", tipo } 
                        }, 
                        AjaxResponse = (s, a) => { 
                            busy_estado_cuenta.IsBusy = false; 
                            // The response is read as a ServerResult, and local values change only
                            // when success is true.
                            var envio = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result); 
                            if (envio.success) { 
                                // saldo must convert to a decimal with Convert.ToDecimal;
                                // otherwise the conversion throws inside this handler.
                                var saldoAnt = Convert.ToDecimal(saldo); 
                                if (tipo == 1) { 
                                    foreach(var item in _lNosotros) { 
                                        item.SaldoAnterior = saldoAnt; 
                                    } 
                                    // The full in-memory list and the rows the grid is showing are
                                    // updated separately. Reassigning FuenteDatos makes the grid
                                    // take the changed rows.
                                    var lResultados = (ListaConciliacionBancaria)grdNosotros.ObtenerListaDatos(); 
                                    foreach (var item in lResultados) { 
                                        item.SaldoAnterior = saldoAnt; 
                                    } 
                                    grdNosotros.FuenteDatos = lResultados; 
                                } else if (tipo == 2) { 
                                    foreach(var item in _lEllos) { 
                                        item.SaldoAnterior = saldoAnt; 
                                    } 
                                    var lResultados = (ListaConciliacionBancaria)grdEllos.ObtenerListaDatos(); 
                                    foreach (var item in lResultados) { 
                                        item.SaldoAnterior = saldoAnt; 
                                    } 
                                    grdEllos.FuenteDatos = lResultados; 
                                } 
                            } 
                        } 
                    }; 
                    r.Request(); 
                    busy_estado_cuenta.IsBusy = true; 
            } 
        } 

         
        private void etqEliminarMov_Hipervinculo_onClick(object sender, EventArgs e) { 
            // Asks for confirmation before deleting the period's movements, using the period text
            // from txtEtiqueta.
            CajaAlerta.Mostrar("Se perdera la informacion captura en el periodo " + txtEtiqueta.Text + " ¿Desea continuar?" 
            , enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Si, (aa, ss) => { 
                // EliminarMovimientosDelPeriodo runs only when the button result cast here equals
                // Aceptar.
                if ((enumTipoBotonAlerta)aa == enumTipoBotonAlerta.Aceptar) { 
                    EliminarMovimientosDelPeriodo(); 
                } 
            } 
 
            , "", "_Aceptar", "_Si", "_No", "_Cancelar", 270, null); 
        } 
        /// <summary>
        /// abrioAsci stops a second popup from opening while one is pending. It is reset when the
        /// popup closes, or in the alert callback when no account is selected.
        /// </summary>
        private void btnImportarCSV_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) { 
            if (abrioAsci == false) { 
                abrioAsci = true; 
                if (controlNivel.ObtenerIdSeleccionado(true) != 0) { 
                    // The popup receives the selected company and branch, the start date as
                    // dd/MM/yyyy, and the literal type 3.
                    var c = new PopupImportacionRegistroASCII(cboEmpresas.SelectedId, cboSucursales.SelectedId, indicacionesConsolidacion.FechaInicio.Value.ToString("dd/MM/yyyy"), 3); 
                    c.CerroPopup += (sss, aaa) => { 
                        abrioAsci = false; 
                        // A non-empty popup result is treated as Base64-encoded JSON for a
                        // ListaConciliacionBancaria. It replaces _lEllos, tab 2 is selected, and
                        // GuardarMovimientos is called.
                        if (!string.IsNullOrEmpty(sss.ToString())) { 
                                tcEstadoCuenta.SelectedIndex = 2; 
                                _lEllos = (ListaConciliacionBancaria)JsonManager.ConvertJsonToObject(typeof(ListaConciliacionBancaria), EncryptionHelper.Base64Decode(sss.ToString())); 
                                GuardarMovimientos(); 
                         } 
                    }; 
                    c.Show(); 
                } else { 
                    // The flag is reset in the alert callback so the button can be used again
                    // after the alert is dismissed.
                    CajaAlerta.Mostrar("!No ha seleccionado la cuenta de Tesorería.¡", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) => { abrioAsci = false; controlNivel.Foco(1); } 
                    , "", "_Aceptar", "_Si", "_No", "_Cancelar", 270, null); 
                } 
            } 
        }  
        /// <summary>
        /// Same flow as the CSV import, except the popup is opened with the EstadoCuentaOficial
        /// import type.
        /// </summary>
        private void btnImportar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) 
        { 
            if (abrioAsci == false) { 
                abrioAsci = true; 
                if (controlNivel.ObtenerIdSeleccionado(true) != 0) 
                { 
                    // el 2 se refiere a indica que es un estado de cuenta oficial del banco, el 1 seria el de nosotros 
                    var c = new PopupImportacionRegistroASCII(cboEmpresas.SelectedId, cboSucursales.SelectedId,indicacionesConsolidacion.FechaInicio.Value.ToString("dd/MM/yyyy"),(int)ConsolidacionExcelArchivo.eTipo.EstadoCuentaOficial); 
                    c.CerroPopup += (sss, aaa) => { 
                        abrioAsci = false;
                        if (!string.IsNullOrEmpty(sss.ToString())) { 
                                tcEstadoCuenta.SelectedIndex = 2; 
                                 
                                    _lEllos = (ListaConciliacionBancaria)JsonManager.ConvertJsonToObject(typeof(ListaConciliacionBancaria), EncryptionHelper.Base64Decode(sss.ToString())); 
                                GuardarMovimientos(); 
                         } 
                    }; 
                    c.Show(); 
                } else { 
                    CajaAlerta.Mostrar("!No ha seleccionado la cuenta de Tesorería.¡", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) => { abrioAsci = false; controlNivel.Foco(1); } 
                    , "", "_Aceptar", "_Si", "_No", "_Cancelar", 270, null); 
                } 
            } 
        }  
         
        /// <summary>
        /// When focus moves forward from the bank's previous-balance field, that balance is saved
        /// as type 2. The callback then recalculates the type 2 totals and copies the balance into
        /// txtSaldoAnterior, so 1234.5 becomes "1,234.50". Focus then moves to the charges field.
        /// </summary>
        private void lblTotalSaldoAnteriorEllos_OnControlAdelante(object sender, EventArgs e)  
        { 
            GuardarSaldos(2, (s, a) => { 
                ObtenerTotalesGrids(2, null, true); 
                // Convert.ToDecimal needs the label text to be numeric; otherwise the callback
                // throws before focus moves.
                txtSaldoAnterior.Text = Convert.ToDecimal(lblTotalSaldoAnteriorEllos.Text).ToString("#,##0.00"); 
                lblTotalCargosEllos.Foco(100); 
            } 
            ); 
        } 

        private void lblTotalAbonosEllos_OnControlAdelante(object sender, EventArgs e)  
        { 
            // Moving forward from the bank's credits total sends focus into the bank grid.
            grdEllos.Foco(1); 
        } 

        /// <summary>
        /// Same sequence as the type 2 handler, but for type 1 and its labels. Focus ends on
        /// lblTotalCargos.
        /// </summary>
        private void lblTotalSaldoAnterior_OnControlAdelante(object sender, EventArgs e)  
        { 
            GuardarSaldos(1, (s, a) => { 
                ObtenerTotalesGrids(1, null, true); 
                txtSaldoAnterior.Text = Convert.ToDecimal(lblTotalSaldoAnterior.Text).ToString("#,##0.00"); 
                lblTotalCargos.Foco(100); 
            } 
            ); 
        }  

    } 

} 
