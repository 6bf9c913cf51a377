/*
 * On load, asks the server for the users currently connected and binds the result to the user
 * list. The request is asynchronous, so the list fills only once the response arrives.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Utilerias
{
	public partial class Mensajeria : UserControl
	{
		public Mensajeria()
		{
			InitializeComponent();
			this.Loaded += new RoutedEventHandler(Mensajeria_Loaded);
		}

		void Mensajeria_Loaded(object sender, RoutedEventArgs e)
		{
			this.CargarUsuarios();
		}

		private void CargarUsuarios()
		{
			AjaxRequest ajax = new AjaxRequest();
			ajax.Params = new Dictionary<string, object>();
			ajax.Uri = "Utilerias/ObtenerUsuariosConectadosSL";
			ajax.AjaxResponse += (s, a) =>
			{
				// A failed request leaves the list as it was and shows no message.
				if (a.Error == null)
				{
					ListaUsuario usuarios = (ListaUsuario)JsonManager.ConvertJsonToObject(typeof(ListaUsuario), a.Result);
					lstUsuarios.ItemsSource = usuarios;
				}
			};
			ajax.Request();
		}
	}
}
