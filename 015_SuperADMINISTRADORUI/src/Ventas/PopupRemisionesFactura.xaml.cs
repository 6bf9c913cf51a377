/*
 * Lets the user choose one remisión belonging to an invoice identified by company, branch, voucher
 * type, serie and folio, and reports the choice through CerroVentana. On load it first asks the
 * server whether the invoice is a resguardo. When it is not, the popup closes with {true, 0}
 * without showing remisiones. For a resguardo it loads the remisiones into gridDetalle. When none
 * exist, it calls EsResguardo again in message mode, which alerts and closes with {false, 0}.
 * Accepting requires exactly one selected row.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;

using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupRemisionesFactura : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// These five values form the invoice key sent unchanged in both server requests.
        /// </summary>
        private int _idEmp;
        private int _idSuc;
        private int _idTipoComp;
        private string _serie;
        private long _folio;
        /// <summary>
        /// The sender is an object[] holding a bool and an id (0 when no remisión is chosen). Every
        /// exit path raises it without a null check, so a handler must be attached before the popup
        /// loads.
        /// </summary>
        public event EventHandler CerroVentana;

        public PopupRemisionesFactura(int idEmp, int idSuc, int idTipoComp, string serie, long folio)
        {
            InitializeComponent();
            this._idEmp = idEmp;
            this._idSuc = idSuc;
            this._idTipoComp = idTipoComp;
            this._serie = serie;
            this._folio = folio;

            //tipo de lista y de entidad
            gridDetalle.TipoEntidadCaptura = typeof(VentaRemisionada);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaVentaRemisionada);

            this.Loaded += new RoutedEventHandler(PopupRemisionesFactura_Loaded);
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            ListaVentaRemisionada lstRes = gridDetalle.ObtenerListaDatos();

            //recorrer la lista para verificar que haya exactamente una remisión seleccionada
            long id = 0;
            // An id of 0 means no selected row has been seen yet. A second selected row shows the
            // alert and returns at once; for example, with rows 7 and 9 selected, id becomes 7 and
            // row 9 triggers the alert.
            foreach (VentaRemisionada d in lstRes)
            {
                if (d.Seleccionado && id == 0)
                {
                    id = d.Id;
                }
                else if (d.Seleccionado && id > 0)
                {
                    CajaAlerta.Mostrar("Debe de seleccionar solo una remisión.", enumTipoAlerta.Aceptar);
                    return;
                }
            }

            if (id == 0)
            {
                CajaAlerta.Mostrar("Debe de seleccionar una remisión.", enumTipoAlerta.Aceptar);
                return;
            }

            // {true, id} is the only result that carries a chosen remisión.
            CerroVentana(new object[] { true, id }, new EventArgs());

            this.Close();
        }

        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            // Cancelling reports {false, 0}, which differs from the {true, 0} sent when the
            // invoice is not a resguardo.
            CerroVentana(new object[] { false, 0 }, new EventArgs());

            this.Close();
        }

        void PopupRemisionesFactura_Loaded(object sender, RoutedEventArgs e)
        {
            // With enviarMensaje false, EsResguardo closes nothing itself; it passes the parsed
            // bool as the callback's sender.
            EsResguardo(false, (s, a) =>
            {
                if ((bool)s)
                {
                    ObtenerRemisiones();
                }
                else
                {
                    // A non-resguardo invoice needs no remisión, so the popup closes reporting
                    // success with id 0.
                    CerroVentana(new object[] { true, 0 }, new EventArgs());

                    this.Close();
                }
            });
        }

        private void ObtenerRemisiones()
        {
            // The indicator stays on until the grid is filled or until the EsResguardo response
            // that follows an empty list turns it off.
            busy.IsBusy = true;

            new AjaxRequest
            {
                Uri = "Ventas/ObtenerRemisionesDeFactura",
                Params = new Dictionary<string, object> 
                {
                    { "idEmp", _idEmp },
                    { "idSuc", _idSuc },
                    { "idTipoComp", _idTipoComp },
                    {"serie", _serie},
                    {"folio", _folio}
                },
                AjaxResponse = new System.Net.UploadStringCompletedEventHandler((s, a) =>
                {
                    // The response text is read as a list of VentaRemisionada; a non-empty list is
                    // shown for selection.
                    ListaVentaRemisionada lst = (ListaVentaRemisionada)JsonManager.ConvertJsonToObject(typeof(ListaVentaRemisionada), a.Result);

                    //si la lista es mayor que cero hay remisiones y llenamos la entidad
                    if (lst.Count > 0)
                    {
                        busy.IsBusy = false;

                        gridDetalle.FuenteDatos = lst;
                    }
                    else  //sino determinar si es un resguardo
                    {
                        // The default arguments put EsResguardo in message mode, so it decides how
                        // the popup closes.
                        EsResguardo();
                    }
                }),
            }.Request();
        }

        /// <summary>
        /// Asks the server whether the invoice is a resguardo. With enviarMensaje true it closes
        /// the popup itself; otherwise it hands the answer to callback, and does nothing when
        /// callback is null.
        /// </summary>
        private void EsResguardo(bool enviarMensaje = true, EventHandler callback = null)
        {
            new AjaxRequest
            {
                Uri = "Ventas/ConsultarFacturaResguardo",
                Params = new Dictionary<string, object> 
                {
                    { "idEmp", _idEmp },
                    { "idSuc", _idSuc },
                    { "idTipoComp", _idTipoComp },
                    {"serie", _serie},
                    {"folio", _folio}
                },
                AjaxResponse = new System.Net.UploadStringCompletedEventHandler((s, a) =>
                {
                    busy.IsBusy = false;

                    // bool.Parse accepts only "True" or "False" (case-insensitive) and throws on
                    // any other text.
                    bool Resguardo = bool.Parse(a.Result);

                    if (!Resguardo)
                    {
                        if (enviarMensaje)
                        {
                            //no es factura de resguardo
                            CerroVentana(new object[] { true, 0 }, new EventArgs());

                            this.Close();
                        }
                        else
                        {
                            if (callback != null)
                                callback(false, new EventArgs());
                        }
                    }
                    else
                    {
                        if (enviarMensaje)
                        {
                            // The popup closes with {false, 0} only from the alert's button
                            // handler, after the user acknowledges the message.
                            CajaAlerta.Mostrar(
                                "Para poder hacer una Nota de Crédito a una factura de resguardo, debe de existir por lo menos una Remisión.",
                                enumTipoAlerta.Aceptar,
                                enumTipoSecuenciaBotones.Aceptar,
                                (ss, aa) =>
                                {
                                    CerroVentana(new object[] { false, 0 }, new EventArgs());

                                    this.Close();
                                },
                                "", "_Aceptar", "_Si", "_No", "_Cancelar");
                        }
                        else
                        {
                            if (callback != null)
                                callback(true, new EventArgs());
                        }
                    }
                }),
            }.Request();
        }
    }
}
