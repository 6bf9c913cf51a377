/*
 * Edits the single discount control record, which has a name and a grid of rows each tying a Linea
 * to a TipoUsuario. The first Loaded event configures the grid and toolbar, then calls
 * ObtenerControl. ObtenerControl fetches the record from the server, or builds an empty one when
 * the server returns nothing. Grabar validates the name, keeps only rows with a TipoUsuario, posts
 * the record as JSON and reloads it. Eliminar works only on a stored record and reloads after
 * deleting. All handlers share _control, which is bound to the form and whose Detalle feeds the
 * grid.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using System.Windows;
using System.Windows.Controls;
using SuperADMINISTRADOR.UI.Core;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Home;
using System;

namespace SuperADMINISTRADOR.UI.Ventas
{
    /// <summary>
    /// Para la configuración del control de descuentos por línea y tipo de usuario.
    /// </summary>
    public partial class ControlDescuento : PaginaBase
    {
        /// <summary>
        /// Resolved through AdministradorPersistencia.ObtenerPadre on every access rather than
        /// stored, and used for the title, toolbar and help page.
        /// </summary>
        private PaginaBase Pbase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }

        private Principal Principal
        {
            get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this); }
        }

        /// <summary>
        /// Loaded can fire again when the control re-enters the visual tree. Without this flag,
        /// every handler below would be attached a second time.
        /// </summary>
        private bool _cargo = false;
        /// <summary>
        /// Replaced on each ObtenerControl response. Grabar and Eliminar read it, so they act on
        /// whatever was last loaded.
        /// </summary>
        private Core.ControlDescuento _control;
        /// <summary>
        /// Two print events both reach EnviarImprimir. This flag keeps only one print request in
        /// flight until its response clears it.
        /// </summary>
        private bool _imprimiendo = false;

        public ControlDescuento()
        {
            InitializeComponent();

            this.Loaded += ControlDescuento_Loaded;
        }

        private void ControlDescuento_Loaded(object sender, RoutedEventArgs e)
        {
            if (this._cargo)
                return;

            this._cargo = true;

            // Tells the grid which types to create for new rows and for the row list, which
            // ObtenerListaDatos returns later.
            this.gridDetalle.TipoEntidadCaptura = typeof(ControlDescuentoDetalle);
            this.gridDetalle.TipoEntidadCapturaLista = typeof(ListaControlDescuentoDetalle);

            this.gridDetalle.FinEdicionCelda += gridDetalle_FinEdicionCelda;

            // Clicking a check cell in the grid changes the toolbar state with
            // ModificarBarra(true).
            this.gridDetalle.CeldaCheckClic += (ss, aa) =>
            {
                this.Pbase.ObtenerBarraBotones().ModificarBarra(true);
            };

            // Stays busy until the ObtenerControl response started at the end of this method
            // clears it.
            this.busy.IsBusy = true;

            this.Pbase.Titulo = "Control de Descuentos";

            this.Pbase.btnImprimir_onClick += new EventHandler(Pbase_btnImprimir_onClick);

            this.Pbase.ObtenerBarraBotones().OcultarTodosLosBotones();
            this.Pbase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Grabar, true);
            this.Pbase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Eliminar, true);
            this.Pbase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Imprimir, true);

            // This handler and the Pbase one above both call EnviarImprimir. The _imprimiendo flag
            // stops a single click from sending two requests.
            this.Pbase.ObtenerBarraBotones().btnImprimir_onClick += (S, a) =>
            {
                this.EnviarImprimir();
            };

            this.Pbase.ObtenerBarraBotones().btnGrabar_onClick += new EventHandler(ControlDescuento_btnGrabar_onClick);
            this.Pbase.ObtenerBarraBotones().btnEliminar_onClick += new EventHandler(ControlDescuento_btnEliminar_onClick);



            this.Pbase.CajaTotalRegistros.Visibility = Visibility.Collapsed;

            this.Pbase.AyudaPagina = "Ayuda02-31Ventas-ControlDescuentos.htm";

            this.ObtenerControl();
        }

        void ControlDescuento_btnEliminar_onClick(object sender, EventArgs e)
        {
            // A record created locally by ObtenerControl has not been stored yet. Deletion is
            // refused until the server has given it a positive Id.
            if (this._control.Id > 0)
            {
                CajaAlerta.Mostrar("¿Está seguro de eliminar el registro?", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarCancelar, (ss, aa) =>
                    {
                        // The alert callback passes the pressed button as its sender.
                        if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Aceptar))
                        {
                            this.busy.IsBusy = true;

                            new AjaxRequest
                                    {
                                        Uri = "Ventas/EliminarControlDescuento",
                                        Params = new Dictionary<string, object>
                                                    {
                                                        {"id",this._control.Id}
                                                    },
                                        AjaxResponse = (s, a) =>
                                        {
                                            // Reloading also clears the busy indicator, because
                                            // the ObtenerControl response sets IsBusy to false.
                                            this.ObtenerControl();
                                        }
                                    }.Request();
                        }
                    });
            }
            else
            {
                CajaAlerta.Mostrar("Primero debe de guardar el registro.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar);
            }
        }

        private void ControlDescuento_btnGrabar_onClick(object sender, EventArgs e)
        {
            // The name is required. After the alert closes, focus returns to txtNombre.
            if (string.IsNullOrEmpty(this.txtNombre.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar el nombre.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                                    (s, a) =>
                                    {
                                        this.txtNombre.Foco(50);
                                    });
            }
            else
            {
                // Only the filtered rows from ObtenerDetalle are attached, so rows without a
                // TipoUsuario are never sent.
                ListaControlDescuentoDetalle detalle = this.ObtenerDetalle();

                this._control.Nombre = this.txtNombre.Text;
                this._control.Detalle = detalle;



                string json = JsonManager.ConvertObjectToJSON(this._control);

                this.busy.IsBusy = true;

                new AjaxRequest
                        {
                            Uri = "Ventas/GuardarControlDescuento",
                            Params = new Dictionary<string, object>
                                {
                                    {"json", json}
                                },
                            AjaxResponse = (s, a) =>
                            {
                                this.Pbase.ObtenerBarraBotones().ModificarBarra();
                                this.busy.IsBusy = false;

                                // The response body must parse as a ServerResult. On success the
                                // record is fetched again, so _control reflects what the server
                                // stored.
                                ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                                if (result.success)
                                {
                                    this.ObtenerControl();
                                }
                                else
                                {
                                    CajaAlerta.Mostrar("Ocurrio un error al guardar.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                                    (ss, aa) =>
                                    {
                                        this.txtNombre.Foco(50);
                                    });
                                }
                            }
                        }.Request();
            }
        }

        private void Pbase_btnImprimir_onClick(object sender, EventArgs e)
        {
            this.EnviarImprimir();
        }

        private void EnviarImprimir()
        {
            // A click while a print request is pending is ignored.
            if (this._imprimiendo)
                return;

            this._imprimiendo = true;
            this.busy.IsBusy = true;

            new AjaxRequest
                {
                    Uri = "Ventas/ImprimirControlDescuento",
                    AjaxResponse = (s, a) =>
                    {
                        this._imprimiendo = false;
                        this.busy.IsBusy = false;
                        // The report viewer opens only after the server has answered the print
                        // request.
                        Tools.AbrirVisualizadorReporte(true);
                    }
                }.Request();
        }

        void gridDetalle_FinEdicionCelda(object sender, EventArgs e)
        {
            // The sender is an object array: element 0 is the editor control and element 1 is the
            // column index. Column 0 holds the Linea combo and column 1 the TipoUsuario combo.
            // Other columns change nothing.
            int columna = int.Parse(((object[])sender)[1].ToString());

            if (columna == 0)
            {
                ComboText cbo = (ComboText)((object[])sender)[0];
                ControlDescuentoDetalle detalle = (ControlDescuentoDetalle)this.gridDetalle.ItemSeleccionado;

                // A new Linea is built from the combo's SelectedId and the selected item's Nombre,
                // read dynamically. The selected item must therefore expose Nombre at run time.
                // For example, a SelectedId of 7 gives Linea { Id = 7 } on the selected row.
                Linea tem = new Linea { Id = cbo.SelectedId, Nombre = ((dynamic)cbo.SelectedItem).Nombre };

                detalle.Linea = tem;
            }

            if (columna == 1)
            {
                ComboText cbo = (ComboText)((object[])sender)[0];
                ControlDescuentoDetalle detalle = (ControlDescuentoDetalle)this.gridDetalle.ItemSeleccionado;

                TipoUsuario tem = new TipoUsuario { Id = cbo.SelectedId, Nombre = ((dynamic)cbo.SelectedItem).Nombre };

                detalle.TipoUsuario = tem;
            }
        }

        private ListaControlDescuentoDetalle ObtenerDetalle()
        {
            // A separate list is built so rows can be left out without touching the grid's own
            // list. For example, three grid rows with one missing a TipoUsuario yield two rows.
            ListaControlDescuentoDetalle detalle = new ListaControlDescuentoDetalle();

            ListaControlDescuentoDetalle tem = this.gridDetalle.ObtenerListaDatos();

            if (tem != null)
            {
                foreach (ControlDescuentoDetalle item in tem)
                {
                    //Si no se indicó un tipo de usuario, no se añade.
                    if (item.TipoUsuario == null)
                        continue;

                    // Cleared so no row points back to a ControlDescuento when _control is
                    // serialized to JSON.
                    item.ControlDescuento = null;

                    detalle.Add(item);
                }
            }

            return detalle;
        }

        public void ObtenerControl()
        {
            new AjaxRequest
                    {
                        Uri = "Ventas/ObtenerControlDescuento",
                        AjaxResponse = (s, a) =>
                        {
                            this.busy.IsBusy = false;

                            // An empty response means no record exists on the server. An empty
                            // record with an empty Detalle list is created so the grid always has
                            // a list to bind.
                            if (string.IsNullOrEmpty(a.Result))
                            {
                                this.Pbase.MostrarNuevo();

                                this._control = new Core.ControlDescuento();
                                this._control.Detalle = new ListaControlDescuentoDetalle();
                            }
                            else
                            {
                                this.Pbase.OcultarNuevo();

                                this._control = (Core.ControlDescuento)JsonManager.ConvertJsonToObject(typeof(Core.ControlDescuento), a.Result);
                            }

                            this.LayoutRoot_Fuente.DataContext = this._control;
                            // The grid receives the same list object as _control.Detalle, so rows
                            // added in the grid belong to the record.
                            this.gridDetalle.FuenteDatos = this._control.Detalle;
                            this.txtNombre.Foco(100);
                        }
                    }.Request();

        }
    }
}
