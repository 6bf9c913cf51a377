/*
 * Inline panel that captures a supplier by key, checks it against the server for idEmpresa and
 * idSucursal, and hands the chosen supplier to the host through aceptarProveedorDetalle. It
 * signals cancellation through cancelarProveedorDetalle instead. A supplier can come from typing a
 * key and moving forward, from pressing accept with only a key typed, or from the F2 search
 * dialog. Each of these paths fills _proveedor and the name label. Accept and cancel both collapse
 * the panel rather than removing it. idEmpresa and idSucursal go into every key lookup, so they
 * must be set before one runs.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VelleLio.Silverlight.Controls;
using System;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Catalagos.BusquedaGenerica;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class ctrlProveedorPorDetalle : UserControl
    {
        #region Eventos
        /// <summary>
        /// The sender is the boxed enviarFoco value from CancelarProveedorDetalle.
        /// </summary>
        public event EventHandler cancelarProveedorDetalle;

        /// <summary>
        /// The sender is an object array holding the selected ProveedorDTO.
        /// </summary>
        public event EventHandler aceptarProveedorDetalle;
        #endregion

        #region Propiedades
        public int idEmpresa = 0;
        public int idSucursal = 0;
        /// <summary>
        /// Null until a lookup or search succeeds. Accept uses it to decide whether a server lookup
        /// is still needed.
        /// </summary>
        public ProveedorDTO _proveedor;
        #endregion

        #region Constructor
        public ctrlProveedorPorDetalle()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(ctrlProveedorPorDetalle_Loaded);
        }
        #endregion

        #region Metodos
        void ctrlProveedorPorDetalle_Loaded(object sender, RoutedEventArgs e)
        {
            txtProveedorDetalle.OnControlAdelante += new EventHandler(txtProveedorDetalle_OnControlAdelante);
            txtProveedorDetalle.OnControlAtras += new EventHandler(txtProveedorDetalle_OnControlAtras);
            txtProveedorDetalle.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtProveedorDetalle_CajaTexto_KeyDown);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            btnAceptar.ControlAnterior = txtProveedorDetalle;

        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // There are three cases. If a key is typed but no supplier is resolved, a lookup runs
            // and accepts from its callback. If nothing is typed and nothing is resolved, a
            // warning is shown. If a supplier is already resolved, it is accepted at once.
            // Example: typing "15" and clicking accept without leaving the box runs
            // BuscarProveedor("15"), which accepts only if an active supplier comes back.
            if(_proveedor == null && !string.IsNullOrEmpty(txtProveedorDetalle.Text))
            {
                string claveProveedor = txtProveedorDetalle.Text;
                // The callback runs only on the success branch of BuscarProveedor, so a missing or
                // deactivated supplier leaves the panel open.
                BuscarProveedor(claveProveedor, (aa, ss) =>
                {
                    this.Visibility = Visibility.Collapsed;
                    Aceptar(new object[] { _proveedor });
                });
            }
            else if(_proveedor == null)
            {
                CajaAlerta.Mostrar("Debe indicar el Proveedor.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Cerrar, (aa, ss) =>
                {
                    txtProveedorDetalle.Foco(1);
                });
            }
            else
            {
                this.Visibility = Visibility.Collapsed;
                Aceptar(new object[] { _proveedor });
            }            
        }

        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            this.Visibility = Visibility.Collapsed;
            CancelarProveedorDetalle();
        }
        
        /// <summary>
        /// Moving forward with text in the box looks the key up. With an empty box, a notice is
        /// shown and focus returns to the box.
        /// </summary>
        void txtProveedorDetalle_OnControlAdelante(object sender, EventArgs e)
        {
            if(!string.IsNullOrEmpty(txtProveedorDetalle.Text))
            {
                BuscarProveedor();
            }
            else
                CajaAlerta.Mostrar("Debe indicar un Proveedor.", enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.Cerrar, (aa, ss) =>
                {
                    txtProveedorDetalle.Foco(1);
                });
        }

        void txtProveedorDetalle_OnControlAtras(object sender, EventArgs e)
        {
            CancelarProveedorDetalle();
            this.Visibility = Visibility.Collapsed;
        }

        void txtProveedorDetalle_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            // F2 opens the supplier search dialog instead of a key lookup.
            if (e.Key.Equals(System.Windows.Input.Key.F2))
                ObtenerBusquedaProveedor();
        }

        /// <summary>
        /// An empty claveProveedor falls back to the text box contents. Both buttons are disabled
        /// while the request runs, and every response branch re-enables them. Only an active
        /// supplier sets _proveedor, focuses accept and invokes the callback with the Rfc as
        /// sender.
        /// </summary>
        void BuscarProveedor(string claveProveedor = "", EventHandler callback = null)
        {
            busy_prov_det.IsBusy = true;
            btnAceptar.IsEnabled = false;
            btnCancelar.IsEnabled = false;

            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "CuentasPorPagar/ObtenerProveedorPorClaveEmpresaSucursalSL";
            ajax.Params = new System.Collections.Generic.Dictionary<string, object> 
            { 
                { "claveProveedor", string.IsNullOrEmpty(claveProveedor) ? txtProveedorDetalle.Text : claveProveedor }, 
                { "empresa", idEmpresa }, 
                { "sucursal", idSucursal } 
            };
            ajax.AjaxResponse = (s, a) =>
            {
                if (!string.IsNullOrEmpty(a.Result))
                {
                    Proveedor prov = (Proveedor)JsonManager.ConvertJsonToObject(typeof(Proveedor), a.Result);
                    // Replaces the server's text markers with "&" and "+" before the name is shown
                    // or stored.
                    prov.Nombre = prov.Nombre.Replace("_ampersam_", "&").Replace("ESTEESUNMAS", "+");
                    // A non-null Baja is handled like a missing supplier: the label is cleared, an
                    // alert is shown and the box is emptied.
                    if (prov.InformacionGenerica.Baja == null)
                    {
                        lblNombreProveedorDetalle.Text = prov.Nombre;
                        _proveedor = new ProveedorDTO()
                        {
                            Id = prov.Id,
                            Clave = prov.Clave,
                            Nombre = prov.Nombre
                        };
                        btnAceptar.Foco(0);
                        if (callback != null)
                        {
                            callback(prov.Rfc, new EventArgs());
                        }
                    }
                    else
                    {
                        lblNombreProveedorDetalle.Text = string.Empty;
                        CajaAlerta.Mostrar("El Proveedor indicado esta dado de Baja.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Cerrar, (ss, aa) =>
                        {
                            // Both the stored previous value and the visible text are cleared
                            // before focus returns to the box.
                            txtProveedorDetalle.ValorAnterior = string.Empty;
                            txtProveedorDetalle.Text = string.Empty;
                            txtProveedorDetalle.Foco(0);
                        });
                    }
                }
                else
                {
                    lblNombreProveedorDetalle.Text = string.Empty;
                    CajaAlerta.Mostrar("No existe el Proveedor indicado.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Cerrar, (ss, aa) =>
                    {
                        txtProveedorDetalle.ValorAnterior = string.Empty;
                        txtProveedorDetalle.Text = string.Empty;
                        txtProveedorDetalle.Foco(0);
                    });
                }
                busy_prov_det.IsBusy = false;
                btnAceptar.IsEnabled = true;
                btnCancelar.IsEnabled = true;
            };
            ajax.Request();
        }

        /// <summary>
        /// Opens the generic SQL search for Proveedor keyed on "Clave". When a row is chosen, the
        /// key, the name and a ProveedorDTO that also carries Rfc are filled directly, without a
        /// BuscarProveedor call. Focus jumps to accept only when the chosen supplier has a non-zero
        /// Id.
        /// </summary>
        void ObtenerBusquedaProveedor()
        {
            AdministradorPersistencia ApProveedor = new AdministradorPersistencia
            {
                TipoEntidad = typeof(Proveedor),
                TipoEntidadLista = typeof(ListaProveedor),
                PropiedadClave = "Clave"
            };

            ApProveedor.ResultadoBusqueda += (s, a) =>
            {
                Proveedor prov = (Proveedor)ApProveedor.Entidad;
                if (prov.Id != 0)
                {
                    btnAceptar.Foco(1);
                }
                txtProveedorDetalle.Text = prov.Clave.ToString();
                _proveedor = new ProveedorDTO()
                {
                    Id = prov.Id,
                    Clave = prov.Clave,
                    Nombre = prov.Nombre,
                    Rfc = prov.Rfc
                };
                lblNombreProveedorDetalle.Text = prov.Nombre;                
            };
            var procFilters = "" ;


            procFilters = string.Format(" and (Proveedor.idEmpresa = {0} and Proveedor.idSucursal = {1})", 1, 1);
            
            SuperADMINISTRADOR.UI.Catalagos.BusquedaGenerica.ServiciosBusquedaGenericaSQL.MostrarBusquedaGenerica(ApProveedor, "Cuenta Por Pagar - Proveedores", "", null, procFilters);
        }

        /// <summary>
        /// enviarFoco defaults to true and is passed as the event sender for the host to read.
        /// </summary>
        public void CancelarProveedorDetalle(bool enviarFoco = true)
        {
            if (cancelarProveedorDetalle != null)
                cancelarProveedorDetalle(enviarFoco, new EventArgs());
        }

        /// <summary>
        /// The event is raised only when a handler is attached. Otherwise the call does nothing.
        /// </summary>
        void Aceptar(object[] obj)
        {
            if (aceptarProveedorDetalle != null)
                aceptarProveedorDetalle(obj, new EventArgs());
        }
        #endregion

}
}
