/*
 * Edits a password record that is linked to either a client or a supplier. The record lives in the
 * layout's DataContext and is reached through ContrasenaActual, which every helper reads and
 * writes. The ctrlAP persistence control is set up in the constructor, and its ResultadoBusqueda
 * event loads each found record into the form. The client/supplier key box runs the generic search
 * on every keystroke, and it looks the key up directly when the box loses focus. After the first
 * Loaded, each FormComplete from the host page reloads the key combo for the connected user and
 * then asks ctrlAP for an entity.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Configuracion.Contraseñas
{
    public partial class CrearContraseña : PaginaBase
    {
        /// <summary>
        /// Ensures the Loaded handler attaches its FormComplete subscription once, even if Loaded
        /// is raised again.
        /// </summary>
        private Boolean _loaded;
        /// <summary>
        /// Set by F2 and cleared by the search callback; while it is true, losing focus does not
        /// trigger the by-key lookup.
        /// </summary>
        private bool _buscandoClienteProveedor;
        #region ***CONSTRUCTORES

        public CrearContraseña()
        {
            this.InitializeComponent();
            this._loaded = false;
            this._buscandoClienteProveedor = false;
            this.Loaded += new RoutedEventHandler(this.CrearContraseña_Loaded);
            this.InicializarAP();
            // A single search service instance is captured by the KeyDown closure and reused for
            // every keystroke.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            this.txtClaveClienteProveedor.CajaTexto_KeyDown += delegate(Object s, KeyEventArgs a)
            {
                if (a.Key == Key.F2)
                {
                    this._buscandoClienteProveedor = true;
                }
                // Every key is forwarded, not only F2. The entity type is chosen from EsCliente at
                // the moment of the keypress, so the DataContext must already hold a Contrasena.
                sbg.FiltrarBusqueda(a.Key, (this.ContrasenaActual.EsCliente) ? typeof(Cliente) : typeof(Proveedor), this.txtClaveClienteProveedor, true,
                    delegate(Object ss, EventArgs aa)
                    {
                        // Cleared even when nothing was chosen (ss null), so later focus-loss
                        // lookups run again.
                        this._buscandoClienteProveedor = false;
                        if (ss != null)
                        {
                            // The result is read dynamically because it may be a client or a
                            // supplier; only Id, Clave and Nombre are used.
                            dynamic entidad = ss;
                            // Exactly one of the two DTOs is non-null, following EsCliente, so
                            // AsignarClienteProveedor applies only that side.
                            ClienteDTO clienteAsignar = (this.ContrasenaActual.EsCliente) ? new ClienteDTO() { Id = entidad.Id, Clave = entidad.Clave, Nombre = entidad.Nombre } : null;
                            ProveedorDTO proveedorAsignar = (this.ContrasenaActual.EsCliente) ? null : new ProveedorDTO() { Id = entidad.Id, Clave = entidad.Clave, Nombre = entidad.Nombre };
                            this.AsignarClienteProveedor(clienteAsignar, proveedorAsignar);
                        }
                    });
            };
            this.txtClaveClienteProveedor.LostFocus += delegate(object s, RoutedEventArgs a)
            {
                if (!this._buscandoClienteProveedor)
                    this.BuscarClienteProveedor();
            };
            this.txtInformacionGenerica.Aceptar_Click += new EventHandler(this.txtInformacionGenerica_Aceptar_Click);
            this.txtInformacionGenerica.AntesAbrirCaptura += new EventHandler(this.txtInformacionGenerica_AntesAbrirCaptura);
            // Both checkboxes go through ToggleChks, which keeps them mutually exclusive and
            // clears the current link.
            this.chkCliente.Click += delegate(Object s, EventArgs a) { this.ToggleChks(this.chkCliente); };
            this.chkProveedor.Click += delegate(Object s, EventArgs a) { this.ToggleChks(this.chkProveedor); };
        }

        #endregion

        #region ***MÉTODOS

        #region ***EVENTOS PAGINA

        private void CrearContraseña_Loaded(object sender, RoutedEventArgs e)
        {
            if (!this._loaded)
            {
                // PaginaBase is found by walking up the parent chain. If it is null, no
                // FormComplete hook is attached, but _loaded is still set below.
                if (this.PaginaBase != null)
                {
                    this.PaginaBase.RequestManager.FormComplete += delegate(Object s, EventArgs a)
                    {
                        // refrescamos el combo de claves
                        this.cboClave.Recargar("InformacionGenerica.CodigoPersona.Id=" + this.PaginaPrincipal.DatosConexion.idUsuario.ToString(), delegate(Object ss, EventArgs aa)
                        {
                            // For example, idUsuario 7 gives
                            // "InformacionGenerica.CodigoPersona.Id=7|Clave".
                            var filtroBusquedaCuentaXML = string.Format("InformacionGenerica.CodigoPersona.Id={0}|Clave", this.PaginaPrincipal.DatosConexion.idUsuario);

                            // Runs inside the Recargar callback, so the request starts only after
                            // the combo has finished reloading.
                            this.ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.ClaveOrdinaria, 0, filtroBusquedaCuentaXML, this.busy_contraseñas);
                        });
                    };
                }
                this._loaded = true;
            }
        }
        #endregion

        #region ***EVENTOS DE LOS CONTROLES

        private void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            this.AsignarResultadoBusqueda((Contrasena)ctrlAP.Entidad);
        }

        #endregion

        #region ***METODOS PARA LOS EVENTOS

        private void InicializarAP()
        {
            // ctrlAP is given control and property names as strings: the focus target, the key
            // combo and the entity's key property.
            this.ctrlAP.Busy = this.busy_contraseñas;
            this.ctrlAP.TipoEntidad = typeof(Contrasena);
            this.ctrlAP.TipoEntidadLista = typeof(ListaContrasena);
            this.ctrlAP.ControlFoco = "txtNombre";
            this.ctrlAP.ControlClave = "cboClave";
            this.ctrlAP.PropiedadClave = "Clave";
            
            this.ctrlAP.ResultadoObtenerBusquedaGenerica += delegate(Object s, EventArgs a)
            {
                // Opens the generic search under the "Configuracion-Contraseñas" entry.
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Configuracion-Contraseñas", "", null);
            };
            this.ctrlAP.ResultadoClaveSiguiente += delegate(Object s, EventArgs a)
            {
                this.txtNombre.Focus();
            };
            // Each search result reaches AsignarResultadoBusqueda through this handler.
            this.ctrlAP.ResultadoBusqueda += new EventHandler(this.ctrlAP_ResultadoBusqueda);
            this.ctrlAP.ControlValidarDuplicado = "txtNombre";
        }
        private void AsignarResultadoBusqueda(Contrasena entity)
        {
            this.ctrlAP.TotalRegistros();
            // Replacing the DataContext rebinds every field under LayoutRoot_Fuente to the new
            // entity.
            this.ContrasenaActual = entity;

            // An empty or "0" key, as in a blank new record, becomes 1 in both the combo and the
            // entity.
            if (this.cboClave.Text == "0" || this.cboClave.Text == "")
            {
                this.cboClave.Text = "1";
                this.ContrasenaActual.Clave = 1;
            }
            // Called first with the client and then with the supplier. If both are set, the
            // supplier call runs second and wins.
            this.AsignarClienteProveedor(entity.Cliente);
            this.AsignarClienteProveedor(null, entity.Proveedor);

            this.AsignarEstatus();

            this.txtNombre.Foco();
        }

        private void AsignarEstatus()
        {
            // The banner shows for any state other than Activa.
            this.borderStatus.Visibility = (this.ContrasenaActual.Estado != enumContrasenaEstado.Activa) ? Visibility.Visible : Visibility.Collapsed;
            // Wraps the enum name in asterisks; a state named X reads "***X***".
            this.lblStatus.Text = string.Format("***{0}***", this.ContrasenaActual.Estado.ToString());
        }
        /// <summary>
        /// Each non-null argument fills the key, the name and the checkboxes and clears the other
        /// link. With two null arguments nothing changes.
        /// </summary>
        private void AsignarClienteProveedor(ClienteDTO cliente = null, ProveedorDTO proveedor = null)
        {
            if (cliente != null)
            {
                this.txtClaveClienteProveedor.Text = cliente.Clave.ToString();
                this.lblNombreClienteProveedor.Text = cliente.Nombre;
                this.chkCliente.IsChecked = true;
                this.chkProveedor.IsChecked = false;
                ContrasenaActual.Cliente = cliente;
                ContrasenaActual.Proveedor = null;
            }
            if (proveedor != null)
            {
                this.txtClaveClienteProveedor.Text = proveedor.Clave.ToString();
                this.lblNombreClienteProveedor.Text = proveedor.Nombre;
                this.chkCliente.IsChecked = false;
                this.chkProveedor.IsChecked = true;
                ContrasenaActual.Cliente = null;
                ContrasenaActual.Proveedor = proveedor;
            }
        }

        private void BuscarClienteProveedor()
        {
            // Non-numeric or empty text fails the parse; for example "12a" leads to the else
            // branch, which unlinks both sides.
            Int32 numero = 0;

            if (Int32.TryParse(this.txtClaveClienteProveedor.Text, out numero))
            {
                // The client lookup passes the company and branch ids plus a false flag; the
                // supplier lookup takes no flag.
                if (this.ContrasenaActual.EsCliente)
                    ServiciosCliente.BuscarClientePorClave(numero, this.PaginaPrincipal.DatosConexion.idEmpresa, this.PaginaPrincipal.DatosConexion.idSucursal, false, delegate(Object sBCP, EventArgs aBCP)
                        {
                            if (sBCP != null)
                            {
                                Cliente entidad = (Cliente)sBCP;

                                this.AsignarClienteProveedor(cliente: new ClienteDTO()
                                {
                                    Id = entidad.Id,
                                    Clave = entidad.Clave,
                                    Nombre = entidad.Nombre
                                });
                            }
                            else
                            {
                                // On a miss only the name label is cleared. The key text and any
                                // existing link on the entity stay, and closing the alert returns
                                // focus to the key box.
                                this.lblNombreClienteProveedor.Text = "";
                                CajaAlerta.Mostrar("No se encontró el Cliente", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones._Aceptar,
                                    delegate(Object ss, EventArgs aa)
                                    {
                                        this.txtClaveClienteProveedor.Foco();
                                    });
                            }
                        });
                else
                    ServiciosProveedor.BuscarProveedorPorClave(numero, this.PaginaPrincipal.DatosConexion.idEmpresa, this.PaginaPrincipal.DatosConexion.idSucursal, delegate(Object sBPP, EventArgs aBPP)
                    {
                        if (sBPP != null)
                        {
                            Proveedor entidad = (Proveedor)sBPP;
                            // Copies only Id, Clave and Nombre from the found supplier into a DTO.
                            ProveedorDTO proveedorArmado = new ProveedorDTO();
                            proveedorArmado.Id = entidad.Id;
                            proveedorArmado.Clave = entidad.Clave;
                            proveedorArmado.Nombre = entidad.Nombre;
                            ProveedorDTO proveedorLista = proveedorArmado;
                            this.AsignarClienteProveedor(proveedor: proveedorLista);
                        }
                        else
                        {
                            this.lblNombreClienteProveedor.Text = "";
                            CajaAlerta.Mostrar("No se encontró el Proveedor", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones._Aceptar,
                                delegate(Object ss, EventArgs aa)
                                {
                                    this.txtClaveClienteProveedor.Foco();
                                });
                        }
                    });
            }
            else
            {
                this.lblNombreClienteProveedor.Text = "";
                this.ContrasenaActual.Cliente = null;
                this.ContrasenaActual.Proveedor = null;
            }
        }

        #endregion

        #region ***INFORMACION GENERICA

        private void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e)
        {
            // A new InformacionGenerica is given to the control only when the entity has none;
            // otherwise the control keeps what it holds.
            if (this.ContrasenaActual.InformacionGenerica == null)
            {
                this.txtInformacionGenerica.EntidadInformacionGenerica = new InformacionGenerica();
            }
            // The button bar and ctrlAP are handed over on each open, before the capture is shown.
            this.txtInformacionGenerica.Barra = this.PaginaBase.ObtenerBarraBotones();
            this.txtInformacionGenerica.Ap = this.ctrlAP;
        }

        private void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
        {
            // The sender is the captured InformacionGenerica, which is stored on the current
            // entity.
            this.ContrasenaActual.InformacionGenerica = (InformacionGenerica)sender;
        }

        #endregion




        #endregion

        #region ***PROPIEDADES

        private Principal PaginaPrincipal
        {
            // Resolved by walking up the parents on every access; nothing is cached.
            get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), (FrameworkElement)this); }
        }

        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), (FrameworkElement)this); }
        }

        public Contrasena ContrasenaActual
        {
            // The DataContext is the only store for the current record; reading it returns
            // whatever was last assigned.
            get { return (Contrasena)LayoutRoot_Fuente.DataContext; }
            set { LayoutRoot_Fuente.DataContext = value; }
        }

        #endregion

        /// <summary>
        /// The clicked box always ends up checked, so clicking a checked box does not clear it.
        /// Switching type blanks the key and name and removes both links.
        /// </summary>
        private void ToggleChks(CajaCheck chk)
        {
            chk.IsChecked = true;
            if (chk.Name == "chkCliente")
                this.chkProveedor.IsChecked = false;
            else
                this.chkCliente.IsChecked = false;
            this.txtClaveClienteProveedor.Text = "";
            this.lblNombreClienteProveedor.Text = "";
            ContrasenaActual.Cliente = null;
            ContrasenaActual.Proveedor = null;
        }
    }
}
