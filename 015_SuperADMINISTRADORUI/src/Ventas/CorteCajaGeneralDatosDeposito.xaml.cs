/*
 * A popup where the user picks a bank and a bank account for a cash-register cut's deposit. Each
 * choice is written back into the CorteCajaGeneral object passed in, and accepting raises
 * AceptoDatosDeposito. Choosing a bank reloads the account combo for that bank through
 * CambioBanco. Choosing an account fetches its full record and shows its account text. Once the
 * form has loaded, a bank and account already on the object are preselected in that order, because
 * the account list has to be reloaded for the bank before the account id can be selected.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.UserControls;

namespace SuperADMINISTRADOR.UI.Ventas
{
	public partial class CorteCajaGeneralDatosDeposito : Popup
	{
		#region EVENTOS
		public event EventHandler AceptoDatosDeposito;
		#endregion
		
		#region ATRIBUTOS
		private CorteCajaGeneral _corteCaja;
		private bool _permisoCatalogos;
		#endregion
		
		#region INICIALIZAR
		public CorteCajaGeneralDatosDeposito(CorteCajaGeneral corteCaja, bool permisoCatalogos)
		{
			InitializeComponent();
			
			_corteCaja = corteCaja;
			
			this.Loaded += CorteCajaGeneralDatosDeposito_Loaded;
			_permisoCatalogos = permisoCatalogos;
			
			// Picking a bank reloads the account list for that bank, then moves focus to the
			// account combo.
			cboBanco.ElementoSeleccionado += (s, a) => CambioBanco(cboBanco.SelectedId, (ss, aa) => {
				cboCuentaBancaria.Foco();
			});
			cboCuentaBancaria.ElementoSeleccionado += (s, a) => {
				// Replaces the cut's CuentaBancaria with the full record fetched by id, so the
				// label can show its text. If the fetch returns null, the label keeps its previous
				// text.
				ServiciosBanco.ObterCuentaBancaria(cboCuentaBancaria.SelectedId, (ss, aa) => {
					_corteCaja.CuentaBancaria = (CuentaBancaria)ss;
					
					if (_corteCaja.CuentaBancaria!=null)
					{
						lblDatosCuentaBancaria.Text	 = _corteCaja.CuentaBancaria.CuentaBanco;
					}
				});
			};
				
			btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
			btnCancelar.Boton_Click += (s, a) => {
				this.Close();
			};
			
			cboBanco.EsHipervinculo = _permisoCatalogos;
			// Opens the bank catalog only with catalog permission. When the catalog closes, the
			// bank list is reloaded with the filter "entidad.Tipo=1" so that changes appear.
			cboBanco.Hipervinculo_onClick += (s, a) => {
				if (_permisoCatalogos)
				{		
					ServiciosBanco.AbrirCatalogoBancos((ss, aa) => {
						cboBanco.Recargar("entidad.Tipo=1", (sss, aaa) => {
							cboBanco.Foco();
						}, null, "0");
					});
				}
			};
			
			cboCuentaBancaria.EsHipervinculo = _permisoCatalogos;
			cboCuentaBancaria.Hipervinculo_onClick += (s, a) => {
				if (_permisoCatalogos)
				{		
					ServiciosBanco.AbrirCatalogoCuentaBancaria((ss, aa) => {
						// When the account catalog closes, the account list is reloaded for the
						// currently selected bank so new accounts show up.
						CambioBanco(cboBanco.SelectedId, (sss, aaa) => {
							cboCuentaBancaria.Foco();
						});
					});
				}
			};
		}
		#endregion
		
		#region METODOS
		private void CorteCajaGeneralDatosDeposito_Loaded(object sender, RoutedEventArgs e)
		{
			// Waits for the popup's requests to finish so the combos have items before SelectedId
			// is set. The account is selected only inside the CambioBanco callback, after its
			// bank's account list has loaded.
			this.PopupBase.RequestManager.FormComplete += (s, a) => {
				if (_corteCaja.Banco!=null)
				{
					cboBanco.SelectedId = _corteCaja.Banco.Id;
					CambioBanco(_corteCaja.Banco.Id, (ss, aa) => {
						if (_corteCaja.CuentaBancaria!=null)
						{
							cboCuentaBancaria.SelectedId = _corteCaja.CuentaBancaria.Id;
							lblDatosCuentaBancaria.Text	 = _corteCaja.CuentaBancaria.CuentaBanco;
						}
						
						cboBanco.Foco();
					});
				}
				else
				{
					cboBanco.Foco();
				}
			};
		}
		
		private void btnAceptar_Boton_Click(object sender, EventArgs e)
		{
			// Only ids above zero are written back, so an empty selection leaves the existing
			// Banco or CuentaBancaria on the cut as it was. The new objects carry only the Id.
			if (cboBanco.SelectedId>0)
			{
				_corteCaja.Banco = new Banco {Id=cboBanco.SelectedId};
			}
			
			if (cboCuentaBancaria.SelectedId>0)
			{
				_corteCaja.CuentaBancaria = new CuentaBancaria {Id=cboCuentaBancaria.SelectedId};
			}
			
			// The cut object itself is passed as the sender to subscribers.
			if (AceptoDatosDeposito!=null)
				AceptoDatosDeposito(_corteCaja, new EventArgs());
			
			this.Close();
		}

		private void CambioBanco(int idBanco, EventHandler callback = null)
		{
			// The filter is built from the bank id: bank 7 gives "entidad.Banco.Id=7". Once the
			// reload finishes, the callback, if any, is called with a null sender.
			cboCuentaBancaria.Recargar("entidad.Banco.Id=" + idBanco, (s, a) => {
				if (callback!= null)
					callback(null, new EventArgs());
			}, null, "0");
		}
		#endregion
	}
}
