/*
 * Popup that asks which print format to use for the cheques of one checkbook. When it loads, it
 * asks the server for that checkbook's formats and fills the combo with them. Pressing print
 * checks that a format was chosen, passes its text to the SeleccionoFormato subscribers and closes
 * the popup. Cancel closes the popup without notifying anyone.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ControlesTemp;
using SuperADMINISTRADOR.UI.Consultas;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls.Filtros;

namespace SuperADMINISTRADOR.UI.Tesoreria.Cheques
{
    public partial class EmitirComprobantesChequesFormatoImpresion : Popup
    {
        #region "Eventos"

        /// <summary>
        /// Raised when the user confirms printing. The sender argument is the chosen format's text,
        /// not this popup, so handlers must cast it to string.
        /// </summary>
        public event EventHandler SeleccionoFormato;

        #endregion
        
        #region "Atributos"

        /// <summary>
        /// Checkbook id received by the constructor and sent as the idChequera parameter of the
        /// format query.
        /// </summary>
        Int32 _idChequera;

        #endregion

        #region "Constructor"
        public EmitirComprobantesChequesFormatoImpresion(Int32 idChequera)
        {
            InitializeComponent();
            _idChequera = idChequera;
            // The format request waits for Loaded so that the combo and the busy indicator exist
            // before the response fills them.
            this.Loaded += new System.Windows.RoutedEventHandler(EmitirComprobantesChequesFormatoImpresion_Loaded);
            btnImprimirFormato.Boton_Click += new EventHandler(btnImprimir_Boton_Click);
            // Cancel only closes the popup, so SeleccionoFormato is never raised on this path.
            btnCancelar.Boton_Click += (s, a) => { Close(); };
            
        }

        #endregion

        #region "Eventos Ventana"
        
        void EmitirComprobantesChequesFormatoImpresion_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            ObtenerFormatosdeImpresion();
        }

        #endregion

        #region "Eventos Controles"

        void btnImprimir_Boton_Click(object sender, EventArgs e)
        {
            // Validation uses the combo's displayed text, so an empty text blocks printing, and
            // dismissing the alert puts focus back in the combo.
            if(string.IsNullOrEmpty(cboFormatoImpresion.Text))
            {
                 CajaAlerta.Mostrar("Debe Indicar un formato para imprimir.", VelleLio.Silverlight.Controls.enumTipoAlerta.Sencilla,  
                                          VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.SN, (s, a) =>
                                          {
                                              cboFormatoImpresion.Foco(100);
                                          }
                                          , "", "_Aceptar", "_Si", "_No", "_Cancelar", 270);
                 return;
            }
            else
            { 
                if(SeleccionoFormato != null)
                {
                    SeleccionoFormato(cboFormatoImpresion.Text ,new EventArgs());
                }
                // The popup closes even when nobody subscribed to SeleccionoFormato.
                Close();
            }
        }

        #endregion

        #region "Métodos"

        #region "Generales"

        /// <summary>
        /// Appends an entry to the combo, first creating a ListaConsultaGenerica when the combo has
        /// no item source; the name fills both Clave and ClaveNombre.
        /// </summary>
        private void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            if (cbo.ItemsSource == null) { cbo.ItemsSource = new ListaConsultaGenerica(); }
            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica() { Id = id, Clave = nombre, ClaveNombre = nombre });
        }
               
        #endregion

        #region "Cargar/Mostrar Información"

        /// <summary>
        /// Nombre: ObtenerFormatosdeImpresion
        /// Descripción: Método que permite obtener los formatos de impresion
        /// Parámetros: no aplica
        /// Devuelve: no aplica.
        /// </summary>
        private void ObtenerFormatosdeImpresion()
        {
            VelleLio.Silverlight.Base.AjaxRequest AjaxConsulta = new VelleLio.Silverlight.Base.AjaxRequest();
            AjaxConsulta.Uri = "Tesoreria/ObtenerFormatoImpresionPorChequeraSL";
            AjaxConsulta.Params = new Dictionary<string, object>() { { "idChequera", _idChequera } };
            // The deserialized JSON result replaces the whole item source, the item with Id 1 is
            // preselected, and focus moves to the print button so the user can confirm straight
            // away.
            AjaxConsulta.AjaxResponse += (s, a) => 
            { 
                cboFormatoImpresion.ItemsSource = (IList<ConsultaGenerica>)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(IList<ConsultaGenerica>), a.Result);
                cboFormatoImpresion.SelectedId = 1;
                btnImprimirFormato.Foco(100);
            };
            // busy_editar_cheque is the busy indicator passed for the duration of the request.
            AjaxConsulta.Request(busy_editar_cheque, null);
        }

        #endregion

        #endregion
    }
}
