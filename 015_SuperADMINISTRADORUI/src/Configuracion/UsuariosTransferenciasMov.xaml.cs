/*
 * Popup that asks the server to transfer one user's data to another user of the same company and
 * branch: records in mode 1, authorizations in mode 2. The four-argument constructor stores the
 * company, branch, title and mode, and puts both user combos under the same HQL filter.
 * Popup_Loaded later reads the title and mode to set the labels. Ctrl+C and the accept button both
 * run FuncionAceptar, which validates the two combos, asks for a Yes/No confirmation and posts to
 * a server action chosen by the mode. The popup closes once the reply is acknowledged, and
 * accepting with both combos empty just closes it.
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

namespace SuperADMINISTRADOR.UI.Configuracion
{
    public partial class UsuariosTransferenciasMov : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// These are set only by the four-argument constructor. With the parameterless constructor
        /// they stay empty and 0, so Popup_Loaded sets a blank title and keeps the XAML labels, and
        /// FuncionAceptar sends nothing after validation because tipo matches neither branch.
        /// </summary>
        string titulo = "";
        int empresa = 0;
        int sucursal = 0;
        int tipo = 0;

        /// <summary>
        /// The parameterless constructor wires both KeyDown and the base class's Tecla_Rapida event
        /// to the same handler, so a Ctrl+C from either source reaches FuncionAceptar.
        /// </summary>
        public UsuariosTransferenciasMov()
            : base((UserControlContainer)App.Current.RootVisual)
        {
            InitializeComponent();
            this.KeyDown+=new KeyEventHandler(UsuariosTransferenciasMov_KeyDown);
            this.Tecla_Rapida += new EventHandler<KeyEventArgs>(UsuariosTransferenciasMov_KeyDown);
        }

        /// <summary>
        /// This runs after construction, so it sees the constructor's fields. Tipo 1 sets only the
        /// fieldset label, tipo 2 also sets both combo help texts, and any other value keeps the
        /// XAML defaults.
        /// </summary>
        private void Popup_Loaded(object sender, RoutedEventArgs e)
        {
            this.Titulo = titulo;
            if (tipo == 1)
            {
                fsTransferencia.Etiqueta = "Cambiar a otro Usuario sus registros para poderlo dar de BAJA";
            }
            else if (tipo == 2)
            {
                fsTransferencia.Etiqueta = "Cambiar a otro Usuario sus Autorizaciones";
                cboUsuariosEntrada.TextoAyuda = "Usuario para Autorizaciones a cambiar.";
                cboUsuarioSalida.TextoAyuda = "Usuario para Autorizaciones que quedará.";
            }

        }

        /// <summary>
        /// Only an exact Ctrl+C accepts, because Modifiers must equal Control alone, so
        /// Ctrl+Shift+C falls through. Handled is set so the key goes no further.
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
        /// The fields are assigned before InitializeComponent so they are ready when Popup_Loaded
        /// fires. The filters are set afterwards because the named combos exist only once
        /// InitializeComponent has run.
        /// </summary>
        public UsuariosTransferenciasMov(int emp, int suc,string tituloPan,int tip)
            : base((UserControlContainer)App.Current.RootVisual)
        {
            empresa = emp;
            sucursal = suc;
            titulo = tituloPan;
            tipo = tip;
            InitializeComponent();
            // Both combos get the same filter, built by concatenation. For example, empresa 3 and
            // sucursal 1 give "entidad.Empresa.Id =3 and entidad.Sucursal.Id=1".
            cboUsuarioSalida.FiltroHQL = "entidad.Empresa.Id =" + empresa + " and entidad.Sucursal.Id=" + sucursal;
            cboUsuariosEntrada.FiltroHQL = "entidad.Empresa.Id =" + empresa + " and entidad.Sucursal.Id=" + sucursal;
        }

        /// <summary>
        /// These set DialogResult, whereas the transfer path in FuncionAceptar ends with Close().
        /// </summary>
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        /// <summary>
        /// The accept button takes the same path as Ctrl+C.
        /// </summary>
        private void boton1_Boton_Click(object sender, EventArgs e)
        {
            FuncionAceptar();
        }
        /// <summary>
        /// Checks stop at the first failure, in this order: entrada empty, salida empty, then
        /// identical text. Each error alert refocuses the offending combo once it is dismissed.
        /// </summary>
        private void FuncionAceptar()
        {
            // Accepting with both combos empty counts as nothing to do, and the else branch closes
            // the popup at once.
            if (cboUsuariosEntrada.Text != "" || cboUsuarioSalida.Text != "")
            {
                if (cboUsuariosEntrada.Text == "")
                {
                    CajaAlerta.Mostrar("Debe de indicar el Usuario entrada.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                    {
                        this.cboUsuariosEntrada.Foco(0);
                    });
                }
                else if (cboUsuarioSalida.Text == "")
                {
                    CajaAlerta.Mostrar("Debe de indicar el Usuario salida.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                    {
                        this.cboUsuarioSalida.Foco(0);
                    });
                }
                else if (cboUsuariosEntrada.Text == cboUsuarioSalida.Text)
                {
                    // The comparison is on the displayed Text, exact and case-sensitive.
                    CajaAlerta.Mostrar("El Usuario entrada es igual al Usuario Salida, seleccione otro.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                    {
                        this.cboUsuarioSalida.Foco(0);
                    });
                }
                else if (tipo == 1)
                {
                    // The callback receives the pressed button as ss. Only Si sends the request,
                    // No refocuses the salida combo, and anything else does nothing.
                    CajaAlerta.Mostrar("¿Esta seguro de transferir todos los movimientos?", enumTipoAlerta.Error, enumTipoSecuenciaBotones.SiNo, (ss, aa) =>
                    {
                        switch ((enumTipoBotonAlerta)ss)
                        {
                            case enumTipoBotonAlerta.Si:
                                AjaxRequest peticion = new AjaxRequest();
                                peticion.Uri = "Configuracion/TransferirMovimientos";
                                // Mode 1 sends the combos' SelectedId values, whereas mode 2 sends
                                // their Text.
                                peticion.Params = new Dictionary<string, object>()
                                    {
                                        {"usuarioEntrada",this.cboUsuariosEntrada.SelectedId},
                                        {"usuarioSalida",this.cboUsuarioSalida.SelectedId},
                                    };
                                // The handler is attached before Request is called. It
                                // deserializes a.Result into a ServerResult and shows its message
                                // whether success is true or false, closing the popup after the
                                // alert in both cases.
                                peticion.AjaxResponse += (s, a) =>
                                {
                                    ServerResult result;
                                    result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                                    if (result.success)
                                    {
                                        CajaAlerta.Mostrar(result.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (ss2, aa2) =>
                                        {
                                            this.Close();
                                        });
                                    }
                                    else
                                    {
                                        CajaAlerta.Mostrar(result.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (ss2, aa2) =>
                                        {
                                            this.Close();
                                        });
                                    }
                                };
                                // The busy indicator control is handed to Request along with the
                                // call.
                                peticion.Request(this.busy_transferencia_movimientos_entre_usuarios);
                                break;
                            case enumTipoBotonAlerta.No:
                                cboUsuarioSalida.Foco(0);
                                break;
                            default:
                                break;
                        }
                    });

                }
                else if (tipo == 2)
                {
                    // Mode 2 repeats the mode 1 flow with the same confirmation text, but targets
                    // the TransferirAutorizaciones action.
                    CajaAlerta.Mostrar("¿Esta seguro de transferir todos los movimientos?", enumTipoAlerta.Error, enumTipoSecuenciaBotones.SiNo, (ss, aa) =>
                    {
                        switch ((enumTipoBotonAlerta)ss)
                        {
                            case enumTipoBotonAlerta.Si:
                                AjaxRequest peticion = new AjaxRequest();
                                peticion.Uri = "Configuracion/TransferirAutorizaciones";
                                // Here the users are sent by their combo Text rather than
                                // SelectedId.
                                peticion.Params = new Dictionary<string, object>()
                                    {
                                        {"usuarioEntrada",this.cboUsuariosEntrada.Text},
                                        {"usuarioSalida",this.cboUsuarioSalida.Text},
                                    };
                                peticion.AjaxResponse += (s, a) =>
                                {
                                    ServerResult result;
                                    result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                                    if (result.success)
                                    {
                                        CajaAlerta.Mostrar(result.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (ss2, aa2) =>
                                        {
                                            this.Close();
                                        });
                                    }
                                    else
                                    {
                                        CajaAlerta.Mostrar(result.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (ss2, aa2) =>
                                        {
                                            this.Close();
                                        });
                                    }
                                };
                                peticion.Request(this.busy_transferencia_movimientos_entre_usuarios);
                                break;
                            // Answering No keeps the popup open and returns focus to the salida
                            // combo.
                            case enumTipoBotonAlerta.No:
                                cboUsuarioSalida.Foco(0);
                                break;
                            default:
                                break;
                        }
                    });
                }
            }
            else{
                this.Close();
            }
        }
    }
}
