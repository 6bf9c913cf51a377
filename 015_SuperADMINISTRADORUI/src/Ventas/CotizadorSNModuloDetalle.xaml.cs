/*
 * Shows a popup that describes one of fourteen numbered product modules. The caller passes a
 * module number to the constructor, which keeps it in a field. When the popup raises Loaded, the
 * handler writes a heading and three Spanish bullet lines into four labels. All of the text is
 * fixed in code, and a number outside 1 to 14 changes nothing.
 */
using System.Windows;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Ventas
{
	public partial class CotizadorSNModuloDetalle : Popup
	{
		/// <summary>
		/// Module number from the caller. It is read only in the Loaded handler, so it decides
		/// which text appears once the popup has loaded.
		/// </summary>
		private int _modulo;

		/// <summary>
		/// InitializeComponent must run first, because it creates the labels that the Loaded
		/// handler writes to.
		/// </summary>
		public CotizadorSNModuloDetalle(int modulo)
		{
			InitializeComponent();

			_modulo = modulo;

			// The labels are not filled here; they are filled when Loaded fires. Constructing the
			// popup without ever loading it leaves the labels as the XAML defines them.
			Loaded += new RoutedEventHandler(CotizadorSNModuloDetalle_Loaded);
		}

		/// <summary>
		/// Picks one fixed block of text by module number and writes it into lblNombreModulo and
		/// lblModuloDetalle1 through lblModuloDetalle3.
		/// </summary>
		void CotizadorSNModuloDetalle_Loaded(object sender, RoutedEventArgs e)
		{
			// Each case from 1 to 14 sets all four labels, so no label keeps text from an earlier
			// module within the same call. For example, _modulo = 3 gives the inventory heading
			// plus three lines about warehouses, stock locations and costing.
			switch (_modulo)
			{
				// Case 1 covers sales and electronic invoicing (CFDI).
				case 1:
					// Each heading starts with the same number as its case label. The number the
					// user sees therefore matches the value passed to the constructor.
					lblNombreModulo.Text = "1.- Módulo de Ventas y/o Administración CFDI:";
					lblModuloDetalle1.Text = "- Emita su Facturación Electrónica apegada a los lineamientos de las adecuaciones fiscales.";
					lblModuloDetalle2.Text = "- Gestione cualquier tipo de comprobante de venta (Ticket, Pedido, Cotización, Nota de Crédito, etc.) por línea de producto, que requiera su empresa.";
					lblModuloDetalle3.Text = "- Otorgue precios especiales y actualice con la rapidez necesaria sus distintas listas de precios y promociones.";
					// Every case ends in break, so exactly one block of text is applied.
					break;
				case 2:
					lblNombreModulo.Text = "2.- Módulo de Cuentas por Cobrar:";
					lblModuloDetalle1.Text = "- Administre de forma global toda la información de sus clientes en su empresa.";
					lblModuloDetalle2.Text = "- Emita y controle sus estados de cuentas de sus clientes, mejorando su relación con ellos, siguiendo de cerca sus saldos pendientes.";
					lblModuloDetalle3.Text = "- Planifique su cartera de clientes de manera eficiente.";
					break;
				case 3:
					lblNombreModulo.Text = "3.- Módulo de Inventarios:";
					lblModuloDetalle1.Text = "- Monitoree el orden de sus productos por medio de múltiples almacenes ya sean físicos o virtuales, así como el stock de sus artículos.";
					lblModuloDetalle2.Text = "- Visualice la localización exacta de sus productos dentro de sus almacenes y mantenga los mínimos e ideales de stock con los cuales su empresa puede funcionar.";
					lblModuloDetalle3.Text = "- Mantenga sus costos actualizados mediante el método de costeo de su preferencia.";
					break;
				case 4:
					lblNombreModulo.Text = "4.- Módulo de Compras:";
					lblModuloDetalle1.Text = "- Monitoree sus órdenes de compra de las adquisiciones pendientes de ser surtidas.";
					lblModuloDetalle2.Text = "- Convierta la factura de su proveedor en una compra automática.";
					lblModuloDetalle3.Text = "- Planifique y de seguimiento a sus solicitudes de compra en tiempo real entre sus departamentos de ventas y compras.";
					break;
				// Cases 2 and 5 mirror each other: receivables for customers and payables for
				// suppliers.
				case 5:
					lblNombreModulo.Text = "5.- Módulo de Cuentas por Pagar:";
					lblModuloDetalle1.Text = "- Administre de forma global toda la información de sus proveedores de su empresa.";
					lblModuloDetalle2.Text = "- Emita y controle sus estados de cuentas de sus proveedores, mejorando su relación con ellos, siguiendo de cerca sus saldos pendientes.";
					lblModuloDetalle3.Text = "- Planifique su cartera de proveedores de manera eficiente.";
					break;
				case 6:
					lblNombreModulo.Text = "6.- Módulo de Tesorería:";
					lblModuloDetalle1.Text = "- Controle las operaciones de bancos al instante.";
					lblModuloDetalle2.Text = "- Gestione sus conciliaciones bancarias de manera eficiente.";
					lblModuloDetalle3.Text = "- Administre los préstamos que se adquieren y que se otorgan.";
					break;
				case 7:
					lblNombreModulo.Text = "7.- Módulo de Comisiones a Vendedores y/o Trabajadores:";
					lblModuloDetalle1.Text = "- Gestione sus comisiones configurándolas de acuerdo a sus necesidades básicas.";
					lblModuloDetalle2.Text = "- Entregue sus comisiones al momento que lo requiera.";
					lblModuloDetalle3.Text = "- Administre sus comisiones por perfil de grupos de vendedores.";
					break;
				// Case 8 is about accounting entries (pólizas). Its third line says entries can
				// come from any contracted module.
				case 8:
					lblNombreModulo.Text = "8.- Módulo de Generación de Pólizas:";
					lblModuloDetalle1.Text = "- Administre y configure sus pólizas de acuerdo a sus requerimientos contables y/o fiscales.";
					lblModuloDetalle2.Text = "- Gestione su contabilidad con anticipación de acuerdo a sus procesos.";
					lblModuloDetalle3.Text = "- Genere pólizas de cualquier módulo contratado.";
					break;
				// Case 9 refers to the Mexican tax authority (SAT) and its XML accounting files.
				case 9:
					lblNombreModulo.Text = "9.- Módulo de Contabilidad Electrónica SAT:";
					lblModuloDetalle1.Text = "- Mantenga actualizada su contabilidad de acuerdo a los requerimientos fiscales SAT.";
					lblModuloDetalle2.Text = "- Deprecie sus activos fijos en automático.";
					lblModuloDetalle3.Text = "- Genere sus XML solicitados por el SAT (Buzón Fiscal).";
					break;
				case 10:
					lblNombreModulo.Text = "10.- Módulo de Producción y/u Órdenes de Servicio/Reparaciones:";
					lblModuloDetalle1.Text = "- Emite parámetros de calificación de calidad de acuerdo a la composición de los productos fabricados.";
					lblModuloDetalle2.Text = "- Permite la gestión de artículos por lote garantizando la trazabilidad externa (Compras y Ventas por tipo de artículo).";
					lblModuloDetalle3.Text = "- Gestione sus indicadores de producción y configúrelos de acuerdo a sus necesidades.";
					break;
				// Unlike the other headings, case 11's heading does not begin with "Módulo".
				case 11:
					lblNombreModulo.Text = "11.- Administración de Clientes/Proyectos/CRM o interfaz con otros sistemas:";
					lblModuloDetalle1.Text = "- Proporcione el mejor servicio a sus clientes teniendo la oportunidad de conseguir mayores ventas por medio del control de sus necesidades.";
					lblModuloDetalle2.Text = "- Administre y lleve a cabo el análisis de sus precios, campañas de marketing, bonos por cumplimiento de cuota, para estrechar vínculos garantizando un servicio post-venta óptimo.";
					lblModuloDetalle3.Text = "- Mediante su interconexión con el correo electrónico conseguiremos informar de forma automática los estatus de sus leads y de nuevas oportunidades buscando la respuesta adecuada en cada petición.";
					break;
				case 12:
					lblNombreModulo.Text = "12.- Módulo de Tickets o Venta al Público en General:";
					lblModuloDetalle1.Text = "- Vincule sus tickets de venta con los módulos de Inventarios, Ventas y Cuentas por Cobrar.";
					lblModuloDetalle2.Text = "- Emita su Factura a partir de sus tickets de consumo, al momento que lo requieran sus clientes.";
					lblModuloDetalle3.Text = "- Coordine en tiempo y forma su corte de caja diario de acuerdo a las necesidades de su negocio.";
					break;
				case 13:
					lblNombreModulo.Text = "13.- Módulo de Facturación de Tickets por Internet:";
					lblModuloDetalle1.Text = "- Envíe mediante un E-mail automático la notificación a sus clientes su comprobante fiscal digital por internet.";
					lblModuloDetalle2.Text = "- Emita reportes de sus facturas por Internet.";
					lblModuloDetalle3.Text = "- Procese su factura desde donde usted se encuentre.";
					break;
				// Case 14, e-commerce, is the highest number this popup has text for.
				case 14:
					lblNombreModulo.Text = "14.- Módulo de Comercio Electrónico o Ventas por Internet:";
					lblModuloDetalle1.Text = "- Publique sus productos de su empresa desde internet y factúrelos.";
					lblModuloDetalle2.Text = "- Aproveche la potencia de gestión de SuperADMINISTRADOR para crear la plataforma electrónica be b2 to b2.";
					lblModuloDetalle3.Text = "- Potencie sus ventas y mejore la relación con sus clientes mediante el mejor complemento de su actividad comercial.";
					break;
				// Any other value, such as 0, 15 or a negative number, falls here. The labels then
				// keep whatever text the XAML gives them.
				default:
					break;
			}
		}
	}
}
