/*
 * Runs a personal income-tax (ISR) calculation page that validates RFC, name and taxable base,
 * then sends the current TarifaISRUI to a print service and opens the report viewer. TarifaActual
 * is the DataContext of LayoutRoot_Fuente, so loading a saved entry, loading last-typed values and
 * the bindings all work by replacing or editing that one object. ctrlPredefinidoImp keeps saved
 * entries listed in gridRFC. Each successful print saves the current values under the RFC, and the
 * list is re-sorted and rebound after each save or delete.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System.Linq;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Catalagos;

namespace SuperADMINISTRADOR.UI.Contabilidad.Utilerias
{
    public partial class CalculadoraISR : PaginaBase
    {
        /// <summary>
        /// Isolated-storage file read by CargarUltimosTecleados to restore the previously entered
        /// values.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "contabilidad_utilerias_calculadora_isr.txt";
        Home.Principal _principal;
        /// <summary>
        /// Set after the first Loaded run; Loaded can fire again when the page re-enters the visual
        /// tree, and the guard stops handlers being attached twice.
        /// </summary>
        bool _loaded = false;

        public CalculadoraISR(Home.Principal principal)
        {
            InitializeComponent();
            _principal = principal;
            this.Loaded += new RoutedEventHandler(CalculadoraISR_Loaded);
            // Gives the bindings a model object before Loaded replaces it with defaults or stored
            // values.
            TarifaActual = new TarifaISRUI();

            lnkTarifas.Hipervinculo_onClick += delegate(object s, EventArgs a) { ServiciosCatalogoGenerico.MostrarCatalogo(typeof(TarifaISR), new ComboText(), null); };

            //RFC
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtRFC.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                // Searches Proveedor by "Clave" as keys are typed; a chosen supplier fills both
                // RFC and name in upper case, and a null result changes nothing.
                sbg.FiltrarBusqueda(a.Key, typeof(Proveedor), txtRFC, true, delegate(object ss, EventArgs aa)
                {
                    if (ss != null)
                    {
                        Proveedor p = (Proveedor)ss;
                        txtRFC.Text = p.Rfc.ToUpper();
                        txtNombre.Text = p.Nombre.ToUpper();
                    }
                }, "Clave");
            };

            //Verificacion que se haya tecleado un RFC o un Nombre Valido
            txtRFC.LostFocus += delegate(object s, RoutedEventArgs a)
            {
                // Leaving the RFC box looks up the supplier name, so a typed RFC also fills the
                // name; a null result leaves the name as it was.
                ServiciosCapturaPoliza.ObtenerProveedorNombrePorRfc(txtRFC.Text, delegate(object ss, EventArgs aa) { if (ss != null) { txtNombre.Text = ss.ToString(); } }); 
            };

            txtRetenciones.ControlSiguiente = lnkTarifas ;
            // Moving forward past the last field prints directly, so keyboard entry can finish
            // without clicking.
            txtRetenciones.OnControlAdelante += delegate(object s, EventArgs a) { Imprimir(); };

            //Toolbox Predefinido
            gridRFC.TipoEntidadCaptura = typeof(ConsultaGenerica);
            gridRFC.TipoEntidadCapturaLista = typeof(ListaConsultaGenerica);

            gridRFC.RenglonClic += delegate(object s, EventArgs a)
            {
                // Reads the grid selection 100 ms after the click; if nothing is selected by then,
                // nothing loads. The loaded entry becomes the DataContext, which replaces
                // TarifaActual.
                VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, delegate(object ss, EventArgs aa)
                {
                    if (gridRFC.ItemSeleccionado != null)
                    {
                        ConsultaGenerica _item = (ConsultaGenerica)gridRFC.ItemSeleccionado;
                        ctrlPredefinidoImp.ObtenerPredefinidoId(_item.Id, delegate(object ps, EventArgs pa)
                        {
                            LayoutRoot_Fuente.DataContext = ps;
                        });
                    } 
                });
            };

            lnkBajaRFC.Hipervinculo_onClick += delegate(object s, EventArgs a)
            {
                if (gridRFC.ItemSeleccionado != null)
                {
                    ConsultaGenerica _item = (ConsultaGenerica)gridRFC.ItemSeleccionado;
                    CajaAlerta.Mostrar("¿Desea Eliminar el RFC: " + _item.Nombre + "?", enumTipoAlerta.Confirmar, enumTipoSecuenciaBotones.SiNo, delegate(object es, EventArgs ea)
                    {
                        if ((enumTipoBotonAlerta)es == enumTipoBotonAlerta._Si)
                        {
                            // Deletes only after the user answers Yes, then reloads the list so
                            // the removed RFC disappears from the grid.
                            ctrlPredefinidoImp.EliminarPredefinido(_item.Id, delegate(object ds, EventArgs da)
                            {
                                RecargarPredefinido();
                            });
                        }
                    } );
                }
            };

            lnkImprimir.Hipervinculo_onClick += delegate(object s, EventArgs a) { Imprimir(); };
        }

        void CalculadoraISR_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                PaginaBase.btnImprimir_onClick += delegate(object s, EventArgs a) { Imprimir(); };
                PaginaBase.EsCatalogo = false;
                PaginaBase.Titulo = "Calculadora ISR Personas Físicas";
                PaginaBase.AyudaPagina = "Ayuda08-22Contabilidad-CalculadoraISRPersonasFisicas.htm";
                PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();

                // DespuesCargarPredefinido pushes the loaded date into ctrlFecha.
                // AntesGuardarPredefinido copies the date back first so the saved entry holds it.
                // After a save, the grid is reloaded.
                ctrlPredefinidoImp.NombrePantalla = "TarifaISRUI";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(TarifaISRUI);
                ctrlPredefinidoImp.DespuesCargarPredefinido += delegate(object s, EventArgs a) { AsignarValores(); };
                ctrlPredefinidoImp.DespuesGuardarPredefinido += delegate(object s, EventArgs a) { RecargarPredefinido(); };
                ctrlPredefinidoImp.AntesGuardarPredefinido += delegate(object s, EventArgs a) { ObtenerValores(); };

                // The saved-entry list loads before the last-typed values; the two run
                // independently, and each may replace the DataContext.
                RecargarPredefinido();
                CargarUltimosTecleados();

                _loaded = true;
            }
        }

        private void RecargarPredefinido()
        {
            ctrlPredefinidoImp.RecargarCombo(delegate(object s, EventArgs a)
            {
                // Copies the entries into a new list ordered by Nombre, so the grid always shows
                // them alphabetically regardless of the order the control returns.
                ListaConsultaGenerica lst = (ListaConsultaGenerica)s;
                ListaConsultaGenerica lstR = new ListaConsultaGenerica();
                foreach (ConsultaGenerica c in lst.OrderBy(f => f.Nombre))
                {
                    lstR.Add(c);
                }
                RecargarGrid(lstR);
            });
        }

        private void RecargarGrid(ListaConsultaGenerica lista)
        {
            gridRFC.FuenteDatos = lista;
        }

        bool _imprimiendo = false;
        void Imprimir()
        {
            // Each check stops at the first empty field and returns focus there, so only one alert
            // shows at a time.
            if (string.IsNullOrEmpty(txtRFC.Text))
            {
                CajaAlerta.Mostrar("Debe Indicar un RFC", enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.Eliminar, delegate(object s, EventArgs a) { txtRFC.Foco(); });
                return;
            }

            if (string.IsNullOrEmpty(txtNombre.Text))
            {
                CajaAlerta.Mostrar("Debe Indicar un Nombre", enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.Eliminar, delegate(object s, EventArgs a) { txtNombre.Foco(); });
                return;
            }

            if (string.IsNullOrEmpty(txtBaseGravable.Text))
            {
                CajaAlerta.Mostrar("Debe Indicar una Base Gravable",enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.Eliminar, delegate(object s, EventArgs a) { txtBaseGravable.Foco(); });
                return;
            }

            ObtenerValores();

            // Blocks a second print while a request is pending; the flag clears only in the
            // service callback.
            if (!_imprimiendo)
            {
                _imprimiendo = true;
                busy_balance_comparativo.IsBusy = true;
                ObtenerValores();
                ServiciosCapturaPoliza.ImprimirCalculoISR(TarifaActual, delegate(object s, EventArgs a)
                {
                    busy_balance_comparativo.IsBusy = false;
                    // After the report is produced, the values are saved as a predefined entry
                    // keyed by the RFC.
                    ctrlPredefinidoImp.GuardarPredefinido(TarifaActual.RFC, true); 
                    Tools.AbrirVisualizadorReporte(true);
                    _imprimiendo = false;
                });
            }
        }

        #region Propiedades/Métodos

        public Home.Principal Principal
        {
            get { return _principal; }
            set { _principal = value; }
        }

        PaginaBase PaginaBase
        {
            get
            {
                // Looks up the enclosing PaginaBase ancestor on every access instead of caching
                // it.
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }

        public TarifaISRUI TarifaActual
        {
            // Get and set go through the DataContext, so assigning a new TarifaISRUI rebinds every
            // field bound under LayoutRoot_Fuente.
            get { return (TarifaISRUI)LayoutRoot_Fuente.DataContext; }
            set { LayoutRoot_Fuente.DataContext = value; }
        }
        #endregion
        #region UltimosTecleados

        void ObtenerValores()
        {
            // The date control is not bound to the model, so it has to be copied in by hand before
            // printing or saving.
            TarifaActual.Fecha = ctrlFecha.Fecha.Value;
        }

        void AsignarValores()
        {
            ctrlFecha.Fecha = TarifaActual.Fecha;
        }

        void CargarUltimosTecleados()
        {
            string s = VelleLio.Silverlight.Base.IsolatedStorage.LeerArchivo(this._nombreArchivoUltimosTecleados);
            // Defaults are zero amounts, empty strings and the current date; they stay in place
            // when the file is blank or does not deserialize.
            TarifaActual = new TarifaISRUI() { Base=0, Fecha=DateTime.Now, Nombre="", Pagos=0, Retenciones=0, RFC="" };
            AsignarValores();
            if (s.Trim() != "")
            {
                // A non-blank file is read as JSON; a null result keeps the defaults already
                // assigned.
                TarifaISRUI Tarifa = (TarifaISRUI)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(TarifaISRUI), s);
                if (Tarifa != null)
                {
                    TarifaActual = Tarifa;
                    AsignarValores();
                }
            }
        }
        #endregion

    }
}
