/*
 * Handles the client page's events: starting a new client record, linking the company and branch
 * combos, checking the record before it is saved, post-save uploads and reload, applying
 * predefined defaults, and editing the three contact slots in a popup. Every handler reads or
 * writes the same record, Pmanager.Entidad cast to Cliente, and the screen's combos mirror its
 * fields. Pmanager raises the before-save, after-save and search-result events handled here.
 * Several steps run in server callbacks, so code written after a request can run before its reply
 * arrives.
 */
using SuperADMINISTRADOR.UI.CuentasPorCobrar.Query;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Navigation;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Query;
using SuperADMINISTRADOR.UI.Home;
using System.Windows.Browser;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
	public partial class ClientesDeudores : PaginaBase
	{
        #region "EVENTOS"
        /// <summary>
        /// Prepares the current record to be saved as a new client. The sender must be a boxed
        /// bool, or the cast throws. True resets the screen and loads the configured defaults.
        /// False only clears the address and contact ids, checking first that each is not null.
        /// </summary>
        private void Clientes_btnNuevo_onClick(object sender, EventArgs e)
        {
            PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
            txtCodigoRuta.Text = "0";
			// Selects the first CFDI use whose Clave is "P01". The items are dynamic, so each
			// needs Clave and Id properties at run time. If no item matches, the current selection
			// is kept.
			foreach (dynamic item in cboUsoCFDI.ItemsSource)
			{
                if (item.Clave == "P01") {
                    cboUsoCFDI.SelectedId = item.Id;
                    break; 
				}
			}

            if ((bool)sender)
            {
                // With _claveMasAlta set, the server is asked for the next client key for the
                // selected company and branch. The reply handler repeats the same resets as the
                // lines after this if/else, which run right away without waiting for the reply.
                if (_claveMasAlta)
                {
                    new AjaxRequest()
                    {
                        Uri = "CuentasPorCobrar/ObtenerClaveMayorCliente",
                        Params = new Dictionary<string, object>()
                        {
                            {"idEmpresa",cboEmpresas.SelectedId},
                            {"idSucursal",cboSucursales.SelectedId}
                        },
                        AjaxResponse = (ss, aaaa) =>
                        {
                            // Both branches disable the CURP field and request the extra settings
                            // and the predefined defaults for the connection's company and branch.
                            // The defaults are applied only when the callback returns a non-null
                            // value.
                            txtCURP.Habilitar = false;
                            txtCURP.IsEnabled = false;
                            ObtenerConfiguracionesExtras(false, null, PaginaPrincipal._datosConexion.idEmpresa, PaginaPrincipal._datosConexion.idSucursal);
                            ObtenerConfiguracion(PaginaPrincipal._datosConexion.idEmpresa, PaginaPrincipal._datosConexion.idSucursal, (_s, _a) =>
                            {
                                if (_s != null)
                                {
                                    AsignarPredefinido((PredefinidoCliente)_s);
                                }
                            });
                            // aaaa.Result is parsed with int.Parse, so a reply that is not an
                            // integer throws a FormatException. A reply of "153" sets Clave to
                            // 153.
                            esNuevo = true;
                            ((Cliente)Pmanager.Entidad).Clave = int.Parse(aaaa.Result);
                            ((Cliente)Pmanager.Entidad).Direccion.Id = 0;

                            // Clearing the address id and each contact id detaches the copied data
                            // from the ids it was loaded with. This branch does not check
                            // Direccion or Contactos for null.
                            for (int i = 0; i < ((Cliente)Pmanager.Entidad).Contactos.Count(); i++)
                            {
                                ((Cliente)Pmanager.Entidad).Contactos[i].Id = 0;
                            }
                            // Turns off the tab-focus flag, returns to the first tab, and
                            // re-evaluates which controls are enabled once, after a 4000 ms timer.
                            _enviarFocoControlTab = false;
                            tabPadre.SelectedItem = tabPadre.Items[0];
                            Tools.TimerUnaSolaVez(4000, (s, a) =>
                            {
                                HabilitarDesHabilitarControles();

                            });
                        }
                    }.Request();
                }
                else
                {
                    txtCURP.Habilitar = false;
                    txtCURP.IsEnabled = false;
                    ObtenerConfiguracionesExtras(false, null, PaginaPrincipal._datosConexion.idEmpresa, PaginaPrincipal._datosConexion.idSucursal);
                    ObtenerConfiguracion(PaginaPrincipal._datosConexion.idEmpresa,
                        PaginaPrincipal._datosConexion.idSucursal, (_s, _a) =>
                        {
                            if (_s != null)
                            {
                                AsignarPredefinido((PredefinidoCliente)_s);
                            }
                        });
                }

                    esNuevo = true;

                ((Cliente)Pmanager.Entidad).Direccion.Id = 0;

                for (int i = 0; i < ((Cliente)Pmanager.Entidad).Contactos.Count(); i++)
                {
                    ((Cliente)Pmanager.Entidad).Contactos[i].Id = 0;
                }

                _enviarFocoControlTab = false;
                tabPadre.SelectedItem = tabPadre.Items[0];
                Tools.TimerUnaSolaVez(4000, (s, a) =>
                {
                    HabilitarDesHabilitarControles();

                });
            }
            else
            {
                esNuevo = true;
                if (((Cliente)Pmanager.Entidad).Direccion != null)
                {
                    ((Cliente)Pmanager.Entidad).Direccion.Id = 0;
                }

                if (((Cliente)Pmanager.Entidad).Contactos != null)
                {
                    for (int i = 0; i < ((Cliente)Pmanager.Entidad).Contactos.Count(); i++)
                    {
                        ((Cliente)Pmanager.Entidad).Contactos[i].Id = 0;
                    }
                }
            }            
        }

        /// <summary>
        /// Reloads the branch list for the chosen company. Only in the reload callback does it
        /// select the record's branch and call VerificarComparteCatalogos, so the branch id is set
        /// after the list exists. Nothing happens while no company is selected.
        /// </summary>
        private void combo1_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboEmpresas.SelectedItem != null)
            {
                int idEmpresa = cboEmpresas.SelectedId;
                RecargarSucursal(idEmpresa,
                    (ss, aa) => { cboSucursales.SelectedId = ((Cliente)Pmanager.Entidad).Sucursal.Id;
                       
                        VerificarComparteCatalogos();
                    });

                
            }
        }        
        
        /// <summary>
        /// The popup passes the edited generic information as sender, and it replaces the record's
        /// InformacionGenerica as a whole.
        /// </summary>
        private void popupInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
        {
            ((Cliente)Pmanager.Entidad).InformacionGenerica = (InformacionGenerica)sender;
        }

        private void tabControl1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Skips cambiarTab while tabPadre is still null.
            if (tabPadre != null)
            {
                cambiarTab();
            }
        }        

        /// <summary>
        /// Runs the checks in a fixed order, and each failure shows an alert and stops. The order
        /// is: a tax regime is required (the alert then jumps to tab index 3); in the backup
        /// system, no new client (Id 0) may be saved; the key text must be a positive integer; the
        /// key must not be blocked. Only after all of these does saving continue, through
        /// antesGuardarCliente.
        /// </summary>
        void Pmanager_AntesGrabarEntidad(object sender, EventArgs e)
        {
            if (cboRegimen.SelectedId == 0)
            {
                CajaAlerta.Mostrar(cboRegimen.TextoObligatorio, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (sss, aaa) =>
                {
                    tabPadre.SelectedIndex = 3;
                    cboRegimen.Foco(1000);
                });
                return;
            }

            if (PaginaPrincipal.PermisosUsuario.EsSistemaDeRespaldo && ClienteActual.Id == 0)
            {
                CajaAlerta.Mostrar("No se puede grabar un cliente nuevo en el sistema de respaldo, solo puede actualizar datos.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (sss, aaa) =>
                {
                    cboCliente.Foco();
                });
                return;
            }

            // Flags the record as modified offline exactly when running as the backup system, and
            // clears the flag otherwise.
            ClienteActual.ModificadoOffline = PaginaPrincipal.PermisosUsuario.EsSistemaDeRespaldo;

            // Clears the Cliente reference of every quote contact before saving.
            if (ClienteActual.ContactosCotizacion != null)
                foreach (ContactoCotizacion cto in ClienteActual.ContactosCotizacion)
                    cto.Cliente = null;
            if (!string.IsNullOrEmpty(cboCliente.Text) && cboCliente.Text != "0")
            {
                // int.Parse throws on non-numeric key text. Empty text or "0" is turned away by
                // the else branch, and a parsed zero or negative key gets the same incorrect-key
                // alert.
                int idCLiente = int.Parse(cboCliente.Text);
                
                if (idCLiente > 0)
                {
                    // _clientesBloqueados is a comma-separated list compared by exact string. With
                    // "12,34" and key text "34" the client is blocked, but "034" or " 34" would
                    // not match.
                    string[] Clientesbloquados = _clientesBloqueados.Split(',');
                    bool clientebloqueado = false;

                    for (int i = 0; i < Clientesbloquados.Length; i++)
                    {
                        if (Clientesbloquados[i] == cboCliente.Text)
                        {
                            clientebloqueado = true;                            
                        }                        
                    }
                    if (!clientebloqueado)
                    {
                        // An existing client (Id > 0) asks for confirmation only when
                        // _confirmarActualizar is set, and only the Aceptar button continues the
                        // save. New clients save without asking.
                        if (ClienteActual.Id > 0 && _confirmarActualizar)
                        {
                            CajaAlerta.Mostrar(string.Format("NO ES UNA ALTA DE UN NUEVO CLIENTE, está actualizando la información del Cliente, ¿Desea Continuar?"), enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.AceptarCancelar, (sss, aaa) =>
                            {
                                if (((enumTipoBotonAlerta)sss).Equals(enumTipoBotonAlerta.Aceptar))
                                {
                                    antesGuardarCliente();
                                }
                            });
                        }
                        else
                        {
                            antesGuardarCliente();
                        }
                    }
                    else
                    {
                        CajaAlerta.Mostrar(string.Format("El Cliente no puede ser editado."), enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar,
                            (ss, a) =>
                            {
                                cboCliente.Foco();
                            });
                    }
                }
                else
                {
                    CajaAlerta.Mostrar(string.Format("La clave del Cliente Incorrecta."), enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (sss, aaa) =>
                        {
                            cboCliente.Foco();
                        });
                }
                
            }
            else
            {
                CajaAlerta.Mostrar(string.Format("La clave del Cliente Incorrecta."), enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (sss, aaa) =>
                                                    {
                                                         cboCliente.Foco();
                                                    });
            }

        }

        /// <summary>
        /// Clears grabandoCliente and then runs the file upload for indices 1 through 5 with the
        /// saved client's company and branch. After that it returns to the general tab, reloads the
        /// client catalog and focuses the key combo.
        /// </summary>
        void Pmanager_DespuesGrabarEntidad(object sender, EventArgs e)
        {
            grabandoCliente = false;
            for (int index = 1; index < 6; index++)
            {
                UploadFileLogotiposCedulasCompra(index,ClienteActual.Empresa.Id,ClienteActual.Sucursal.Id);
            }

            var empresa = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboEmpresas.SelectedItem).Nombre;
            // Only for the company named exactly "EMPRESA MODELO DEMOSTRATIVA" (case-sensitive),
            // each vendor combo stays enabled only while no vendor is selected (SelectedId <= 0).
            // The cast assumes a company is selected.
            if (empresa.Equals("EMPRESA MODELO DEMOSTRATIVA"))
            {
                cboVendedorAsignado.IsEnabled = cboVendedorAsignado.SelectedId <= 0;
                cboVendedorAsignado2.IsEnabled = cboVendedorAsignado2.SelectedId <= 0;
            }

            tabGenerales.IsSelected = true;
            CargarCatalogoClientes(null);
            cboCliente.Foco(300);
        }

        void Pmanager_ResultadoBusqueda(object sender, EventArgs e)
        {
            // A search result loads the found entity onto the screen through AsignarCliente.
            AsignarCliente((Cliente)Pmanager.Entidad);
        }        
        #endregion

        /// <summary>
        /// Copies each default id into its combo, and the account and discount texts into their
        /// boxes. A null value changes nothing.
        /// </summary>
        private void AsignarPredefinido(PredefinidoCliente p)
        {
            if (p != null)
            {
                cboClase.SelectedId = p.IdClase;
                cmbTipoUsuario.SelectedId = p.IdTipo;
                cboRegion.SelectedId = p.IdRegion;
                cmbGrupo.SelectedId = p.IdGrupo;
                cboListadePrecio.SelectedId = p.IdLista1;
                cboListadePrecio2.SelectedId = p.IdLista2;
                cboTotalReporte.SelectedId = p.IdTotalesReportes;

                cboMoneda.SelectedId = p.IdMoneda;
                cboCondicionPago.SelectedId = p.IdCondicionPago;
                cboMetodoPago.SelectedId = p.IdMetodoPago;
                cboTipoEntrega.SelectedId = p.IdTipoEntrega;
                cboConducto.SelectedId = p.IdConducto;
                cboVendedorAsignado.SelectedId = p.IdVendedor1;
                cboVendedorAsignado2.SelectedId = p.IdVendedor2;
                cajaTexto1.Text = p.CuentaContable;
                cboUsoCFDI.SelectedId = p.IdUsoCFDI;

                txtDescuento.Text = p.Descuento;

                // Users without permission to change vendors can edit a vendor combo only while it
                // is empty. A default IdVendedor1 of 5 disables the first combo, and 0 leaves it
                // enabled. Other users always get both combos enabled.
                if (this.PaginaPrincipal.PermisosUsuario.NoPuedeModificarVendedor)
                {
                    cboVendedorAsignado.IsEnabled = cboVendedorAsignado.SelectedId <= 0;
                    cboVendedorAsignado2.IsEnabled = cboVendedorAsignado2.SelectedId <= 0;
                }
                else
                {
                    cboVendedorAsignado.IsEnabled = true;
                    cboVendedorAsignado2.IsEnabled = true;
                }
            }
        }

        #region POPPUSCONTACTO
        /// <summary>
        /// The three contact links open zero-based slots 0, 1 and 2.
        /// </summary>
        private void txtContacto1_Hipervinculo_onClick(object sender, EventArgs e)
        {
            AbrirPopupContacto(0);
        }

        private void txtContacto2_Hipervinculo_onClick(object sender, EventArgs e)
        {
            AbrirPopupContacto(1);
        }

        private void txtContacto3_Hipervinculo_onClick(object sender, EventArgs e)
        {
            AbrirPopupContacto(2);
        }

        /// <summary>
        /// Pads an existing contact list up to three entries. With a Count of 1, the loop runs for
        /// i = 1 and 2 and adds two blank contacts. A list of three or more is left unchanged, and
        /// a null list stays null.
        /// </summary>
        private void RellenarContactos()
        {
            int contactosporDefecto = 3;//contactos que tiene el cliente por defecto, en caso de que no sean los mismos la clase del cliente los rellena para prevenir errores        

            if (((Cliente)Pmanager.Entidad).Contactos != null)
            {
                int cListaCount = ((Cliente)Pmanager.Entidad).Contactos.Count;

                for (int i = cListaCount; i <= contactosporDefecto - 1; i++)
                {
                    ((Cliente)Pmanager.Entidad).Contactos.Add(new Contacto());
                }
            }
        }

        /// <summary>
        /// Numbers the contacts 1, 2, 3… in their list order, overwriting any previous Orden.
        /// </summary>
        private void OrdenarContactos()
        {
            if (((Cliente)Pmanager.Entidad).Contactos != null)
            {
                int i = 1;
                foreach (var item in ((Cliente)Pmanager.Entidad).Contactos)
                {
                    item.Orden = i;
                    i++;
                }
            }
        }

        /// <summary>
        /// Padding runs first but skips a null list, so the next check builds three contacts
        /// ordered 1 to 3. After that, indexContacto 0–2 is always in range, and a null slot is
        /// replaced before the popup binds to it.
        /// </summary>
        private void AbrirPopupContacto(int indexContacto)
        {
            RellenarContactos();

            if (((Cliente)Pmanager.Entidad).Contactos == null)
            {


                ((Cliente)Pmanager.Entidad).Contactos = new ListaContacto() {
                    new Contacto() { Orden = 1 },
                    new Contacto() { Orden = 2 },
                    new Contacto() { Orden = 3 }
                };
            }

            if (((Cliente)Pmanager.Entidad).Contactos[indexContacto] == null)
            {
                ((Cliente)Pmanager.Entidad).Contactos[indexContacto] = new Contacto();
            }

            // The popup is given the slot's contact, its one-based number (indexContacto + 1) and
            // the button bar.
            var contacto = new ctrlContacto(((Cliente)Pmanager.Entidad).Contactos[indexContacto], indexContacto + 1, this.PaginaBase.ObtenerBarraBotones());
            // On accept, the popup sends the edited contact as sender, and it replaces the slot in
            // the record's list. The slot is written only while the list is not empty.
            contacto.Aceptar_Click += (s, a) =>
            {         
                if (((Cliente)Pmanager.Entidad).Contactos.Count != 0)
                {
                    if (((Cliente)Pmanager.Entidad).Contactos[indexContacto] == null)
                    {
                        ((Cliente)Pmanager.Entidad).Contactos[indexContacto] = new Contacto();
                    }
                    ((Cliente)Pmanager.Entidad).Contactos[indexContacto] = (Contacto)s;
                }
                
            };
            contacto.Show();
        }
        #endregion

        /// <summary>
        /// Overrides navigation with an empty body, so no work is done on arrival and the base
        /// implementation is not called.
        /// </summary>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {

        }

    }
}
