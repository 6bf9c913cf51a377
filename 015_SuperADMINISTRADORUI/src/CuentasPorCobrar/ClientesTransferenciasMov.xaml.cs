/*
 * Lets the user move all movements from an entry client to an exit client within the company and
 * branch given to the constructor. Key presses in either client box drive a generic search, and
 * leaving a box looks the typed key up, filling its name label on a match or clearing it with an
 * alert on a miss. FuncionAceptar, reached from the accept button or Ctrl+C, checks both boxes,
 * asks for confirmation and posts both keys to the server, then shows its message. The emp and suc
 * fields feed both the lookups and the transfer request.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.SuperCALCULADORA.Modelos;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class ClientesTransferenciasMov : Popup
    {
        /// <summary>
        /// One search helper serves both client boxes; each box passes itself in so results go back
        /// to the right box.
        /// </summary>
        ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
        /// <summary>
        /// Company and branch copied from the constructor; every client lookup and the transfer
        /// request send them.
        /// </summary>
        int emp;
        int suc;

        public ClientesTransferenciasMov(int empresa, int sucursal)
            : base((UserControlContainer)(Application.Current.RootVisual))
        {

            InitializeComponent();

            // KeyDown and Tecla_Rapida both go to the same handler, so the Ctrl+C shortcut is
            // caught from either event source.
            this.KeyDown += new KeyEventHandler(UsuariosTransferenciasMov_KeyDown);

            this.Tecla_Rapida += UsuariosTransferenciasMov_KeyDown;
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);

            txtClientesEntrada.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Cliente), txtClientesEntrada, true);
            });
            txtClientesSalida.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Cliente), txtClientesSalida, true);
            });


            // Client lookups happen when focus leaves a box, not while typing.
            txtClientesEntrada.LostFocus += new RoutedEventHandler(txtClientesEntrada_LostFocus);
            txtClientesSalida.LostFocus += new RoutedEventHandler(txtClientesSalida_LostFocus);

            // Cancel closes the popup without any request.
            btnCancelar.Boton_Click += (s, a) => { this.Close(); };

            emp = empresa;
            suc = sucursal;

        }

        /// <summary>
        /// Looks up the exit client by key. An empty box skips the lookup, so clearing the field
        /// does not raise an alert. The busy indicator is turned on before the asynchronous call
        /// and turned off as the first step of its callback.
        /// </summary>
        void txtClientesSalida_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtClientesSalida.Text))
            {
                busy_transferencia_movimientos_entre_usuarios.IsBusy = true;
                int noCliente = int.Parse(txtClientesSalida.Text);

                int empresa = emp;
                int sucursal = suc;
                bool CargarDatosCompletos = false;

                SuperADMINISTRADOR.UI.Servicios.ServiciosCliente.BuscarClientePorClave(noCliente, empresa, sucursal, CargarDatosCompletos, (s, a) =>
                {



                    busy_transferencia_movimientos_entre_usuarios.IsBusy = false;
                    // The callback receives the client as its sender. An Id above zero means the
                    // key exists.
                    Core.Cliente resultado = (Core.Cliente)s;
                    if (resultado.Id > 0)
                    {
                        // The box is rewritten with the key the service returned. FuncionAceptar
                        // compares the two boxes as text, so both must hold keys in the same form
                        // for the equality check to work.
                        txtClientesSalida.Text = resultado.Clave.ToString();
                        lblNuevo.Text = resultado.Nombre;
                        // After a valid exit client, focus moves to the accept button, which ends
                        // the entry → exit → accept chain.
                        btnAceptar.Foco(50);
                    }
                    else
                    {
                        // Clears both the box and the label so an unknown key cannot stay in place
                        // and be sent. Focus returns to the box only after the alert is dismissed.
                        lblNuevo.Text = txtClientesSalida.Text = "";
                        CajaAlerta.Mostrar("El Cliente indicado no existe.", (enumTipoAlerta.Error), (enumTipoSecuenciaBotones.Aceptar), (ss, aa) =>
                        {
                            txtClientesSalida.Foco(50);
                        });
                    }
                });

            }
        }

        /// <summary>
        /// Same lookup as the exit box, except that success fills lblAnterior and moves focus on to
        /// the exit box.
        /// </summary>
        void txtClientesEntrada_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtClientesEntrada.Text))
            {
                busy_transferencia_movimientos_entre_usuarios.IsBusy = true;
                int noCliente = int.Parse(txtClientesEntrada.Text);

                int empresa = emp;
                int sucursal = suc;
                bool CargarDatosCompletos = false;

                SuperADMINISTRADOR.UI.Servicios.ServiciosCliente.BuscarClientePorClave(noCliente, empresa, sucursal, CargarDatosCompletos, (s, a) =>
                {



                    busy_transferencia_movimientos_entre_usuarios.IsBusy = false;
                    Core.Cliente resultado = (Core.Cliente)s;
                    if (resultado.Id > 0)
                    {
                        txtClientesEntrada.Text = resultado.Clave.ToString();
                        lblAnterior.Text = resultado.Nombre;
                        txtClientesSalida.Foco(50);
                    }
                    else
                    {
                        lblAnterior.Text = txtClientesEntrada.Text = "";
                        CajaAlerta.Mostrar("El Cliente indicado no existe.", (enumTipoAlerta.Error), (enumTipoSecuenciaBotones.Aceptar), (ss, aa) =>
                        {
                            txtClientesEntrada.Foco(50);
                        });
                    }

                });

            }
        }
        /// <summary>
        /// Waits 1500 ms before focusing the entry box, so focus is set after that delay rather
        /// than immediately on load.
        /// </summary>
        void Popup_Loaded(object sender, RoutedEventArgs e)
        {
            Tools.TimerUnaSolaVez(1500, (ss, ee) =>
            {
                txtClientesEntrada.Foco(1);
            });

        }
        /// <summary>
        /// The modifier check uses equality, so only Control by itself triggers accept.
        /// Ctrl+Shift+C, for example, does not. Marking the key handled keeps it from being
        /// processed further as a copy.
        /// </summary>
        void UsuariosTransferenciasMov_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.C:
                    {
                        if (Keyboard.Modifiers == ModifierKeys.Control)
                        {
                            e.Handled = true;
                            FuncionAceptar();
                        }
                        break;
                    }
            }

        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            FuncionAceptar();
        }

        /// <summary>
        /// Checks run in order. If both boxes are empty, the popup just closes. If one box is
        /// empty, an alert focuses that box. If the boxes hold the same text, an alert focuses the
        /// exit box. Otherwise a Yes/No confirmation decides whether the transfer is sent. For
        /// example, entry "12" and exit "" stop at the second check.
        /// </summary>
        void FuncionAceptar()
        {
            if (txtClientesEntrada.Text != "" || txtClientesSalida.Text != "")
            {
                if (txtClientesEntrada.Text == "")
                {
                    CajaAlerta.Mostrar("Debe de indicar el Cliente entrada.", (enumTipoAlerta.Information), (enumTipoSecuenciaBotones.Aceptar), (ss, aa) =>
                    {
                        txtClientesEntrada.Foco(0);
                    });

                }
                else if (txtClientesSalida.Text == "")
                {
                    CajaAlerta.Mostrar("Debe de indicar el Cliente salida.", (enumTipoAlerta.Information), (enumTipoSecuenciaBotones.Aceptar), (ss, aa) =>
                    {
                        txtClientesSalida.Foco(0);
                    });
                }
                else if (txtClientesEntrada.Text == txtClientesSalida.Text)
                {
                    CajaAlerta.Mostrar("El Cliente entrada es igual al Cliente Salida, seleccione otro.", (enumTipoAlerta.Information), (enumTipoSecuenciaBotones.Aceptar), (ss, aa) =>
                    {
                        txtClientesSalida.Foco(0);
                    });
                }
                else
                {
                    CajaAlerta.Mostrar("¿Esta seguro de transferir todos los movimientos?", (enumTipoAlerta.Information), (enumTipoSecuenciaBotones.SiNo), (ss, aa) =>
                    {
                        // The pressed alert button arrives as the sender and is cast to the button
                        // enum.
                        switch ((enumTipoBotonAlerta)ss)
                        {
                            case enumTipoBotonAlerta.Si:
                                {
                                    busy_transferencia_movimientos_entre_usuarios.IsBusy = true;
                                    AjaxRequest r = new AjaxRequest();
                                    r.Uri = "CuentasPorCobrar/TransferirMovimientos";
                                    // Client keys are sent as the raw box text, not as parsed
                                    // integers. Company and branch are sent as the stored ints.
                                    r.Params = new Dictionary<string, object>
                                    {
                                        { "emp", emp},
                                        { "suc",suc },
                                        { "clienteEntrada",  txtClientesEntrada.Text  },
                                        {  "clienteSalida",  txtClientesSalida.Text  },

                                    };
                                    r.AjaxResponse = (s, a) =>
                                    {
                                        busy_transferencia_movimientos_entre_usuarios.IsBusy = false;
                                        // The reply text is deserialized into ServerResult. Its
                                        // success flag picks the alert type, and its message is
                                        // shown to the user either way.
                                        ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                                        if (result.success)
                                        {

                                            CajaAlerta.Mostrar(result.message, (enumTipoAlerta.Success), (enumTipoSecuenciaBotones.Aceptar), (ss1, aa1) =>
                                            {
                                                // After a successful transfer, the popup closes only
                                                // once the user acknowledges the message.
                                                this.Close();
                                            });
                                        }
                                        else
                                        {
                                            CajaAlerta.Mostrar(result.message, (enumTipoAlerta.Information), (enumTipoSecuenciaBotones.Aceptar), (ss1, aa1) =>
                                            {
                                                // Failure messages are matched against exact
                                                // strings. A missing entry or exit client sends
                                                // focus back to that box so it can be corrected, and
                                                // any other failure closes the popup.
                                                if (result.message == "Cliente de Entrada no Existe.")
                                                {
                                                    txtClientesEntrada.Foco(1);
                                                }
                                                else if (result.message == "Cliente de Salida no Existe.")
                                                {
                                                    txtClientesSalida.Foco(1);
                                                }
                                                else
                                                    this.Close();
                                            });
                                        }
                                    };

                                    r.Request(busy_transferencia_movimientos_entre_usuarios);


                                    break;
                                }
                            case enumTipoBotonAlerta.No:
                                {
                                    // Answering No keeps the popup open and returns focus to the
                                    // exit box.
                                    txtClientesSalida.Foco(0);
                                    break;
                                }
                        }
                    });

                }
            }
            else
                this.Close();
        }
    }
}
