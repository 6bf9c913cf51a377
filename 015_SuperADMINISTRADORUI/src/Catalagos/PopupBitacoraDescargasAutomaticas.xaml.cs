/*
 * Shows a download log for one date as a grid, with four summary counters. Loading sets the date
 * to today and attaches the grid's cell-drawing hook and the search button handler. A search posts
 * the date to the server and deserializes the reply into a ListaResumenDescarga. An empty reply
 * clears the grid, zeroes the counters and shows an alert. Any other reply fills the grid and
 * recomputes the counters from its rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class PopupBitacoraDescargasAutomaticas : Popup
    {
        #region Constructor(es)

        

        //Metodo(s) Constructore(s)
        public PopupBitacoraDescargasAutomaticas()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(PopupBitacoraDescargasAutomaticas_Loaded);
        }
        #endregion

        #region Metodos/Eventos/delegados

        void PopupBitacoraDescargasAutomaticas_Loaded(object sender, RoutedEventArgs e)
        {
            this.txtFecha.Fecha = DateTime.Today;
            this.txtFecha.Foco();

            // The grid raises this event before it draws each cell, so rows can be styled one by
            // one.
            this.gridDetalle.AntesDibujarCelda += new EventHandler(gridDetalle_AntesDibujarCelda);
            this.btnBuscar.Boton_Click += new EventHandler(btnBuscar_Boton_Click);
        }

        void gridDetalle_AntesDibujarCelda(object sender, EventArgs e)
        {
            // The sender is an object array: index 3 holds the cell's TextBlock and index 4 holds
            // the row item. The else branch explicitly restores normal style, so a TextBlock
            // styled bold and italic on an earlier call does not keep that look.
            TextBlock txt = (TextBlock)((object[])sender)[3];
            ResumenDescarga item = (ResumenDescarga)((object[])sender)[4];

            if (item.EsRFC)
            {
                txt.FontStyle = FontStyles.Italic;
                txt.FontWeight = FontWeights.Bold;
            }
            else
            {
                txt.FontStyle = FontStyles.Normal;
                txt.FontWeight = FontWeights.Normal;
            }
        }

        void btnBuscar_Boton_Click(object sender, EventArgs e)
        {
            // If the date box is empty, the search uses yesterday, so the Fecha.Value read below
            // has a date.
            if (string.IsNullOrEmpty(txtFecha.Text))
            {
                this.txtFecha.Fecha = DateTime.Today.AddDays(-1);
            }
            // The button stays disabled until the reply arrives, and it is re-enabled first thing
            // in the callback.
            this.btnBuscar.IsEnabled = false;
            // The date is sent as yyyyMMdd: eight digits with no separators.
            AjaxRequest request = new AjaxRequest()
            {
                Uri = "Fiscal/ObtenerBitacoraDescargas",
                Params = new Dictionary<string, object>() { { "fecha", this.txtFecha.Fecha.Value.ToString("yyyyMMdd") } },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    this.btnBuscar.IsEnabled = true;
                    ListaResumenDescarga descargas = (ListaResumenDescarga)JsonManager.ConvertJsonToObject(typeof(ListaResumenDescarga), a.Result);

                    // The grid gets a fresh empty list and every counter is set to "0", so no
                    // figures from an earlier search remain. Closing the alert returns focus to
                    // the date box.
                    if (descargas.Count == 0)
                    {
                        gridDetalle.FuenteDatos = new ListaResumenDescarga();

                        lblRfcsDescargados.Text = "0";
                        lblSAT.Text = "0";
                        lblNosotros.Text = "0";
                        lblDescargados.Text = "0";

                        CajaAlerta.Mostrar("No se encontraron registros.", enumTipoAlerta.Alerta, SecuenciaBoton: enumTipoSecuenciaBotones.Normal, callback: delegate(object Ss, EventArgs aa)
                        {
                                this.txtFecha.Foco();
                        });
                        return;
                    }

                    gridDetalle.FuenteDatos = descargas;
                    // The first counter counts rows flagged EsRFC. The other three sum Total over
                    // rows whose Texto exactly matches a label string, so any change to that text
                    // drops the row from the total. The "#,##0" format uses grouping, for example
                    // 1234567 becomes 1,234,567 under a comma culture.
                    lblRfcsDescargados.Text = descargas.Where(P => P.EsRFC).Count().ToString();
                    lblSAT.Text = descargas.Where(P => P.Texto == "Existentes en SAT:").Sum(P => P.Total).ToString("#,##0");
                    lblNosotros.Text = descargas.Where(P => P.Texto == "Existentes en Nosotros:").Sum(P => P.Total).ToString("#,##0");
                    lblDescargados.Text = descargas.Where(P => P.Texto == "Descargados:").Sum(P => P.Total).ToString("#,##0");

                }
            }.Request();
        }
        #endregion

    }
}
