/*
 * Edits twelve monthly values of one indicator for one year, saves them to the server and hands
 * the result back to the opener. The constructor stores the context and wires keyboard navigation
 * and events. On Loaded, the boxes are filled from an existing record, or a new one is created.
 * Pressing save parses the boxes into the record and posts it as JSON. A non-empty reply replaces
 * the record and closes the popup, and the Closed handler then raises CerroVentana, but only after
 * a save was attempted.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

using VelleLio.Silverlight.Base;

using SuperADMINISTRADOR.UI.Core;



namespace SuperADMINISTRADOR.UI.Produccion
{
    public partial class PopupCapturaManualdeIndicadores : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Shown after the indicator key in the header label on Loaded.
        /// </summary>
        string _nombreIndicador = string.Empty;
        /// <summary>
        /// Set when save is pressed; it gates CerroVentana, so closing without saving notifies
        /// nobody.
        /// </summary>
        bool _fueGrabar;
        int _idEmpresa;
        int _idSucusal;
        int _anio;
        int _mes;
        int _idIndicador;
        int _claveIndicador;
        /// <summary>
        /// The record being edited; replaced on Loaded when its Id is 0, and replaced again by the
        /// server's reply after a successful save.
        /// </summary>
        IndicadorAnualCapturaManual _anualSeleccionado;
        /// <summary>
        /// Raised from the Closed handler with the record, or null, as sender.
        /// </summary>
        public event EventHandler CerroVentana; 
        public PopupCapturaManualdeIndicadores(int idEmpresa,int idSucursal,int anio,int mes,int idIndicador,int claveIndicador,string nombreIndicador,IndicadorAnualCapturaManual anualSeleccionado)
        {
            InitializeComponent();
            InicializarAP(); 
            _idEmpresa = idEmpresa; 
            _idSucusal = idSucursal; 
            _anio = anio; 
            _mes = mes; 
            _idIndicador = idIndicador;
            _claveIndicador = claveIndicador; 
            _nombreIndicador= nombreIndicador; 
            _anualSeleccionado = anualSeleccionado;
            Loaded += new RoutedEventHandler(PopupCapturaManualdeIndicadores_Loaded);
            Closed += new EventHandler(PopupCapturaManualdeIndicadores_Closed);
            btnGuardar.MouseLeftButtonDown += new MouseButtonEventHandler(btnGuardar_MouseLeftButtonDown);
            // Links the last month box and the save button both ways, so keyboard navigation moves
            // from December to save and back.
            txtDiciembre.ControlSiguiente = btnGuardar;
            txtDiciembre.OnControlAdelante += new EventHandler(txtDiciembre_OnControlAdelante);
            btnGuardar.ControlAnterior = txtDiciembre; 
        }

        void txtDiciembre_OnControlAdelante(object sender, EventArgs e)
        {
            btnGuardar.Foco(); 
        }

        /// <summary>
        /// Each box maps to a month: empty gives 0, otherwise int.Parse, so "12" becomes 12 and
        /// non-numeric text throws FormatException before anything is sent.
        /// </summary>
        void btnGuardar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _anualSeleccionado.Mes1 = string.IsNullOrEmpty(txtEnero.Text) ? 0 : int.Parse(txtEnero.Text);
            _anualSeleccionado.Mes2 = string.IsNullOrEmpty(txtFebrero.Text) ? 0 : int.Parse(txtFebrero.Text);
            _anualSeleccionado.Mes3 = string.IsNullOrEmpty(txtMarzo.Text) ? 0 : int.Parse(txtMarzo.Text);
            _anualSeleccionado.Mes4 = string.IsNullOrEmpty(txtAbril.Text) ? 0 : int.Parse(txtAbril.Text);
            _anualSeleccionado.Mes5 = string.IsNullOrEmpty(txtMayo.Text) ? 0 : int.Parse(txtMayo.Text);
            _anualSeleccionado.Mes6 = string.IsNullOrEmpty(txtJunio.Text) ? 0 : int.Parse(txtJunio.Text);
            _anualSeleccionado.Mes7 = string.IsNullOrEmpty(txtJulio.Text) ? 0 : int.Parse(txtJulio.Text);
            _anualSeleccionado.Mes8 = string.IsNullOrEmpty(txtAgosto.Text) ? 0 : int.Parse(txtAgosto.Text);
            _anualSeleccionado.Mes9 = string.IsNullOrEmpty(txtSeptiembre.Text) ? 0 : int.Parse(txtSeptiembre.Text);
            _anualSeleccionado.Mes10 = string.IsNullOrEmpty(txtOctubre.Text) ? 0 : int.Parse(txtOctubre.Text);
            _anualSeleccionado.Mes11 = string.IsNullOrEmpty(txtNoviembre.Text) ? 0 : int.Parse(txtNoviembre.Text);
            _anualSeleccionado.Mes12 = string.IsNullOrEmpty(txtDiciembre.Text) ? 0 : int.Parse(txtDiciembre.Text);
            // Stamped with local client time just before the request.
            _anualSeleccionado.Modificado = DateTime.Now; 
            // Set before the request, so if the save fails and the user closes the popup,
            // CerroVentana still fires with the locally edited record.
            _fueGrabar = true; 
            GuardarIndicadorAnual(); 
        }
        void GuardarIndicadorAnual()
        {
            
            // Stays busy until the reply arrives; on failure it is cleared only after the alert is
            // dismissed.
            busy_AnualInidcadoresPorMes.IsBusy = true;
            AjaxRequest r = new AjaxRequest();
            r.Uri = "Produccion/GuardarIndicador";
            Dictionary<string, object> _params = new Dictionary<string, object>(); 
            // The whole record travels as one JSON string parameter, next to the indicator id.
            _params.Add("indicadorAnual", JsonManager.ConvertObjectToJSON(_anualSeleccionado));
            _params.Add("idIndicador", _idIndicador); 
            r.Params = _params; 
            r.AjaxResponse = (s, a) =>
            {
                // Any non-empty result counts as success and is deserialized over the local
                // record, so the opener receives the server's version.
                if (!string.IsNullOrEmpty(a.Result))
                {
                    _anualSeleccionado = (IndicadorAnualCapturaManual)JsonManager.ConvertJsonToObject(typeof(IndicadorAnualCapturaManual), a.Result);
                    // Closing here runs the Closed handler, which raises CerroVentana with the
                    // record just deserialized.
                    this.Close();
                    busy_AnualInidcadoresPorMes.IsBusy = false;
                }
                else
                {
                    // On an empty reply the popup stays open with the user's values, so the user
                    // can retry.
                    string Mensaje = "No se pudo guardar/actualizar el Anual del Indicador";
                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(Mensaje, VelleLio.Silverlight.Controls.enumTipoAlerta.Error, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Cancelar, (d, t) =>
                    {
                        busy_AnualInidcadoresPorMes.IsBusy = false;
                    });
                }
            };
                r.Request();

        }
        void PopupCapturaManualdeIndicadores_Closed(object sender, EventArgs e)
        {
            // Nothing is raised when there are no subscribers or save was never pressed.
            if (CerroVentana != null && _fueGrabar)
            {
                // The record can be null here if deserializing the server reply produced no
                // object.
                if (_anualSeleccionado != null)
                {
                    CerroVentana(_anualSeleccionado, new EventArgs()); 
                }
                else
                {
                    CerroVentana(null, new EventArgs());
                }
            }
        }

        void PopupCapturaManualdeIndicadores_Loaded(object sender, RoutedEventArgs e)
        {
            lblClaveNombreIndicador.Text =_claveIndicador.ToString()+" - "+ _nombreIndicador; 
            // Appends the year to the existing title text, so each Loaded adds it again.
            Titulo = Titulo + " del " + _anio.ToString();
            // Id 0 marks an unsaved record: a fresh object gets the year and indicator id, and the
            // month boxes keep their XAML defaults. The passed-in record must not be null, since
            // its Id is read here.
            if (_anualSeleccionado.Id == 0)
            {
                _anualSeleccionado = new IndicadorAnualCapturaManual();
                _anualSeleccionado.Anio = _anio; 
                _anualSeleccionado.IndicadordeOperacion = new IndicadordeOperacion(); 
                _anualSeleccionado.IndicadordeOperacion.Id = _idIndicador; 
            }else
            {
                // Existing records also get a new IndicadordeOperacion carrying only the indicator
                // id, dropping whatever nested object they arrived with.
                _anualSeleccionado.IndicadordeOperacion = new IndicadordeOperacion(); 
                _anualSeleccionado.IndicadordeOperacion.Id = _idIndicador;
                txtEnero.Text = _anualSeleccionado.Mes1.ToString(); 
                txtFebrero.Text = _anualSeleccionado.Mes2.ToString(); 
                txtMarzo.Text = _anualSeleccionado.Mes3.ToString(); 
                txtAbril.Text = _anualSeleccionado.Mes4.ToString(); 
                txtMayo.Text = _anualSeleccionado.Mes5.ToString();
                txtJunio.Text = _anualSeleccionado.Mes6.ToString();
                txtJulio.Text = _anualSeleccionado.Mes7.ToString();
                txtAgosto.Text = _anualSeleccionado.Mes8.ToString();
                txtSeptiembre.Text = _anualSeleccionado.Mes9.ToString();
                txtOctubre.Text = _anualSeleccionado.Mes10.ToString();
                txtNoviembre.Text = _anualSeleccionado.Mes11.ToString();
                txtDiciembre.Text = _anualSeleccionado.Mes12.ToString();
            }
            txtEnero.Foco(200); 
             
        }

        

        /// <summary>
        /// Points Pmanager at the busy indicator and at the entity and list types this popup
        /// handles.
        /// </summary>
        void InicializarAP()
        {
            Pmanager.Busy = busy_AnualInidcadoresPorMes;
            Pmanager.TipoEntidad = typeof(IndicadorAnualCapturaManual);
            Pmanager.TipoEntidadLista = typeof(ListaIndicadorAnualCapturaManual);
        }
    }
}
