/*
 * Builds the cheque-voucher issuing page the first time it loads, and reloads a cheque by id on
 * later loads. The properties read the bound Cheque from LayoutRoot_Fuente's DataContext and walk
 * up the visual tree to reach the host page, the main shell and the host's button bar. The Loaded
 * handler subscribes the toolbar, grid and field events and configures the invoice grid. It binds
 * a new empty Cheque and then clears the cargandoForma flag so that setup never runs twice.
 */
namespace SuperADMINISTRADOR.UI.Tesoreria.Cheques {
    public partial class EmitirComprobantesCheques : VelleLio.Silverlight.Controls.PaginaBase {
        #region Propiedades

        /// <summary>
        /// Casts the DataContext, so it yields the Cheque bound in Loaded or whichever one later
        /// replaces it.
        /// </summary>
        private SuperADMINISTRADOR.UI.Core.Cheque ComprobanteActual {
            get {
                return (SuperADMINISTRADOR.UI.Core.Cheque)LayoutRoot_Fuente.DataContext;
            }
        }

        /// <summary>
        /// Searches the parents each time it is read, so it is null until the control sits under a
        /// PaginaBase.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase {
            get {
                return (VelleLio.Silverlight.Controls.PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, "");
            }
        }

        private SuperADMINISTRADOR.UI.Home.Principal Principal {
            get {
                return (SuperADMINISTRADOR.UI.Home.Principal)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this, "");
            }
        }
        public int IdCheque {
            get { return _idCheque2; }
            set { _idCheque2 = value; }
        }
        /// <summary>
        /// Goes through PaginaBase, so reading it before the control is attached to a PaginaBase
        /// fails on the null parent.
        /// </summary>
        private VelleLio.Silverlight.Controls.BarraBotones Barra {
            get { return PaginaBase.ObtenerBarraBotones(); }
        }

        #endregion Propiedades

        #region  Eventos de los Controles

        private void EmitirComprobantesCheques_Loaded(object sender, System.Windows.RoutedEventArgs e) {
            // Loaded can fire more than once. The flag confines the event subscriptions to the
            // first load, so handlers are not added twice.
            if (cargandoForma) {
                busy_emitir_comprobantes_cheques.IsBusy = true;
                // Toolbar wiring, help page and form-complete hook need the host page, so they are
                // skipped when no PaginaBase parent is found.
                if (PaginaBase != null) {
                    tabMovimientosAplicados.IsSelected = true;
                    txtProveedor.CajaTexto_SeleccionListaCatalogo += new System.EventHandler(txtProveedor_CajaTexto_SeleccionListaCatalogo);
                    cboSucursal.ElementoSeleccionado += new System.EventHandler(cboSucursal_ElementoSeleccionado);
                    // Selects the applied-movements tab now, then switches to the invoices-to-pay
                    // tab 500 ms later.
                    VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(500, delegate {
                        tabFacturasPagar.IsSelected = true;
                    });
                    PaginaBase.RequestManager.FormComplete += new System.EventHandler(RequestManager_FormComplete);
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.GuardarCerrar, false);
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Guardar, false);
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Actualizar, false);
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Nuevo, true);
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Cancelar, false);
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Undo, false);
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Redo, false);
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Buscar, false);
                    // The tools button is shown only when the user's permissions allow viewing
                    // configuration.
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.DDBTools, Principal.PermisosUsuario.VerConfiguracion);

                    PaginaBase.ObtenerBarraBotones().btnEliminar_onClick += (s, a) => {
                        VerificarEliminarComprobante();
                    };
                    PaginaBase.ObtenerBarraBotones().btnConfiguracion_onClick += new System.EventHandler(EmitirComprobantesCheques_btnConfiguracion_onClick);


                    PaginaBase.ObtenerBarraBotones().btnImprimir_onClick += (s, a) => {
                        // imprimir la forma
                        ImprimirCheque(false);
                    };
                    PaginaBase.btnImprimir_onClick += new System.EventHandler(PaginaBase_btnImprimir_onClick);
                    PaginaBase.ObtenerBarraBotones().btnNuevo_onClickNormal += new System.EventHandler(EmitirComprobantesCheques_btnNuevo_onClickNormal);
                    PaginaBase.AyudaPagina = "Ayuda07-05Tesoreria-Emision-Comprobantes-Cheques.htm";
                }

                var comprobanteCheque = new Core.Cheque();

                // The new Cheque's Detalle list becomes the source of the paged voucher grid.
                LayoutRoot_Fuente.DataContext = comprobanteCheque;

                _lfacturas = comprobanteCheque.Detalle;
                _Listafacturas = AsignarPaginadorGrid(_Listafacturas, _lfacturas, gridComprobantes, ctrlPaginador);

                CambiarFondoColorGrid(comprobanteCheque.Detalle);

                ctrlCaptura.Barra = Barra;
                ctrlCaptura.Principal = Principal;

                gridComprobantes.EsEditor = true;
                // Column 11 is the only editable cell: a right-aligned text box taking two-decimal
                // values up to 15 characters. InicioEdicion puts focus in that same column.
                gridComprobantes.Columnas[11].TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.CajaTexto;
                gridComprobantes.Columnas[11].TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Decimal2;
                gridComprobantes.Columnas[11].Alineacion = System.Windows.TextAlignment.Right;
                gridComprobantes.Columnas[11].Longitud = 15;

                gridComprobantes.ProponerUltimoRenglon = false;
                gridComprobantes.AgregaRenglonAutomatico = false;
                gridComprobantes.InicioEdicion += (s, a) => {
                    VelleLio.Silverlight.Controls.CajaTexto cajaTexto = ((VelleLio.Silverlight.Controls.CajaTexto)gridComprobantes.ObtenerControlColumna(11));
                    cajaTexto.Foco(1);
                };
                gridComprobantes.FinEdicionCelda += new System.EventHandler(gridComprobantes_FinEdicionCelda);
                gridComprobantes.FinEdicionRenglon += (_a, ss) => {
                    // Runs AsignarDatosAbono 10 ms later, after this row-end handler has returned.
                    VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(10, (x, y) => {
                        AsignarDatosAbono();
                    });
                };
                gridComprobantes.IniciarGrid(false, false, null, false, null, null);
                // Cleared only after the grid is initialised, so later Loaded events take the
                // reload branch instead.
                cargandoForma = false;

                txtFolio.LostFocus += new System.Windows.RoutedEventHandler(txtFolio_LostFocus);
                btnVistaPrevia.MouseLeftButtonDown += (s, a) => {
                    // Marking the press handled stops it from bubbling to the parent elements.
                    a.Handled = true;
                };
                // poner en cero valor del tab control de cheques
                VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, delegate {
                    tcCheques.SelectedIndex = 0;
                });
                FormComplete();
            } else if (_idCheque2 > 0) {
                BuscarChequePorId(_idCheque2, null);
            }
        }

        #endregion  Eventos de los Controles
    }
}
