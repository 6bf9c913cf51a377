/*
 * Collects a lot's article key, entry series and folio, lot number, expiry date, quantity,
 * registration date, observations and inventory account in a popup, and sends them to the server
 * as a new lot. The constructor wires the buttons: cancel just closes, while accept sets
 * _esAceptar before closing, so the Closed handler can tell the two apart. On close, cancel raises
 * CerroVentana with a null sender. Accept checks the article, lot number and quantity fields in
 * that order, calls InsertarLotes only when all three are filled, then raises CerroVentana with
 * the field values. InsertarLotes posts the values through an AjaxRequest and clears the busy
 * indicator when the response arrives.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using System.Windows.Browser;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using System.Windows.Controls.DataVisualization.Charting;
using VelleLio.Silverlight.Controls.Paginacion;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.ToolBar;
using System.Windows.Controls.Navigation;
using SuperADMINISTRADOR.UI.Inventario.Ajustes;
using Lite.ExcelLibrary.SpreadSheet;
using Microsoft.Maps.MapControl;
using Microsoft.Maps.MapControl.Core;
using System.Windows.Resources;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupInsertarLotesNoRegistrados : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Set only by the accept button, right before Close, so the Closed handler can choose
        /// between the cancel and accept paths.
        /// </summary>
        private bool _esAceptar = false;
        private DateTime? _fechaCaducidad;
        public PopupInsertarLotesNoRegistrados()
        {
            InitializeComponent();

             this.Loaded += new RoutedEventHandler(PopupInicializarLote_Loaded);
            this.Closed += new EventHandler(PopupInicializarLote_Closed);
            btnCancelar.Boton_Click += (s, a) => { this.Close(); };
            btnAceptar.Boton_Click += (s, a) => { _esAceptar = true; this.Close(); };
            // The busy indicator starts on and is turned off by Inicializar once the popup has
            // loaded.
            busy_editar_mcxc.IsBusy = true;

        }
        private void PopupInicializarLote_Closed(object sender, EventArgs e)
        {


            // Nothing below runs, not even the insert, unless a handler is attached to
            // CerroVentana.
            if (CerroVentana != null)
                if (!_esAceptar)
                {
                    CerroVentana(null, new EventArgs());
                }
                else
                {

                    // Only the first empty field among article, lot number and quantity is
                    // reported. Series, folio, dates and observations may be left empty.
                    if (string.IsNullOrEmpty(txtArticulo.Text))
                    {
                        CajaAlerta.Mostrar("Debe indicar la Clave del Articulo", VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Centro, (s, a) => txtArticulo.Foco(10));
                    }
                    else if (string.IsNullOrEmpty(txtNumeroLote.Text))
                    {
                        CajaAlerta.Mostrar("Debe indicar el numero de Lote", VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Centro, (s, a) => txtNumeroLote.Foco(10));
                    }
                    else if (string.IsNullOrEmpty(txtCantidadEntrada.Text))
                    {
                        CajaAlerta.Mostrar("Debe indicar la Cantidad de entrada del Lote", VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Centro, (s, a) => txtCantidadEntrada.Foco(10));

                    }
                    else
                    {
                        InsertarLotes();
                    }

                    // Runs after the checks whichever branch was taken, passing the values in this
                    // fixed order: article, series, folio, lot, expiry date, quantity,
                    // registration date, observations. An unpicked nullable date turns into an
                    // empty string through ToString.
                    CerroVentana(new object[]{   
                         txtArticulo.Text, 
                         txtSerieEntrada.Text,
                             txtFolioEntrada.Text, 
                             txtNumeroLote.Text,
                               dfFechaCaducidad.Fecha.ToString(),
                         txtCantidadEntrada.Text, 
                        dfFechaRegistro.Fecha.ToString(),
                        txtObservaciones.Text },
                        new EventArgs());





                }


        }


        private void InsertarLotes()
        {
            DateTime hoy = DateTime.Now;
            string horaactual = hoy.ToLongTimeString();
            busy_editar_mcxc.IsBusy = true;

            // Dates go out as a four-digit year followed by two-digit month and day with no
            // separators. An unpicked date is sent as an empty string.
            string fechaCaducidad = "";

            if (dfFechaCaducidad.Fecha != null)
                fechaCaducidad = dfFechaCaducidad.Fecha.Value.ToString("yyyyMMdd");
            string fechaRegistro = "";
            if (dfFechaRegistro.Fecha != null)
                fechaRegistro = dfFechaRegistro.Fecha.Value.ToString("yyyyMMdd");

            AjaxRequest request = new AjaxRequest();

            request.Uri = "Inventarios/InsertarLotesNoRegistrados";


            // These keys are the parameter names sent to Inventarios/InsertarLotesNoRegistrados.
            // Text values are trimmed, and the account is the combo's SelectedId.
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("articulo", this.txtArticulo.Text.Trim());
            dict.Add("serie", this.txtSerieEntrada.Text.Trim());
            dict.Add("folio", this.txtFolioEntrada.Text.Trim());
            dict.Add("lote", this.txtNumeroLote.Text.Trim());
            dict.Add("fechaCaducidad", fechaCaducidad);
            dict.Add("cantidad", this.txtCantidadEntrada.Text.Trim());
            dict.Add("fechaRegistro", fechaRegistro);
            dict.Add("observaciones", this.txtObservaciones.Text.Trim());
            dict.Add("idCuentaInventario", this.cboCuentaInventario.SelectedId);
            request.Params = dict;
            request.AjaxResponse += (s, a) =>
            {
                busy_editar_mcxc.IsBusy = false;
                // Any non-empty result counts as success. An empty result shows no message, though
                // the busy indicator has already been cleared.
                if (!string.IsNullOrEmpty(a.Result) && a.Result.ToString() != null)
                {
                    CajaAlerta.Mostrar("Lote Insertado correctamente", VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Centro);

                }
            };
            request.Request(null, RequestManager);

        }

        private void PopupInicializarLote_Loaded(object sender, RoutedEventArgs e)
        {
            Inicializar();
        }

        private void Inicializar()
        {


            // Clears the busy indicator set in the constructor and focuses the article field,
            // which is the first field checked on accept.
            busy_editar_mcxc.IsBusy = false;
            txtArticulo.Foco(0);

        }



        /// <summary>
        /// Raised from the Closed handler. The sender is null on cancel and an array of eight field
        /// strings on accept.
        /// </summary>
        public event EventHandler CerroVentana;
    }
}
