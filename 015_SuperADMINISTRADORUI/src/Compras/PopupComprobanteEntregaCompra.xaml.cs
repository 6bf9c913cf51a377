/*
 * Captures delivery data (type, conduit, date, delivering user and receiving user) for either a
 * sale (Venta) or a purchase (Compra) inside a popup. The constructor detects which kind of
 * document it got and keeps a copy made with Tools.Clonar for restoring on cancel. A busy
 * indicator stays up until RequestManager.FormComplete fires, and only then is the document bound
 * to the layout. Aceptar and Cancelar set a flag and close the popup. The Closed handler then
 * either copies the selections into the document, raises EntregaCerrar and, for saved sales, posts
 * an update, or raises EntregaCerrar with the untouched copy.
 */
#pragma warning disable 1591

namespace SuperADMINISTRADOR.UI.Compras {
	using System;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Ink;
	using System.Windows.Media.Animation;
	using System.Windows.Media.Imaging;
	using System.Collections.Generic;
	using System.Runtime.Serialization.Json;
using VelleLio.Silverlight.ControlsInformes;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Proyectos;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Cotizaciones;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Contabilidades;

#pragma warning restore 1591

	/// <summary>
	/// Ventana para capturar los datos de entrega de un comprobante.
	/// </summary>
	public partial class PopupComprobanteEntregaCompra : VelleLio.Silverlight.Controls.Popup {
        #region Propiedades
        private bool _esCartaPorte;
        /// <summary>
        /// Set by the Aceptar and Cancelar buttons just before Close, and read in the Closed
        /// handler. Closing any other way leaves it at its default false, so that takes the cancel
        /// branch.
        /// </summary>
        private bool _esAceptar;
        private SuperADMINISTRADOR.UI.Core.Venta _venta;
        /// <summary>
        /// Snapshot taken at construction. Edits made through data binding land on _venta, so this
        /// copy is what the cancel path hands back to the caller.
        /// </summary>
        private SuperADMINISTRADOR.UI.Core.Venta _ventaOriginal;
        private SuperADMINISTRADOR.UI.Core.Compra _compra;
        private SuperADMINISTRADOR.UI.Core.Compra _compraOriginal;
        /// <summary>
        /// 1 means sale and 2 means purchase; it picks the combo entity name and the catalog entity
        /// types.
        /// </summary>
        private int tipoPan = 1;
        private SuperADMINISTRADOR.UI.Home.Principal _principal;
        #endregion

        #region Constructor
        /// <summary>
        /// comprobante must be non-null because GetType is called on it.
        /// </summary>
        public PopupComprobanteEntregaCompra(bool esCartaPorte, object comprobante, SuperADMINISTRADOR.UI.Home.Principal principal) {
            this.InitializeComponent();
            //Muestro la pantalla Busy
            busy_entrega_comprobante.IsBusy = true;
            _esCartaPorte = esCartaPorte;
            // Exact type comparison: any object whose runtime type is not exactly Venta takes the
            // purchase branch and is cast to Compra there.
            if (comprobante.GetType().Equals(typeof(SuperADMINISTRADOR.UI.Core.Venta))) {
                _venta = (SuperADMINISTRADOR.UI.Core.Venta)comprobante;
                _ventaOriginal = VelleLio.Silverlight.Base.Tools.Clonar<SuperADMINISTRADOR.UI.Core.Venta>((SuperADMINISTRADOR.UI.Core.Venta)comprobante);
            } else {
                tipoPan = 2; //cambia a compras
                _compra = (SuperADMINISTRADOR.UI.Core.Compra)comprobante;
                _compraOriginal = VelleLio.Silverlight.Base.Tools.Clonar<SuperADMINISTRADOR.UI.Core.Compra>((SuperADMINISTRADOR.UI.Core.Compra)comprobante);
            }
            _principal = principal;
            if (this.tipoPan == 2) {//compras
                // Purchases switch the type combo to supplier delivery types; sales keep the
                // entity set in the markup.
                cboTipo.NombreEntidad = "TipoEntregaProveedor";
            } 
            //eventos
            this.Closed += new EventHandler(PopupComprobanteEntrega_Closed);
            this.Loaded += new RoutedEventHandler(PopupComprobanteEntrega_Loaded);

            // The popup stays busy and unbound until this static event fires.
            RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

           // The flag is set before Close because Close raises Closed, which reads it.
           btnAceptar.Boton_Click += (s, a) => {
                _esAceptar = true;
                this.Close();
            };

            btnCancelar.Boton_Click += (s, a) => {
                _esAceptar = false;
                this.Close();
            };
            this.cboTipo.Hipervinculo_onClick += new EventHandler(cboTipo_Hipervinculo_onClick);
            this.cboConducto.Hipervinculo_onClick += new EventHandler(cboConducto_Hipervinculo_onClick);
        }
        #endregion

