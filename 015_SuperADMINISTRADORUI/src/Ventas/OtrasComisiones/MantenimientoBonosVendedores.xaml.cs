/*
 * Shows the bonus records of salespeople for one year and month in an editable grid. On first load
 * the host page keeps only the configuration button, the year and month combos are filled from the
 * service and preset to the current date, and the matching bonuses are loaded. Changing the month
 * reloads the grid. Clicking an image cell opens a detail window for that row, and the grid
 * reloads when the window closes. The loaded list is kept in _bonos and is also the grid's data
 * source.
 */
using System;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using VelleLio.Silverlight.Controls.Core;
using System.Windows;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.UI.Ventas.OtrasComisiones
{
    public partial class MantenimientoBonosVendedores : VelleLio.Silverlight.Controls.PaginaBase
    {
        /// <summary>
        /// Guards the Loaded setup so the combos are filled and the configuration handler
        /// subscribed only once.
        /// </summary>
        private bool _loaded = false;
        /// <summary>
        /// Passed on to each detail window opened from the grid.
        /// </summary>
        private Principal _principal;
        private ListaBonoVendedor _bonos;

        public MantenimientoBonosVendedores(Principal principal)
        {
            InitializeComponent();
            Loaded += MantenimientoBonosVendedores_Loaded;

            _principal = principal;

            cboAnio.ElementoSeleccionado += delegate(object s, EventArgs a)
            {
                // When SelectedId is 0, the combo's text is read as a year, added as an item with
                // that id and selected, so a year missing from the service list can still be used.
                if (cboAnio.SelectedId == 0)
                {
                    int anio = DateTime.Now.Year;
                    int.TryParse(cboAnio.Text, out anio);
                    AgregarItemCombo(cboAnio, anio, anio.ToString());
                    cboAnio.SelectedId = anio;
                }
            };

            cboMes.ElementoSeleccionado += delegate(object s, EventArgs a)
            {
                // The year is read from the combo text rather than SelectedId; the bonuses for it
                // and the newly chosen month are then fetched.
                int anio = DateTime.Now.Year;
                int.TryParse(cboAnio.Text, out anio);
                ObtenerBonos(anio, cboMes.SelectedId);
            };

            // The grid is given the entity and list types it captures and starts with an empty
            // list until the first service response.
            gridDetalle.TipoEntidadCaptura = typeof(BonoVendedor);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaBonoVendedor);
            gridDetalle.FuenteDatos = new ListaBonoVendedor();
            gridDetalle.ImagenCeldaClic  += delegate(object s, EventArgs a)
            {
                // The event sender is an object array whose first element is the clicked row id;
                // selecting that row makes ItemSeleccionado return its bonus.
                int rowid = int.Parse(((object[])s)[0].ToString());
                gridDetalle.SeleccionarRenglon(rowid);
                BonoVendedor bonoSeleccionado = (BonoVendedor)gridDetalle.ItemSeleccionado;

                Ventas.OtrasComisiones.MantenimientoBonosVendedoresDetalle captura = new Ventas.OtrasComisiones.MantenimientoBonosVendedoresDetalle(_principal, bonoSeleccionado);
                captura.CerroPantalla += delegate(object ss, EventArgs aa)
                {
                    // After the detail window closes, the grid is reloaded from the combos'
                    // selected ids so changes made there appear.
                    ObtenerBonos(cboAnio.SelectedId, cboMes.SelectedId);
                };
                                
                captura.Show();
            };
        }

        private void MantenimientoBonosVendedores_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                PaginaBase.EsCatalogo = false;
                // All buttons are hidden, then only Configuración is shown; its click opens the
                // configuration window.
                PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();

                PaginaBase.ObtenerBarraBotones().MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Configuracion);
                PaginaBase.ObtenerBarraBotones().Visibility = Visibility.Visible;

                PaginaBase.ObtenerBarraBotones().btnConfiguracion_onClick += delegate(object s, EventArgs a)
                {
                    MantenimientoBonosVendedoresConfiguracion captura = new MantenimientoBonosVendedoresConfiguracion();
                    captura.Show();
                };

                // Presetting the current year and month and the first fetch wait for this
                // callback, because the combo items exist only after the years service answers.
                CargarCombos(delegate(object s, EventArgs a)
                {
                    cboAnio.SelectedId = DateTime.Now.Year;
                    cboMes.SelectedId = DateTime.Now.Month;

                    ObtenerBonos(cboAnio.SelectedId, cboMes.SelectedId);
                });

                _loaded = true;
            }
        }

        /// <summary>
        /// Asynchronous: the service passes the ListaBonoVendedor as sender, it becomes _bonos and
        /// the grid source, and the optional callback then gets the same list as its sender.
        /// </summary>
        private void ObtenerBonos(int anio, int mes, EventHandler callback = null)
        {
            ServiciosBonoVendedor.ObtenerBonoVendedor(anio, mes, 0, delegate(object ss, EventArgs aa)
            {
                _bonos = (ListaBonoVendedor)ss;
                AsignarBonos(_bonos);

                if (callback != null)
                {
                    callback(_bonos, new EventArgs());
                }
            });
        }

        private void AsignarBonos(ListaBonoVendedor bonos)
        {
            _bonos = bonos;
            gridDetalle.FuenteDatos = _bonos;
        }

        /// <summary>
        /// Items are appended without clearing, so the lists would repeat if this ran twice; the
        /// Loaded guard calls it once. Years come from the service, months 1 to 12 are fixed, and
        /// the callback runs only after both are filled.
        /// </summary>
        private void CargarCombos(EventHandler callback = null)
        {
            ServiciosBonoVendedor.ObtenerAnios(0, delegate(object s, EventArgs a)
            {
                List<int> anios = (List<int>)s;

                foreach (int anio in anios)
                {
                    AgregarItemCombo(cboAnio, anio, anio.ToString());
                }

                AgregarItemCombo(cboMes, 1, "Enero");
                AgregarItemCombo(cboMes, 2, "Febrero");
                AgregarItemCombo(cboMes, 3, "Marzo");
                AgregarItemCombo(cboMes, 4, "Abril");
                AgregarItemCombo(cboMes, 5, "Mayo");
                AgregarItemCombo(cboMes, 6, "Junio");
                AgregarItemCombo(cboMes, 7, "Julio");
                AgregarItemCombo(cboMes, 8, "Agosto");
                AgregarItemCombo(cboMes, 9, "Septiembre");
                AgregarItemCombo(cboMes, 10, "Octubre");
                AgregarItemCombo(cboMes, 11, "Noviembre");
                AgregarItemCombo(cboMes, 12, "Diciembre");

                if (callback != null)
                {
                    callback(null, new EventArgs());
                }
            });
        }

        /// <summary>
        /// ClaveNombre pads the id to at least two digits with format "0#": month 3 "Marzo" gives
        /// "03 Marzo", and year 2024 gives "2024 2024".
        /// </summary>
        private void AgregarItemCombo(VelleLio.Silverlight.Controls.ComboText cbo, Int32 id, string nombre)
        {
            if (cbo.ItemsSource == null)
            {
                cbo.ItemsSource = new ListaConsultaGenerica();
            }

            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica
            {
                Id = id,
                Clave = id.ToString(),
                ClaveNumero = id,
                ClaveNombre = string.Format("{0} {1}", id.ToString("0#"), nombre),
                Nombre = nombre
            });
        }

        /// <summary>
        /// Host page returned by ObtenerPadre on each access; the Loaded setup uses it for
        /// EsCatalogo and the button bar.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get { return (VelleLio.Silverlight.Controls.PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this); }
        }
    }
}
