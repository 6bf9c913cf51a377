/*
 * Drives a page for capturing each branch's budget amount for one year and month. The persistence
 * control ctrlAP holds the current AsignacionPresupuestoSucursal, which is bound to
 * LayoutRoot_Fuente, while gridPresupuestos edits that entity's detail rows. Changing the year or
 * month asks the server for the matching record and rebinds both the form and the grid. Saving
 * merges the grid rows into the entity and posts it, with _estaGrabando blocking a second save
 * until the reply arrives. "Nuevo" asks the server which month comes next, and every change to the
 * rows recomputes the captured total.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using VelleLio.Silverlight.Base;
using System.Windows.Controls.Primitives;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class AsignacionPresupuestoGastoSucursal : VelleLio.Silverlight.Controls.PaginaBase
    {
        private const string NOMBRE_ARCHIVO = "Asignacion_Presupuesto_Sucursal_Temporal.txt";
        /// <summary>
        /// Set when a save starts and cleared when the server replies or the empty-detail alert is
        /// closed; while it is true, further AntesGrabarEntidad events do nothing.
        /// </summary>
        private bool _estaGrabando = false;

        /* Contructores */
        public AsignacionPresupuestoGastoSucursal()
        {
            // Required to initialize variables
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(AsignacionPresupuestoSucursal_Loaded);
            ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);

            // The generic search receives the persistence control that raised the event, plus a
            // fixed search key.
            ctrlAP.ResultadoObtenerBusquedaGenerica += (s, a) =>
            {
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "AsignaciónPresupuestoSucursal", "",
                    null, false);
            };

            gridPresupuestos.InicioEdicion += new EventHandler(gridPresupuestos_InicioEdicion);
            gridPresupuestos.DespuesEliminarRegistro += new EventHandler(gridPresupuestos_DespuesEliminarRegistro);
            gridPresupuestos.IndiceColumnaPrimerEditor = 2;
            gridPresupuestos.FinEdicionCelda += new EventHandler(gridPresupuestos_FinEdicionCelda);
            // Entity types the grid uses to build its captured rows and its row list;
            // SumarTotalCapturado casts FuenteDatos back to the list type.
            gridPresupuestos.TipoEntidadCaptura = typeof(AsignacionPresupuestoSucursalDetalle);
            gridPresupuestos.TipoEntidadCapturaLista = typeof(ListaAsignacionPresupuestoSucursalDetalle);
            // The total is recomputed after each finished row, not only when a record is loaded or
            // saved.
            gridPresupuestos.FinEdicionRenglon += (s,a) =>
            {
                SumarTotalCapturado();

            };

            // Picking a month and leaving the year box both reload the record through
            // BuscarEntidadPorAnioMes.
            cboMes.ElementoSeleccionado += new EventHandler(cboMes_ElementoSeleccionado);
            this.txtAnio.LostFocus += new RoutedEventHandler(txtAnio_LostFocus);
        }
        /* ------------------------------------------------------------------------------------------------ */

        #region Propiedades
        PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); } }
        /// <summary>
        /// Finds the parent page starting from txtAnio and returns its button bar; Barra and
        /// PaginaBase only work once the control has a parent page.
        /// </summary>
        BarraBotones Barra { get { PaginaBase control = (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this.txtAnio); return control.ObtenerBarraBotones(); } }
        #endregion

        #region Eventos de pagina
        private void AsignacionPresupuestoSucursal_Loaded(object sender, RoutedEventArgs e)
        {
            // ctrlAP must be configured before inicializa asks it for a record.
            InicializarAP();
            DateTime Fecha = DateTime.Today;
            // An empty year box is passed as 0.
            int anio = txtAnio.Text == "" ? 0 : int.Parse(txtAnio.Text);
            inicializa(anio, cboMes.SelectedId, Fecha);
            // The toolbar and print handlers are attached here because Barra and PaginaBase
            // resolve the parent page.
            Barra.btnNuevo_onClickNormal += new EventHandler(Barra_btnNuevo_onClickNormal);
            PaginaBase.btnImprimir_onClick += PaginaBase_btnImprimir_onClick;


            if (this.PaginaBase != null)
            {
                this.PaginaBase.AyudaPagina = "Ayuda02-05Ventas-AsignacionPptoSucursal.htm";
            }
        }

        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            // The print popup is opened with both constructor arguments null.
            PopupImpresionAsignacionPresupuestoGastoSucursal popup = new PopupImpresionAsignacionPresupuestoGastoSucursal(null, null);
            popup.Show();
        }

        void Barra_btnNuevo_onClickNormal(object sender, EventArgs e)
        {
            // Si se presiona nuevo nos asignamos el siguiente mes
            // Se hace la consulta de el ultimo mes capturado
            string anio = this.txtAnio.Text;
            // The sender carries a flag: true starts the new month with an empty grid, false keeps
            // the current rows as a template for the new month.
            bool limpiandoDatos = (bool)sender;

            new AjaxRequest()
            {
                Uri = "Ventas/ObtenerUltimoMesAsignacionPresupuestoSucursal",
                Params = new Dictionary<string, object> 
                {
                    { "anio", txtAnio.Text }
                },
                AjaxResponse = (ss, aa) =>
                {
                    // The reply is read as a month number. 13 is treated as "every month is
                    // captured", so month 12 is selected and loaded, for example 13 - 1 = 12. Any
                    // other value, such as 5, becomes the selected month for a new capture.
                    if (int.Parse(aa.Result) == 13)
                    {
                        // Restores the year that was read before the request was sent.
                        this.txtAnio.Text = anio;
                        this.cboMes.SelectedId = int.Parse(aa.Result) - 1;
                        CajaAlerta.Mostrar("Ya se capturaron los Presupuestos de este año se cargara la ultima (Diciembre).",
                           enumTipoAlerta.Error,
                           enumTipoSecuenciaBotones.Aceptar, (a, s) => {
                               BuscarEntidadPorAnioMes();
                           }, "");
                    }

                    else
                    {
                        // Primero actualizamos el Mes en caso de haber habido un error al guardar
                        this.ctrlAP.Entidad = new AsignacionPresupuestoSucursal();
                        // A blank entity replaces the previous one so that the save does not reuse
                        // its Id.
                        this.LayoutRoot_Fuente.DataContext = this.ctrlAP.Entidad;
                        this.ctrlAP.MostrarNuevo();

                        this.txtAnio.Text = anio;
                        this.cboMes.SelectedId = int.Parse(aa.Result);
                        if (limpiandoDatos)
                        {
                            gridPresupuestos.FuenteDatos = new ListaAsignacionPresupuestoSucursalDetalle();
                        }
                        else
                        {
                            // Limpiamos
                            ListaAsignacionPresupuestoSucursalDetalle listaAsigPresupSucurDetalle = (ListaAsignacionPresupuestoSucursalDetalle)this.gridPresupuestos.FuenteDatos;

                            // Kept rows get Id 0 so they no longer carry the ids of the month they
                            // were copied from; this page uses Id 0 to mean an unsaved entity.
                            foreach (AsignacionPresupuestoSucursalDetalle item in listaAsigPresupSucurDetalle)
                            {
                                item.Id = 0;
                            }
                        }

                        SumarTotalCapturado();
                        cboMes.Foco(0);
                        // Same bar state that BuscarEntidadPorAnioMes uses for an unsaved month.
                        Barra.ModificarBarra(true);
                    }
                }
            }.Request();
        }

        #endregion

        void inicializa(int anio, int mes, DateTime Fecha)
        {
            // The filter is built from the current date, not from the method's parameters, as
            // pipe-separated pairs such as "Anio=YYYY|Clave.Id=M".
            string filtro = "Anio=" + DateTime.Now.Year + "|Clave.Id=" + (DateTime.Now.Month);

            // The completion callback is empty.
            ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.PreCarga, 0, filtro, this.busy_asignacionPresupuesto, (s, a) =>
            {
            });
        }

        private void InicializarAP()
        {
            ctrlAP.Busy = busy_asignacionPresupuesto;
            ctrlAP.TipoEntidad = typeof(AsignacionPresupuestoSucursal);
            ctrlAP.TipoEntidadLista = typeof(ListaAsignacionPresupuestoSucursal);
            ctrlAP.ControlFoco = "cboMes";
            // The month combo is both the focus control and the key control, and the entity's key
            // property is Clave.
            ctrlAP.PropiedadClave = "Clave";
            ctrlAP.AntesGrabarEntidad += new EventHandler(ctrlAP_AntesGrabarEntidad);
            ctrlAP.ControlClave = "cboMes";
            this.busy_asignacionPresupuesto.IsBusy = false;
            ctrlAP.TotalRegistros();
        }

        private void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            if (!_estaGrabando)
            {
                _estaGrabando = true;

                // obteniendo entidad actual
                AsignacionPresupuestoSucursal _entity = (AsignacionPresupuestoSucursal)LayoutRoot_Fuente.DataContext;

                // The grid rows are copied into the entity before the check, so the posted JSON
                // includes them.
                _entity.AsignacionPresupuestoDetalles =
                        gridPresupuestos.ObtenerListaDatos();

                // An entity with no detail rows is not sent; the alert's callback releases the
                // save guard and restarts grid editing at index 1.
                if (_entity.AsignacionPresupuestoDetalles.Count > 0)
                {
                    new AjaxRequest()
                    {
                        Uri = "Ventas/GuardarActualizarAsignacionPresupuestoSucursal",
                        Params = new Dictionary<string, object> 
                            {
                                { "obj", JsonManager.ConvertObjectToJSON(_entity) }
                            },
                        AjaxResponse = (s, a) =>
                        {
                            // The server's copy replaces the local entity, so Ids assigned during
                            // the save reach the form and the grid.
                            _entity = (AsignacionPresupuestoSucursal)JsonManager.ConvertJsonToObject(typeof(AsignacionPresupuestoSucursal), a.Result);
                            this.ctrlAP.Entidad = _entity;
                            // IdAnterior keeps the saved record's Id.
                            this.ctrlAP.IdAnterior = _entity.Id;
                            this.LayoutRoot_Fuente.DataContext = this.ctrlAP.Entidad;

                            this.ctrlAP.OcultarNuevo();
                            // Re-enables the page's button bar.
                            this.PaginaBase.ObtenerBarraBotones().IsEnabled = true;
                            // Liberamos control para guardar nuevamente
                            _estaGrabando = false;

                            Barra.ModificarBarra(false);

                            // The grid is rebound to the detail list returned by the server, not
                            // to the rows that were posted.
                            gridPresupuestos.FuenteDatos = ((AsignacionPresupuestoSucursal)this.LayoutRoot_Fuente.DataContext).AsignacionPresupuestoDetalles;

                            SumarTotalCapturado();
                        }
                    }.Request();
                }
                else
                {
                    // Mostrar msj
                    CajaAlerta.Mostrar("No se puede guardar sin Detalle.",
                        enumTipoAlerta.Error,
                        enumTipoSecuenciaBotones.Aceptar, (a, s) =>
                        {
                            _estaGrabando = false;
                            gridPresupuestos.IniciarEdicion(1);

                        }, "");

                }
            }
        }

        /// <summary>
        /// Runs after ctrlAP finds a record and binds its entity and details to the form and grid.
        /// </summary>
        private void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            // Obteniendo entidad
            this.LayoutRoot_Fuente.DataContext = (AsignacionPresupuestoSucursal)this.ctrlAP.Entidad;

            gridPresupuestos.FuenteDatos = ((AsignacionPresupuestoSucursal)this.ctrlAP.Entidad).AsignacionPresupuestoDetalles;
            SumarTotalCapturado();
            // A year of 0 leaves the year box and month combo on the current year and month.
            if (((AsignacionPresupuestoSucursal)this.ctrlAP.Entidad).Anio == 0)
            {
                txtAnio.Text = DateTime.Now.Year.ToString();
                cboMes.SelectedId = DateTime.Now.Month;
            }
        }

        /// <summary>
        /// Editing always starts in the branch combo in column 0.
        /// </summary>
        private void gridPresupuestos_InicioEdicion(object sender, EventArgs e)
        {
            ((ComboText)gridPresupuestos.ObtenerControlColumna(0)).Foco(0);
        }

        /// <summary>
        /// After each cell edit, the branch chosen in column 0 is copied into the selected row as a
        /// new SucursalDTO with the combo's Id and Nombre.
        /// </summary>
        private void gridPresupuestos_FinEdicionCelda(object sender, EventArgs e)
        {
            // Obteniendo detalle
            AsignacionPresupuestoSucursalDetalle detalle = (AsignacionPresupuestoSucursalDetalle)gridPresupuestos.ItemSeleccionado;

            // Obteniendomos sucursal que se elijio del combo para asignarlo a la entidad
            detalle.Sucursal = new SucursalDTO
            {
                Id = ((ComboText)gridPresupuestos.ObtenerControlColumna(0)).SelectedId,
                Nombre = ((ComboText)gridPresupuestos.ObtenerControlColumna(0)).SelectedItem.Nombre
            };
            SumarTotalCapturado();
        }

        private void cboMes_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Buscamos la entidad
            BuscarEntidadPorAnioMes();
        }

        private void gridPresupuestos_DespuesEliminarRegistro(object sender, EventArgs e)
        {
            // A deleted row marks the bar as having unsaved changes.
            Barra.ModificarBarra(true);
            SumarTotalCapturado();
        }

        private void txtAnio_LostFocus(object sender, RoutedEventArgs e)
        {
            // After the search, focus moves to the month combo.
            BuscarEntidadPorAnioMes((s, a) =>
            {
                cboMes.Foco(100);
            });
        }

        private void BuscarEntidadPorAnioMes(EventHandler _callback = null)
        {
            // Only a four-character year is searched; anything else shows an alert and puts focus
            // back on the year box.
            if (txtAnio.Text.Length == 4)
            {
                new AjaxRequest()
                {
                    Uri = "Ventas/BuscarPresupuestoSucursalAsignado",
                    Params = new Dictionary<string, object> 
                    {
                        { "anio", int.Parse(txtAnio.Text) },
                        { "mes", cboMes.SelectedId }
                    },
                    AjaxResponse = (s, a) =>
                    {
                        AsignacionPresupuestoSucursal _entity = (AsignacionPresupuestoSucursal)JsonManager.ConvertJsonToObject(typeof(AsignacionPresupuestoSucursal), a.Result);
                        // The page switches to the server's entity when the server found a record,
                        // or when the current record is a saved one and the month it moves to has
                        // none. If both Ids are 0, the unsaved rows the user is typing stay in
                        // place.
                        if ((((AsignacionPresupuestoSucursal)this.ctrlAP.Entidad).Id != 0 && _entity.Id == 0) ||
                            _entity.Id != 0)
                        {
                            this.ctrlAP.Entidad = _entity;
                            if (((AsignacionPresupuestoSucursal)this.ctrlAP.Entidad).Id != 0)
                            {
                                // A found record's Id is kept as IdAnterior.
                                this.ctrlAP.IdAnterior = ((AsignacionPresupuestoSucursal)this.ctrlAP.Entidad).Id;
                            }
                            else
                            {
                                ((AsignacionPresupuestoSucursal)this.ctrlAP.Entidad).Anio = int.Parse(this.txtAnio.Text);
                                if (((AsignacionPresupuestoSucursal)this.ctrlAP.Entidad).Clave == null)
                                {
                                    ((AsignacionPresupuestoSucursal)this.ctrlAP.Entidad).Clave = new Mes();
                                }
                                ((AsignacionPresupuestoSucursal)this.ctrlAP.Entidad).Clave.Id = this.cboMes.SelectedId;
                            }
                            this.LayoutRoot_Fuente.DataContext = this.ctrlAP.Entidad;

                            
                            // A null detail list is replaced with an empty one so the grid and
                            // SumarTotalCapturado always have a list to iterate.
                            if (_entity.AsignacionPresupuestoDetalles == null)
                            { _entity.AsignacionPresupuestoDetalles = new ListaAsignacionPresupuestoSucursalDetalle(); }

                            this.gridPresupuestos.FuenteDatos = _entity.AsignacionPresupuestoDetalles;
                            SumarTotalCapturado();
                            // A saved record hides the new mode and resets the bar; an empty month
                            // shows the new mode and marks the bar as changed.
                            if (_entity.Id != 0)
                            {
                                this.ctrlAP.OcultarNuevo();
                                Barra.ModificarBarra(false);
                            }
                            else
                            {
                                this.ctrlAP.MostrarNuevo();
                                Barra.ModificarBarra(true);
                            }
                        }
                        // The callback runs after any reply, even when the entity was not
                        // replaced, but never when the year was invalid.
                        if (_callback != null)
                        {
                            _callback(this, new EventArgs());
                        }
                    }
                }.Request();
            }
            else
            {
                CajaAlerta.Mostrar("¡Debe capturar el campo año.! ",
                    enumTipoAlerta.Error,
                    enumTipoSecuenciaBotones.Aceptar, (a,s)=>
                    {
                        txtAnio.Foco(0);
                    }, "");
            }
        }

        private void SumarTotalCapturado()
        {
            // With no data source the previous total text is left unchanged.
            if (gridPresupuestos.FuenteDatos != null)
            {
                ListaAsignacionPresupuestoSucursalDetalle listaPresupuestoDetalle =
                    (ListaAsignacionPresupuestoSucursalDetalle)gridPresupuestos.FuenteDatos;

                decimal total = 0;
                foreach (AsignacionPresupuestoSucursalDetalle item in listaPresupuestoDetalle)
                {
                    // Adds each row's Presupuesto; for example, 1500 and 250.5 add up to 1750.5.
                    total += item.Presupuesto;
                }

                // Formatted with two decimals and group separators, for example "1,750.50"; the
                // separator characters follow the current culture.
                this.txtTotalCapturado.Text = total.ToString("#,##0.00");
            }
        }
    }
}
