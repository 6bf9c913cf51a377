/*
 * Edit dialog for a service order's fault description, work performed and state, prefilled from
 * the constructor arguments. A busy indicator covers it until the shared request manager reports
 * the form complete, and then the given state is selected. When the dialog closes, CerroVentana is
 * raised: with a null sender if the user did not accept, or with an object[] holding the fault
 * text, service text and selected state id.
 */
using VelleLio.Silverlight.Base2;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Services;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using System.Windows;
using System;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Ventas
{
	public partial class PopupDatosOrdenServicio : Popup
	{
       
        /// <summary>
        /// _esAceptar is set only by Accept, so closing by any other route counts as a cancel;
        /// _abriendo blocks a second catalog window while one is open.
        /// </summary>
        bool _esAceptar, _abriendo;
        int _idEstado;
        public event EventHandler CerroVentana;
        

        public PopupDatosOrdenServicio(string descripcionFalla, string servicioRealizado, int idEstado)
		{
			// Required to initialize variables
			InitializeComponent();

            _idEstado = idEstado;
            busy.IsBusy = true;

            PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);            

            cboEstado.Hipervinculo_onClick += new EventHandler(cboEstado_Hipervinculo_onClick);

            this.Loaded += new RoutedEventHandler(PopupDatosOrdenServicio_Loaded);
            if (!string.IsNullOrEmpty(descripcionFalla)) txtFalla.Text = descripcionFalla;
            if (!string.IsNullOrEmpty(servicioRealizado)) txtServicio.Text = servicioRealizado;

            this.Closed += new EventHandler(PopupDatosOrdenServicio_Closed);
            btnAceptar.Boton_Click += (s, a) =>
            {
                // An empty selection (id 0) is replaced with the first id in the list, so an
                // accepted result always carries a state.
                if (cboEstado.SelectedId == 0)
                    cboEstado.SelectedId = (int)cboEstado.ObtenerPrimerId();    
                _esAceptar = true;
                this.Close();
            };

            btnCancelar.Boton_Click += (s, a) => { _esAceptar = false; this.Close(); };

		}

        void cboEstado_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Cleared only by the catalog's close callback.
            if (_abriendo) return;
            _abriendo = true;
            ServiciosCatalogoGenerico.MostrarCatalogo(typeof(EstadoOrdenDeServicio), cboEstado,
                (s, a) => { _abriendo = false; }, "", null, "");
        }

        void RequestManager_FormComplete(object sender, EventArgs e)        
        {
            busy.IsBusy = false;
            // The requested state is applied here, after FormComplete, not in the constructor.
            cboEstado.SelectedId = _idEstado;
            cboEstado.Foco(100);
        }

        void PopupDatosOrdenServicio_Closed(object sender, EventArgs e)
        {
            // Subscribers tell cancel from accept by the sender: null, or an object[] of fault
            // text, service text and state id, in that order.
            if (!_esAceptar) CerroVentana(null, new EventArgs());
            else
                CerroVentana(new object[] { txtFalla.Text, txtServicio.Text, cboEstado.SelectedId }, new EventArgs());
                
        }

        void PopupDatosOrdenServicio_Loaded(object sender, RoutedEventArgs e)
        {
            
        }
	}
}
