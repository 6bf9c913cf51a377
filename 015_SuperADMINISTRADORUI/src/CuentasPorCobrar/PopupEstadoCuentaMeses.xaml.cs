/*
 * Asks for two month numbers and then prints and emails a customer's account statement. The full
 * constructor stores the customer, account, date, company, branch and flags, and wires the
 * buttons. Loaded then requests the company/branch configuration, copies each field into the child
 * control whose PropiedadMapeo matches, and finally sets both month boxes to the current month.
 * Enviar checks that both months are filled before GrabarConfiguracion runs. GrabarConfiguracion
 * prints through PopupImpresionEstadoDeCuenta, then fetches the customer's email addresses and
 * opens PopupRedactarCorreo with the statement PDF attached. Each step starts only from the
 * previous step's callback.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using System.Windows.Browser;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Servicios;
using SuperCALCULADORA.BO;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.CuentasPorCobrar;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
	public  partial class PopupEstadoCuentaMeses : Popup
	{
        /// <summary>
        /// Unlike the full constructor, this one wires no button handlers and does not subscribe to
        /// Loaded, so no configuration request is made.
        /// </summary>
        public PopupEstadoCuentaMeses ()
            : base((UserControlContainer)Application.Current.RootVisual)
		{
            this.InitializeComponent ();
		}

        private void UsuariosOpciones_Loaded(object sender, RoutedEventArgs e)
        {
            this.ObtenerConfiguracionPorEmpresaSucursal();
        }
        int Empresa;
        int Sucursal;
        /// <summary>
        /// Cache of descendant controls, filled on the first AsignarValorControl call and reused
        /// for every later field.
        /// </summary>
        private List<object> _listaHijos = new List<object>();
        /// <summary>
        /// An empty string means btnAceptar_Boton_Click moves focus nowhere after closing.
        /// </summary>
        private string ControlFocoSalir = "";
        private System.Windows.Controls.TabControl TabControl = new System.Windows.Controls.TabControl();

        private void lnkCambiarCliente_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ClientesTransferenciasMov ventana = new ClientesTransferenciasMov(Empresa, Sucursal);

            ventana.Show();
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        int _idClienteActual;
        int _idCuenta;
        int _idEmpresa;
        int _idSucursal;
        int _idUsuario;
        bool _chkSaldoEmpSuc;
        bool _esAnualizado;
        bool _EsCXC;
        object _w;
        enumTipoPantalla _tipo;
        DateTime _fecha;
        EventHandler _callback;

        /// <summary>
        /// w, when supplied, is expected to be an object[] with the email message at index 0 and
        /// the recipient display name at index 1.
        /// </summary>
        public PopupEstadoCuentaMeses(int tipoPantalla, int Cliente, int Cuenta, DateTime Fecha, int IdEmpresa, int IdSucursal, enumTipoPantalla tipoPan, bool chkSaldoEmpSuc, bool chkNotasCredito = false, Home.Principal p = null, PaginaBase paginaBase = null, bool esAnualizado = false, bool EsCXC = false,int idUsuario=0,object w=null) : base ((UserControlContainer)Application.Current.RootVisual)
        {
            InitializeComponent();
            _idClienteActual = Cliente;
            _idCuenta = Cuenta;
            _idEmpresa = IdEmpresa;
            _idSucursal = IdSucursal;
            _fecha = Fecha;
            _tipo = tipoPan;
            this._chkSaldoEmpSuc = chkSaldoEmpSuc;
            _esAnualizado = esAnualizado;
            _EsCXC = EsCXC;
            _idUsuario = idUsuario;
            _w =w;

            // The callback runs before Close, so its handler still sees the popup open.
            this.btnCancelar.Boton_Click += delegate
            {
                if (_callback != null)
                    _callback(this, new EventArgs());

                this.Close();
            };

            // Mes 1 is checked before Mes 2, and each missing month shows its own alert and
            // refocuses its box; only when both are filled is anything printed.
            btnEnviar.Boton_Click += delegate
            {
                if (!string.IsNullOrEmpty(txtMes1.Text))
                {
                    if (!string.IsNullOrEmpty(txtMes2.Text))
                    {
                        GrabarConfiguracion();
                    }
                    else
                    {
                        CajaAlerta.Mostrar("Debe seleccionar el Mes 2.", enumTipoAlerta.Alerta,
                                           enumTipoSecuenciaBotones.AceptarSiNoCancelar, delegate
                                           {
                                               txtMes2.Foco(1);
                                           }, "", "_Aceptar", "_Si", "_No", "_Cancelar");
                    }
                }
                else
                {
                    CajaAlerta.Mostrar("Debe seleccionar el Mes 1.", enumTipoAlerta.Alerta,
                                      enumTipoSecuenciaBotones.AceptarSiNoCancelar, delegate
                                      {
                                          txtMes1.Foco(1);
                                      }, "", "_Aceptar", "_Si", "_No", "_Cancelar");
                }
            };

            this.Loaded += new RoutedEventHandler(UsuariosOpciones_Loaded);
        }

        private void GrabarConfiguracion()
        {
            // The day is padded to two digits, for example 5 becomes "05", followed by the first
            // three characters of the month name and the year. The same title later names the
            // attached PDF.
            string tituloReporte = String.Format("Estado de Cuenta al {0} {1} {2}", _fecha.Day.ToString("00"), VelleLio.Silverlight.Base.Tools.ObtenerMesNombre(_fecha.Month, true).Substring(0, 3), _fecha.Year);

            // Different months force an annualized statement. When the months are equal, the value
            // given to the constructor is kept. Once set to true, the field stays true for later
            // sends from the same popup.
            if (txtMes1.Text != txtMes2.Text)
                _esAnualizado = true;

            // The delegate passed to Imprimir holds the email step, and the two parsed months
            // follow it as the final arguments.
            new PopupImpresionEstadoDeCuenta(
                1, _idClienteActual, _idCuenta, _fecha, _idEmpresa, _idSucursal,
                _tipo, _chkSaldoEmpSuc)
                .Imprimir(_esAnualizado, false, tituloReporte, delegate
                    {
                        ObtenerCuentasCorreoCliente(_idClienteActual, (s, a) =>
                            {
                                // The third argument is the negation of _EsCXC.
                                PopupRedactarCorreo datos = new PopupRedactarCorreo(_idEmpresa, _idSucursal, _EsCXC ? false : true, true, _idUsuario, tituloReporte);
                                datos.EsEstadoCuenta = true;
                                if (_w!=null)
                                {
                                    datos.Mensaje = ((object[])_w)[0].ToString();
                                    datos.ANombreDe = ((object[])_w)[1].ToString();
                                }
                                datos.Titulo = "Envíar Estado de Cuenta";
                                // The recipients are whatever message string the server returned,
                                // used as-is.
                                datos.Para = s.ToString();
                                datos.UrlsArchivosAdjuntos = new List<string>() { tituloReporte + ".pdf" };
                                datos.Show();
                            });
                    }, int.Parse(txtMes1.Text), int.Parse(txtMes2.Text));
        }

        /// <summary>
        /// With an idCliente of zero or less, only an alert is shown and the callback is never
        /// called, so no email window opens.
        /// </summary>
        private void ObtenerCuentasCorreoCliente(int idCliente, EventHandler callback = null)
        {
            if (idCliente > 0)
            {
                new AjaxRequest
                {
                    Uri = "CuentasPorCobrar/ObtenerCuentasCorreoContactosClienteSL",
                    Params = new Dictionary<string, object>
                    {
                        { "idCliente", idCliente }
                    },

                    AjaxResponse = (s, a) =>
                    {
                        ServerResult resultado = ((ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result));

                        // The callback receives the server's message text as its sender.
                        if (callback != null)
                            callback(resultado.message, new EventArgs());
                    }
                }.Request();
            }
            else
            {
                CajaAlerta.Mostrar("Debe de indicar un Cliente.", enumTipoAlerta.Alerta,
                 enumTipoSecuenciaBotones.AceptarSiNoCancelar, delegate
                 {
                 }, "", "_Aceptar", "_Si", "_No", "_Cancelar");
            }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;

            if (_callback != null)
                _callback(this, new EventArgs());
        }
        private void ObtenerConfiguracionPorEmpresaSucursal()
        {
            // The busy indicator stays on until the response handler clears it after all fields
            // are applied.
            this.busy_configuracion_emision.IsBusy = true;

            new AjaxRequest
            {
                Uri = "Control/BuscarConfiguracionGlobalPorEmpSucSL",
                Params = new Dictionary<string, object>
                {
                    { "idEmp", _idEmpresa },
                    { "idSuc", _idSucursal }
                },

                AjaxResponse = (s, a) =>
                {
                    ListaConfiguracionGlobal lst = ((ListaConfiguracionGlobal)JsonManager.ConvertJsonToObject(typeof(ListaConfiguracionGlobal), a.Result));

                    // With no configuration rows, one call with empty strings still fills the
                    // control cache and sets any control whose PropiedadMapeo is empty.
                    if (lst.Count != 0)
                    {
                        foreach (ConfiguracionGlobal configuracion in lst)
                        {
                            AsignarValorControl(configuracion.Campo, configuracion.Valor);                             
                        }
                    }
                    else
                    {
                        AsignarValorControl("","");
                    }

                    // Both months are set after the configuration is applied, so they replace any
                    // configured values mapped to these boxes.
                    txtMes1.Text = DateTime.Now.Month.ToString();
                    txtMes2.Text = DateTime.Now.Month.ToString();

                    this.busy_configuracion_emision.IsBusy = false;

                    btnEnviar.Foco(250);
                }
            }.Request();          
        }

        private void AsignarValorControl(string propiedadMapeo, string valor)
        {
            // The tree under busy_configuracion_emision is walked only once. Controls added to it
            // later are not seen.
            if (_listaHijos.Count.Equals(0))
            {
                _listaHijos = Navegacion.BuscarHijos(
                busy_configuracion_emision.Content, _listaHijos);
            }

            foreach (UIElement myControl in _listaHijos)
            {
                // A control is updated only if it exposes a PropiedadMapeo property whose string
                // value equals the field name, and the value is not the literal "undefined".
                if (myControl.GetType().GetProperty("PropiedadMapeo") != null
                    && (myControl.GetType().GetProperty("PropiedadMapeo").GetValue(myControl, null).ToString().Equals(propiedadMapeo)
                    &&
                    !valor.Equals("undefined")))
                {
                    // Types are compared exactly, so subclasses of these controls are skipped.
                    // Checkbox values must parse as booleans and combo values as integers.
                    if (myControl.GetType().Equals(typeof(CajaCheck)))
                    {
                        ((CajaCheck)myControl).IsChecked = Boolean.Parse(valor);
                    }
                    else if (myControl.GetType().Equals(typeof(CajaTexto)))
                    {
                        ((CajaTexto)myControl).Text = valor;
                    }
                    else if (myControl.GetType().Equals(typeof(ComboText)))
                    {
                        ((ComboText)myControl).SelectedId = int.Parse(valor);
                    }
                }
            }            
        }

        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // Cierra la Ventana
            this.Close();

            // Decide si es necesario enviar el foco al control indicado por parte del Principal
            if (ControlFocoSalir != "")
                ((ComboText)TabControl.FindName(ControlFocoSalir)).Foco(100);
        }
    }
}
