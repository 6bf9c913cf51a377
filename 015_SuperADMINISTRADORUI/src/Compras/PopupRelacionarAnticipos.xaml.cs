/*
 * Lets the user choose supplier advances to apply against a purchase or expense amount, and
 * returns the chosen advances to the caller. Once loaded, the popup fetches the supplier's
 * advances that still have a balance and merges in the advances already applied on the given
 * compra or gasto. It binds the merged list to the grid and shows the amount used and the amount
 * left to pay. Editing the grid converts between a percentage (column 5) and an amount (column 6)
 * of each row's Saldo, and ticking a row's checkbox fills in an amount. Accept checks the total
 * and asks for confirmation, then raises CerroVentana with the rows to apply as sender, or null,
 * and closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Compras {
    public partial class PopupRelacionarAnticipos : VelleLio.Silverlight.Controls.Popup {
        /// <summary>
        /// Raised when the popup closes. The sender is the list of advances to apply when the user
        /// confirms, and null on every other exit. It is invoked directly, so it needs a subscriber
        /// before any close path runs.
        /// </summary>
        public event EventHandler CerroVentana;
        private int _idProveedor;
        private int _idEmpresa;
        private string _nombreProveedor;
        /// <summary>
        /// Amount to be covered, taken from the constructor's aplicar value. It is the ceiling
        /// checked on Accept and the base for "Diferencia a pagar".
        /// </summary>
        private decimal _totalCompra;
        private long _idCompra;
        /// <summary>
        /// Advances already related to the compra or gasto. They are merged into the server list
        /// when it arrives.
        /// </summary>
        private IList<AnticiposConSaldoCXP> _anticipos;

        #region Constructor

        /// <summary>
        /// The gasto is read whenever compra is null, so a caller must pass at least one of the
        /// two.
        /// </summary>
        public PopupRelacionarAnticipos(decimal aplicar, int idProveedor, int idEmpresa, long idCompra, Compra compra = null, Gasto gasto = null) {
            InitializeComponent();
            _idProveedor = idProveedor;
            _idEmpresa = idEmpresa;
            // This text is parsed back later with commas removed, so it may hold a
            // thousands-formatted number.
            txtAplicar.Text = aplicar.ToString();
            _totalCompra = aplicar;
            if (compra != null) {
                if (compra.Proveedor != null) {
                    this._nombreProveedor = compra.Proveedor.Nombre;
                    lblProveedor.Text = "Proveedor: " + _nombreProveedor;
                }

                this._anticipos = compra.AnticiposConSaldoCXP;
            }
            else {
                if (gasto.Proveedor != null) {
                    this._nombreProveedor = gasto.Proveedor.Nombre;
                    lblProveedor.Text = "Proveedor: " + _nombreProveedor;
                }

                this._anticipos = gasto.AnticiposConSaldoCXP;
            }
            _idCompra = idCompra;
            gridAnticipos.TipoEntidadCaptura = typeof(AnticiposConSaldoCXP);
            gridAnticipos.TipoEntidadCapturaLista = typeof(ListaAnticiposConSaldoCXP);
            gridAnticipos.CeldaCheckClic += new EventHandler(gridAnticipos_CeldaCheckClic);
            gridAnticipos.InicioEdicion += new EventHandler(gridAnticipos_InicioEdicion);
            gridAnticipos.FinEdicionCelda += new EventHandler(gridAnticipos_FinEdicionCelda);
            gridAnticipos.FinEdicionRenglon += new EventHandler(gridAnticipos_FinEdicionRenglon);
            // The server request waits for Loaded, so the grid is empty until the response
            // arrives.
            this.Loaded += new RoutedEventHandler(PopupRelacionarAnticipos_Loaded);
            // Cancel reports null before closing, so the caller applies nothing.
            btnCancelar.Boton_Click += (s, a) => { 
                CerroVentana(null, new EventArgs());
                this.Close(); 
            };
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);

        }

        #endregion
        
        #region Eventos Controles

        /// <summary>
        /// Editing always starts in the percentage column.
        /// </summary>
        void gridAnticipos_InicioEdicion(object sender, EventArgs e) {
            ((VelleLio.Silverlight.Controls.CajaTexto)gridAnticipos.ObtenerControlColumna(5)).Foco(0);
        }

        /// <summary>
        /// Recomputes the labels from the whole grid once a row edit is committed.
        /// </summary>
        void gridAnticipos_FinEdicionRenglon(object sender, EventArgs e) {
            ActualizarAplicar(gridAnticipos.ObtenerListaDatos());
        }

        /// <summary>
        /// The sender is an object array holding the edited text box at [0] and its column index at
        /// [1]. Empty text counts as 0.
        /// </summary>
        void gridAnticipos_FinEdicionCelda(object sender, EventArgs e) {
            decimal importeAplicar = 0;

            CajaTexto textBox = (CajaTexto)((object[])sender)[0];
            decimal test = 0;
            decimal saldo = 0;
            if (!String.IsNullOrEmpty(textBox.Text)) {
                test = decimal.Parse(textBox.Text);
            }
            int columna = int.Parse(((object[])sender)[1].ToString());

            switch (columna) {
                // Column 5 holds a percentage, and the amount is test/100 × Saldo. For example, 25
                // on a Saldo of 2,000 gives 500. If the value in column 4 is 400, then 400 < 500
                // and the entry is rejected.
                case 5:
                    #region Monto

                    saldo = ((AnticiposConSaldoCXP)gridAnticipos.ItemSeleccionado).Saldo;
                    var valor = ((Etiqueta)gridAnticipos.ObtenerControlColumna(4)).Text;

                    // Column 4's displayed value is the upper limit, not Saldo itself.
                    if (decimal.Parse(valor) < (test / 100) * saldo) {
                        ((VelleLio.Silverlight.Controls.CajaTexto)gridAnticipos.ObtenerControlColumna(5)).Text = "";
                        ((VelleLio.Silverlight.Controls.CajaTexto)gridAnticipos.ObtenerControlColumna(6)).Text = "";
                        CajaAlerta.Mostrar("No puede abonar mas del saldo disponible del anticipo.",
                                            enumTipoAlerta.Warning,
                                            enumTipoSecuenciaBotones.Aceptar_Cancelar,
                                            (aa, ss) => {
                                                ((VelleLio.Silverlight.Controls.CajaTexto)gridAnticipos.ObtenerControlColumna(5)).Foco(0);
                                            }
                                            );
                        // On rejection both inputs are cleared and ImporteAplicar keeps its
                        // earlier value.
                        break;
                    }
                    ((AnticiposConSaldoCXP)gridAnticipos.ItemSeleccionado).ImporteAplicar = (test / 100) * saldo;
                    ((VelleLio.Silverlight.Controls.CajaTexto)gridAnticipos.ObtenerControlColumna(6)).Text = ((AnticiposConSaldoCXP)gridAnticipos.ItemSeleccionado).ImporteAplicar.ToString("#,##0.00##");
                    break;
                #endregion
                // Column 6 holds an amount, and the percentage is test × 100 / Saldo. For example,
                // 500 on a Saldo of 2,000 gives 25.
                case 6:
                    #region Importe

                    gridAnticipos.CancelarEdicion = false;
                    saldo = ((AnticiposConSaldoCXP)gridAnticipos.ItemSeleccionado).Saldo;
                    var valor1 = ((Etiqueta)gridAnticipos.ObtenerControlColumna(4)).Text;

                    // Uses the same column 4 limit as the percentage case, compared directly with
                    // the typed amount.
                    if (decimal.Parse(valor1) < test) {
                        ((VelleLio.Silverlight.Controls.CajaTexto)gridAnticipos.ObtenerControlColumna(5)).Text = "";
                        ((VelleLio.Silverlight.Controls.CajaTexto)gridAnticipos.ObtenerControlColumna(6)).Text = "";
                        CajaAlerta.Mostrar("No puede abonar mas del saldo disponible del anticipo.",
                                            enumTipoAlerta.Warning,
                                            enumTipoSecuenciaBotones.Aceptar_Cancelar,
                                            (aa, ss) => {
                                                ((VelleLio.Silverlight.Controls.CajaTexto)gridAnticipos.ObtenerControlColumna(6)).Foco(0);
                                            }
                                            );
                        break;
                    }
                    ((AnticiposConSaldoCXP)gridAnticipos.ItemSeleccionado).PorcentajeAplicar = ((test * 100) / saldo);
                    ((VelleLio.Silverlight.Controls.CajaTexto)gridAnticipos.ObtenerControlColumna(5)).Text = ((AnticiposConSaldoCXP)gridAnticipos.ItemSeleccionado).PorcentajeAplicar.ToString("#0.00##");

                    break;
                default:
                    break;
            }
            #endregion
        }

        /// <summary>
        /// The sender array holds the checkbox at [2] and the row item at [3]. The sum includes
        /// whatever this row held before the click.
        /// </summary>
        void gridAnticipos_CeldaCheckClic(object sender, EventArgs e) {
            CajaCheck check = (CajaCheck)((object[])sender)[2];
            AnticiposConSaldo anticipos = ((AnticiposConSaldo)((object[])sender)[3]);
            var listaAnticipos = (ListaAnticiposConSaldo)gridAnticipos.ObtenerListaDatos();
            var importe = listaAnticipos.Sum(P => P.ImporteAplicar);
            // Once the amounts already reach the target, a new tick is undone and the row's amount
            // is zeroed. The list is rebound so the grid shows the reverted state.
            if (importe >= decimal.Parse(txtAplicar.Text.Replace(",", "")) && check.IsChecked) {
                anticipos.Seleccionado = false;
                anticipos.ImporteAplicar = 0;

                CajaAlerta.Mostrar("Ya superó el importe a aplicar", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar_Cancelar);
                gridAnticipos.FuenteDatos = listaAnticipos;
                return;
            }

            anticipos.Seleccionado = check.IsChecked;
            // The remaining amount is the target minus the current sum. For example, a target of
            // 1,000 with 700 used leaves 300. An advance with 500 available gets 300, and one with
            // 200 available gets 200.
            var diferenciaAplicar = (decimal.Parse(txtAplicar.Text.Replace(",", "")) - importe);
            if (anticipos.DisponibleAnticipo >= diferenciaAplicar) {
                anticipos.ImporteAplicar = diferenciaAplicar;
            }
            else {
                anticipos.ImporteAplicar = anticipos.DisponibleAnticipo;
            }
            // Unticking always zeroes the row, whatever the branch above assigned.
            if (!anticipos.Seleccionado) {
                anticipos.ImporteAplicar = 0;

            }
            importe = listaAnticipos.Sum(P => P.ImporteAplicar);
            lblAnticipo.Text = "Importe a utilizar de anticipo: " + importe.ToString("#,##0.00");
            lblPagar.Text = "Diferencia a pagar: " + (_totalCompra - importe).ToString("#,##0.00");
            // Rebinding refreshes the grid with the changed row values.
            gridAnticipos.FuenteDatos = listaAnticipos;
        }

        /// <summary>
        /// Sums only positive amounts and rejects a total above _totalCompra. Otherwise it asks for
        /// confirmation, and only the Aceptar answer hands back the selected advances.
        /// </summary>
        void btnAceptar_Boton_Click(object sender, EventArgs e) {
            ListaAnticiposConSaldoCXP lista = gridAnticipos.ObtenerListaDatos();
            decimal totalAplicar = 0;
            foreach (AnticiposConSaldoCXP anticipo in lista) {
                if (anticipo.ImporteAplicar > 0) {
                    totalAplicar += anticipo.ImporteAplicar;
                }
            }
            if (totalAplicar > _totalCompra) {
                CajaAlerta.Mostrar("¡El Importe para aplicar no puede ser mayor al Total de la Entrada por compra.!",
                                    enumTipoAlerta.Cancel,
                                    enumTipoSecuenciaBotones.Aceptar_Cancelar,
                                    (ss, aa) => {
                                        gridAnticipos.Foco(1);
                                    }
                                  );
                return;
            }

            CajaAlerta.Mostrar("¿Esta seguro de aplicar anticipo?",
                                enumTipoAlerta.Cancel,
                                enumTipoSecuenciaBotones.Aceptar_Si_No,
                                (ss, aa) => {
                                    // Any answer other than Aceptar still closes the popup,
                                    // reporting null.
                                    if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Aceptar)) {
                                        CerroVentana(ObtenerAnticiposAplicar(), new EventArgs());
                                        this.Close();
                                    }
                                    else {
                                        CerroVentana(null, new EventArgs());
                                        this.Close(); 
                                    }
                                }
                              );
        }

        /// <summary>
        /// The labels are computed only after the grid holds the server data.
        /// </summary>
        void PopupRelacionarAnticipos_Loaded(object sender, RoutedEventArgs e) {
            ObtenerSaldosAnticipos((aa, ss) => {
                this.ActualizarAplicar(gridAnticipos.ObtenerListaDatos());
            });
        }

        #endregion

        #region Metodos
        /// <summary>
        /// Posts the company and supplier ids and shows the busy indicator until the response
        /// arrives. The callback runs only when the list is not empty.
        /// </summary>
        private void ObtenerSaldosAnticipos(EventHandler callback) {
            busy.IsBusy = true;
            var ajax = new AjaxRequest() {
                Uri = "Tesoreria/ObtenerAnticiposConSaldoParaCompra",
                Params = new Dictionary<string, object>() {
                    {"idEmp", _idEmpresa},
                    {"idProveedor",_idProveedor}
                },
                AjaxResponse = new UploadStringCompletedEventHandler((s, a) => {
                    var lista = (ListaAnticiposConSaldoCXP)JsonManager.ConvertJsonToObject(typeof(ListaAnticiposConSaldoCXP), a.Result);
                    if(lista.Count == 0){
                        // With no advances to choose, dismissing the alert closes the popup and
                        // reports null.
                        CajaAlerta.Mostrar("No hay anticipos disponibles para el Proveedor.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar_Cancelar, (ss, aa) => { this.Close();CerroVentana(null, new EventArgs()); });
                        return;
                    }
                    // Previously applied advances are matched to server rows by Serie and Folio
                    // together.
                    bool encontrado = false;
                    if (this._anticipos != null) {
                        foreach (AnticiposConSaldoCXP anticiposAplicados in this._anticipos) {
                            encontrado = false;
                            foreach (AnticiposConSaldoCXP antAux in lista) {
                                if (anticiposAplicados.Serie == antAux.Serie && anticiposAplicados.Folio == antAux.Folio) {
                                    encontrado = true;
                                    antAux.PorcentajeAplicar = anticiposAplicados.PorcentajeAplicar;
                                    antAux.ImporteAplicar = anticiposAplicados.ImporteAplicar;
                                    // The previously applied amount is added back to the server
                                    // balance. For example, a server Saldo of 300 with 200 already
                                    // applied becomes 500, so this document's own share counts as
                                    // available.
                                    antAux.Saldo = antAux.Saldo + anticiposAplicados.ImporteAplicar;
                                }
                            }
                            if (encontrado==false) {
                                // An applied advance with no matching server row is appended,
                                // keeping its stored values.
                                lista.Add(anticiposAplicados);
                            }
                        }
                    } 
                    gridAnticipos.FuenteDatos = lista;
                    busy.IsBusy = false;
                    if (callback != null) {
                        callback(this, new EventArgs());
                    }
                })
            };
            ajax.Request();
        }

        /// <summary>
        /// Builds a new list holding only rows with a positive ImporteAplicar. This is the list
        /// handed to CerroVentana.
        /// </summary>
        private ListaAnticiposConSaldoCXP ObtenerAnticiposAplicar() {
            ListaAnticiposConSaldoCXP lista = gridAnticipos.ObtenerListaDatos();
            ListaAnticiposConSaldoCXP anticipos = new ListaAnticiposConSaldoCXP();
            foreach (AnticiposConSaldoCXP anticipo in lista) {
                if (anticipo.ImporteAplicar > 0) {
                    anticipos.Add(anticipo);
                }
            }
            return anticipos;
        }

        /// <summary>
        /// Totals ImporteAplicar over every row, sets both labels, and returns the same list
        /// unchanged.
        /// </summary>
        private ListaAnticiposConSaldoCXP ActualizarAplicar(ListaAnticiposConSaldoCXP lista) {
            var totalUtilizado = lista.Sum(P => P.ImporteAplicar);
            lblAnticipo.Text = "Importe a utilizar de anticipo: " + totalUtilizado.ToString("#,##0.00");
            lblPagar.Text = "Diferencia a pagar: " + (_totalCompra - totalUtilizado).ToString("#,##0.00");
            return lista;
        }
        
        #endregion
    }


}
