/*
 * A popup for changing a cheque's header: company, branch, payment type, chequebook and number. It
 * works on its own JSON round-trip copy of the given cheque. Once the host form reports it has
 * finished loading, it fills the linked combo boxes from that copy in order. On accept it asks the
 * cheque service whether a cheque with the new header already exists. If none exists, it asks the
 * service to change the header, raises CambioEncabezados with the returned cheque and closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Comun;
using VelleLio.Silverlight.Controles;

namespace SuperADMINISTRADOR.UI.Tesoreria.Cheques
{
    public partial class EmitirComprobantesChequesEditarEncabezados : VelleLio.Silverlight.Controls.Popup
    {
        
        /// <summary>
        /// Set on the first Loaded, so the FormComplete handler is attached only once even if
        /// Loaded fires again.
        /// </summary>
        private bool _loaded;
        /// <summary>
        /// Not used locally; it is passed unchanged to CambiarChequeEncabezado.
        /// </summary>
        private bool _consecutivoMensual;
        private Cheque _cheque;
        /// <summary>
        /// Limits the chequebook list through the entidad.Tipo condition in RecargarChequera.
        /// </summary>
        private int _tipoChequera;

        /// <summary>
        /// Raised with the updated Cheque from the service as sender, not with this popup.
        /// </summary>
        public event EventHandler CambioEncabezados;

        public EmitirComprobantesChequesEditarEncabezados(Cheque cheque, bool consecutivoMensual, int tipoChequera)
        {
            this.InitializeComponent();

            _loaded = false;
            _consecutivoMensual = consecutivoMensual;

            //Clonar
            this._cheque = (Cheque)JsonManager.ConvertJsonToObject(
                typeof(Cheque),
                JsonManager.ConvertObjectToJSON(cheque));

            this._tipoChequera = tipoChequera;

            this.Loaded += EmitirComprobantesChequesEditarEncabezados_Loaded;
            // Picking a company reloads only the branch list, filtered by that company, then
            // focuses the branch combo; the chequebook list is not reloaded here.
            cboEmpresa.ElementoSeleccionado += (s, a) => {
                RecargarSucursal(cboEmpresa.SelectedId, (ss, aa) => {
                    cboSucursal.Foco(100);
                });
            };

            // Picking a payment type reloads chequebooks for the currently selected company,
            // branch and type, then focuses the chequebook combo.
            cboTipoPago.ElementoSeleccionado += (s, a) =>
            {
                RecargarChequera(cboEmpresa.SelectedId, cboSucursal.SelectedId, cboTipoPago.SelectedId, (ss, aa) =>
                {
                    cboChequera.Foco(100);
                });
            };

            // Convert.ToInt64 runs on the number text before the lookup, so text that is not an
            // Int64 throws FormatException and no service call is made.
            this.btnAceptar.Boton_Click += (s, a) => {
                ServiciosCheque.BuscarChequePorEncabezado(
                    cboEmpresa.SelectedId,
                    cboSucursal.SelectedId,
                    cboTipoPago.SelectedId,
                    cboChequera.SelectedId,
                    Convert.ToInt64(txtNumero.Text),
                    (ss, aa) => {
                        // An Id above zero means a cheque with this exact header is already
                        // registered, so the change is refused.
                        var cheque = (Cheque)ss;

                        //Si ya existe el cheque, no se puede emitir
                        if (cheque.Id > 0)
                        {
                            CajaAlerta.Mostrar(
                                string.Format("El Cheque {0} ya esta dado de alta con la fecha: {1}.", cheque.Folio, cheque.FechaEmision.Value.ToString("dd/MM/yyyy")),
                                enumTipoAlerta.Alerta,
                                enumTipoSecuenciaBotones.confirmacion,
                                (sss, aaa) =>
                                {
                                    // After the alert is confirmed, focus returns to the number so
                                    // the user can enter another one.
                                    txtNumero.Foco(100);
                                }
                                );
                        }
                        else
                        {
                            //******se cambia el encabezado*******

                            ServiciosCheque.CambiarChequeEncabezado(
                                cboEmpresa.SelectedId,
                                cboSucursal.SelectedId,
                                cboTipoPago.SelectedId,
                                cboChequera.SelectedId,
                                Convert.ToInt64(txtNumero.Text),
                                _cheque.Id,
                                _consecutivoMensual,
                                (sss, aaa) => {
                                    var cheque2 = (Cheque)sss;

                                    // The null check keeps a popup with no subscribers from
                                    // throwing.
                                    if (CambioEncabezados != null)
                                    {
                                        this.CambioEncabezados(cheque2, new EventArgs());
                                    }

                                    // The popup closes only inside the change callback, after the
                                    // service has answered.
                                    this.Close();
                                }
                            );

                            //******se cambia el encabezado*******
                        }
                    }
                    
                    );
            };

            this.btnCancelar.Boton_Click += (s, a) =>
            {
                // Cancel closes without calling any service or raising CambioEncabezados.
                this.Close();
            };
        }

        private void EmitirComprobantesChequesEditarEncabezados_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                // Without a PopupBase nothing is prefilled, yet _loaded is still set below.
                if (this.PopupBase != null)
                {
                    // Each step sets its ids only after the list it depends on has been reloaded.
                    // The branch and chequebook ids are looked up in lists filtered by the values
                    // chosen before them.
                    this.PopupBase.RequestManager.FormComplete += (s, a) => {
                        cboEmpresa.SelectedId = _cheque.Empresa.Id;

                        RecargarSucursal(_cheque.Empresa.Id, (ss, aa) => {

                            cboSucursal.SelectedId = _cheque.Sucursal.Id;
                            cboTipoPago.SelectedId = _cheque.TipoPago.Id;

                            RecargarChequera(_cheque.Empresa.Id, _cheque.Sucursal.Id, _cheque.TipoPago.Id, (sss, aaa) => {
                                cboChequera.SelectedId = _cheque.Chequera.Id;
                                txtNumero.Text = _cheque.Folio.ToString();
                            });
                        });
                    };
                }
                
                _loaded = true;
            }
        }

        /// <summary>
        /// For idEmpresa 5 the filter is "entidad.Empresa.Id=5". The callback receives a null
        /// sender once the combo finishes reloading.
        /// </summary>
        private void RecargarSucursal(int idEmpresa, EventHandler callback = null)
        {
            cboSucursal.Recargar(
                    "entidad.Empresa.Id=" + idEmpresa,
                     (s, a) =>
                     {
                         if (callback != null)
                         {
                             callback(null, new EventArgs());
                         }
                     },
                    null,
                    "0"
                    );
        }

        /// <summary>
        /// With ids 1, 2, 3 and _tipoChequera 1, the filter is "entidad.Empresa.Id=1 and
        /// entidad.Sucursal.Id=2 and entidad.TipoPago.Id=3 and entidad.Tipo=1 and
        /// entidad.InformacionGenerica.Baja is null". This leaves out chequebooks whose Baja is
        /// set.
        /// </summary>
        private void RecargarChequera(int idEmpresa, int idSucursal, int idTipoPago, EventHandler callback = null)
        {
            this.cboChequera.Recargar(
                     "entidad.Empresa.Id=" + idEmpresa +
                    " and entidad.Sucursal.Id=" + idSucursal +
                    " and entidad.TipoPago.Id=" + idTipoPago +
                    " and entidad.Tipo=" + (int)(_tipoChequera) +
                    " and entidad.InformacionGenerica.Baja is null",
                    (s, a) =>
                    {
                        if (callback != null)
                        {
                            callback(null, new EventArgs());
                        }
                    },
                    null,
                    "0"
                    );
        }
    }
}
