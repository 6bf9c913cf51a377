/*
 * Event handlers of a receivables movement capture page, in three groups: header hyperlinks that
 * open popups and catalogs, handlers that bind a loaded movement to the form, and handlers for
 * editing the detail grid. The header editor reads the company, branch, policy type, date and
 * number from the combos and writes the returned values back before searching the movement again
 * by number. When a grid row finishes editing, FinEdicionRenglon splits the amount into charge or
 * credit, applies the deposit defaults held in _capturaDeposito, and then schedules a totals
 * recalculation and a temporary save. Shared fields such as _capturaDeposito, _idClienteActual,
 * _esAutomatico and _mostrandoMensaje link these handlers. A movement load creates a new
 * _capturaDeposito, and each row-edit end clears _idClienteActual.
 */
#region

using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Assets;
using SuperADMINISTRADOR.UI.Catalagos.ControlesTemp;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ServicioWCFSO  ;
using SuperADMINISTRADOR.UI.Servicios;

#endregion

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class MovimientoCXC : PaginaBase
    {
        #region Metodos

        /// <summary>
        /// Acts only when the user picks the first option of the question. A movement with Id &gt;
        /// 0 opens the header editor at once. Otherwise the movement is saved first, and the editor
        /// opens only from the save callback.
        /// </summary>
        private void lblEditar_Hipervinculo_onClick(object sender, EventArgs e)
        {
            CajaAlerta.Mostrar("¿Desea editar el encabezado de la captura de movimientos?",
                               enumTipoAlerta.Pregunta,
                               enumTipoSecuenciaBotones.DosOpciones, delegate(object aa, EventArgs ss)
                                                                         {
                                                                             // The alert passes the pressed button as its sender,
                                                                             // so it is cast back to enumTipoBotonAlerta and
                                                                             // compared with Opcion1.
                                                                             if (
                                                                                     ((enumTipoBotonAlerta)aa).
                                                                                             Equals(
                                                                                                     enumTipoBotonAlerta.Opcion1)
                                                                                     )
                                                                             {
                                                                                 // The bound entity's Id tells whether the movement
                                                                                 // has already been stored. Zero takes the save-first
                                                                                 // path.
                                                                                 if (((Core.MovimientoCXC)LayoutRoot_Fuente.DataContext).Id > 0)
                                                                                 abrirEdicionEncabezado();
                                                                                 else
                                                                                 GuardarMovimiento(delegate
                                                                                         {
                                                                                             // This runs inside the save callback, so the popup
                                                                                             // is built only after GuardarMovimiento reports
                                                                                             // completion.
                                                                                             abrirEdicionEncabezado();
                                                                                             Barra.ModificarBarra(false);
                                                                                         }
                                                                                         );

                                                                             }
                                                                         }
                                );
        }

        /// <summary>
        /// Opens the header edit popup. It passes the current header values, the Ids of the grid
        /// rows to exclude, and the movement Id. When the popup closes, it applies the returned
        /// header and reloads the movement.
        /// </summary>
        private void abrirEdicionEncabezado()
        {
            // The Ids are joined with commas. For example, rows with Ids 5, 7 and 9 give "5,7,9".
            // An empty grid leaves the string empty.
            string ExceptoPara = "";
            ListaMovimientoCXCDetalle Excepcion = gridDetalle.ObtenerListaDatos();
            foreach (MovimientoCXCDetalle item in Excepcion)
            {
                ExceptoPara += item.Id + ",";
            }
            // Drops only the trailing comma left by the loop, so "5,7,9," becomes "5,7,9". The
            // check avoids calling Substring on an empty string.
            if (ExceptoPara.Length > 0)
                ExceptoPara = ExceptoPara.Substring(0, ExceptoPara.Length - 1);

            var empresa = cboEmpresa.SelectedId;
            var Sucursal = cboSucursal.SelectedId;
            var TipoPoliza = cboTipoPoliza.SelectedId;
            // Fecha.Value requires a date to be set. int.Parse throws if txtNumero does not hold a
            // valid integer, so both must be filled before the popup opens.
            var Fecha = dfFecha.Fecha.Value;
            var numero = int.Parse(txtNumero.Text);

            var vent = new PopupEditarEncabezadoMovimiento(empresa, Sucursal, TipoPoliza, Fecha, numero, ExceptoPara, ((Core.MovimientoCXC)LayoutRoot_Fuente.DataContext).Id);
            // Stores a pipe-joined snapshot of the header as it was before editing: company,
            // branch, policy type, number text and date text.
            movtoOriginalEliminar = string.Format("{0}|{1}|{2}|{3}|{4}", cboEmpresa.SelectedId, cboSucursal.SelectedId,
                    cboTipoPoliza.SelectedId, txtNumero.Text, dfFecha.Text);
            // A null sender means the popup closed without a result, and only the row selection
            // below runs. Otherwise the sender is an object array in the order company, branch,
            // policy type, date and number.
            vent.CerroVentana += delegate(object s, EventArgs a)
                                     {
                                         if (s != null)
                                         {
                                             var empresaEditar = (int)((object[])s)[0];
                                             var sucursalEditar = (int)((object[])s)[1];
                                             var tPolizaEditar = (int)((object[])s)[2];
                                             var fechaEditar = (DateTime)((object[])s)[3];
                                             var numeroEditar = (int)((object[])s)[4];
                                             if (empresaEditar != cboEmpresa.SelectedId ||
                                                    sucursalEditar != cboSucursal.SelectedId ||
                                                    tPolizaEditar != cboTipoPoliza.SelectedId ||
                                                    dfFecha.Fecha.Value != fechaEditar ||
                                                    txtNumero.Text != numeroEditar.ToString()
                                                    )
                                                Barra.ModificarBarra(false);
                                             // A returned value of zero or less leaves its combo
                                             // or the number unchanged. The date is always
                                             // overwritten.
                                             if (empresaEditar > 0)
                                                 cboEmpresa.SelectedId = empresaEditar;
                                             if (sucursalEditar > 0)
                                                 cboSucursal.SelectedId = sucursalEditar;
                                             if (tPolizaEditar > 0)
                                                 cboTipoPoliza.SelectedId = tPolizaEditar;
                                             dfFecha.Fecha = fechaEditar;
                                             if (numeroEditar > 0)
                                                 txtNumero.Text = numeroEditar.ToString();
                                             Barra.ModificarBarra(false);
                                             // _clave is set just before the movement is searched
                                             // again with the new header values.
                                             _clave = true;
                                             BuscarMovimientoPorNumero(false, false);
                                         }
                                         // Runs whether or not the popup returned values,
                                         // selecting row 1 of the grid.
                                         gridDetalle.SeleccionarRenglon(1, false, false, false, false, true, false);
                                     };
            vent.Show();
        }

        /// <summary>
        /// Shows the account summary for the rows currently in the grid. On close, it selects the
        /// last row again.
        /// </summary>
        private void etiqueta3_Hipervinculo_onClick(object sender, EventArgs e)
        {
            var vent = new PopupResumenCuenta((ListaMovimientoCXCDetalle)gridDetalle.ObtenerListaDatos());
            vent.Closed += delegate(object s, EventArgs a)
                               {
                                   try
                                   {
                                       // The record count serves both as the guard and as the row
                                       // to select, so rows are addressed from 1. With 3 rows, row
                                       // 3 is selected. Any exception during reselection is
                                       // ignored.
                                       if (gridDetalle.ObtenerTotalRegistros() >= 1)
                                           gridDetalle.SeleccionarRenglon(gridDetalle.ObtenerTotalRegistros(), false,
                                                                          false, false, false, true, false);

                                   }
                                   catch
                                   {
                                   }
                               };
            vent.Show();
        }

        /// <summary>
        /// Opens the due-date summary for the selected company and branch. It reads Fecha.Value, so
        /// a date must be set.
        /// </summary>
        private void lblResumenVenci_Hipervinculo_onClick(object sender, EventArgs e)
        {
            var vent = new PopupResumenVencimiento(cboEmpresa.SelectedId, cboSucursal.SelectedId, dfFecha.Fecha.Value);
            vent.Show();
        }

        /// <summary>
        /// Same pattern as the account summary. The grid rows go to the concept summary, and the
        /// last row is reselected on close, with errors ignored.
        /// </summary>
        private void lblResumenConceptos_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PopupResumenConcepto vent = new PopupResumenConcepto(gridDetalle.ObtenerListaDatos());
            vent.Closed += delegate(object s, EventArgs a)
                               {
                                   try
                                   {
                                       if (gridDetalle.ObtenerTotalRegistros() >= 1)
                                           gridDetalle.SeleccionarRenglon(gridDetalle.ObtenerTotalRegistros(), false,
                                                                          false, false, false, true, false);

                                   }
                                   catch
                                   {
                                   }
                               };
            vent.Show();
        }

        /// <summary>
        /// Opens the companies screen by its registered name.
        /// </summary>
        private void lblEmpresa_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Empresas");
        }

        /// <summary>
        /// Opens the branches screen by its registered name.
        /// </summary>
        private void etiqueta5_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Sucursales");
        }

        /// <summary>
        /// After the policy type catalog closes, the combo is reloaded so new or changed types
        /// appear. The reload also requests IniciaNumeracion and ClasePoliza.Id, and focus returns
        /// to the combo once the reload finishes.
        /// </summary>
        private void etiqueta6_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ServiciosTipoPoliza.AbrirCatalogoTipoPoliza(delegate(object s, EventArgs a)
                                                            {

                                                                var CamposAdicionales = "IniciaNumeracion,ClasePoliza.Id";
                                                                cboTipoPoliza.Recargar("",
                                                                                       delegate
                                                                                           {
                                                                                               cboTipoPoliza.Foco(0);
                                                                                           },
                                                                                       null,
                                                                                       CamposAdicionales);
                                                            }
                );
        }

        /// <summary>
        /// The configuration button opens the configuration window.
        /// </summary>
        private void Barra_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            AbrirVentanaConfiguracion();
        }

        /// <summary>
        /// Left empty, so closing a popup wired to this handler does nothing.
        /// </summary>
        private void pop_CerroVentana(object sender, EventArgs e)
        {
        }

        #endregion


        #region Eventos de Barra de Botones

        /// <summary>
        /// Passes the verifier screen a filter string "date|policy type id|number" built from the
        /// current header. For example, policy type 3 and number 15 give "&lt;date text&gt;|3|15".
        /// </summary>
        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            var exceptoPoliza = string.Format("{0}|{1}|{2}", dfFecha.Text, cboTipoPoliza.SelectedId, txtNumero.Text);
            PaginaPrincipal.AbrirPantalla("Verificador de Movimientos de Cuentas por Cobrar", null, null, exceptoPoliza);
        }

        #endregion

        #region RequestManger

        /// <summary>
        /// Runs when the form's requests complete. It clears the busy indicator and shows the
        /// configuration button only if the user's permissions allow it. It also sets the delete
        /// confirmation text and refreshes the record count.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            busy_movimientoCXC.IsBusy = false;
            PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Configuracion,
                                                          PaginaPrincipal.PermisosUsuario.VerConfiguracion);
            PaginaBase.ObtenerBarraBotones().MensajeEliminar = "¿Está Seguro de eliminar TODA la Captura de movimientos con sus detalles?";
            ctrlAP.TotalRegistros();

            //Cargamos datos de la sucursal, empresa y fecha
            var empresa = PaginaPrincipal.DatosConexion.idEmpresa;
            // The page then starts from the session's company and branch and today's date.
            var sucursal = PaginaPrincipal.DatosConexion.idSucursal;
            var fecha = DateTime.Today;
            this.inicializa(empresa, sucursal, fecha);
        }

        #endregion

        #region ctrlAdministradorPersistencia
        /// <summary>
        /// Binds a movement found by search: the entity, the detail grid, the time, the date and
        /// the totals. Unlike ctrlAP_ResultadoBusqueda, it also sets dfFecha from the entity.
        /// </summary>
        private void ResultadoBusqueda(Core.MovimientoCXC entidad)
        {
            ctrlAP.Entidad = entidad;
            ReiniciarNivel(((Core.MovimientoCXC)ctrlAP.Entidad).Empresa.Id, ((Core.MovimientoCXC)ctrlAP.Entidad).Sucursal.Id);
            LayoutRoot_Fuente.DataContext = (Core.MovimientoCXC)ctrlAP.Entidad;
            gridDetalle.FuenteDatos = ((Core.MovimientoCXC)ctrlAP.Entidad).MovimientosCXCDetalles;
            // For an unsaved movement (Id 0) whose Hora was never set, Hora is taken from Fecha so
            // the time box shows a real value.
            if (((Core.MovimientoCXC)ctrlAP.Entidad).Hora <= DateTime.MinValue && ((Core.MovimientoCXC)ctrlAP.Entidad).Id == 0)
                ((Core.MovimientoCXC)ctrlAP.Entidad).Hora = ((Core.MovimientoCXC)ctrlAP.Entidad).Fecha;
            txtHora.Hora = ((Core.MovimientoCXC)ctrlAP.Entidad).Hora;
            dfFecha.Fecha = ((Core.MovimientoCXC)ctrlAP.Entidad).Fecha;
            lblCliente.Text = "";
            // Totals are computed only when the grid received a detail list.
            if (gridDetalle.FuenteDatos != null)
                CalcularTotales();
            // Each loaded movement gets a new CapturaDepositoCXC, the instance FinEdicionRenglon
            // reads deposit defaults from.
            _capturaDeposito = new CapturaDepositoCXC();
        }

        /// <summary>
        /// Same binding as ResultadoBusqueda, driven by the persistence control's own search event.
        /// It leaves dfFecha as it is.
        /// </summary>
        private void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            ReiniciarNivel(((Core.MovimientoCXC)ctrlAP.Entidad).Empresa.Id, ((Core.MovimientoCXC)ctrlAP.Entidad).Sucursal.Id);
            LayoutRoot_Fuente.DataContext = (Core.MovimientoCXC)ctrlAP.Entidad;
            gridDetalle.FuenteDatos = ((Core.MovimientoCXC)ctrlAP.Entidad).MovimientosCXCDetalles;
            if (((Core.MovimientoCXC)ctrlAP.Entidad).Hora <= DateTime.MinValue && ((Core.MovimientoCXC)ctrlAP.Entidad).Id == 0)
                ((Core.MovimientoCXC)ctrlAP.Entidad).Hora = ((Core.MovimientoCXC)ctrlAP.Entidad).Fecha;
            txtHora.Hora = ((Core.MovimientoCXC)ctrlAP.Entidad).Hora;

            lblCliente.Text = "";
            if (gridDetalle.FuenteDatos != null)
                CalcularTotales();
            _capturaDeposito = new CapturaDepositoCXC();
        }
        #endregion

        #region gridDetalle

        /// <summary>
        /// The sender's text is the row position being edited. Columns 16 and 17 are editable only
        /// when _afectaTesoreria is true, and otherwise column 15 becomes the last editor of the
        /// row.
        /// </summary>
        void gridDetalle_InicioEdicion(object sender, EventArgs e)
        {
            posicionRenglon = int.Parse(sender.ToString()); 

            ((ctrlNivel)gridDetalle.ObtenerControlColumna(16)).Habilitar = _afectaTesoreria;
            ((ctrlFecha)gridDetalle.ObtenerControlColumna(17)).Habilitar = _afectaTesoreria;

            ((CajaTexto)gridDetalle.ObtenerControlColumna(15)).EsUltimoControlEditor = !_afectaTesoreria;

            // Reset on every edit start. It becomes true only in the automatic invoice branch
            // below.
            _esAutomatico = false;
            // A row that already has a payment receipt cannot be edited. The warning is shown and
            // editing ends at once. _mostrandoMensaje stays true until the user closes the alert.
            if (
                    ((MovimientoCXCDetalle) gridDetalle.ItemSeleccionado).ComplementoPago == true
                    )
            {
                _mostrandoMensaje = true;
                CajaAlerta.Mostrar(
                    "Este registro ya cuenta con un Recibo Electrónico de Pago, para poder modificarlo primero debe de cancelar el Recibo generado.",
                    enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.SoloAceptar,
                    delegate (object sss, EventArgs aaa)
                    {
                        _mostrandoMensaje = false;
                    });
                gridDetalle.TerminarEdicion(false);
                return;
            }
            // The automatic path applies only when btnCargarFacturas is visible and the policy
            // type text equals the exceptoPoliza field.
            if (Visibility.Visible == btnCargarFacturas.Visibility && cboTipoPoliza.Text == exceptoPoliza)
            {
                // Only a new row (Id 0) with both a receivable and a concept whose Ids are
                // positive moves focus to column 4 and triggers ObtenerFactura. Every other case
                // focuses column 0.
                if (((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).Id == 0)
                {
                    if (((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).CXC != null && ((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).ConceptoCargoAbonoCXC != null)
                    {
                        if (((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).CXC.Id > 0 && ((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).ConceptoCargoAbonoCXC.Id > 0)
                        {
                            ((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Foco(50);
                            _esAutomatico = true;
                            ObtenerFactura();
                        }
                        else
                        {
                            ((ComboText)gridDetalle.ObtenerControlColumna(0)).Foco(150);
                        }
                    }
                    else
                    {
                        ((ComboText)gridDetalle.ObtenerControlColumna(0)).Foco(150);
                    }
                }
                else
                {
                    ((ComboText)gridDetalle.ObtenerControlColumna(0)).Foco(150);
                }
            }
            else
            {
                ((ComboText)gridDetalle.ObtenerControlColumna(0)).Foco(150);
            }
        }

        /// <summary>
        /// Completes the selected row after editing. It copies the method and account names from
        /// columns 13 and 12 and defaults the due date to today. It then sets the client, derives
        /// the charge or credit side, applies deposit defaults, and schedules totals and a
        /// temporary save.
        /// </summary>
        private void FinEdicionRenglon()
        {
            var NumeroCuenta = ((ComboText)gridDetalle.ObtenerControlColumna(12));
            var Metodo = ((ComboText)gridDetalle.ObtenerControlColumna(13));
            // The payment method and account objects are created on demand, so only their names
            // are filled from the combos here.
            if (Metodo.SelectedId > 0 && (MovimientoCXCDetalle)gridDetalle.ItemSeleccionado != null)
            {
                if (((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).Metodo == null)
                    ((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).Metodo = new MetodoPagoIngreso();
                ((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).Metodo.Nombre = Metodo.Text;
            }

            if (NumeroCuenta.SelectedId > 0 && (MovimientoCXCDetalle)gridDetalle.ItemSeleccionado != null)
            {
                if (((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).Chequera == null)
                    ((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).Chequera = new Chequera();
                ((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).Chequera.Nombre = NumeroCuenta.Text;
            }
            if (!((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).FechaVencimiento.HasValue)
                    ((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).FechaVencimiento = DateTime.Today;

            // A positive _idClienteActual overwrites the row's client Id. This assumes the row's
            // Cliente object already exists.
            if (_idClienteActual > 0)
                ((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).Cliente.Id = _idClienteActual;

            // Concept keys up to 100 are charges and higher keys are credits. With Importe 1000,
            // key 50 gives ImporteCargo 1000, ImporteAbono 0, CargoAbono "C" and ImportePagar
            // 1000. Key 150 gives ImporteAbono 1000, ImporteCargo 0, CargoAbono "A" and
            // ImportePagar 1000.
            if (((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).ConceptoCargoAbonoCXC.Clave <= 100)
            {
                ((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).ImporteCargo = ((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).Importe;
                ((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).ImporteAbono = 0;
            }
            else
            {
                ((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).ImporteAbono = ((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).Importe;
                ((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).ImporteCargo = 0;
            }

            ((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).CargoAbono = (((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).ConceptoCargoAbonoCXC.Clave <= 100) ? "C" : "A";
            ((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).ImportePagar = ((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).CargoAbono == "C" ? ((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).ImporteCargo : ((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).ImporteAbono;

            // Deposit values override the row only when present: a non-empty payment form,
            // positive Ids and a non-zero exchange rate. FechaAplicacion is always copied, even
            // when unset.
            if (_capturaDeposito != null)
            {
                var detalle = (MovimientoCXCDetalle)gridDetalle.ItemSeleccionado;
                if (!string.IsNullOrEmpty(_capturaDeposito.FormaPago))
                    detalle.FormaPago = _capturaDeposito.FormaPago;
                if (_capturaDeposito.Chequera > 0)
                    detalle.Chequera = new Chequera { Id = _capturaDeposito.Chequera, Nombre = _capturaDeposito.ChequeraNombre };
                if (_capturaDeposito.Metodo > 0)
                    detalle.Metodo = new MetodoPagoIngreso { Id = _capturaDeposito.Metodo, Nombre = _capturaDeposito.MetodoNombre };
                if (_capturaDeposito.Moneda > 0)
                    detalle.Moneda = new Moneda { Id = _capturaDeposito.Moneda, Clave = _capturaDeposito.MonedaClave, Nombre = _capturaDeposito.MonedaNombre };
                if (_capturaDeposito.TipoCambio != 0)
                    detalle.ImpMonedaExtranjera = _capturaDeposito.TipoCambio;
                if (_capturaDeposito.CuentaTesoreria > 0)
                    detalle.CuentaTesoreria = new CuentaTesoreriaNivel
                                                  {
                                                      Id = _capturaDeposito.CuentaTesoreria,
                                                      LineaImpresion = _capturaDeposito.CuentaTesoreriaLineaImpresion,
                                                      Nombre = _capturaDeposito.CuentaTesoreriaNombre
                                                  };
                detalle.FechaAplicacion = _capturaDeposito.FechaAplicacion;
            }

            // Cleared so the next edited row does not take over this row's client.
            _idClienteActual = 0;
            // Totals and the temporary save are deferred through Tools.TimerUnaSolaVez with 1000,
            // so they run once, after the row values above are set.
            Tools.TimerUnaSolaVez(1000, delegate
                                            {
                                                CalcularTotales();
                                                GrabarMovimientoTemporal();
                                            });

            lblCliente.Text = "";
        }

        /// <summary>
        /// Left empty. The end-of-row work is done in FinEdicionRenglon.
        /// </summary>
        private void gridDetalle_FinEdicionRenglon(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The sender is an object array whose second item is the column index. Only column 2, the
        /// client key, is handled.
        /// </summary>
        void gridDetalle_CeldaLostFocus(object sender, EventArgs e)
        {
            //Clave Cte
            if (((object[])sender)[1].ToString() == "2")
            {
                if (((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Text != "")
                {
                    var clave = 0;
                    // Non-numeric text and "0" both leave clave at 0. The alert then clears the
                    // key and returns focus to it, while any other number passes this check.
                    int.TryParse(((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Text, out clave);
                    if (clave == 0)
                    {
                        CajaAlerta.Mostrar("La Clave del Cliente no existe.",
                                            enumTipoAlerta.Aviso,
                                            enumTipoSecuenciaBotones.SoloAceptar,
                                            delegate(object a, EventArgs s)
                                                {
                                                    ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Text = "";
                                                    ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Foco(100);
                                                });
                    }
                }
                // When the key differs from its previous value, columns 3 to 7 are cleared so that
                // data of the previous client does not stay on the row.
                if (((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Valor.ToString() !=
                    ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).ValorAnterior.ToString())
                {
                    ((CajaTexto)gridDetalle.ObtenerControlColumna(3)).Text = "";
                    ((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Text = "";
                    ((CajaTexto)gridDetalle.ObtenerControlColumna(5)).Text = "";
                    ((CajaTexto)gridDetalle.ObtenerControlColumna(6)).Text = "";
                    ((CajaTexto)gridDetalle.ObtenerControlColumna(7)).Text = "";
                }
            }
        }

        /// <summary>
        /// After a row is deleted, totals are recalculated and the button bar is updated.
        /// IdAnterior is reset to 0 and MostrarNuevo is called.
        /// </summary>
        private void gridDetalle_DespuesEliminarRegistro(object sender, EventArgs e)
        {
            CalcularTotales();
            Barra.ModificarBarra(false);
            ctrlAP.IdAnterior = 0;
            ctrlAP.MostrarNuevo();
        }

        /// <summary>
        /// Moving forward from the date shows the busy indicator and searches the movement by
        /// number with arguments (false, true).
        /// </summary>
        private void dfFecha_OnControlAdelante(object sender, EventArgs e)
        {
            busy_movimientoCXC.IsBusy = true;
            BuscarMovimientoPorNumero(false, true);
        }


        #endregion

    }
}
