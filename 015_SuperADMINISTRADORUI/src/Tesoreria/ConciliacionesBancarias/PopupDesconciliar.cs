/*
 * Lets the user pick bank-reconciliation movements and undo their reconciliation on the server.
 * The constructor binds the given list after a 1.5-second delay. Accept sends the IdMovimiento of
 * each checked row as one comma-separated string and closes when the server reports success. Both
 * closing paths raise CerroVentana before they close.
 */
using System;
using System.Collections.Generic;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using Manejador = SuperADMINISTRADOR.UI.Core.ManejoJSON;

namespace SuperADMINISTRADOR.UI.Tesoreria.ConciliacionesBancarias
{
    public partial class PopupDesconciliar
    {
        /// <summary>
        /// Raised with a null sender both after a successful undo and on cancel, so subscribers
        /// cannot tell from the event which path closed the popup.
        /// </summary>
        public event EventHandler CerroVentana;

        public PopupDesconciliar(ListaConciliacionBancariaEliminar lista)
        {
            InitializeComponent();
            gridDetalle.TipoEntidadCaptura = typeof(ConciliacionBancariaEliminar);
            gridDetalle.TipoEntidadCapturaLista = typeof (ListaConciliacionBancariaEliminar);
            // The list is assigned through a one-shot 1500 ms timer rather than directly, so the
            // grid stays empty during that delay.
            Tools.TimerUnaSolaVez(1500, delegate
                                            {
                                                gridDetalle.FuenteDatos = lista;
                                            });

            btnCancelar.Boton_Click += btnCancelar_Boton_Click;
            btnAceptar.Boton_Click += btnAceptar_Boton_Click;
        }

        /// <summary>
        /// The ids are read from the grid's current data, so checkbox changes the user made in the
        /// grid are included.
        /// </summary>
        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            var idsDesconciliar = "";
            ListaConciliacionBancariaEliminar listaOrigen = gridDetalle.ObtenerListaDatos();
            foreach (var conciliacionBancariaEliminar in listaOrigen)
            {
                if (conciliacionBancariaEliminar.Seleccionado)
                    idsDesconciliar += "" + conciliacionBancariaEliminar.IdMovimiento + ",";
            }

            if (!string.IsNullOrEmpty(idsDesconciliar))
            {
                busy.IsBusy = true;
                // Drops the trailing comma, for example ids 5 and 9 build "5,9," and send "5,9".
                idsDesconciliar = idsDesconciliar.Substring(0, idsDesconciliar.Length - 1);

                busy.IsBusy = true;
                var myServer = new AjaxRequest
                {
                    Uri = "Tesoreria/DesconciliarMovimientosEstadoCuentaConciliacionPorIds",
                    Params = new Dictionary<string, object> { { "idsDesconciliar", idsDesconciliar } },
                    AjaxResponse = delegate(object s, System.Net.UploadStringCompletedEventArgs a)
                                   {
                                       busy.IsBusy = false;
                                       var res = (ServerResult)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ServerResult),a.Result);
                                       // On failure the popup stays open with the server's
                                       // message, so the user can change the selection and try
                                       // again.
                                       if (res.success)
                                           {
                                               CerroVentana(null, new EventArgs());
                                               Close();
                                           }
                                       else
                                           CajaAlerta.Mostrar(res.message);
                                   }
                };
                myServer.Request();
            }
            else
                CajaAlerta.Mostrar("Debe de seleccionar por lo menos un registro.");
        }

        /// <summary>
        /// Raises CerroVentana just as a successful accept does, then closes without calling the
        /// server.
        /// </summary>
        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            CerroVentana(null, new EventArgs());
            Close();
        }

    }
}
