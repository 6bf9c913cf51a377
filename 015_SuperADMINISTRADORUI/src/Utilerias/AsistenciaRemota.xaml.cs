using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using System.Windows.Browser;

namespace SuperADMINISTRADOR.UI.Utilerias
{
	public partial class AsistenciaRemota : PaginaBase
	{
		public AsistenciaRemota()
		{
			InitializeComponent();
			this.Loaded += new RoutedEventHandler(AsistenciaRemota_Loaded);

			this.lblDescargarTV.Hipervinculo_onClick += new EventHandler(lblDescargarTV_Hipervinculo_onClick);

			this.img1.MouseLeftButtonUp += delegate
			{
				Ventas.PopupDiarioTiques pp = new Ventas.PopupDiarioTiques();
				pp.Show();
			};
		}

		void AsistenciaRemota_Loaded(object sender, RoutedEventArgs e)
		{
			// The lookup walks up the visual tree, so it is null when the control is not hosted
			// inside a PaginaBase and then the page settings are skipped.
			if(this.PaginaBase != null)
			{
				this.PaginaBase.Titulo = "Asistencia Remota.";
				this.PaginaBase.AyudaPagina = "Ayuda10-02Utilerias-AsistenciaRemota.htm";
				this.PaginaBase.ObtenerBarraBotones().Visibility = Visibility.Collapsed;
				this.PaginaBase.MostrarBotonImprimir = false;
				this.PaginaBase.MostrarRegistros = false;
			}
		}

		void lblDescargarTV_Hipervinculo_onClick(object sender, EventArgs e)
		{
			// The download opens through browser script in a new window, which the browser's popup
			// blocker may stop.
			HtmlPage.Window.Eval("window.open('http://descargas.example/ARCHIVOS/SADMIN2019/TeamViewer_Setup_es_7.zip')");
		}

		/// <summary>
		/// Este método obtiene el objeto que contiene a este control hato que sea PaginaBase.
		/// se utiliza para que un componente (control) acceda a métodos o propiedades que
		/// sólo tiene la pantalla PaginaBase.
		/// </summary>
		private PaginaBase PaginaBase
		{
			get
			{
				// Each access searches the parent chain again; the result is not cached.
				return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
			}
		}

		/// <summary>
		/// Este método obtiene la página principal del sistema. 
		/// </summary>
		private Home.Principal PaginaPrincipal
		{
			get
			{
				return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this);
			}
		}
	}
}
