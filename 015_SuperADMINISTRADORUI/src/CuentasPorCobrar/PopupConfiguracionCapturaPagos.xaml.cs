/*
 * Lets the user view and edit the accounts-receivable payment-capture settings in a popup: it
 * reads them from the server, fills its checkboxes, text boxes and combo boxes, and posts them
 * back when accepted. It keeps two independent cascades of company, branch, voucher type and
 * series combo boxes: cboEmpresa, cboSucursal, cboTipo and cboSerie for vouchers, and cboEmp,
 * cboSuc, cboTipoComp and cboSer for REP. All handlers are attached in Loaded. The settings are
 * fetched only when the shared RequestManager raises FormComplete. Saving first runs
 * ValidarComprobante, then sends every control value and closes the popup on the response, with
 * busy_configuracion_emision shown during both requests.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class PopupConfiguracionCapturaPagos : Popup
    {
        /// <summary>
        /// Company and branch ids from the constructor; within this class they are read only to
        /// open the client transfers window.
        /// </summary>
        private int _idEmpresa;
        private int _idSucursal;

        /// <summary>
        /// Only stores the ids; all event wiring is deferred to the Loaded handler.
        /// </summary>
        public PopupConfiguracionCapturaPagos(int idEmpresa, int idSucursal)
        {
            InitializeComponent();
            Loaded += PopupConfiguracionCapturaPagos_Loaded;
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
        }

        /// <summary>
        /// The busy indicator turned on here stays on until the response of
        /// ObtenerConfiguracionPagos clears it, and that request starts only from FormComplete.
        /// </summary>
        private void PopupConfiguracionCapturaPagos_Loaded(object sender, RoutedEventArgs e)
        {
            busy_configuracion_emision.IsBusy = true;
            lnkCambiarCliente.Hipervinculo_onClick+=new EventHandler(lnkCambiarCliente_Hipervinculo_onClick);
            PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            cboEmpresa.ElementoSeleccionado += new EventHandler(cboEmpresa_ElementoSeleccionado);
            // Picking a REP voucher type reloads the series filtered by company, branch and type
            // together; exactly one series is auto-selected, otherwise focus goes to the series
            // combo for a manual choice.
            cboTipoComp.ElementoSeleccionado += (s, a) =>
            {
                cboSer.Recargar("entidad.Empresa.Id = " + cboEmp.SelectedId + " and entidad.Sucursal.Id =" + cboSuc.SelectedId + " and entidad.TipoComprobante.Id = " + cboTipoComp.SelectedId, (ss, aa) =>
                {
                    if (cboSer.NumeroRegistros == 1)
                        cboSer.SelectedId = (int)cboSer.ObtenerPrimerId();
                    else
                        cboSer.Foco();
                }, null);
            };
            // On a REP branch change, the type list is not reloaded; if it already holds exactly
            // one record, that type is selected and the series reloaded as above. For example,
            // with two types loaded, focus moves to cboTipoComp and the series list is left as it
            // was.
            cboSuc.ElementoSeleccionado += (s, a) =>
            {
                if (cboTipoComp.NumeroRegistros == 1)
                {
                    cboTipoComp.SelectedId = (int)cboTipoComp.ObtenerPrimerId();
                    cboSer.Recargar("entidad.Empresa.Id = " + cboEmp.SelectedId + " and entidad.Sucursal.Id =" + cboSuc.SelectedId + " and entidad.TipoComprobante.Id = " + cboTipoComp.SelectedId, (ss, aa) =>
                    {
                        if (cboSer.NumeroRegistros == 1)
                            cboSer.SelectedId = (int)cboSer.ObtenerPrimerId();
                        else
                            cboSer.Foco();
                    }, null);
                }
                else
                    cboTipoComp.Foco();
                   
            };
            // A REP company change reloads branches for that company, and the rest runs in the
            // asynchronous callback once they arrive: a single branch is selected, then a single
            // type, then the series is reloaded; at the first level with more than one choice,
            // focus stops on that combo.
            cboEmp.ElementoSeleccionado += (s, a) =>
            {
                cboSuc.Recargar("entidad.Empresa.Id = " + cboEmp.SelectedId, (ss, aa) =>
                    {
                        if (cboSuc.NumeroRegistros == 1)
                        {
                            cboSuc.SelectedId = (int)cboSuc.ObtenerPrimerId();
                            if (cboTipoComp.NumeroRegistros == 1)
                            {
                                cboTipoComp.SelectedId = (int)cboTipoComp.ObtenerPrimerId();
                                cboSer.Recargar("entidad.Empresa.Id = " + cboEmp.SelectedId + " and entidad.Sucursal.Id =" + cboSuc.SelectedId + " and entidad.TipoComprobante.Id = " + cboTipoComp.SelectedId, (ess, waa) =>
                                {
                                    if (cboSer.NumeroRegistros == 1)
                                        cboSer.SelectedId = (int)cboSer.ObtenerPrimerId();
                                    else
                                        cboSer.Foco();
                                }, null);
                            }
                            else
                                cboTipoComp.Foco();
                        }
                        else
                            cboSuc.Foco();
                    }, null);
            };
            // The voucher cascade uses the named handlers below instead of lambdas.
            cboSucursal.ElementoSeleccionado += new EventHandler(cboSucursal_ElementoSeleccionado);
            cboTipo.ElementoSeleccionado += new EventHandler(cboTipo_ElementoSeleccionado);

            btnAceptar.Boton_Click += (s, a) =>
                {
                    GurdarConfiguracionPagos();
                };

            btnCancelar.Boton_Click += (s, a) =>
            {
                Close();
            };

            // The REP confirmation checkbox and payment-forms box are enabled only while Emitir
            // REP is checked; the load response applies the same rule from the stored value.
            chkEmitirRep.Click += (s, a) =>
                {
                    chkConfirmaRep.IsEnabled = txtFormasPagoRep.IsEnabled = chkEmitirRep.IsChecked;
                };

            // One search helper instance is shared by both key handlers below.
            Servicios.ServiciosBusquedaGenerica sbg = new Servicios.ServiciosBusquedaGenerica();
            // Each key press in the article key box runs the generic search over ArticuloServicio,
            // matched on Clave.
            txtClaveArticulo.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtClaveArticulo, false, null, "Clave", 0);
                };

            // Same search over c_FormaPago for the REP payment forms, called with the boolean
            // argument true, unlike the article box.
            txtFormasPagoRep.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(c_FormaPago), txtFormasPagoRep, true, null, "Clave", 0);
                };
        }

        /// <summary>
        /// Opens the client transfers window for the company and branch given to the constructor.
        /// </summary>
        void lnkCambiarCliente_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ClientesTransferenciasMov m = new ClientesTransferenciasMov(_idEmpresa, _idSucursal);
            m.Show();
        }

        /// <summary>
        /// The settings are fetched when the shared request manager reports FormComplete, not
        /// directly from Loaded.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            ObtenerConfiguracionPagos();
        }

        /// <summary>
        /// A voucher branch change empties the series list, id and text, so no series from the
        /// previous branch stays selected; a new list is loaded only after a type is chosen.
        /// </summary>
        private void cboSucursal_ElementoSeleccionado(object sender, EventArgs e)
        {
            cboSerie.ItemsSource = new ListaConsultaGenerica();
            cboSerie.SelectedId = 0;
            cboSerie.Text = "";
        }

        /// <summary>
        /// A company change reloads branches and moves focus to the branch combo; the series is not
        /// touched here, since the branch change clears it.
        /// </summary>
        private void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
        {
            cboSucursal.Recargar("entidad.Empresa.Id = " + cboEmpresa.SelectedId, (ss, aa) =>
            {
                cboSucursal.Foco(1);
            }, null);
        }

        /// <summary>
        /// The voucher series query is built with string.Format and no spaces. With exactly one
        /// series, its Id is selected and focus jumps to Accept; otherwise the series combo gets
        /// focus.
        /// </summary>
        private void cboTipo_ElementoSeleccionado(object sender, EventArgs e)
        {
            busy_configuracion_emision.IsBusy = true;
            cboSerie.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1} and entidad.TipoComprobante.Id={2}", cboEmpresa.SelectedId, cboSucursal.SelectedId, cboTipo.SelectedId), (sss, aaa) =>
            {
                busy_configuracion_emision.IsBusy = false;

                if (cboSerie.ItemsSource.Count == 1)
                {
                    cboSerie.SelectedId = ((ListaConsultaGenerica)cboSerie.ItemsSource)[0].Id;
                    btnAceptar.Foco(1);
                }
                else
                    cboSerie.Foco(1);
            }, null);
        }

        /// <summary>
        /// If the response is empty, every control keeps its current value, but the busy indicator
        /// is still cleared and focus still moves to Accept.
        /// </summary>
        private void ObtenerConfiguracionPagos()
        {
            new AjaxRequest
                {
                    Uri="CuentasPorCobrar/ObtenerConfiguracionPagos",
                    AjaxResponse=(s,a)=>{
                        if (!string.IsNullOrEmpty(a.Result))
                        {
                            
                                ConfiguracionPago config = (ConfiguracionPago)JsonManager.ConvertJsonToObject(typeof(ConfiguracionPago), a.Result);
                                chkMoneda.IsChecked = config.HabilitarMoneda;
                                chk1.IsChecked = config.NoAplicarPagosCartera;
                                chkEditable.IsChecked = config.HabilitarImporte;
                                chkNoEliminar.IsChecked = config.NoEliminarPagosAplicados;
                                chkModNC.IsChecked = config.NoModificarNotasCredito;
                                // A missing account or concept maps to 0, which leaves the combo
                                // with no selection.
                                cboCuentaxCobrar.SelectedId = config.Cuenta == null ? 0 : config.Cuenta.Id;
                                cboConceptoCuentaxCobrar.SelectedId = config.Concepto == null ? 0 : config.Concepto.Id;

                                chkAjustarFaltantes.IsChecked = config.AjustarFaltante;
                                // Appending "" turns the number into text for the box.
                                txtFaltante.Text = config.ImporteFaltanteMaximo + "";
                                chkAfectaTesorería.IsChecked = config.AfectaTesoreria;
                                chkBancoObligatoria.IsChecked = config.BancoObligatoria;
                                chkTodasCuentas.IsChecked = config.MostrarTodasCuentas;
                                chkEmitir.IsChecked = config.EmitirComprobante;
                                txtExcluir.Text = config.SeriesExcluir;
                                chkCapturarDeposito.IsChecked = config.CapturaFechaDeposito;
                                chkMantenerCliente.IsChecked = config.MantenerCliente;
                                chkCancelaRep.IsChecked = config.GenerarAbonoRojoAlCancelarRep;
                                chkClientes.IsChecked = config.NoCargarClientes;
                                chkMantenerCuenta.IsChecked = config.MantenerCuentaBeneficiaria;
                                // Zero values leave these boxes as they are instead of showing 0;
                                // on save, an empty box is sent as "0" again.
                                if(config.NumeroDiasPagado>0)
                                    txtDias.Text = config.NumeroDiasPagado + "";
                                if(config.PorcentajeSaldo>0)
                                    txtPorcentajeSaldo.Text = config.PorcentajeSaldo + "";
                                if(config.IdCuentaVenta>0)
                                    cboCuentaVenta.SelectedId = config.IdCuentaVenta;
                                chkEmitirRep.IsChecked = config.EmitirRep;
                                chkConfirmaRep.IsChecked = config.ConfirmarRep;
                                txtFormasPagoRep.Text = config.FormasPagoRep;
                                // Applies the same enable rule as the Emitir REP click handler,
                                // using the stored value.
                                chkConfirmaRep.IsEnabled = txtFormasPagoRep.IsEnabled = config.EmitirRep;
                                txtRegistrosPorPagina.Text = config.Registros + "";
                                txtClaveArticulo.Text = config.ClaveArticulo;
                                chkRegeneraPagos.IsChecked = config.RegenerarPagos;

                                // The voucher cascade is restored only when company, branch and
                                // type are all positive. The branch and type ids are set inside
                                // the branch reload callback, because the branch list loads
                                // asynchronously, and the series is set by Text after its own
                                // reload.
                                if (config.IdEmpresa > 0 && config.IdSucursal > 0 && config.IdTipoComprobante > 0)
                                {
                                    cboEmpresa.SelectedId = config.IdEmpresa;
                                    cboSucursal.Recargar("entidad.Empresa.Id = " +config.IdEmpresa, (ss, aa) =>
                                    {
                                        cboSucursal.SelectedId = config.IdSucursal;
                                        cboTipo.SelectedId = config.IdTipoComprobante;
                                        cboSerie.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1} and entidad.TipoComprobante.Id={2}", config.IdEmpresa, config.IdSucursal, config.IdTipoComprobante), (sss, aaa) =>
                                        {
                                            cboSerie.Text = config.Serie;
                                            btnAceptar.Foco(1);
                                        }, null);
                                    }, null);
                                }

                                // Same restoration for the REP cascade, using the REP-specific ids
                                // and SerieRep.
                                if(config.IdEmpresaRep > 0 && config.IdSucursalRep > 0 && config.IdTipoComprobanteRep> 0){
                                    cboEmp.SelectedId = config.IdEmpresaRep;
                                    cboSuc.Recargar("entidad.Empresa.Id = " + config.IdEmpresaRep, (ss, aa) =>
                                    {
                                        cboSuc.SelectedId = config.IdSucursalRep;
                                        cboTipoComp.SelectedId = config.IdTipoComprobanteRep;
                                        cboSer.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1} and entidad.TipoComprobante.Id={2}", config.IdEmpresaRep, config.IdSucursalRep, config.IdTipoComprobanteRep), (sss, aaa) =>
                                        {
                                            cboSer.Text = config.SerieRep;
                                            btnAceptar.Foco(1);
                                        }, null);
                                    }, null);
                                }
                            
                        }
                        // Runs right after the reloads are dispatched, not after they finish, so
                        // the nested callbacks move focus to Accept again later.
                        busy_configuracion_emision.IsBusy = false;
                        btnAceptar.Foco(1);
                    }
                }.Request();
        }

        /// <summary>
        /// When validation fails, the alert is shown and nothing is sent; the busy indicator is not
        /// raised.
        /// </summary>
        private void GurdarConfiguracionPagos()
        {

            if (!ValidarComprobante())
            {
                CajaAlerta.Mostrar("Debe de asignar todos los campos para la generación de Comprobantes para anticipos.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.AceptarSiNoCancelar, null, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
                return;
            }

            // The busy indicator is turned on before the request; the response callback closes the
            // popup without inspecting the result.
            busy_configuracion_emision.IsBusy = true;
            new AjaxRequest
                {
                    // Numeric text boxes (maximum shortfall, records per page, days and balance
                    // percentage) are sent as "0" when empty and as typed otherwise, without
                    // parsing; series are sent by their displayed text, not by id.
                    Uri = "CuentasPorCobrar/GurdarConfiguracionPagos",
                    Params =new Dictionary<string,object>
            {
                {"noAplicarPagos",chk1.IsChecked},
                {"habilitarImporte",chkEditable.IsChecked},
                {"idCuenta",cboCuentaxCobrar.SelectedId},
                {"idConcepto",cboConceptoCuentaxCobrar.SelectedId},
                {"ajustarFaltante",chkAjustarFaltantes.IsChecked},
                {"maximoFaltante",string.IsNullOrEmpty(txtFaltante.Text)?"0":txtFaltante.Text},
                {"noEliminarPagosAplicados",chkNoEliminar.IsChecked},
                {"noModificarNotasCredito",chkModNC.IsChecked},
                {"afectaTesoreria",chkAfectaTesorería.IsChecked},
                {"bancoObligatoria",chkBancoObligatoria.IsChecked},
                {"mostrarTodasCuentas",chkTodasCuentas.IsChecked},
                {"habilitarMoneda",chkMoneda.IsChecked},
                {"idEmpresa",cboEmpresa.SelectedId},
                {"idSucursal",cboSucursal.SelectedId},
                {"idTipoComprobante",cboTipo.SelectedId},
                {"serie",cboSerie.Text},
                {"emitirComprobante",chkEmitir.IsChecked},
                {"idCuentaVenta",cboCuentaVenta.SelectedId},
                {"claveArticulo",txtClaveArticulo.Text},
                {"regeneraPagos",chkRegeneraPagos.IsChecked},
                {"seriesExcluir",txtExcluir.Text},
                {"bMantenerCliente",chkMantenerCliente.IsChecked},                
                {"numeroRegistros",string.IsNullOrEmpty(txtRegistrosPorPagina.Text)?"0":txtRegistrosPorPagina.Text},                
                {"bEmiteRep",chkEmitirRep.IsChecked},                
                {"bConfirmaRep",chkConfirmaRep.IsChecked},                
                {"strFormasPagoRep",txtFormasPagoRep.Text},
                {"idEmpresaRep",cboEmp.SelectedId},
                {"idSucursalRep",cboSuc.SelectedId},
                {"idTipoComprobanteRep",cboTipoComp.SelectedId},
                {"serieRep",cboSer.Text},
                {"capturaDeposito",chkCapturarDeposito.IsChecked},
                {"generarAbonoRojo",chkCancelaRep.IsChecked},
                {"noCargarClientes",chkClientes.IsChecked},
                {"mantenerCuenta",chkMantenerCuenta.IsChecked},
                {"numeroDias",string.IsNullOrEmpty(txtDias.Text)?"0":txtDias.Text},
                {"porcentajeSaldo",string.IsNullOrEmpty(txtPorcentajeSaldo.Text)?"0":txtPorcentajeSaldo.Text}                
            },AjaxResponse=(s,a)=>{
              
                // The popup closes on any response.
                Close();
            }}.Request();
        }

        /// <summary>
        /// Returns false only when issuing vouchers is checked and the company, branch or type id
        /// is 0 or the series text is empty. For example, with chkEmitir checked, all three ids set
        /// and an empty series, it returns false. The REP fields are never checked here, and with
        /// chkEmitir unchecked it always returns true.
        /// </summary>
        private bool ValidarComprobante()
        {
            if (chkEmitir.IsChecked)
            {
                if (cboEmpresa.SelectedId == 0)
                    return false;
                if (cboSucursal.SelectedId == 0)
                    return false;
                if (cboTipo.SelectedId == 0)
                    return false;
                if (string.IsNullOrEmpty(cboSerie.Text))
                    return false;
            }
            return true;
        }
    }
}
