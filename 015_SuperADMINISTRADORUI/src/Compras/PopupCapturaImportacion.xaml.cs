/*
 * Edits the import data of a purchase (customs agency, customs office, import date, customs
 * document number and an agency picked from a combo). On load it copies the values held in the
 * purchase into the fields and keeps a busy indicator on until the document numbers have been
 * fetched. Accept validates the fields, writes them back to the same purchase object the caller
 * passed in, and closes. Any close that does not come from a successful Accept raises
 * CerroVentana, so subscribers learn of cancellations only.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupCapturaImportacion : VelleLio.Silverlight.Controls.Popup
    {
        Compra compra;
        /// <summary>
        /// The purchase type code; the value 10 turns off every required-field check in the Accept
        /// handler.
        /// </summary>
        int _tipoComp;

        public event EventHandler CerroVentana;

        /// <summary>
        /// Set just before Close so that the Closed handler can tell an accept from a cancel.
        /// </summary>
        bool _esAceptar = false;
        public PopupCapturaImportacion(Compra comprobanteActual, int tipoComp)
        {
            this.InitializeComponent();



            compra = comprobanteActual;
            _tipoComp = tipoComp;
            this.Loaded += new RoutedEventHandler(PopupGenerarSeriesPorRango_Loaded);
        }

        /// <summary>
        /// Any key pressed on the range button schedules ObtenerRangos through TimerUnaSolaVez
        /// rather than calling it at once.
        /// </summary>
        private void btnSeriesRango_KeyDown(object sender, KeyEventArgs e)
        {
            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(1000, (d, de) =>
                {
                    ObtenerRangos();
                });
        }

        void PopupGenerarSeriesPorRango_Loaded(object sender, RoutedEventArgs e)
        {
            // Stays busy until the ObtenerPedimentos callback below clears it.
            busy_series_rango.IsBusy = true;

            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);

            // Null values in the purchase become empty text, because the Accept checks test for
            // empty strings.
            txtAgenciaAduanal.Text = compra.AgenciaAduanal != null ? compra.AgenciaAduanal : "";
                txtAduana.Text = compra.Aduana != null ? compra.Aduana : "";
                    txtFechaImportacion.Fecha = compra.FechaImportacion;


                    // The agency combo selection is set later through TimerUnaSolaVez instead of
                    // inline; a purchase without an agency selects id 0.
                    VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(1500, (ss, ee) =>
                    {
                        cmbAgenciaAduanal.SelectedId = (compra.AgenciaAduanera != null) ? compra.AgenciaAduanera.Id : 0;
                    });

             lblObservacionesEnvio.Hipervinculo_onClick += new EventHandler(lblObservacionesEnvio_Hipervinculo_onClick);
             cmbAgenciaAduanal.Hipervinculo_onClick += new EventHandler(cmbAgenciaAduanal_Hipervinculo_onClick);

            this.Closed += new EventHandler(PopupGenerarSeriesPorRango_Closed);



            // The current document number is written and focused only after the list of document
            // numbers has come back.
            txtNumPedimento.ObtenerPedimentos((s,a) =>
                {
                    busy_series_rango.IsBusy = false;
                    txtNumPedimento.Text = compra.NumPedimento != null ? compra.NumPedimento : "";
                    txtNumPedimento.Foco(100);
                });
            VelleLio.Silverlight.Controls.Servicios.Navegacion.AsignarNavegacion(busy_series_rango);
        }

        void cmbAgenciaAduanal_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Opens an agency popup with a null argument; nothing here reads a result from it.
            PopupAgenciaAduanal popup = new PopupAgenciaAduanal(null);
            popup.Show();
        }

        void lblObservacionesEnvio_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // The observations popup receives the same purchase instance that this popup edits.
            PopupObservacionesEnvioImportacion popup = new PopupObservacionesEnvioImportacion(compra);
            popup.Show();
        }

     

        /// <summary>
        /// Fields are checked in a fixed order (customs office, date, agency, document number), and
        /// only the first empty one is reported, with focus returned to it. When _tipoComp is 10
        /// every test passes, so the values are saved even if they are empty.
        /// </summary>
        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtAduana.Text) || _tipoComp == 10)
            {
                if (txtFechaImportacion.Fecha != null || _tipoComp == 10)
                {
                    if (!string.IsNullOrEmpty(txtAgenciaAduanal.Text) || _tipoComp == 10)
                    {
                        if (!string.IsNullOrEmpty(txtNumPedimento.Text) || _tipoComp == 10)
                        {
                            // The copy into the purchase runs inside the TimerUnaSolaVez callback,
                            // while the flag and Close below run right away.
                            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(500, (ss, ee) =>
                            {
                                compra.FechaImportacion = txtFechaImportacion.Fecha;
                                compra.AgenciaAduanal = txtAgenciaAduanal.Text;                             
                                compra.NumPedimento = txtNumPedimento.Text;
                                compra.Aduana = txtAduana.Text;
                                // Id 0 means no selection, so an existing agency on the purchase
                                // is kept instead of being cleared.
                                if(cmbAgenciaAduanal.SelectedId != 0)
                                    compra.AgenciaAduanera = new AgenciaAduanera() { Id = cmbAgenciaAduanal.SelectedId };
                            });

                            // Must be set before Close, since Close raises the Closed handler,
                            // which checks this flag.
                            _esAceptar = true;
                            this.Close();
                        }

                        else
                        {
                            VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe Capturar el Numero de Pedimento", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (aar, eer) => { txtNumPedimento.Foco(0); });
                        }
                    }

                    else
                    {
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe Capturar la Agencia Aduanal", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (aar, eer) => { txtAgenciaAduanal.Foco(0); });
                    }
                }

                else
                {
                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe Capturar la fecha de importación", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (aar, eer) => { txtFechaImportacion.Foco(0); });
                }
            }

            else
            {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe Capturar la Aduana", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (aar, eer) => { txtAduana.Foco(0); });
            }
        }

        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            _esAceptar = false;
            this.Close();
        }

        void PopupGenerarSeriesPorRango_Closed(object sender, EventArgs e)
        {
            if (CerroVentana != null)
            {
                // The event fires only for non-accepted closes, and its sender is null.
                if (!_esAceptar)
                    CerroVentana(null, new EventArgs());
            }
        }


        /// <summary>
        /// Swaps the button background between the two gradient resources; the button content must
        /// be a StackPanel or the cast throws.
        /// </summary>
        void CambiarFondo(Boton btn, bool seleccionado)
        {
            StackPanel panel = (StackPanel)btn.Content;

            var nombreColor = (seleccionado) ? "lgbBase_over" : "lgbBase";

            LinearGradientBrush linearGradientBrush = (LinearGradientBrush)Resources[nombreColor];
            panel.Background = linearGradientBrush;
        }

        void ObtenerRangos()
        {
            // Any exception from GenerarRangos is shown as an information alert, and focus moves
            // to Accept only on success.
            try
            {
                GenerarRangos();
                btnAceptar.Foco(0);
            }
            catch (Exception ee)
            {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(ee.Message, enumTipoAlerta.Informacion);
            }
        }

        /// <summary>
        /// Always returns a new, empty list.
        /// </summary>
        public ListaCompraDetalleSeriePedimento GenerarRangos()
        {
            StringBuilder sb = new StringBuilder();

            ListaCompraDetalleSeriePedimento series = new ListaCompraDetalleSeriePedimento();

            return series;
        }
    }
}
