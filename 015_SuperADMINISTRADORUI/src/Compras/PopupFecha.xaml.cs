/*
 * Shows a date parsed from the string given to the constructor and a combo built from a
 * dash-separated list of bank accounts. Accept closes only when a date is set; cancel closes
 * directly. On close, CerroVentana is raised with the sender carrying the date text and the chosen
 * account joined by a dash when accepted, or null when cancelled.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using System.Text;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupFecha : Popup
    {
        /// <summary>
        /// Parsed with DateTime.Parse on load, so it must be in a format the current culture
        /// accepts.
        /// </summary>
        private string _fecha = "";
        private string _cuentasBancos = "";

        /// <summary>
        /// Set by the accept and cancel buttons before closing, so the Closed handler knows which
        /// outcome to report.
        /// </summary>
        private bool _esAceptar;

        public PopupFecha(string fecha, string cuentasBancos = "")
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(PopupGenerarSeriesPorRango_Loaded);
            _cuentasBancos = cuentasBancos;
            _fecha = fecha;
        }
        public event EventHandler CerroVentana;
       
        #region Eventos
        /// <summary>
        /// Each key press hands Tools.TimerUnaSolaVez a 1000 value and a callback that runs
        /// ObtenerRangos, which then focuses the accept button.
        /// </summary>
        private void btnSeriesRango_KeyDown(object sender, KeyEventArgs e)
        {
            Tools.TimerUnaSolaVez(1000, delegate
            {
                ObtenerRangos();
            });
        }
        #endregion

        #region Eventos de Captura
        void PopupGenerarSeriesPorRango_Loaded(object sender, RoutedEventArgs e)
        {
            // Agrega Cuentas
            var c = _cuentasBancos.Split('-');
            // Each piece has its spaces removed and keeps only its last four characters; for 12
            // 3456-78 the combo gets 3456 with id 1 and 78 with id 2. Empty pieces are skipped,
            // but ids still follow the piece position.
            if (c.Length > 0)
            {
                var l = new ListaConsultaGenerica();
                for (int k = 0; k < c.Length; k++)
                {
                    if (!string.IsNullOrEmpty(c[k].ToString()))
                    {
                        c[k] = c[k].Replace(" ", "");
                        string r = "";
                        r = c[k].ToString().Length < 4 ? c[k].ToString() : c[k].ToString().Substring(c[k].ToString().Length - 4, 4);
                        l.Add(new ConsultaGenerica() { Id = k + 1, Clave = r, Nombre = r, ClaveNombre = r });
                    }

                }
                cboCuentas.ItemsSource = l;
            }
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            txtFecha.Fecha = DateTime.Parse(_fecha);
            this.Closed += new EventHandler(PopupGenerarSeriesPorRango_Closed);
        }
        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            if (txtFecha.Fecha != null )
            {
                  _esAceptar = true;
                base.Close();
                return;
            }

            CajaAlerta.Mostrar("Debe Capturar la fecha", enumTipoAlerta.Ok, enumTipoSecuenciaBotones.Aceptar, delegate
            {
                txtFecha.Foco();
            });
        }
        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            _esAceptar = false;
            base.Close();
        }
        /// <summary>
        /// The result travels in the sender argument rather than in the event args, and nothing is
        /// raised when no one has subscribed.
        /// </summary>
        void PopupGenerarSeriesPorRango_Closed(object sender, EventArgs e)
        {
            if (CerroVentana != null)
            {
                if (_esAceptar)
                    CerroVentana(txtFecha.Text + "-" + cboCuentas.Text, new EventArgs());
                else
                    CerroVentana(null, new EventArgs());
            }
        }
        #endregion
        private void ObtenerRangos()
        {
            try
            {
                GenerarRangos();
                btnAceptar.Foco();
            }
            catch (Exception ex)
            {
                CajaAlerta.Mostrar(ex.Message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar);
            }
        }
        /// <summary>
        /// Returns a new, empty series list; ObtenerRangos ignores the result and only shows an
        /// alert if an exception is thrown.
        /// </summary>
        public SuperADMINISTRADOR.UI.Core.ListaCompraDetalleSeriePedimento GenerarRangos()
        {
            StringBuilder result = new StringBuilder();
            SuperADMINISTRADOR.UI.Core.ListaCompraDetalleSeriePedimento listaSeries = new SuperADMINISTRADOR.UI.Core.ListaCompraDetalleSeriePedimento();
            return listaSeries;
        }
    }
}
