/*
 * Drives the bank-reconciliation page: it loads the reconciliation indications (company, branch,
 * treasury account, series and period) and then fetches three movement lists from the server, for
 * our side (tipo 1), the bank's side (tipo 2) and earlier pending items (tipo 5). Every server
 * call is asynchronous, and each step starts the next one from its callback, so the order is kept
 * by nesting rather than by sequence. The steps share state through indicacionesConsolidacion, the
 * _l* and _lista* list fields and the balance fields, and they write running totals into labels
 * that later steps parse back. indicacionesConsolidacion must be loaded before any movement query
 * runs, because those queries read its Serie and its dates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Base.Security;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls.EditorHTML.Core;
using System.IO;
using System.Windows.Browser;
using ExcelLibrary.SpreadSheet;
using VelleLio.Silverlight.Base.Core;

namespace SuperADMINISTRADOR.UI.Tesoreria.ConciliacionesBancarias
{
    public partial class EstadosCuentaConciliar : PaginaBase
    {
        /// <summary>
        /// Takes company, branch and user from the connection data and asks ServiciosConciliaciones
        /// for the screen's indications. The busy flag is raised only after the call is issued. It
        /// is lowered inside the branch-combo callback, after the branches have reloaded, so the
        /// page stays busy through both round trips. _cargo becomes true only at the innermost
        /// step, after the treasury level has reloaded.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            int idEmpresa = Principal._datosConexion.idEmpresa;
            int idSucursal = Principal._datosConexion.idSucursal;
            int idUsuario = Principal._datosConexion.idUsuario;

            ServiciosConciliaciones.ObtenerIndicadoresAbrirPantalla(idEmpresa, idSucursal, idUsuario, Principal, PaginaBase, (ss, aa) =>
            {
                indicacionesConsolidacion = (IndicacionConciliacion)ss;
                // Both dates are read with .Value, so this handler needs both of them present. The
                // label joins them with a single space.
                txtEtiqueta.Text = indicacionesConsolidacion.FechaInicio.Value.ToString("dd/MM/yyyy") + " " + indicacionesConsolidacion.FechaFin.Value.ToString("dd/MM/yyyy");
                lblSerieActiva.Text = indicacionesConsolidacion.Serie.Nombre;
                cboEmpresas.SelectedId = indicacionesConsolidacion.Empresa.Id;
                // The branch combo is filtered by the selected company, and the branch can only be
                // selected once that reload has finished.
                cboSucursales.Recargar("entidad.Empresa.Id = " + indicacionesConsolidacion.Empresa.Id, (s, a) =>
                {
                    cboSucursales.SelectedId = indicacionesConsolidacion.Sucursal.Id;
                    busy_estado_cuenta.IsBusy = false;
                    // Each grid's tab is selected before its data source is cleared with an empty
                    // list, and the tab control is left on tab 0.
                    tcEstadoCuenta.SelectedIndex = 1;
                    grdNosotros.FuenteDatos = new ListaConciliacionBancaria();
                    tcEstadoCuenta.SelectedIndex = 2;
                    grdEllos.FuenteDatos = new ListaConciliacionBancaria();
                    tcEstadoCuenta.SelectedIndex = 0;
                    RecargarNivel(indicacionesConsolidacion.Empresa.Id, indicacionesConsolidacion.Sucursal.Id, (rs, ra) =>
                    {
                        if (indicacionesConsolidacion.Ct != null)
                        {
                            // Selects the stored treasury account in the level control, locks the
                            // control when the indications say to, and then runs the same logic as
                            // when the account field loses focus.
                            controlNivel.ObtenerLineaPorId(indicacionesConsolidacion.Ct.Id, false);
                            if(indicacionesConsolidacion.BloquearCT)
                                controlNivel.IsEnabled = false;
                            perdioFocoCuentaContable();
                        }
                        _cargo = true;
                    });
                },null,"0");
            });
            busy_estado_cuenta.IsBusy = true;
        }

        /// <summary>
        /// Posts the selected company and branch and receives a ServerResult whose message is
        /// Base64-encoded JSON for an IndicacionConciliacion. An Id of 0 means no indications
        /// exist. In that case the user is warned, the indications screen is opened, the page
        /// exits, and the callback is never invoked.
        /// </summary>
        private void ObtenerIndicacionesConciliacion(EventHandler callback)
        {            
            AjaxRequest Ajax = new AjaxRequest
            {
                Uri = "Tesoreria/ObtenerIndicacionesConciliacion",
                Params = new Dictionary<string, object>
                {                    
                    {"idEmpresa",cboEmpresas.SelectedId},
                    {"idSucursal",cboSucursales.SelectedId}                    
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    var _lista = (IndicacionConciliacion)JsonManager.ConvertJsonToObject(typeof(IndicacionConciliacion), EncryptionHelper.Base64Decode(result.message));
                    indicacionesConsolidacion = _lista;
                    if (indicacionesConsolidacion.Id != 0)
                    {
                        cboEmpresas.SelectedId = indicacionesConsolidacion.Empresa.Id;
                        // The branch reload, the branch selection and the level reload are nested
                        // so that each runs only after the one before it has finished. The
                        // callback fires last, once the labels are filled.
                        cboSucursales.Recargar(string.Format("entidad.Empresa.Id ={0}", indicacionesConsolidacion.Empresa.Id), delegate(object sss, EventArgs aaa)
                        {
                            cboSucursales.SelectedId = indicacionesConsolidacion.Sucursal.Id;
                            RecargarNivel(indicacionesConsolidacion.Empresa.Id, indicacionesConsolidacion.Sucursal.Id, delegate(object ss, EventArgs aa)
                            {
                                if (indicacionesConsolidacion.Ct != null)
                                {
                                    // The account Id is kept in idCuentaTeso so it can be used
                                    // after this callback.
                                    idCuentaTeso = indicacionesConsolidacion.Ct.Id;
                                }
                                // If either date is missing, both are reset to the whole current
                                // month, from day 1 to DaysInMonth. In a 30-day month, for
                                // example, that gives day 1 to day 30.
                                if (!indicacionesConsolidacion.FechaInicio.HasValue || !indicacionesConsolidacion.FechaFin.HasValue)
                                {
                                    indicacionesConsolidacion.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                                    indicacionesConsolidacion.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month));
                                }
                                txtEtiqueta.Text = indicacionesConsolidacion.FechaInicio.Value.ToString("dd/MM/yyyy") + " al " + indicacionesConsolidacion.FechaFin.Value.ToString("dd/MM/yyyy");
                                txtSerie.Text = indicacionesConsolidacion.SerieArchivo;
                                lblSerieActiva.Text = indicacionesConsolidacion.Serie.Nombre;
                                callback(null, new EventArgs());
                            });
                        });
                    }
                    else
                    {
                        CajaAlerta.Mostrar("Primero se debe de capturar las indicaciones de la conciliación.", enumTipoAlerta.Warning, enumTipoSecuenciaBotones.Aceptar, delegate(object ss, EventArgs aa)
                        {
                            Principal.AbrirPantalla("Indicaciones de Conciliaciones");
                            PaginaBase.Salir();
                        });
                    }
                }
            };
            Ajax.Request();
        }

        /// <summary>
        /// Remembers the current tab, then runs the three queries one after another: Nosotros, then
        /// Ellos, then Anteriores. Each query starts only from the previous one's callback.
        /// _cargando is true for the whole chain. When the indications Id is 0, nothing runs and
        /// the callback is not invoked.
        /// </summary>
        private void ObtenerMovimientosDelPeriodoConciliados(EventHandler callback=null)
        {
            tabSeleccionado = tcEstadoCuenta.SelectedIndex;
            if (indicacionesConsolidacion.Id != 0)
            {
                _cargando = true;
                busy_estado_cuenta.IsBusy = true;
                ObtenerMovimientosNosotros(delegate(object s, EventArgs a)
                {
                    ObtenerMovimientosEllos(delegate(object ss, EventArgs aa)
                    {
                        ObtenerMovimientosAnteriores(delegate(object sss, EventArgs aaa)
                        {
                            busy_estado_cuenta.IsBusy = false;
                            // Each grid's data source is reassigned from its own list data while
                            // its tab is selected. The tab the user was on is restored at the end.
                            tcEstadoCuenta.SelectedIndex = 1;
                            grdNosotros.FuenteDatos = grdNosotros.ObtenerListaDatos();
                            tcEstadoCuenta.SelectedIndex = 2;
                            grdEllos.FuenteDatos = grdEllos.ObtenerListaDatos();
                            tcEstadoCuenta.SelectedIndex = 0;
                            grdAnteriores.FuenteDatos = grdAnteriores.ObtenerListaDatos();
                            tcEstadoCuenta.SelectedIndex = tabSeleccionado;
                            _cargando = false;
                            if (callback != null)
                                callback(null, new EventArgs());
                        });
                    });
                });                
            }
        }

        /// <summary>
        /// Queries one movement list by tipo (1, 2 or 5) for the current company, branch, treasury
        /// level, series and period. If no level is selected, it warns the user, returns without
        /// calling the callback, and so stops any chain that called it.
        /// </summary>
        private void ObtenerMovimientosConsulta(int tipo, EventHandler callback)
        {
            int idNivel = controlNivel.ObtenerIdSeleccionado();
            if (idNivel == 0)
            {
                CajaAlerta.Mostrar("Debe Indicar una Cuenta de Tesorería.", enumTipoAlerta.Warning, enumTipoSecuenciaBotones.Aceptar, delegate(object s, EventArgs a) { controlNivel.Foco(100); });                
                return;
            }
            // CT takes its Id from a second call to ObtenerIdSeleccionado. It is not taken from
            // idNivel.
            ConciliacionSaldos _con = new ConciliacionSaldos 
            { 
               Empresa = new EmpresaDTO(){Id=cboEmpresas.SelectedId},
               Sucursal = new SucursalDTO(){Id=cboSucursales.SelectedId},
               CT=new Core.CuentaTesoreriaNivel(){Id=controlNivel.ObtenerIdSeleccionado()},
               Serie=new IndicacionConciliacionSerie{Id=indicacionesConsolidacion.Serie.Id},               
               FechaInicio=indicacionesConsolidacion.FechaInicio.Value,
               FechaFin=indicacionesConsolidacion.FechaFin.Value,
               Tipo=tipo
            };

            AjaxRequest Ajax = new AjaxRequest
            {
                Uri = "Tesoreria/ObtenerMovimientosDelPeriodoConciliados",
                Params = new Dictionary<string, object>
                {
                    {"idEmp",_con.Empresa.Id},
                    {"idSuc",_con.Sucursal.Id},
                    {"idCuenTeso",_con.CT.Id},
                    {"idSerie",_con.Serie.Id},
                    {"fechaInicio",_con.FechaInicio.ToString("yyyyMMdd")},
                    {"fechaFin",_con.FechaFin.ToString("yyyyMMdd")},
                    {"tipo",_con.Tipo}
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    busy_estado_cuenta.IsBusy = false;
                    var result = a.Result;
                    ServerResult _result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), result);


                    ListaConciliacionBancaria _lista = new ListaConciliacionBancaria();
                    // If the server does not report success, the callback receives an empty list
                    // instead of null.
                    if (_result.success)
                    {
                        _lista = (ListaConciliacionBancaria)JsonManager.ConvertJsonToObject(typeof(ListaConciliacionBancaria), VelleLio.Base.Security.EncryptionHelper.Base64Decode(_result.message));                        
                    }

                    // Only tipo 1 and 2 also request balances, and that request is not awaited:
                    // the callback below runs whether or not the balance response has arrived.
                    // Tipo 5 skips it.
                    if (_con.Tipo == 1 || _con.Tipo == 2)
                    {
                        ObtenerSaldosMovimiento(_con);
                    }

                    // The list is passed as the sender argument, and callers cast it back.
                    callback(_lista, new EventArgs());
                }
            };
            Ajax.Request();
            // Raised after the request is sent and lowered in its response.
            // ObtenerSaldosMovimiento also lowers the same flag when its own response arrives.
            busy_estado_cuenta.IsBusy = true;
        }

        /// <summary>
        /// Loads tipo 1 into _lNosotros and rebuilds its paged list through AsignarPaginadorGrid.
        /// If the list has rows, it recomputes the current balance.
        /// </summary>
        private void ObtenerMovimientosNosotros(EventHandler callback=null)
        {                  
            ObtenerMovimientosConsulta(1, delegate(object s, EventArgs a)
            { 
                var _lista=(ListaConciliacionBancaria)s;
                grdNosotros.FuenteDatos = new ListaConciliacionBancaria();
                tcEstadoCuenta.SelectedIndex = 1;
                _lNosotros = _lista;
                _listaNosotros = AsignarPaginadorGrid(_listaNosotros, _lNosotros, grdNosotros, ctrlPaginadorNosotros);
               
                if (_lista.Count() > 0 && tcEstadoCuenta.SelectedIndex == 1)
                {
                    // Current balance = previous balance + credits − charges, each parsed from
                    // label text in the "#,##0.00" format. For example, 1,000.00 + 250.00 − 100.00
                    // gives 1,150.00.
                    lblTotalSaldoActual.Text = (decimal.Parse(lblTotalSaldoAnterior.Text) + decimal.Parse(lblTotalAbonos.Text) - decimal.Parse(lblTotalCargos.Text)).ToString("#,##0.00");
                }
                if( callback != null)
                {
                   callback(null, new EventArgs());
                }
            });
        }

        /// <summary>
        /// Loads tipo 2 into _lEllos and rebuilds its paged list. When rows exist, it writes their
        /// sums into the same charge and credit labels that the tipo 1 balance response fills,
        /// recomputes the current balance, and then refreshes the grid totals and the differences
        /// for tab 2.
        /// </summary>
        private void ObtenerMovimientosEllos(EventHandler callback = null)
        { 
            ObtenerMovimientosConsulta(2, delegate(object ss, EventArgs aa)
            {
                grdEllos.FuenteDatos = new ListaConciliacionBancaria();
                var _lista = (ListaConciliacionBancaria)ss;
                tcEstadoCuenta.SelectedIndex = 2;
                _lEllos = _lista;
                _listaEllos = AsignarPaginadorGrid(_listaEllos, _lEllos, grdEllos, ctrlPaginadorEllos);
                
                if (_lista.Count() > 0 && tcEstadoCuenta.SelectedIndex == 2)
                {
                    lblTotalCargos.Text=_lista.Sum(P=>P.Cargo).ToString("#,##0.00");
                    lblTotalAbonos.Text=_lista.Sum(P => P.Abono).ToString("#,##0.00");
                    lblTotalSaldoActual.Text=(decimal.Parse(lblTotalSaldoAnterior.Text)+ decimal.Parse(lblTotalAbonos.Text)- decimal.Parse(lblTotalCargos.Text)).ToString("#,##0.00");
                    ObtenerTotalesGrids(tcEstadoCuenta.SelectedIndex);
                    CalcularDiferencias(2);
                }
                if (callback != null)
                {
                    callback(null, new EventArgs());
                }
            });
        }

        /// <summary>
        /// Loads tipo 5 items. _lAnteriores and its pager are replaced only when the list is not
        /// empty; otherwise they keep their earlier contents.
        /// </summary>
        private void ObtenerMovimientosAnteriores(EventHandler callback = null)
        {
            ObtenerMovimientosConsulta(5, delegate(object sss, EventArgs aaa)
            {
                grdAnteriores.FuenteDatos = new ListaConciliacionBancaria();
                var _lista = (ListaConciliacionBancaria)sss;                
                if (_lista.Count() > 0)
                {
                    _lAnteriores = _lista;
                    _listaAnteriores = AsignarPaginadorGrid(_listaAnteriores, _lAnteriores, grdAnteriores, ctrlPaginadorAnteriores);
                    if (tcEstadoCuenta.SelectedIndex == 0) { 
                        // Unreconciled items are split by Tipo. Tipo 1 sums go to the charge and
                        // credit labels, and Tipo 2 sums go to the capture labels. This happens
                        // only while tab 0 is active.
                        lblTotalCargos.Text = _lista.Where(P=>!P.Conciliado).Where(P => P.Tipo==1).Sum(P => P.Cargo).ToString("#,##0.00");
                        lblTotalAbonos.Text = _lista.Where(P => !P.Conciliado).Where(P => P.Tipo == 1).Sum(P => P.Abono).ToString("#,##0.00");
                        lblTotalesCargosCaptura.Text = _lista.Where(P => !P.Conciliado).Where(P => P.Tipo == 2).Sum(P => P.Cargo).ToString("#,##0.00");
                        lblTotalesAbonosCaptura.Text = _lista.Where(P => !P.Conciliado).Where(P => P.Tipo == 2).Sum(P => P.Abono).ToString("#,##0.00");    
                    }
                }
                // These labels show whatever the balance fields hold at this moment, as set by the
                // last ObtenerSaldosMovimiento response for each side. They may still hold older
                // values if that response has not yet arrived.
                lblTotalSaldoAnterior.Text = _saldoAnterior.ToString("#,##0.00");
                lblTotalSaldoAnteriorEllos.Text = _saldoAnteriorEllos.ToString("#,##0.00");
                if (callback != null)
                {
                    callback(null, new EventArgs());
                }
            });
        }
   
        /// <summary>
        /// Copies input to output in blocks of up to 4096 bytes until Read returns 0. For example,
        /// 10,000 bytes are copied in reads of 4096, 4096 and 1808. Neither stream is flushed or
        /// closed here.
        /// </summary>
        static void PushData(Stream input, Stream output)
        {
            byte[] bytes = new byte[4096];
            int n;
            while ((n = input.Read(bytes, 0, bytes.Length)) != 0)
            {
                output.Write(bytes, 0, n);
            }
        }

        /// <summary>
        /// Fetches all three lists in one request to RecuperarConciliaciones, using the same
        /// filters as the individual queries. It replaces the Anteriores, Nosotros and Ellos lists,
        /// rebuilds their pagers, and then calls GuardarMovimientos. On a transport error, only the
        /// busy flag is cleared.
        /// </summary>
        private void ProcesoImportar()
        {
            AjaxRequest Ajax = new AjaxRequest
            {
                Uri = "Tesoreria/RecuperarConciliaciones",
                Params = new Dictionary<string, object>
                {
                    {"idEmp",cboEmpresas.SelectedId},
                    {"idSuc",cboSucursales.SelectedId},
                    {"idCuenTeso",controlNivel.ObtenerIdSeleccionado()},
                    {"idSerie",indicacionesConsolidacion.Serie.Id},
                    {"fechaInicio",indicacionesConsolidacion.FechaInicio.Value.ToString("yyyyMMdd")},
                    {"fechaFin",indicacionesConsolidacion.FechaFin.Value.ToString("yyyyMMdd")}
                }
            };
            Ajax.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
                busy_estado_cuenta.IsBusy = false;
                if (a.Error == null)
                {
                    ServerResult _result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    // Lista, Lista2 and Lista3 map in that order to Anteriores, Nosotros and
                    // Ellos. Each one is Base64-encoded JSON.
                    _lAnteriores = (ListaConciliacionBancaria)JsonManager.ConvertJsonToObject(typeof(ListaConciliacionBancaria), _result.Lista.Base64Decode());
                    _lNosotros = (ListaConciliacionBancaria)JsonManager.ConvertJsonToObject(typeof(ListaConciliacionBancaria), _result.Lista2.Base64Decode());
                    _lEllos = (ListaConciliacionBancaria)JsonManager.ConvertJsonToObject(typeof(ListaConciliacionBancaria), _result.Lista3.Base64Decode());
                    _listaAnteriores = AsignarPaginadorGrid(_listaAnteriores, _lAnteriores, grdAnteriores, ctrlPaginadorAnteriores);
                    _listaNosotros = AsignarPaginadorGrid(_listaNosotros, _lNosotros, grdNosotros, ctrlPaginadorNosotros);
                    _listaEllos = AsignarPaginadorGrid(_listaEllos, _lEllos, grdEllos, ctrlPaginadorEllos);
                    GuardarMovimientos();
                }
            };
            Ajax.Request();
            busy_estado_cuenta.IsBusy = true;
        }

        /// <summary>
        /// Sends the query object as Base64-encoded JSON in strObjeto. The response body is parsed
        /// straight into a ConciliacionSaldos, with no ServerResult wrapper, and replaces con. Tipo
        /// 1 fills the Nosotros labels and fields. Every other tipo fills the Ellos ones, and
        /// ObtenerMovimientosConsulta calls this only for tipo 1 and 2.
        /// </summary>
        private void ObtenerSaldosMovimiento(ConciliacionSaldos con)
        {
            AjaxRequest Ajax = new AjaxRequest
            {
                Uri = "Tesoreria/obtenerSaldosConciliacion",
                Params = new Dictionary<string, object>
                {
                    {"strObjeto",JsonManager.ConvertObjectToJSON(con).Base64Encode() },
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    busy_estado_cuenta.IsBusy = false;
                    var result = a.Result;
                    con = (ConciliacionSaldos)JsonManager.ConvertJsonToObject(typeof(ConciliacionSaldos), result);
                    if (con.Tipo == 1)
                    {
                        lblTotalSaldoAnterior.Text = con.SaldoAnterior.ToString("#,##0.00");
                        lblTotalCargos.Text = con.Cargos.ToString("#,##0.00");
                        lblTotalAbonos.Text = con.Abonos.ToString("#,##0.00");
                        // _saldoAnterior is read later by ObtenerMovimientosAnteriores to refill
                        // the previous-balance label.
                        _saldoAnterior = con.SaldoAnterior;
                        _totalCargoNosotros = (decimal)con.Cargos;
                        _totalAbonoNosotros = (decimal)con.Abonos;
                    }
                    else
                    {
                        lblTotalSaldoAnteriorEllos.Text = con.SaldoAnterior.ToString("#,##0.00");
                        lblTotalCargosEllos.Text = con.Cargos.ToString("#,##0.00");
                        lblTotalAbonosEllos.Text = con.Abonos.ToString("#,##0.00");
                        // _saldoAnteriorEllos feeds the Ellos previous-balance label in
                        // ObtenerMovimientosAnteriores in the same way.
                        _saldoAnteriorEllos = con.SaldoAnterior;
                        _totalCargoEllos = (decimal)con.Cargos;
                        _totalAbonoEllos = (decimal)con.Abonos;
                    }
                }
            };
            Ajax.Request();
            busy_estado_cuenta.IsBusy = true;
        }
    }
}
