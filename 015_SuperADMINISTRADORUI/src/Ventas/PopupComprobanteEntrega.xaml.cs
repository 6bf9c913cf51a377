/*
 * Edits the delivery data of one sale (Venta) or purchase (Compra) in a popup and reports the
 * result to its caller through EntregaCerrar. The constructor picks the mode from the document's
 * runtime type and keeps a clone of it. It then stays busy until RequestManager.FormComplete binds
 * the document as the form's DataContext. Closing with Aceptar copies the combo selections onto
 * the document, raises EntregaCerrar and, for a sale with a positive Id, posts type, channel and
 * date to the server. Closing any other way raises EntregaCerrar with the clone instead.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;
namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupComprobanteEntrega : Popup
    {
        private bool _esCartaPorte;
        /// <summary>
        /// Set by the two buttons just before Close; the Closed handler reads it to choose between
        /// applying the form and handing back the clone.
        /// </summary>
        private bool _esAceptar;
        private Venta _venta;
        /// <summary>
        /// Copy taken at construction, before the document becomes the DataContext; a close without
        /// Aceptar hands back this copy instead of _venta.
        /// </summary>
        private Venta _ventaOriginal;
        private Compra _compra;
        private Compra _compraOriginal;
        /// <summary>
        /// These three strings are only stored and returned in the EntregaCerrar sender array on
        /// accept; otherwise empty strings go in their place.
        /// </summary>
        private String _strOperador;
        private String _strTractor;
        private String _strRemolque;
        private Principal _principal;

        /// <summary>
        /// 1 for a sale, 2 for a purchase; it selects which entity types the delivery-type combo
        /// and its catalog work with.
        /// </summary>
        private int tipoPan = 1;

        /// <summary>
        /// Raised from the Closed handler with an object array as sender: the document first, then
        /// the three strings. Subscribers must unpack the array by position.
        /// </summary>
        public event EventHandler EntregaCerrar;

        public PopupComprobanteEntrega(bool esCartaPorte, object comprobante, String strOperador, String strTractor, String strRemolque, Principal principal)
        {
            InitializeComponent();
            busy_entrega_comprobante.IsBusy = true;
            _esCartaPorte = esCartaPorte;
            // Exact type comparison: anything not exactly Venta, including a subclass of it, is
            // cast to Compra, and that cast throws InvalidCastException when the object is not a
            // Compra.
            if (comprobante.GetType().Equals(typeof(Venta)))
            {
                _venta = (Venta)comprobante;
                _ventaOriginal = _venta.Clonar<Venta>();
            }
            else
            {
                tipoPan = 2;
                _compra = (Compra)comprobante;
                _compraOriginal = _compra.Clonar<Compra>();
            }
            _strOperador = strOperador;
            _strTractor = strTractor;
            _strRemolque = strRemolque;
            _principal = principal;

            if (tipoPan == 2)
            {
                // Purchases point the combo at the supplier delivery-type entity; sales keep
                // whatever the markup sets.
                cboTipo.NombreEntidad = "TipoEntregaProveedor";
            }

            this.Closed += new EventHandler(PopupComprobanteEntrega_Closed);
            this.Loaded += new RoutedEventHandler(PopupComprobanteEntrega_Loaded);
            // The busy indicator set above is only cleared when this event fires and binds the
            // document.
            RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            // Both buttons only record the choice and close; all the work happens in the Closed
            // handler.
            btnAceptar.Boton_Click += delegate(Object s, EventArgs a)
            {
                _esAceptar = true;
                this.Close();
            };
            btnCancelar.Boton_Click += delegate(Object s, EventArgs a)
            {
                _esAceptar = false;
                this.Close();
            };
            cboTipo.Hipervinculo_onClick += new EventHandler(cboTipo_Hipervinculo_onClick);
            cboConducto.Hipervinculo_onClick += new EventHandler(cboConducto_Hipervinculo_onClick);
        }

        private void PopupComprobanteEntrega_Closed(object sender, EventArgs e)
        {
            if (_esAceptar)
            {
                //Asignar valores
                if ((cboTipo.SelectedId > 0) && (_venta != null))
                {
                    _venta.TipoEntrega = new TipoEntregaCliente()
                    {
                        Id = cboTipo.SelectedId
                    };
                }
                // Unlike the type, the delivering and receiving users are set to null when their
                // combo has no selection (SelectedId 0 or less), for sales and purchases alike.
                // The name comes from the combo's selected ConsultaGenerica item.
                if (cboUsuarioEntrega.SelectedId > 0)
                {
                    if (_venta != null)
                    {
                        _venta.UsuarioEntrega = new UsuarioDTO()
                        {
                            Id = cboUsuarioEntrega.SelectedId,
                            Nombre = ((ConsultaGenerica)cboUsuarioEntrega.SelectedItem).Nombre
                        };
                    }
                    else
                    {
                        _compra.UsuarioEntrega = new UsuarioDTO()
                        {
                            Id = cboUsuarioEntrega.SelectedId,
                            Nombre = ((ConsultaGenerica)cboUsuarioEntrega.SelectedItem).Nombre
                        };
                    }
                }
                else
                {
                    if (_venta != null)
                    {
                        _venta.UsuarioEntrega = null;
                    }
                    else
                    {
                        _compra.UsuarioEntrega = null;
                    }
                }
                if (cboUsuarioRecibe.SelectedId > 0)
                {
                    if (_venta != null)
                    {
                        _venta.UsuarioRecibe = new UsuarioDTO()
                        {
                            Id = cboUsuarioRecibe.SelectedId,
                            Nombre = ((ConsultaGenerica)cboUsuarioRecibe.SelectedItem).Nombre
                        };
                    }
                    else
                    {
                        _compra.UsuarioRecibe = new UsuarioDTO()
                        {
                            Id = cboUsuarioRecibe.SelectedId,
                            Nombre = ((ConsultaGenerica)cboUsuarioRecibe.SelectedItem).Nombre
                        };
                    }
                }
                else
                {
                    if (_venta != null)
                    {
                        _venta.UsuarioRecibe = null;
                    }
                    else
                    {
                        _compra.UsuarioRecibe = null;
                    }
                }
                // The event is raised before the server request below, so subscribers receive the
                // updated document whether or not that request is sent.
                if (EntregaCerrar != null)
                {
                    if (_venta != null)
                    {
                        EntregaCerrar(new object[] { _venta, _strOperador, _strTractor, _strRemolque }, new EventArgs());
                    }
                    else
                    {
                        EntregaCerrar(new object[] { _compra, _strOperador, _strTractor, _strRemolque }, new EventArgs());
                    }
                }
                // Only sales with a positive Id are updated on the server; purchases never are.
                // The date goes as year, month and day digits with no separators, and Fecha must
                // hold a value here, since Value on an empty nullable throws.
                if ((_venta != null) && (_venta.Id > 0))
                {
                    AjaxRequest uriRequest = new AjaxRequest()
                    {
                        Uri = "Ventas/ActualizarDatosEntregas",
                        Params = new Dictionary<string, object>()
                        {
                            {"idTipo", cboTipo.SelectedId},
                            {"idConducto", cboConducto.SelectedId},
                            {"fechaEntrega", txtFechaEntrega.Fecha.Value.ToString("yyyyMMdd")},
                            {"idComprobante", _venta.Id}
                        }
                    };                        
                    // No response handler is set, so the outcome of the update is not examined
                    // here.
                    uriRequest.Request();
                }
            }
            else
            {
                if (EntregaCerrar != null)
                {
                    // Without Aceptar the caller receives the clone made at construction plus
                    // empty strings, so values bound into _venta or _compra are not handed back.
                    if (_ventaOriginal != null)
                    {
                        EntregaCerrar(new object[] { _ventaOriginal, "", "", "" }, new EventArgs());
                    }
                    else
                    {
                        EntregaCerrar(new object[] { _compraOriginal, "", "", "" }, new EventArgs());
                    }
                }
            }
        }        

        private void PopupComprobanteEntrega_Loaded(object sender, RoutedEventArgs e)
        {            
            HabilitarCartaPorte();
        }

        /// <summary>
        /// Runs when the form's requests finish: it stops the busy indicator, binds the document so
        /// the controls show its values, and focuses the type combo.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            busy_entrega_comprobante.IsBusy = false;
            if (_venta != null)
            {
                LayoutRoot_Fuente.DataContext = _venta;
            }
            else
            {
                LayoutRoot_Fuente.DataContext = _compra;
            }
            cboTipo.Foco(1);
        }

        /// <summary>
        /// Opens the maintenance catalog for delivery types attached to cboTipo, with client or
        /// supplier entity types chosen by tipoPan.
        /// </summary>
        private void cboTipo_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ctrlCatalogoGenerico catalogo = new ctrlCatalogoGenerico(cboTipo)
            {
                Icono = new Image()
                {
                    Source = new BitmapImage(new Uri("../Content/imagenes/menuusuario/mnuClientesDeudores.png", UriKind.RelativeOrAbsolute))
                },
                Titulo = "Tipos de Entrega (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                CampoOrdenar = "Clave",
                Width = 574,
                EtiquetaClave = "Tipo de Entrega",
                EtiquetaTotales = "Tipos de Entregas",
                TituloReporte = "Tipos de Entregas",
                TipoEntidad = tipoPan == 1 ? typeof(TipoEntregaCliente) : typeof(TipoEntregaProveedor),
                TipoEntidadLista = tipoPan == 1 ? typeof(ListaTipoEntregaCliente) : typeof(ListaTipoEntregaProveedor),
                Columnas = new ListaColumnaGrid()
                {
                    new ColumnaGrid()
                    {
                        // Both columns are unique and required; Clave accepts up to 2 characters,
                        // Nombre up to 20.
                        Unico=true,
                        TipoEditor = enumTipoEditor.CajaTexto,
                        Encabezado = "Clave",
                        EsObligatorio = true,
                        TextoObligatorio = "Debe de indicar la clave,",
                        Longitud = 2,
                        TipoDato = enumTipoDato.CadenaCaracteres,
                        PropiedadMapeo = "Clave"
                    },
                    new ColumnaGrid()
                    {
                        Unico =true,
                        TipoEditor = enumTipoEditor.CajaTexto,
                        Encabezado = "Nombre",
                        EsObligatorio = true,
                        TextoObligatorio = "Debe de indicar el nombre.",
                        Longitud = 20,
                        TipoDato = enumTipoDato.Cadena,
                        PropiedadMapeo = "Nombre",
                        Width = 470
                    }
                }
            };
            catalogo.Show();
        }

        private void cboConducto_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // The channel catalog is opened through the shared catalog service, for
            // ConductoEntrega entries linked to cboConducto.
            ServiciosCatalogoGenerico.MostrarCatalogo(typeof(ConductoEntrega), cboConducto, null, "");
        }

        private void HabilitarCartaPorte()
        {
        }

        /// <summary>
        /// Checks type, then channel, then date, and stops at the first empty one. It shows an
        /// information alert whose Aceptar moves focus to that control, and returns false; it
        /// returns true only when all three are set.
        /// </summary>
        private bool ValidarPantalla()
        {
            if (cboTipo.SelectedId.Equals(0))
            {
                CajaAlerta.Mostrar("Debe indicar el Tipo de entrega.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, delegate(Object s, EventArgs a) { cboTipo.Foco(); });
                return false;
            }
            else if (cboConducto.SelectedId.Equals(0))
            {
                CajaAlerta.Mostrar("Debe indicar el Conducto de entrega.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, delegate(Object s, EventArgs a) { cboConducto.Foco(); });
                return false;
            }
            else if (String.IsNullOrEmpty(txtFechaEntrega.Text))
            {
                CajaAlerta.Mostrar("Debe indicar la Fecha de entrega.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, delegate(Object s, EventArgs a) { txtFechaEntrega.Foco(); });
                return false;
            }            
            return true;
        }
    }
}
