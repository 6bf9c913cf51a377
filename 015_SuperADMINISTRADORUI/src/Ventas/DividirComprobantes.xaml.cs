/*
 * Splits one existing sales voucher, identified by origin company, branch, voucher type, series
 * and folio, into several vouchers for a destination company, branch, type and series, using an
 * entered amount. The Loaded handler wires the cascading combo reloads and the two buttons. Both
 * buttons end in Generar: preview runs it directly with esVistaPrevia true, while generate first
 * asks for confirmation. Generar validates every field, posts the request, decodes the returned
 * list and sends the new ids to ActualizarImportes. Only after that call answers does it show the
 * series/folio totals. The busy indicator is raised on load and lowered by the form-complete event
 * or by the response handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Ventas {
    public partial class DividirComprobantes : PaginaBase {
        /// <summary>
        /// Set on the first Loaded so that handlers and subscriptions attach only once; without it,
        /// a later Loaded would add duplicate handlers and fire each request several times.
        /// </summary>
        bool _cargo;

        /// <summary>
        /// Resolved through AdministradorPersistencia.ObtenerPadre on every access rather than
        /// cached, so each use in the Loaded handler repeats the lookup.
        /// </summary>
        PaginaBase Pbase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); } }

        Principal Principal { get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this); } }

        public DividirComprobantes() {
            InitializeComponent();
            Loaded += DividirComprobantes_Loaded;
        }

        void DividirComprobantes_Loaded(object sender, RoutedEventArgs e) {
            if (_cargo) return;
            _cargo = true;
            btnVistaPrevia.Boton_Click += (s, a) => Generar(true);
            btnGenerar.Boton_Click += btnGenerar_Boton_Click;
            Pbase.AyudaPagina = "Ayuda02-35Ventas-DividirComprobantes.htm";
            Pbase.Titulo = "Dividir comprobante en multiples comprobantes";
            Pbase.OcultarImprimir();
            Pbase.CajaTotalRegistros.Text = "";
            Pbase.ObtenerBarraBotones().Visibility = Visibility.Collapsed;
            // The indicator stays on until RequestManager_FormComplete lowers it once the base
            // page's form has finished loading.
            busy.IsBusy = true;

            Pbase.RequestManager.FormComplete += RequestManager_FormComplete;

            // Picking an origin company reloads the branch combo filtered by that company's id,
            // then moves focus to the branch; the destination pair below follows the same pattern.
            cboEmpresas.ElementoSeleccionado += (s, a) => {
                cboSucursal.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId, (ss, aa) => {
                    cboSucursal.Foco(0);
                }, null, "0");
            };
            cboEmpresas2.ElementoSeleccionado += (s, a) => {
                cboSucursal2.Recargar("entidad.Empresa.Id = " + cboEmpresas2.SelectedId, (ss, aa) => {
                    cboSucursal2.Foco(0);
                }, null, "0");
            };

            // The destination series is reloaded only when both destination company and branch are
            // already chosen; otherwise choosing a voucher type leaves the series list untouched.
            cboComprobante2.ElementoSeleccionado += (s, a) => {
                if (cboEmpresas2.SelectedId > 0 && cboSucursal2.SelectedId > 0) {
                    cboSerie2.Text = "";
                    cboSerie2.Recargar("entidad.Empresa.Id =" + cboEmpresas2.SelectedId + "and entidad.Sucursal.Id = " + cboSucursal2.SelectedId + " and entidad.TipoComprobante = " + cboComprobante2.SelectedId, (ss, aa) => {
                        // A single matching series is selected automatically, but focus still goes
                        // to the series combo.
                        if (cboSerie2.NumeroRegistros == 1) cboSerie2.SeleccionarPrimerItem();
                        cboSerie2.Foco(0);
                    }, null, "0");
                }
            };
            cboComprobante.ElementoSeleccionado += (s, a) => {
                if (cboEmpresas.SelectedId > 0 && cboSucursal.SelectedId > 0) {
                    cboSerie.Text = "";
                    cboSerie.Recargar("entidad.Empresa.Id =" + cboEmpresas.SelectedId + "and entidad.Sucursal.Id = " + cboSucursal.SelectedId + " and entidad.TipoComprobante = " + cboComprobante.SelectedId, (ss, aa) => {
                        // For the origin side, a single series is selected and focus jumps to the
                        // folio box; with zero or several series the user must choose, so focus
                        // stays on the series.
                        if (cboSerie.NumeroRegistros == 1) {
                            cboSerie.SeleccionarPrimerItem();
                            txtFolio.Foco(0);
                        } else
                            cboSerie.Foco(0);
                    }, null, "0");
                }
            };
        }

        void btnGenerar_Boton_Click(object sender, EventArgs e) {
            // The split cannot be undone, so Generar runs only when Aceptar is pressed; cancelling
            // leaves everything unchanged.
            CajaAlerta.Mostrar("¿Está seguro de dividir el Comprobante? el proceso no se podrá revertir.",
                    enumTipoAlerta.Confirmacion, enumTipoSecuenciaBotones.Aceptar_Cancelar,
                    (ss, aa) => {
                        if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Aceptar))
                            Generar();
                    });
        }

        /// <summary>
        /// Checks run in a fixed order: origin fields, folio, destination fields, then amount. The
        /// first gap shows an error and focuses its control. Series are validated by SelectedId but
        /// sent as their Text.
        /// </summary>
        void Generar(bool esVistaPrevia = false) {
            bool esVistaPrevia_ = esVistaPrevia;
            if (cboEmpresas.SelectedId == 0) {
                CajaAlerta.Mostrar("Debe de indicar la Empresa.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (a, s) => cboEmpresas.Foco(0));
                return;
            }
            if (cboSucursal.SelectedId == 0) {
                CajaAlerta.Mostrar("Debe de indicar la Sucursal.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (a, s) => cboSucursal.Foco(0));
                return;
            }
            if (cboComprobante.SelectedId == 0) {
                CajaAlerta.Mostrar("Debe de indicar el Comprobante.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (a, s) => cboComprobante.Foco(0));
                return;
            }
            if (cboSerie.SelectedId == 0) {
                CajaAlerta.Mostrar("Debe de indicar la Serie", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (a, s) => cboSerie.Foco(0));
                return;
            }
            if (string.IsNullOrEmpty(txtFolio.Text)) {
                CajaAlerta.Mostrar("Debe de indicar el Folio", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (a, s) => txtFolio.Foco(0));
                return;
            }
            if (cboEmpresas2.SelectedId == 0) {
                CajaAlerta.Mostrar("Debe de indicar la Empresa.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (a, s) => cboEmpresas2.Foco(0));
                return;
            }
            if (cboSucursal2.SelectedId == 0) {
                CajaAlerta.Mostrar("Debe de indicar la Sucursal.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (a, s) => cboSucursal2.Foco(0));
                return;
            }
            if (cboComprobante2.SelectedId == 0) {
                CajaAlerta.Mostrar("Debe de indicar el Comprobante.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (a, s) => cboComprobante2.Foco(0));
                return;
            }
            if (cboSerie2.SelectedId == 0) {
                CajaAlerta.Mostrar("Debe de indicar la Serie", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (a, s) => cboSerie2.Foco(0));
                return;
            }
            if (string.IsNullOrEmpty(txtImporte.Text)) {
                CajaAlerta.Mostrar("Debe de indicar el Importe de los Comprobantes.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (a, s) => txtImporte.Foco(0));
                return;
            }
            // A parsed amount of zero is rejected with the same message as an empty one.
            if (decimal.Parse(txtImporte.Text) == 0) {
                CajaAlerta.Mostrar("Debe de indicar el Importe de los Comprobantes.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (a, s) => txtImporte.Foco(0));
                return;
            }

            // The previous result is hidden and cleared before the new request, so a failed run
            // does not leave stale output on screen.
            txtResultado.Text = "";
            txtResultado.Visibility = Visibility.Collapsed;
            busy.IsBusy = true;
            new AjaxRequest {
                Uri = "Ventas/DividirComprobante",
                Params = new Dictionary<string, object> {
                    { "idEmpOrigen",cboEmpresas.SelectedId},
                    {"idSucOrigen",cboSucursal.SelectedId },
                    {"idCompOrigen",cboComprobante.SelectedId },
                    {"serieOrigen",cboSerie.Text },
                    {"folioOrigen",txtFolio.Text },

                    {"idEmpDestino",cboEmpresas2.SelectedId},
                    {"idSucDestino",cboSucursal2.SelectedId },
                    {"idCompDestino",cboComprobante2.SelectedId },
                    {"serieDestino",cboSerie2.Text },
                    {"importe",txtImporte.Text },
                    {"esVistaPrevia",esVistaPrevia_ }
				},
                AjaxResponse = (s, a) => {
                    // On failure the server message is shown and busy is lowered; on success the
                    // message holds Base64-encoded JSON of the generated list.
                    var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (!result.success) {
                        busy.IsBusy = false;
                        CajaAlerta.Mostrar(result.message, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, null);
                    } else {
                        var result2 = (ListaDivisionComprobante)JsonManager.ConvertJsonToObject(typeof(ListaDivisionComprobante), Security.Base64Decode(result.message));
                        txtResultado.Visibility = Visibility.Visible;
                        var ids = "";
                        string folios = "";
                        // Builds a comma-joined id list plus one line per voucher, formatted as
                        // "SerieFolio => total". The total shows thousands separators and 2 to 6
                        // decimals, so 1234.5 appears as "1,234.50".
                        foreach (DivisionComprobante item in result2) {
                            ids += item.Id + ",";
                            folios += item.SerieFolio + " => " + item.Total.ToString("#,##0.00####") + "\r\n";
                        }
                        // Drops the trailing comma, turning "12,13," into "12,13" for the
                        // ActualizarImportes parameter.
                        ids = ids.Substring(0, ids.Length - 1);
                        // Busy stays on, and the result text is shown only after the amount-update
                        // request replies.
                        ActualizarImportes(ids, (ss, aa) => {
                            busy.IsBusy = false;
                            CajaAlerta.Mostrar(((esVistaPrevia_) ? "[VISTA PREVIA] \r\n" : "") + "Se generaron Comprobantes", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, null);
                            if (esVistaPrevia_) {
                                folios = "Resultado de la Vista Previa:\r\n" + folios;
                            } else {
                                folios = "Comprobantes generados:\r\n" + folios;
                            }
                            txtResultado.Text = folios;
                        });
                    }
                }
            }.Request(null, null);
        }

        /// <summary>
        /// Posts the id list to Ventas/ActualizarImportesPorIds and invokes cb whenever a response
        /// arrives, without inspecting what it contains.
        /// </summary>
        void ActualizarImportes(string ids, EventHandler cb) {
            new AjaxRequest {
                Uri = "Ventas/ActualizarImportesPorIds",
                Params = new Dictionary<string, object> {
                    { "ids",ids}
                },
                AjaxResponse = (s, a) => {
                    cb.Invoke(null, new EventArgs());
                }
            }.Request(null, null);
        }

        /// <summary>
        /// Ends the loading state begun in the Loaded handler and puts focus on the first origin
        /// field.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e) {
            busy.IsBusy = false;
            cboEmpresas.Foco(0);
        }
    }
}
