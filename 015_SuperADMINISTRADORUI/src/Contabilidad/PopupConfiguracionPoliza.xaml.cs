/*
 * Loads one user's poliza configuration from the server, shows it in a form and posts the edited
 * object back. The constructor fills the database-type combo and wires the handlers, and the
 * Loaded event then starts the fetch. The fetch response puts either the stored configuration or a
 * new default into LayoutRoot_Fuente.DataContext, which is the same object Grabar later
 * serializes. _esAceptar records whether the save response arrived, and the Closed handler passes
 * it on through CerroVentana.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public partial class PopupConfiguracionPoliza : Popup
    {
        int _idUsuario;
        /// <summary>
        /// Set to true only inside the save response and reset to false by Cancel, so closing the
        /// popup any other way reports false.
        /// </summary>
        bool _esAceptar = false;
        public PopupConfiguracionPoliza(int idUsuario)
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(PopupConfiguracionPoliza_Loaded);
            Closed += new EventHandler(PopupConfiguracionPoliza_Closed);

            _idUsuario = idUsuario;

            // Runs before the Loaded fetch, so items 0 to 2 already exist when the empty-result
            // branch selects Id 0.
            CargarCombos();

            // The two check boxes behave as exclusive options, since checking either one unchecks
            // the other.
            chkGrabar.Click += new EventHandler(chkGrabar_Click);
            chkDescargarArchivo.Click += new EventHandler(chkDescargarArchivo_Click);

            btnAceptar.Boton_Click += (s, a) => Grabar();
            btnCancelar.Boton_Click += (s, a) => { _esAceptar = false; Close(); };

            cboTipoBaseDatos.ElementoSeleccionado += (s, a) => MostrarSpTipoBaseDatos();

            // Runs browser script that opens a download in a new window.
            lblPlugin.Hipervinculo_onClick += (s, a) => { HtmlPage.Window.Eval("window.open(\"http://descargas.example/UtileriasSA/ImpresionDirectaSetup.zip\")");  };


        }
        /// <summary>
        /// The fetch waits for Loaded instead of running in the constructor.
        /// </summary>
        void PopupConfiguracionPoliza_Loaded(object sender, RoutedEventArgs e)
        {
            BuscarConfiguracionPorUsuario();
        }
        public event EventHandler CerroVentana;
        /// <summary>
        /// The boolean outcome is passed as the event sender instead of the popup, so subscribers
        /// read the sender to learn whether the save happened.
        /// </summary>
        void PopupConfiguracionPoliza_Closed(object sender, EventArgs e)
        {
            CerroVentana(_esAceptar, new EventArgs());
        }
        /// <summary>
        /// Only checking reacts: it clears the download option and enables the path and file-name
        /// boxes, while unchecking leaves them unchanged.
        /// </summary>
        void chkGrabar_Click(object sender, EventArgs e)
        {
            if (chkGrabar.IsChecked)
            {
                chkDescargarArchivo.IsChecked = false;
                txtRuta.IsEnabled = true;
                txtNombreArchivo.IsEnabled = true;
            }
        }

        /// <summary>
        /// Checking disables the path and file-name boxes, which are the fields Grabar would
        /// otherwise require.
        /// </summary>
        void chkDescargarArchivo_Click(object sender, EventArgs e)
        {
            if (chkDescargarArchivo.IsChecked)
            {
                chkGrabar.IsChecked = false;
                txtRuta.IsEnabled = false;
                txtNombreArchivo.IsEnabled = false;
            }
        }

        void CargarCombos()
        {
            AgregarItemCombo(cboTipoBaseDatos, 0, "Ninguno");
            AgregarItemCombo(cboTipoBaseDatos, 1, "Access");
            AgregarItemCombo(cboTipoBaseDatos, 2, "SQL");
        }

        /// <summary>
        /// Creates the list on the first call and appends on later calls, giving Clave and
        /// ClaveNombre the same text.
        /// </summary>
        void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            if (cbo.ItemsSource == null)
            {
                cbo.ItemsSource = new ListaConsultaGenerica();
            }
            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica { Id = id, Clave = nombre, ClaveNombre = nombre });
        }

        /// <summary>
        /// The server answers with JSON or an empty result, and an empty result means no
        /// configuration is stored for this user.
        /// </summary>
        void BuscarConfiguracionPorUsuario()
        {
            AjaxRequest ajax = new AjaxRequest()
            {
                Uri = "Contabilidad/ObtenerConfiguracion",
                Params = new Dictionary<string, object>()
                {
                    { "idUsuario", _idUsuario }
                },
                AjaxResponse = (s, a) =>
                {
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        var configuracion = (ConfiguracionPoliza)JsonManager.ConvertJsonToObject(typeof(ConfiguracionPoliza), a.Result);
                        // Matches the state that the download check box produces when clicked.
                        if (configuracion.Descargar)
                        {
                            txtRuta.IsEnabled = false;
                            txtNombreArchivo.IsEnabled = false;
                        }

                        LayoutRoot_Fuente.DataContext = configuracion;
                    }
                    else
                    {
                        // Default object that ties the new configuration to this user with
                        // database type 0.
                        LayoutRoot_Fuente.DataContext = new ConfiguracionPoliza()
                        {
                            Usuario = new UsuarioDTO() { Id = _idUsuario },
                            TipoBaseDatos = 0
                        };
                        // Selects the "Ninguno" item.
                        cboTipoBaseDatos.SelectedId = 0;
                    }
                    // Runs in both branches so the panels match the current selection.
                    MostrarSpTipoBaseDatos();
                }
            };
            ajax.Request();
        }

        /// <summary>
        /// The route is required only when saving to a path is checked; with download selected, an
        /// empty route is still sent.
        /// </summary>
        void Grabar()
        {
            if (chkGrabar.IsChecked && string.IsNullOrEmpty(txtRuta.Text))
            {
                // Shows a one-button warning that returns focus to txtRuta when dismissed, and
                // sends nothing.
                CajaAlerta.Mostrar("Debe de indicar la Ruta", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.UnBoton,
                    (s, a) => txtRuta.Foco(), "", "_Aceptar", "_Si", "_No", "_Cancelar", 270);
            }
            else 
            {
                // Serializes whatever object is the DataContext at this moment and sends it as the
                // "config" parameter.
                AjaxRequest ajax = new AjaxRequest()
                {
                    Uri = "Contabilidad/GuardarConfiguracionPoliza",
                    Params = new Dictionary<string, object>()
                {
                    { "config", JsonManager.ConvertObjectToJSON(LayoutRoot_Fuente.DataContext) }
                },
                    AjaxResponse = (s, a) =>
                    {
                        // Any response counts as accepted and closes the popup.
                        _esAceptar = true;
                        Close();
                    }
                };
                ajax.Request();
            }            
        }

        /// <summary>
        /// Id 1 shows spAccess, Id 2 shows spSQL, and any Id above 0 shows spClave. For example, Id
        /// 2 shows spSQL and spClave, while Id 0 hides all three panels.
        /// </summary>
        void MostrarSpTipoBaseDatos()
        {
            spAccess.Visibility = cboTipoBaseDatos.SelectedId == 1 ? Visibility.Visible : Visibility.Collapsed;
            spSQL.Visibility = cboTipoBaseDatos.SelectedId == 2 ? Visibility.Visible : Visibility.Collapsed;
            spClave.Visibility = cboTipoBaseDatos.SelectedId > 0 ? Visibility.Visible : Visibility.Collapsed;
        }
    }
}
