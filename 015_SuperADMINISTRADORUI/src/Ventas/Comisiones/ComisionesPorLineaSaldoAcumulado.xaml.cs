/*
 * Edits the previous-balance commission entries per line in an editable grid bound to a
 * ListaComisionLineaSaldoAnterior. The data is fetched from ServiciosComisiones when the page
 * first loads, and again after each delete and save, so the grid is refilled from the server after
 * every change. Editing the worker column turns the combo choice into a UsuarioDTO on the selected
 * row, or shows an alert and refocuses the combo when none is chosen. The save button paints its
 * own pressed look by swapping gradient resources.
 */
using System;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Ventas.Comisiones;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Ventas.Comisiones
{
    public partial class ComisionesPorLineaSaldoAcumulado : PaginaBase
    {
        /// <summary>
        /// Guards the one-time setup in the Loaded handler, since Loaded can fire again when the
        /// page re-enters the visual tree.
        /// </summary>
        private bool _loaded;
        private Principal _principal;
        private ListaComisionLineaSaldoAnterior _list;

        public ComisionesPorLineaSaldoAcumulado(Principal principal)
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(ComisionesPorLineaSaldoAcumulado_Loaded);

            _loaded = false;
            _principal = principal;

            _list = new ListaComisionLineaSaldoAnterior();

            gridComisiones.TipoEntidadCaptura = typeof(ComisionLineaSaldoAnterior);
            gridComisiones.TipoEntidadCapturaLista = typeof(ListaComisionLineaSaldoAnterior);


            gridComisiones.FinEdicionCelda += (s, a) =>
            {
                // The sender is an object array whose element 1 holds the edited column index.
                int columnaEditada = Convert.ToInt32(((object[])s)[1]);
                ComisionLineaSaldoAnterior o = (ComisionLineaSaldoAnterior)gridComisiones.ItemSeleccionado;

                if (columnaEditada == 0)//Trabajador
                {
                    ComboText _cbo = (ComboText)gridComisiones.ObtenerControlColumna(columnaEditada);

                    // A SelectedId of 0 or less counts as no selection. The row then keeps its
                    // previous worker, and closing the alert sends focus back to the combo.
                    if (_cbo.SelectedId > 0)
                        o.Trabajador = new UsuarioDTO() { Id = _cbo.SelectedId, Nombre = _cbo.SelectedItem.Nombre };
                    else
                    {
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe Indicar un Trabajador", enumTipoAlerta.Informacion,
                         enumTipoSecuenciaBotones.Ninguno, new EventHandler((ss, aa) =>
                           {
                               _cbo.Foco(100);
                           }),
                         "", "_Aceptar", "_Si", "_No", "_Cancelar", 270);
                    }
                }
            };

            gridComisiones.DespuesEliminarRegistro += (s, a) =>
            {
                ComisionLineaSaldoAnterior pcs = (ComisionLineaSaldoAnterior)s;

                // Deletes the row by its Id on the server, then reloads the whole list.
                ServiciosComisiones.EliminarComisionesSaldoAnterior(pcs.Id, new EventHandler(delegate
                {
                    ObtenerComisionesSaldoAnterior();
                }));
            };

            gridComisiones.FuenteDatos = _list;

            btnGuardar.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) =>
            {
                // Marks the event handled so it stops bubbling to parent elements.
                a.Handled = true;
                cambiarFondo(btnGuardar, true);
                btnGuardar.Focus();
            });
            btnGuardar.MouseLeftButtonUp += new MouseButtonEventHandler((s, a) =>
            {
                cambiarFondo(btnGuardar, false);

                // The grid's current rows replace _list; with no rows nothing is sent and the busy
                // indicator stays off.
                _list = gridComisiones.ObtenerListaDatos();

                if (_list.Count > 0)
                {
                    ServiciosComisiones.GuardarActualizarComisionesSaldoAnterior(_list, delegate
                    {
                        busy_comisiones.IsBusy = false;

                        ObtenerComisionesSaldoAnterior();
                    });

                    // Raised after the call is issued. The save callback lowers it before
                    // reloading, and the reload raises it again.
                    busy_comisiones.IsBusy = true;
                }
            });
        }

        private void ComisionesPorLineaSaldoAcumulado_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                BarraBotones _barra = this.PaginaBase.ObtenerBarraBotones();
                _barra.OcultarTodosLosBotones();
                this.PaginaBase.EsCatalogo = false;
                this.PaginaBase.Titulo = "Comisiones Por Línea Saldo Anterior";
                this.PaginaBase.AyudaPagina = "Ayuda02-33-3Ventas-SaldosComisionesParcial.htm";

                _loaded = true;

                ObtenerComisionesSaldoAnterior();
            }
        }

        private void ObtenerComisionesSaldoAnterior(EventHandler callback = null)
        {
            ServiciosComisiones.ObtenerComisionesSaldoAnterior(
            new EventHandler(
            delegate (object s, EventArgs a)
            {
                busy_comisiones.IsBusy = false;

                // The sender is the loaded list, which replaces both the field and the grid's data
                // source.
                _list = (ListaComisionLineaSaldoAnterior)s;                

                gridComisiones.FuenteDatos = _list;
            }));

            busy_comisiones.IsBusy = true;
        }

        private PaginaBase PaginaBase
        {
            // Looks up from this control to the nearest PaginaBase ancestor, which holds the
            // button bar, title and help page used on load.
            get { return (PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }

        private void cambiarFondo(Boton btn, bool seleccionado)
        {
            StackPanel sp = (StackPanel)btn.Content;
            // Picks the pressed gradient while the button is held and the normal one after
            // release, both taken from this page's Resources.
            string rec = seleccionado ? "lgbBase_over" : "lgbBase";
            LinearGradientBrush lgb = (LinearGradientBrush)this.Resources[rec];
            sp.Background = lgb;
        }
    }
}
