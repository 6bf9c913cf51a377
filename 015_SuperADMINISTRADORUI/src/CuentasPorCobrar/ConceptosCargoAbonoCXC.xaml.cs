/*
 * Maintains the charge and payment concepts for receivables by default, or for payables when built
 * with tipo 2. The constructor relabels the screen for payables, sets up the persistence control
 * ctrlAP and wires its events. Once the page has loaded, the enclosing page's FormComplete event
 * makes ctrlAP fetch a record by key. Each search result is bound to LayoutRoot_Fuente, and the
 * label is switched to Cargo or Abono depending on the key. The generic-information editor reads
 * from the bound entity and writes back to ctrlAP.Entidad.
 */
using System; 
using System.Windows; 
using System.Windows.Controls; 
using System.Windows.Ink; 
using System.Windows.Media.Animation; 
using VelleLio.Silverlight.Controls; 
using System.Windows.Controls.Primitives;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
	public partial class ConceptosCargoAbonoCXC : PaginaBase
	{
		#region Propiedades Dependientes
		/// <summary>
		/// Both properties look up the enclosing parent through ObtenerPadre each time they are
		/// read, rather than keeping a reference.
		/// </summary>
		private Principal PaginaPrincipal { get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, ""); } }
		private PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); } }
		#endregion Propiedades Dependientes
		#region Constructor
		/// <summary>
		/// A value of 2 selects payables; any other value keeps the receivables setup. It is read
		/// for entity types, the help page, the search title and the print popup.
		/// </summary>
		private int Tipo;
		public ConceptosCargoAbonoCXC(int tipo)
		{
			InitializeComponent();
			this.Tipo = tipo;
			if (tipo == 2)
			{
				fieldset1.Etiqueta = "Identificación del Concepto de Cargo/Abono de CXP";
				cboClave.NombreEntidad = "ConceptoCargoAbonoCuentaPorPagar";
				txtNombre.TextoAyuda = "Nombre del Concepto de Cargo/Abono de Cuentas por Pagar (30 caracteres).";
				cboClase.NombreEntidad = "ClaseCargoAbonoCuentaPorPagar";
				cboClase.PropiedadMapeo = "Clase.Id";
				cboClase.TextoAyuda = "Seleccione Tipo de Concepto para diferenciar su peración (3 dígitos). Ejemplo: 001=Factura/Recibo a Proveedor.";
			}
			// This call must come after Tipo is assigned, because InicializarAP reads it to pick
			// the entity and list types.
			InicializarAP();
			this.Loaded += new RoutedEventHandler(ConceptosCargoAbonoCXC_Loaded);
			cboClave.LostFocus += new RoutedEventHandler(cboClave_LostFocus);
			cboClave.ElementoSeleccionado += new EventHandler(cboClave_ElementoSeleccionado);
			txtInformacionGenerica.Aceptar_Click += new EventHandler(txtInformacionGenerica_Aceptar_Click);
			txtInformacionGenerica.AntesAbrirCaptura += new EventHandler(txtInformacionGenerica_AntesAbrirCaptura);
		}

		#endregion Constructor
		#region Eventos
		private void ConceptosCargoAbonoCXC_Loaded(object sender, RoutedEventArgs e)
		{
			PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
			if (PaginaBase != null)
			{
				PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
				// The help file name follows the same Tipo == 2 switch as the rest of the page.
				PaginaBase.AyudaPagina = (Tipo == 2) ? "Ayuda06-02CuentasPorPagar-Conceptos-Cargo-Abono-CxP.htm" : "Ayuda03-02CuentasPorCobrar-Conceptos-Cargo-Abono-CxC.htm";
			}
		}
		#endregion Eventos
		#region Metodos
		private void cboClave_ElementoSeleccionado(object sender, EventArgs e)
		{
			cboClase.OcultarLista();
		}
		/// <summary>
		/// Rejects typed keys above 200, which is the top of the 101-200 charge range shown in
		/// lblCargoAbono. For example, "250" raises the alert, and the callback clears the field
		/// and refocuses it. Text that does not parse leaves numero at 0 and passes this check.
		/// </summary>
		private void cboClave_LostFocus(object sender, RoutedEventArgs e)
		{
			int numero = 0;
			if (cboClave.Text != "")
			{
				int.TryParse(cboClave.Text, out numero);
				if (numero > 200)
				{
					CajaAlerta.Mostrar(
						"Debe indicar una clave válida.", enumTipoAlerta.Stop, enumTipoSecuenciaBotones.Aceptar,
						(ss, aa) => { cboClave.Text = ""; cboClave.Foco(); });
				}
			}
		}
		/// <summary>
		/// The bound entity is reached through dynamic. When it has no InformacionGenerica, a fresh
		/// instance is supplied so the editor still has an object to fill.
		/// </summary>
		private void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e)
		{
			txtInformacionGenerica.EntidadInformacionGenerica = ((dynamic)((FrameworkElement)this.LayoutRoot_Fuente).DataContext).InformacionGenerica;
			if (((dynamic)((FrameworkElement)this.LayoutRoot_Fuente).DataContext).InformacionGenerica == null)
			{
				txtInformacionGenerica.EntidadInformacionGenerica = (InformacionGenerica)new InformacionGenerica();
			}
			txtInformacionGenerica.Barra = PaginaBase.ObtenerBarraBotones();
			txtInformacionGenerica.Ap = ctrlAP;
		}
		/// <summary>
		/// The sender is the edited InformacionGenerica. After a search, ctrlAP.Entidad is the same
		/// object as the DataContext, so the binding sees the change.
		/// </summary>
		private void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
		{
			((dynamic)ctrlAP.Entidad).InformacionGenerica = ((InformacionGenerica)sender);
		}
		private void InicializarAP()
		{
			ctrlAP.Busy = this.busy_conceptoCXC;
			if (Tipo == 2)
			{
				ctrlAP.TipoEntidad = typeof(ConceptoCargoAbonoCuentaPorPagar);
				ctrlAP.TipoEntidadLista = typeof(ListaConceptoCargoAbonoCuentaPorPagar);
			}
			else
			{
				ctrlAP.TipoEntidad = typeof(ConceptoCargoAbonoCuentaPorCobrar);
				ctrlAP.TipoEntidadLista = typeof(ListaConceptoCargoAbonoCuentaPorCobrar);
			}
			// This is only the starting hint; ctrlAP_ResultadoBusqueda replaces it with Cargo or
			// Abono once a record is shown.
			this.lblCargoAbono.Text = "Del registro 1-100 Abonos y 101-200 Cargos";
			ctrlAP.ControlFoco = "txtNombre";
			ctrlAP.ControlClave = "cboClave";
			// cboClave supplies the value of the Clave key property; txtNombre receives focus and
			// is the field checked for duplicates.
			ctrlAP.PropiedadClave = "Clave";
			ctrlAP.ResultadoObtenerBusquedaGenerica += new EventHandler((s, a) =>
			{
				ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, (Tipo == 2) ? "Conceptos Cargos-Abonos CXP" : "Conceptos Cargos-Abonos CXC");
			});
			ctrlAP.ResultadoClaveSiguiente += new EventHandler((s, a) =>
			{
				this.txtNombre.Focus();
			});
			ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);
			ctrlAP.ControlValidarDuplicado = "txtNombre";
		}
		private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
		{
			ChildWindow ventanaImpresionListado = new PopupImpresionConceptoCXC(this.Tipo);
			ventanaImpresionListado.Show();
		}
		private void RequestManager_FormComplete(object sender, EventArgs e)
		{
			// This is the first fetch, run once the enclosing form completes; the callback then
			// puts focus on the key box.
			ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.PorNoIdentificador, 0, "Clave", busy_conceptoCXC, new EventHandler((s, a) =>
			{
				cboClave.Foco(700);
			}));
		}
		private void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
		{
			cboClase.OcultarLista();
			ctrlAP.TotalRegistros();
			((FrameworkElement)this.LayoutRoot_Fuente).DataContext = ctrlAP.Entidad;
			// Keys 1-100 are payments and 101-200 are charges, so a Clave of 150 shows "Cargo" and
			// 100 shows "Abono".
			this.lblCargoAbono.Text = ((((dynamic)ctrlAP.Entidad).Clave) > 100) ? "Cargo" : "Abono";
		}
		private void txtDecimalesRedondear_CajaTexto_TextChanged(object sender, EventArgs e)
		{
			var str = sender.ToString();
		}
		private void etiqueta1_Hipervinculo_onClick(object sender, EventArgs e)
		{
			// Opens the exchange-rate screen through the main page.
			PaginaPrincipal.AbrirPantalla("Tipos de Cambio", null, null,
										  "", false, true, null, 0, 1);
		}
		#endregion Metodos
	}
}
