/*
 * Applies supplier advances for the company and supplier chosen in two search filter boxes. Key
 * presses in the boxes drive generic searches. The button checks that both boxes are filled, turns
 * them into a condition through ServiciosImpresionGenerica, posts it, and reports success or
 * failure in an alert. The _imprimiendo flag blocks a second run until a validation alert is
 * dismissed or the server answers.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls.ReportesDayPilot;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.CuentasPorCobrar;

namespace SuperADMINISTRADOR.UI.CuentasPorPagar
{
    public partial class PopupAplicacionAnticipoProveedores : Popup
    {
        /// <summary>
        /// While true, clicks on the button return at once.
        /// </summary>
        private bool _imprimiendo;

        public PopupAplicacionAnticipoProveedores()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(PopupSaldosConVencimientos_Loaded);
            btnImprimirRelaciones.Boton_Click += new EventHandler(btnImprimir_Boton_Click);

            // One search service serves both boxes, and each key press is passed with the type to
            // search, Empresa or Proveedor.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtFiltroEmpresa.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa);
            });

            txtFiltroProveedor.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Proveedor), txtFiltroProveedor);
            });
        }

        private void btnImprimir_Boton_Click(Object sender, EventArgs e)
        {
            if (_imprimiendo) return;
            _imprimiendo = true;
            if (string.IsNullOrEmpty(txtFiltroEmpresa.Text))
            {
                // The flag is reset only in the alert callback, so the button stays blocked until
                // the message is dismissed.
                CajaAlerta.Mostrar("Debe de indicar la Empresa.", enumTipoAlerta.ALERTA, enumTipoSecuenciaBotones.ACEPTAR, (ss, aa) => { _imprimiendo = false; txtFiltroEmpresa.Foco(50); });
                return;
            }

            if (string.IsNullOrEmpty(txtFiltroProveedor.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar el Proveedor.", enumTipoAlerta.ALERTA, enumTipoSecuenciaBotones.ACEPTAR, (ss, aa) => { _imprimiendo = false; txtFiltroProveedor.Foco(50); });
                return;
            }

            // Only these two boxes are given to ObtenerFiltros, so the condition holds just the
            // company and supplier filters.
            List<object> _lista = new List<object>();
            _lista.Add(txtFiltroEmpresa);
            _lista.Add(txtFiltroProveedor);

            string condicionEncabezado = string.Empty;
            string condicionDetalle = string.Empty;

            var _serviciosImpresionGenerica = new ServiciosImpresionGenerica();
            _serviciosImpresionGenerica.ObtenerFiltros(out condicionEncabezado, out condicionDetalle, "VerificaMovtosCxP", "", "",
                                                        _lista, true, "", "", false, 0, "", false, false, false);

            // Every lowercase "where" is replaced, so a condition such as "where x = 1" is sent as
            // "and x = 1". Only the header condition is sent.
            condicionEncabezado = condicionEncabezado.Replace("where", "and");

            // The response callback turns both of these back.
            btnImprimirRelaciones.IsEnabled = false;
            busy.IsBusy = true;
            var _request = new AjaxRequest
            {
                Uri = "CuentasPorPagar/AplicarAnticipos",
                Params = new Dictionary<string, object> { { "where", condicionEncabezado } },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    _imprimiendo = false;
                    busy.IsBusy = false;
                    btnImprimirRelaciones.IsEnabled = true;
                    // The success flag alone picks the error or the confirmation alert.
                    var _result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (!_result.success)
                    {                        
                        CajaAlerta.Mostrar("Ocurrio un error al aplicar los anticipos, verifique"
                                            , enumTipoAlerta.ERROR, enumTipoSecuenciaBotones.ACEPTAR);
                        return;
                    }
                    else
                    {
                        CajaAlerta.Mostrar("Se aplicaron correctamente los anticipos"
                                            , enumTipoAlerta.ALERTA, enumTipoSecuenciaBotones.ACEPTAR);
                        return;
                    }
                }
            };
            _request.Request();
        }

        private void PopupSaldosConVencimientos_Loaded(object sender, RoutedEventArgs e)
        {
            // Focus starts on the company filter each time the popup loads.
            txtFiltroEmpresa.Foco(50);
        }
    }
}
