namespace SuperADMINISTRADOR.UI.CRM
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using VelleLio.Silverlight.Base;
    using VelleLio.Silverlight.Controls;
    using SuperADMINISTRADOR.UI.Core;
    using SuperADMINISTRADOR.UI.Servicios;
    using SuperADMINISTRADOR.UI.ViewModels;

    /// <summary>
    /// Clase de tipo Popup que se muestra para hacer la impresión del 
    /// seguimiento de las prospecciones.
    /// </summary>
    public partial class PopupSeguimientoProspectacion : Popup
    {
        /// <summary>
        /// variable que indica si ya se presiono el botón de impresión
        /// </summary>
        bool _imprimiendo = false;

        /// <summary>
        /// Constructor de la clase. Inicializa los componentes visuales e 
        /// inicializa los controles de la pantalla para trabajar.
        /// </summary>
        public PopupSeguimientoProspectacion()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(PopupSeguimientoProspectacion_Loaded);
        }

        /// <summary>
        /// Evento que se ejecuta cuando se carga la pantalla.
        /// </summary>
        void PopupSeguimientoProspectacion_Loaded(object sender, RoutedEventArgs e)
        {
            //Mostrar o no los botones del menú superior.
            this.bb.MostrarBoton(enumTipoBoton.Nuevo, false);
            this.bb.MostrarBoton(enumTipoBoton.Imprimir);
            this.bb.MostrarBoton(enumTipoBoton.Salir);
            //Asignar el valor de año actual en la pantalla.
            this.txtAnio2.Text = DateTime.Today.Year.ToString();

            this.bb.btnImprimir_onClick += new EventHandler(bb_btnImprimir_onClick);
            this.bb.btnSalir_onClick += ((s, a) =>
            {
                this.Close();
            });

            //Busqueda de empresa
            ServiciosBusquedaGenerica busqueda = new ServiciosBusquedaGenerica();
            this.txtEmpresa.CajaTexto_KeyDown += (s, a) =>
            {
                busqueda.FiltrarBusqueda(a.Key, typeof(Empresa), this.txtEmpresa);
            };
            //Busqueda de usuario
            this.txtVendedor.CajaTexto_KeyDown += (s, a) =>
            {
                busqueda.FiltrarBusqueda(a.Key, typeof(Usuario), this.txtVendedor);
            };

            this.txtNombreReporte.Foco();
        }

        /// <summary>
        /// Evento que se ejecuta cuando se hace clic en el botón de imprimir.
        /// Genera la impresión del reporte de seguimiento de las
        /// prospecciones.
        /// </summary>
        void bb_btnImprimir_onClick(object sender, EventArgs e)
        {
            //Verificar si no se ha presionado este botón antes 
            //para no permitir que se mande el mismo procedimiento.
            if (_imprimiendo)
            {
                return;
            }
            //Indicar que ya se hizo clic en el botón imprimir para no
            //ejecutar el evento de nuevo.
            _imprimiendo = true;

            string filtros, orden;
            IList<Object> busquedas = new List<Object>();
            busquedas.Add(this.txtEmpresa);
            busquedas.Add(this.txtVendedor);
            //Servicios de impresión generica para obtener los filtros capturados.
            ServiciosImpresionGenerica ser = new ServiciosImpresionGenerica();
            ser.ObtenerFiltros(out filtros, out orden, "Prospectacion", "1", "", busquedas, false, "", "");
            //Unificar filtros y orden.
            filtros += orden;
            //Eliminar el orden
            orden = "";
            //Asignar el valor del titulo en una variable.
            string titulo = this.txtNombreReporte.Text;
            //Eliminar las palabras para dejar solo los filtros o where.
            filtros = filtros.Replace("from Prospectacion  where  ", "").Replace("from Prospectacion ", "").Replace(" where ", "");
            //Si no se selecciono ningún año
            //El año será el actual.
            if (string.IsNullOrEmpty(this.txtAnio2.Text))
            {
                this.txtAnio2.Text = DateTime.Today.Year.ToString();
            }

            this.busy.IsBusy = true;
            //Petición de impresión del seguimiento de las prospecciones.
            new AjaxRequest
            {
                Uri = "Crm/ImpresionSeguimientoProspectacion",
                Params = new Dictionary<string, object>{
                    {"where", filtros},
                    {"titulo", titulo},
                    {"anio", this.txtAnio2.Text}
                },
                AjaxResponse = (s, a)=>{
                //Ocultar el BusyIndicadoe
                busy.IsBusy = false;
                //Indicar que ya no se esta imprimiendo.
                _imprimiendo = false;
                //Desplegar reporte obtenido.
                Tools.AbrirVisualizadorReporte(true);
                }
            }.Request();
        }
    }
}
