/*
 * Drives part of the cheque-voucher issuing page: it checks the form's inputs, opens helper
 * windows and feeds what they return back into ComprobanteActual, the combos and the accounting
 * capture control ctrlCaptura. SumarTotalCapturado recomputes the charge, credit and
 * chequebook-credit fields from ctrlCaptura's rows and runs after a policy is loaded from another
 * window. FormComplete starts the page with a chain of asynchronous callbacks: combos, company,
 * capture structure, branches, shared-catalog lookup, special options, payment type, chequebook
 * and series. The busy indicator busy_emitir_comprobantes_cheques is switched on before each
 * asynchronous step and off where the chain ends or needs the user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using C1.Silverlight;
using Microsoft.Maps.MapControl;
using SuperADMINISTRADOR.UI.Catalogos.Empresa;
using SuperADMINISTRADOR.UI.Contabilidad.CapturaPoliza;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Core.Reportes.Contabilidad;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Base.Global;
using SuperADMINISTRADOR.UI.Tesoreria.Cheques;
using SuperADMINISTRADOR.UI.Contabilidad;
using SuperADMINISTRADOR.UI.Tesoreria.CargoCuenta;
using SuperADMINISTRADOR.UI.Tesoreria;

namespace SuperADMINISTRADOR.UI.Tesoreria.Cheques
{
    public partial class EmitirComprobantesCheques : PaginaBase
    {
        /// <summary>
        /// Opens the branch-application window for the current voucher, but only once a nonzero
        /// amount to credit is set; otherwise it alerts and moves focus to the credit box.
        /// </summary>
        private void AbrirSucursalesAplica()
        {
            if (ComprobanteActual != null)
            {
                // Para el Abono pide la cantidad
                if (ComprobanteActual.Abonar == 0)
                {
                    string mensaje = "Debe indicar una cantidad a abonar";

                    CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Ok, enumTipoSecuenciaBotones.Aceptar,
                        (_, __) =>
                        {
                            txtAbonar.Foco(100);
                        });
                }
                else
                {
                    // Starts an empty list when none exists, so the window always gets a non-null
                    // collection to edit.
                    if (ComprobanteActual.SucursalesAplica == null)
                    {
                        ComprobanteActual.SucursalesAplica = new ListaChequeSucursales();
                    }

                    // Abre ventana poniendo el IdEmpresa, Sucursales Aplica seleccionadas el Rfc del Proveedor
                    EmitirComprobantesChequesSucursalesAplica _ventanaAplica = new EmitirComprobantesChequesSucursalesAplica(ComprobanteActual.Empresa.Id, ComprobanteActual.SucursalesAplica, ComprobanteActual.Abonar, ComprobanteActual.Proveedor.Rfc, cboEmpresa.SelectedItem.Extra.Split(' ')[0]);
                    // The window sends the edited list as the sender; it replaces the voucher's
                    // list, the back link shows only when at least one branch was chosen, and the
                    // toolbar is marked as modified.
                    _ventanaAplica.Click_Aceptar += (ss, aa) =>
                    {
                        ComprobanteActual.SucursalesAplica = (ListaChequeSucursales)ss;
                        linkSucursalesAplicaBack.Visibility = ComprobanteActual.SucursalesAplica.Count > 0 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                    };

                    _ventanaAplica.Show();
                }
            }
        }

        /// <summary>
        /// Paints green each row whose detail has a non-null AbonoLiquida; a null list is ignored.
        /// </summary>
        private void CambiarFondoColorGrid(ListaChequeDetalle _lcd)
        {
            if (_lcd != null)
            {
                for (int i = 0; i < _lcd.Count; i++)
                {
                    if (_lcd[i].AbonoLiquida != null)
                    {
                        // The grid row index is shifted by one, so list item 0 paints grid row 1
                        // and item 3 paints grid row 4.
                        gridComprobantes.CambiarColorRenglon("#b8ff66", "#000000", Convert.ToInt32(i+1));
                    }
                }
            }
        }
        /// <summary>
        /// Lets the user pick an existing policy of type _idTipoPoliza from the emission date's
        /// year and copies its detail lines into ctrlCaptura; without a date it alerts and focuses
        /// the date field.
        /// </summary>
        private void AbrirTomarPoliza()
        {
            if (txtFechaEmision.Fecha != null)
            {
                CapturadePolizasTomarPoliza _ventana = new CapturadePolizasTomarPoliza(cboEmpresa.SelectedId, cboSucursal.SelectedId, _idTipoPoliza, txtFechaEmision.Fecha.Value.Year);
                _ventana.SeleccionoPoliza += (ss, aa) =>
                {
                        // The picker gives the chosen policy id as the sender; the full policy is
                        // then fetched by that id.
                        ServiciosCapturaPoliza.BuscarPolizaId(Convert.ToInt32(ss), (sss, aaa) =>
                            {
                                CapturaPoliza capturaPoliza = (CapturaPoliza)sss;

                                // Each copied line gets Id 0, no parent policy reference, a fresh
                                // empty CapturasSAT and no RecuperacionIVA, so nothing from the
                                // fetched policy's own records stays attached.
                                foreach (CapturaPolizaDetalle detalle in capturaPoliza.CapturaPolizaDetalle)
                                {
                                    detalle.Id = 0;
                                    detalle.CapturaPoliza = null;
                                    detalle.CapturasSAT = new CapturasSAT();
                                    detalle.RecuperacionIVA = null;
                                }

                                ctrlCaptura.FuenteDatos = capturaPoliza.CapturaPolizaDetalle;

                                // A null concept becomes an empty string in the general concept
                                // box.
                                txtConceptoGeneral.Text = !String.IsNullOrEmpty(capturaPoliza.Concepto) ? capturaPoliza.Concepto : "";

                                // Totals are recomputed from the new rows before the toolbar is
                                // marked as modified.
                                SumarTotalCapturado();
                                Barra.ModificarBarra(true);
                            });
                };
                _ventana.Show();
            }
            else
            {
                string mensaje = "debe seleccionar la fecha del cheque ";

                CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Ok, enumTipoSecuenciaBotones.Aceptar,
                    (_, __) =>
                    {
                        txtFechaEmision.Foco(0);
                    });
            }
        }
        /// <summary>
        /// Asks the server for the supplier's advances that still have a balance in the selected
        /// company and branch, and alerts with their total; it reads
        /// ComprobanteActual.Proveedor.Id, so a supplier must be set first.
        /// </summary>
        public void ObtenerAnticiposConSaldo()
        {
            AjaxRequest _ajax = new AjaxRequest();
            _ajax.Uri = "Tesoreria/ObtenerAnticiposConSaldo";
            _ajax.Params = new Dictionary<string, object>()
            {
                { "idEmp", cboEmpresa.SelectedId },
                { "idSuc", cboSucursal.SelectedId },
                { "idProveedor", ComprobanteActual.Proveedor.Id} 
            };
            _ajax.AjaxResponse = (s, a) =>
            {
                ListaProgramacionChequeDetalle _anticipos = (ListaProgramacionChequeDetalle)JsonManager.ConvertJsonToObject(typeof(ListaProgramacionChequeDetalle), a.Result);

                // An empty result shows nothing.
                if (_anticipos.Count > 0)
                {
                    // Balances are summed and the sign is flipped for display: balances of -100
                    // and -50 give -150, shown as "150.00". The format keeps at least two and at
                    // most six decimals.
                    var _total = _anticipos.Sum(p => p.Saldo);

                    CajaAlerta.Mostrar("Tiene anticipos disponibles para aplicar.\n\nTotal de Anticipos: " + (_total * -1).ToString("#,##0.00####"), enumTipoAlerta.Ok, enumTipoSecuenciaBotones.Aceptar,
                    null);
                }
            };
            _ajax.Request();
        }

        /// <summary>
        /// Opens the expense-payment popup for the current supplier; a missing supplier or one with
        /// Id 0 gives the same alert and focuses the supplier box.
        /// </summary>
        void etqPagoGasto_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (ComprobanteActual.Proveedor != null)
            {
                if (ComprobanteActual.Proveedor.Id != 0)
                {
                    PopupPagoGastos _ventana = new PopupPagoGastos(cboEmpresa.SelectedId, cboSucursal.SelectedId, ComprobanteActual.Proveedor, ComprobanteActual.IdsGastos);
                    _ventana.CerroVentana += (ss, aa) =>
                    {
                        // The popup closes with an object array: item 0 is the amount, written to
                        // both the credit and the available boxes, and item 1 is the string kept
                        // in IdsGastos.
                        if (!string.IsNullOrEmpty(ss.ToString()))
                        {
                            object[] datos = (object[])ss;

                            txtAbonar.Text = datos[0].ToString();
                            txtDisponible.Text = datos[0].ToString();
                            ComprobanteActual.IdsGastos = datos[1].ToString();

                            // Currency and treasury concept are changed only when the matching
                            // field holds a nonzero id; otherwise the current choice stays.
                            if (_idmonedaGasto != 0)
                            {
                                cboMoneda.SelectedId = _idmonedaGasto;
                            }

                            if (_idConceptIEGasto != 0)
                            {
                                cboConceptoTesoreria.SelectedId = _idConceptIEGasto;
                            }
                        }
                    };

                    _ventana.Show();
                }
                else
                {
                    string mensaje = "Debe de indicar el Proveedor.";

                    CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Ok, enumTipoSecuenciaBotones.Aceptar,
                                (_, __) =>
                                {
                                    txtProveedor.Foco(0);
                                });
                }
            }
            else
            {
                string mensaje = "Debe de indicar el Proveedor.";

                CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Ok, enumTipoSecuenciaBotones.Aceptar,
                                (_, __) =>
                                {
                                    txtProveedor.Foco(0);
                                });
            }
        }

        /// <summary>
        /// Asks which company and branch supply catalogs to the selected branch and gives both ids
        /// to ctrlCaptura; with no branch selected (id 0 or less) nothing is sent and the callback
        /// is not invoked.
        /// </summary>
        private void VerificarComparteCatalogos(EventHandler callback = null)
        {
            if (cboSucursal.SelectedId > 0)
            {
                AjaxRequest ajax = new AjaxRequest();
                ajax.Uri = "Configuracion/VerificarComparteCatalogos";

                ajax.Params = new Dictionary<string, object>()
                {
                    { "idSucursal",cboSucursal.SelectedId }
                };

                ajax.AjaxResponse = (s, a) =>
                {
                    // The reply is "companyId|branchId"; int.Parse throws if either part is
                    // missing or not numeric.
                    string[] datos = a.Result.Split('|');
                    _idEmpresaObtieneCatalogo = int.Parse(datos[0]);
                    _idSucursalObtieneCatalogo = int.Parse(datos[1]);

                    ctrlCaptura.IdEmpresaCatalogo = _idEmpresaObtieneCatalogo;
                    ctrlCaptura.IdSucursalCatalogo = _idSucursalObtieneCatalogo;

                    // Busy is switched off before the callback runs, so a callback that starts
                    // more work must switch it on again itself.
                    busy_emitir_comprobantes_cheques.IsBusy = false;

                    if (callback != null)
                    {
                        callback(null, new EventArgs());
                    }
                };

                ajax.Request();

                // Busy is switched on after the request is sent; the response handler switches it
                // off.
                busy_emitir_comprobantes_cheques.IsBusy = true;
            }
        }

        /// <summary>
        /// Recomputes the charge, credit and chequebook-credit fields from ctrlCaptura's rows,
        /// updates the total labels and returns charges minus credits; with no rows the fields stay
        /// at zero and it returns 0.
        /// </summary>
        private decimal SumarTotalCapturado()
        {
            cargos = 0;
            abonos = 0;
            abonoChequera=0;

            if (ctrlCaptura.FuenteDatos != null)
            {
                ListaCapturaPolizaDetalle ccds = ctrlCaptura.FuenteDatos;

                foreach (CapturaPolizaDetalle ccd in ccds)
                {
                    cargos += ccd.ImporteCargo;
                    abonos += ccd.ImporteAbono;

                    // When the chequebook's ledger account is known (id above 0), only credits on
                    // that account count; otherwise credits count on accounts whose
                    // OperacionAdicional has Clave 4.
                    if (_idCuentaContableChequera > 0)
                    {
                        if (_idCuentaContableChequera == ccd.CuentaContable.Id)
                        {
                            abonoChequera += ccd.ImporteAbono;
                        }
                    }
                    else
                    {
                        if (ccd.CuentaContable.OperacionAdicional != null)
                        {
                            if (ccd.CuentaContable.OperacionAdicional.Clave == 4)
                            {
                                abonoChequera += ccd.ImporteAbono;
                            }
                        }
                    }

                }

                lblTotalCargos.Text = (cargos).ToString("#,##0.00####");
                lblTotalAbonos.Text = (abonos).ToString("#,##0.00####");

                // For charges of 1,000.00 and credits of 950.00 the difference label shows
                // "50.00", the same value the method returns.
                lblTotalDiferencia.Text = (cargos - abonos).ToString("#,##0.00####");

                // The row label shows one fewer than the number of rows: 5 rows display as 4.
                lblTotalRenglones.Text = (ccds.Count - 1).ToString("#,##0");
            }

            return (cargos - abonos);
        }

        private void RequestManager_FormComplete(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs when the page has loaded: after the combos are filled it either loads the cheque
        /// given by _idCheque or prepares a new one from the connection's company and branch.
        /// </summary>
        private void FormComplete()
        {
            ObtenerCombos((_, __) =>
            {
                busy_emitir_comprobantes_cheques.IsBusy = false;
                // The policy combo is hidden while the invoices tab is titled "Comprobantes con
                // saldo".
                if (tabFacturasPagar.Header.ToString() == "Comprobantes con saldo")
                {
                    cboPoliza.Visibility = Visibility.Collapsed;
                }

                if (_idCheque > 0)
                {
                    BuscarChequePorId(_idCheque);
                }
                else
                {
                    busy_emitir_comprobantes_cheques.IsBusy = true;


                    // A new cheque defaults to the company of the current connection; if that
                    // leaves no company selected, the chain stops with focus on the company combo.
                    cboEmpresa.SelectedId = Principal.DatosConexion.idEmpresa;

                    if (cboEmpresa.SelectedId == 0)
                    {
                        busy_emitir_comprobantes_cheques.IsBusy = false;
                        cboEmpresa.Foco(100);
                    }
                    else
                    {
                        string _rfc = cboEmpresa.SelectedItem.Extra.Split(' ')[0];
                        ctrlCaptura.Rfc = _rfc;

                        ComprobanteActual.Empresa.Nombre = cboEmpresa.SelectedItem.Nombre;

                        // The branch combos and the supplier lookup are filled only after
                        // ctrlCaptura has rebuilt its structure for the connection's company and
                        // branch.
                        ctrlCaptura.ReiniciarEstructuraCtrlNivel(Principal.DatosConexion.idEmpresa, Principal.DatosConexion.idSucursal, (rs, ra) =>
                        {
                            cboSucursal.ItemsSource = _principal.ObtenerSucursalesCombo(Principal.DatosConexion.idEmpresa);
                            cboSucursal.SelectedId = Principal.DatosConexion.idSucursal;

                            cboSucursalPoliza.ItemsSource = _principal.ObtenerSucursalesCombo(Principal.DatosConexion.idEmpresa);
                            cboSucursalPoliza.SelectedId = Principal.DatosConexion.idSucursal;

                            txtProveedor.IdEmpresa = cboEmpresa.SelectedId;
                            txtProveedor.IdSucursal = cboSucursal.SelectedId;
                            // The supplier lookup gets its company and branch before loading its
                            // catalog, so it loads for the current selection.
                            txtProveedor.CargarCatalogo();

                            if (cboSucursal.SelectedId == 0)
                            {
                                busy_emitir_comprobantes_cheques.IsBusy = false;
                                cboSucursal.Foco(100);
                            }
                            else
                            {
                                // Shared-catalog ids must be known before the special options and
                                // the payment data are set.
                                VerificarComparteCatalogos((sv, sa) =>
                                {
                                    BuscarOpcionesEspeciales((ss, aa) =>
                                    {
                                        txtFolio.Text = "";
                                        txtProveedor.Text = "";

                                        // A payment type, and then a chequebook, is picked only
                                        // when exactly one exists; with none or several the chain
                                        // stops and the user is sent to that combo.
                                        if (((ListaConsultaGenerica)cboTipoPago.ItemsSource).Count == 1)
                                        {
                                            cboTipoPago.SelectedId = ((ListaConsultaGenerica)cboTipoPago.ItemsSource)[0].Id;

                                            cboChequeraRecargar(cboEmpresa.SelectedId, cboSucursal.SelectedId, cboTipoPago.SelectedId, (ssss, aaaa) =>
                                            {
                                                if (((ListaConsultaGenerica)cboChequera.ItemsSource).Count == 1)
                                                {
                                                    cboChequera.SelectedId = ((ListaConsultaGenerica)cboChequera.ItemsSource)[0].Id;

                                                    // The series is selected only after the chequebook's
                                                    // ledger account is found, which SumarTotalCapturado
                                                    // later uses to sum chequebook credits.
                                                    BuscarCuentaContableChequera(cboEmpresa.SelectedId, cboChequera.SelectedId, (cs, ca) =>
                                                    {
                                                        ElementoSeleccionadoSerie();
                                                    });
                                                }
                                                else
                                                {
                                                    busy_emitir_comprobantes_cheques.IsBusy = false;
                                                    cboChequera.Foco(1);
                                                }
                                            });
                                        }
                                        else
                                        {
                                            busy_emitir_comprobantes_cheques.IsBusy = false;
                                            cboTipoPago.Foco(1);
                                        }
                                    });
                                });
                            }
                        });

                        // Set after ReiniciarEstructuraCtrlNivel is started; its callback chain
                        // turns busy off where it stops for user input.
                        busy_emitir_comprobantes_cheques.IsBusy = true;
                    }
                }
            });
        }
    }
}
