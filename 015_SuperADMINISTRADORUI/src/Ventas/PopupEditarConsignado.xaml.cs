/*
 * Lets the user choose the consignee for one sale of one client and save that choice. A key typed
 * into the box is looked up on the server when the box loses focus. Pressing F2 opens a search
 * grid instead. Both paths store the chosen entity in the consignadoA field and show its name.
 * Accept sends that entity's Id with the sale Id and, on success, raises CerroVentana and closes.
 * Cancel closes and raises CerroVentana with whatever consignee is currently held, so the field is
 * the state shared by lookup, search and save.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Ventas
{
    /// <summary>
    /// Interface de usuario para los datos de la forma
    /// <see cref = "PopupEditarConsignado" />.
    /// </summary>
    public partial class PopupEditarConsignado : Popup
    {
        /// <summary>
        /// Client whose consignees are searched; a value of 0 makes ObtenerConsignados clear the
        /// selection instead of calling the server.
        /// </summary>
        private int _idCliente;
        /// <summary>
        /// Sale whose consignee is replaced when Accept succeeds.
        /// </summary>
        private long _idVenta;
        /// <summary>
        /// Current selection. It starts as an empty instance, and the clearing paths replace it
        /// with a new empty instance rather than null. Its Id is what Accept sends.
        /// </summary>
        private ConsignadoA consignadoA= new ConsignadoA();

        /// <summary>
        /// Constructor de la forma.
        /// </summary>
        public PopupEditarConsignado(int idCliente,long idVenta)
        {
            InitializeComponent();
            btnCancelar.Boton_Click += btnCancelar_Boton_Click;
            btnAceptar.Boton_Click += btnAceptar_Boton_Click;
            // F2 in the key box opens the search grid.
            txtConsignadoA.CajaTexto_KeyDown += txtConsignadoA_CajaTexto_KeyDown;
            // Leaving the key box triggers the lookup by key.
            txtConsignadoA.LostFocus += txtConsignadoA_LostFocus;
            _idCliente = idCliente;
            _idVenta = idVenta;
        }

        /// <summary>
        /// Does nothing while ValorAnterior is null. If the text differs from the previous value,
        /// for example "12" becoming "15", the key is looked up again. If the text is unchanged and
        /// empty, the selection and name label are cleared.
        /// </summary>
        private void txtConsignadoA_LostFocus(object sender, RoutedEventArgs e)
        {
            if (txtConsignadoA.ValorAnterior != null)
            {
                if (txtConsignadoA.Text != txtConsignadoA.ValorAnterior.ToString())
                {
                    ObtenerConsignados();
                }
                else
                {
                    // An unchanged non-empty key keeps the current selection, so no request is
                    // sent.
                    if (string.IsNullOrEmpty(txtConsignadoA.Text))
                    {
                        consignadoA = new ConsignadoA();
                        lblNombreConsignado.Text = string.Empty;
                    }
                }
            }
        }

        private void txtConsignadoA_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            // Only F2 is handled; every other key is left to the control.
            if (Key.F2.Equals(e.Key))
                ObtenerBusquedaConsignadoA();
        }

        #region Code

        /// <summary>
        /// Looks up a consignee of type 1 for the current client by the typed key. The key is
        /// parsed as an int, so the text must be numeric. Without a client or a key, the selection
        /// and label are cleared locally.
        /// </summary>
        private void ObtenerConsignados()
        {
            if (_idCliente != 0 && !string.IsNullOrEmpty(txtConsignadoA.Text))
            {
                AjaxRequest request =
                    new AjaxRequest()
                    {
                        Uri = "Control/BusquedaConsignadosAPorClaveSL",
                        Params = new Dictionary<string, object>()
                        {
                            {"idPersona" , _idCliente },
                            {"tipo" , 1 },
                            {"claveConsignadoA" , int.Parse(txtConsignadoA.Text) }
                        },
                        AjaxResponse = (s, a) =>
                        {
                            // The reply is a ServerResult. On success its message holds the
                            // consignee as Base64-encoded JSON, which is decoded and then
                            // deserialized.
                            var serverResult =
                                (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                            if (serverResult.success)
                            {
                                var resultado = (ConsignadoA)JsonManager.ConvertJsonToObject(typeof(ConsignadoA), VelleLio.Base.Security.EncryptionHelper.Base64Decode(serverResult.message));

                                // Writes the key back from the server's entity so the box shows
                                // the stored key. Name and selection are updated together.
                                txtConsignadoA.Text = resultado.Clave.ToString();
                                lblNombreConsignado.Text = resultado.Nombre;
                                consignadoA = resultado;
                            }
                            else
                            {
                                // A failed lookup clears the name at once. The key box and
                                // selection are cleared only after the user dismisses the warning.
                                lblNombreConsignado.Text = string.Empty;
                                string messageAlert = "No existe el Cosignado indicado.";
                                enumTipoAlerta tipoAlerta = enumTipoAlerta._Advertencia;
                                enumTipoSecuenciaBotones tipoSecuencia = enumTipoSecuenciaBotones._Aceptar;
                                CajaAlerta.Mostrar(messageAlert, tipoAlerta, tipoSecuencia, (ss, aa) =>
                                                           {
                                                               // Resetting ValorAnterior together with Text keeps
                                                               // the next LostFocus comparison equal, so an empty
                                                               // box is treated as a plain clear.
                                                               txtConsignadoA.ValorAnterior = string.Empty;
                                                               txtConsignadoA.Text = string.Empty;
                                                               consignadoA = new ConsignadoA();
                                                               txtConsignadoA.Foco(1);
                                                           });
                            }
                        }
                    };
                request.Request();
            }
            else
            {
                consignadoA = new ConsignadoA();
                lblNombreConsignado.Text = string.Empty;
            }
        }

        /// <summary>
        /// Opens a generic search over consignees, keyed by Clave. The row the user picks arrives
        /// through ResultadoBusqueda.
        /// </summary>
        private void ObtenerBusquedaConsignadoA()
        {
            var persistenciaConsignadoA = new AdministradorPersistencia
            {
                TipoEntidad = typeof(ConsignadoA),
                TipoEntidadLista = typeof(ListaConsignadoA),
                PropiedadClave = "Clave"
            };
            persistenciaConsignadoA.ResultadoBusqueda +=
                (s, a) =>
                {
                    // The picked entity becomes the selection, and its key and name fill the box
                    // and label, the same fields the typed lookup fills.
                    consignadoA = (ConsignadoA)persistenciaConsignadoA.Entidad;
                    txtConsignadoA.Text = consignadoA.Clave.ToString();
                    lblNombreConsignado.Text = consignadoA.Nombre;
                    txtConsignadoA.Foco(1);
                };
            // The filter limits results to type 1 consignees of this client, matching the tipo and
            // idPersona sent by the typed lookup.
            var popup = new BusquedaGenerica(persistenciaConsignadoA, "")
            {
                Icono = new Image()
                {
                    Source =
                        new System.Windows.Media.Imaging.BitmapImage(
                            new Uri("../Content/imagenes/building.png", UriKind.RelativeOrAbsolute))
                },
                FiltroTipo = string.Format("Tipo=1 and obj.Persona={0}", _idCliente),
                NombreArchivoExcel = "Consignado A."
            };



            // Column order here is the order of the grid. Nested paths such as Direccion.Calle
            // read fields of the consignee's address.
            popup.Columnas = new ListaColumnaBusqueda
            {
                new ColumnaBusqueda{
                  // Id is mapped with width 0, unlike the other columns, which have visible
                  // widths.
                  PropiedadMapeo = "Id", Alineacion = TextAlignment.Center, Ancho = 0, Encabezado="Id"
                },
                 new ColumnaBusqueda{
                  PropiedadMapeo = "Clave",Alineacion = TextAlignment.Left, Encabezado="Clave", Ancho = 40
                },
                 new ColumnaBusqueda{
                  PropiedadMapeo = "Nombre",Alineacion = TextAlignment.Left, Encabezado="Nombre", Ancho = 80
                },
                 new ColumnaBusqueda{
                  PropiedadMapeo = "RFC",Alineacion = TextAlignment.Left, Encabezado="R.F.C.", Ancho = 80
                },
                 new ColumnaBusqueda{
                  PropiedadMapeo = "CURP",Alineacion = TextAlignment.Left, Encabezado="C.U.R.P.", Ancho = 120
                },
                new ColumnaBusqueda{
                  PropiedadMapeo = "Direccion.PaisNombre",Alineacion = TextAlignment.Left, Encabezado="País", Ancho = 60
                },
                 new ColumnaBusqueda{
                  PropiedadMapeo = "Direccion.CodigoPostal",Alineacion = TextAlignment.Left, Encabezado="Código Postal", Ancho = 60
                },
                 new ColumnaBusqueda{
                  PropiedadMapeo = "Direccion.Calle",Alineacion = TextAlignment.Left, Encabezado="Calle", Ancho = 80
                },
                 new ColumnaBusqueda{
                  PropiedadMapeo = "Direccion.Colonia",Alineacion = TextAlignment.Left, Encabezado="Colonia", Ancho = 80
                },
                 new ColumnaBusqueda{
                  PropiedadMapeo = "Direccion.Ciudad",Alineacion = TextAlignment.Left, Encabezado="Ciudad", Ancho = 80
                },
                  new ColumnaBusqueda{
                  PropiedadMapeo = "Direccion.Municipio",Alineacion = TextAlignment.Left, Encabezado="Municipio", Ancho = 80
                },
                  new ColumnaBusqueda{
                  PropiedadMapeo = "Direccion.EstadoNombre",Alineacion = TextAlignment.Left, Encabezado="Estado", Ancho = 80
                },
                 new ColumnaBusqueda{
                  PropiedadMapeo = "Direccion.EntreCalle",Alineacion = TextAlignment.Left, Encabezado="Entre Calles", Ancho = 80
                },
                 new ColumnaBusqueda{
                  PropiedadMapeo = "Direccion.Telefono",Alineacion = TextAlignment.Left, Encabezado="Telefonos", Ancho = 80
                },
                 new ColumnaBusqueda{
                  PropiedadMapeo = "Direccion.Internet",Alineacion = TextAlignment.Left, Encabezado="Internet", Ancho = 80
                }
            };
            // The search opens as its own popup. The selection changes only if ResultadoBusqueda
            // fires.
            popup.Show();
        }



        #region Code

        /// <summary>
        /// Saves the current selection for the sale. On success listeners are notified and the
        /// popup closes. If the server does not report success, nothing happens and the popup stays
        /// open.
        /// </summary>
        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            new AjaxRequest()
            {
                Uri = "Compras/ActualizarConsignadoAVenta",
                Params = new Dictionary<string, object>()
                        {
                            {"idComprobante" , _idVenta},
                            {"idConsignadoA" , consignadoA.Id }
                        },
                AjaxResponse = (s, a) =>
                {
                    var serverResult =
                        (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (serverResult.success)
                    {
                        // The null check lets the popup work with no subscriber.
                        if (CerroVentana != null)
                        {
                            // The sender passed is the consignee object, not the popup.
                            CerroVentana(consignadoA, new EventArgs());
                        }
                        Close();
                    }
                }
            }.Request();
        }

        /// <summary>
        /// Cancel sends nothing to the server. It closes first, then raises the same event as
        /// Accept, with a selection that may never have been saved.
        /// </summary>
        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            Close();
            if (CerroVentana != null)
            {
                CerroVentana(consignadoA, new EventArgs());
            }
        }

        /// <summary>
        /// Raised by both Accept and Cancel. The sender is the current consignee, so listeners
        /// cannot tell which button was used from the arguments.
        /// </summary>
        public event EventHandler CerroVentana;
        #endregion

        #endregion
    }
}