        #region Atributos.
        /// <summary>
        /// Se dispara al cerrar la ventana de entrega.
        /// </summary>
        public event EventHandler EntregaCerrar;
        #endregion 

        #region Eventos
        /// <summary>
        /// Runs after either button (or any other close). On accept it writes combo selections into
        /// the document; on cancel it returns the original snapshot.
        /// </summary>
        private void PopupComprobanteEntrega_Closed(object sender, EventArgs e) {
            if (_esAceptar) {
                //Guardo las propiedades
                if (this.cboTipo.SelectedId > 0) {
                    // Only the sale receives a TipoEntrega object; the purchase branch writes no
                    // delivery type here.
                    if (_venta != null) { //quiere decir que es venta
                        _venta.TipoEntrega = new SuperADMINISTRADOR.UI.Core.TipoEntregaCliente { Id = this.cboTipo.SelectedId };
                    }
                }
            // A SelectedId above 0 builds a UsuarioDTO whose Nombre comes from SelectedItem cast
            // to ConsultaGenerica. A SelectedId of 0 clears the user, so an empty combo removes
            // any previous value.
            if (cboUsuarioEntrega.SelectedId > 0) {
                if (_venta != null) { //quiere decir que es venta
                    _venta.UsuarioEntrega = new SuperADMINISTRADOR.UI.Core.UsuarioDTO { Id = cboUsuarioEntrega.SelectedId, Nombre = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)(this.cboUsuarioEntrega.SelectedItem)).Nombre };
                } else { //compra
                    _compra.UsuarioEntrega = new SuperADMINISTRADOR.UI.Core.UsuarioDTO { Id = cboUsuarioEntrega.SelectedId, Nombre = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)(this.cboUsuarioEntrega.SelectedItem)).Nombre };
                }
            } else {
                if (_venta != null) { //quiere decir que es venta
                    _venta.UsuarioEntrega = null;
                } else { //compra
                    _compra.UsuarioEntrega = null;
                }
            }
            // Same rule as the delivering user: a selection above 0 sets the receiving user,
            // otherwise it is set to null.
            if (cboUsuarioRecibe.SelectedId > 0) {
                if (_venta != null) { //quiere decir que es venta
                    _venta.UsuarioRecibe = new SuperADMINISTRADOR.UI.Core.UsuarioDTO { Id = cboUsuarioRecibe.SelectedId, Nombre = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)(this.cboUsuarioRecibe.SelectedItem)).Nombre };
                } else { //compra
                    _compra.UsuarioRecibe = new SuperADMINISTRADOR.UI.Core.UsuarioDTO { Id = cboUsuarioRecibe.SelectedId, Nombre = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)(this.cboUsuarioRecibe.SelectedItem)).Nombre };
                }
            } else {
                if (_venta != null) { //quiere decir que es venta
                    _venta.UsuarioRecibe = null;
                } else { //compra
                    _compra.UsuarioRecibe = null;
                }
            }
                // Listeners are notified before the server update request is issued.
                if (EntregaCerrar != null)
                    EntregaCerrar(new object[] { _compra }, new EventArgs());
                if (_venta != null) {
                    // Only sales that already exist (Id above 0) are sent to the server. The date
                    // is formatted as four-digit year, two-digit month and two-digit day, and
                    // Fecha must have a value, because .Value on an empty nullable throws
                    // InvalidOperationException.
                    if (_venta.Id > 0) {
                        new AjaxRequest {
                            Uri = "Ventas/ActualizarDatosEntregas",
                            Params = new Dictionary<string, object>{
                                {"idTipo", cboTipo.SelectedId},
                                {"idConducto", this.cboConducto.SelectedId},
                                {"fechaEntrega", this.txtFechaEntrega.Fecha.Value.ToString("yyyyMMdd")},
                                {"idComprobante", _venta.Id}
                            }
                        }.Request();
                    }
                }
            } else { //salio por el boton de cancelar
                // The argument array carries the snapshot plus three empty strings. The sale
                // snapshot is used when present, otherwise the purchase snapshot.
                if (EntregaCerrar != null) {
                    if (_ventaOriginal != null) {
                        EntregaCerrar(new object[] { _ventaOriginal, "", "", "" }, new EventArgs());
                    } else {
                        EntregaCerrar(new object[] { _compraOriginal, "", "", "" }, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// Runs HabilitarCartaPorte once the popup's visual tree has loaded.
        /// </summary>
        private void PopupComprobanteEntrega_Loaded(object sender, RoutedEventArgs e) {
            this.HabilitarCartaPorte();
        }
        #endregion

        #region Metodos
        #region Request 

        /// <summary>
        /// Ends the busy state and binds the edited (not the original) document so the form's
        /// bindings show and update it.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e) {
            //Ocultamos la pantalla Busy
            busy_entrega_comprobante.IsBusy = false;
            if (_venta != null) {
                this.LayoutRoot_Fuente.DataContext = _venta;
            } else {
                this.LayoutRoot_Fuente.DataContext = _compra;
            }
            // Moves input focus to the delivery type combo once data is bound.
            this.cboTipo.Foco(1);
        }
        #endregion

        #region Validacion
        /// <summary>
        /// Opens a generic catalog editor tied to cboTipo. Its entity and list types follow
        /// tipoPan: client delivery types for sales, supplier delivery types for purchases.
        /// </summary>
        private void cboTipo_Hipervinculo_onClick(object sender, EventArgs e) {
            Popup popup = new ctrlCatalogoGenerico(cboTipo) {
                Icono = new Image { Source = new BitmapImage(new Uri("../Content/imagenes/menuusuario/mnuClientesDeudores.png", UriKind.Relative)) },
                Titulo = "Tipos de Entrega (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                CampoOrdenar = "Clave",
                Width = 574,
                EtiquetaClave = "Tipo de Entrega",
                EtiquetaTotales = "Tipos de Entregas",
                TituloReporte = "Tipos de Entregas",
                TipoEntidad = (tipoPan == 1 ? typeof(SuperADMINISTRADOR.UI.Core.TipoEntregaCliente) : typeof(SuperADMINISTRADOR.UI.Core.TipoEntregaProveedor)),
                TipoEntidadLista = (tipoPan == 1 ? typeof(SuperADMINISTRADOR.UI.Core.ListaTipoEntregaCliente) : typeof(SuperADMINISTRADOR.UI.Core.ListaTipoEntregaProveedor)),
                Columnas = new ListaColumnaGrid {
                    new ColumnaGrid {
                        // Clave is unique and required, holds at most 2 uppercase alphanumeric
                        // characters, and maps to the Clave property. Nombre follows with a
                        // 20-character uppercase limit.
                        Unico = true,
                        TipoEditor = enumTipoEditor.TextBox,
                        Encabezado = "Clave",
                        EsObligatorio = true,
                        TextoObligatorio = "Debe de indicar la clave,",
                        Longitud = 2,
                        TipoDato = enumTipoDato.CadenaAlfaNumericaConMayusculas,
                        PropiedadMapeo = "Clave"
                    },
                    new ColumnaGrid {
                        Unico = true,
                        TipoEditor = enumTipoEditor.TextBox,
                        Encabezado = "Nombre",
                        EsObligatorio = true,
                        TextoObligatorio = "Debe de indicar el nombre.",
                        Longitud = 20,
                        TipoDato = enumTipoDato.CadenaConMayusculas,
                        Width = 470,
                        PropiedadMapeo = "Nombre"
                    }
                }
                
            };
            // Shows the catalog popup on top of this one.
            popup.Show();
        }

        private void cboConducto_Hipervinculo_onClick(object sender, EventArgs e) {
            // Opens the shared catalog for ConductoEntrega bound to cboConducto, so changes made
            // there reach that combo.
            ServiciosCatalogoGenerico.MostrarCatalogo(typeof(SuperADMINISTRADOR.UI.Core.ConductoEntrega), cboConducto, null, "", null, "");
        }

        #endregion

        #region Utilerias
        private void HabilitarCartaPorte() {
        }

        /// <summary>
        /// Metodo para validar los datos antes de autorizar el comprobante a cancelar
        /// </summary>
        /// <returns></returns>
        private bool ValidarPantalla() {
            // Checks run in order (type, conduit, date) and stop at the first failure. A
            // SelectedId of 0 counts as no selection.
            int _tipoEntregaCliente = this.cboTipo.SelectedId;
            if (_tipoEntregaCliente.Equals(0)) {
                // The alert's callback returns focus to the missing field once the user
                // acknowledges it.
                CajaAlerta.Mostrar("Debe indicar el Tipo de entrega.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.SoloAceptar, (s, a) => {
                    this.cboTipo.Foco();
                });
                return false;
            }
            if (this.cboConducto.SelectedId.Equals(0)) {
                CajaAlerta.Mostrar("Debe indicar el Conducto de entrega.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.SoloAceptar, (s, a) => {
                    this.cboConducto.Foco();
                });
                return false;
            }
            // The date is checked through the control's text, not its Fecha value.
            if (string.IsNullOrEmpty(this.txtFechaEntrega.Text)) {
                CajaAlerta.Mostrar("Debe indicar la Fecha de entrega.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.SoloAceptar, (s, a) => {
                    this.txtFechaEntrega.Foco();
                });
                return false;
            } 

            // Reached only when type, conduit and date are all present.
            return true;
        }
        #endregion
        #endregion
    }
}
