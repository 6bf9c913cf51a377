/*
 * Edits the quotation's extra options: a print format, two HTML texts (commercial conditions and a
 * closing signature) and a grid of detail rows, each with a currency. On the first load it fetches
 * the list of print formats and only then the saved configuration, which fills the combo and the
 * grid and is kept in _configuracion. The two texts arrive Base64-encoded and are decoded on
 * arrival. Aceptar encodes them again, serialises the whole object, posts it, and when the server
 * answers raises Cerrar and closes. The text links and Aceptar work on _configuracion, so they
 * depend on the configuration request having completed.
 */
using SuperADMINISTRADOR.UI.Catalagos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.AutoCompletado;
using System.ComponentModel.DataAnnotations;

namespace SuperADMINISTRADOR.UI.Ventas
{
   public partial class CotizadorSNOtrasOpciones : Popup
   {
      public event EventHandler Cerrar;
      /// <summary>
      /// Null until the ObtenerConfiguracion response arrives; while held here, FormasPago and
      /// Firma are plain HTML.
      /// </summary>
      CotizadorOtrasOpciones _configuracion;
      bool _loaded;

      public CotizadorSNOtrasOpciones() : base()
      {
         InitializeComponent();

         this.Loaded += new RoutedEventHandler(CotizadorSNOtrasOpciones_Loaded);
         _loaded = false;
         btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
         btnCancelar.Boton_Click += (s, a) => { this.Close(); };
         LabelEditarFormato.Hipervinculo_onClick += (s, a) =>
         {
            // Opens the report editor. When it closes, only the format list reloads (no callback),
            // so the configuration is not fetched again and unsaved edits are kept.
            Reporteador r = new Reporteador(1);
            r.CerroVentana += (ss, aa) =>
            {
               ObtenerFormatosdeImpresion(null);
            };
            r.Show();
         };
         if (this.PopupBase != null)
         {
            this.PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
         }

         lblCondicionesComerciales.Hipervinculo_onClick += (ss, aa) =>
         {
            // Opens the comment editor on the current HTML. The callback writes the edited Html
            // back into _configuracion, which is saved only when Aceptar is pressed.
            ctrlComentarioGlobal.Mostrar(_configuracion.FormasPago, false, (s, a) =>
            {
               ctrlComentarioGlobal i = (ctrlComentarioGlobal)s;
               _configuracion.FormasPago = i.Html;
            }, "Captura de Condiciones Comerciales");
         };

         lblFirma.Hipervinculo_onClick += (ss, aa) =>
         {
            ctrlComentarioGlobal.Mostrar(_configuracion.Firma, false, (s, a) =>
            {
               ctrlComentarioGlobal i = (ctrlComentarioGlobal)s;
               _configuracion.Firma = i.Html;
            }, "Captura de Firma al Final de la Cotización");
         };

         gridModulos.InicioEdicion += new EventHandler(gridModulos_InicioEdicion);
         gridModulos.DespuesEliminarRegistro += new EventHandler(gridModulos_DespuesEliminarRegistro);
         // Editing starts at column 1, the column gridModulos_FinEdicionCelda reads as a ComboText
         // of currencies.
         gridModulos.IndiceColumnaPrimerEditor = 1;
         gridModulos.FinEdicionCelda += new EventHandler(gridModulos_FinEdicionCelda);
         gridModulos.TipoEntidadCaptura = typeof(CotizadorOtrasOpcionesDetalle);
         gridModulos.TipoEntidadCapturaLista = typeof(ListaCotizadorOtrasOpcionesDetalle);
         gridModulos.FinEdicionRenglon += (s, a) => {  };
      }

      #region Metodos Privados    

      void CotizadorSNOtrasOpciones_Loaded(object sender, RoutedEventArgs e)
      {
         // Formats load first and the configuration only in their callback, so the combo has its
         // items before its Text is set from FormatoCFD.
         if (!_loaded) 
         {
            ObtenerFormatosdeImpresion((s, a) => { ObtenerConfiguracion(); });
            _loaded = true;
         }
      }

      void gridModulos_FinEdicionCelda(object sender, EventArgs e)
      {
         // sender arrives as an object array whose second element is the index of the edited
         // column.
         Int32 columna = Convert.ToInt32(((object[])sender)[1]);
         if (columna == 1)
         {
            CotizadorOtrasOpcionesDetalle detalle = (CotizadorOtrasOpcionesDetalle)gridModulos.ItemSeleccionado;
            // Builds a new Moneda from the combo's selected id and name and puts it on the
            // selected row, replacing the row's previous currency object.
            Moneda m = new Moneda() { Id = ((ComboText)gridModulos.ObtenerControlColumna(columna)).SelectedId };
            m.Nombre = ((ComboText)gridModulos.ObtenerControlColumna(columna)).SelectedItem.Nombre;
            detalle.Moneda = m;
         }
      }

