/*
 * A popup that checks scanned codes against the lines of a sale's detail list and closes itself
 * once every line is verified. The constructor stores the company, branch and detail list, and the
 * Loaded handler counts lines already marked. Each code entered in txtCodigoBarras is sent to
 * "Inventarios/BuscarIdArticulo", which returns an article id. MarcarDetalle then marks the
 * matching line, updates the counter and flashes a valid or invalid icon. When the popup closes,
 * CerroVentana is raised with _esAceptar as its sender.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Ventas.ControlSalidaCaseta
{
	public partial class PopupVerificarArticuloFactura : VelleLio.Silverlight.Controls.Popup
	{
	    #region DataMember

        private ListaVentaDetalle _ventaDetalle;
		public EventHandler CerroVentana;
		/// <summary>
		/// Set to true only in MarcarDetalle, when the last line gets verified, so closing the
		/// popup any other way reports false.
		/// </summary>
		private bool _esAceptar;
		private int _idEmpresa;
		private int _idSucursal;
        /// <summary>
        /// Seeded in Loaded from lines already marked and raised by one for each newly verified
        /// line; it is compared with the list count to decide when to close.
        /// </summary>
        private int _numeroVerificados;

		#endregion

		public PopupVerificarArticuloFactura(int idEmpresa, int idSucursal, ListaVentaDetalle detalle)
		{
			// Required to initialize variables
			InitializeComponent();
            _ventaDetalle = detalle;
			_idEmpresa = idEmpresa;
			_idSucursal= idSucursal;
			Loaded += PopupVerificarArticuloFactura_Loaded;
			
			txtCodigoBarras.OnControlAdelante += txtCodigoBarras_OnControlAdelante;
		    Closed += OnClosed;
		}

	    private void OnClosed(object sender, EventArgs eventArgs)
	    {
            // The bool is boxed into the sender argument, so a listener must cast sender to learn
            // whether all lines were verified.
            CerroVentana(_esAceptar, new EventArgs());
	    }

	    void txtCodigoBarras_OnControlAdelante(object sender, EventArgs e)
		{
			// Empty input sends no request.
			if(!string.IsNullOrEmpty(txtCodigoBarras.Text))
			{
                BuscarIdArticulo(txtCodigoBarras.Text);
			}
		}

        private void BuscarIdArticulo(string claveArticulo)
        {
            busy.IsBusy = true;
            new AjaxRequest
            {
                Uri = "Inventarios/BuscarIdArticulo",
                Params = new Dictionary<string, object>
                {
                  {"idEmpresa", _idEmpresa},
                  {"idSucursal", _idSucursal},
                  {"clave", claveArticulo}                  
                },
                AjaxResponse =(s, a)=>
                {
                    busy.IsBusy = false;
                    // The response text is parsed as an article id, and a value of zero or below
                    // means the code matched no article.
                    var idArticulo = long.Parse(a.Result);
                    if (idArticulo > 0)
                    {
                        MarcarDetalle(idArticulo);
                    }
                    else
                    {
                        imgValido.Visibility = Visibility.Collapsed;
                        imgInValido.Visibility = Visibility.Visible;
                        txtCodigoBarras.Text = "";
                        txtCodigoBarras.Foco(1);
                        Tools.TimerUnaSolaVez(1000, (_s, _a) =>
                        {
                            imgValido.Visibility = Visibility.Collapsed;
                            imgInValido.Visibility = Visibility.Collapsed;
                        });
                    }
                }
            }.Request(null, null);
        }

	    private void PopupVerificarArticuloFactura_Loaded(object sender, RoutedEventArgs e)
        {
            txtCodigoBarras.Foco(700);
            // Lines verified before the popup opened still count, so with 3 of 5 already marked
            // the label reads "3 de 5" and only two more scans are needed.
            var marcados = _ventaDetalle.Where(P=>P.Verificado);
            var verficados = marcados.Count();
            _numeroVerificados = verficados;
            lblNumero.Text = string.Format("{0} de {1}", verficados, _ventaDetalle.Count);
        }

        private void MarcarDetalle(long idArticulo)
        {
            var sex = false;
            // Only the first line whose article matches is examined. If that line is already
            // verified, the scan shows as valid but nothing is marked or counted.
            foreach (var detalle in _ventaDetalle)
            {
                if (detalle.Articulo.Id == idArticulo)
                {
                    if (!detalle.Verificado)
                    {
                        sex = true;
                        detalle.Verificado = true; 
                        imgValido.Visibility = Visibility.Visible;
                        imgInValido.Visibility = Visibility.Collapsed;
                        _numeroVerificados++;
                        lblNumero.Text = string.Format("{0} de {1}", _numeroVerificados, _ventaDetalle.Count);
                        // Example: with 5 lines and 4 verified, this scan raises the count to 5,
                        // which equals 5, so the result is accepted and the popup closes.
                        if (_numeroVerificados == _ventaDetalle.Count)
                        {
                            _esAceptar = true;
                            Close();
                        }
                        break;
                    }
                    imgValido.Visibility = Visibility.Visible;
                    imgInValido.Visibility = Visibility.Collapsed;
                    sex = true;
                    break;
                }
            }
            // sex is still false only when no line carries the article, which shows the invalid
            // icon.
            if (!sex)
            {
                imgValido.Visibility = Visibility.Collapsed;
                imgInValido.Visibility = Visibility.Visible;
            }
            // Both outcomes clear the box and call Foco for the next scan. The one-shot timer
            // callback later hides both icons.
            txtCodigoBarras.Text = "";
            txtCodigoBarras.Foco(1);
            Tools.TimerUnaSolaVez(1000, (s, a) =>
            {
                imgValido.Visibility = Visibility.Collapsed;
                imgInValido.Visibility = Visibility.Collapsed;
            });
        }
	}
}
