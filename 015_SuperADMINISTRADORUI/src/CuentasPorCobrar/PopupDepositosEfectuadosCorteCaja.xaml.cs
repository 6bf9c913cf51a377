/*
 * Lets the user review, edit, delete and save the deposits of a cash-register close in a grid
 * popup, reporting the result to its opener through the CerroVentana event. The constructor fixes
 * the expected total from the deposits passed in. The Loaded handler binds the grid and wires the
 * buttons. Every edit or delete recomputes the grid total against that expected total. Deletions
 * and the save are asynchronous AjaxRequest calls, and the busy indicator is turned on before each
 * call and cleared in its response. Closing raises CerroVentana with two flags: whether the user
 * accepted, and whether every deposit was deleted.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Base;
using System.Windows.Browser;
using SuperADMINISTRADOR.UI.Utilerias;
using System.Linq;
using VelleLio.Silverlight.Controls;


namespace SuperADMINISTRADOR.UI.CuentasPorCobrar {
    public partial class PopupDepositosEfectuadosCorteCaja : VelleLio.Silverlight.Controls.Popup {
         /// <summary>
         /// Deposits supplied by the caller; they become the grid's data source in the Loaded
         /// handler.
         /// </summary>
         private ListaDeposito _deposito;
         public event EventHandler CerroVentana;
         /// <summary>
         /// Set when a save succeeds or a delete-all finishes; it is reported as the first element
         /// of the CerroVentana sender array.
         /// </summary>
         private Boolean _esAceptar;
         private Boolean _eliminoTodos;
         /// <summary>
         /// Baseline total taken once at construction; later grid totals are compared against it to
         /// decide whether to warn.
         /// </summary>
         private Decimal _totalNormal;        
        public PopupDepositosEfectuadosCorteCaja(ListaDeposito deposito) {
            this.InitializeComponent();
            this._deposito = deposito;
            // For example, deposits of 400 and 600 give 1,000.00, and the grid must add up to
            // exactly that for no warning to appear.
            _totalNormal = deposito.Sum(c => c.Importe);
            this.grdDepositos.TipoEntidadCaptura = typeof(Deposito);
            this.grdDepositos.TipoEntidadCapturaLista = typeof(ListaDeposito);
            this.grdDepositos.FinEdicionRenglon +=new EventHandler(grdDepositos_FinEdicionRenglon);
            this.lblEliminar.Hipervinculo_onClick += new EventHandler(lblEliminar_Hipervinculo_onClick);
            this.Loaded += new RoutedEventHandler(PopupDepositosEfectuadosCorteCaja_Loaded);
        }      
        #region Metodos
        /// <summary>
        /// Starts the delete-all chain at index 0, but only when the grid has at least one row.
        /// </summary>
        void lblEliminar_Hipervinculo_onClick(object sender, EventArgs e) {
            if (grdDepositos.ObtenerTotalRegistros() > 0) {
                EliminarTodosDepositos(0);
            }
        }
        void grdDepositos_FinEdicionRenglon(object sender, EventArgs e) {       
            // The first row serves as a template: its Empresa, Sucursal and TipoComprobante ids
            // are copied into new DTOs on the edited row, FechaFin takes the first row's
            // FechaInicio, and FechaInicio takes its FechaFin.
            Deposito item = grdDepositos.ObtenerListaDatos()[0];
            var deposito = (Deposito)grdDepositos.ItemSeleccionado;
            deposito.Empresa = new EmpresaDTO { Id = item.Empresa.Id };
            deposito.Sucursal = new SucursalDTO { Id = item.Sucursal.Id };
            deposito.TipoComprobante = new TipoComprobanteVenta { Id = item.TipoComprobante.Id };
            deposito.FechaFin = item.FechaInicio;
            deposito.FechaInicio = item.FechaFin;
            ComboText combo = null;
            // Columns 0 and 1 hold the chequera and payment-method combos; a name is copied only
            // when an option with a positive id is selected.
            combo = (ComboText)grdDepositos.ObtenerControlColumna(0);
            if (combo.SelectedId > 0) {
                deposito.Chequera.Nombre = combo.Text;
            }
            combo = (ComboText)grdDepositos.ObtenerControlColumna(1);
            if (combo.SelectedId > 0) {
                deposito.Metodo.Nombre = combo.Text;
            }
            //Ajusta em grid los totales
            ColocarTotales();
        }
        void PopupDepositosEfectuadosCorteCaja_Loaded(object sender, RoutedEventArgs e) {
            // Binding happens on Loaded rather than in the constructor, and the delete and close
            // handlers are attached here after the first totals are shown.
            this.grdDepositos.FuenteDatos = _deposito;
            this.grdDepositos.SeleccionarRenglon(1, false, false, false, false, true, false);
            //usado para actualizar los depositos totales
            this.ColocarTotales();
            this.grdDepositos.AntesEliminarRegistro += new EventHandler(grdDepositos_AntesEliminarRegistro);
            this.Closed += new EventHandler(PopupDepositosEfectuadosCorteCaja_Closed);
            //boton guardar            
            this.btnAceptar.Boton_Click += (s, a) =>
            {
                // When the totals differ, the save runs only after the user presses Aceptar in the
                // confirmation alert; otherwise it runs at once. The busy flag is cleared in
                // Guardar's response.
                if (!EsTotalNormal()) {
                    MostrarAlerta(2, (ss, aa) =>
                    {
                        this.busy_corte_caja_depositos.IsBusy = true;
                        Guardar(0);
                    });
                }
                else {
                    this.busy_corte_caja_depositos.IsBusy = true;
                    Guardar(0);
                }                
            };
            //boton canelar
            this.btnCancelar.Boton_Click += (s, a) =>
            {
                this.Close();
            };
        }        
        void PopupDepositosEfectuadosCorteCaja_Closed(object sender, EventArgs e) {
            // The sender is an object array holding _esAceptar and _eliminoTodos, so subscribers
            // must cast the sender to read both flags.
            CerroVentana(new object[] { _esAceptar, _eliminoTodos }, new EventArgs());
        }
        void grdDepositos_AntesEliminarRegistro(object sender, EventArgs e) {
            // The server delete is sent for the selected row when the grid is about to remove it;
            // rows with Id 0 send nothing.
            var deposito = (Deposito)grdDepositos.ItemSeleccionado;
            EliminarDeposito(deposito.Id);
        }        
        private Decimal ObtenerTotal() {
            return ((ListaDeposito)grdDepositos.ObtenerListaDatos()).Sum(P => P.Importe);
        }
        private void ColocarTotales() {
            var total = ObtenerTotal();
            // Uses grouping with two decimals, so 1234.5 is shown as "1,234.50".
            this.txtTotalDepositar.Text = total.ToString("#,##0.00");
            if (!EsTotalNormal()) {
                // The difference is only written when the totals differ. For example, 1,250.50
                // against 1,000.00 shows "250.50", and a shortfall shows a negative value.
                this.txtDiferencia.Text = (total - _totalNormal).ToString("#,##0.00");
            }            
        }
        private void MostrarAlerta(int tipo=1,EventHandler callBack=null) {
            if (tipo == 1) {
                CajaAlerta.Mostrar("Existe una diferencia de " + (ObtenerTotal() - _totalNormal).ToString("#,##0.00") + " entre el total de depositos a efectuar y el resumen de ingresos por Chequera y Pago.",
                                          enumTipoAlerta.Informacion);
            }
            else {
                CajaAlerta.Mostrar("Existe una diferencia de " + (ObtenerTotal() - _totalNormal).ToString("#,##0.00") + " entre el total de depositos a efectuar y el resumen de ingresos por Chequera y Pago. ¿desea continuar?",
                                           enumTipoAlerta.EnEspera, enumTipoSecuenciaBotones.AD,
                                           (s, a) => {
                                               // The alert passes the pressed button as the sender,
                                               // and only Aceptar runs the callback.
                                               if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Aceptar)) {
                                                   if (callBack != null) {
                                                       callBack(null, new EventArgs());
                                                   }
                                               }
                                           });
            }
        }
        private Boolean EsTotalNormal() {
            var total = ((ListaDeposito)grdDepositos.ObtenerListaDatos()).Sum(P => P.Importe);
            // An exact decimal comparison, so any difference of even 0.01 counts as a mismatch.
            if (total!=_totalNormal) {
                return false;
            }
            return true;
        }
        private void EliminarTodosDepositos(int pos) {
            // Recursion through callbacks: each successful server delete calls this method again
            // with the next index. A failed delete never calls back, so the chain stops and the
            // popup stays open. Once pos reaches the row count, both flags are set and the popup
            // closes.
            if (grdDepositos.ObtenerListaDatos().Count > pos) {
                var id = ((Deposito)grdDepositos.ObtenerListaDatos()[pos]).Id;
                EliminarDeposito(id, (s, a) =>
                {
                    EliminarTodosDepositos(pos+1);
                });
            }
            else {
                _esAceptar = true;
                _eliminoTodos = true;
                this.Close();
                this.busy_corte_caja_depositos.IsBusy = false;
            }
        }
        private void EliminarDeposito(Int64 id,EventHandler callback=null){
                // Only ids above zero are sent to the server; otherwise the callback runs right
                // away, so the delete-all chain still advances.
                if (id > 0) {
                    this.busy_corte_caja_depositos.IsBusy = true;
                    new AjaxRequest() {
                        Uri = "Control/EliminarEntidad",
                        Params = new Dictionary<String, object>() {
                                                 {"entidad", "Deposito"},
                                                 {"id",id}
                                             },
                        AjaxResponse = (s, a) =>
                        {
                            var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                            if (!result.success) {
                                this.busy_corte_caja_depositos.IsBusy = false;
                                CajaAlerta.Mostrar(result.message,
                                                    enumTipoAlerta.Error);
                            }
                            else {                                
                                this.ColocarTotales();
                                // With a callback the busy indicator stays on, so a delete-all
                                // chain keeps showing busy until EliminarTodosDepositos clears it.
                                if(callback!=null)
                                    callback(null, new EventArgs());
                                else    this.busy_corte_caja_depositos.IsBusy = false;
                            }
                        }
                    }.Request();
                }
                else {
                    if (callback != null)
                        callback(null, new EventArgs());
                }
        }
        private void Guardar(int pos) {
            // The whole grid list is serialized into the single strJson parameter; pos is not
            // read.
            ListaDeposito deposito = (ListaDeposito)grdDepositos.ObtenerListaDatos();
            new AjaxRequest() {
                Uri = "CuentasPorCobrar/GuardarActualizarDeposito",
                Params = new Dictionary<String, object>() {
                                                 {"strJson", JsonManager.ConvertObjectToJSON(deposito)}
                                             },
                AjaxResponse = (s, a) =>
                {
                    var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    // On success, _esAceptar is set before Close so the Closed handler reports
                    // acceptance; on failure the popup stays open and shows the server message.
                    if (result.success) {
                        this.busy_corte_caja_depositos.IsBusy = false;
                        _esAceptar = true;
                        this.Close();
                    }
                    else {
                        this.busy_corte_caja_depositos.IsBusy = false;
                        CajaAlerta.Mostrar(result.message,
                                            enumTipoAlerta.Informativo);
                    }
                }
            }.Request();           
        }
        #endregion
    }
}
