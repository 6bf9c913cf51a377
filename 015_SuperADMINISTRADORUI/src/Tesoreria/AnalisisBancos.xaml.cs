/*
 * A popup that asks for a report date and prints the bank analysis through the
 * Tesoreria/ImprimirAnalisisBancos endpoint. When "solo saldos" is checked, it also requires three
 * signer names. After the server responds, it opens the report viewer and saves the signer names
 * pipe-joined in isolated storage. The Loaded handler fills them back in next time. A hyperlink
 * opens a PopupOtrosMovimientos for the chosen date, and the abrio flag keeps only one such popup
 * open at a time.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.ViewModels;
using VelleLio.Silverlight.Base;
using System.Json;

namespace SuperADMINISTRADOR.UI.Tesoreria
{
    public partial class AnalisisBancos : Popup
    {
        /// <summary>
        /// Holds the last signer names as "elaboro|reviso|autorizo", written after each print and
        /// read on load.
        /// </summary>
        const string _file = "analisisbancos_.txt";
        /// <summary>
        /// Set while the other-movements popup is open and cleared by its Closed handler, so
        /// repeated clicks open no second copy.
        /// </summary>
        bool abrio;
        public AnalisisBancos()
        {
            // Required to initialize variables
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(AnalisisBancos_Loaded);
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            chkSoloSaldos.Click += new EventHandler(chkSoloSaldos_Click);
            lblOtrosMovimientos.Hipervinculo_onClick += new EventHandler(lblOtrosMovimientos_Hipervinculo_onClick);
        }

        void lblOtrosMovimientos_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // A click while the popup is already open does nothing.
            if (abrio)
                return;
            abrio = true;
            PopupOtrosMovimientos popup = new PopupOtrosMovimientos(txtFecha.Fecha.Value);
            popup.Closed += (s, a) =>
            {
                abrio = false;
            };
            popup.Show();
        }

        void chkSoloSaldos_Click(object sender, EventArgs e)
        {
            // The three signer boxes are editable only while the checkbox is checked, which
            // matches the validation further down that requires them only in that case.
            txtElaboro.IsEnabled = txtReviso.IsEnabled = txtAutorizo.IsEnabled = chkSoloSaldos.IsChecked;
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtFecha.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar una fecha.", enumTipoAlerta.Informacion, callback: (s, a) => { txtFecha.Foco(50); });
                return;
            }

            // With the checkbox unchecked, the signer fields are not validated, but their current
            // text is still sent and saved.
            if (chkSoloSaldos.IsChecked)
            {
                if (string.IsNullOrEmpty(txtElaboro.Text))
                {
                    CajaAlerta.Mostrar("Debe de indicar quien Elaboró.", enumTipoAlerta.Informacion, callback: (s, a) => { txtElaboro.Foco(50); });
                    return;
                }
                if (string.IsNullOrEmpty(txtReviso.Text))
                {
                    CajaAlerta.Mostrar("Debe de indicar quien Revisó.", enumTipoAlerta.Informacion, callback: (s, a) => { txtReviso.Foco(50); });
                    return;
                }
                if (string.IsNullOrEmpty(txtAutorizo.Text))
                {
                    CajaAlerta.Mostrar("Debe de indicar quien Autorizó.", enumTipoAlerta.Informacion, callback: (s, a) => { txtAutorizo.Foco(50); });
                    return;
                }
            }

            ServiciosImpresionGenerica srvImpresion = new ServiciosImpresionGenerica();
            string fechaTitulo;
            // The same date is passed as both ends of the range, so the title text describes a
            // single day.
            fechaTitulo = srvImpresion.ObtenerRangoFechas(txtFecha.Fecha, txtFecha.Fecha, 0, false);

            // The busy indicator is cleared only inside the response handler.
            busy.IsBusy = true;
            new AjaxRequest
            {
                Uri = "Tesoreria/ImprimirAnalisisBancos",
                Params = new Dictionary<string, object>
                {
                    { "fecha", txtFecha.Fecha.Value.ToString("yyyyMMdd") },
                    { "fechaTitulo", fechaTitulo },
                    { "soloSaldos", chkSoloSaldos.IsChecked },
                    { "elaboro", txtElaboro.Text },
                    { "reviso", txtReviso.Text },
                    { "autorizo", txtAutorizo.Text }
                },
                AjaxResponse = (s, a) =>
                {
                    busy.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);

                    // The names are saved after every completed request, whether or not the
                    // checkbox is set. A '|' typed inside a name would shift the fields when they
                    // are read back on load.
                    string texto = string.Format("{0}|{1}|{2}", txtElaboro.Text, txtReviso.Text, txtAutorizo.Text);
                    // The file is deleted before writing, so it holds only the latest set of
                    // names.
                    IsolatedStorage.BorrarArchivo(_file);
                    IsolatedStorage.GrabarArchivo(texto, _file);
                }
            }.Request();
        }

        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void AnalisisBancos_Loaded(object sender, RoutedEventArgs e)
        {
            // The date defaults to yesterday each time the popup loads.
            txtFecha.Fecha = DateTime.Today.AddDays(-1);
            txtFecha.Foco(150);

            string texto = IsolatedStorage.LeerArchivo(_file);
            if (!string.IsNullOrEmpty(texto))
            {
                // Fields are read back in the order they were written after printing: elaboró,
                // revisó, autorizó.
                txtElaboro.Text = texto.Split('|')[0];
                txtReviso.Text = texto.Split('|')[1];
                txtAutorizo.Text = texto.Split('|')[2];
            }
        }
    }
}
