/*
 * Popup that asks the user to choose a company and then one of its branches before continuing.
 * When it loads, it fills the company combo from the given list and, after a delay, either
 * auto-selects a lone company or hands focus to the combo. Each company selection reloads the
 * branch combo, filtered by that company's Id. Proceeding checks that both are chosen, then either
 * reports the pair to the caller through CerroVentana and closes, or closes and opens PopupLogin
 * to verify the stored credentials against that company and branch.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls.Core;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Catalagos;
using VelleLio.Silverlight.Controls;
using System.Windows.Input;

namespace SuperADMINISTRADOR.UI.Home
{
    public partial class PopupEmpresasSucursales : Popup
    {
        /// <summary>
        /// Raised with a SeleccionEmpresaSucursal as sender: EsAceptar true with both Ids in
        /// selection-only mode, or EsAceptar false when the popup is dismissed through boton1.
        /// </summary>
        public event EventHandler CerroVentana;

        /// <summary>
        /// The defaulted credentials and baseDatos are only read on the login path, so
        /// selection-only callers can omit them; FuncionProceder dereferences _baseDatos there.
        /// </summary>
        public PopupEmpresasSucursales(ListaEmpresa empresas, string nombreUsuario = "", string contrasenaUsuario = "", BaseDatos baseDatos = null, bool recordar = false, bool esSoloSeleccion = false)
            : base((UserControlContainer)Application.Current.RootVisual)
        {
            InitializeComponent();

            _esSoloSeleccion = esSoloSeleccion;
            _empresas = empresas;
            _nombreUsuario = nombreUsuario;
            _contrasenaUsuario = contrasenaUsuario;
            _baseDatos = baseDatos;
            _recordar = recordar;

            Closed += new EventHandler(PopupEmpresasSucursales_Closed);
            Loaded += new RoutedEventHandler(PopupEmpresasSucursales_Loaded);
            KeyDown += new KeyEventHandler(PopupEmpresasSucursales_KeyDown);
            // The same handler serves both the native KeyDown event and the control's Tecla_Rapida
            // event.
            Tecla_Rapida += new EventHandler<KeyEventArgs>(PopupEmpresasSucursales_KeyDown);
        }

        /// <summary>
        /// Any closing of the popup is forwarded to Escape subscribers, with a null sender.
        /// </summary>
        private void PopupEmpresasSucursales_Closed(object sender, EventArgs e)
        {
            if (Escape != null)
            {
                Escape(null, new EventArgs());
            }
        }

        private void PopupEmpresasSucursales_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void PopupEmpresasSucursales_Loaded(object sender, RoutedEventArgs e)
        {
            busy_empresa_sucursal.IsBusy = true;

            // Each Empresa is projected into a ConsultaGenerica; for example, Clave 3 and Nombre
            // "Norte" yield ClaveNombre "3 Norte".
            List<ConsultaGenerica> listaEmpresaGenerica = new List<ConsultaGenerica>();
            foreach (Empresa item in _empresas)
            {
                listaEmpresaGenerica.Add(new ConsultaGenerica()
                {
                    Clave = item.Clave.ToString(),
                    ClaveAnterior = item.Clave.ToString(),
                    ClaveNombre = string.Format("{0} {1}", item.Clave, item.Nombre),
                    ClaveNumero = item.Clave,
                    Id = item.Id,
                    Nombre = item.Nombre,
                    NombreAnterior = item.Nombre
                });
            }
            cboEmpresas.ItemsSource = listaEmpresaGenerica;

            // The busy indicator stays on until this delayed callback runs, which then either
            // continues into the branch search or clears it.
            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(1500, (s, a) =>
                {
                    // With exactly one company it is selected and its branches loaded straight
                    // away, so the indicator is left to the reload; with zero or several companies
                    // the user must choose.
                    if (listaEmpresaGenerica.Count == 1)
                    {
                        cboEmpresas.SelectedId = listaEmpresaGenerica[0].Id;
                        BuscarSucursalesxEmpresa();
                    }
                    else
                    {
                        busy_empresa_sucursal.IsBusy = false;
                        cboEmpresas.Foco(50);
                    }
                });
        }

        private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            BuscarSucursalesxEmpresa();
        }

        private void BuscarSucursalesxEmpresa()
        {
            if (cboEmpresas.SelectedItem != null)
            {
                // Items whose runtime type is plain object are skipped, so only real
                // ConsultaGenerica selections trigger a branch reload.
                if (cboEmpresas.SelectedItem.GetType() != typeof(object))
                {
                    ObtenerSucursalesPorEmpresaCredenciales(((ConsultaGenerica)cboEmpresas.SelectedItem).Id);
                }
            }
            else
            {
                // Clearing the company empties the branch list, so no stale branch from another
                // company stays available.
                cboSucursales.ItemsSource = null;
            }
        }

        private void ObtenerSucursalesPorEmpresaCredenciales(int idEmpresa)
        {
            // For company 5 the filter sent is "entidad.Empresa.Id = 5"; after the reload, the
            // callback moves focus from the company combo to the branch combo.
            cboSucursales.Recargar(string.Format("entidad.Empresa.Id = {0}", idEmpresa),
                (s, a) =>
                {
                    cboEmpresas.EnviarSiguiente(cboSucursales);
                }, busy_empresa_sucursal, "0");
        }
        private void btnProceder_Boton_Click(object sender, EventArgs e)
        {
            FuncionProceder();
        }

        private void FuncionProceder()
        {
            // Records which check failed, where 1 is company and 2 is branch, so the catch block
            // knows which combo to refocus; it stays 0 for any other exception.
            int contador = 0;
            try
            {
                if (cboEmpresas.SelectedId.Equals(0))
                {
                    contador = 1;
                    throw new Exception("Debe indicar la Empresa.");
                }
                if (cboSucursales.SelectedId.Equals(0))
                {
                    contador = 2;
                    throw new Exception("Debe indicar la Sucursal.");
                }

                // Selection-only mode ends here, so no login is attempted and the credential
                // fields are never used.
                if (_esSoloSeleccion)
                {
                    if (CerroVentana != null)
                    {
                        CerroVentana(new SeleccionEmpresaSucursal() { EsAceptar = true, IdEmpresa = cboEmpresas.SelectedId, IdSucursal = cboSucursales.SelectedId }, new EventArgs());
                    }
                    Close();
                    return;
                }

                // The button is disabled before closing, and the catch block re-enables it if
                // anything later throws.
                btnProceder.IsEnabled = false;
                Close();

                PopupLogin popup = new PopupLogin(_baseDatos);
                popup.Show();
                // The login popup is prefilled and shown as busy, then verification is started
                // with the chosen Ids and both the plain password and its MD5 string.
                popup.btnProceder.IsEnabled = false;
                popup.txtUsuario.Text = _nombreUsuario;
                popup.txtContrasena.Text = _contrasenaUsuario;
                popup.bi_login.IsBusy = true;
                popup.chkRecordar.IsChecked = _recordar;
                popup.VerificaUsuarioExistente(_baseDatos.nombre, _nombreUsuario, _contrasenaUsuario, _baseDatos.servidor, _baseDatos.login, _baseDatos.password, cboEmpresas.SelectedId, cboSucursales.SelectedId,VelleLio.Silverlight.Base.MD5.GetMd5String( _contrasenaUsuario));
            }
            catch (Exception ex)
            {
                btnProceder.IsEnabled = true;
                // Errors other than the two validations hit no case, so they show no alert and
                // only re-enable the button.
                switch (contador)
                {
                    case 1:
                        CajaAlerta.Mostrar(ex.Message, enumTipoAlerta.Sencillo, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                        {
                            cboEmpresas.Foco();
                        });
                        break;
                    case 2:
                        CajaAlerta.Mostrar(ex.Message, enumTipoAlerta.Sencillo, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                        {
                            cboSucursales.Foco();
                        });
                        break;
                }
            }
        }

        private ListaEmpresa _empresas;
        private string _nombreUsuario;
        private string _contrasenaUsuario;
        private BaseDatos _baseDatos;
        private bool _recordar;

        /// <summary>
        /// Raised from the Closed handler whenever this popup closes.
        /// </summary>
        public event EventHandler Escape;
        /// <summary>
        /// Cancels the selection: closes first, then reports EsAceptar false without company or
        /// branch Ids.
        /// </summary>
        private void boton1_Boton_Click(object sender, EventArgs e)
        {
            Close();
            if (CerroVentana != null)
            {
                CerroVentana(new SeleccionEmpresaSucursal() { EsAceptar = false }, new EventArgs());
            }
        }

        private bool _esSoloSeleccion;
    }
}
