/*
 * Lets the user edit a SAT address in a popup, binding the layout to the given DireccionSAT or to
 * a new one once loaded. One ServiciosBusquedaGenerica serves every lookup field, and the lookups
 * cascade: state is filtered by country code, municipality and locality by state code, and colony
 * by the postal code's digits. A changed postal code fills state, municipality and locality,
 * either from the picked lookup row or from a server request. Accept and Cancel close the popup
 * and then raise CerroVentana with a flag and the edited object or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Catalagos
{
	public partial class ctrlDireccionSAT : VelleLio.Silverlight.Controls.Popup
	{
		public event EventHandler CerroVentana;
		/// <summary>
		/// Null here makes Loaded bind a fresh DireccionSAT instead.
		/// </summary>
		private DireccionSAT _direccion;

		public ctrlDireccionSAT(DireccionSAT direccion)
		{
			InitializeComponent();			
			_direccion = direccion;
			Loaded += new RoutedEventHandler(ctrlDireccionSAT_Loaded);

			btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);

			btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
			

			ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

			txtCiudad.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
			{
				if (a.Key.Equals(Key.F2))
				{
					if (string.IsNullOrEmpty(txtEstado.Text))
					{
						// Locality search needs a state code; after the alert, focus returns to
						// the state field.
						CajaAlerta.Mostrar("Primero indique la clave del Estado.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, delegate(object ss, EventArgs aa)
						{
							txtEstado.Foco(50);
						});
						return;
					}
						
					// Single quotes are doubled before the code is placed inside the quoted where
					// clause, so a typed ab'c becomes 'ab''c'.
					sbg.FiltrarBusqueda(a.Key, typeof(LocalidadSAT), txtCiudad, false, null, "Clave", 0, " where obj.ClaveEstado =  '" + txtEstado.Text.Replace("'", "''") + "'", false, "", "", null, "");
				}
			};
			txtMunicipio.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
			{
				if (a.Key.Equals(Key.F2))
				{
					if (string.IsNullOrEmpty(txtEstado.Text))
					{
						CajaAlerta.Mostrar("Primero indique la clave del Estado.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, delegate(object ss, EventArgs aa)
						{
							txtEstado.Foco(50);
						});
						return;
					}
						
					sbg.FiltrarBusqueda(a.Key, typeof(MunicipioSAT), txtMunicipio, false, null, "Clave", 0, " where obj.ClaveEstado = '" + txtEstado.Text.Replace("'", "''") + "'", false, "", "", null, "");
				}
			};
			// Unlike the state-based lookups, this passes every key through with no filter and no
			// F2 check.
			txtClavePais.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
			{
				sbg.FiltrarBusqueda(a.Key, typeof(PaisSAT), txtClavePais, false, null, "Clave", 0, "", false, "", "", null, "");
			};
			
			txtColonia.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
			{
				// Only digits of the postal code are kept, with null treated as empty; "12-345"
				// gives where obj.CodigoPostal = 12345, unquoted.
				sbg.FiltrarBusqueda(a.Key, typeof(ColoniaSAT), txtColonia, false, null, "Clave", 0, " where obj.CodigoPostal =  " + new string((txtCP.Text ?? "").Where(char.IsDigit).ToArray()), false, "", "", null, "");
			};

			txtCP.OnControlAdelante += delegate(object s, EventArgs a)
			{
				// ValorAnterior is set to "" so the ToString comparison below has a value to call
				// on.
				if (txtCP.ValorAnterior == null)
				{
					txtCP.ValorAnterior = "";
				}

				// Runs only when the code changed since last time; an emptied code clears the
				// three dependent fields.
				if (txtCP.Text != txtCP.ValorAnterior.ToString())
				{
					if (!string.IsNullOrEmpty(txtCP.Text))
					{
						BuscarCodigoPostal(txtCP.Text);
					}
					else
					{
						txtEstado.Text = "";
						txtMunicipio.Text = "";
						txtCiudad.Text = "";
					}
				}
			};

			txtEstado.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
			{
				if (a.Key.Equals(Key.F2))
				{
					// State search needs a country code first, mirroring the state check on
					// municipality and locality.
					if (string.IsNullOrEmpty(txtClavePais.Text))
					{
						CajaAlerta.Mostrar("Primero indique la clave del País.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, delegate(object ss, EventArgs aa)
						{
							txtClavePais.Foco(50);
						});
						return;
					}

					sbg.FiltrarBusqueda(a.Key, typeof(EstadoSAT), txtEstado, false, null, "ClaveEstado", 0, " where obj.ClavePais =  '" + txtClavePais.Text.Replace("'", "''") + "'", false, "", "", null, "");
				}
			};

			txtCP.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
			{
				sbg.FiltrarBusqueda(a.Key, typeof(CodigoPostalSAT), txtCP, false, delegate(object ss, EventArgs aa)
				{
					// The lookup hands back the picked CodigoPostalSAT as sender; its keys
					// overwrite state, municipality and locality.
					CodigoPostalSAT c = (CodigoPostalSAT)ss;
					if (c != null)
					{
						txtEstado.Text = c.ClaveEstado;
						txtMunicipio.Text = c.ClaveMunicipio;
						txtCiudad.Text = c.ClaveLocalidad;
					}

				}, "CodigoPostal", 0, "", false, "", "", null, "");
			};
		}
		void btnAceptar_Boton_Click(object sender, EventArgs e)
		{
			Close();
			// Sender is an object array: true plus the bound DireccionSAT, which holds any edits.
			CerroVentana(new object[] { true, LayoutRoot_Fuente.DataContext }, new EventArgs());
		}
		
		void btnCancelar_Boton_Click(object sender, EventArgs e)
		{
			Close();
            // Cancel reports false and no object.
            CerroVentana(new object[] { false, null }, new EventArgs());
		}

		void ctrlDireccionSAT_Loaded(object sender, RoutedEventArgs e)
		{
			if (_direccion == null)
			{
				LayoutRoot_Fuente.DataContext = new DireccionSAT();
			}
			else
			{
				LayoutRoot_Fuente.DataContext = _direccion;
			}
			// Country gets focus first because the state lookup depends on it.
			txtClavePais.Foco(1);
		}

		private void BuscarCodigoPostal(string codigo)
		{
			// Asynchronous; the JSON reply is turned into a CodigoPostalSAT whose keys overwrite
			// the three dependent fields when it arrives.
			new AjaxRequest()
			{
				Uri = "Configuracion/ObtenerCodigoPostalSAT",
				Params = new Dictionary<string, object> { { "codigopostal", codigo } },
				AjaxResponse = delegate(object s, System.Net.UploadStringCompletedEventArgs a)
				{
					var item = (CodigoPostalSAT)JsonManager.ConvertJsonToObject(typeof(CodigoPostalSAT), a.Result);
					txtEstado.Text = item.ClaveEstado;
					txtMunicipio.Text = item.ClaveMunicipio;
					txtCiudad.Text = item.ClaveLocalidad;
				}
			}.Request(null, null);
		}
	}
}
