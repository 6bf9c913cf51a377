/*
 * A popup that chooses the "consignado A" record for one sale and saves that choice to the server.
 * The current choice is held in the consignadoA field. It is set by the constructor argument, by a
 * lookup by key when the text box loses focus with a changed value, or by a search grid opened
 * with F2. Aceptar posts the sale id and the chosen record's Id, and only on server success raises
 * CerroVentana and closes. Cancelar closes and raises the same event without calling the server.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupEditarConsignadoDetalle : Popup
    {
        /// <summary>
        /// Client id. Zero makes ObtenerConsignados clear the selection instead of querying, and
        /// the value also scopes the F2 search filter.
        /// </summary>
        private int _idCliente;
        /// <summary>
        /// Sale id, sent as idComprobante when Aceptar saves the choice.
        /// </summary>
        private long _idVenta;
        /// <summary>
        /// Starts as an empty instance rather than null, and every clear path assigns a new empty
        /// instance, so Aceptar reads Id without a null check.
        /// </summary>
        private SuperADMINISTRADOR.UI.Core.ConsignadoA consignadoA = new SuperADMINISTRADOR.UI.Core.ConsignadoA() ;

        /// <summary>
        /// Raised with consignadoA as the sender and empty EventArgs, so subscribers must cast
        /// sender to get the record.
        /// </summary>
        public event EventHandler CerroVentana;

        /// <summary>
        /// Wires the button, key and focus handlers, then pre-fills the box and label only for a
        /// real record. Otherwise the empty default selection stays and the box remains blank.
        /// </summary>
        public PopupEditarConsignadoDetalle(int idCliente, long idVenta,SuperADMINISTRADOR.UI.Core.ConsignadoA consigna)
        {
            this.InitializeComponent();
            this.btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            this.btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            this.txtConsignadoA.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtConsignadoA_CajaTexto_KeyDown);
            this.txtConsignadoA.LostFocus+=new RoutedEventHandler(txtConsignadoA_LostFocus);
            this._idVenta = idVenta;
            this._idCliente = idCliente;

            // An Id of 0 or less counts as "no consignado". The argument is then ignored even if
            // non-null.
            if (consigna != null && consigna.Id > 0)
            {
                this.txtConsignadoA.Text = consigna.Clave.ToString();
                this.lblNombreConsignado.Text = consigna.Nombre;
                consignadoA = consigna;
            }
        }

        /// <summary>
        /// Nothing happens while ValorAnterior is null. With previous value "12" and text "15", a
        /// lookup runs. With both empty, the selection and label are cleared.
        /// </summary>
        private void txtConsignadoA_LostFocus(object sender, RoutedEventArgs e)
        {
            if (txtConsignadoA.ValorAnterior != null)
            {
                if (txtConsignadoA.Text != txtConsignadoA.ValorAnterior.ToString())
                    ObtenerConsignados();
                else if (string.IsNullOrEmpty(txtConsignadoA.Text))
                {
                    consignadoA = new SuperADMINISTRADOR.UI.Core.ConsignadoA();
                    this.lblNombreConsignado.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// F2 is the only key that opens the search grid; other keys pass through untouched.
        /// </summary>
        private void txtConsignadoA_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key.Equals(Key.F2))
                ObtenerBusquedaConsignadoA();
        }

        /// <summary>
        /// Queries the server by key only when there is a client and some text. int.Parse throws
        /// FormatException on non-numeric text before any request is sent.
        /// </summary>
        private void ObtenerConsignados()
        {
            if (this._idCliente != 0 && !string.IsNullOrEmpty(this.txtConsignadoA.Text))
            {
                // The request is asynchronous. consignadoA changes only when the response lambda
                // runs, not when this method returns.
                new AjaxRequest
                {
                    Uri = "Control/BusquedaConsignadosAPorClaveSL",
                    Params = new Dictionary<string, object>
                        {
                            {"idPersona", this._idCliente},
                            {"tipo", 1}  ,
                            {"claveConsignadoA", int.Parse( this.txtConsignadoA.Text)}  
                        },
                    AjaxResponse = (s, a) =>
                    {
                        // The server reply is a ServerResult whose success flag picks the branch
                        // below.
                        var result = (SuperADMINISTRADOR.UI.Core.ServerResult)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ServerResult), a.Result);

                        if (result.success)
                        {
                            // On success, message carries the record as Base64-encoded JSON. It is
                            // decoded, deserialized, and the box is rewritten with the server's
                            // Clave.
                            var consignado = (SuperADMINISTRADOR.UI.Core.ConsignadoA)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ConsignadoA), VelleLio.Base.Security.EncryptionHelper.Base64Decode(result.message));
                            this.txtConsignadoA.Text = consignado.Clave.ToString();
                            this.lblNombreConsignado.Text = consignado.Nombre;
                            consignadoA = consignado;
                        }
                        else
                        {
                            this.lblNombreConsignado.Text = string.Empty;
                            // The label clears at once, but the text, ValorAnterior and selection
                            // reset only after the user dismisses the alert. Focus then returns to
                            // the box.
                            CajaAlerta.Mostrar("No existe el Cosignado indicado.", enumTipoAlerta.Info, enumTipoSecuenciaBotones._Aceptar, (ss, aa) =>
                            {
                                // ValorAnterior is set to empty so a later blur with an empty box
                                // compares equal and takes the clearing branch in the LostFocus
                                // handler.
                                this.txtConsignadoA.ValorAnterior = string.Empty;
                                this.txtConsignadoA.Text = string.Empty;
                                consignadoA = new SuperADMINISTRADOR.UI.Core.ConsignadoA();
                                this.txtConsignadoA.Foco(1);
                            });
                        }
                    }
                }.Request();
            }
            else
            {
                // A missing client or empty text leaves the popup with no selection rather than
                // keeping the old record.
                consignadoA = new SuperADMINISTRADOR.UI.Core.ConsignadoA();
                this.lblNombreConsignado.Text = string.Empty;
            }
        }

        /// <summary>
        /// Opens a generic search grid over ConsignadoA entities, keyed by Clave. The chosen row
        /// comes back through ResultadoBusqueda.
        /// </summary>
        private void ObtenerBusquedaConsignadoA()
        {
            AdministradorPersistencia ApConsignadoA = new AdministradorPersistencia
            {
                TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.ConsignadoA),
                TipoEntidadLista = typeof(SuperADMINISTRADOR.UI.Core.ListaConsignadoA),
                PropiedadClave = "Clave"

            };

            // The handler is attached before Show so the selection is copied into consignadoA, the
            // box and the label. Focus is then returned to the box.
            ApConsignadoA.ResultadoBusqueda += new EventHandler((s, a) => {

                consignadoA = (SuperADMINISTRADOR.UI.Core.ConsignadoA)ApConsignadoA.Entidad;
                this.txtConsignadoA.Text = consignadoA.Clave.ToString();
                this.lblNombreConsignado.Text = consignadoA.Nombre;
                this.txtConsignadoA.Foco(1);
            });

            // The filter limits rows to Tipo=1 and the current client, the same tipo and idPersona
            // the key lookup sends.
            var busqueda = new VelleLio.Silverlight.Controls.BusquedaGenerica(ApConsignadoA, "")
            {
                Icono = new Image { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Content/imagenes/building.png", UriKind.RelativeOrAbsolute)) },
                FiltroTipo = string.Format("Tipo=1 and obj.Persona={0}", this._idCliente),
                NombreArchivoExcel = "Consignado A."
            };

            busqueda.Columnas = new ListaColumnaBusqueda 
            {
                new ColumnaBusqueda
                {
                    // Id is mapped but given zero width.
                    PropiedadMapeo="Id",
                    Alineacion=System.Windows.TextAlignment.Center,
                    Ancho=0,
                    Encabezado="Id"
                },
                new ColumnaBusqueda
                {
                    PropiedadMapeo="Clave",
                    Alineacion=System.Windows.TextAlignment.Left,
                    Encabezado="Clave",
                    Ancho=40
                },
                new ColumnaBusqueda
                {
                    PropiedadMapeo="Nombre",
                    Alineacion=System.Windows.TextAlignment.Left,
                    Encabezado="Nombre",
                    Ancho=80
                },
                new ColumnaBusqueda
                {
                    PropiedadMapeo="RFC",
                    Alineacion=System.Windows.TextAlignment.Left,
                    Encabezado="R.F.C.",
                    Ancho=80
                },
                new ColumnaBusqueda
                {
                    PropiedadMapeo="CURP",
                    Alineacion=System.Windows.TextAlignment.Left,
                    Encabezado="C.U.R.P.",
                    Ancho=120
                },
                new ColumnaBusqueda
                {
                    PropiedadMapeo="Direccion.PaisNombre",
                    Alineacion=System.Windows.TextAlignment.Left,
                    Encabezado="País",
                    Ancho=60
                },
                new ColumnaBusqueda
                {
                    PropiedadMapeo="Direccion.CodigoPostal",
                    Alineacion=System.Windows.TextAlignment.Left,
                    Encabezado="Código Postal",
                    Ancho=60
                },
                new ColumnaBusqueda
                {
                    PropiedadMapeo="Direccion.Calle",
                    Alineacion=System.Windows.TextAlignment.Left,
                    Encabezado="Calle",
                    Ancho=80
                },
                new ColumnaBusqueda
                {
                    PropiedadMapeo="Direccion.Colonia",
                    Alineacion=System.Windows.TextAlignment.Left,
                    Encabezado="Colonia",
                    Ancho=80
                },
                new ColumnaBusqueda
                {
                    PropiedadMapeo="Direccion.Ciudad",
                    Alineacion=System.Windows.TextAlignment.Left,
                    Encabezado="Ciudad",
                    Ancho=80
                },
                new ColumnaBusqueda
                {
                    PropiedadMapeo="Direccion.Municipio",
                    Alineacion=System.Windows.TextAlignment.Left,
                    Encabezado="Municipio",
                    Ancho=80
                },
                new ColumnaBusqueda
                {
                    PropiedadMapeo="Direccion.EstadoNombre",
                    Alineacion=System.Windows.TextAlignment.Left,
                    Encabezado="Estado",
                    Ancho=80
                },
                new ColumnaBusqueda
                {
                    PropiedadMapeo="Direccion.EntreCalle",
                    Alineacion=System.Windows.TextAlignment.Left,
                    Encabezado="Entre Calles",
                    Ancho=80
                },
                new ColumnaBusqueda
                {
                    PropiedadMapeo="Direccion.Telefono",
                    Alineacion=System.Windows.TextAlignment.Left,
                    Encabezado="Telefonos",
                    Ancho=80
                },
                new ColumnaBusqueda
                {
                    PropiedadMapeo="Direccion.Internet",
                    Alineacion=System.Windows.TextAlignment.Left,
                    Encabezado="Internet",
                    Ancho=80
                }
            };

            // Show returns before the user picks; the selection arrives later through the
            // ResultadoBusqueda handler.
            busqueda.Show();
        }

        /// <summary>
        /// Sends the sale id and the chosen Id. If nothing was chosen, the Id of the empty default
        /// instance is sent.
        /// </summary>
        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            new AjaxRequest
            {
                Uri = "Compras/ActualizarConsignadoAVenta",
                Params = new Dictionary<string, object>
                            {
                                { "idComprobante", this._idVenta },
                                { "idConsignadoA", this.consignadoA.Id}
                            },
                AjaxResponse = (s, a) =>
                {
                    var result = (SuperADMINISTRADOR.UI.Core.ServerResult)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ServerResult), a.Result);

                    // On failure nothing happens: the popup stays open, no alert is shown and
                    // CerroVentana is not raised.
                    if (result.success)
                    {
                        // The event fires before Close, so subscribers run while the popup is
                        // still open.
                        if (this.CerroVentana != null)
                            this.CerroVentana(this.consignadoA, new EventArgs());
                        this.Close();
                    }
                }
            }.Request();
        }

        /// <summary>
        /// Closes first, then raises CerroVentana with the current selection and no server call.
        /// That selection may come from a lookup that was never saved.
        /// </summary>
        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
            if (this.CerroVentana != null)
                this.CerroVentana(this.consignadoA, new EventArgs());
        }


    }
}
