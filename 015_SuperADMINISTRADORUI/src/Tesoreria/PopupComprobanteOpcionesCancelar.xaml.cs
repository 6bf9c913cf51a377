/*
 * Asks how a voucher should be cancelled, by zeroing it or by marking it in red, and returns the
 * choice when the popup closes. The two check boxes exclude each other. Their default comes from
 * whether the voucher's cancellation and emission dates fall on the same day. Observations are
 * typed into cboObservaciones or picked from a catalog. When the constructor is told not to ask,
 * the popup shows a busy indicator and accepts the default by itself through a timer.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SuperADMINISTRADOR.UI.Tesoreria
{
    public partial class PopupComprobanteOpcionesCancelar : Popup
    {
        /// <summary>
        /// Read by the Closed handler. Only the Aceptar path and the automatic timer set it to
        /// true, so closing any other way reports no choice.
        /// </summary>
        bool _esAceptar = false;
        /// <summary>
        /// Dynamic, so FechaCancelacion and FechaEmision are resolved at runtime on whatever object
        /// the caller passes.
        /// </summary>
        dynamic _comprobante;
        bool _preguntarCancelacion = true;

        public PopupComprobanteOpcionesCancelar(object com,bool preguntarCancelacion = true)
        {
            InitializeComponent();
            _preguntarCancelacion = preguntarCancelacion;
            _comprobante = com;
            this.Closed+=new EventHandler((s,a)=>
                {
                    // The choice is passed as the sender argument, not in the event args. It is a
                    // CancelarComprobante built from the check box and combo text at close time,
                    // or null when not accepted.
                    CerrarOpcionCancelar(_esAceptar == true ? new CancelarComprobante { EsCancelarCeros = chkPonerCeros.IsChecked, Observaciones = cboObservaciones.Text} : null, new EventArgs());
                });

            this.Loaded += new RoutedEventHandler(PopupComprobanteOpcionesCancelar_Loaded);            
            this.btnAceptar.Boton_Click+=new EventHandler((s,a)=>
            {
                // Each box only clears the other, so clicking the checked one leaves both
                // unchecked. Accepting is refused in that state.
                if (chkPonerCeros.IsChecked == false && chkPonerRojo.IsChecked == false)
                {
                    CajaAlerta.Mostrar("Debe de indicar una opción", enumTipoAlerta.Informacion);
                    return;
                }              
                _esAceptar = true;
                this.Close();
            });
            this.btnCancelar.Boton_Click+=new EventHandler((s,a)=>{_esAceptar = false;this.Close();});
            this.chkPonerCeros.Click += new EventHandler((s, a) => { chkPonerRojo.IsChecked = false; });
            this.chkPonerRojo.Click += new EventHandler((s, a) => { chkPonerCeros.IsChecked = false; });

            this.lblCatalogo.Hipervinculo_onClick+=new EventHandler((s,a)=>{
                MostrarCatalogoObservaciones();
            });
        }

        private void PopupComprobanteOpcionesCancelar_Loaded(object sender, RoutedEventArgs e)
        {            
            DateTime fechaCancelacion = System.DateTime.Today;
            DateTime fechaEmision = System.DateTime.Today;
            // If either date is null, both stay as today, which makes them equal and selects
            // zeros.
            if (_comprobante.FechaCancelacion != null && _comprobante.FechaEmision != null)
            {
                fechaCancelacion = Convert.ToDateTime(_comprobante.FechaCancelacion);
                fechaEmision = Convert.ToDateTime(_comprobante.FechaEmision);
            }
            // Formatting as yyyyMMdd compares only the calendar day. For example, 09:00 and 17:30
            // on one day match and select zeros, while different days select red.
            this.chkPonerCeros.IsChecked = fechaCancelacion.ToString("yyyyMMdd").Equals(fechaEmision.ToString("yyyyMMdd"));
            this.chkPonerRojo.IsChecked = !fechaCancelacion.ToString("yyyyMMdd").Equals(fechaEmision.ToString("yyyyMMdd"));            
            if (_preguntarCancelacion)
            {
                this.chkPonerCeros.Foco(); return;
            }
            // No question is shown here. The busy indicator covers the form, and
            // Tools.TimerUnaSolaVez with 1000 then accepts the preselected option.
            this.busy_opciones_cancelacion.IsBusy = true;
            Tools.TimerUnaSolaVez(1000, new EventHandler((s,a)=> { _esAceptar = true; this.Close(); }));            
        }

        void MostrarCatalogoObservaciones() 
        {
            // The catalog is tied to cboObservaciones. Each entry has a unique, required Nombre of
            // at most 40 characters.
            ctrlCatalogoGenerico catObservaciones = new ctrlCatalogoGenerico(cboObservaciones)
            {
                Icono = new Image { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Content/imagenes/totales_reportes.png", UriKind.Relative))}
               , Titulo = "Observaciones de cancelación (Altas, Bajas, Cambios, Consulta y/o Impresión)"
               , CampoOrdenar = "Nombre"
               , EtiquetaClave = "Observaciones"
               , EtiquetaTotales ="Observaciones"
               , Width = 600
               , OrdenarPorClave = false
                , TituloReporte = "Observaciones de cancelación" 
                , TipoEntidad = typeof(ObservacionCancelacion)
                , TipoEntidadLista = typeof(ListaObservacionCancelacion)
               , Columnas = new ListaColumnaGrid()
               {
                   new ColumnaGrid() { Unico = true, Encabezado = "Nombre", EsObligatorio = true, TextoObligatorio = "Debe de indicar el nombre.", Longitud=40,
                        TipoEditor =  enumTipoEditor.Texto, TipoDato = enumTipoDato.Textbox, Width = 470 ,  PropiedadMapeo="Nombre"}
               }
            };
            catObservaciones.Show();
        }
         
        #region EVENTO
         public event EventHandler CerrarOpcionCancelar;
        #endregion
    }
}