      void gridModulos_DespuesEliminarRegistro(object sender, EventArgs e)
      {
      }

      void gridModulos_InicioEdicion(object sender, EventArgs e)
      {
      }

      void RequestManager_FormComplete(object sender, EventArgs e)
      {
      }

      private void ObtenerConfiguracion()
      {
         AjaxRequest r = new AjaxRequest();
         r.Uri = "Ventas/ObtenerCotizadorSNOtrasOpciones";
         r.AjaxResponse += new System.Net.UploadStringCompletedEventHandler((s, a) =>
         {
            _configuracion = (CotizadorOtrasOpciones)JsonManager.ConvertJsonToObject(typeof(CotizadorOtrasOpciones), a.Result);
            // Only non-empty texts are decoded; null or empty ones stay as they are.
            if (!String.IsNullOrEmpty(_configuracion.FormasPago))
            {
               _configuracion.FormasPago = Security.Base64Decode(_configuracion.FormasPago);
            }
            if (!String.IsNullOrEmpty(_configuracion.Firma))
            {
               _configuracion.Firma = Security.Base64Decode(_configuracion.Firma);
            }
            cboFormatoImpresionCFD.Text = _configuracion.FormatoCFD;
            // Binds the grid to the Detalle list, which Aceptar later replaces with the grid's
            // current rows.
            gridModulos.FuenteDatos = _configuracion.Detalle;
         });
         r.Request(null, RequestManager);
      }

      private void ObtenerFormatosdeImpresion(EventHandler _callback = null)
      {
         AjaxRequest r = new AjaxRequest();
         r.Uri = "Ventas/ObtenerFormatoImpresionSL";
         r.Params = new Dictionary<string, object>() { { "tipo", 1 } };
         r.AjaxResponse += new System.Net.UploadStringCompletedEventHandler((s, a) =>
         {
            VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica r1 = (VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica), a.Result);
            // If the response parses to null, the combo keeps its previous items, but the callback
            // still runs.
            if (r1 != null)
            {
               cboFormatoImpresionCFD.ItemsSource = r1;
            }
            if (_callback != null)
            {
               _callback(this, new EventArgs());
            }
         });
         // Unlike the other two requests, this one goes out without the popup's RequestManager.
         r.Request(null, null);
      }

      private void btnAceptar_Boton_Click(object sender, EventArgs e)
      {
         _configuracion.FormatoCFD = cboFormatoImpresionCFD.Text;
         _configuracion.Detalle = gridModulos.ObtenerListaDatos();
         // The texts are encoded in place on _configuracion before serialising, the reverse of the
         // decoding in ObtenerConfiguracion.
         if (!String.IsNullOrEmpty(_configuracion.FormasPago))
         {
            _configuracion.FormasPago = Security.Base64Encode(_configuracion.FormasPago);
         }
         if (!String.IsNullOrEmpty(_configuracion.Firma))
         {
            _configuracion.Firma = Security.Base64Encode(_configuracion.Firma);
         }

         // The check ignores case and appends ".rpx" only when it is absent: "Factura" becomes
         // "Factura.rpx", while "Factura.RPX" stays unchanged.
         if (!cboFormatoImpresionCFD.Text.ToLower().Contains(".rpx"))
         {
            _configuracion.FormatoCFD = cboFormatoImpresionCFD.Text + ".rpx";
         }

         AjaxRequest r = new AjaxRequest();
         r.Uri = "Ventas/GuardarActualizarCotizadorSNOtrasOpciones";
         // The object is serialised to JSON and the JSON is Base64-encoded as a single obj
         // parameter, so the two texts end up encoded twice in the payload.
         r.Params = new Dictionary<string, object>() { { "obj", Security.Base64Encode(JsonManager.ConvertObjectToJSON(_configuracion)) } };
         r.AjaxResponse += new System.Net.UploadStringCompletedEventHandler((s, a) =>
         {
            // Cerrar is raised only after the server answers, and the popup closes even with no
            // listener; Cancelar closes without raising it.
            if (Cerrar != null)
            {
               Cerrar(this, new EventArgs());
            }
            this.Close();
         });
         r.Request(null, RequestManager);
      }

      #endregion
   }
}
