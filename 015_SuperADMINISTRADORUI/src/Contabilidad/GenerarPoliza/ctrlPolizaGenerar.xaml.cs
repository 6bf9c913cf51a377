/*
 * Edits a PolizaGenerar record through the persistence manager Pmanager and the level selector
 * ctrlNivel. Pmanager is configured in the constructor and handed to ctrlNivel, together with the
 * cheque flag, once the control loads; the detail panels start collapsed. When a search returns an
 * entity, it becomes the DataContext of LayoutRoot_Fuente, the panels open and the identification
 * header shows its name. Choosing a non-element level or clearing the selection collapses the
 * panels again. Two links open the entry editor or the special-order catalog for the current
 * record.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Base;
using SuperADMINISTRADOR.UI.Control;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Alertas;
using SuperADMINISTRADOR.UI.Caja;
using SuperADMINISTRADOR.UI.Compras;
using SuperADMINISTRADOR.UI.Recepcion;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Contabilidad;
using SuperADMINISTRADOR.UI.Control;
using SuperADMINISTRADOR.UI.Inventario;
using SuperADMINISTRADOR.UI.Ventas;
using SuperADMINISTRADOR.UI.Facturacion;
using SuperADMINISTRADOR.UI.Nomina;
using SuperADMINISTRADOR.UI.Generica;
using SuperADMINISTRADOR.UI.Reportes.Informes;
using SuperADMINISTRADOR.UI.Seguridad;
using SuperADMINISTRADOR.UI.Ventas.Utilerias;
using SuperADMINISTRADOR.UI.Ventas.WebReport;
using SuperADMINISTRADOR.UI.Generica.Mantenimiento;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Reportes.Informes;
using SuperADMINISTRADOR.UI.Reportes.Informes.Financieros;
using SuperADMINISTRADOR.UI.Reportes.Informes.FuentesInformacion;
using SuperADMINISTRADOR.UI.Poblacion;
using SuperADMINISTRADOR.UI.Reportes.Informes.FuentesInformacion.Generica;
using SuperADMINISTRADOR.UI.Generica.Utilerias;
using SuperADMINISTRADOR.UI.Control.Utilerias;
using SuperADMINISTRADOR.UI.Presentacion;
using SuperADMINISTRADOR.UI.Administracion;
using SuperADMINISTRADOR.UI.Alertas;
using System.ServiceModel;
using SuperADMINISTRADOR.UI.Inventario.Productos;
using VelleLio.Silverlight.Services;
using VelleLio.Silverlight.Controls.Dialogs.InputBox;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Reportes.Informes.RecursosHumanos;
using SuperADMINISTRADOR.UI.Caja.Utilerias.Tesoreria;
using SuperADMINISTRADOR.UI.Reportes.Nomina;
using SuperADMINISTRADOR.UI.ADMINISTRADOR.Servicios;
using SuperADMINISTRADOR.UI.Contabilidad;
using SuperADMINISTRADOR.UI.Reportes.Informes.Contabilidad;
using SuperADMINISTRADOR.UI.RecursosHumanos;
using SuperADMINISTRADOR.UI.Reportes.Informes.Financieros.Otros ;
using VelleLio.Silverlight.Controls.FormatoCelda;

namespace SuperADMINISTRADOR.UI.Contabilidad.GenerarPoliza
{
    public partial class ctrlPolizaGenerar : Popup
    {
        /// <summary>
        /// Set by the constructor argument; ctrlNivel only receives it in the Loaded handler.
        /// </summary>
        private bool _esCheque;

        public ctrlPolizaGenerar(bool esCheque = false)
        {
            InitializeComponent();
            InicializarAP();
            _esCheque = esCheque;
            this.Loaded += new RoutedEventHandler(ctrlPolizaGenerar_Loaded);

            lnkAsientos.Hipervinculo_onClick += (s, a) =>
            {
                // The entry editor opens only for a record with a positive Id; with an Id of zero
                // or below, the click does nothing.
                if (PolizaGenerarActual.Id > 0)
                {
                    ctrlPolizaGenerarAsientos asientos = new ctrlPolizaGenerarAsientos(PolizaGenerarActual.Id, PolizaGenerarActual.Nombre, PolizaGenerarActual.Modulo.Clave);
                    asientos.Show();
                }
            };

            lnkOrdenadoEspecial.Hipervinculo_onClick += (s, a) =>
            {
                SuperADMINISTRADOR.UI.Servicios.ServiciosCapturaPoliza.AbrirCatalogoGeneracionPolizaOrdenadoEspecial(PolizaGenerarActual.Id);
            };

            ctrlNivel.ItemSeleccionado += (s, a) =>
            {
                // A null sender or any level type other than Elemento collapses every panel; an
                // Elemento selection leaves the current visibility unchanged.
                if (s != null)
                {
                    if (((ItemNivel)s).Tipo != enumTipoNivel.Elemento)
                    {
                        mostrarOcultarPaneles(3);
                    }
                }
                else
                {
                    mostrarOcultarPaneles(3);
                }
            };

            ctrlNivel.Click_Imprimir += (s, a) => { };
        }

        private void InicializarAP()
        {
            // Pmanager builds PolizaGenerar entities and ListaPolizaGenerar lists and identifies
            // records by their Clave property; no focus or key control is named.
            Pmanager.TipoEntidad = typeof(PolizaGenerar);
            Pmanager.TipoEntidadLista = typeof(ListaPolizaGenerar);
            Pmanager.PropiedadClave = "Clave";
            Pmanager.ControlFoco = "";
            Pmanager.ControlClave = "";
            Pmanager.ResultadoObtenerBusquedaGenerica += new EventHandler(Pmanager_ResultadoObtenerBusquedaGenerica);
            Pmanager.ResultadoClaveSiguiente += (s, a) => { };
            Pmanager.ResultadoBusqueda += new EventHandler(Pmanager_ResultadoBusqueda);
            // The before-save handler calls EjecutarGrabar straight away, so a save continues with
            // no extra checks from this control.
            Pmanager.AntesGrabarEntidad += new EventHandler(Pmanager_AntesGrabarEntidad);
        }

        public PolizaGenerar PolizaGenerarActual
        {
            // Reads the bound record back from LayoutRoot_Fuente's DataContext, so the bindings
            // and this property always refer to the same object.
            get { return (PolizaGenerar)LayoutRoot_Fuente.DataContext; }
            set { LayoutRoot_Fuente.DataContext = value; }
        }

        private Principal PaginaPrincipal
        {
            get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, ""); }
        }

        /// <summary>
        /// Lower values show more: 1 shows fsIdentificacion, spIdentificacion and spNivel1; 2 shows
        /// the first two and hides spNivel1; 3 or higher hides all three.
        /// </summary>
        private void mostrarOcultarPaneles(int tipoMostrar)
        {
            fsIdentificacion.Visibility = tipoMostrar < 3 ? Visibility.Visible : Visibility.Collapsed;
            spIdentificacion.Visibility = tipoMostrar < 3 ? Visibility.Visible : Visibility.Collapsed;
            spNivel1.Visibility = tipoMostrar < 2 ? Visibility.Visible : Visibility.Collapsed;
        }

        public void Foco()
        {
            ctrlNivel.Foco();
        }

        #region Código de los eventos

        private void ctrlPolizaGenerar_Loaded(object sender, RoutedEventArgs e)
        {
            // The manager and the cheque flag are assigned before Recargar, so the reload runs
            // with both already in place.
            ctrlNivel.PManager = Pmanager;
            ctrlNivel.EsCheque = _esCheque;
            ctrlNivel.Recargar((s, a) => { });
            mostrarOcultarPaneles(3);
        }

        private void Pmanager_AntesGrabarEntidad(object sender, EventArgs e)
        {
            Pmanager.EjecutarGrabar();
        }

        private void Pmanager_ResultadoBusqueda(object sender, EventArgs e)
        {
            // The cast matches the TipoEntidad set in InicializarAP; level 1 then shows every
            // panel.
            PolizaGenerarActual = (PolizaGenerar)Pmanager.Entidad;
            mostrarOcultarPaneles(1);
            fsIdentificacion.Etiqueta = PolizaGenerarActual.Nombre;
        }

        private void Pmanager_ResultadoObtenerBusquedaGenerica(object sender, EventArgs e)
        {
            // Opens the generic search on the calling manager with a fixed title and no other
            // filters.
            BusquedaGenerica busqueda = SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)sender, "Contabilidad - Generar Póliza", "", null, false, null, null, "");
            ((Popup)busqueda).clickBotonSalir += (s, a) => { };
        }

        #endregion
    }
}
