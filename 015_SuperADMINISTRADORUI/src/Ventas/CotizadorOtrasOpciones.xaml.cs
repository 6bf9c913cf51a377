/*
 * Popup for editing the quote-generator settings: the print format used for CFD output, rich-text
 * payment terms and signature, and a grid of detail rows with a currency per row. On first load it
 * fetches the list of print formats and only then the saved settings, so the format combo has its
 * items before its text is set. The settings are kept in _configuracion, which the hyperlink
 * editors and the grid edit. Aceptar writes everything back, encodes the text fields and posts the
 * object, then raises Cerrar and closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Catalagos;
using VelleLio.Silverlight.Controls.Core;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class CotizadorOtrasOpciones:Popup
    {
        #region Variables
        /// <summary>
        /// Null until the settings response arrives; after loading, FormasPago and Firma hold
        /// decoded HTML, and after Aceptar they hold Base64 text.
        /// </summary>
        private Core.CotizadorOtrasOpciones _configuracion;
        /// <summary>
        /// Loaded can fire more than once; this flag limits the two requests to the first time.
        /// </summary>
        private bool _loaded;
        #endregion
        #region Eventos
        // Ocurre cuando se guarda la configuración
        public event EventHandler Cerrar;
        #endregion
        #region Constructor
        public CotizadorOtrasOpciones()
        {
            InitializeComponent();
        
            this.Loaded += new RoutedEventHandler(CotizadorOtrasOpciones_Loaded);
            _loaded = false;

            this.btnAceptar.Boton_Click+= new EventHandler(btnAceptar_Boton_Click);
            this.btnCancelar.Boton_Click+=((s, a) => {this.Close();});

            // Abre el editor de formatos y recarga la lista al cerrarlo
            LabelEditarFormato.Hipervinculo_onClick += ((s, a) =>
            {
                Catalagos.Reporteador _frmImprimir = new Catalagos.Reporteador(1);

                _frmImprimir.CerroVentana += ((ss, aa) =>
                {
                    // Reloads only the format list, without the settings callback, so unsaved
                    // edits in _configuracion are kept.
                    ObtenerFormatosdeImpresion();
                });
                _frmImprimir.Show();
            });
            // Metodo que se ejecuta despuès de ser insertado/actualizados los datos
            if (this.PopupBase != null)
            {
                this.PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            }
            //Abre los terminos comerciales
            lblCondicionesComerciales.Hipervinculo_onClick += ((ss, aa) =>
            {
                // Edits go to _configuracion only and reach the server only when Aceptar is
                // pressed; the handler reads _configuracion, which is null before the settings
                // response.
                Catalagos.ctrlComentarioGlobal.Mostrar(_configuracion.FormasPago, false, ((s, a) =>
                {
                    Catalagos.ctrlComentarioGlobal _ctrl = (Catalagos.ctrlComentarioGlobal)s;
                    _configuracion.FormasPago = _ctrl.Html;
                }), "Captura de Condiciones Comerciales");
            });
            //Abre la firma
            lblFirma.Hipervinculo_onClick += ((ss, aa) =>
            {
                Catalagos.ctrlComentarioGlobal.Mostrar(_configuracion.Firma,false, ((s, a) =>
                {
                    Catalagos.ctrlComentarioGlobal _ctrl = (Catalagos.ctrlComentarioGlobal)s;
                    _configuracion.Firma = _ctrl.Html;
                }), "Captura de Firma al Final de la Cotización");
            });

            this.gridModulos.InicioEdicion += new EventHandler(gridModulos_InicioEdicion);
            this.gridModulos.DespuesEliminarRegistro += new EventHandler(gridModulos_DespuesEliminarRegistro);
            this.gridModulos.IndiceColumnaPrimerEditor = 1;
            this.gridModulos.FinEdicionCelda += new EventHandler(gridModulos_FinEdicionCelda);
            // Entity types the grid uses to create and collect rows; column 1 is the first
            // editable column and is the one handled in gridModulos_FinEdicionCelda.
            this.gridModulos.TipoEntidadCaptura = typeof(CotizadorOtrasOpcionesDetalle);
            this.gridModulos.TipoEntidadCapturaLista= typeof(ListaCotizadorOtrasOpcionesDetalle);
            this.gridModulos.FinEdicionRenglon+=((s,a)=>
            {


            });
        }

        private void CotizadorOtrasOpciones_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                // Settings are requested from the format response's callback, so the two requests
                // run one after the other.
                ObtenerFormatosdeImpresion(
                    (s,a) => ObtenerConfiguracion()
                );
                _loaded = true;
            }
        }

        private void gridModulos_FinEdicionCelda(object sender, EventArgs e)
        {

            // The sender is an object array whose second element is the column index of the edited
            // cell.
            int _indice =Convert.ToInt32(((object[])sender)[1]);
            if (_indice == 1)//es moneda?
            {
                CotizadorOtrasOpcionesDetalle _detalle = (CotizadorOtrasOpcionesDetalle)this.gridModulos.ItemSeleccionado;
                // A new Moneda is built from the combo's selected id and name, replacing the one
                // on the selected row.
                _detalle.Moneda = new Core.Moneda() { Id = ((ComboText)this.gridModulos.ObtenerControlColumna(_indice)).SelectedId, Nombre = ((ComboText)this.gridModulos.ObtenerControlColumna(_indice)).SelectedItem.Nombre };
            }
        }

        private void gridModulos_DespuesEliminarRegistro(object sender, EventArgs e)
        {

        }

        private void gridModulos_InicioEdicion(object sender, EventArgs e)
        {                                                                 

        }
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {

        }




        #endregion
        #region Metodos
        private void ObtenerConfiguracion()
        {
            AjaxRequest _ajaxRequest = new AjaxRequest
            {
                Uri = "Ventas/ObtenerCotizadorOtrasOpciones",
                AjaxResponse = ((s, a) =>
                {
                    // Empty or null text fields are left unchanged; others arrive Base64-encoded
                    // and are decoded for the editors.
                    _configuracion = (Core.CotizadorOtrasOpciones)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(Core.CotizadorOtrasOpciones), a.Result);
                    if (!string.IsNullOrEmpty(_configuracion.FormasPago))
                    {
                        _configuracion.FormasPago = Security.Base64Decode(_configuracion.FormasPago);
                    }
                    if (!string.IsNullOrEmpty(_configuracion.Firma))
                    {
                        _configuracion.Firma = Security.Base64Decode(_configuracion.Firma);
                    }
                    
                    cboFormatoImpresionCFD.Text = _configuracion.FormatoCFD;
                    // The grid is bound to the Detalle list; Aceptar reads the rows back from the
                    // grid rather than from this list.
                    gridModulos.FuenteDatos = _configuracion.Detalle;
                })
            };
            _ajaxRequest.Request(null, this.RequestManager);
        }

        private void ObtenerFormatosdeImpresion(EventHandler _callback=null)
        {
            AjaxRequest _ajaxRequest = new AjaxRequest
            {
                Uri = "Ventas/ObtenerFormatoImpresionSL",
                Params = new System.Collections.Generic.Dictionary<string, object>()
                {
                    {"tipo",1}
                },
                AjaxResponse = ((s, a) =>
                {

                    // If the conversion yields null the combo keeps its previous items, but the
                    // callback still runs.
                    ListaConsultaGenerica _formatoscfd = (ListaConsultaGenerica)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), a.Result);
                    if (_formatoscfd != null)
                    {
                        this.cboFormatoImpresionCFD.ItemsSource = _formatoscfd;
                    }
                    if (_callback != null)
                    {
                        _callback(this, new EventArgs());
                    }
                })
            };
            _ajaxRequest.Request(null, null);
        }
        #endregion
        #region Methods UI

        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            _configuracion.FormatoCFD = cboFormatoImpresionCFD.Text;

            // Elementos de la Lista
            _configuracion.Detalle = gridModulos.ObtenerListaDatos();

            // Encoding is done in place on _configuracion, mirroring the decode in
            // ObtenerConfiguracion.
            if (!string.IsNullOrEmpty(_configuracion.FormasPago))
            {
                _configuracion.FormasPago = Security.Base64Encode(_configuracion.FormasPago);
            }
            if (!string.IsNullOrEmpty(_configuracion.Firma))
            {
                _configuracion.Firma = Security.Base64Encode(_configuracion.Firma);
            }
            //Si el texto no tiene la extensión ".rpx"
            if (!cboFormatoImpresionCFD.Text.ToLower().Contains(".rpx"))
            {
                _configuracion.FormatoCFD = cboFormatoImpresionCFD.Text + ".rpx";
            }

            // The whole settings object is serialized to JSON and that JSON is Base64-encoded
            // again as the single obj parameter.
            AjaxRequest _ajaxRequest = new AjaxRequest
            {
                Uri = "Ventas/GuardarActualizarCotizadorOtrasOpciones",
                Params = new Dictionary<string, object>()
                {
                    { "obj", Security.Base64Encode(VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(_configuracion)) }
                },
                AjaxResponse = ((s, a) =>
                {
                    // Cerrar is raised only after the server answers the save, before Close, with
                    // this popup as sender.
                    if (Cerrar != null)
                    {
                        Cerrar(this, new EventArgs());
                    }
                    this.Close();
                })
            };
            _ajaxRequest.Request(null ,this.RequestManager);
        }


       
        #endregion
    }
}
