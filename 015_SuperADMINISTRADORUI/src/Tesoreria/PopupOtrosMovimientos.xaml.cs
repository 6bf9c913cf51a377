/*
 * Edits the treasury "other movements" for one date in a popup. On Loaded it wires the two buttons
 * and requests that date's movements from the server. It fills five amount and concept text-box
 * pairs, keyed by the movement's Orden value. Accept builds a five-item list from the boxes and
 * posts it with the date. The popup closes when the save response arrives. Cancel closes it
 * without saving.
 */
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SuperADMINISTRADOR.UI.Tesoreria
{
    public partial class PopupOtrosMovimientos : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// The Today default is always replaced by the constructor argument.
        /// </summary>
        DateTime _fecha = DateTime.Today;
        
        public PopupOtrosMovimientos(DateTime fecha)
        {
            InitializeComponent();
            _fecha = fecha;
            this.Loaded += new RoutedEventHandler(PopupOtrosMovimientos_Loaded);
        }

        /// <summary>
        /// The date is sent as a four-digit year, two-digit month and two-digit day with no
        /// separators. Save uses the same format.
        /// </summary>
        private void ObtenerMovimientos()
        {
            new AjaxRequest
            {
                Uri = "Tesoreria/ObtenerOtrosMovimientos",
                Params = new Dictionary<string, object> { { "fecha", _fecha.ToString("yyyyMMdd") } },
                AjaxResponse = (s, a) =>
                {
                    var Retorno = (ListaBancoOtroMovimiento)JsonManager.ConvertJsonToObject(typeof(ListaBancoOtroMovimiento), a.Result);
                    // An empty result leaves every box blank. The box pairs map to Orden values 1,
                    // 3, 4, 5 and 6, so Orden 2 is never shown or saved.
                    if (Retorno.Count > 0)
                    {
                        txt1.Text = Retorno.Where(P => P.Orden == 1).FirstOrDefault().Importe.ToString();
                        txt2.Text = Retorno.Where(P => P.Orden == 3).FirstOrDefault().Importe.ToString();
                        txt3.Text = Retorno.Where(P => P.Orden == 4).FirstOrDefault().Importe.ToString();
                        txt4.Text = Retorno.Where(P => P.Orden == 5).FirstOrDefault().Importe.ToString();
                        // Only Orden 6 is checked for null before use, so its pair can stay blank
                        // when the server returns no such row.
                        if (Retorno.Where(P => P.Orden == 6).FirstOrDefault() != null)
                        {
                            txt5.Text = Retorno.Where(P => P.Orden == 6).FirstOrDefault().Importe.ToString();
                        }

                        txtc1.Text = Retorno.Where(P => P.Orden == 1).FirstOrDefault().Concepto;
                        txtc2.Text = Retorno.Where(P => P.Orden == 3).FirstOrDefault().Concepto;
                        txtc3.Text = Retorno.Where(P => P.Orden == 4).FirstOrDefault().Concepto;
                        txtc4.Text = Retorno.Where(P => P.Orden == 5).FirstOrDefault().Concepto;
                        if (Retorno.Where(P => P.Orden == 6).FirstOrDefault() != null)
                        {
                            txtc5.Text = Retorno.Where(P => P.Orden == 6).FirstOrDefault().Concepto;
                        }
                    }
                    // The first amount box gets focus whether or not any rows came back.
                    txt1.Foco(100);
                }
            }.Request();
        
        }

        void PopupOtrosMovimientos_Loaded(object sender, RoutedEventArgs e)
        {
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            // The buttons are wired before the request starts, so they work while the load is
            // still pending.
            ObtenerMovimientos();
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            ListaBancoOtroMovimiento Lista = new ListaBancoOtroMovimiento();

            // An empty amount box is saved as 0. For example, if txt2 is blank, the item with
            // Orden 3 gets Importe 0 and keeps whatever concept text was entered.
            Lista.Add(new BancoOtroMovimiento { Orden = 1, Fecha = _fecha, Importe = string.IsNullOrEmpty(txt1.Text) ? 0 : decimal.Parse(txt1.Text), Concepto = txtc1.Text });
            Lista.Add(new BancoOtroMovimiento { Orden = 3, Fecha = _fecha, Importe = string.IsNullOrEmpty(txt2.Text) ? 0 : decimal.Parse(txt2.Text), Concepto = txtc2.Text });
            Lista.Add(new BancoOtroMovimiento { Orden = 4, Fecha = _fecha, Importe = string.IsNullOrEmpty(txt3.Text) ? 0 : decimal.Parse(txt3.Text), Concepto = txtc3.Text });
            Lista.Add(new BancoOtroMovimiento { Orden = 5, Fecha = _fecha, Importe = string.IsNullOrEmpty(txt4.Text) ? 0 : decimal.Parse(txt4.Text), Concepto = txtc4.Text });
            Lista.Add(new BancoOtroMovimiento { Orden = 6, Fecha = _fecha, Importe = string.IsNullOrEmpty(txt5.Text) ? 0 : decimal.Parse(txt5.Text), Concepto = txtc5.Text });
            

            // All five items are always sent, together with the date. The popup stays open until
            // the server replies.
            new AjaxRequest
            {
                Uri = "Tesoreria/GuardarOtrosMovimientos",
                Params = new Dictionary<string, object> { 
                    { "jsonMovs", JsonManager.ConvertObjectToJSON(Lista) },
                    { "fecha", _fecha.ToString("yyyyMMdd")}
                },
                AjaxResponse = (s, a) =>
                {
                    this.Close();
                }
            }.Request();
        }

        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            // Nothing is sent to the server on cancel.
            this.Close();
        }
    }
}
