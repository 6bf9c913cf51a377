/*
 * Edits an annual bonus record (BonoAnual) whose Detalle list holds one BonoMensual per month,
 * indexed by month minus one, and each month's detail rows are edited in gridDetalle. ctrlAP finds
 * and saves the annual entity, and ResultadoBusqueda then fills the company, branch and year
 * combos through chained asynchronous reloads before binding the grid. The grid always works on a
 * clone of the selected tab's month, and row-edit and delete events copy the grid data back into
 * BonoActual after a short one-shot timer. Changing tabs rebinds the grid and rebuilds cboMeses
 * without the current month, and cboMeses copies another month's rows into the current one after
 * the user confirms.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using System.Collections;
using VelleLio.Silverlight.Controls.Core;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class BonosVentas : PaginaBase
    {
        /// <summary>
        /// Guards the Loaded handler so its subscriptions and initial month list are set up only
        /// once, even if Loaded fires again.
        /// </summary>
        private bool _loaded;
        private Home.Principal _principal;

        public BonosVentas(Home.Principal principal)
        {
            // Required to initialize variables
            InitializeComponent();
            InicializarAP();
            _loaded = false;
            _principal = principal;
            this.Loaded += new RoutedEventHandler(NotaCredito_Loaded);

            // Editing begins at column 0, and each grid row is a BonoMensualDetalle held in a
            // ListaBonoMensualDetalle.
            gridDetalle.IndiceColumnaPrimerEditor = 0;
            gridDetalle.TipoEntidadCaptura = typeof(BonoMensualDetalle);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaBonoMensualDetalle);
            gridDetalle.FinEdicionRenglon += new EventHandler(gridDetalle_FinEdicionRenglon);
            gridDetalle.InicioEdicion += new EventHandler(gridDetalle_InicioEdicion);
            gridDetalle.DespuesEliminarRegistro += new EventHandler(gridDetalle_DespuesEliminarRegistro);

            tcMeses.SelectionChanged += new SelectionChangedEventHandler(tcMeses_SelectionChanged);

            // Copies one month into another: with tab index 2 (Marzo) selected, picking Enero (id
            // 1) replaces Detalle[2] with a copy of Detalle[0]. SelectedId must be above 0, and it
            // is reset to 0 once the prompt is answered.
            cboMeses.ElementoSeleccionado += new EventHandler((s, a) =>
            {
                if (cboMeses.SelectedId > 0)
                {
                    string mensaje = string.Format("Se perderan los datos capturados del mes {0} " +
                        "y serán reemplazados por los del mes {1}, ¿desea continuar?",
                        VelleLio.Silverlight.Base.Tools.ObtenerMesNombre(tcMeses.SelectedIndex + 1, true),
                        VelleLio.Silverlight.Base.Tools.ObtenerMesNombre(cboMeses.SelectedId, true));

                    CajaAlerta.Mostrar(mensaje, VelleLio.Silverlight.Controls.enumTipoAlerta.confirmar,
                        enumTipoSecuenciaBotones.SiNo, new EventHandler((ss, aa) =>
                        {
                            enumTipoBotonAlerta btn = (enumTipoBotonAlerta)ss;
                            if (btn == enumTipoBotonAlerta.si)
                            {
                                // Cloning keeps the source month's rows separate, and clearing Id
                                // and BonoMensual stops the copies from carrying the source rows'
                                // identifiers and parent month.
                                ListaBonoMensualDetalle listaClonarDestino = VelleLio.Silverlight.Base.Tools.Clonar(BonoActual.Detalle[cboMeses.SelectedId - 1].Detalle);
                                foreach (var item in listaClonarDestino)
                                {
                                    item.Id = 0;
                                    item.BonoMensual = null;
                                }
                                BonoActual.Detalle[tcMeses.SelectedIndex].Detalle = listaClonarDestino;
                                // The grid gets a second clone, so grid edits reach the entity
                                // only through the write-back in the edit and delete handlers.
                                gridDetalle.FuenteDatos = (IEnumerable)VelleLio.Silverlight.Base.Tools.Clonar(BonoActual.Detalle[tcMeses.SelectedIndex].Detalle);
                            }
                            else
                                gridDetalle.Foco(150);

                            // Clearing the combo leaves nothing selected, so the user can pick
                            // another month later.
                            cboMeses.SelectedId = 0;
                            cboMeses.Text = "";
                        }));
                }
            });

            // Cascades company to branch: the branch list is reloaded with the chosen company as
            // filter, and focus moves to it once the reload completes.
            cboEmpresas.ElementoSeleccionado += new EventHandler((s, a) =>
                {
                    cboSucursales.Recargar("entidad.Empresa=" + cboEmpresas.SelectedId, new EventHandler((ss, aa) =>
                    {
                        cboSucursales.Foco(100);
                    }), null);
                });

            // Cascades branch to year: the year list is filtered by both the selected company and
            // the selected branch.
            cboSucursales.ElementoSeleccionado += new EventHandler((s, a) =>
            {
                cboAnio.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1}", cboEmpresas.SelectedId, cboSucursales.SelectedId), new EventHandler((ss, aa) =>
                {
                    cboAnio.Foco(100);
                }), null);
            });
        }

        private void NotaCredito_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                if (PaginaBase != null)
                {
                    // Waits for the form to complete, then selects the session's company and
                    // reloads its branches. Only inside the reload callback, when the branch items
                    // exist, does it select the session branch and ask ctrlAP for the entity
                    // matching that company and branch.
                    PaginaBase.RequestManager.FormComplete += new EventHandler((s, a) =>
                        {
                            cboEmpresas.SelectedId = _principal.DatosConexion.idEmpresa;
                            cboSucursales.Recargar("Empresa.Id=" + _principal.DatosConexion.idEmpresa, new EventHandler((ss,aa) => 
                            { 
                                cboSucursales.SelectedId = _principal.DatosConexion.idSucursal; 
                                ctrlAP.ObtenerEntidad(0, 0, 
                                    string.Format("Empresa.Id={0}|Sucursal.Id={1}",_principal.DatosConexion.idEmpresa,_principal.DatosConexion.idSucursal), 
                                    busy_captura_poliza);
                            }));
                        });
                    PaginaBase.AyudaPagina = "Ayuda02-06-6Ventas-ConfigurarBonosXVta.htm";
                }
                // Omits month 1 from the copy list, the same list tab index 0 produces in
                // tcMeses_SelectionChanged.
                CargarMeses(1);
                _loaded = true;
            }
        }

        /// <summary>
        /// Looks up the enclosing PaginaBase through AdministradorPersistencia on each access. The
        /// result can be null, which NotaCredito_Loaded checks for.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }

        /// <summary>
        /// Stored as the DataContext of LayoutRoot_Fuente, so assigning a new bonus rebinds
        /// everything bound under that element.
        /// </summary>
        public BonoAnual BonoActual
        {
            get { return (BonoAnual)LayoutRoot_Fuente.DataContext; }
            set { LayoutRoot_Fuente.DataContext = value; }
        }

        /// <summary>
        /// Puts focus in the column-0 editor, which is cast to CajaTexto.
        /// </summary>
        private void gridDetalle_InicioEdicion(object sender, EventArgs e)
        {
            ((CajaTexto)gridDetalle.ObtenerControlColumna(0)).Foco(0);
        }

        /// <summary>
        /// After a 100 ms one-shot timer, replaces the selected tab's month detail with the grid's
        /// current list. The target is whichever tab is selected when the timer fires.
        /// </summary>
        private void gridDetalle_FinEdicionRenglon(object sender, EventArgs e)
        {
            Tools.TimerUnaSolaVez(100, new EventHandler((s, a) =>
                {
                    BonoMensual detalle = BonoActual.Detalle[tcMeses.SelectedIndex];
                    detalle.Detalle = gridDetalle.ObtenerListaDatos();
                }));
        }

        /// <summary>
        /// Same write-back as after a row edit, so deleted rows also leave the month's list.
        /// </summary>
        private void gridDetalle_DespuesEliminarRegistro(object sender, EventArgs e)
        {
            Tools.TimerUnaSolaVez(100, new EventHandler((s, a) =>
            {
                BonoMensual detalle = BonoActual.Detalle[tcMeses.SelectedIndex];
                detalle.Detalle = gridDetalle.ObtenerListaDatos();
            }));
        }

        /// <summary>
        /// Starts from a new empty list and adds the twelve months except mesOmitir (1-based). Tab
        /// index 4 gives CargarMeses(5), which leaves 11 items without Mayo.
        /// </summary>
        private void CargarMeses(int mesOmitir)
        {
            cboMeses.ItemsSource = new ListaConsultaGenerica();

            AgregarItemCombo(cboMeses, 1, "Enero", mesOmitir);
            AgregarItemCombo(cboMeses, 2, "Febrero", mesOmitir);
            AgregarItemCombo(cboMeses, 3, "Marzo", mesOmitir);
            AgregarItemCombo(cboMeses, 4, "Abril", mesOmitir);
            AgregarItemCombo(cboMeses, 5, "Mayo", mesOmitir);
            AgregarItemCombo(cboMeses, 6, "Junio", mesOmitir);
            AgregarItemCombo(cboMeses, 7, "Julio", mesOmitir);
            AgregarItemCombo(cboMeses, 8, "Agosto", mesOmitir);
            AgregarItemCombo(cboMeses, 9, "Septiembre", mesOmitir);
            AgregarItemCombo(cboMeses, 10, "Octubre", mesOmitir);
            AgregarItemCombo(cboMeses, 11, "Noviembre", mesOmitir);
            AgregarItemCombo(cboMeses, 12, "Diciembre", mesOmitir);
        }

        /// <summary>
        /// Adds nothing when id equals mesOmitir. Otherwise it creates the list if missing and adds
        /// an item whose ClaveNombre is, for id 3, "3 Marzo".
        /// </summary>
        private void AgregarItemCombo(ComboText cbo, int id, string nombre, int mesOmitir)
        {
            if (mesOmitir != id)
            {
                if (cbo.ItemsSource == null)
                    cbo.ItemsSource = new ListaConsultaGenerica();
                ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica()
                {
                    Id = id,
                    Clave = id.ToString(),
                    Nombre = nombre,
                    ClaveNombre = string.Format("{0} {1}", id, nombre)
                });
            }
        }

        #region AP

        #region Inicio
        /// <summary>
        /// Configures ctrlAP to search and save BonoAnual by its Clave property, with no key or
        /// focus control. It subscribes to search results and the pre-save event, and the
        /// generic-search result gets an empty handler.
        /// </summary>
        private void InicializarAP()
        {
            this.ctrlAP.Busy = this.busy_captura_poliza;
            this.ctrlAP.TipoEntidad = typeof(BonoAnual);
            this.ctrlAP.TipoEntidadLista = typeof(ListaBonoAnual);
            this.ctrlAP.PropiedadClave = "Clave"; //ahora sera por medio de la clave y no por nombre para que en el grid se vean por igual
            this.ctrlAP.ControlClave = "";     //nombre del control donde se ingresará el nombre
            this.ctrlAP.ControlFoco = "";    //configura el foco al comenzar el formulario
            this.ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);
            this.ctrlAP.ResultadoObtenerBusquedaGenerica += new EventHandler((s, a) => { });
            this.ctrlAP.AntesGrabarEntidad += new EventHandler(ctrlAP_AntesGrabarEntidad);
        }

        /// <summary>
        /// Copies the year text into Nombre before saving, then continues the save with
        /// EjecutarGrabar.
        /// </summary>
        private void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            var boo = (BonoAnual)ctrlAP.Entidad;
            boo.Nombre = cboAnio.Text;
            ctrlAP.EjecutarGrabar();
        }

        private void ctrlAP_DespuesGrabarEntidad(object sender, EventArgs e)
        {
        }

        private void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            ResultadoBusqueda((BonoAnual)ctrlAP.Entidad);
        }
        #endregion
        #region Metodos
        /// <summary>
        /// For a new bonus (Id 0), company and branch come from the session connection data. For an
        /// existing one they come from the entity itself.
        /// </summary>
        private void ResultadoBusqueda(BonoAnual entidad)
        {
            int idEmpresa, idSucursal;
            idEmpresa = (entidad.Id != 0 ? entidad.Empresa.Id : _principal.DatosConexion.idEmpresa);
            idSucursal = (entidad.Id != 0 ? entidad.Sucursal.Id : _principal.DatosConexion.idSucursal);

            if (entidad.Id == 0)
            {
                entidad.Empresa = new EmpresaDTO() { Id = idEmpresa };
                entidad.Sucursal = new SucursalDTO() { Id = idSucursal };
                // A blank or "0" year defaults to the current calendar year for both Clave and the
                // combo text.
                if (cboAnio.Text == "0" || cboAnio.Text == "")
                {
                    entidad.Clave = DateTime.Now.Year;
                    cboAnio.Text = DateTime.Now.Year.ToString();
                }
                entidad.Nombre = cboAnio.Text;
            }

            cboEmpresas.SelectedId = idEmpresa;
            // Reloads run in order, branches then years, and each selection is made inside the
            // callback of the reload that supplies its items.
            cboSucursales.Recargar("entidad.Empresa.Id=" + idEmpresa, new EventHandler((s, a) =>
                {
                    cboSucursales.SelectedId = idSucursal;
                    cboAnio.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1}", idEmpresa, idSucursal), new EventHandler((ss, aa) =>
                    {
                        if (entidad.Id == 0)
                        {
                            // For a new record, Clave is the numeric value of the year text, for
                            // example "2024" gives 2024.
                            entidad.Clave = Convert.ToInt32(entidad.Nombre);
                            cboAnio.Text = entidad.Nombre;
                            // A new bonus opens row 1 for editing, while an existing one only
                            // focuses the grid. Both steps wait 100 ms.
                            Tools.TimerUnaSolaVez(100, new EventHandler((sss, aaa) =>
                            {
                                gridDetalle.IniciarEdicion(1);
                            }));
                        }
                        else
                        {
                            Tools.TimerUnaSolaVez(100, new EventHandler((sss, aaa) =>
                            {
                                gridDetalle.Foco(150);
                            }));
                        }

                        // The grid is bound to a clone of the selected tab's month before the
                        // entity becomes BonoActual.
                        gridDetalle.FuenteDatos = (IEnumerable)VelleLio.Silverlight.Base.Tools.Clonar(entidad.Detalle[tcMeses.SelectedIndex].Detalle);
                        BonoActual = entidad;
                    }), null);
                }), null);
        }
        #endregion
        #endregion

        /// <summary>
        /// Rebinds the grid to a clone of the newly selected month and rebuilds the copy combo
        /// without that month (tab index + 1).
        /// </summary>
        private void tcMeses_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            gridDetalle.FuenteDatos = (IEnumerable)VelleLio.Silverlight.Base.Tools.Clonar(BonoActual.Detalle[tcMeses.SelectedIndex].Detalle);
            CargarMeses(tcMeses.SelectedIndex + 1);
        }

    }
}
