/*
 * Shows a cost analysis for one project in a tree. The project is picked through three cascading
 * combo boxes (company, branch, project), and the user can send the analysis off for a printed
 * report. The first Loaded event hooks the host page's form-complete event and its print button.
 * When the form completes, the company and branch are preset from the connection data, which
 * cascades into reloading the project list. Picking a project or clicking the reload image calls
 * ActualizarInformacionProyecto, which fetches the analysis from the server and binds it as a
 * one-item list; the print handler reads item 0 of that list back.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using System.Collections.Generic;
using Microsoft.Maps.MapControl;
using Microsoft.Maps.MapControl.Common;
using System.Net;
using VelleLio.SuperCALCULADORA;
using Location = Microsoft.Maps.MapControl.Location;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Proyectos
{
    public partial class AnalisisProyecto : PaginaBase
    {
        /// <summary>
        /// Set after the first Loaded event so the host page subscriptions are added once;
        /// Silverlight can raise Loaded again when the control re-enters the visual tree, which
        /// would otherwise attach duplicate handlers.
        /// </summary>
        private bool _cargado;

        public AnalisisProyecto()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(AnalisisProyecto_Loaded);
            _cargado = false;

            // Each combo's hyperlink opens the maintenance screen for its entity by name, and its
            // selection event drives the company, branch, project cascade below.
            cboEmpresas.Hipervinculo_onClick += new EventHandler((ss, aa) =>
            {
                PaginaPrincipal.AbrirPantalla("Empresas");
            });
            cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);

            cboSucursales.Hipervinculo_onClick += new EventHandler((ss, aa) =>
            {
                PaginaPrincipal.AbrirPantalla("Sucursales");
            });
            cboSucursales.ElementoSeleccionado += new EventHandler(cboSucursales_ElementoSeleccionado);

            cboProyecto.Hipervinculo_onClick += new EventHandler((ss, aa) =>
            {
                PaginaPrincipal.AbrirPantalla("Proyectos");
            });
            cboProyecto.ElementoSeleccionado += new EventHandler(cboProyecto_ElementoSeleccionado);

            // Marking the press handled keeps it from bubbling to parent elements; the reload
            // itself runs on the release.
            imgRecargarProyecto.MouseLeftButtonDown += (s, a) =>
            {
                a.Handled = true;
            };
            imgRecargarProyecto.MouseLeftButtonUp += (s, a) =>
            {
                ActualizarInformacionProyecto();
            };
        }

        #region Inicio y Preparar Página

        private void AnalisisProyecto_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargado)
            {
                // The host page is found by searching the ancestors and may be absent, in which
                // case no page setup happens and the form-complete preset of company and branch
                // never runs.
                if (PaginaBase != null)
                {
                    PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

                    PaginaBase.AyudaPagina = "Ayuda11-06Proyectos-AnalisisProyectos.htm";
                    PaginaBase.Titulo = "Análisis Proyecto";
                    PaginaBase.MostrarRegistros = false;
                    PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);

                    // All toolbar buttons are hidden; printing goes through the
                    // btnImprimir_onClick event hooked above.
                    PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
                }

                _cargado = true;
            }
        }

        /// <summary>
        /// Builds a fixed sample analysis of one project with three phases, each holding the same
        /// five account types, and binds it to the tree in the same one-item list shape the server
        /// path uses.
        /// </summary>
        private void crearDatosPrueba()
        {
            SuperADMINISTRADOR.UI.Core.AnalisisProyecto analisis = new SuperADMINISTRADOR.UI.Core.AnalisisProyecto();
            analisis.Proyecto = new Proyecto() { Id = 1, Clave = "HER0001", Nombre = "HER0001" };

            analisis.Detalle.Add(new AnalisisProyectoFase() { ProyectoFase = new FaseProyecto() { Nombre = "Planeación", Proyecto = analisis.Proyecto } });
            analisis.Detalle.Add(new AnalisisProyectoFase() { ProyectoFase = new FaseProyecto() { Nombre = "Implementación", Proyecto = analisis.Proyecto } });
            analisis.Detalle.Add(new AnalisisProyectoFase() { ProyectoFase = new FaseProyecto() { Nombre = "Integración", Proyecto = analisis.Proyecto } });

            foreach (AnalisisProyectoFase analisisFase in analisis.Detalle)
            {
                analisisFase.Detalle.Add(crearDatosCuentaTipo("Ingresos", 1, "Facturas"));
                analisisFase.Detalle.Add(crearDatosCuentaTipo("Costo de Materiales", 2, "Materiales"));
                analisisFase.Detalle.Add(crearDatosCuentaTipo("Costo de Salarios", 3, "Salarios"));
                analisisFase.Detalle.Add(crearDatosCuentaTipo("Viajes", 4, "Viaticos"));
                analisisFase.Detalle.Add(crearDatosCuentaTipo("Otros Gastos", 5, "Gastos Administrativos"));
            }

            ListaAnalisisProyecto lista = new ListaAnalisisProyecto();
            lista.Add(analisis);
            TreeAnalisisProyecto.ItemsSource = lista;
        }

        private AnalisisProyectoCuentaTipo crearDatosCuentaTipo(string tipo, int id, string nombreDetalle)
        {
            AnalisisProyectoCuentaTipo cuentaTipo = new AnalisisProyectoCuentaTipo();
            cuentaTipo.CuentaTipo = new CuentaProyectoTipo() { Id = id, Clave = id, Nombre = tipo };

            // Each type gets five identical accounts with integer arithmetic: for id 1,
            // Presupuesto is 1810 / 15 = 120 and Real is 120 - 19 = 101; for id 5, it is 9050 / 15
            // = 603 and Real is 603 - 23 = 580.
            for (int i = 0; i < 5; i++)
            {
                AnalisisProyectoCuenta cuenta = new AnalisisProyectoCuenta();
                cuenta.Cuenta = new CuentaProyecto() { Id = id, Clave = id, Nombre = nombreDetalle, CuentaTipo = cuentaTipo.CuentaTipo };
                cuenta.Presupuesto = id * 1810 / 15;
                cuenta.Real = cuenta.Presupuesto - (18 + id);

                cuentaTipo.Detalle.Add(cuenta);
            }

            return cuentaTipo;
        }

        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Presets the company from the connection data, then reloads branches filtered by that
            // company; the handler given to Recargar selects the connection's branch and calls the
            // branch selection handler directly, which reloads the project list for it.
            cboEmpresas.SelectedId = PaginaPrincipal.DatosConexion.idEmpresa;
            cboSucursales.Recargar("entidad.Empresa.Id=" + cboEmpresas.SelectedId.ToString(), new EventHandler((ss, aa) =>
            {
                cboSucursales.SelectedId = PaginaPrincipal.DatosConexion.idSucursal;
                cboSucursales_ElementoSeleccionado(cboSucursales, new EventArgs());
            }), null, "0");

            // Runs straight away with whatever project is selected at this moment; with none (id
            // 0) it does nothing.
            ActualizarInformacionProyecto();
        }

        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Nothing is sent until an analysis has been bound to the tree.
            if (TreeAnalisisProyecto.ItemsSource != null)
            {
                // Both binding paths put exactly one analysis in the list, so index 0 is the
                // project currently shown.
                SuperADMINISTRADOR.UI.Core.AnalisisProyecto datos = ((ListaAnalisisProyecto)TreeAnalisisProyecto.ItemsSource)[0];

                AjaxRequest peticion = new AjaxRequest();
                peticion.Uri = "Proyectos/GuardarParametrosAnalisisProyecto";
                peticion.Params = new Dictionary<string, object>();
                // The analysis goes to the server as JSON, Base64-encoded, under strEntidad; the
                // report viewer opens only when the request completes without error.
                peticion.Params.Add("strEntidad", Security.Base64Encode(JsonManager.ConvertObjectToJSON(datos)));
                peticion.AjaxResponse += new UploadStringCompletedEventHandler((s, a) =>
                {
                    if (a.Error == null)
                    {
                        Tools.AbrirVisualizadorReporte(true);
                    }
                });

                peticion.Request(busy_analisis_proyectos, null);
            }
        }

        #region Combos

        private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Clearing branch, project and tree first keeps entries from the previous company from
            // staying visible or selectable while the new branch list loads; afterwards focus
            // moves to the branch combo via Foco(500).
            cboSucursales.ItemsSource = null;
            cboProyecto.ItemsSource = null;
            TreeAnalisisProyecto.ItemsSource = null;

            cboSucursales.Recargar("entidad.Empresa.Id=" + cboEmpresas.SelectedId.ToString(), new EventHandler((s, a) => { cboSucursales.Foco(500); }), null, "0");
        }

        private void cboSucursales_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Same clearing for the levels below branch; projects are filtered by both the company
            // id and the branch id.
            cboProyecto.ItemsSource = null;
            TreeAnalisisProyecto.ItemsSource = null;

            cboProyecto.Recargar(
                string.Format("entidad.Empresa.Id = {0} and entidad.Sucursal.Id = {1}", cboEmpresas.SelectedId.ToString(), cboSucursales.SelectedId.ToString()),
                new EventHandler((s, a) => { cboProyecto.Foco(500); }), null, "0"
                );
        }

        private void cboProyecto_ElementoSeleccionado(object sender, EventArgs e)
        {
            ActualizarInformacionProyecto();
        }

        #endregion

        #endregion

        #region Funciones y Procedimientos

        private void ActualizarInformacionProyecto()
        {
            // An id of 0 means no project is selected, so no request is sent.
            if (cboProyecto.SelectedId != 0)
            {
                AjaxRequest peticion = new AjaxRequest();
                peticion.Uri = "Proyectos/ObtenerAnalisisProyecto";
                peticion.Params = new Dictionary<string, object>();
                peticion.Params.Add("idProyecto", cboProyecto.SelectedId);
                // On success the busy indicator is cleared, the response text is deserialized into
                // one analysis and bound in a new one-item list, replacing what the tree showed;
                // on error the tree is left unchanged.
                peticion.AjaxResponse += new UploadStringCompletedEventHandler((s, a) =>
                {
                    if (a.Error == null)
                    {
                        busy_analisis_proyectos.IsBusy = false;
                        SuperADMINISTRADOR.UI.Core.AnalisisProyecto proyecto = (SuperADMINISTRADOR.UI.Core.AnalisisProyecto)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.AnalisisProyecto), a.Result);
                        ListaAnalisisProyecto lista = new ListaAnalisisProyecto();
                        lista.Add(proyecto);
                        TreeAnalisisProyecto.ItemsSource = lista;
                    }
                });
                // The same busy indicator is handed to Request here as in the print request.
                peticion.Request(busy_analisis_proyectos, null);
            }
        }

        #endregion

        #region Propiedades

        /// <summary>
        /// Resolved through AdministradorPersistencia.ObtenerPadre on every access rather than
        /// cached, so each use searches the ancestors again for a PaginaBase.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }

        /// <summary>
        /// Same lookup for the enclosing Principal, which is used to open other screens and to read
        /// the connection's company and branch ids.
        /// </summary>
        private Principal PaginaPrincipal
        {
            get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, ""); }
        }

        #endregion

    }
}
