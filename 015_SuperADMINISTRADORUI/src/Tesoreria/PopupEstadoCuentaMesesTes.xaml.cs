/*
 * Popup that asks for a month range before emailing an account statement. On load, it fetches the
 * global configuration for the given empresa and sucursal, pushes each Campo/Valor pair into the
 * child control whose PropiedadMapeo matches, and then defaults both month boxes to the current
 * month. Enviar checks that both months are filled and prints the statement through
 * PopupImpresionEstadoDeCuentaTes. In that call's completion callback, it opens
 * PopupRedactarCorreo with a PDF named after the report title. Constructor arguments are kept in
 * fields that GrabarConfiguracion reads later.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.UI.Tesoreria
{
    public partial class PopupEstadoCuentaMesesTes : VelleLio.Silverlight.Controls.Popup
    {
        private int Empresa;
        private int Sucursal;
        private int _idClienteActual;
        private int _idCuenta;
        private int _idEmpresa;
        private int _idSucursal;

        private bool _chkSaldoEmpSuc;
        private bool _esAnualizado;
        private bool _EsCXC;
        enumTipoPantalla _tipo;
        DateTime _fecha;
        EventHandler _callback;
        private int _idUsuario;
        /// <summary>
        /// When set, it must be an Object array holding the email message at index 0 and the
        /// recipient name at index 1, since GrabarConfiguracion casts it that way.
        /// </summary>
        private Object _w;
        /// <summary>
        /// Cache of the descendant controls of busy_configuracion_emision, filled on the first
        /// AsignarValorControl call that finds any.
        /// </summary>
        private List<Object> _listaHijos = new List<Object>();
        private String ControlFocoSalir = "";
        private TabControl TabControl = new TabControl();

        /// <summary>
        /// The parameterless form only builds the UI; all ids stay 0 and _w stays null.
        /// </summary>
        public PopupEstadoCuentaMesesTes()
            : base((VelleLio.Silverlight.Controls.UserControlContainer)Application.Current.RootVisual)
        {
            InitializeComponent();
        }
        /// <summary>
        /// The popup is parented to the application's root visual, which must be a
        /// UserControlContainer or the cast throws.
        /// </summary>
        public PopupEstadoCuentaMesesTes(int tipoPantalla, int Cliente, int Cuenta, DateTime Fecha, int IdEmpresa, int IdSucursal, enumTipoPantalla tipoPan, bool chkSaldoEmpSuc,
                                        bool chkNotasCredito = false, SuperADMINISTRADOR.UI.Home.Principal p = null,VelleLio.Silverlight.Controls.PaginaBase paginaBase = null,
                                        bool esAnualizado = false, bool EsCXC = false, int idUsuario = 0, Object w = null)

            : base((VelleLio.Silverlight.Controls.UserControlContainer)Application.Current.RootVisual)
        {
            InitializeComponent();
            _idClienteActual = Cliente;
            _idCuenta = Cuenta;
            _idEmpresa = IdEmpresa;
            _idSucursal = IdSucursal;
            _fecha = Fecha;
            _tipo = tipoPan;
            _chkSaldoEmpSuc = chkSaldoEmpSuc;
            _esAnualizado = esAnualizado;
            _EsCXC = EsCXC;
            _idUsuario = idUsuario;
            _w = w;

            // Cancel notifies the caller through _callback, when one is set, before closing.
            this.btnCancelar.Boton_Click += (s, a) =>
                {
                    if (_callback != null)
                        _callback(this, new EventArgs());
                    this.Close();
                };

            // Mes 1 is checked before Mes 2; whichever is empty gets an alert, and focus moves to
            // that box once the alert is dismissed.
            this.btnEnviar.Boton_Click += (s, a) =>
                {
                    if (!String.IsNullOrEmpty(txtMes1.Text))
                    {
                        if(!String.IsNullOrEmpty(txtMes2.Text))
                        {
                            GrabarConfiguracion();
                        }
                        else
                            VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe seleccionar el Mes 2.", VelleLio.Silverlight.Controls.enumTipoAlerta.Informacion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Normal, (sss, aaa) => this.txtMes2.Foco(1));
                    }
                    else
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe seleccionar el Mes 1.", VelleLio.Silverlight.Controls.enumTipoAlerta.Informacion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Normal, (sss, aaa) => this.txtMes1.Foco(1));
                };

            // Configuration loads only after the popup is loaded, because AsignarValorControl
            // searches the live child controls.
            Loaded += UsuariosOpciones_Loaded;
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void UsuariosOpciones_Loaded(object sender, RoutedEventArgs e)
        {
            ObtenerConfiguracionPorEmpresaSucursal();
        }

        void GrabarConfiguracion()
        {
            // The title shows a two-digit day, the first three letters of the month name and the
            // year; day 5 becomes "05".
            String tituloReporte = String.Format("Estado de Cuenta al {0} {1} {2}", _fecha.Day.ToString("00"), VelleLio.Silverlight.Base.Tools.ObtenerMesNombre(_fecha.Month, true).Substring(0, 3), _fecha.Year);
            // Different months switch the report to annualized. Nothing sets the flag back to
            // false, so later sends from this same instance stay annualized.
            if (txtMes1.Text != txtMes2.Text) _esAnualizado = true;
            // Both month boxes go through int.Parse, which throws on non-numeric text; the lambda
            // runs as the print's completion callback.
            new SuperADMINISTRADOR.UI.Tesoreria.PopupImpresionEstadoDeCuentaTes(_idCuenta, _fecha, _idEmpresa, _idSucursal, _chkSaldoEmpSuc).Imprimir(_esAnualizado,false,tituloReporte, (ss, aa) =>
            {
                // The third argument is true exactly when _EsCXC is false.
                SuperADMINISTRADOR.UI.Catalagos.PopupRedactarCorreo email = new SuperADMINISTRADOR.UI.Catalagos.PopupRedactarCorreo(_idEmpresa, _idSucursal,
    (_EsCXC == true ? 0 : 1) == 1, true, _idUsuario,tituloReporte);
                email.EsEstadoCuenta = true;
                if(_w != null)
                {
                    email.Mensaje = ((Object[])_w)[0].ToString();
                    email.ANombreDe = ((Object[])_w)[1].ToString();
                }
                email.Titulo = "Envíar Estado de Cuenta";
                email.UrlsArchivosAdjuntos = new List<String> { tituloReporte + ".pdf" };
                email.Show();
            }, int.Parse(txtMes1.Text), int.Parse(txtMes2.Text));
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            if (_callback != null)
                _callback(this, new EventArgs());
        }

        void ObtenerConfiguracionPorEmpresaSucursal()
        {
            busy_configuracion_emision.IsBusy = true;
            new VelleLio.Silverlight.Base.AjaxRequest()
            {
                Uri = "Control/BuscarConfiguracionGlobalPorEmpSucSL",
                Params = new Dictionary<string, object>(){
                    {"idEmp", _idEmpresa},                
                    {"idSuc", _idSucursal},
                },
                AjaxResponse = (s, a) =>
                {
                    var _list = (SuperADMINISTRADOR.UI.Core.ListaConfiguracionGlobal)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ListaConfiguracionGlobal), a.Result);
                    // An empty configuration list still calls AsignarValorControl once, which
                    // fills the child cache; with an empty key it only touches controls whose
                    // PropiedadMapeo is empty.
                    if (_list.Count != 0)
                    {
                        foreach(SuperADMINISTRADOR.UI.Core.ConfiguracionGlobal config in _list)
                        {
                            AsignarValorControl(config.Campo, config.Valor);
                        }
                    }
                    else
                        AsignarValorControl("", "");

                    // Both months are set after the configuration is applied, overriding any
                    // configured value for these boxes.
                    txtMes1.Text = System.DateTime.Now.Month.ToString();
                    txtMes2.Text = System.DateTime.Now.Month.ToString();
                    busy_configuracion_emision.IsBusy = false;
                    btnEnviar.Foco(250);
                },
            }.Request();
        }

        /// <summary>
        /// Candidates are found by reflection on a PropiedadMapeo property, and values equal to
        /// "undefined" are skipped. Only the exact types CajaCheck, CajaTexto and ComboText are
        /// written, because GetType().Equals rejects subclasses. bool.Parse and int.Parse throw on
        /// values that are not true/false or integers.
        /// </summary>
        private void AsignarValorControl(string propiedadMapeo, string valor)
        {
            // The child search runs only while the cache is empty, so a search that finds nothing
            // is repeated on every call.
            if (_listaHijos.Count.Equals(0))
                _listaHijos = VelleLio.Silverlight.Controls.Servicios.Navegacion.BuscarHijos(busy_configuracion_emision.Content, _listaHijos);

            foreach (UIElement _ele in _listaHijos)
            {
                if ((_ele.GetType().GetProperty("PropiedadMapeo") != null) && _ele.GetType().GetProperty("PropiedadMapeo").GetValue(_ele, null).ToString().Equals(propiedadMapeo) && !valor.Equals("undefined"))
                {
                    if (_ele.GetType().Equals(typeof(VelleLio.Silverlight.Controls.CajaCheck)))
                        ((VelleLio.Silverlight.Controls.CajaCheck)_ele).IsChecked = bool.Parse(valor);

                    else if (_ele.GetType().Equals(typeof(VelleLio.Silverlight.Controls.CajaTexto)))
                        ((VelleLio.Silverlight.Controls.CajaTexto)_ele).Text = valor;

                    else if (_ele.GetType().Equals(typeof(VelleLio.Silverlight.Controls.ComboText)))
                        ((VelleLio.Silverlight.Controls.ComboText)_ele).SelectedId = int.Parse(valor);
                }
            }
        }

        /// <summary>
        /// Closes first, then refocuses the combo named by ControlFocoSalir inside TabControl when
        /// a name is set.
        /// </summary>
        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
            if (ControlFocoSalir != "")
            {
                ((VelleLio.Silverlight.Controls.ComboText)TabControl.FindName(ControlFocoSalir)).Foco(100);
            }
        }

    }
}
