/*
 * Collects one or more related fiscal UUIDs and a relation type for a sale, then returns them to
 * the opener through CerroVentana. Combos fill only after the base popup's request manager raises
 * FormComplete, and choosing a receipt type reloads the series list. Buscar looks up a UUID by
 * receipt type, series and folio on the server and fills or extends the UUID box. F2 in the folio
 * box picks a UUID from a canceled-receipts popup instead. Aceptar validates and raises
 * CerroVentana with an object array as sender, and Cancelar raises it with null.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using System.Collections.Generic;
using System.Windows.Input;
using SuperADMINISTRADOR.UI.Ventas.Parcialidades33;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Ventas {
    public partial class PopupUUIDRelacionado : Popup {
        int _idEmpresa;
        int _idSucursal;
        int _idCliente;
        bool _esPago;
        /// <summary>
        /// Set while the canceled-receipts popup is open so a repeated F2 does not open a second
        /// one. It is cleared in that popup's CerroVentana handler.
        /// </summary>
        bool abriendo;
        /// <summary>
        /// The sender carries the result: object[] { UUID text, relation type id, refacturación
        /// flag } on accept, or null on cancel.
        /// </summary>
        public event EventHandler CerroVentana;

        public PopupUUIDRelacionado(int idEmpresa, int idSucursal, bool esPago = false, int idCliente = 0) {
            InitializeComponent();
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            _esPago = esPago;
            // Only the F2 hint depends on payment mode. The F2 handler itself runs in either mode.
            if (_esPago) {
                txtFolio.MensajeFoco = "Presione F2 para  ver Recibos cancelados";
            }
            txtFolio.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtFolio_CajaTexto_KeyDown);
            _idCliente = idCliente;
            // The busy indicator stays on until the branch combo finishes loading in
            // RequestManager_FormComplete.
            busy.IsBusy = true;
            // Series are filtered by receipt type, so each new selection reloads them and then
            // moves focus to the series combo.
            cboComprobante.ElementoSeleccionado += (s, a) => {
                this.RecargarSeries((ss, aa) => {
                    cboSerie.Foco(0);
                });
            };
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            btnBuscar.Boton_Click += new EventHandler(btnBuscar_Boton_Click);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            this.Loaded += new RoutedEventHandler(PopupUUIDRelacionado_Loaded);
        }

        void txtFolio_CajaTexto_KeyDown(object sender, KeyEventArgs e) {
            if (e.Key.Equals(Key.F2)) {
                //Abrimos el popup de los recibos cancelados
                if (abriendo) {
                    return;
                }
                abriendo = true;
                // Uses the branch chosen in the combo when there is one, otherwise the branch
                // given to the constructor. Buscar and RecargarSeries use the same fallback.
                PopupRecibosCancelados _popup = new PopupRecibosCancelados(
                    _idEmpresa, cboSucursal.SelectedId > 0 ? cboSucursal.SelectedId : _idSucursal, _idCliente);
                _popup.CerroVentana += (s,a) => {
                    abriendo = false;
                    // The child popup reports the chosen UUID as its sender. Null means nothing
                    // was picked, so focus goes back to the folio box.
                    if (s != null) {
                        this.txtUUID.Text = s.ToString();
                        this.btnAceptar.Foco(1);
                    }
                    else {
                        this.txtFolio.Foco(1);
                    }
                };
                _popup.Show();
            }
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e) {
            //Validamos
            if (cboTipoRelacion.SelectedId == 0) {
                CajaAlerta.Mostrar(
                    "Debe de indicar el Tipo de Relación.",
                    enumTipoAlerta.Normal, enumTipoSecuenciaBotones.Aceptar,
                    (s, a) => cboTipoRelacion.Foco(50));
                return;
            }
            if (string.IsNullOrEmpty(txtUUID.Text)) {
                CajaAlerta.Mostrar(
                    "Debe de indicar el o los UUIDs.",
                    enumTipoAlerta.Normal, enumTipoSecuenciaBotones.Aceptar,
                    (s, a) => txtUUID.Foco(50));
                return;
            }
            // When refacturación is checked, the popup closes only if the user answers Sí, with
            // true as the third element. Answering No leaves it open.
            if (chkRefacturacion.IsChecked) {
                CajaAlerta.Mostrar(
                    "¿Esta seguro que es una Refacturación?",
                    enumTipoAlerta.Normal, enumTipoSecuenciaBotones.SiNo,
                    (s, a) => {
                        if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Si)) {
                            this.Close();
                            CerroVentana(new object[] { txtUUID.Text, cboTipoRelacion.SelectedId, true }, new EventArgs());
                        }
                    });
                return;
            }
            this.Close();
            CerroVentana(new object[] { txtUUID.Text, cboTipoRelacion.SelectedId, false }, new EventArgs());
        }

        void btnCancelar_Boton_Click(object sender, EventArgs e) {
            this.Close();
            // A null sender tells subscribers the user cancelled.
            CerroVentana(null, new EventArgs());
        }

        void btnBuscar_Boton_Click(object sender, EventArgs e) {
            //Validamos
            if (cboComprobante.SelectedId == 0) {
                CajaAlerta.Mostrar(
                    "Debe de indicar el Tipo de Comprobante.",
                    enumTipoAlerta.Normal, enumTipoSecuenciaBotones.Aceptar,
                    (s, a) => cboComprobante.Foco(50));
                return;
            }
            if (cboSerie.SelectedId == 0) {
                CajaAlerta.Mostrar(
                    "Debe de indicar la Serie.",
                    enumTipoAlerta.Normal, enumTipoSecuenciaBotones.Aceptar,
                    (s, a) => cboSerie.Foco(50));
                return;
            }
            if (string.IsNullOrEmpty(txtFolio.Text)) {
                CajaAlerta.Mostrar(
                    "Debe de indicar el Folio.",
                    enumTipoAlerta.Normal, enumTipoSecuenciaBotones.Aceptar,
                    (s, a) => txtFolio.Foco(50));
                return;
            }
            busy.IsBusy = true;
            new AjaxRequest {
                Uri = "Ventas/ObtenerUUIDPorIdVenta",
                Params = new Dictionary<string, object> {
                    { "idempresa", _idEmpresa},
                    { "idsucursal", cboSucursal.SelectedId > 0 ? cboSucursal.SelectedId : _idSucursal},
                    { "idTipoComp", cboComprobante.SelectedId},
                    { "serie", cboSerie.Text },
                    { "folio", txtFolio.Text},
                },
                AjaxResponse = (s, a) => {
                    busy.IsBusy = false;
                    // An empty response means no sale matched the type, series and folio.
                    if (string.IsNullOrEmpty(a.Result)) {
                        CajaAlerta.Mostrar(
                            "No se encontró el Comprobante indicado, verifique.",
                            enumTipoAlerta.Normal, enumTipoSecuenciaBotones.Aceptar,
                            (ss, aa) => txtFolio.Foco(50));
                        return;
                    }
                    // The response is split on '|' into UUID and client id. For example, "X|15"
                    // gives UUID "X" and client 15.
                    string folioFiscalRelacionado = a.Result.Split('|')[0];
                    int IdClienteVenta = int.Parse(a.Result.Split('|')[1]);
                    //Validamos que tipo de Relación selecciono, por lo tanto insertamos el text según sea el caso
                    if (string.IsNullOrEmpty(txtUUID.Text) && cboTipoRelacion.SelectedId != 1) {
                        if (IdClienteVenta == _idCliente || _idCliente == 0) {
                            txtUUID.Text = folioFiscalRelacionado;
                        } else {
                            CajaAlerta.Mostrar(
                                "El recibo a sustituir no pertenece al mismo cliente, verifique.",
                                enumTipoAlerta.Normal, enumTipoSecuenciaBotones.Aceptar,
                                (ss, aa) => txtFolio.Foco(50));
                            return;
                        }
                    } else {
                        txtUUID.Text += "," + folioFiscalRelacionado;
                    }
                }
            }.Request();
        }

        void PopupUUIDRelacionado_Loaded(object sender, RoutedEventArgs e) {
            // Combo loading is deferred to the request manager's FormComplete, which is hooked
            // only once the popup has loaded.
            base.PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
        }

        void RequestManager_FormComplete(object sender, EventArgs e) {
            // In payment mode only receipt types with Tipo.Clave = 58 are listed. Otherwise the
            // filter is empty. Branches load only after receipt types finish.
            this.cboComprobante.Recargar(
                _esPago ? "entidad.Tipo.Clave = 58 " : ""
                , (sss, aaa) => {
                // Outside payment mode the user picks the relation type, so it gets focus once
                // branches are loaded.
                if (_esPago == false) {
                    this.cboSucursal.Recargar("entidad.Empresa.Id = " + _idEmpresa, (ss, aa) => {
                        busy.IsBusy = false;
                        this.cboTipoRelacion.Foco(10);
                    }, null, "0");
                }
                else {
                    // In payment mode the relation type is fixed at 4 and locked, so Aceptar
                    // always reports 4 unless the user changes nothing.
                    this.cboTipoRelacion.IsEnabled = false;
                    this.cboTipoRelacion.SelectedId = 4;  //Si es refacturacion
                    //Esto lo ejecutamos por qu parece que cambia el tipo de relación por otro diferente
                    //al que selecciono el usuario
                    this.cboComprobante.SelectedId = this.cboComprobante.SelectedId;
                    this.cboSucursal.Recargar("entidad.Empresa.Id = " + _idEmpresa, (ss, aa) => {
                        busy.IsBusy = false;
                        // Focus starts on the branch combo because the relation type cannot be
                        // edited here.
                        this.cboSucursal.Foco(10);
                    }, null, "0");
                }
                
            }, null, "0");
        }

        /// <summary>
        /// Reloads series for the company, the effective branch and the selected receipt type, then
        /// invokes the callback. The only caller passes a callback that focuses the series combo.
        /// </summary>
        void RecargarSeries(EventHandler callback = null) {
            cboComprobante.CancelarNavegacion = true;
            this.cboSerie.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1} and entidad.TipoComprobante.Id={2}",
                    _idEmpresa, cboSucursal.SelectedId > 0 ? cboSucursal.SelectedId : _idSucursal, cboComprobante.SelectedId), (sende, args) => {
                        callback.Invoke(null, new EventArgs());
                    }, null, "0");
        }
    }
}
