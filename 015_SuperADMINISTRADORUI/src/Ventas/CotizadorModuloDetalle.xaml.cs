/*
 * Fills a popup's title label and up to three detail labels with fixed Spanish descriptions of a
 * sellable module, picked by two integers given at construction. The constructor only stores the
 * module and system numbers and hooks the Loaded event, so no text is written until the popup is
 * loaded. On load, the system number picks one of two catalogues: system 1 covers business modules
 * such as sales, receivables and inventory, and any other value covers payroll features. The
 * module number then picks one entry within that catalogue. A number with no matching case leaves
 * every label as the XAML markup set it.
 */
using VelleLio.Silverlight.Controls;
using System.Windows;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class CotizadorModuloDetalle : Popup
    {
        #region Miembros

        /// <summary>
        /// Module number fixed at construction and read only by the Loaded handler; it picks the
        /// switch case, so it is 1 to 14 for system 1 and 1 to 15 for any other system. Any other
        /// value sets no text.
        /// </summary>
        private int _modulo;
        /// <summary>
        /// Selects the catalogue: only the exact value 1 picks the first one, and every other
        /// value, including 0 and negatives, falls through to the second.
        /// </summary>
        private int _sistema;

        #endregion

        #region Constructor

        /// <summary>
        /// Because sistema defaults to 1, a caller that passes only a module number always gets the
        /// first catalogue. For example, new CotizadorModuloDetalle(3) shows the inventory entry,
        /// while new CotizadorModuloDetalle(3, 2) shows the IMSS/INFONAVIT entry of the second
        /// catalogue.
        /// </summary>
        public CotizadorModuloDetalle(int modulo, int sistema = 1)
        {
            // InitializeComponent must run first because it loads the XAML and assigns the named
            // label fields that the Loaded handler later writes to.
            this.InitializeComponent();

            // Both values are stored before the handler is attached. By the time Loaded fires, the
            // handler reads the final choice, and this constructor is the only place that sets
            // them.
            this._modulo = modulo;
            this._sistema = sistema;

            // The handler is never detached. If Loaded is raised again, the same strings are
            // simply written again, so repeated loads give the same display.
            this.Loaded += CotizadorModuloDetalle_Loaded;
        }

        #endregion

        /// <summary>
        /// Writes the label text for the stored system and module pair. The two if blocks test
        /// _sistema == 1 and _sistema != 1, so exactly one of them runs on each load.
        /// </summary>
        void CotizadorModuloDetalle_Loaded(object sender, RoutedEventArgs e)
        {
            // First catalogue. Every case from 1 to 14 assigns the title and all three detail
            // labels, so no text from the markup stays visible when the module number matches.
            if (_sistema == 1)
            {
                // Here the number in each title matches the case value; for example, case 5 shows
                // "5.- Módulo de Cuentas por Pagar:". A module value of 0 or 15 matches no case
                // and leaves the labels unchanged.
                switch (_modulo)
                {
                    case 1:
                        this.lblNombreModulo.Text = "1.- Módulo de Ventas y/o Administración CFDI:";
                        this.lblModuloDetalle1.Text = "- Emita su Facturación Electrónica apegada a los lineamientos de las adecuaciones fiscales.";
                        this.lblModuloDetalle2.Text = "- Gestione cualquier tipo de comprobante de venta (Ticket, Pedido, Cotización, Nota de Crédito, etc.) por línea de producto, que requiera su empresa.";
                        this.lblModuloDetalle3.Text = "- Otorgue precios especiales y actualice con la rapidez necesaria sus distintas listas de precios y promociones.";
                        break;
                    case 2:
                        this.lblNombreModulo.Text = "2.- Módulo de Cuentas por Cobrar:";
                        this.lblModuloDetalle1.Text = "- Administre de forma global toda la información de sus clientes en su empresa.";
                        this.lblModuloDetalle2.Text = "- Emita y controle sus estados de cuentas de sus clientes, mejorando su relación con ellos, siguiendo de cerca sus saldos pendientes.";
                        this.lblModuloDetalle3.Text = "- Planifique su cartera de clientes de manera eficiente.";
                        break;
                    case 3:
                        this.lblNombreModulo.Text = "3.- Módulo de Inventarios:";
                        this.lblModuloDetalle1.Text = "- Monitoree el orden de sus productos por medio de múltiples almacenes ya sean físicos o virtuales, así como el stock de sus artículos.";
                        this.lblModuloDetalle2.Text = "- Visualice la localización exacta de sus productos dentro de sus almacenes y mantenga los mínimos e ideales de stock con los cuales su empresa puede funcionar.";
                        this.lblModuloDetalle3.Text = "- Mantenga sus costos actualizados mediante el método de costeo de su preferencia.";
                        break;
                    case 4:
                        this.lblNombreModulo.Text = "4.- Módulo de Compras:";
                        this.lblModuloDetalle1.Text = "- Monitoree sus órdenes de compra de las adquisiciones pendientes de ser surtidas.";
                        this.lblModuloDetalle2.Text = "- Convierta la factura de su proveedor en una compra automática.";
                        this.lblModuloDetalle3.Text = "- Planifique y de seguimiento a sus solicitudes de compra en tiempo real entre sus departamentos de ventas y compras.";
                        break;
                    case 5:
                        this.lblNombreModulo.Text = "5.- Módulo de Cuentas por Pagar:";
                        this.lblModuloDetalle1.Text = "- Administre de forma global toda la información de sus proveedores de su empresa.";
                        this.lblModuloDetalle2.Text = "- Emita y controle sus estados de cuentas de sus proveedores, mejorando su relación con ellos, siguiendo de cerca sus saldos pendientes.";
                        this.lblModuloDetalle3.Text = "- Planifique su cartera de proveedores de manera eficiente.";
                        break;
                    // Cases 6 to 9 follow the same pattern of three detail lines: treasury,
                    // commissions, accounting policies and electronic accounting.
                    case 6:
                        this.lblNombreModulo.Text = "6.- Módulo de Tesorería:";
                        this.lblModuloDetalle1.Text = "- Controle las operaciones de bancos al instante.";
                        this.lblModuloDetalle2.Text = "- Gestione sus conciliaciones bancarias de manera eficiente.";
                        this.lblModuloDetalle3.Text = "- Administre los préstamos que se adquieren y que se otorgan.";
                        break;
                    case 7:
                        this.lblNombreModulo.Text = "7.- Módulo de Comisiones a Vendedores y/o Trabajadores:";
                        this.lblModuloDetalle1.Text = "- Gestione sus comisiones configurándolas de acuerdo a sus necesidades básicas.";
                        this.lblModuloDetalle2.Text = "- Entregue sus comisiones al momento que lo requiera.";
                        this.lblModuloDetalle3.Text = "- Administre sus comisiones por perfil de grupos de vendedores.";
                        break;
                    case 8:
                        this.lblNombreModulo.Text = "8.- Módulo de Generación de Pólizas:";
                        this.lblModuloDetalle1.Text = "- Administre y configure sus pólizas de acuerdo a sus requerimientos contables y/o fiscales.";
                        this.lblModuloDetalle2.Text = "- Gestione su contabilidad con anticipación de acuerdo a sus procesos.";
                        this.lblModuloDetalle3.Text = "- Genere pólizas de cualquier módulo contratado.";
                        break;
                    case 9:
                        this.lblNombreModulo.Text = "9.- Módulo de Contabilidad Electrónica SAT:";
                        this.lblModuloDetalle1.Text = "- Mantenga actualizada su contabilidad de acuerdo a los requerimientos fiscales SAT.";
                        this.lblModuloDetalle2.Text = "- Deprecie sus activos fijos en automático.";
                        this.lblModuloDetalle3.Text = "- Genere sus XML solicitados por el SAT (Buzón Fiscal).";
                        break;
                    case 10:
                        this.lblNombreModulo.Text = "10.- Módulo de Producción y/u Órdenes de Servicio/Reparaciones:";
                        this.lblModuloDetalle1.Text = "- Emite parámetros de calificación de calidad de acuerdo a la composición de los productos fabricados.";
                        this.lblModuloDetalle2.Text = "- Permite la gestión de artículos por lote garantizando la trazabilidad externa (Compras y Ventas por tipo de artículo).";
                        this.lblModuloDetalle3.Text = "- Gestione sus indicadores de producción y configúrelos de acuerdo a sus necesidades.";
                        break;
                    // Case 11's title has no "Módulo de" prefix, unlike the cases around it, but
                    // it is written to the same labels as every other case.
                    case 11:
                        this.lblNombreModulo.Text = "11.- Administración de Clientes/Proyectos/CRM o interfaz con otros sistemas:";
                        this.lblModuloDetalle1.Text = "- Proporcione el mejor servicio a sus clientes teniendo la oportunidad de conseguir mayores ventas por medio del control de sus necesidades.";
                        this.lblModuloDetalle2.Text = "- Administre y lleve a cabo el análisis de sus precios, campañas de marketing, bonos por cumplimiento de cuota, para estrechar vínculos garantizando un servicio post-venta óptimo.";
                        this.lblModuloDetalle3.Text = "- Mediante su interconexión con el correo electrónico conseguiremos informar de forma automática los estatus de sus leads y de nuevas oportunidades buscando la respuesta adecuada en cada petición.";
                        break;
                    case 12:
                        this.lblNombreModulo.Text = "12.- Módulo de Tickets o Venta al Público en General:";
                        this.lblModuloDetalle1.Text = "- Vincule sus tickets de venta con los módulos de Inventarios, Ventas y Cuentas por Cobrar.";
                        this.lblModuloDetalle2.Text = "- Emita su Factura a partir de sus tickets de consumo, al momento que lo requieran sus clientes.";
                        this.lblModuloDetalle3.Text = "- Coordine en tiempo y forma su corte de caja diario de acuerdo a las necesidades de su negocio.";
                        break;
                    case 13:
                        this.lblNombreModulo.Text = "13.- Módulo de Facturación de Tickets por Internet:";
                        this.lblModuloDetalle1.Text = "- Envíe mediante un E-mail automático la notificación a sus clientes su comprobante fiscal digital por internet.";
                        this.lblModuloDetalle2.Text = "- Emita reportes de sus facturas por Internet.";
                        this.lblModuloDetalle3.Text = "- Procese su factura desde donde usted se encuentre.";
                        break;
                    // Last case of the first catalogue, so module values above 14 with system 1
                    // show only what the XAML defines.
                    case 14:
                        this.lblNombreModulo.Text = "14.- Módulo de Comercio Electrónico o Ventas por Internet:";
                        this.lblModuloDetalle1.Text = "- Publique sus productos de su empresa desde internet y factúrelos.";
                        this.lblModuloDetalle2.Text = "- Aproveche la potencia de gestión de SuperADMINISTRADOR para crear la plataforma electrónica be b2 to b2.";
                        this.lblModuloDetalle3.Text = "- Potencie sus ventas y mejore la relación con sus clientes mediante el mejor complemento de su actividad comercial.";
                        break;
                }
            }


            // Second catalogue, for any system value other than 1. Here cases may set fewer than
            // three detail labels. Any label a case does not assign keeps the text from the
            // markup, because nothing here clears it first.
            if(_sistema != 1)
            {
                // In this branch the number printed in the title does not equal the case value.
                // Cases 1 and 2 have no number, case 3 shows "1.-" and case 14 shows "12.-", so
                // titles 3 to 14 run two behind the case values, while case 15 shows "15.-".
                switch (_modulo)
                {
                    // Cases 1 and 2 describe payroll modes (commercial and industrial) rather than
                    // numbered modules. Both set all three detail labels.
                    case 1:
                        this.lblNombreModulo.Text = "Modalidad Comercial:";
                        this.lblModuloDetalle1.Text = "- Elabora la Nómina de períodos semanales, quincenales, mensuales, decenales y período especial (catorcenal). Tiene gran flexibilidad para hacer ajustes y correcciones.";
                        this.lblModuloDetalle2.Text = "- Cálculo de percepciones, deducciones, prestaciones y carga social.";
                        this.lblModuloDetalle3.Text = "- Los conceptos que se repiten en varias nómina y/o para varios empleados se instalan en un archivo de REPETITIVOS con la posibilidad de controlar saldos que aumentan (ahorros) o disminuyen (préstamos).";
                        break;
                    case 2:
                        this.lblNombreModulo.Text = "Modalidad Industrial:";
                        this.lblModuloDetalle1.Text = "- Destajos.";
                        this.lblModuloDetalle2.Text = "- Sueldos en garantía.";
                        this.lblModuloDetalle3.Text = "- Emisión de recibos de Nómina CFDI.";
                        break;
                    // Case 3 is the last case in this catalogue that fills all three detail
                    // labels. Cases 4 to 15 assign either one or two of them.
                    case 3:
                        this.lblNombreModulo.Text = "1.- MÓDULO DE CÉDULA IMSS/INFONAVIT Y DECLARACIÓN ANUAL DE RIESGOS:";
                        this.lblModuloDetalle1.Text = "- Permite elaborar la liquidación mensual del IMSS, SAR e INFONAVIT, considerando la información de la base de datos de nómina y tiene gran flexibilidad para hacer ajustes y correcciones. Emisión de la Cédula de Créditos INFONAVIT, determina diferencias de los retenido contra lo que se debe pagar, Exporta al SUA los trabajadores, movimientos e incidencias del mes evitando así la doble captura al elaborar la liquidación del IMSS e INFONAVIT.";
                        this.lblModuloDetalle2.Text = "- Calcula, imprime y exporta los nuevos salarios integrados mixtos y variables para el siguiente bimestre y los actualiza en el catálogo de empleados. Estos movimientos pueden ser enviados al IMSS a través de DISPMAG o vía IDSE.";
                        this.lblModuloDetalle3.Text = "- Calcula y emite la Declaración Anual del Grado de Riesgo.";
                        break;
                    // Two detail labels only: lblModuloDetalle3 is not written, so it keeps its
                    // markup text when this module is shown.
                    case 4:
                        this.lblNombreModulo.Text = "2.- MÓDULO DE PÓLIZAS DE NÓMINA Y PROVISIONES:";
                        this.lblModuloDetalle1.Text = "- Calcula automáticamente la Póliza de Nómina considerando percepciones, deducciones y neto a pagar, se pueden incluir provisiones, cálculo automático de la póliza de provisiones tomando en cuenta cuotas patronales y demás carga social,  capacidad de exportar un archivo tipo texto, de las pólizas de nómina y de provisiones, a cualquier sistema contable.";
                        this.lblModuloDetalle2.Text = "- Listado opcional de detalle de póliza a nivel trabajador y estructura de código contable de hasta 30 caracteres alfanuméricos, considerando hasta nueve niveles de cuentas y subcuentas, configurable a las necesidades del cliente.";
                        break;
                    // Like case 4, this case sets details 1 and 2 and leaves lblModuloDetalle3 as
                    // it was.
                    case 5:
                        this.lblNombreModulo.Text = "3.- MÓDULO DE HISTÓRICO DE NÓMINAS:";
                        this.lblModuloDetalle1.Text = "- Permite obtener por medio de consultas y reportes información por período de nómina, mes año o un rango de fechas a nivel trabajador, departamento, centro de costos, nómina o total general.";
                        this.lblModuloDetalle2.Text = "- Mantiene un histórico de las altas, reingresos, bajas, modificaciones de salarios, incapacidades, ausentismos y otros datos especiales del usuario, provee consultas y emite reportes de datos históricos o estadísticos en un rango de períodos, meses, fechas y/o conceptos de nómina.";
                        break;
                    // Cases 6 and 7 set only lblModuloDetalle1, so detail labels 2 and 3 keep the
                    // markup text.
                    case 6:
                        this.lblNombreModulo.Text = "4.- MÓDULO DE AGUINALDOS, NÓMINA ESPECIAL Y/O RETROACTIVOS:";
                        this.lblModuloDetalle1.Text = "- Calcula las nóminas de aguinaldos, así como el ISPT y los conceptos exentos del mismo, Elaboración de Nómina Especial, emite la relación de nómina, recibo y acumula al histórico.";
                        break;
                    case 7:
                        this.lblNombreModulo.Text = "5.- MÓDULO DE DECLARACIÓN ANUAL ISR:";
                        this.lblModuloDetalle1.Text = "- Realiza el cálculo anual de ISR, Calcula las diferencias de ISR a favor y en contra, Emite las constancias de Nómina o Forma 37 ISR, elabora la Declaración informativa Múltiple Anexo 1, Exporta al sistema DIM para presentar a SHCP.";
                        break;
                    // Cases 8 and 9 each set two detail labels, leaving lblModuloDetalle3
                    // untouched.
                    case 8:
                        this.lblNombreModulo.Text = "6.- MÓDULO DE REPARTO DE UTILIDADES Y/O AHORRO:";
                        this.lblModuloDetalle1.Text = "- Determina el trabajador sindicalizado con sueldo más alto, Genera bases de días trabajados y sueldo devengado, a partir del acumulado anual del año anterior, Elabora el reporte de Proyecto de Participación de Utilidades, Calcula ISR y sus exentos, Emite la relación de nómina, recibos y acumula al histórico.";
                        this.lblModuloDetalle2.Text = "- Propone la liquidación del Fondo de Ahorro y/o la Caja de Ahorros.";
                        break;
                    case 9:
                        this.lblNombreModulo.Text = "7.- MÓDULO DE ALTAS Y FINIQUITOS:";
                        this.lblModuloDetalle1.Text = "- Captura, corrección, consulta y/o listado del Catálogo de empleados: directorio y datos de afiliación al IMSS.";
                        this.lblModuloDetalle2.Text = "- Permite elaborar una nómina de finiquitos que incluye las partes proporcionales de vacaciones, prima vacacional y aguinaldo, así como las compensaciones por separación, Cálculo automático del Salario Especial para indemnizaciones, Recibo especial de finiquito, Avisos de baja IMSS AFIL-04.";
                        break;
                    // Cases 10 and 11 set only the first detail label.
                    case 10:
                        this.lblNombreModulo.Text = "8.- MÓDULO DE PAGOS NETOS, COMISIONISTAS Y/O SUELDOS EN GARANTÍA:";
                        this.lblModuloDetalle1.Text = "- En este Módulo se hacen los cálculos necesarios que permiten devolver automáticamente las retenciones ISR y/o IMSS, de tal manera que el trabajador reciba automáticamente su sueldo libre de impuestos, maneja Comisionistas y la posibilidad de procesar comisiones con sueldo de garantía.";
                        break;
                    case 11:
                        this.lblNombreModulo.Text = "9.- MÓDULO DE VACACIONES Y PRIMAS VACACIONALES:";
                        this.lblModuloDetalle1.Text = "- Reporte de vacaciones pagadas en el período, cuenta con la elaboración de reportes de “Análisis de Antigüedad de Vacaciones”, controla los saldos de vacaciones y primas vacacionales de los empleados con sus  estados de cuenta.";
                        break;
                    // Cases 12 and 13 set the first two detail labels. Case 13's second line
                    // describes grouping two or more databases.
                    case 12:
                        this.lblNombreModulo.Text = "10.- MÓDULO DE AHORROS Y PRÉSTAMOS:";
                        this.lblModuloDetalle1.Text = "- Este Módulo permite configurar los conceptos que se utilizarán para calcular y controlar sus descuentos, permite indicar una tasa de interés anual y calcular los intereses sobre saldos insolutos.";
                        this.lblModuloDetalle2.Text = "- Se pueden hacer descuentos en los préstamos: Períodos, Cuota y Cuota Fija, ofrece la contabilización de los préstamos y aportaciones, permite liquidar prestamos por anticipado, permite la liquidación de préstamos y fondo de ahorro.";
                        break;
                    case 13:
                        this.lblNombreModulo.Text = "11.- MÓDULO DE KIOSKO WEB Y/O CONSOLIDACIONES :";
                        this.lblModuloDetalle1.Text = "- Programación WEB para operarse por Internet/Intranet desde la computadora de cada persona (empresa, casa u otra con internet), o una o más computadoras para uso de varias personas (Kiosko), consulta e impresión de recibos de nómina, envío de correo electrónico a más de una persona de la empresa para aclaraciones, solicitudes, felicitaciones, quejas sugerencias u otros.";
                        this.lblModuloDetalle2.Text = "- En la parte de CONSOLIDACIONES se pueden agrupar dos o más bases de datos.";
                        break;
                    // Case 14 sets only lblModuloDetalle1, so the other two detail labels show
                    // their markup text.
                    case 14:
                        this.lblNombreModulo.Text = "12.- MÓDULO DE ASISTENCIA Y EMISIÓN DE CREDENCIALES:";
                        this.lblModuloDetalle1.Text = "- Emite credenciales con fotografía y código de barras, registra las entradas y salidas mediante lector de huella digital, mano y/o código de barras, configuración y parametrización de manera dinámica, operación en modo multiempresa, generación de la prenómina y exportación e importación con SuperNÓMINA.";
                        break;
                    // Case 15 is the highest value handled in this catalogue. It sets the title
                    // and one detail line, so a module value of 16 or more with a system other
                    // than 1 leaves all labels unchanged.
                    case 15:
                        this.lblNombreModulo.Text = "15.- MÓDULO DE ASISTENCIA Y EMISIÓN DE CREDENCIALES:";
                        this.lblModuloDetalle1.Text = "- Maneja Inventario de Personal, Auditorías en los rubros de asistencias, sueldos de empleados, procesos, a empleados y a puestos, Seguimiento al Trabajador, Datos personalizados, Expediente Digital, Capacitación y Reporteador de Histórico- Especial de Recursos Humanos, maneja la Administración de Recursos Humanos, logrando así competitividad y excelencia en los procesos de la organización.";
                        break;
                }
            }
        }
    }
}
