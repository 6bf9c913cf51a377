/*
 * Asks for maximum, minimum and days-over-reorder-point values and saves them on the server for
 * every article of the chosen line, company and branch. Accept parses the three boxes and then
 * asks up to three confirmations in a fixed order: maximum, then minimum, then days. Each
 * confirmation is skipped when its value is 0, and each callback continues the chain. A rejected
 * value has its box reset to "0". The save runs only if at least one value was confirmed, and
 * GrabarCambios checks the line level before posting. On load, the company combo gets focus, and
 * it gets focus again after each FormComplete of the popup's request manager.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupAsignarMaximosyMinimosPorLineaSubLinea : VelleLio.Silverlight.Controls.Popup
    {

        #region Eventos Publicos
        public event EventHandler CerroVentana;
        #endregion

        #region Campos

        /// <summary>
        /// Starts true so the Loaded handler subscribes to FormComplete only once, even if Loaded
        /// fires again.
        /// </summary>
        bool cargandoForma = true;

        #endregion
        
        #region Constructor

        public PopupAsignarMaximosyMinimosPorLineaSubLinea()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(PopupAsignarMaximosyMinimosPorLineaSubLinea_Loaded);
            btnCancelar.Boton_Click += delegate(object s, EventArgs a)
            {
                // Cancel reports 0 as the sender and does not save.
                if (CerroVentana != null) CerroVentana(0, new EventArgs());
                this.Close();
            };
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
        }

        void PopupAsignarMaximosyMinimosPorLineaSubLinea_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.cargandoForma)
            {
                this.PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                this.cargandoForma = false;
                cboEmpresas.Foco(150);
            }
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
                cboEmpresas.Foco(150);
        }
        #endregion

        #region Metodos Privados

        bool _salir;

        private void GrabarCambios()
        {
            busy.IsBusy = true;

            int idLinea = 0;
            // Only a line chosen on a deeper level can be saved. For example, with TotalNiveles 3
            // and level 1 selected, the alert is shown. With TotalNiveles 1, level 1 is allowed.
            int nivel = controlNivel.ObtenerNivelActual();
            int totalNiveles = controlNivel.TotalNiveles;

            if (nivel == 1 && totalNiveles != 1)
            {
                busy.IsBusy = false;
                CajaAlerta.Mostrar("Debe seleccionar hasta el ultimo nivel de Linea disponible, para poder aplicar cambio", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar,
                       delegate(object ss, EventArgs aa)
                       {
                           controlNivel.Foco(10);
                       });
                return;
            }

            // 0 from ObtenerIdSeleccionado means no line was selected, which leads to the else
            // branch below.
            if (controlNivel.ObtenerIdSeleccionado(true) != 0) idLinea = controlNivel.ObtenerIdSeleccionado(true);


            if (idLinea != 0)
            {
                new AjaxRequest()
                {
                    // The values are sent as the raw box text, not as the parsed decimals. Boxes
                    // whose confirmation was rejected now hold "0".
                    Uri = "Inventarios/GrabarMaximosyMinimosporLinea",
                    Params = new Dictionary<string, object>
                    {
                        {"idEmpresa", cboEmpresas.SelectedId},
                        {"idSucursal", cboSucursales.SelectedId},
                        {"idLinea", idLinea},
                        {"maximo", txtMaximoAsignado.Text},
                        {"minimo", txtMinimoAsignado.Text},
                        {"diasSobrePtoReO", txtDiasSobrePtoReOrden.Text}
                    },
                    AjaxResponse = (s, a) =>
                    {
                        // The response only clears the busy indicator. The popup stays open and no
                        // CerroVentana is raised.
                        busy.IsBusy = false;
                        _salir = false;
                    }
                }.Request();
            }
            else
            {
                busy.IsBusy = false;
                CajaAlerta.Mostrar("Debe indicar al menos un nivel de Linea", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar,
                        delegate(object ss, EventArgs aa)
                        {
                            controlNivel.Foco(10);
                        });
                return;
            }
        }
        #endregion

        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // These flags are set inside the dialog callbacks and read by terminar at the end of
            // the chain.
            bool procedeMax = false;
            bool procedeMin = false;
            bool procedeDias = false;
            decimal valorMaximo = 0;
            decimal valorMinimo = 0;
            decimal valorPtoReO = 0;

            // An empty box counts as 0. Text that is not a number makes decimal.Parse throw.
            if (!string.IsNullOrEmpty(txtMaximoAsignado.Text)) valorMaximo = decimal.Parse(txtMaximoAsignado.Text);
            if (!string.IsNullOrEmpty(txtMinimoAsignado.Text)) valorMinimo = decimal.Parse(txtMinimoAsignado.Text);
            if (!string.IsNullOrEmpty(txtDiasSobrePtoReOrden.Text)) valorPtoReO = decimal.Parse(txtDiasSobrePtoReOrden.Text);

            // The last step of every path through the chain. If all prompts were rejected, focus
            // returns to the maximum box and nothing is saved.
            Action terminar = () =>
            {
                if (procedeMax || procedeMin || procedeDias)
                    GrabarCambios();
                else
                    txtMaximoAsignado.Foco(0);
            };

            Action confirmarDias = () =>
            {
                if (valorPtoReO != 0)
                {
                    CajaAlerta.Mostrar("Se modificaran los dias sobre Punto de Reorden en los Articulos, asignandoles el valor de  [ " + txtDiasSobrePtoReOrden.Text + " ]", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.AceptarCancelar, (sdias, adias) =>
                    {
                        // The dialog's callback sender is compared with the text "Aceptar" to
                        // decide whether the answer was a confirmation.
                        procedeDias = sdias.ToString() == "Aceptar";
                        if (!procedeDias) txtDiasSobrePtoReOrden.Text = "0";
                        terminar();
                    });
                }
                else
                {
                    terminar();
                }
            };

            Action confirmarMinimo = () =>
            {
                if (valorMinimo != 0)
                {
                    CajaAlerta.Mostrar("Se modificaran los Mínimos, asignandoles el valor del calculo de Punto de ReOrden por los dias indicados aqui  [ " + txtMinimoAsignado.Text + " ]", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.AceptarCancelar, (smin, amin) =>
                    {
                        procedeMin = smin.ToString() == "Aceptar";
                        if (!procedeMin) txtMinimoAsignado.Text = "0";
                        confirmarDias();
                    });
                }
                else
                {
                    confirmarDias();
                }
            };

            // The chain starts at the first nonzero value. For example, max 0, min 5, days 10
            // shows the minimum dialog, then the days dialog, then saves if either is accepted. If
            // all three are 0, nothing happens.
            if (valorMaximo != 0)
            {
                CajaAlerta.Mostrar("Se modificaran los Máximos, asignandoles el valor del calculo de Punto de ReOrden por los dias indicados aqui [ " + txtMaximoAsignado.Text + " ]", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.AceptarCancelar, (smax, amax) =>
                {
                    procedeMax = smax.ToString() == "Aceptar";
                    if (!procedeMax) txtMaximoAsignado.Text = "0";
                    confirmarMinimo();
                });
            }
            else if (valorMinimo != 0)
            {
                confirmarMinimo();
            }
            else if (valorPtoReO != 0)
            {
                confirmarDias();
            }
        }

        /// <summary>
        /// Reloads the branches filtered to the chosen company. A selection with id 0 leaves the
        /// branch list as it is.
        /// </summary>
        private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboEmpresas.SelectedId != 0)
            {
                cboSucursales.Recargar("Empresa.Id = " + cboEmpresas.SelectedId.ToString(), (sse, aar) => { }, null, "0");
            }
        }
    }
}
