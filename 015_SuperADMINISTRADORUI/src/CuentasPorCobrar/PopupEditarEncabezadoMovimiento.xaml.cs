/*
 * Edits the header of a set of accounts-receivable movements: company, branch, policy type, date
 * and number. Constructor values are stored and loaded into the controls only after
 * RequestManager.FormComplete fires; until then the busy indicator stays on. Aceptar checks that
 * every field is filled, then asks the server whether a movement with those data already exists.
 * If none exists, the popup closes as accepted. The Closed handler then asks for confirmation,
 * sends the header change and raises CerroVentana with the new values.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Jerarquias;
using SuperADMINISTRADOR.UI.Home;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class PopupEditarEncabezadoMovimiento : Popup
    {
        public event EventHandler CerroVentana;
        private Boolean _esAceptar;
        /// <summary>
        /// These are the original header values, applied to the controls by Inicializar.
        /// </summary>
        private int _empresa,_sucursal,_poliza,_numero;
        /// <summary>
        /// This string is passed on unchanged as "idsDetalles" in the header change request.
        /// </summary>
        private string _idsDetalles;
        private int _idEncabezado;
        private DateTime _fecha;

        public PopupEditarEncabezadoMovimiento(int emp, int suc, int pol, DateTime fecha, int numero, string idsDetalles,int idEncabezado)
        {
            InitializeComponent();
            _empresa = emp;
            _sucursal = suc;
            _poliza = pol;
            _fecha = fecha;
            _numero = numero;
            _idsDetalles = idsDetalles;
            _idEncabezado = idEncabezado;

            Loaded += new RoutedEventHandler(PopupEditarEncabezadoMovimiento_Loaded);
            cboEmpresa.ElementoSeleccionado += new EventHandler(cboEmpresa_ElementoSeleccionado);
            Closed += new EventHandler(PopupEditarEncabezadoMovimiento_Closed);
            btnCancelar.Boton_Click += (s, a) => { this.Close(); };
            btnAceptar.Boton_Click += (s, a) =>
            {
                // The checks run in order, and only the first missing field is reported. An id of
                // 0 means nothing is selected.
                if (cboEmpresa.SelectedId!= 0)
                {
                    if (cboSucursal.SelectedId != 0)
                    {
                        if (cboTipoPoliza.SelectedId != 0)
                        {
                            if (!string.IsNullOrEmpty(txtNumero.Text))
                            {
                                if (!string.IsNullOrEmpty(dfFecha.Text))
                                {                                    
                                    VerificarSiExisteMovimientoConDatos();
                                }
                                else { CajaAlerta.Mostrar("Debe seleccionar la Fecha;", VelleLio.Silverlight.Controls.enumTipoAlerta.SoloAdvertencia); }
                            }
                            else { CajaAlerta.Mostrar("Debe seleccionar el Numero;", VelleLio.Silverlight.Controls.enumTipoAlerta.SoloAdvertencia); }
                        }
                        else { CajaAlerta.Mostrar("Debe seleccionar el tipo de Poliza;", VelleLio.Silverlight.Controls.enumTipoAlerta.SoloAdvertencia); }
                    }
                    else { CajaAlerta.Mostrar("Debe seleccionar la Sucursal;", VelleLio.Silverlight.Controls.enumTipoAlerta.SoloAdvertencia); }
                }
                else { CajaAlerta.Mostrar("Debe seleccionar la Empresa;", VelleLio.Silverlight.Controls.enumTipoAlerta.SoloAdvertencia); }
            };
            // The combos can only be set once the form's data has loaded, so initialization waits
            // for this event.
            RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            busy_editar_mcxc.IsBusy = true;
        }

        void PopupEditarEncabezadoMovimiento_Closed(object sender, EventArgs e)
        {
            // Without a subscriber nothing happens, not even the confirmation or the server
            // update.
            if (CerroVentana != null)
            {
                if (_esAceptar)
                {
                    CajaAlerta.Mostrar("¿Esta seguro que quiere EDITAR el encabezado de los movimientos?", VelleLio.Silverlight.Controls.enumTipoAlerta.ConfirmacionPregunta, enumTipoSecuenciaBotones.Si_No_Cancelar, (aa, ss) =>
                    {
                        // Only "Si" sends the request and raises the event. "No" or "Cancelar"
                        // leaves listeners without any notification.
                        if (((enumTipoBotonAlerta)aa).Equals(enumTipoBotonAlerta.Si))
                        {
                            new AjaxRequest
                            {
                                Uri = string.Concat("CuentasPorCobrar/CambiarCabeceraMovCXC"),
                                Params = new Dictionary<string, object> { { "idEmp", cboEmpresa.SelectedId }, {"idSuc",cboSucursal.SelectedId},{"idtipoPoliza",cboTipoPoliza.SelectedId},
                                {"fecha",dfFecha.Fecha.Value.ToString("yyyyMMdd")},{"numero",int.Parse(txtNumero.Text)},{"anio",dfFecha.Fecha.Value.Year},{"mes",dfFecha.Fecha.Value.Month},
                                {"hora",dfFecha.Fecha.Value.ToString("yyyyMMdd")},{"idsDetalles",_idsDetalles.ToString()},{"idEncabezado",_idEncabezado}},
                                AjaxResponse = (s, a) =>
                                {
                                }
                            }.Request();
                            // The event is raised right after the request is issued, not in its
                            // response. The sender array holds empresa, sucursal, tipo de póliza,
                            // fecha and número, in that order.
                            CerroVentana(new object[] { cboEmpresa.SelectedId, cboSucursal.SelectedId, cboTipoPoliza.SelectedId, dfFecha.Fecha, int.Parse(txtNumero.Text) }, new EventArgs());
                            
                        }
                    });
                }
                else
                    CerroVentana(null, new EventArgs());
            }
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            Inicializar();
        }

        void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
        {
            // The current branch id is saved so it can be selected again once the branch list has
            // reloaded for the new company.
            int id = cboSucursal.SelectedId;
            cboSucursal.Recargar(string.Concat("entidad.Empresa.Id = ", cboEmpresa.SelectedId), (s, a) =>
            {
                cboSucursal.SelectedId = id;
                cboSucursal.Foco();
            });
        }

        void PopupEditarEncabezadoMovimiento_Loaded(object sender, RoutedEventArgs e)
        {
        }

        void VerificarSiExisteMovimientoConDatos()
        {
            // Both buttons stay disabled while the check is in progress, so no second check or
            // cancel can start.
            btnAceptar.IsEnabled = btnCancelar.IsEnabled = false;
            new AjaxRequest
            {
                Uri = "CuentasPorCobrar/VerificarSiExisteMovimientoConDatos",
                Params = new Dictionary<string, object> 
                  { { "idEmpresa", cboEmpresa.SelectedId }, { "idSucursal", cboSucursal.SelectedId }, { "idTipoPoliza",cboTipoPoliza.SelectedId },{ "clave", txtNumero.Text },{ "fecha", dfFecha.Text }},
                AjaxResponse = (ss, aa) =>
                    {
                        btnAceptar.IsEnabled = btnCancelar.IsEnabled = true;
                        // The server result is parsed as a boolean. "False" means no matching
                        // movement exists, so the edit can go ahead. bool.Parse throws on any
                        // other text.
                        if (!bool.Parse(aa.Result))
                        { _esAceptar = true; this.Close(); } 
                        else
                        {   CajaAlerta.Mostrar("Ya existe un Movimiento dado de alta con esos datos, favor de ingresar otros datos.", VelleLio.Silverlight.Controls.enumTipoAlerta.SoloAdvertencia);  }
                    }
            }.Request();
        }

        /// <summary>
        /// The branch, policy type, date and number are set inside the reload callback, because the
        /// branch list must be filtered by company before its selection can be applied. The busy
        /// indicator is cleared there as well.
        /// </summary>
        void Inicializar()
        {
            cboEmpresa.SelectedId = _empresa;

            cboSucursal.Recargar(string.Concat("entidad.Empresa.Id = ", _empresa), (s, a) =>
            {
                cboSucursal.SelectedId = _sucursal;
                cboTipoPoliza.SelectedId = _poliza;
                dfFecha.Fecha = _fecha;
                txtNumero.Text = _numero.ToString();
                busy_editar_mcxc.IsBusy = false;
                cboEmpresa.Foco();
            });
            
        }
    }
}
