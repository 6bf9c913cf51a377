/*
 * Runs a page for editing an annual sales-percentage bonus made of twelve monthly rows. The
 * constructor wires the persistence control ctrlAP, the detail grid and the cascading company,
 * branch and year combos. On the first Loaded event, once the request manager signals
 * FormComplete, the page selects the connection's company and branch and asks ctrlAP for an entity
 * filtered by those ids. ResultadoBusqueda then sets the combos in order, binds the grid and
 * BonoActual, and recalculates totals. Row edits and the configuration link both rewrite
 * BonoActual.Detalle and refresh the totals.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Ventas.Comisiones
{
    /// <summary>
    /// Esta clase representa la PAGINA donde se Definen Bonos
    /// </summary>
    /// <seealso cref="SuperADMINISTRADOR.UI.Ventas.Comisiones.BonosVentasPorcentaje" />
    public partial class BonosVentasPorcentaje : VelleLio.Silverlight.Controls.PaginaBase
    {

        #region Inicializar

        /// <summary>
        /// Inicializar una nueva instancia de la clase <see cref="BonosVentasPorcentaje"/> .
        /// </summary>
        /// <param name="principal">Referencia a principal</param>
        public BonosVentasPorcentaje(Principal principal)
        {
            ///Inicializacion de Controles

            InitializeComponent();

            ///Inicializar Administrador de Persistencia

            InicializarAP();
            // Guards the one-time setup in the Loaded handler, so its event subscriptions are
            // added only once even if Loaded fires again.
            _loaded = false;

            ///Eventos

            this.Loaded += new RoutedEventHandler(BonosVentasPorcentaje_Loaded);

            ///Inicializar Variables

            _principal = principal;

            ///Inicializar Grid

            gridDetalle.IndiceColumnaPrimerEditor = 0;
            // The grid creates its rows as BonoMensualPorcentaje inside a
            // ListaBonoMensualPorcentaje list.
            gridDetalle.TipoEntidadCaptura = typeof(BonoMensualPorcentaje);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaBonoMensualPorcentaje);
            // This assignment replaces the 0 set above, so column 1 is the first editor, which
            // matches IniciarEdicion(1) in ResultadoBusqueda.
            gridDetalle.IndiceColumnaPrimerEditor = 1;
            gridDetalle.FinEdicionRenglon += new EventHandler(gridDetalle_FinEdicionRenglon);
            gridDetalle.InicioEdicion += new EventHandler(gridDetalle_InicioEdicion);
            gridDetalle.DespuesEliminarRegistro += new EventHandler(gridDetalle_DespuesEliminarRegistro);
            // Rows are never added automatically; the twelve month rows come only from IniciarAnio
            // or the configuration link.
            gridDetalle.ProponerUltimoRenglon = false;
            gridDetalle.AgregaRenglonAutomatico = false;


            ///Eventos PUNTO DE VENTA
            cboEmpresas.ElementoSeleccionado +=
                    new EventHandler((s, a) =>
                    {
                        // Choosing a company reloads the branch list filtered by that company, and
                        // focus moves to the branch combo only after the reload finishes.
                        cboSucursales.Recargar("entidad.Empresa=" + cboEmpresas.SelectedId, (ss, aa) =>
                        {
                            cboSucursales.Foco(100);
                        });
                    });

            cboSucursales.ElementoSeleccionado +=
                     new EventHandler((s, a) =>
                     {
                         // Choosing a branch reloads the year list, filtered by both the selected
                         // company and the selected branch.
                         cboAnio.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1}", cboEmpresas.SelectedId, cboSucursales.SelectedId), (ss, aa) =>
                         {
                             cboAnio.Foco(100);
                         });
                     });


            lnkAsignarConfiguracion.Hipervinculo_onClick += new EventHandler(lnkAsignarConfiguracion_Hipervinculo_onClick);
        }

        void lnkAsignarConfiguracion_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // The dialog is seeded with the first month row, so BonoActual and a non-empty Detalle
            // must already be bound by a search result.
            BonosVentasPorcentajeAnual wConfiguracion = new BonosVentasPorcentajeAnual(BonoActual.Detalle[0]);
            wConfiguracion.AceptoBono += new EventHandler((s, a) =>
            {
                // The sender of AceptoBono is the accepted template row.
                var monto=(BonoMensualPorcentaje)s;

                // A new list is created instead of editing the existing rows, so the result is
                // always exactly twelve rows whatever was there before.
                BonoActual.Detalle=new ListaBonoMensualPorcentaje();

                // Months 1 to 12 each receive the template's four amounts, so a meta of 10,000
                // gives a total meta of 120,000.
                for (int i = 1; i < 13; i++)
                {
                    BonoActual.Detalle.Add(new BonoMensualPorcentaje()
                    {
                        Mes = i,
                        ImporteMeta=monto.ImporteMeta,
                        PorcentajeMinimo = monto.PorcentajeMinimo,
                        ImporteBono = monto.ImporteBono,
                        ImporteBonoExtra = monto.ImporteBonoExtra

                    });
                }

                // The grid is rebound because Detalle now refers to a different list object.
                gridDetalle.FuenteDatos = BonoActual.Detalle;

                SumarTotales();
                PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
            });
            wConfiguracion.Show();
        }
        #endregion


        #region Variables

        bool _loaded;
        /// <summary>
        /// Supplies the connection's company and branch ids, which are used as defaults for new
        /// entities.
        /// </summary>
        Principal _principal;

        #endregion

        #region Eventos

        /// <summary>
        /// Manejar PaginaBase.Loaded evento.
        /// </summary>
        /// <param name="sender">Objeto sender.</param>
        /// <param name="e">Argumentos e.</param>
        void BonosVentasPorcentaje_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                // If no PaginaBase ancestor is found, nothing is wired here, but _loaded still
                // becomes true, so the setup is not retried.
                if (PaginaBase != null)
                {
                    // The company and branch are selected only after the request manager raises
                    // FormComplete.
                    PaginaBase.RequestManager.FormComplete += new EventHandler((s, a) =>
                    {
                        cboEmpresas.SelectedId = _principal.DatosConexion.idEmpresa;
                        cboSucursales.Recargar("Empresa.Id=" + _principal.DatosConexion.idEmpresa, (ss, aa) =>
                        {
                            // The branch id is set inside the reload callback, after the branch
                            // list filtered by company has been loaded.
                            cboSucursales.SelectedId = _principal.DatosConexion.idSucursal; ///Requiere el Id de la Empresa

                            // Requests the entity by key 0, with company and branch joined by '|'
                            // in the filter. The result arrives through ctrlAP_ResultadoBusqueda,
                            // which treats an entity whose Id is 0 as new.
                            ctrlAP.ObtenerEntidad(VelleLio.Silverlight.Controls.enumTipoBusquedaEntidad.Clave, 0, String.Format("Empresa.Id={0}|Sucursal.Id={1}", _principal.DatosConexion.idEmpresa, _principal.DatosConexion.idSucursal), busy_captura_poliza);

                        });

                        
                    });

                    PaginaBase.btnImprimir_onClick +=new EventHandler((s, a) =>
                    {
                        new BonosVentasPorcentajeImpresion().Show();
                    });

                    PaginaBase.AyudaPagina = "Ayuda02-06-11Ventas-ConfigurarBonos-PorcentajeVtas.htm";
                }
                _loaded = true;
            }
        }

        /// <summary>
        /// Manejar gridDetalle.InicioEdicion evento.
        /// </summary>
        /// <param name="sender">Objeto sender.</param>
        /// <param name="e">Argumentos e.</param>
        private void gridDetalle_InicioEdicion(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Manejar gridDetalle.FinEdicionRenglon evento.
        /// </summary>
        /// <param name="sender">Objeto sender.</param>
        /// <param name="e">Argumentos e.</param>
        void gridDetalle_FinEdicionRenglon(object sender, EventArgs e)
        {

            ///Obtener informacion de grid

            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, (s, a) =>
            {
                // Runs 100 ms after the row edit ends. It then copies the grid's whole list into
                // BonoActual.Detalle and recalculates the totals.
                var entidad = this.BonoActual;
                entidad.Detalle = gridDetalle.ObtenerListaDatos();
                SumarTotales();
            });
        }



        /// <summary>
        /// Manejar gridDetalle.DespuesEliminarRegistro evento.
        /// </summary>
        /// <param name="sender">Objeto sender.</param>
        /// <param name="e">Argumentos e.</param>
        private void gridDetalle_DespuesEliminarRegistro(object sender, EventArgs e)
        {
            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, (s, a) =>
            {
            });
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Obtiene PaginaBase.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get
            {
                // Looks up the nearest PaginaBase ancestor on every access. The result can be
                // null, which the Loaded handler checks.
                return (VelleLio.Silverlight.Controls.PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this);
            }
        }

        /// <summary>
        /// Obtiene o establece BonoActual.
        /// </summary>
        public BonoAnualPorcentaje BonoActual
        {
            get
            {
                // BonoActual is the DataContext of LayoutRoot_Fuente, so setting it rebinds every
                // control under that element.
                return (BonoAnualPorcentaje)LayoutRoot_Fuente.DataContext;
            }
            set
            {
                LayoutRoot_Fuente.DataContext = value;
            }
        }

        private void SumarTotales()
        {
            // Each total sums one amount over all the monthly rows and formats it with group
            // separators and two decimals, so 1234.5 shows as 1,234.50. BonoActual and its Detalle
            // must not be null.
            lblTotalMetaVenta.Text = BonoActual.Detalle.Select(f => f.ImporteMeta).Sum().ToString("#,##0.00");
            lblTotalBono.Text = BonoActual.Detalle.Select(f => f.ImporteBono).Sum().ToString("#,##0.00");
            lblTotalBonoExtra.Text = BonoActual.Detalle.Select(f => f.ImporteBonoExtra).Sum().ToString("#,##0.00");
        }


        #endregion

        #region Administrar Persistencia


        /// <summary>
        /// Inicializar Administrador de Persistencia
        /// </summary>
        private void InicializarAP()
        {
            ///Propiedades CTRL

            ctrlAP.Busy = busy_captura_poliza;
            // ctrlAP works with BonoAnualPorcentaje entities keyed by the Clave property, which
            // ResultadoBusqueda fills with the year for new entities.
            ctrlAP.TipoEntidad = typeof(BonoAnualPorcentaje);
            ctrlAP.TipoEntidadLista = typeof(ListaBonoAnualPorcentaje);
            ctrlAP.PropiedadClave = "Clave";
            ctrlAP.ControlClave = "";
            ctrlAP.ControlFoco = "";

            ///Eventos CTRL

            ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);
            ctrlAP.ResultadoObtenerBusquedaGenerica += new EventHandler((s, a) =>
            {
                // The generic search is shown for the control that raised the event, using the
                // page's search identifier.
                SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica.MostrarBusquedaGenerica((VelleLio.Silverlight.Controls.AdministradorPersistencia)s, "Ventas-BonosVentasPorcentaje");
            });
            ctrlAP.AntesGrabarEntidad += new EventHandler(ctrlAP_AntesGrabarEntidad);
        }

        /// <summary>
        /// Ejecutar Antes Grabar Entidad.
        /// </summary>
        /// <param name="sender">Objeto sender.</param>
        /// <param name="e">Argumentos e.</param>
        private void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            // Saving continues immediately, with no checks done first.
            ctrlAP.EjecutarGrabar();
        }

        /// <summary>
        /// Ejecutar Despues Grabar Entidad.
        /// </summary>
        /// <param name="sender">Objeto sender.</param>
        /// <param name="e">Argumentos e.</param>
        void ctrlAP_DespuesGrabarEntidad(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Ejecutar Resultado Busqueda.
        /// </summary>
        /// <param name="sender">Objeto sender.</param>
        /// <param name="e">Argumentos e.</param>
        private void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            // The entity is cast through object to reach BonoAnualPorcentaje.
            ResultadoBusqueda((BonoAnualPorcentaje)(object)ctrlAP.Entidad);
        }


        /// <summary>
        /// Resultado obtenido de busqueda.
        /// </summary>
        /// <param name="entidad">Entidad Obtenida.</param>
        private void ResultadoBusqueda(BonoAnualPorcentaje entidad)
        {
            ///Establecer propiedades global

            int idEmpresa = entidad.Id != 0 ? entidad.Empresa.Id : this._principal.DatosConexion.idEmpresa;
            // A stored entity (Id not 0) keeps its own company and branch. A new one takes them
            // from the connection data.
            int idSucursal = entidad.Id != 0 ? entidad.Sucursal.Id : this._principal.DatosConexion.idSucursal;

            if (entidad.Id == 0)
            {
                // A new entity gets company and branch DTOs that carry only their Id.
                entidad.Empresa = new EmpresaDTO() { Id = idEmpresa };
                entidad.Sucursal = new SucursalDTO() { Id = idSucursal };

                // If the year combo is empty or shows "0", the key and the combo text both default
                // to the current year.
                if(this.cboAnio.Text=="0"||this.cboAnio.Text=="")
                {
                    entidad.Clave=DateTime.Now.Year;
                    this.cboAnio.Text = DateTime.Now.Year.ToString();
                }
               
            }
            
            ///Iniciar secuencia

            cboEmpresas.SelectedId = idEmpresa;


            // The steps run in a fixed order: select the company, reload the branches, then in
            // that callback select the branch and reload the years. The grid and BonoActual are
            // bound only after the years have loaded.
            cboSucursales.Recargar("entidad.Empresa.Id=" + idEmpresa,
            (s, a) =>
            {

                cboSucursales.SelectedId = idSucursal;

                ///Iniciar Final

                cboAnio.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1}", idEmpresa, idSucursal),
                    (ss, aa) =>
                    {
                        if (entidad.Id == 0)
                        {
                            // For a new entity, the year text comes from Clave, and after 100 ms
                            // the grid starts editing in column 1.
                            cboAnio.Text = entidad.Clave.ToString();

                            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, (sss, aaa) =>
                           {
                               gridDetalle.IniciarEdicion(1);
                           });

                          // Runs before the grid is bound below, so a new entity shows twelve
                          // empty months, and any Detalle it already had is replaced.
                          IniciarAnio(entidad);
                        }
                        else
                        {
                            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, (sss, aaa) =>
                           {
                               // For a stored entity, the grid only receives focus and no row is
                               // put into edit mode.
                               gridDetalle.Foco(150);
                           });
                        }

                        gridDetalle.FuenteDatos = entidad.Detalle;
                        // BonoActual is set before SumarTotales, because SumarTotales reads the
                        // rows through BonoActual.
                        this.BonoActual = entidad;
                     
                        SumarTotales();
                    });
            });
        }

        /// <summary>
        /// Builds twelve rows with Mes set from 1 to 12. All other fields keep their defaults, so
        /// every total starts at 0.00.
        /// </summary>
        private void IniciarAnio(BonoAnualPorcentaje entidad)
        {
            entidad.Detalle=new ListaBonoMensualPorcentaje();
            for (int i = 1; i < 13; i++)
            {
                entidad.Detalle.Add(new BonoMensualPorcentaje()
                {
                     Mes=i
                });
            }
        }
        #endregion
    }
}
