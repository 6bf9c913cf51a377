/*
 * Shows a customer's pending invoices in a popup with two grids, overdue and not yet due, and
 * hands the chosen rows back to the caller. In each grid the user ticks rows, adjusts the amount
 * to apply and records an operation number. On Loaded it asks one of two server endpoints for
 * balances, splits the answer into _vencidos and _vencer, and binds them to the grids. Grid events
 * keep the selected totals and the select-all boxes in step. Proceeding may stop at a bank-details
 * panel for PPD rows, and the result reaches the parent only through the CerrarPopUpFaturas event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class PopupFacturasPendientes : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// When true, the balance query filters by client alone instead of by company, branch,
        /// account and client; it is read only in ObtenerAnalisisSaldos.
        /// </summary>
        private bool _todo;
        /// <summary>
        /// Raised on close: with a null sender when the popup closes without accepting rows, or
        /// with the six-element object array built in CierrePantalla when rows are accepted.
        /// </summary>
        public event EventHandler CerrarPopUpFaturas;
        
        /// <summary>
        /// Walks up from this popup to the nearest ancestor of type PaginaBase through
        /// AdministradorPersistencia.ObtenerPadre, on every read.
        /// </summary>
        VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get { return (VelleLio.Silverlight.Controls.PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, ""); }
        }

        // otros.
        string _NE = "";
        /// <summary>
        /// Company key sent as rptSaldosCxC.Empresa on the alternate balance query, which _NE
        /// selects.
        /// </summary>
        string claveEmpresa = "";
        private int IdEmpresa;
        private int IdSucursal;
        private DateTime Fecha;
        /// <summary>
        /// Overdue rows bound to gridFacturaPendiente; the Dividir methods fill it only by
        /// appending to this initially empty list.
        /// </summary>
        private ListaAnalisisSaldoDTO _vencidos = new ListaAnalisisSaldoDTO();
        /// <summary>
        /// Rows not yet due, bound to gridFacturaPorVencer and filled the same way.
        /// </summary>
        private ListaAnalisisSaldoDTO _vencer = new ListaAnalisisSaldoDTO();
        /// <summary>
        /// Selected rows held while the bank-details panel is open, so btnSi can pass them to the
        /// parent once the user confirms.
        /// </summary>
        private IList<AnalisisSaldoDTO> _movsAceptados;
        /// <summary>
        /// Bank data that btnSi passes to the parent; AceptarDatos sets it when it opens the
        /// bank-details panel.
        /// </summary>
        ObjetoCuentasComplemento _datosCuentaBancaria = null;
        private int IdCliente;
        private int IdCuenta;
        private int ClaveCliente;
        /// <summary>
        /// Set true before any Close() that accepts rows, so the Closed handler skips the
        /// null-sender notification and the parent receives only the CierrePantalla payload.
        /// </summary>
        private bool entroProceder;

        /// <summary>
        /// fecha must have a value, because fecha.Value throws InvalidOperationException when it is
        /// null. The constructor hooks up only buttons and checkboxes; grid events are attached
        /// later, in the Loaded handler.
        /// </summary>
        public PopupFacturasPendientes(int idEmpresa, int idSucursal, DateTime? fecha, int idCliente, int idCuenta, int claveCliente, bool todo = false, string NE = "", string empresa = "",bool habilitaColumnas=false)
        {
            this.InitializeComponent();
            IdEmpresa = idEmpresa;
            IdSucursal = idSucursal;
            Fecha = fecha.Value;
            IdCliente = idCliente;
            IdCuenta = idCuenta;
            ClaveCliente = claveCliente;
            _NE = NE;
            claveEmpresa = empresa;
            _todo = todo;

            this.Loaded += new RoutedEventHandler(PopupResumenCuenta_Loaded);
            this.Closed +=new EventHandler(PopupFacturasPendientes_Closed);
            btnAceptarNumeroOperacion.Boton_Click += new EventHandler(btnAceptarNumeroOperacion_Boton_Click);
            btnAceptarNumeroOperacion2.Boton_Click += new EventHandler(btnAceptarNumeroOperacion2_Boton_Click);
            btnCancelarNumeroOperacion.Boton_Click += new EventHandler(btnCancelarNumeroOperacion_Boton_Click);
            btnCancelarNumeroOperacion2.Boton_Click += new EventHandler(btnCancelarNumeroOperacion2_Boton_Click);
            // With habilitaColumnas false the bank-accounts control stays collapsed, and
            // AceptarDatos then never stops at the bank-details panel, because that step requires
            // the control to be visible.
            if (!habilitaColumnas)
            {
                ctrlCuentasCP.Visibility = Visibility.Collapsed;
            }

            //botones
            btnProceder.Boton_Click += new EventHandler(btnProceder_Boton_Click);
            chkSeleccionarTodo.Click += new EventHandler(chkSeleccionarTodo_Click);
            chkSeleccionarTodoVencer.Click += new EventHandler(chkSeleccionarTodoVencer_Click);

            // Inicializa Grid.
            gridFacturaPendiente.TipoEntidadCaptura = typeof(AnalisisSaldoDTO); // la clase del modelo
            // Both grids hold AnalisisSaldoDTO rows inside a ListaAnalisisSaldoDTO, which is why
            // every ObtenerListaDatos result is cast to that list type.
            gridFacturaPendiente.TipoEntidadCapturaLista = typeof(ListaAnalisisSaldoDTO); // la lista del modelo
            // The grid adds no rows of its own, so only rows returned by the server appear.
            gridFacturaPendiente.AgregaRenglonAutomatico = false;

            // Inicializa GridDetalle.
            gridFacturaPorVencer.TipoEntidadCaptura = typeof(AnalisisSaldoDTO); // la clase del modelo
            gridFacturaPorVencer.TipoEntidadCapturaLista = typeof(ListaAnalisisSaldoDTO); // la lista del modelo
            gridFacturaPorVencer.AgregaRenglonAutomatico = false;       

        }       

        /// <summary>
        /// Hides panel gridNumOperacion2 without writing its text to any row, then calls
        /// IniciarGrid(false) on gridFacturaPendiente.
        /// </summary>
        private void btnCancelarNumeroOperacion2_Boton_Click(object sender, EventArgs e)
        {
            gridNumOperacion2.Visibility = System.Windows.Visibility.Collapsed;
            gridFacturaPendiente.IniciarGrid(false);
        }

        /// <summary>
        /// Hides gridNumOperacion without saving its text, then calls IniciarGrid(false) on
        /// gridFacturaPorVencer.
        /// </summary>
        private void btnCancelarNumeroOperacion_Boton_Click(object sender, EventArgs e)
        {
            gridNumOperacion.Visibility = System.Windows.Visibility.Collapsed;
            gridFacturaPorVencer.IniciarGrid(false);
        }

        /// <summary>
        /// Saves txtNumeroOperacion2 into FormaPago of the row selected in gridFacturaPorVencer. An
        /// empty box asks for confirmation first: Aceptar closes the panel and leaves FormaPago
        /// unchanged, and any other button returns focus to the box.
        /// </summary>
        void btnAceptarNumeroOperacion2_Boton_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtNumeroOperacion2.Text))
            {
                CajaAlerta.Mostrar("¿Desea dejar vacío el Número de Operación?", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Todos,
                    (ss, aa) =>
                    {
                        if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Aceptar))
                        {
                            gridNumOperacion2.Visibility = System.Windows.Visibility.Collapsed;
                            gridFacturaPorVencer.IniciarGrid(false);
                        }
                        else
                            txtNumeroOperacion2.Foco();
                    }
                );
            }
            else
            {
                ((AnalisisSaldoDTO)gridFacturaPorVencer.ItemSeleccionado).FormaPago = txtNumeroOperacion2.Text;
                // The chained assignment collapses both the overlay border and the panel in one
                // statement.
                bdrFactura.Visibility = gridNumOperacion2.Visibility = System.Windows.Visibility.Collapsed;
                gridFacturaPorVencer.IniciarGrid(false);
            }
        }

        /// <summary>
        /// Same flow for the overdue grid: the typed text becomes FormaPago of the row selected in
        /// gridFacturaPendiente, and an empty box needs confirmation. btnProceder_Boton_Click later
        /// checks FormaPago on PPD rows.
        /// </summary>
        void btnAceptarNumeroOperacion_Boton_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtNumeroOperacion.Text))
            {
                CajaAlerta.Mostrar("¿Desea dejar vacío el Número de Operación?", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Todos,
                    (ss, aa) =>
                    {
                        if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Aceptar))
                        {
                            bdrFactura.Visibility = gridNumOperacion.Visibility = System.Windows.Visibility.Collapsed;
                            gridFacturaPendiente.IniciarGrid(false);
                        }
                        else
                            txtNumeroOperacion.Foco();
                    }
                );
            }
            else
            {
                ((AnalisisSaldoDTO)gridFacturaPendiente.ItemSeleccionado).FormaPago = txtNumeroOperacion.Text;
                bdrFactura.Visibility = gridNumOperacion.Visibility = System.Windows.Visibility.Collapsed;
                gridFacturaPendiente.IniciarGrid(false);
            }

        }       

        /// <summary>
        /// Starts the asynchronous balance load first, then passes company and client to the
        /// bank-accounts control and subscribes the grid events; the grids are bound only when the
        /// server answers.
        /// </summary>
        void PopupResumenCuenta_Loaded(object sender, RoutedEventArgs e)
        {
            ObtenerAnalisisSaldos();
            ctrlCuentasCP.IdEmpresa = IdEmpresa;
            ctrlCuentasCP.IdCliente = IdCliente;

            #region Suscripciones
            gridFacturaPendiente.HipervinculoCeldaClic += new EventHandler(gridFacturaPendiente_HipervinculoCeldaClic);
            gridFacturaPorVencer.HipervinculoCeldaClic += new EventHandler(gridFacturaPorVencer_HipervinculoCeldaClic);

            gridFacturaPendiente.GridKeydown += new EventHandler(gridFacturaPendiente_GridKeydown);
            gridFacturaPorVencer.GridKeydown += new EventHandler(gridFacturaPorVencer_GridKeydown);

            gridFacturaPendiente.FinEdicionCelda += new EventHandler(gridFacturaPendiente_FinEdicionCelda);
            gridFacturaPorVencer.FinEdicionCelda += new EventHandler(gridFacturaPorVencer_FinEdicionCelda);

            gridFacturaPendiente.CeldaCheckClic += new EventHandler(gridFacturaPendiente_CeldaCheckClic);
            gridFacturaPendiente.FinEdicionRenglon += new EventHandler(gridFacturaPendiente_FinEdicionRenglon);

            gridFacturaPorVencer.CeldaCheckClic += new EventHandler(gridFacturaPorVencer_CeldaCheckClic);
            gridFacturaPorVencer.FinEdicionRenglon += new EventHandler(gridFacturaPorVencer_FinEdicionRenglon);

            gridFacturaPendiente.InicioEdicion += new EventHandler(gridFacturaPendiente_InicioEdicion);
            gridFacturaPorVencer.InicioEdicion += new EventHandler(gridFacturaPorVencer_InicioEdicion);
            #endregion
            // Declining the bank-details prompt re-enables Proceder and Cancelar, hides the panel
            // and moves focus to the bank-accounts control so the user can complete it.
            btnNo.Boton_Click += (s, a) => { btnProceder.IsEnabled = btnCancelar.IsEnabled = true; bdrFactura.Visibility = gridRecibo.Visibility = Visibility.Collapsed; ctrlCuentasCP.EnviarControlFoco(); };
            // Confirming sends the rows that AceptarDatos saved, together with
            // _datosCuentaBancaria and the payment date and time fields.
            btnSi.Boton_Click += (s, a) => 
            {
                entroProceder = true;
                Close(); 
                CierrePantalla(_movsAceptados, _datosCuentaBancaria, txtFechaPago.Fecha, txtHoraPago.Text);
            };

            // Cancel clears entroProceder, so the Closed handler raises CerrarPopUpFaturas with a
            // null sender.
            btnCancelar.Boton_Click += (s,a) => { entroProceder = false; this.Close(); };
         }

        /// <summary>
        /// sender is an object array whose element 1 is the clicked column index, and only column 9
        /// opens the operation-number panel. Any edit in progress is ended first, then the selected
        /// row's FormaPago is loaded into the box.
        /// </summary>
        void gridFacturaPorVencer_HipervinculoCeldaClic(object sender, EventArgs e)
        {
            int idx = (int)((object[])sender)[0];
            int idxcol = (int)((object[])sender)[1];
            if (idxcol == 9)
            {
                if (gridFacturaPorVencer.EsEdicion)
                    gridFacturaPorVencer.TerminarEdicion(false);
                gridNumOperacion2.Visibility = System.Windows.Visibility.Visible;
                txtNumeroOperacion2.Text = ((AnalisisSaldoDTO)gridFacturaPorVencer.ItemSeleccionado).FormaPago;
                txtNumeroOperacion2.Foco(1);
            }
        }

        /// <summary>
        /// Overdue-grid twin of the handler above, using gridNumOperacion and txtNumeroOperacion.
        /// </summary>
        void gridFacturaPendiente_HipervinculoCeldaClic(object sender, EventArgs e)
        {
            int idx = (int)((object[])sender)[0];
            int idxcol = (int)((object[])sender)[1];
            if (idxcol == 9) 
            {
                if (gridFacturaPendiente.EsEdicion)
                    gridFacturaPendiente.TerminarEdicion(false);
                gridNumOperacion.Visibility = System.Windows.Visibility.Visible;
                txtNumeroOperacion.Text =((AnalisisSaldoDTO)gridFacturaPendiente.ItemSeleccionado).FormaPago;
                txtNumeroOperacion.Foco(1);
            }
        }

        /// <summary>
        /// Sets Agregar on every not-yet-due row to the checkbox state, switches the label between
        /// select and deselect, and recomputes the not-yet-due selected total. Nothing happens
        /// while the grid has no data source.
        /// </summary>
        void chkSeleccionarTodoVencer_Click(object sender, EventArgs e)
        {
            if (gridFacturaPorVencer.FuenteDatos != null)
            {
                if (((CajaCheck)sender).IsChecked)
                {
                    SeleccionarPorVencer((ListaAnalisisSaldoDTO)gridFacturaPorVencer.ObtenerListaDatos(), true);
                    chkSeleccionarTodoVencer.Etiqueta = "Deseleccionar todos";
                }
                else
                {
                    SeleccionarPorVencer((ListaAnalisisSaldoDTO)gridFacturaPorVencer.ObtenerListaDatos(), false);
                    chkSeleccionarTodoVencer.Etiqueta = "Seleccionar todos";
                }
                ColocarImporteSeleccionado(gridFacturaPorVencer);
            }
        }

        /// <summary>
        /// Overdue counterpart. On select the total box is reset to 0.00, then
        /// ColocarImporteSeleccionado with esVencer false overwrites it with the sum of the overdue
        /// amounts.
        /// </summary>
        void chkSeleccionarTodo_Click(object sender, EventArgs e)
        {
            if (gridFacturaPendiente.FuenteDatos != null)
            {
                if (((CajaCheck)sender).IsChecked)
                {
                    SeleccionarVencidos((ListaAnalisisSaldoDTO)gridFacturaPendiente.ObtenerListaDatos(), true);
                    chkSeleccionarTodo.Etiqueta = "Deseleccionar todos";
                    txtTotalVencidoSeleccionado.Text = "0.00";
                }
                else
                {
                    SeleccionarVencidos((ListaAnalisisSaldoDTO)gridFacturaPendiente.ObtenerListaDatos(), false);
                    chkSeleccionarTodo.Etiqueta = "Seleccionar todos";
                }
                ColocarImporteSeleccionado(gridFacturaPendiente,false);
            }
        }

        /// <summary>
        /// Runs on every close and notifies the parent with a null sender only when no rows were
        /// accepted.
        /// </summary>
        void PopupFacturasPendientes_Closed(object sender, EventArgs e)
        {
            if (!entroProceder && CerrarPopUpFaturas != null)
                this.CerrarPopUpFaturas(null, new EventArgs());
        }

        //Metodo para pasar parametros a la pantalla padre
        private void CierrePantalla(IList<AnalisisSaldoDTO> lSeleccionados, ObjetoCuentasComplemento datosCuentaBancaria, DateTime? fechaPago, string horaPago)
        {
            // The payload order is fixed and the parent reads it by position: selected rows,
            // payment-form item, checkbook item, bank data, payment date, payment time. Each combo
            // item is sent only when its SelectedId is positive; otherwise null takes its place.
            if ( CerrarPopUpFaturas != null)
                this.CerrarPopUpFaturas(new object[] { 
                    lSeleccionados, 
                    cboFormaPago.SelectedId > 0 ? cboFormaPago.SelectedItem : null, 
                    cboChequera.SelectedId > 0 ? cboChequera.SelectedItem : null, 
                    datosCuentaBancaria,
                    fechaPago,horaPago
                }, new EventArgs());
        }

        /// <summary>
        /// Counts, in each grid's full list, the PPD rows whose FormaPago is still empty. With none
        /// it accepts at once; otherwise it asks first, and declining leaves the popup open and
        /// unchanged. Example: three rows, one PPD with an empty FormaPago, gives tamanio 1 and the
        /// prompt.
        /// </summary>
        void btnProceder_Boton_Click(object sender, EventArgs e)
        {
            ListaAnalisisSaldoDTO movsVencidos = gridFacturaPendiente.ObtenerListaDatos();
            ListaAnalisisSaldoDTO movsVencer = gridFacturaPorVencer.ObtenerListaDatos();
            var tamanio =  0;
            var tamanioPorvencer = 0;
            if(movsVencidos != null)
            {
                tamanio=movsVencidos.Where(P=>P.EsPPD && string.IsNullOrEmpty(P.FormaPago)).Count();
            }
            
             if(movsVencer !=  null)
            {
                tamanioPorvencer = movsVencer.Where(P=>P.EsPPD && string.IsNullOrEmpty(P.FormaPago)).Count();
            } 

            if(tamanio==0 && tamanioPorvencer==0) 
            {
                entroProceder = true;
                AceptarDatos();
                return;
            }                      

            CajaAlerta.Mostrar("No capturó el Número de Operación en algunos registros de factuas PPD seleccionados, ¿desea continuar?.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Todos,
            (ss, aa) => 
            {
                 if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Aceptar))
                {
                    entroProceder = true;
                    AceptarDatos();
                }
            }
            );
            
        }    


        /// <summary>
        /// Gathers the rows with Agregar true from both grids and stamps account, client and client
        /// key on them. It then either opens the bank-details panel or closes and sends the rows to
        /// the parent.
        /// </summary>
        void AceptarDatos()
        {
            IList<AnalisisSaldoDTO> lmovsFV = new List<AnalisisSaldoDTO>();
            IList<AnalisisSaldoDTO> lmovsV = new List<AnalisisSaldoDTO>();
            IList<AnalisisSaldoDTO> lmovs = new List<AnalisisSaldoDTO>();
            if (gridFacturaPendiente.FuenteDatos != null)
                lmovsFV = (ListaAnalisisSaldoDTO)gridFacturaPendiente.ObtenerListaDatos();
            if (gridFacturaPorVencer.FuenteDatos != null)
                lmovsV = (ListaAnalisisSaldoDTO)gridFacturaPorVencer.ObtenerListaDatos();


            // Concatena list<> para enviarlo al padre la var "lmovs"
            if (lmovsFV != null && lmovsV != null)
            {
                // Union drops rows that compare equal under AnalisisSaldoDTO's equality and yields
                // the overdue rows ahead of the not-yet-due ones.
                var primero = lmovsFV.Where(l => l.Agregar);
                var segundo = lmovsV.Where(l2 => l2.Agregar);
                lmovs = primero.Union(segundo).ToList();
            }
            else if (lmovsFV != null && lmovsV == null)
            {
                var primero = lmovsFV.Where(l => l.Agregar);
                lmovs = primero.ToList();
            }
            else if (lmovsFV == null && lmovsV != null)
            {
                var segundo = lmovsV.Where(l2 => l2.Agregar);
                lmovs = segundo.ToList();
            }

            // Asignando Ids de Clientes a los movs. de saldos. 
            for (int i = 0; i < lmovs.Count; i++)
            {
                // AnalisisSaldoDTO is a reference type here (indexer member assignment compiles),
                // so these ids are also written onto the rows the grids hold.
                lmovs[i].CuentaId = IdCuenta;
                lmovs[i].ClienteId = IdCliente;
                lmovs[i].ClienteClave = ClaveCliente.ToString();
            }


            // Bank data is read only when company bank, company account and client bank are all
            // positive; otherwise o stays null.
            object o = null;
            if (ctrlCuentasCP.BancoEmpresa > 0 && ctrlCuentasCP.CuentaBancariaEmpresa > 0 && ctrlCuentasCP.BancoCliente > 0)
                o = ctrlCuentasCP.ObtenerDatos();
            //Si es PPD se muestran los Datos de conplemento de pago
            if(lmovs.Where(P=>P.EsPPD == true).Count() > 0 && o == null && ctrlCuentasCP.Visibility == Visibility.Visible)
            {
                // Reached only when some selected row is PPD, the bank data is incomplete and the
                // bank control is visible. Proceder and Cancelar stay disabled until btnSi or
                // btnNo is pressed. Because o is null on this path, _datosCuentaBancaria becomes
                // null.
                btnProceder.IsEnabled = btnCancelar.IsEnabled = false;
                bdrFactura.Visibility = gridRecibo.Visibility = Visibility.Visible;
                _datosCuentaBancaria = o as ObjetoCuentasComplemento;
                _movsAceptados = lmovs;
                return;
            }
            else
            {                
                // Close runs before CierrePantalla; the caller has already set entroProceder, so
                // the Closed handler does not also raise the null notification. Example: a
                // selection with no PPD rows takes this branch even when o is null.
                Close();
                CierrePantalla(lmovs, o as ObjetoCuentasComplemento, txtFechaPago.Fecha, txtHoraPago.Text);
            }   
        }

#region otros eventos

        /// <summary>
        /// Starting an edit proposes the full balance in the current row's editable amount cell.
        /// </summary>
        void gridFacturaPorVencer_InicioEdicion(object sender, EventArgs e)
        {
            ProponerImporteGrid(gridFacturaPorVencer);
        }

        void gridFacturaPendiente_InicioEdicion(object sender, EventArgs e)
        {
            ProponerImporteGrid(gridFacturaPendiente);
        }

        /// <summary>
        /// Ending a row edit recomputes the not-yet-due selected total from Agregar and
        /// ImporteAbono.
        /// </summary>
        void gridFacturaPorVencer_FinEdicionRenglon(object sender, EventArgs e)
        {
            ColocarImporteSeleccionado(gridFacturaPorVencer);
        }

        /// <summary>
        /// A checkbox click recomputes the total and the select-all label, but only when the grid
        /// is not in edit mode.
        /// </summary>
        void gridFacturaPorVencer_CeldaCheckClic(object sender, EventArgs e)
        {
            if (!gridFacturaPorVencer.EsEdicion)
            {
                ColocarImporteSeleccionado(gridFacturaPorVencer);
                CambiarEtiquetaSeleccion(gridFacturaPorVencer, chkSeleccionarTodoVencer);
            }
        }
        /// <summary>
        /// esVencer false makes the total fall back to ImporteVencido and go to the overdue total
        /// box.
        /// </summary>
        void gridFacturaPendiente_FinEdicionRenglon(object sender, EventArgs e)
        {
            ColocarImporteSeleccionado(gridFacturaPendiente,false);
        }

        void gridFacturaPendiente_CeldaCheckClic(object sender, EventArgs e)
        {
            if (!gridFacturaPendiente.EsEdicion)
            {
                ColocarImporteSeleccionado(gridFacturaPendiente,false);
                CambiarEtiquetaSeleccion(gridFacturaPendiente, chkSeleccionarTodo);
            }
        }

        /// <summary>
        /// After column 8 or 9 is edited, the row's column-0 checkbox follows the column-8 amount:
        /// a positive amount checks it, zero or negative unchecks it. Both column texts go through
        /// decimal.Parse, so they must be valid numbers in the current culture. Example: 250.00
        /// ticks the row.
        /// </summary>
        void gridFacturaPorVencer_FinEdicionCelda(object sender, EventArgs e)
        {
            int x = (int)((object[])sender)[1];
            switch (x)
            {
                case 8:
                case 9:
                    decimal valor1 = decimal.Parse(((Etiqueta)gridFacturaPorVencer.ObtenerControlColumna(7)).Text);
                    decimal valor2 = decimal.Parse(((CajaTexto)gridFacturaPorVencer.ObtenerControlColumna(8)).Text);
                    if (valor2 > 0)
                        ((CajaCheck)gridFacturaPorVencer.ObtenerControlColumna(0)).IsChecked = true;
                    else
                        ((CajaCheck)gridFacturaPorVencer.ObtenerControlColumna(0)).IsChecked = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Same rule for the overdue grid.
        /// </summary>
        void gridFacturaPendiente_FinEdicionCelda(object sender, EventArgs e)
        {
            int x = (int)((object[])sender)[1];
            switch (x)
            {
                case 8:
                case 9:
                    decimal valor1 = decimal.Parse(((Etiqueta)gridFacturaPendiente.ObtenerControlColumna(7)).Text);
                    decimal valor2 = decimal.Parse(((CajaTexto)gridFacturaPendiente.ObtenerControlColumna(8)).Text);
                    if (valor2 > 0)
                        ((CajaCheck)gridFacturaPendiente.ObtenerControlColumna(0)).IsChecked = true;
                    else
                        ((CajaCheck)gridFacturaPendiente.ObtenerControlColumna(0)).IsChecked = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// sender is the pressed Key. Tab flips both the current row's Agregar flag and the
        /// checkbox named chk_&lt;row index&gt;_0, then refreshes the total and the select-all
        /// label. If no checkbox has that name, nothing changes.
        /// </summary>
        void gridFacturaPorVencer_GridKeydown(object sender, EventArgs e)
        {
            if (((Key)sender).Equals(Key.Tab))
            {
                // Marca registro como seleccionado si se presiona tab.
                var check = (CajaCheck)gridFacturaPorVencer.FindName(string.Format("chk_{0}_0", gridFacturaPorVencer.IndiceSeleccionado.ToString()));
                if (check != null)
                {
                    if (check.IsChecked)
                    {
                        ((AnalisisSaldoDTO)gridFacturaPorVencer.ItemSeleccionado).Agregar = false;
                        check.IsChecked = false;
                    }
                    else
                    {
                        ((AnalisisSaldoDTO)gridFacturaPorVencer.ItemSeleccionado).Agregar = true;
                        check.IsChecked = true;
                    }
                    ColocarImporteSeleccionado(gridFacturaPorVencer);
                    CambiarEtiquetaSeleccion(gridFacturaPorVencer, chkSeleccionarTodoVencer);
                }
            }
        }

        /// <summary>
        /// Overdue twin of the Tab toggle above.
        /// </summary>
        void gridFacturaPendiente_GridKeydown(object sender, EventArgs e)
        {
            if (((Key)sender).Equals(Key.Tab))
            {
                var check = (CajaCheck)gridFacturaPendiente.FindName(string.Format("chk_{0}_0",gridFacturaPendiente.IndiceSeleccionado.ToString()));
                if (check != null)
                {
                    if (check.IsChecked)
                    {
                        ((AnalisisSaldoDTO)gridFacturaPendiente.ItemSeleccionado).Agregar = false;
                        check.IsChecked = false;
                    }
                    else
                    {
                        ((AnalisisSaldoDTO)gridFacturaPendiente.ItemSeleccionado).Agregar = true;
                        check.IsChecked = true;
                    }
                    ColocarImporteSeleccionado(gridFacturaPendiente,false);
                    CambiarEtiquetaSeleccion(gridFacturaPendiente, chkSeleccionarTodo);
                }
            }
        }

        /// <summary>
        /// Fills the amount box (column 8) from the balance label (column 7) when the box is empty
        /// or zero. Thousands commas are stripped so later decimal.Parse calls accept the text.
        /// Example: label 1,250.00 becomes 1250.00, while an existing 300 is kept. Focus moves to
        /// the box after a delay of 800.
        /// </summary>
        void ProponerImporteGrid(ctrlGrid grid)
        {
            var tb = (CajaTexto)grid.ObtenerControlColumna(8);
            var etq = (Etiqueta)grid.ObtenerControlColumna(7);
            if (tb != null)
            {
                if (string.IsNullOrEmpty(tb.Text))
                    tb.Text = etq.Text.Replace(",", "");
                else if (decimal.Parse(tb.Text) == 0)
                    tb.Text = etq.Text.Replace(",", "");
                tb.Foco(800);
            }
        }

        void CambiarEtiquetaSeleccion(ctrlGrid grid, CajaCheck check)
        {

            if (((ListaAnalisisSaldoDTO)grid.ObtenerListaDatos()).Count(P => P.Agregar).Equals(grid.ObtenerTotalRegistros()))
            { 
                
                check.Etiqueta = "Deseleccionar todos";
                check.IsChecked = true;
            }
            else
            {
                check.Etiqueta = "Seleccionar todos";
                check.IsChecked = false;
            }
        }

        /// <summary>
        /// Sums the selected rows: ImporteAbono when it is nonzero, otherwise the full overdue or
        /// not-yet-due balance depending on esVencer, and writes the sum to the matching total box.
        /// Unselected rows add nothing. Example: one row with abono 300 and one with abono 0 and
        /// ImporteVencido 1200 give 1,500.00 on the overdue grid.
        /// </summary>
        void ColocarImporteSeleccionado(ctrlGrid grid,bool esVencer=true)
        {
            decimal total = 0;
            foreach (var item in grid.ObtenerListaDatos())
            {
                var row = (AnalisisSaldoDTO)item;
                if (row.Agregar)
                {
                    if (row.ImporteAbono.Equals(0))
                    {
                        if(!esVencer)
                            total += row.ImporteVencido;
                        else
                            total += row.ImporteVencer;
                    }
                    else
                        total += row.ImporteAbono;
                }
            }
            // Format #,##0.00 groups thousands and keeps two decimals, using the current culture's
            // separators.
            if (esVencer)               
                txtTotalVencerSeleccionado.Text = total.ToString("#,##0.00");                
            else            
                txtTotalVencidoSeleccionado.Text = total.ToString("#,##0.00");
        }

        /// <summary>
        /// Picks one of two server queries by _NE. The first posts a Base64 JSON rptSaldosCxC to
        /// ObtenerAntiguedadSaldos and splits the rows by due date. The second posts a positional
        /// string array to GuardarParametrosSaldosCXCSL and splits by charge type and amounts. Both
        /// then bind the grids the same way.
        /// </summary>
        void ObtenerAnalisisSaldos()
        {
            if (_NE == "EMPRESA EJEMPLO")
            {
                #region parametros
                // The report settings are fixed except the company key, the client key and today's
                // date, which sets FechaFin as yyyyMMdd, FechaAl, and the range text as dd/MM/yyyy
                // after ' al '.
                var parametro = new rptSaldosCxC();                
                parametro.Cuenta = "2-29";
                parametro.Empresa = claveEmpresa;
                parametro.Contenido = 1;
                parametro.MostrarCondicionesCredito = true;
                parametro.NombreReporte = "Antiguedad";
                parametro.NoMostrarConsignado = true;
                parametro.Orden = 1;
                parametro.OrdenadoPor1 = 1;
                parametro.OrdenadoPor2 = 1;
                parametro.Cliente = ClaveCliente.ToString();
                DateTime date = DateTime.Today;
                parametro.FechaFin = date.ToString("yyyyMMdd");
                parametro.FechaAl = DateTime.Today;
                parametro.RangoFechas = string.Format(" al {0}/{1}/{2} ", DateTime.Today.Day.ToString("0#"), DateTime.Today.Month.ToString("0#"), DateTime.Today.Year);               
                #endregion

                #region comun
                // The parameters travel as JSON wrapped in Base64 in the strParametros field, and
                // ClienteCabecera is sent empty.
                var parametrosJson = Security.Base64Encode(JsonManager.ConvertObjectToJSON(parametro));

                AjaxRequest request = new AjaxRequest();
                request.Uri = "CuentasPorCobrar/ObtenerAntiguedadSaldos";
                request.Params = new Dictionary<string, object>()
                    {
                        { "strParametros", parametrosJson },
                        { "ClienteCabecera", "" }
                    };
                request.AjaxResponse = delegate(object s, System.Net.UploadStringCompletedEventArgs a)
                {
                    // An empty result leaves both lists as they were, so the grids stay unbound
                    // and the totals show 0.00.
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        var result = (ListaAnalisisSaldoDTO)JsonManager.ConvertJsonToObject(typeof(ListaAnalisisSaldoDTO), a.Result);
                        DividirMovimientosPorTIpoEsp(result);
                    }

                    if (_vencer.Count > 0)
                    {
                        // The client name is appended to the title only if it is not already
                        // there, so a name found in both lists is added once.
                        if (Titulo.IndexOf(_vencer[0].ClienteNombre.TrimEnd()) == -1)
                            Titulo +=" ("+  _vencer[0].ClienteNombre.TrimEnd() + ")";
                        gridFacturaPorVencer.FuenteDatos = _vencer;
                        txtTotalVencer.Text = _vencer.Sum(P=>P.ImporteVencer).ToString("#,##0.00");
                        // A one-shot timer delays the first-row selection by 500, until after the
                        // grid has taken its new source.
                        Tools.TimerUnaSolaVez(500, (ss, aa) => { gridFacturaPorVencer.SeleccionarRenglon(1); });
                    }
                    else
                        txtTotalVencer.Text = "0.00";

                    if (_vencidos.Count > 0)
                    {
                        if (Titulo.IndexOf(_vencidos[0].ClienteNombre.TrimEnd()) == -1)
                            Titulo +=" ("+  _vencidos[0].ClienteNombre.TrimEnd() + ")";
                        gridFacturaPendiente.FuenteDatos = _vencidos;
                        txtTotalVencido.Text = _vencidos.Sum(P=>P.ImporteVencido).ToString("#,##0.00");
                        Tools.TimerUnaSolaVez(500, (ss, aa) => { gridFacturaPendiente.SeleccionarRenglon(1); });
                    }
                    else
                        txtTotalVencido.Text = "0.00";
                };

                request.Request();
                #endregion
            }
            else
            {
                #region Parametros                

                // The end date is the later of Fecha and today, as dd/MM/yyyy: a past Fecha is
                // replaced by today, and a future one is kept.
                var fechaFin = Fecha > DateTime.Today ? Fecha.ToString("dd/MM/yyyy") : DateTime.Today.ToString("dd/MM/yyyy");                              
                // Limits rows to this company, branch, account and client; the ids are formatted
                // directly into the where text.
                var filtro = string.Format(" where ( det.MovimientoCXC.Empresa.Id = {0} ) " +
                                                   " and ( det.MovimientoCXC.Sucursal.Id = {1} ) " +
                                                   " and ( det.CXC.Id = {2} ) " +
                                                   " and ( det.Cliente.Id = {3} ) ", IdEmpresa,IdSucursal,IdCuenta,IdCliente);                

                // The server reads this array by position; it has 28 entries, and the where filter
                // is at index 11.
                var parametros = new string[]{fechaFin, //fecha
                            "False", //cobrados
                            "False", //clientes bloqueados
                            "Análisis de antigüedad de saldos", //tipo de reporte
                            "1", //ordenado por
                            "det.Cliente.Nombre", //descripcion
                            "ninguno", // consecutivos entre operaciones
                            "ninguno", //consecutivos entre operaciones (dos)
                            "False", //checkbox there
                            "False", //checkbox there y edad mayor a 3 meses
                            "False", //checkbox there y edad menor a 3 meses
                            filtro, //filtro ( where )
                            "DEL",
                            "false", //check una pagina por cliente
                            "false", 
                            "", 
                            "",
                            "false", 
                            "false",
                            "0",
                            "false",
                            "",
                            "",
                            "1",//agrupar facturas
                            "false",//Incluye Fac Consignación
                            "false",//-- saldar facturas consignación
                            "false",
                            "0"   //Mostrar las Notas de Venta
                            };
                // parametros already holds the first filter string, so index 11 must be
                // overwritten; reassigning filtro alone would leave the array unchanged.
                if (_todo)
                {
                    filtro = string.Format(" where ( det.Cliente.Id = {0} ) ",IdCliente);
                    parametros[11] = filtro;
                }

                #endregion
                // The busy indicator is cleared in the response handler before the result is
                // processed.
                busy.IsBusy = true;
                AjaxRequest requestReporte = new AjaxRequest();
                requestReporte.Uri = "CuentasPorCobrar/GuardarParametrosSaldosCXCSL";
                requestReporte.Params = new Dictionary<string, object>()
                {
                    { "parametrosSL", parametros}                    
                };
                requestReporte.AjaxResponse = delegate(object s, System.Net.UploadStringCompletedEventArgs a)
                {
                    busy.IsBusy = false;
                    callbackSaldos(a);
                };
                requestReporte.Request();                
            }
        }

        /// <summary>
        /// Parses the JSON list and splits it. Each non-empty list is then bound to its grid, its
        /// total box gets the sum of ImporteVencer or ImporteVencido, and the client name is
        /// appended to the title once.
        /// </summary>
        void callbackSaldos(System.Net.UploadStringCompletedEventArgs a)
        {
            if (!string.IsNullOrEmpty(a.Result))
            {
                var result =(ListaAnalisisSaldoDTO)JsonManager.ConvertJsonToObject(typeof(ListaAnalisisSaldoDTO), a.Result);
                DividirMovimientosPorTIpo(result);
            }
            if (_vencer.Count > 0)
            {
                if (Titulo.IndexOf(_vencer[0].ClienteNombre.TrimEnd()) == -1)
                    Titulo +=" ("+  _vencer[0].ClienteNombre.TrimEnd() + ")";
                gridFacturaPorVencer.FuenteDatos = _vencer;
                txtTotalVencer.Text = _vencer.Sum(P => P.ImporteVencer).ToString("#,##0.00");
                Tools.TimerUnaSolaVez(500, (ss, aa) => { gridFacturaPorVencer.SeleccionarRenglon(1); });
            }
            else
                txtTotalVencer.Text = "0.00";

            if (_vencidos.Count > 0)
            {
                if (Titulo.IndexOf(_vencidos[0].ClienteNombre.TrimEnd()) == -1)
                    Titulo += " (" + _vencidos[0].ClienteNombre.TrimEnd() + ")";
                gridFacturaPendiente.FuenteDatos = _vencidos;
                txtTotalVencido.Text = _vencidos.Sum(P => P.ImporteVencido).ToString("#,##0.00");
                Tools.TimerUnaSolaVez(500, (ss, aa) => { gridFacturaPendiente.SeleccionarRenglon(1); });
            }
            else
                txtTotalVencido.Text = "0.00";
        }

        /// <summary>
        /// Keeps only rows whose CargoAbono is C. A row with a positive ImporteVencer goes to
        /// _vencer even if ImporteVencido is also positive, and rows with neither positive are
        /// dropped. Example: vencer 0 and vencido 80 goes to _vencidos.
        /// </summary>
        void DividirMovimientosPorTIpo(ListaAnalisisSaldoDTO lista)
        {
            foreach (AnalisisSaldoDTO item in lista)
            {
                if (item.CargoAbono == "C")
                {
                    if (item.ImporteVencer > 0)
                        _vencer.Add(item);
                    else if (item.ImporteVencido > 0)
                        _vencidos.Add(item);
                }
            }
        }

        /// <summary>
        /// Classifies every row by comparing FechaVencimiento with the current time. A later due
        /// time sends the row to _vencer with ImporteVencer set to ImporteMovimiento; otherwise it
        /// goes to _vencidos with ImporteVencido set, and a due time equal to now counts as
        /// overdue. Documento is DocuSerie followed by DocuNumero.
        /// </summary>
        void DividirMovimientosPorTIpoEsp(ListaAnalisisSaldoDTO lista)
        {
            foreach (AnalisisSaldoDTO item in lista)
            {
                if (item.FechaVencimiento > DateTime.Now)
                {
                    item.ImporteVencer = item.ImporteMovimiento;
                    item.Documento = item.DocuSerie+item.DocuNumero;
                    _vencer.Add(item);
                }
                else
                {
                    item.ImporteVencido = item.ImporteMovimiento;
                    item.Documento = item.DocuSerie+item.DocuNumero;
                    _vencidos.Add(item);
                }
            }
        }

        /// <summary>
        /// Sets Agregar on every row, then hands the list back to the grid as its source; the
        /// caller recomputes the totals.
        /// </summary>
        void SeleccionarPorVencer(ListaAnalisisSaldoDTO Lista, bool Check)
        {
            for (int i = 0; i < Lista.Count; i++)
            {
                Lista[i].Agregar = Check;
            }
            gridFacturaPorVencer.FuenteDatos = Lista;
        }

        /// <summary>
        /// Overdue twin of SeleccionarPorVencer.
        /// </summary>
        void SeleccionarVencidos(ListaAnalisisSaldoDTO Lista, bool Check)
        {
            for (int i = 0; i < Lista.Count; i++)
            {
                Lista[i].Agregar = Check;
            }
            gridFacturaPendiente.FuenteDatos = Lista;
        }
        #endregion

       
    }


}
