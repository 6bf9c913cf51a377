/*
 * Popup that asks the server to transfer all movements from one supplier to another within a given
 * company and branch. The constructor stores the company and branch and wires Ctrl+C and the
 * accept button to FuncionAceptar. It also hooks key presses in each supplier text box to one
 * shared ServiciosBusquedaGenerica instance. Popup_Loaded focuses the entrada box after a delay.
 * FuncionAceptar validates the two boxes, confirms, and posts emp, suc and both supplier texts,
 * and a reply naming a missing supplier refocuses that box instead of closing.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.CuentasPorPagar
{
    public partial class ProveedoresTransferenciasMov : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// These hold the company and branch from the constructor and are sent unchanged as emp and
        /// suc with the transfer request.
        /// </summary>
        int emp = 0;
        int suc = 0;

        public ProveedoresTransferenciasMov(int empresa, int sucursal)
            : base((UserControlContainer)App.Current.RootVisual)
        {
            InitializeComponent();
            // One search service instance is captured by both key-down lambdas below.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            KeyDown += new KeyEventHandler(UsuariosTransferenciasMov_KeyDown);
            Tecla_Rapida += new EventHandler<KeyEventArgs>(UsuariosTransferenciasMov_KeyDown);


            // The accept button's Boton_Click runs the same FuncionAceptar as Ctrl+C.
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);

            // Every key press in either box goes to FiltrarBusqueda with the key, the Proveedor
            // type, that box itself and the "Clave" argument.
            txtProveedorEntrada.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Proveedor), txtProveedorEntrada, true, null, "Clave");
            });

            txtProveedorSalida.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Proveedor), txtProveedorSalida, true, null, "Clave");
            });

            // emp and suc are read only when the request is built, so assigning them at the end of
            // the constructor is enough.
            emp = empresa;
            suc = sucursal;

        }

        private void Popup_Loaded(object sender, RoutedEventArgs e)
        {
            // A one-shot 1500 ms timer runs once, then calls Foco(1) on the entrada box.
            Tools.TimerUnaSolaVez(1500, (ss, aa) =>
            {
                this.txtProveedorEntrada.Foco(1);
            });

        }

        /// <summary>
        /// Only an exact Ctrl+C, with no other modifier, accepts, and it marks the key handled.
        /// </summary>
        private void UsuariosTransferenciasMov_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.C:
                    if (Keyboard.Modifiers == ModifierKeys.Control)
                    {
                        e.Handled = true;
                        FuncionAceptar();
                    }
                    break;
            }
        }

        /// <summary>
        /// These set DialogResult, while the transfer path closes with Close().
        /// </summary>
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            FuncionAceptar();
        }
        /// <summary>
        /// Accepting with both boxes blank closes at once. Otherwise it checks entrada, then
        /// salida, then identical text, which is exact and case-sensitive, and stops at the first
        /// error, refocusing that box.
        /// </summary>
        private void FuncionAceptar()
        {
            if (txtProveedorEntrada.Text != "" || txtProveedorSalida.Text != "")
            {
                if (txtProveedorEntrada.Text == "")
                {
                    CajaAlerta.Mostrar("Debe de indicar el Proveedor entrada.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                    {
                        this.txtProveedorEntrada.Foco(0);
                    });
                }
                else if (txtProveedorSalida.Text == "")
                {
                    CajaAlerta.Mostrar("Debe de indicar el Proveedor salida.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                    {
                        this.txtProveedorSalida.Foco(0);
                    });
                }
                else if (txtProveedorEntrada.Text == txtProveedorSalida.Text)
                {
                    CajaAlerta.Mostrar("El Proveedor entrada es igual al Proveedor Salida, seleccione otro.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                    {
                        this.txtProveedorSalida.Foco(0);
                    });
                }
                else
                {
                    // The confirmation callback gets the pressed button as ss, and only Si builds
                    // and sends the request.
                    CajaAlerta.Mostrar("¿Esta seguro de transferir todos los movimientos?", enumTipoAlerta.Error, enumTipoSecuenciaBotones.SiNo, (ss, aa) =>
                    {
                        switch ((enumTipoBotonAlerta)ss)
                        {
                            case enumTipoBotonAlerta.Si:
                                AjaxRequest peticion = new AjaxRequest();
                                peticion.Uri = "CuentasPorPagar/TransferirMovimientos";
                                // Suppliers are sent as the typed text, not an id, together with
                                // emp and suc.
                                peticion.Params = new Dictionary<string, object>()
                                    {
                                        {"emp",this.emp},
                                        {"suc",this.suc},
                                        {"proveedorEntrada",this.txtProveedorEntrada.Text},
                                        {"proveedorSalida",this.txtProveedorSalida.Text},
                                    };
                                peticion.AjaxResponse += (s, a) =>
                                {
                                    ServerResult result;
                                    result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                                    // On success the server message is shown and the popup closes
                                    // once it is dismissed.
                                    if (result.success)
                                    {
                                        CajaAlerta.Mostrar(result.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (ss2, aa2) =>
                                        {
                                            this.Close();
                                        });
                                    }
                                    else
                                    {
                                        // On failure the message is matched exactly. The two
                                        // missing-supplier messages refocus the matching box and
                                        // keep the popup open for correction, while any other
                                        // wording, even a slight variation of these two, closes
                                        // it.
                                        CajaAlerta.Mostrar(result.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (ss2, aa2) =>
                                        {
                                            if (result.message == "Proveedor de Entrada no Existe.")
                                                this.txtProveedorEntrada.Foco(1);
                                            else if (result.message == "Proveedor de Salida no Existe.")
                                                this.txtProveedorSalida.Foco(1);
                                            else
                                                this.Close();
                                        });
                                    }
                                };
                                peticion.Request(this.busy_transferencia_movimientos_entre_usuarios);
                                break;
                            // Answering No keeps the popup open and focuses the salida box.
                            case enumTipoBotonAlerta.No:
                                this.txtProveedorSalida.Foco(0);
                                break;
                            default:
                                break;
                        }
                    });

                }
            }
            else
            {
                this.Close();
            }
        }
    }
}
