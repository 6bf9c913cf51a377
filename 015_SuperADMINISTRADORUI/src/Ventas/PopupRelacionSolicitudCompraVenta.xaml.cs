/*
 * Asks the user to pick a voucher type, a series and a folio that identify a purchase request, and
 * confirms with the server that it exists before closing. The caller passes the company and
 * branch, which scope both the series lookup and the existence check. The caller may also pass a
 * series and folio, which are used to prefill the form. When the form's data requests finish, a
 * lone voucher type is selected automatically and its series are loaded. On close, CerroVentana
 * receives either null or the chosen values.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupRelacionSolicitudCompraVenta : Popup
    {
        #region "Constructor"

        /// <summary>
        /// Company and branch ids supplied by the caller; they go into the series filter and into
        /// the existence check, not into any field the user can change.
        /// </summary>
        private int _idTipo;
        private int _idEmpresa;
        private int _idSucursal;
        /// <summary>
        /// Optional preselection: a non-empty _serie is matched against the series Clave, and a
        /// folio above 0 is written into the folio box.
        /// </summary>
        private string _serie;
        private long _folio;
        /// <summary>
        /// Only becomes true after the server confirms the request exists, so every other close,
        /// including the cancel button, reports null.
        /// </summary>
        private bool _esAceptar;

        /// <summary>
        /// Evento que se ejecuta al cerrar la ventana.
        /// </summary>
        public event System.EventHandler CerroVentana;

        public PopupRelacionSolicitudCompraVenta(int idEmpresa, int idSucursal, int idTipo, string serie, long folio)
        {
            InitializeComponent();

            _idTipo = idTipo;
            _serie = serie;
            _folio = folio;
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;

            this.Closed += new System.EventHandler(PopupRelacionSolicitudCompraVenta_Closed);
            btnAceptar.Boton_Click += (s, a) =>
            {
                // Fields are checked in order: voucher type, series, empty folio, zero folio. The
                // first failure alerts, refocuses that field and stops. A selected id of 0 means
                // nothing is chosen.
                if (cboComprobante.SelectedId == 0)
                {
                    CajaAlerta.Mostrar("Debe de indicar un Tipo de Comprobante.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarSoloCancelar, (_s, _a) =>
                    {
                        cboComprobante.Foco(100);
                    });

                    this._esAceptar = false;

                    return;
                }
                else if (cboSerie.SelectedId == 0)
                {
                    CajaAlerta.Mostrar("Debe de indicar una Serie.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarSoloCancelar, (_s, _a) =>
                    {
                        cboSerie.Foco(100);
                    });

                    this._esAceptar = false;

                    return;
                }
                else if (string.IsNullOrEmpty(txtFolio.Text))
                {
                    CajaAlerta.Mostrar("Debe de indicar un Folio.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarSoloCancelar, (_s, _a) =>
                    {
                        txtFolio.Foco(100);
                    });

                    this._esAceptar = false;

                    return;
                }
                else if (int.Parse(txtFolio.Text) == 0)
                {
                    CajaAlerta.Mostrar("Debe de indicar un Folio válido.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarSoloCancelar, (_s, _a) =>
                    {
                        txtFolio.Foco(100);
                    });

                    this._esAceptar = false;

                    return;
                }
                else
                {
                    // The server check is asynchronous; the popup closes only inside the callback
                    // and only when the reply is true.
                    this.ExisteSolicitudCompra((ss, aa) =>
                    {
                        if ((bool)ss)
                        {
                            this._esAceptar = true;

                            this.Close();
                        }
                        else
                        {
                            CajaAlerta.Mostrar("La Solicitud de Compra indicada no existe o se encuenta cancelada.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarSoloCancelar, (_s, _a) =>
                            {
                                txtFolio.Foco(100);
                            });

                            this._esAceptar = false;
                        }

                    });
                }
            };
            this.btnCancelar.Boton_Click += (s, a) =>
            {
                this._esAceptar = false;

                this.Close();
            };

            this.Loaded += new System.Windows.RoutedEventHandler(PopupRelacionSolicitudCompraVenta_Loaded);
        }

        private void PopupRelacionSolicitudCompraVenta_Closed(object sender, EventArgs e)
        {
            if (!this._esAceptar)
            {
                CerroVentana(null, new EventArgs());
            }
            else
            {
                // On accept, subscribers get an object array holding the voucher type id, the
                // series text and the folio as it was typed, still a string.
                CerroVentana(new object[] { cboComprobante.SelectedId, cboSerie.Text, txtFolio.Text }, new EventArgs());
            }
        }

        #endregion

        #region "Métodos"

        private void PopupRelacionSolicitudCompraVenta_Loaded(object sender, RoutedEventArgs e)
        {
            // Subscribing on load ties the automatic selection below to the completion of the
            // form's data requests.
            this.PopupBase.RequestManager.FormComplete += new System.EventHandler(RequestManager_FormComplete);
        }

        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Only when the voucher combo holds exactly one record is it chosen for the user; when
            // there are several, the choice is left to them.
            if (cboComprobante.NumeroRegistros == 1)
            {
                cboComprobante.SelectedId = ((ListaConsultaGenerica)cboComprobante.ItemsSource)[0].Id;
                RecargarSerie(cboComprobante.SelectedId);
            }
        }

        private void RecargarSerie(int idTipo)
        {
            busy.IsBusy = true;

            // The series combo is filtered by company, branch and the given type; with 1, 2 and 5
            // the filter reads entidad.Empresa.Id = 1 and entidad.Sucursal.Id= 2 and
            // entidad.TipoComprobante.Id = 5.
            cboSerie.Recargar(string.Format("entidad.Empresa.Id = {0} and entidad.Sucursal.Id= {1} and entidad.TipoComprobante.Id = {2}", _idEmpresa, _idSucursal, idTipo), (s, a) =>
            {
                busy.IsBusy = false;

                // A single series is selected outright. Otherwise a caller-supplied series is
                // looked up by Clave, and if none was given the user is sent to the series combo.
                if (cboSerie.NumeroRegistros == 1)
                {
                    cboSerie.SelectedId = ((ListaConsultaGenerica)cboSerie.ItemsSource)[0].Id;
                    txtFolio.Foco();

                    if (_folio > 0)
                    {
                        txtFolio.Text = _folio.ToString();
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(_serie))
                    {
                        cboSerie.Foco();
                    }
                    else
                    {
                        cboSerie.SelectByProperty("Clave", _serie, true);

                        if (_folio > 0)
                        {
                            txtFolio.Text = _folio.ToString();
                        }

                        txtFolio.Foco();
                    }
                }
            });
        }

        private void ExisteSolicitudCompra(System.EventHandler cb)
        {
            new AjaxRequest
            {
                Uri = "Compras/ExisteSolicitudCompra",
                Params = new Dictionary<string, object>
                    {
                        {"idEmpresa", _idEmpresa},
                        {"idSucursal", _idSucursal},
                        {"idTipoDocto", cboComprobante.SelectedId},
                        {"serie", cboSerie.Text},
                        {"folio", txtFolio.Text}
                    },
                AjaxResponse = (s, a) =>
                {
                    // bool.Parse accepts only True or False, ignoring case and surrounding spaces,
                    // and throws on any other reply; the result is passed as the callback's
                    // sender.
                    cb(bool.Parse(a.Result), new System.EventArgs());
                }
            }.Request();
        }

        #endregion

    }
}
