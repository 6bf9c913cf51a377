/*
 * Edits one article's customer-specific record, an ArticuloCliente, for a given company and
 * branch. The constructor stores the company, branch and article ids, sets up the AdmPers
 * persistence manager for ArticuloCliente entities keyed on Cliente.Id, and wires the buttons and
 * the customer box. On load AdmPers fetches an entity, and AdmPers_ResultadoBusqueda binds it to
 * LayoutRoot_Fuente, whose DataContext the later handlers cast back to ArticuloCliente. A
 * navigation key in the customer box starts two chained Ajax requests: first the customer is
 * looked up by key, then any existing record for that customer and article. The reply fills either
 * the existing record or a fresh one. F2 opens the generic customer search instead.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using System.Net;

using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Controls.Inventarios;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupCodigoArticuloCliente : Popup
    {

        #region Constructor


        /// <summary>
        /// These ids come from the constructor. They are sent as request parameters and become the
        /// defaults when no record exists yet.
        /// </summary>
        private int IdEmpresa;
        private int IdSucursal;
        private long IdArticulo;
        

        public PopupCodigoArticuloCliente(int idEmp, int idSuc, long idArt,Home.Principal p = null)
            : base(((VelleLio.Silverlight.Controls.UserControlContainer)Application.Current.RootVisual))
        {
            InitializeComponent();
            IdEmpresa = idEmp;
            IdSucursal = idSuc;
            IdArticulo = idArt;
            InicializarAP();
            this.Loaded += new RoutedEventHandler(PopupCodigoArticuloCliente_Loaded);
            bbArticuloCliente.btnImprimir_onClick += new EventHandler(bbEmpresa_btnImprimir_onClick);
            bbArticuloCliente.btnSalir_onClick += new EventHandler(bbEmpresa_btnSalir_onClick);
            txtCliente.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtCliente_CajaTexto_KeyDown);
        }

        /// <summary>
        /// txtCliente is named, as a string, as both the focus control and the key control. The
        /// generic search uses the "Inventarios-ArticulosClientes" definition, and a "next key"
        /// result returns focus to txtCliente.
        /// </summary>
        private void InicializarAP()
        {
            AdmPers.Busy = busy_articulo_especial_cliente;
            AdmPers.TipoEntidad = typeof(ArticuloCliente);
            AdmPers.TipoEntidadLista = typeof(ListaArticuloCliente);
            AdmPers.ControlFoco = "txtCliente";
            AdmPers.PropiedadClave = "Cliente.Id";
            AdmPers.ControlClave = "txtCliente";
            AdmPers.MensajeNuevo = ctrlMensajeFoco1;
            AdmPers.ResultadoObtenerBusquedaGenerica += delegate (object s, EventArgs a) { SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Inventarios-ArticulosClientes", "", null, false, null, null, ""); };
                 AdmPers.ResultadoClaveSiguiente     += delegate (object s, EventArgs a) { txtCliente.Focus(); };
                AdmPers.ResultadoBusqueda += new EventHandler(AdmPers_ResultadoBusqueda);      
        }


        /// <summary>
        /// Every key press is forwarded. BusquedadeClientePorParametros decides whether it is a
        /// navigation key, F2, or neither.
        /// </summary>
        void txtCliente_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            BusquedadeClientePorParametros(e);
        }


        void PopupCodigoArticuloCliente_Loaded(object sender, RoutedEventArgs e)
        {
            // The entity is requested by key with value 0. Its callback focuses txtCliente, and
            // the toolbar keeps only Imprimir and Salir visible.
            AdmPers.ObtenerEntidad(enumTipoBusquedaEntidad.Clave, 0, "Clave", this.busy_articulo_especial_cliente, delegate(object s, EventArgs a) { txtCliente.Foco(700); }, 0);
            bbArticuloCliente.MostrarBoton(enumTipoBoton.Guardar, false);
            bbArticuloCliente.MostrarBoton(enumTipoBoton.Cancelar, false);
            bbArticuloCliente.MostrarBoton(enumTipoBoton.Imprimir, true);
            bbArticuloCliente.MostrarBoton(enumTipoBoton.Salir, true);
        }

        /// <summary>
        /// Later handlers cast LayoutRoot_Fuente.DataContext to ArticuloCliente, so they depend on
        /// this binding having been set.
        /// </summary>
        void AdmPers_ResultadoBusqueda(object sender, EventArgs e)
        {
             LayoutRoot_Fuente.DataContext = ((ArticuloCliente)AdmPers.Entidad);
        }
 
        #endregion
       #region Eventos

        void bbEmpresa_btnSalir_onClick(object sender, EventArgs e) 
        {
           
            this.Close();
        }

        /// <summary>
        /// Printing opens a separate popup with no arguments, so it does not receive this popup's
        /// company, branch or article.
        /// </summary>
        void bbEmpresa_btnImprimir_onClick(object sender, EventArgs e)
        {
           PopupImpresionArticuloCliente imp = new PopupImpresionArticuloCliente();
            imp.Show();
        }



        #endregion

        #region Atributos de Control

        /// <summary>
        /// F2 opens a filtered search over Cliente using txtCliente. When a customer is chosen, it
        /// replaces the entity's Cliente and the DataContext is assigned again.
        /// </summary>
        private void BusquedaCliente(KeyEventArgs e)
        {
            new SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica().FiltrarBusqueda(
                        e.Key, 
                        typeof(Cliente), 
                        txtCliente, 
                      false, 
                      delegate(object s, EventArgs a) {
                          // A null result means the search ended without a selection, so the
                          // entity is left unchanged.
                          if (s != null)
                          {
                              ((ArticuloCliente)AdmPers.Entidad).Cliente = (Cliente)s;
                              this.LayoutRoot_Fuente.DataContext = AdmPers.Entidad;
                          }
                          }, 
                      "Clave", 
                      0);    
                }

        #endregion

        #region Busqueda De Articulo

        /// <summary>
        /// Holds the customer from the first reply so the second reply can copy it into a new
        /// record. It is reset to an empty ClienteDTO when the customer is not found.
        /// </summary>
        ClienteDTO ClienteBuscado = new ClienteDTO();
        
        
        private void BusquedadeClientePorParametros(KeyEventArgs e)
        {
            // int.Parse on txtCliente.Valor throws unless the box holds a whole number.
            if (VelleLio.Silverlight.Base.Tools.teclaNavegacionSiguiente(e))
            {
                AjaxRequest svc = new AjaxRequest()
                {
                    Uri = "CuentasPorCobrar/BuscarClientePorClaveSL",
                    Params = new Dictionary<String, object>()
                {
                    {"claveCliente", int.Parse(txtCliente.Valor)},
                    {"idEmpresa", IdEmpresa},
                    {"idSucursal", IdSucursal}
                }
                };

                svc.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
                {
                    // The reply is pipe-separated. A first field of "false" means not found; any
                    // other value is read as id, key and name at positions 1 to 3. For example
                    // "true|15|102|N" gives Id 15, Clave 102 and Nombre "N".
                    string[] valores = a.Result.Split('|');
                    if (valores[0] == "false")
                    {
                        CajaAlerta.Mostrar("El Cliente no Existe", enumTipoAlerta.Error, enumTipoSecuenciaBotones.T_Aceptar_No_Si_Cancelar, delegate(object ss, EventArgs aa) { txtCliente.Foco(50); }, "",
                                           "_Aceptar", "_Si", "_No", "_Cancelar", 270);
                        ClienteBuscado = new ClienteDTO();
                        return;
                    }
                    else {
                        // The second request is built inside the first reply so that it runs only
                        // after the customer is found, using the customer id from position 1.
                        ClienteBuscado.Id = int.Parse(valores[1]);
                        ClienteBuscado.Clave = int.Parse(valores[2]);
                        ClienteBuscado.Nombre = ""+valores[3];
                        AjaxRequest svc2 = new AjaxRequest()
                        {
                            Uri = "Inventarios/buscarArticuloClienteSL",
                            Params = new Dictionary<String, object>()
                        {
                            {"idcliente", int.Parse(valores[1])},
                            {"idArticulo", IdArticulo}
                        }
                        };
                        svc2.AjaxResponse += delegate(object s2, UploadStringCompletedEventArgs a2)
                        {
                            // When the first field is "true", positions 1 to 6 hold the record id,
                            // its key, and the article, customer, company and branch ids. These
                            // are copied into the bound entity, the new-record message is hidden,
                            // and txtArticulo shows the key.
                            string[] valores2 = a2.Result.Split('|');
                            if (valores2[0] == "true")
                            {
                                ((ArticuloCliente)LayoutRoot_Fuente.DataContext).Id = Int32.Parse(valores2[1]);
                                ((ArticuloCliente)LayoutRoot_Fuente.DataContext).Clave = valores2[2];
                                ((ArticuloCliente)LayoutRoot_Fuente.DataContext).Articulo.Id = Int32.Parse(valores2[3]);
                                ((ArticuloCliente)LayoutRoot_Fuente.DataContext).Cliente.Id = Int32.Parse(valores2[4]);
                                ((ArticuloCliente)LayoutRoot_Fuente.DataContext).Empresa.Id = Int32.Parse(valores2[5]);
                                ((ArticuloCliente)LayoutRoot_Fuente.DataContext).Sucursal.Id = Int32.Parse(valores2[6]);
                                this.AdmPers.OcultarNuevo();
                                txtArticulo.Text = valores2[2];

                                return;
                            }
                            else
                            {
                                // No existing record: the entity gets Id 0, the looked-up
                                // customer, and the constructor's company, branch and article ids,
                                // and txtArticulo is emptied.
                                this.AdmPers.MostrarNuevo();
                                ((ArticuloCliente)LayoutRoot_Fuente.DataContext).Id =0;
                                ((ArticuloCliente)LayoutRoot_Fuente.DataContext).Cliente.Id = ClienteBuscado.Id;
                                ((ArticuloCliente)LayoutRoot_Fuente.DataContext).Cliente.Clave = ClienteBuscado.Clave;
                                ((ArticuloCliente)LayoutRoot_Fuente.DataContext).Cliente.Nombre = ClienteBuscado.Nombre;
                                ((ArticuloCliente)LayoutRoot_Fuente.DataContext).Empresa.Id = IdEmpresa;
                                ((ArticuloCliente)LayoutRoot_Fuente.DataContext).Sucursal.Id = IdSucursal;
                                ((ArticuloCliente)LayoutRoot_Fuente.DataContext).Articulo.Id = IdArticulo;
                                txtArticulo.Text =  "";
                            }


                        };
                        // Both requests go through the same RequestManager. This one is sent only
                        // from inside the first reply.
                        svc2.Request(null, RequestManager);
                    }
                };
                svc.Request(null, RequestManager);

            }
            // This check is independent of the navigation-key check above, so F2 is tested on
            // every key press.
            if (e.Key == Key.F2)
            {
                BusquedaCliente(e);
            }
        }

        #endregion






     
    }
}
