/*
 * Loads or prepares an accounts-receivable movement for the page. It checks the company, branch,
 * policy-type and date selections, then asks the server either for a whole movement by number or
 * for the last number used by a policy type, and binds the result to ctrlAP, the form's
 * DataContext and the detail grid. While a request is in flight, the fields _pidEmpresa,
 * _pidSucursal, _pidTipoPoliza, _pfechas and _pNumero hold a snapshot of the selections, and each
 * response resets them. inicializa chains the steps: it sets the company, reloads branches, picks
 * a policy type, reads a temporary movement, falls back to a search by number, and finally loads
 * special options and resets the level.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls.Calendario;
using SuperADMINISTRADOR.UI.Catalagos.ControlesTemp;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.ConsultaEspecial;
using SuperADMINISTRADOR.UI.Incentivos;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class MovimientoCXC : PaginaBase
    {
        #region Busqueda
        /// <summary>
        /// Searches for the movement identified by company, branch, policy type, date and number.
        /// Checks run in that order, and the first missing selection shows a warning that focuses
        /// its control and clears the busy indicator. When load is true, an empty or zero number is
        /// accepted, so the form can open without a typed number.
        /// </summary>
        private void BuscarMovimientoPorNumero(bool load = false, bool porfecha = false)
        {
            if (cboEmpresa.SelectedId != 0)
            {
                if (cboSucursal.SelectedId != 0)
                {
                    if (cboTipoPoliza.SelectedId != 0)
                    {
                        // A date text of "01/01/1" or an empty text counts as no date, because the
                        // request below formats dfFecha.Fecha.Value and needs a real date.
                        if (dfFecha.Text == "01/01/1" || dfFecha.Text == "")
                        {
                            CajaAlerta.Mostrar("Fecha Invalida.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Acp_Can, (f, w) => dfFecha.Foco());
                            return;
                        }
                        // On a manual search, "0" and empty are rejected. With load true they
                        // pass, and the next step turns empty into "0", so int.Parse in the
                        // parameters gets "0" instead of throwing.
                        if (txtNumero.Text == "0" || txtNumero.Text == "")
                        {
                            if (!load)
                            {
                                CajaAlerta.Mostrar("Número Invalido.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Acp_Can, (f, w) => txtNumero.Foco());
                                return;
                            }
                        }
                        if (string.IsNullOrEmpty(txtNumero.Text))
                        {
                            txtNumero.Text = "0";
                        }
                        // The snapshot lets the response put these values back into the controls
                        // when the server returns a movement with no details.
                        _pidEmpresa = cboEmpresa.SelectedId;
                        _pidSucursal = cboSucursal.SelectedId;
                        _pidTipoPoliza = cboTipoPoliza.SelectedId;
                        _pfechas = dfFecha.Fecha.Value;
                        _pNumero = txtNumero.Text;

                        // The busy indicator is set only after validation passes; the response
                        // clears it once the entity is bound.
                        busy_movimientoCXC.IsBusy = true;
                        new AjaxRequest
                        {
                            // The date is sent as day-month-year with dashes, and the number is
                            // sent as an integer parsed from the text box.
                            Uri = "CuentasPorCobrar/BuscarMovimientoPorNumeroCompleto",
                            Params = new Dictionary<string, dynamic> { { "idEmpresa", cboEmpresa.SelectedId }, 
                                                                       { "idSucursal", cboSucursal.SelectedId }, 
                                                                       { "idTipoPoliza", cboTipoPoliza.SelectedId }, 
                                                                       { "fecha", _pfechas.ToString("dd-MM-yyyy") }, 
                                                                       { "numero", int.Parse(txtNumero.Text) } },
                            AjaxResponse = (s, a) =>
                            {
                                SuperADMINISTRADOR.UI.Core.MovimientoCXC MOBJ = new SuperADMINISTRADOR.UI.Core.MovimientoCXC();
                                int numero = 0;
                                // The result is read in three ways. A positive integer such as
                                // "15" only updates the number, and MOBJ stays empty. Any other
                                // non-empty text except "0" is deserialized as a movement, and its
                                // Clave and Fecha are copied to the form. An empty result gives a
                                // new movement with the form's date and number. A result of "0"
                                // parses to 0 and fails the != "0" test, so MOBJ keeps its
                                // defaults.
                                int.TryParse(a.Result.ToString(), out numero);
                                if (numero > 0)
                                {
                                    _pNumero = txtNumero.Text = numero.ToString();
                                }
                                else if (!string.IsNullOrEmpty(a.Result))
                                {
                                    if (a.Result != "0")
                                    {
                                        MOBJ = (SuperADMINISTRADOR.UI.Core.MovimientoCXC)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.MovimientoCXC), a.Result);
                                        _pNumero = txtNumero.Text = MOBJ.Clave.ToString();
                                        dfFecha.Fecha = MOBJ.Fecha;
                                    }
                                }
                                else
                                {
                                    MOBJ.Fecha = dfFecha.Fecha.Value;
                                    MOBJ.Clave = int.Parse(txtNumero.Text);
                                }
                                // Company, branch and policy type are always taken from the
                                // combos, whatever the server sent, so the entity matches the
                                // current selection.
                                MOBJ.Empresa = new EmpresaDTO() { Id = cboEmpresa.SelectedId };
                                MOBJ.Sucursal = new SucursalDTO() { Id = cboSucursal.SelectedId };
                                MOBJ.TipoPoliza = new TipoPoliza() { Id = cboTipoPoliza.SelectedId };
                                // The entity goes into ctrlAP first, and the DataContext and hour
                                // are read from it, so the form shows exactly what ctrlAP holds.
                                ctrlAP.Entidad = MOBJ;
                                LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                                txtHora.Hora = ((SuperADMINISTRADOR.UI.Core.MovimientoCXC)ctrlAP.Entidad).Hora;
                                // An empty detail list is created so the Count checks below and
                                // the grid binding never see null.
                                if (MOBJ.MovimientosCXCDetalles == null)
                                {
                                    MOBJ.MovimientosCXCDetalles = new ListaMovimientoCXCDetalle();
                                }
                                busy_movimientoCXC.IsBusy = false;
                                // Details mean the movement exists: its Id is taken from the first
                                // detail's IdMovimientoCXC, that Id becomes IdAnterior, and "new"
                                // is hidden. Without details, the page is in new mode, the
                                // snapshot selections are restored, and a fresh CapturaDepositoCXC
                                // is created.
                                if (MOBJ.MovimientosCXCDetalles.Count > 0)
                                {
                                    MOBJ.Id = MOBJ.MovimientosCXCDetalles[0].IdMovimientoCXC;
                                    ctrlAP.IdAnterior = MOBJ.MovimientosCXCDetalles[0].IdMovimientoCXC;
                                    ctrlAP.OcultarNuevo();
                                }
                                else
                                {
                                    ctrlAP.IdAnterior = 0;
                                    ctrlAP.MostrarNuevo();
                                    cboEmpresa.SelectedId = _pidEmpresa;
                                    cboSucursal.SelectedId = _pidSucursal;
                                    cboTipoPoliza.SelectedId = _pidTipoPoliza;
                                    dfFecha.Fecha = _pfechas;
                                    txtNumero.Text = _pNumero;
                                    _capturaDeposito = new CapturaDepositoCXC();
                                }
                                // Totals are recalculated only after the grid gets the detail list
                                // they are computed from.
                                gridDetalle.FuenteDatos = MOBJ.MovimientosCXCDetalles;
                                CalcularTotales();
                                // When _clave is set, the grid is initialized and focus goes to
                                // the date, unless the search was triggered by losing focus. In
                                // every other case focus moves to the concept box.
                                if (_clave)
                                {
                                    gridDetalle.IniciarGrid();
                                    if (!_esLostFocus)
                                    {
                                        dfFecha.Foco(0);
                                    }
                                    _clave = false;

                                }
                                else
                                {
                                    txtConcepto.Foco(0);
                                }
                                // These flags are cleared after each completed load, so later
                                // events start from a clean state.
                                _esLostFocus = false;
                                _ctrlSigNumero = false;
                                _cambioFechaManual = false;
                                gridDetalle.Habilitar = true;
                                // A movement whose first detail is automatic is shown with the
                                // detail grid disabled, so it cannot be edited line by line.
                                if (MOBJ != null && MOBJ.MovimientosCXCDetalles.Count > 0 && MOBJ.MovimientosCXCDetalles[0].MovimientoAutomatico)
                                {
                                    gridDetalle.Habilitar = false;
                                }
                                Barra.ModificarBarra(false);
                                ReiniciarNivel(cboEmpresa.SelectedId, cboSucursal.SelectedId);
                                // The snapshot is emptied after use. The date resets to the
                                // current time rather than to a default date.
                                _pidEmpresa = 0;
                                _pidSucursal = 0;
                                _pidTipoPoliza = 0;
                                _pfechas = DateTime.Now;
                                _pNumero = "";
                            }
                        }.Request();
                        return;
                    }
                    // Each failed selection clears the busy indicator, because a caller may have
                    // set it before calling this method.
                    CajaAlerta.Mostrar("Debe seleccionar el tipo de poliza.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Acp_Can, (f, w) => cboTipoPoliza.Foco());
                    busy_movimientoCXC.IsBusy = false;
                    return;
                }
                CajaAlerta.Mostrar("Debe seleccionar una Sucursal.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Acp_Can, (f, w) => cboSucursal.Foco());
                busy_movimientoCXC.IsBusy = false;
                return;
            }
            CajaAlerta.Mostrar("Debe seleccionar una Empresa.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Acp_Can, (f, w) => cboEmpresa.Foco());
            busy_movimientoCXC.IsBusy = false;
        }

        /// <summary>
        /// Asks the server for the last number used by the selected policy type on the chosen date,
        /// and prepares a new movement with the next number and an empty detail list. The optional
        /// callback runs after the entity and grid are bound and before totals are recalculated.
        /// Validation failures warn, focus the missing control and clear busy.
        /// </summary>
        private void BuscarNumero(EventHandler callback = null, bool ultimo = false)
        {
            if (cboEmpresa.SelectedId != 0)
            {
                if (cboSucursal.SelectedId != 0)
                {
                    if (cboTipoPoliza.SelectedId != 0)
                    {
                        if (dfFecha.Text == "01/01/1" || dfFecha.Text == "")
                        {
                            CajaAlerta.Mostrar("Fecha Invalida.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Acp_Can, (f, w) => dfFecha.Foco());
                            busy_movimientoCXC.IsBusy = false;
                            return;
                        }

                        _pidEmpresa = cboEmpresa.SelectedId;
                        _pidSucursal = cboSucursal.SelectedId;
                        _pidTipoPoliza = cboTipoPoliza.SelectedId;
                        // The snapshot date is updated only when the date picker holds a value, so
                        // _pfechas otherwise keeps its earlier value.
                        if (dfFecha.Fecha.HasValue)
                        {
                            _pfechas = dfFecha.Fecha.Value;
                        }
                        _pNumero = txtNumero.Text;

                        new AjaxRequest
                        {
                            Uri = "CuentasPorCobrar/BuscarNumeroPorTipoPoliza",
                            Params = new Dictionary<string, dynamic> { { "idEmpresa", cboEmpresa.SelectedId }, 
                                                                       { "idSucursal", cboSucursal.SelectedId }, 
                                                                       { "idTipoPoliza", cboTipoPoliza.SelectedId }, 
                                                                       { "fecha", dfFecha.Fecha.Value.ToString("dd-MM-yyyy") } },
                            AjaxResponse = (s, a) =>
                            {
                                SuperADMINISTRADOR.UI.Core.MovimientoCXC MOBJ = new SuperADMINISTRADOR.UI.Core.MovimientoCXC();
                                // The ServerResult message must be integer text, because int.Parse
                                // throws on anything else. For example, a message of "41" gives
                                // Clave 42.
                                ServerResult SR = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                                MOBJ.Clave = int.Parse(SR.message) + 1;
                                // The response uses the snapshot taken before the request, not the
                                // combos, so changes made while waiting do not leak into the new
                                // movement.
                                MOBJ.Empresa.Id = _pidEmpresa;
                                MOBJ.Sucursal.Id = _pidSucursal;
                                MOBJ.TipoPoliza.Id = _pidTipoPoliza;
                                MOBJ.Fecha = _pfechas;
                                MOBJ.MovimientosCXCDetalles = new ListaMovimientoCXCDetalle();
                                ctrlAP.Entidad = MOBJ;
                                // IdAnterior is updated only when the new entity carries a
                                // non-zero Id; otherwise it keeps its previous value.
                                if (((SuperADMINISTRADOR.UI.Core.MovimientoCXC)ctrlAP.Entidad).Id != 0)
                                {
                                    ctrlAP.IdAnterior = ((SuperADMINISTRADOR.UI.Core.MovimientoCXC)ctrlAP.Entidad).Id;
                                }
                                LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                                gridDetalle.FuenteDatos = MOBJ.MovimientosCXCDetalles;
                                // With _clave set, editing starts at index 1 of the detail grid,
                                // and the flag is consumed.
                                if (_clave)
                                {
                                    gridDetalle.IniciarEdicion(1);
                                    _clave = false;
                                }
                                _pidEmpresa = 0;
                                _pidSucursal = 0;
                                _pidTipoPoliza = 0;
                                _pfechas = DateTime.Now;
                                _pNumero = "";
                                busy_movimientoCXC.IsBusy = false;
                                // The callback is invoked with a null sender and empty EventArgs.
                                if (callback != null) callback(null, new EventArgs());
                                CalcularTotales();
                            }
                        }.Request();
                        return;
                    }
                    CajaAlerta.Mostrar("Debe seleccionar el tipo de poliza.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Acp_Can, (f, w) => cboTipoPoliza.Foco());
                    busy_movimientoCXC.IsBusy = false;
                    return;
                }
                CajaAlerta.Mostrar("Debe seleccionar una Sucursal.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Acp_Can, (f, w) => cboSucursal.Foco());
                busy_movimientoCXC.IsBusy = false;
                return;
            }
            CajaAlerta.Mostrar("Debe seleccionar una Empresa.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Acp_Can, (f, w) => cboEmpresa.Foco());
            busy_movimientoCXC.IsBusy = false;
        }

        /// <summary>
        /// Prepares the page for a company, branch and date. Steps run in nested callbacks: the
        /// branch list must load before the branch is selected, and a temporary movement is read
        /// before falling back to a search by number. The busy indicator stays on until one of
        /// those paths finishes.
        /// </summary>
        private void inicializa(int Empresa, int Sucursal, DateTime Fecha)
        {
            busy_movimientoCXC.IsBusy = true;
            cboEmpresa.SelectedId = Empresa;
            // The current movement gets a company object when it has none, holding the
            // just-selected id.
            if (MovimientoActual.Empresa == null)
            {
                MovimientoActual.Empresa = new EmpresaDTO { Id = cboEmpresa.SelectedId };
            }            
            // For one specific company name, the mail-configuration button is hidden in the
            // toolbar.
            if (((ConsultaGenerica)cboEmpresa.SelectedItem).Nombre.Equals("COMERCIALIZADORA EJEMPLO S.C."))
            {
                Barra.MostrarBoton(enumTipoBoton.ConfigurarCorreos, false);
            }
            if (cboEmpresa.SelectedItem != null)
            {
                // The combo's previous value is set to the selected company's Clave.
                cboEmpresa.ValorAnterior = ((ConsultaGenerica)cboEmpresa.SelectedItem).Clave;
                // Branches are reloaded filtered by the selected company id, and the rest runs
                // only once that list has arrived.
                cboSucursal.Recargar("entidad.Empresa.Id=" + cboEmpresa.SelectedId, (sss, aaa) =>
                {
                    // Grid column 2 receives the company and branch ids so its lookups are scoped
                    // to the current selection.
                    cboSucursal.SelectedId = Sucursal;
                    ((ColumnaGrid)gridDetalle.Columnas[2]).IdEmpresa = cboEmpresa.SelectedId;
                    ((ColumnaGrid)gridDetalle.Columnas[2]).IdSucursal = cboSucursal.SelectedId;
                    // The policy type falls back to the first item of its list, both when nothing
                    // is selected and when the selected item is a bare Object.
                    if (cboTipoPoliza.SelectedItem == null)
                    {
                        cboTipoPoliza.SelectedId = ((ListaConsultaGenerica)cboTipoPoliza.ItemsSource)[0].Id;
                    }
                    if (cboTipoPoliza.SelectedItem.GetType().Equals(typeof(Object)))
                    {
                        cboTipoPoliza.SelectedId = ((ListaConsultaGenerica)cboTipoPoliza.ItemsSource)[0].Id;
                    }
                    // The date is reset to today before reading the temporary movement.
                    dfFecha.Fecha = System.DateTime.Now;
                    // The callback's sender is read as a bool. False leads to a search by number
                    // with load true, which accepts an empty number, then applies the checkbox
                    // preference and recalculates totals. True only clears busy, and after 700 ms
                    // focuses the concept and starts grid editing at index 1.
                    LeerMovimientoTemporal((si, ai) =>
                    {
                        if (!(bool)si)
                        {
                            BuscarMovimientoPorNumero(true);
                            ChecarMostrarComprobantes();
                            busy_movimientoCXC.IsBusy = false;
                            CalcularTotales();
                        }
                        else
                        {
                            busy_movimientoCXC.IsBusy = false;
                            int time = 700;
                            Tools.TimerUnaSolaVez(time, (aas, ssa) =>
                            {
                                txtConcepto.Foco(1);
                                gridDetalle.IniciarEdicion(1);
                            });
                        }
                        // Both paths load the special options, and after 500 ms the level is reset
                        // for the current company and branch.
                        BuscarOpcionesEspeciales();
                        Tools.TimerUnaSolaVez(500, (aas, sas) =>
                        {
                            ReiniciarNivel(cboEmpresa.SelectedId, cboSucursal.SelectedId);
                        });
                    });
                });
            }
        }
        /// <summary>
        /// Restores the show-receipts checkbox from isolated storage. A missing or empty value
        /// leaves the checkbox untouched, and any other text must be a valid bool or bool.Parse
        /// throws.
        /// </summary>
        private void ChecarMostrarComprobantes()
        {
            string mostrar = IsolatedStorage.LeerArchivo("mostrarcomprobantesCXC.txt");
            if (!string.IsNullOrEmpty(mostrar))
            {
                chkMostrarComprobantes.IsChecked = bool.Parse(mostrar);
            }
        }
        #endregion
        #region Servicios
        /// <summary>
        /// Fetches special options for the current company and branch. The server message is a
        /// pipe-separated list whose first element is parsed as a bool into
        /// _mostrarListacomprobantes; for example, "true|x" sets it to true. The optional callback
        /// runs after that field is set.
        /// </summary>
        private void BuscarOpcionesEspeciales(EventHandler callback = null)
        {
            new AjaxRequest
            {
                Uri = "CuentasPorCobrar/ObtenerOpcionesEspeciales",
                Params = new Dictionary<string, dynamic> { { "idEmp", cboEmpresa.SelectedId }, 
                                                           { "idSuc", cboSucursal.SelectedId } },
                AjaxResponse = (s, a) =>
                {
                    ServerResult SR = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    var opciones = SR.message.Split('|');
                    _mostrarListacomprobantes = bool.Parse(opciones[0]);
                    if (callback != null) callback(null, new EventArgs());
                }
            }.Request();
        }
        #endregion
    }
}
