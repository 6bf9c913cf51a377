/*
 * Builds the cheque-issuing screen's lookups and grid paging. Each lookup is an asynchronous
 * request whose JSON reply is read as a ServerResult and handed to an optional callback, and the
 * busy indicator is switched on and off around these requests. The chequebook folio lookup always
 * chains into the chequebook's ledger-account lookup, which stores the account id in
 * _idCuentaContableChequera. The invoice details of the current cheque are split into fixed-size
 * pages of _totalPorPagina rows by AsignarPaginadorGrid, and the four navigation handlers move the
 * paginator between those precomputed pages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Catalagos.Asistentes;
using SuperADMINISTRADOR.UI.Catalagos.BusquedaGenerica;
using SuperADMINISTRADOR.UI.Compras.AdministrarProveedores;
using SuperADMINISTRADOR.UI.Contabilidad;
using SuperADMINISTRADOR.UI.Contabilidad.Poliza;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Reportes;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Controls.Core;

namespace SuperADMINISTRADOR.UI.Tesoreria.Cheques
{
    public partial class EmitirComprobantesCheques : PaginaBase
    {
        #region BUSCAR FOLIO SEGUN CONFIGURACION DE CADA CHEQUERA
        /// <summary>
        /// Asks the server for the chequebook folio. When the reply arrives, it first runs the
        /// ledger-account lookup and reads this reply only inside that lookup's callback, so the
        /// account id is refreshed even when the folio lookup fails. On success the callback
        /// receives sr.message as its sender; on failure an alert is shown and focus goes back to
        /// the chequebook combo.
        /// </summary>
        private void BuscarFolioPorChequera(int idEmp, int idSuc, int idComp, int idCheq, EventHandler callback = null)
        {
            AjaxRequest as_folio_id_chequera = new AjaxRequest();

            as_folio_id_chequera.Uri = "Tesoreria/BuscarChequeraSL";

            as_folio_id_chequera.Params = new Dictionary<string, object>();
            as_folio_id_chequera.Params.Add("empresa", idEmp);
            as_folio_id_chequera.Params.Add("sucursal", idSuc);
            as_folio_id_chequera.Params.Add("documento", idComp);
            as_folio_id_chequera.Params.Add("chequera", idCheq);

            as_folio_id_chequera.AjaxResponse = (s, a) =>
            {
                BuscarCuentaContableChequera(idEmp, idCheq, (cs, ca) => 
                {
                    ServerResult sr = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    
                    if (sr.success)
                    {
                        if (callback != null)
                            callback(sr.message, new EventArgs());
                    }
                    else
                    {
                        // The account lookup has already cleared the busy flag; it is cleared
                        // again here before the alert is shown.
                        busy_emitir_comprobantes_cheques.IsBusy = false;
                        CajaAlerta.Mostrar(
                                    sr.message,
                                    default(enumTipoAlerta), default(enumTipoSecuenciaBotones),
                                    delegate(object ss, EventArgs aa) { cboChequera.Foco(); });
                    }
                });
            };

            as_folio_id_chequera.Request(null);
        }
        /// <summary>
        /// Resets _idCuentaContableChequera to 0 on every reply and sets it only when the server
        /// reports success. The callback runs in both cases with the raw message, so callers cannot
        /// use the callback alone to tell whether the account was found.
        /// </summary>
        private void BuscarCuentaContableChequera(int idEmp, int idCheq, EventHandler callback = null)
        {
            AjaxRequest as_cuenta_contable_chequera = new AjaxRequest();

            as_cuenta_contable_chequera.Uri = "Tesoreria/BuscarCuentaContableChequera";

            as_cuenta_contable_chequera.Params = new Dictionary<string, object>();
            as_cuenta_contable_chequera.Params.Add("empresaId", idEmp);
            as_cuenta_contable_chequera.Params.Add("chequeraId", idCheq);

            as_cuenta_contable_chequera.AjaxResponse = (s, a) =>
            {
                busy_emitir_comprobantes_cheques.IsBusy = false;
                _idCuentaContableChequera = 0;
               
                ServerResult sr = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                if (sr.success)
                {
                    // On success the message holds the account id as text and is parsed as an int.
                    _idCuentaContableChequera = Convert.ToInt32(sr.message);
                }

                if (callback != null)
                    callback(sr.message, new EventArgs());
            };

            as_cuenta_contable_chequera.Request(null);
            // The busy flag is raised after the request is sent and lowered in the response
            // handler.
            busy_emitir_comprobantes_cheques.IsBusy = true;
        }
        #endregion

        /// <summary>
        /// Gets the server's working date for the selected company and branch and passes it to the
        /// callback as a DateTime in the sender argument.
        /// </summary>
        private void ObtenerFechaServidor(EventHandler callback)
        {
            AjaxRequest as_generar_poliza = new AjaxRequest();
            as_generar_poliza.Uri = "Control/ObtenerFechaSL";
            as_generar_poliza.Params = new Dictionary<string, object>();
            as_generar_poliza.Params.Add("tipo", (int)enumTipoFecha.AreaTrabajo);
            as_generar_poliza.Params.Add("iEmpresa", cboEmpresa.SelectedId);
            as_generar_poliza.Params.Add("iSucursal", cboSucursal.SelectedId);

            as_generar_poliza.AjaxResponse = (s, a) =>
            {
                ServerResult sr = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                
                // The message is split on hyphens. Each date and time part is picked by the index
                // given by the matching enumTipoFormatoFecha value, so the enum must match the
                // server's field order.
                string[] fec = sr.message.Split('-');
                var ann = int.Parse(fec[(int)enumTipoFormatoFecha.Ann]);
                var mes = int.Parse(fec[(int)enumTipoFormatoFecha.Mes]);
                var dia = int.Parse(fec[(int)enumTipoFormatoFecha.Dia]);
                var hora = int.Parse(fec[(int)enumTipoFormatoFecha.Hora]);
                var min = int.Parse(fec[(int)enumTipoFormatoFecha.Min]);
                var seg = int.Parse(fec[(int)enumTipoFormatoFecha.Seg]);
                DateTime fecha = new DateTime(ann, mes, dia, hora, min, seg);

                if (callback != null)
                    callback(fecha, new EventArgs());    
            };
            as_generar_poliza.Request(null);
        }

        /// <summary>
        /// Looks up the next official journal policy number for the emission date, or for the
        /// current local time when no date is entered. The number is written to txtNoPoliza before
        /// the callback runs.
        /// </summary>
        private void BuscarClaveSiguientePoliza(EventHandler callback = null)
        {
            ServiciosCapturaPoliza.BuscarClaveSiguientePoliza(cboEmpresa.SelectedId, cboSucursal.SelectedId, (int)enumTipoDocumento.DiarioPoliza, (txtFechaEmision.Fecha.HasValue ? txtFechaEmision.Fecha.Value : DateTime.Now), enumEstadoPoliza.Oficial,
                 (s, a) =>
                {
                    // The sender is converted to an int and back to text, which normalizes it to a
                    // plain integer string.
                    txtNoPoliza.Text = Convert.ToInt32(s).ToString();
                    if (callback != null)
                        callback(s, new EventArgs());
                 });
        }

        /// <summary>
        /// Requires company, branch and payment type to be selected, each with an id above zero.
        /// </summary>
        private bool EsCombinacionValida()
        {
            if (cboEmpresa.SelectedId > 0 && cboSucursal.SelectedId > 0 && cboTipoPago.SelectedId > 0)
                return true;

            return false;
        }

        /// <summary>
        /// Runs only when _manual is false. It binds the found cheque to the form, marks every
        /// detail line as selected, pages them into the grid, resets the capture control for the
        /// cheque's company and branch, and recomputes the captured total.
        /// </summary>
        private void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            if (_manual == false)
            {
                ctrlAP.TotalRegistros();

                ((FrameworkElement)LayoutRoot_Fuente).DataContext = ctrlAP.Entidad;

                foreach (var factura in ((Cheque)ctrlAP.Entidad).Detalle)
                    factura.Seleccionado = true;
                _lfacturas = ((Cheque)ctrlAP.Entidad).Detalle;
                _Listafacturas = AsignarPaginadorGrid(_Listafacturas, _lfacturas, gridComprobantes, ctrlPaginador);
                CambiarFondoColorGrid(((Cheque)ctrlAP.Entidad).Detalle);

                ctrlCaptura.ReiniciarEstructuraCtrlNivel(((Cheque)ctrlAP.Entidad).Empresa.Id, ((Cheque)ctrlAP.Entidad).Sucursal.Id, null);

                SumarTotalCapturado();
                // When the chequebook has no treasury account level, one is created with its id
                // parsed from the Extra text of the selected chequebook item. That item is loaded
                // with extra columns in cboChequeraRecargar.
                if(((Cheque)ctrlAP.Entidad).Chequera.CuentaTesoreriaNivel == null)
                {
                    ((Cheque)ctrlAP.Entidad).Chequera.CuentaTesoreriaNivel = new CuentaTesoreriaNivel();
                    ((Cheque)ctrlAP.Entidad).Chequera.CuentaTesoreriaNivel.Id = int.Parse(((ConsultaGenerica)cboChequera.SelectedItem).Extra);
                }
            }
        }

        private void txtProveedor_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Proveedores/Acreedores");
        }

        #region INDICAR COBRADOR
        /// <summary>
        /// Keeps the beneficiary box's required flag and enabled state matched to the checkbox.
        /// Clearing the box also clears the required-field message.
        /// </summary>
        private void chkIndicarNomBeneficia_Click(object sender, EventArgs e)
        {
            if (((CajaCheck)sender).IsChecked)
            {
                txtBeneficiario.EsObligatorio = true;
                txtBeneficiario.TextoObligatorio = "Al seccionar indicar el beneficiario es obligatorio capturar uno para emitir el cheque.";

                txtBeneficiario.IsEnabled = true;
            }
            else
            {
                txtBeneficiario.EsObligatorio = false;
                txtBeneficiario.TextoObligatorio = "";

                txtBeneficiario.IsEnabled = false;
            }
        }
        #endregion

        private void etiqueta1_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Opens the pending scheduled-payments popup for the current company, branch and
            // ComprobanteActual. On acceptance, the form is refilled from ComprobanteActual.
            PopupChequePendientesProgramados p = new PopupChequePendientesProgramados(cboEmpresa.SelectedId, cboSucursal.SelectedId, ComprobanteActual);
            p.AceptarPagosProgramados += (s, a) =>
            {
                lblNombreProveedor.Text = ComprobanteActual.Proveedor.Nombre;

                _lfacturas = ComprobanteActual.Detalle;
                _Listafacturas = AsignarPaginadorGrid(_Listafacturas, _lfacturas, gridComprobantes, ctrlPaginador);
                CambiarFondoColorGrid(ComprobanteActual.Detalle);

                // The amount to pay is the sum of every detail line's Saldo. For example, 1000 and
                // 234.5 give "1,234.50"; up to four more decimals appear only when they are
                // non-zero.
                txtAbonar.Text = ComprobanteActual.Detalle.Sum(p2 => p2.Saldo).ToString("#,##0.00####");
                txtAbonado.Text = txtAbonar.Text;
                // Enables the button bar and loads the supplier's bank data once lines have been
                // chosen.
                PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                ObtenerDatosBancariosProveedor(ComprobanteActual.Proveedor.Id);
            };
            p.Show();
        }

        #region DESDE AQUI ES EL CONTROL MASTER
        /// <summary>
        /// Tab index 1 is the accounting policy tab. The policy combo is shown only while that tab
        /// is selected, and focus moves to the general concept field.
        /// </summary>
        private void tcCheques_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            int i = ((TabControl)sender).SelectedIndex;
            // The null check covers the case where the selection event fires before the policy
            // combo exists.
            if (cboPoliza != null)
            {
                cboPoliza.Visibility = i == 1 ? Visibility.Visible : Visibility.Collapsed;
            }
            switch (i)
            {
                case 1: //poliza contable
                    {
                        txtConceptoGeneral.Foco(100);
                        break;
                    }
            }
        }
        #endregion

        #region PARTE CONTABLE ,asientos contables contra la poliza

        /// <summary>
        /// Shows the entries of the given policy. When the popup closes, the grid's current row is
        /// selected again.
        /// </summary>
        private void MostrarVentanaAsientosContables(int idPoliza, ctrlGrid grid,string nombrePoliza)
        {
            var asientos = new PopupAsientoContablePoliza(idPoliza, nombrePoliza, true);
            asientos.Closed += (s, a) => grid.SeleccionarRenglon(grid.IndiceSeleccionado, false);
            asientos.Show();
        }
        #endregion

        private void txtTipoCambio_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void fieldset3_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void PaginaBase_Loaded(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Reloads the chequebook combo with only active chequebooks: Baja is null for the chosen
        /// company, branch, payment type and _tipo. The last argument asks for extra columns, whose
        /// first value is later read back as the treasury account level id.
        /// </summary>
        private void cboChequeraRecargar(int idEmpresa, int idSucursal, int idTipoPago, EventHandler callback = null)
        {
            cboChequera.Recargar(
                string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1} and entidad.TipoPago.Id={2} and entidad.Tipo={3} and entidad.InformacionGenerica.Baja is null", idEmpresa, idSucursal, idTipoPago, _tipo),
                (s, a) =>
                {
                    // The busy flag raised after the reload starts is lowered when loading
                    // completes, before the callback runs.
                    busy_emitir_comprobantes_cheques.IsBusy = false;
                    if (callback != null)
                        callback(null, new EventArgs());
                }, null, "CuentaTesoreriaNivel.Id,TipoPoliza.Id,FormatoImpresion2");
            busy_emitir_comprobantes_cheques.IsBusy = true;
        }

        /// <summary>
        /// Appends an item to a combo, creating its list when none is set. An empty clave falls
        /// back to the name, so Clave and Nombre are then equal.
        /// </summary>
        public static void AgregarItemCombo(ComboText cbo, int id,string nombre,string clave="")
        {
            if(cbo.ItemsSource == null)
                cbo.ItemsSource = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            if (clave == "")
                clave = nombre;
            ((VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica)cbo.ItemsSource).Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica()
            {
                Id = id,
                Clave = clave,
                ClaveNombre = nombre,
                Nombre = nombre
            });
        }

        private void txtProveedor_CajaTexto_SeleccionListaCatalogo(object sender, EventArgs e)
        {
    
        }

        /// <summary>
        /// When a branch is chosen, loads the special options and then points the supplier box at
        /// the selected company and branch before loading its catalogue. The busy flag stays on
        /// until that catalogue load finishes.
        /// </summary>
        private void cboSucursal_ElementoSeleccionado(object sender, EventArgs e)
        {
            busy_emitir_comprobantes_cheques.IsBusy = true;
            BuscarOpcionesEspeciales((sa,sb)=>
                {
           
            txtProveedor.IdEmpresa = cboEmpresa.SelectedId;
            txtProveedor.IdSucursal = cboSucursal.SelectedId;

            txtProveedor.CargarCatalogo((s, a) =>
            {
                busy_emitir_comprobantes_cheques.IsBusy = false;
            });

                });
        }

        /// <summary>
        /// Paginador para la ctrlGrid
        /// </summary>
        #region Paginador
        private void Paginador_btnPrimero_Click(List<ListaChequeDetalle> listaListaAsignar, ListaChequeDetalle lista, SuperADMINISTRADOR.UI.Catalagos.ControlesTemp.ctrlGrid grid, ctrlGridPaginador paginador)
        {
            // Goes to page 1. Inicio and Limite are the row bounds of the shown page: 0 and
            // _totalPorPagina.
            if (listaListaAsignar != null && listaListaAsignar.Count > 0)
            {
                paginador.Inicio = 0;
                paginador.Limite = _totalPorPagina;
                paginador.PaginaActual = 1;

                paginador.AsignarRegistros(listaListaAsignar[0], lista.Count);
            }
        }
        private void Paginador_btnAnterior_Click(List<ListaChequeDetalle> listaListaAsignar, ListaChequeDetalle lista, SuperADMINISTRADOR.UI.Catalagos.ControlesTemp.ctrlGrid grid, ctrlGridPaginador paginador)
        {
            // Does nothing on the first page. Otherwise it shifts both bounds back by one page
            // size, and after decrementing, shows page PaginaActual - 1 of the zero-based page
            // list.
            if (listaListaAsignar != null && listaListaAsignar.Count > 0 && paginador.PaginaActual > 1)
            {
                paginador.Inicio = paginador.Inicio - paginador.NumeroRegistrosPorPagina;
                paginador.Limite = paginador.Limite - paginador.NumeroRegistrosPorPagina;
                paginador.PaginaActual--;

                paginador.AsignarRegistros(listaListaAsignar[paginador.PaginaActual - 1], lista.Count);
            }

        }
        private void Paginador_btnSiguiente_Click(List<ListaChequeDetalle> listaListaAsignar, ListaChequeDetalle lista, SuperADMINISTRADOR.UI.Catalagos.ControlesTemp.ctrlGrid grid, ctrlGridPaginador paginador)
        {
            // Moves forward only while the current page is below TotalPaginas, shifting both
            // bounds by one page size.
            if (listaListaAsignar != null && listaListaAsignar.Count > 0 && paginador.PaginaActual < paginador.TotalPaginas)
            {
                paginador.Inicio = paginador.Inicio + paginador.NumeroRegistrosPorPagina;
                paginador.Limite = paginador.Limite + paginador.NumeroRegistrosPorPagina;
                paginador.PaginaActual++;

                paginador.AsignarRegistros(listaListaAsignar[paginador.PaginaActual - 1], lista.Count);
            }

        }
        private void Paginador_btnUltimo_Click(List<ListaChequeDetalle> listaListaAsignar, ListaChequeDetalle lista, SuperADMINISTRADOR.UI.Catalagos.ControlesTemp.ctrlGrid grid, ctrlGridPaginador paginador)
        {
            // With 10 rows per page and 3 pages, Inicio becomes 20 and Limite 30. The page number
            // is set to the number of precomputed pages, and the last page is shown.
            if (listaListaAsignar != null && listaListaAsignar.Count > 0)
            {
                paginador.Inicio = (int)((paginador.NumeroRegistrosPorPagina * paginador.TotalPaginas) - paginador.NumeroRegistrosPorPagina);
                paginador.Limite = (int)(paginador.NumeroRegistrosPorPagina * paginador.TotalPaginas);
                paginador.PaginaActual = listaListaAsignar.Count;

                paginador.AsignarRegistros(listaListaAsignar[listaListaAsignar.Count - 1], lista.Count);
            }

        }
        /// <summary>
        /// Splits lista into pages of _totalPorPagina rows. A page is pushed only when the next row
        /// arrives after it is full, and the last page, full or partial, is added after the loop.
        /// With 25 rows and 10 per page, this gives pages of 10, 10 and 5. A new page list is built
        /// and returned, so callers must store the result. A null lista is treated as empty, and
        /// the grid then gets an empty page and a count of 0.
        /// </summary>
        private List<ListaChequeDetalle> AsignarPaginadorGrid(List<ListaChequeDetalle> listaListaAsignar, ListaChequeDetalle lista, SuperADMINISTRADOR.UI.Catalagos.ControlesTemp.ctrlGrid grid, ctrlGridPaginador paginador)
        {
            ListaChequeDetalle lgrid = new ListaChequeDetalle();
            listaListaAsignar = new List<ListaChequeDetalle>();
            if (lista != null)
            {
                int i = 0;
                for (int n = 0; n < lista.Count; n++)
                {
                    if (i == _totalPorPagina)
                    {
                        listaListaAsignar.Add(lgrid);
                        lgrid = new ListaChequeDetalle();
                        i = 0;
                    }
                    lgrid.Add(lista[n]);
                    i++;
                }
                if (lgrid.Count > 0)
                {
                    listaListaAsignar.Add(lgrid);
                }
            }
            else
                lista = new ListaChequeDetalle();
            paginador.GridDatos = grid;
            paginador.NumeroRegistrosPorPagina = _totalPorPagina;

            // The paginator is reset and then given the first page together with the total row
            // count, so its page count matches the new data.
            paginador.Reiniciar();
            paginador.AsignarRegistros((listaListaAsignar.Count > 0 ? listaListaAsignar[0] : new ListaChequeDetalle()), lista.Count);

            CambiarFondoColorGrid(lista);

            return listaListaAsignar;
        }
        #endregion
    }
}
