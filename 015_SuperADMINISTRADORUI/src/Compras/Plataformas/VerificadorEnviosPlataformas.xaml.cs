/*
 * Lets the user choose dates, a shipment state, a title and optional company, branch and platform
 * filters, then requests a platform shipment verification report. On its first Loaded it sets up
 * the parent page's title and buttons, wires printing and lookup filters, fills the state combo
 * and restores the last entered values from isolated storage. ImprimirReporte checks the required
 * fields and builds a where clause from the filter boxes through ServiciosImpresionGenerica. It
 * then posts everything to the Compras/ImprimirVerificadorEnvioPlataforma endpoint and opens the
 * report viewer when the response arrives.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using System.Collections.Generic;
using System.Windows.Input;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Compras.Plataformas
{
    public partial class VerificadorEnviosPlataformas : PaginaBase
    {
        public VerificadorEnviosPlataformas()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(VerificadorEnviosPlataformas_Loaded);
        }

        /// <summary>
        /// Isolated storage file whose JSON holds the last entered form values, read by
        /// CargarUltimoTeclado.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "verificadorenviosplataformas.txt";

        private Principal PaginaPrincipal
        {
            get { return ((Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this)); }
        }

        /// <summary>
        /// Each access resolves the enclosing PaginaBase again through
        /// AdministradorPersistencia.ObtenerPadre.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return ((PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this)); }
        }

        /// <summary>
        /// Loaded can fire more than once. This flag stops the setup from attaching the print and
        /// key handlers a second time, which would print twice per click.
        /// </summary>
        private bool _cargoForma = false;
        private void VerificadorEnviosPlataformas_Loaded(object sender, RoutedEventArgs e)
        {
            if (_cargoForma)
            {
                return;
            }
            _cargoForma = true;

            PaginaBase.CajaTotalRegistros.Visibility = System.Windows.Visibility.Collapsed;
            PaginaBase.Titulo = "Verificador de Envíos de Plataformas";
            PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Exportar, false);
            PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Imprimir, true);

            // Printing is hooked on both the page and its button bar, so either source triggers
            // ImprimirReporte.
            PaginaBase.btnImprimir_onClick += new EventHandler((s, a) => { ImprimirReporte(); });
            PaginaBase.ObtenerBarraBotones().btnImprimir_onClick += new EventHandler((s, a) => { ImprimirReporte(); });

            // One search service is shared by all five filter boxes. Each key press is forwarded
            // with the entity type that box looks up.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtFiltroEmpresa.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa);
            });
            txtFiltroEmpresaRecibe.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresaRecibe);
            });
            txtFiltroSucursal.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal);
            });
            txtFiltroSucursalRecibe.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursalRecibe);
            });
            txtPlataforma.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Plataforma), txtPlataforma);
            });

            cargarCombos();
            CargarUltimoTeclado();
        }

        /// <summary>
        /// Restores the form from JSON if the file has content. If the file is empty or
        /// deserializing it throws, the form falls back to today for both dates, Orden 5 and the
        /// default title.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            string UltimoTeclado = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);

            rptDiariodeVentas obj = new rptDiariodeVentas();
            if (UltimoTeclado != "")
            {
                try
                {
                    obj = (rptDiariodeVentas)JsonManager.ConvertJsonToObject(typeof(rptDiariodeVentas), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
                }
                catch
                {
                    obj.FechaInicio = DateTime.Now;
                    obj.FechaFin = DateTime.Now;
                    obj.Orden = 5;
                    obj.NombreReporte = "VERIFICADOR DE ENVÍOS DE PLATAFORMAS";
                }
            }
            else
            {
                obj.FechaInicio = DateTime.Now;
                obj.FechaFin = DateTime.Now;
                obj.Orden = 5;
                obj.NombreReporte = "VERIFICADOR DE ENVÍOS DE PLATAFORMAS";
            }
            // Binding the object as the DataContext is what fills the dates, title and other bound
            // fields.
            LayoutRoot_Fuente.DataContext = obj;
            txtNombreReporte.Foco(50);
        }

        /// <summary>
        /// Five fixed states with Ids 1 to 5, where 5 means all. The selected Id is sent to the
        /// server as contenido.
        /// </summary>
        private void cargarCombos()
        {
            ListaConsultaGenerica items = new ListaConsultaGenerica();
            items = new ListaConsultaGenerica();
            items.Add(new ConsultaGenerica() { Id = 1, Clave = "Envíos terminados con retrasos", Nombre = "Envíos terminados con retrasos", ClaveNombre = "Envíos terminados con retrasos" });
            items.Add(new ConsultaGenerica() { Id = 2, Clave = "Envíos terminados sin retrasos", Nombre = "Envíos terminados sin retrasos", ClaveNombre = "Envíos terminados sin retrasos" });
            items.Add(new ConsultaGenerica() { Id = 3, Clave = "Envíos en tránsito", Nombre = "Envíos en tránsito", ClaveNombre = "Envíos en tránsito" });
            items.Add(new ConsultaGenerica() { Id = 4, Clave = "Envíos en tránsito y con retraso", Nombre = "Envíos en tránsito y con retraso", ClaveNombre = "Envíos en tránsito y con retraso" });
            items.Add(new ConsultaGenerica() { Id = 5, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos" });
            cboEstado.ItemsSource = items;
        }

        /// <summary>
        /// The checks run in order and stop at the first missing field. Its alert focuses that
        /// field once Accept is pressed, and a SelectedId of 0 means no state was chosen.
        /// </summary>
        private void ImprimirReporte()
        {
            if (String.IsNullOrEmpty(txtFechaInicio.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la fecha de inicio.", enumTipoAlerta.Error, 
                    enumTipoSecuenciaBotones.Aceptar, new EventHandler((s, a) => { txtFechaInicio.Foco(50); }));
                return;
            }
            else if (String.IsNullOrEmpty(txtFechaFin.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la fecha de fin.", enumTipoAlerta.Error, 
                    enumTipoSecuenciaBotones.Aceptar, new EventHandler((s, a) => { txtFechaFin.Foco(50); }));
                return;
            }
            else if (cboEstado.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar un Estado.", enumTipoAlerta.Error, 
                    enumTipoSecuenciaBotones.Aceptar, new EventHandler((s, a) => { cboEstado.Foco(50); }));
                return;
            }

            // The busy indicator is cleared only in the response callback.
            busy.IsBusy = true;

            String where;
            String orden;
            List<object> filtros = new List<object>();
            filtros.Add(txtFiltroEmpresa);
            filtros.Add(txtFiltroEmpresaRecibe);
            filtros.Add(txtFiltroSucursal);
            filtros.Add(txtFiltroSucursalRecibe);
            filtros.Add(txtPlataforma);

            ServiciosImpresionGenerica obj = new ServiciosImpresionGenerica();
            // Builds the where clause from the five filter boxes in the order they were added; the
            // other arguments are passed as empty, zero or false.
            obj.ObtenerFiltros(out where, out orden, "EnvioPlataforma", "", "", filtros, false, "", "", false, 0, "", false, false, false);

            // The readable date range text is sent separately as fechas for display in the report.
            string fechas = obj.ObtenerRangoFechas(txtFechaInicio.Fecha, txtFechaFin.Fecha, 0, false);

            where = where.Replace("from EnvioPlataforma  where", "").Replace("from EnvioPlataforma ", "");

            // The "from EnvioPlataforma" prefix is removed from the where text above, so only the
            // conditions are sent. The dates go as eight-digit yyyyMMdd strings; Fecha.Value
            // relies on the earlier non-empty text checks. The IsChecked state of chkDetalle is
            // sent as colocarFechas.
            new AjaxRequest
            {
                Uri = "Compras/ImprimirVerificadorEnvioPlataforma",
                Params = new Dictionary<string, object>
				                               {
					                               { "fechaInicio", txtFechaInicio.Fecha.Value.ToString("yyyyMMdd") }, 
                                                   { "fechaFin", txtFechaFin.Fecha.Value.ToString("yyyyMMdd") }, 
                                                   { "titulo", txtNombreReporte.Text }, 
                                                   { "where", where }, 
                                                   { "contenido", cboEstado.SelectedId }, 
                                                   { "fechas", fechas }, 
                                                   { "colocarFechas", chkDetalle.IsChecked }
				                               },
                AjaxResponse = new System.Net.UploadStringCompletedEventHandler((s, a) =>
                {
                    // The response body is not inspected; the viewer is opened as soon as any
                    // response arrives.
                    busy.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                })
            }.Request();
        }
    }
}
