/*
 * Edits configuration values stored for one company and branch. When the popup loads, it fetches
 * the stored values and writes each one into the child control whose PropiedadMapeo matches the
 * value's field name. On accept, it reads every mapped control back into a list and posts that
 * list to the server, then runs the optional callback and closes. The list of child controls in
 * _listaHijos is shared between the two steps, so loading has to happen before saving for anything
 * to be sent.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Servicios;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class PopupClienteOpciones
    {
        private int Empresa;
        private int Sucursal;
        /// <summary>
        /// Filled lazily by AsignarValorControl and read by GrabarConfiguracion; while it is empty,
        /// saving sends an empty list.
        /// </summary>
        private List<object> _listaHijos = new List<object>();
        private string ControlFocoSalir = "";
        private TabControl TabControl = new TabControl();

        /// <summary>
        /// Keeps the predefined-values popup to one open instance at a time; it is cleared when
        /// that popup closes.
        /// </summary>
        private bool _abriendoPredefinidos = false;

        private EventHandler _callback;

        public PopupClienteOpciones() : base((UserControlContainer)Application.Current.RootVisual)
        {
            InitializeComponent();
        }

        /// <summary>
        /// This is the only constructor that wires the buttons, links and Loaded handler, so only
        /// popups built this way load and save data.
        /// </summary>
        public PopupClienteOpciones(int emp, int suc, EventHandler callBack = null) : base((UserControlContainer)Application.Current.RootVisual)
        {
            Empresa = emp;
                Sucursal = suc;

            InitializeComponent();
            _callback = callBack;
            // Cancel runs the callback before closing, so the caller is notified on either exit
            // path.
            btnCancelar.Boton_Click += (s, a) =>
                                           {
                                               if (_callback != null)
                                               {
                                                   _callback(this, new EventArgs());
                                               }
                                               Close();
                                           };
            btnAceptar.Boton_Click += (s, a) => GrabarConfiguracion();

            lnkPredefinidos.Hipervinculo_onClick += lnkPredefinidos_Hipervinculo_onClick;
            lnkCambiarCliente.Hipervinculo_onClick += lnkCambiarCliente_Hipervinculo_onClick;
            Loaded += UsuariosOpciones_Loaded;
        }

        /// <summary>
        /// Only stores the target TabControl and the name of the control to focus, then builds the
        /// UI; it wires no handlers.
        /// </summary>
        public PopupClienteOpciones(int emp, int suc, TabControl tabControl, string controlFocoSalir, EventHandler callBack = null) : base((UserControlContainer)Application.Current.RootVisual) 
        {
            Empresa = emp;
            Sucursal = suc;
            TabControl = tabControl;
            _callback = callBack;
            ControlFocoSalir = controlFocoSalir;

            InitializeComponent();
        }

        private void UsuariosOpciones_Loaded(object sender, RoutedEventArgs e)
        {
            ObtenerConfiguracionPorEmpresaSucursal();
        }

        private void lnkPredefinidos_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // A second click while the popup is open does nothing, because the flag is still true.
            if (!_abriendoPredefinidos)
            {
                _abriendoPredefinidos = true;
                var LE = new PopupPredefinidoCliente();
                LE.Show();
                LE.Closed += (s, a) =>
                    {
                        _abriendoPredefinidos = false;
                    };
            }
        }

        private void lnkCambiarCliente_Hipervinculo_onClick(object sender, EventArgs e)
        {
            var L = new ClientesTransferenciasMov(Empresa, Sucursal);
            L.Show();
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // Close the dialog, returning true.
            DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Close the dialog, returning false.
            DialogResult = false;
            if (_callback != null)
            {
                _callback(this, new EventArgs());
            }
        }
        
        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            Close();
            // After closing, focus returns to the named ComboText in the supplied TabControl; an
            // empty name skips this step.
            if (ControlFocoSalir != "")
            {
                var AC = (ComboText)TabControl.FindName(ControlFocoSalir);
                AC.Foco(100);
            }
        }

        private void GrabarConfiguracion()
        {
            busy_configuracion_emision.IsBusy = true;
            var o = new ListaConfiguracionGlobal();
            string valor;

            // Only controls that expose a PropiedadMapeo property are saved, and that property's
            // value becomes the Campo key.
            foreach (UIElement elemento in _listaHijos)
            {
                if (elemento.GetType().GetProperty("PropiedadMapeo") != null)
                {
                    valor = string.Empty;
                    // Types are matched exactly, so subclasses of these controls fall through and
                    // are saved with an empty value.
                    if (elemento.GetType().Equals(typeof(CajaCheck)))
                    {
                        // Lower-cased so it round-trips through Boolean.Parse on load; for
                        // example, a checked box gives True, which is stored as true.
                        valor = ((CajaCheck)elemento).IsChecked.ToString().ToLower();
                    }
                    else if (elemento.GetType().Equals(typeof(CajaTexto)))
                    {
                        valor = ((CajaTexto)elemento).Text;
                    }
                    else if (elemento.GetType().Equals(typeof(ComboText)))
                    {
                        valor = ((ComboText)elemento).SelectedId.ToString();
                    }

                    o.Add(new ConfiguracionGlobal
                            {
                                Campo = elemento.GetType().GetProperty("PropiedadMapeo").GetValue(elemento, null).ToString(),
                                Valor = valor,
                                Empresa = new EmpresaDTO { Id = Empresa},
                                Sucursal = new SucursalDTO { Id = Sucursal}
                            });
                }
            }

            // The server receives the whole list as one JSON string, plus the company and branch
            // ids passed separately.
            var peticion = new AjaxRequest
                  {
                      Uri = "Configuracion/GuardarDiversosSL",
                      Params =
                          new Dictionary<string, object>
                              {
                                   {"diversos", JsonManager.ConvertObjectToJSON(o)}, 
                                   {"bGuardarEmpresaSucursal", true},
                                   {"idEmp" , Empresa},
                                   {"idSuc" , Sucursal}
                              }
                  };
            // The callback and Close run only once the server responds, so the popup stays open
            // while the save is in flight.
            peticion.AjaxResponse += (s, a) =>
                      {
                            if (_callback != null)
                            {
                                _callback(this, new EventArgs());
                            }
                                Close();
                      };
            peticion.Request();
        }       

        private void ObtenerConfiguracionPorEmpresaSucursal()
        {
            busy_configuracion_emision.IsBusy = true;
            new AjaxRequest
            {
                Uri = "Control/BuscarConfiguracionGlobalPorEmpSucSL",
                Params =
                    new Dictionary<string, object>
                              {
                                   {"idEmp" , Empresa},
                                   {"idSuc" , Sucursal}
                              },
                AjaxResponse = (s, a) =>
                           {
                                var o = (ListaConfiguracionGlobal)JsonManager.ConvertJsonToObject(typeof (ListaConfiguracionGlobal), a.Result);
                                // Only entries with a non-empty Valor are applied, so controls for
                                // missing values keep their defaults.
                                if(o.Count != 0)
                                {
                                    foreach (ConfiguracionGlobal diversos in o)
                                    {
                                        if (!string.IsNullOrEmpty(diversos.Valor))
                                        {
                                            AsignarValorControl(diversos.Campo, diversos.Valor);
                                        }
                                    }
                                }else
                                {
                                    // Called even when nothing is stored, so that _listaHijos
                                    // still gets built and a later save has controls to read.
                                    AsignarValorControl("", "");
                                }
                               busy_configuracion_emision.IsBusy = false;
                               // The busy indicator is cleared and focus moves to Accept only
                               // after the values have been applied.
                               btnAceptar.Foco(250);
                           }
            }.Request();
        }

        private void AsignarValorControl(string propiedadMapeo, string valor)
        {
            // The visual tree under the busy indicator is scanned once; later calls reuse the
            // cached list.
            if (_listaHijos.Count.Equals(0))
            {
                _listaHijos = Navegacion.BuscarHijos(busy_configuracion_emision.Content, _listaHijos);
            }

            foreach (UIElement el in _listaHijos)
            {
                // A value of undefined is skipped, so a matching control keeps its current state.
                if (el.GetType().GetProperty("PropiedadMapeo") != null && el.GetType().GetProperty("PropiedadMapeo").GetValue(el, null).ToString().Equals(propiedadMapeo) && !valor.Equals("undefined"))
                {
                    // Boolean.Parse and Int32.Parse throw on text they cannot read, for example a
                    // checkbox value of yes.
                    if (el.GetType().Equals(typeof(CajaCheck))) { ((CajaCheck)el).IsChecked = Boolean.Parse(valor); continue; }
                    if (el.GetType().Equals(typeof(CajaTexto))) { ((CajaTexto)el).Text = valor; continue; }
                    if (el.GetType().Equals(typeof(ComboText))) { ((ComboText)el).SelectedId = Int32.Parse(valor); continue; }
                }
            }
        }
    }
}
