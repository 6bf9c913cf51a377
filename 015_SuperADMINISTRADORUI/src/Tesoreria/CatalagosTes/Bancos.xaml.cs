/*
 * Maintains the bank catalog through the persistence control ctrlAP, which InicializarAP sets up
 * for Banco and ListaBanco entities. On the first Loaded, the page subscribes to the host's
 * form-complete event, which then loads the default entity and focuses cboClave. Each search
 * result is bound to LayoutRoot_Fuente. Before a save, a new bank gets Tipo 1, the same value the
 * generic search filters on. The general-information box edits the InformacionGenerica of the
 * bound Banco, and print opens a bank printing popup.
 */
#pragma warning disable 1591

namespace SuperADMINISTRADOR.UI.Tesoreria.CatalagosTes
{
	using System;
	using System.Windows;
	using System.Windows.Ink;
	using System.Windows.Media.Animation;
	using System.Windows.Controls;
	using VelleLio.Silverlight.Base;
	using VelleLio.Silverlight.Controls;
	using VelleLio.Silverlight.Controls.Core;
	using System.ServiceModel;
	using SuperADMINISTRADOR.UI.Core;
	using SuperADMINISTRADOR.UI.Servicios;
	using SuperADMINISTRADOR.UI.Home;
	using System.Windows.Printing;


	public partial class Bancos : PaginaBase
	{

		#region PaginaBase
		/// <summary>
		/// Looked up again on every read; the Loaded handler checks it for null before subscribing.
		/// </summary>
		private PaginaBase PaginaBase
		{

			get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
		}
		#endregion

		#region Paginaprincipal
		private SuperADMINISTRADOR.UI.Home.Principal Principal
		{
			get { return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this); }
		}
		#endregion

		/// <summary>
		/// True until the first Loaded, so the subscriptions there happen only once.
		/// </summary>
		private bool cargandoForma = true;

		/// <summary>
		/// Constructor Formularios SuperAdministrador
		/// </summary>
		public Bancos()
		{

			// Inicializa los Componentes
			InitializeComponent();

            //Inicaliza Contexto
            InicializarAP();


			Loaded += new RoutedEventHandler(Chequeras_Loaded);
			ctrlAP.AntesGrabarEntidad += new EventHandler(ctrlAP_AntesGrabarEntidad);


		}

		/// <summary>
		/// Handles the pre-save step: it adjusts the entity, then calls EjecutarGrabar itself to go
		/// on with the save.
		/// </summary>
		void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
		{
            // Id 0 marks a bank not yet saved; only those get Tipo 1, and existing records keep
            // their type.
            if (((Banco)ctrlAP.Entidad).Id == 0)
            {
                ((Banco)ctrlAP.Entidad).Tipo = 1;
            }
			ctrlAP.EjecutarGrabar();
            
		}



		#region Carga de form
		void Chequeras_Loaded(object sender, RoutedEventArgs e)
		{
			if (cargandoForma == true)
			{
				//Se llena catalogo
				if (PaginaBase != null)
				{
					// Once the host form is complete, RequestManager_FormComplete loads the first
					// entity.
					PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
					PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
					PaginaBase.AyudaPagina = "Ayuda07-01-4Tesoreria-Bancos.htm";
				}

				cargandoForma = false;

                txtInformacionGenerica.Aceptar_Click += new EventHandler(txtInformacionGenerica_Aceptar_Click);
                txtInformacionGenerica.AntesAbrirCaptura += new EventHandler(txtInformacionGenerica_AntesAbrirCaptura);

            }




	 
		}

        /// <summary>
        /// The box always gets an object to edit: the bank's own InformacionGenerica, or a new
        /// empty one when it is null.
        /// </summary>
        void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e)
        {
            txtInformacionGenerica.EntidadInformacionGenerica = (Object)((Banco)LayoutRoot_Fuente.DataContext).InformacionGenerica;

            if (((Banco)LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
            {
                txtInformacionGenerica.EntidadInformacionGenerica = new InformacionGenerica();
            }

            txtInformacionGenerica.Barra = PaginaBase.ObtenerBarraBotones();
            txtInformacionGenerica.Ap = ctrlAP;

        }

        /// <summary>
        /// The sender is the edited InformacionGenerica, stored back on the bound Banco.
        /// </summary>
        void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
        {

            ((Banco)LayoutRoot_Fuente.DataContext).InformacionGenerica = (InformacionGenerica)sender;
        }

        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Opened with a null argument, on each click.
            PopupImpresionBancos popup = new PopupImpresionBancos(null);
            popup.Show();
        }
		void RequestManager_FormComplete(object sender, EventArgs e)
		{
			// Requests the default entity keyed on "Clave", showing busy_banco, and focuses
			// cboClave once the entity arrives.
			ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.Default, 0, "Clave", busy_banco, (s, a) =>
			{
				cboClave.Foco(0);
			}, 0);

		}

		#endregion

		#region Inicializacion de Control Persistencia

		/// <summary>
		/// Inicializa el control de administracion de datos.
		/// </summary>
		private void InicializarAP()
		{
			// Definir Busy Indicator
			ctrlAP.Busy = busy_banco;
            // The entity type and list type tell ctrlAP what to deserialize.
            ctrlAP.TipoEntidad = typeof(Banco);
            ctrlAP.TipoEntidadLista = typeof(ListaBanco);
			ctrlAP.ControlFoco = "txtNombre";
			ctrlAP.ControlClave = "cboClave";
			ctrlAP.PropiedadClave = "Clave";
			// The generic search uses that catalog name with the filter "Tipo = 1", the type
			// ctrlAP_AntesGrabarEntidad gives new banks.
			ctrlAP.ResultadoObtenerBusquedaGenerica += (s, a) =>
			{
				SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Tesoreria-Cuenta_Bancaria_Checkera", "Tipo = 1");
			};

			ctrlAP.ResultadoClaveSiguiente += (s, a) =>
			{
				txtNombre.Focus();
			};

			ctrlAP.ResultadoBusqueda += new System.EventHandler(ctrlAP_ResultadoBusqueda);
			ctrlAP.ControlValidarDuplicado = "txtNombre";


		}
		#endregion


		#region Eventos de Control de Persistencia

		/// <summary>
		/// Se dispara al terminar la consulta solicitada por ctrlAP.ObtenerEntidad()
		/// </summary>
		/// <remarks>
		/// En el evento se muestra la entidad obtenida en el LayoutRoot(Grid) del ejemplo.
		/// </remarks>
		private void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
		{
			// Refreshes the record total before the entity is bound for display.
			ctrlAP.TotalRegistros();
			LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
		}
		#endregion

	}
}

#pragma warning restore 1591
