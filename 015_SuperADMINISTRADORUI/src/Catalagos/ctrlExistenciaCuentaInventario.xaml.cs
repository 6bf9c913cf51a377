/*
 * Presents a draggable list of warehouse stock entries so the user can pick an inventory account,
 * and reports the choice through a callback. The static Mostrar builds a screen-sized transparent
 * grid inside a Popup, places the control on it, opens it and stores the popup on the control. On
 * Loaded the list is bound and the row for the requested account id is preselected. Enter, a click
 * on row 2 or Escape on row 1 end the dialog through Close, which hides the popup and calls the
 * callback.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

using Microsoft.Expression.Interactivity.Layout;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using System.Windows.Controls.Primitives;
using Popup = System.Windows.Controls.Primitives.Popup;

namespace SuperADMINISTRADOR.UI.Catalagos {
    public partial class ctrlExistenciaCuentaInventario : UserControl {
        #region Variables
        /// <summary>
        /// Gets the selected item as sender on accept, or null otherwise; when null, closing
        /// notifies no one.
        /// </summary>
        private EventHandler _callback;
        private string _titulo;
        private string _labeletiqueta;
        private ListaAlmacenExistencia _almacenes;
        /// <summary>
        /// Id of the warehouse to preselect; zero or negative selects row 1.
        /// </summary>
        private int _idCuentaInventarioArticulo;
        /// <summary>
        /// Set only by the accept paths; Close uses it to decide what the callback receives.
        /// </summary>
        private bool _fueAceptar;
        private Popup _popup;
        #endregion

        #region Constructor
        public ctrlExistenciaCuentaInventario(ListaAlmacenExistencia almacenes, int idCuentaInventarioArticulo, EventHandler callBack, string titulo, string labeletiqueta = "", bool mostrarExistencia = true) {
            InitializeComponent();

            this._almacenes = almacenes;
            this._idCuentaInventarioArticulo = idCuentaInventarioArticulo;
            this._callback = callBack;
            this._titulo = titulo;
            this._labeletiqueta = labeletiqueta;
            this._fueAceptar = false;

            this.Loaded += new RoutedEventHandler(ctrlExistenciaCuentaInventario_Loaded);
            this.gridAlmacenes.GridKeydown += new EventHandler(gridAlmacenes_GridKeydown);
            this.gridAlmacenes.RenglonClic += new EventHandler(gridAlmacenes_RenglonClic);

            // Hiding stock sets column 1 to zero width and calls IniciarGrid again.
            if (!mostrarExistencia) {
                this.gridAlmacenes.Columnas[1].Width = 0;
                this.gridAlmacenes.IniciarGrid(false, false, null, false);
            }
        }
        #endregion

        #region Eventos Controles
        private void ctrlExistenciaCuentaInventario_Loaded(object sender, RoutedEventArgs e) {
            this.gridAlmacenes.FuenteDatos = this._almacenes;
            this.SeleccionarCuentaInventarioArticulo();

            this.labelEtiqueta.Text = this._labeletiqueta;

            // Dragging stays inside the parent, which is the screen-sized grid built by Mostrar.
            var behavior = new MouseDragElementBehavior();
            behavior.ConstrainToParentBounds = true;
            behavior.Attach(this);

            this.Height = 275;
            this.Width = 400;
        }

        private void gridAlmacenes_GridKeydown(object sender, EventArgs e) {
            // The grid passes the pressed Key as sender. Enter accepts only when a row is selected
            // (index above 0) and otherwise asks for one. Escape closes unaccepted, but only while
            // row 1 is selected.
            if (((Key)sender).Equals(Key.Enter)) {
                if (this.gridAlmacenes.IndiceSeleccionado > 0) {
                    this._fueAceptar = true;
                    this.Close();
                } else {
                    this.EnviarMensajeObligatorio();
                }
            } else if (((Key)sender).Equals(Key.Escape) && this.gridAlmacenes.IndiceSeleccionado == 1) {
                this.Close();
            }
        }
        /// <summary>
        /// Da click un elementto de la lista
        /// </summary>
        private void gridAlmacenes_RenglonClic(object sender, EventArgs e) {
            // The grid passes the clicked row index as sender; only row 2 accepts and closes.
            int indice = (int)sender;

            if (indice == 2) {
                this._fueAceptar = true;
                this.Close();
            }
        }
        #endregion

        #region Metodos
        private void EnviarMensajeObligatorio() {
            CajaAlerta.Mostrar("Debe de seleccionar una Cuenta de Inventario.", enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.Aceptar, new EventHandler(delegate(object s, EventArgs a) {
                this.gridAlmacenes.SeleccionarRenglon(1);
            }));
        }

        private void SeleccionarCuentaInventarioArticulo() {
            // Rows are numbered from 1 in the order of _almacenes, so indice counts entries until
            // Almacen.Id matches. For ids 5, 8 and 9 with 8 requested, indice is 2; if nothing
            // matches, indice ends one past the last row (4).
            if (this._idCuentaInventarioArticulo > 0) {
                int indice = 1;
                foreach (AlmacenExistencia almacenExistencia in this._almacenes) {
                    if (almacenExistencia.Almacen.Id.Equals(this._idCuentaInventarioArticulo)) {
                        break;
                    }
                    indice++;
                }

                this.gridAlmacenes.SeleccionarRenglon(indice);
            } else {
                this.gridAlmacenes.SeleccionarRenglon(1);
            }
        }

        private void Close() {
            // The popup is hidden before the callback runs, whatever the outcome.
            this.Popup.IsOpen = false;
            if (this._fueAceptar) {
                // On accept the callback gets ItemSeleccionado; with no selection an alert is
                // shown and the callback is skipped.
                if (this.gridAlmacenes.IndiceSeleccionado > 0) {
                    if (this._callback != null) {
                        this._callback(this.gridAlmacenes.ItemSeleccionado, new EventArgs());
                    }
                } else {
                    this.EnviarMensajeObligatorio();
                }
            } else {
                if (this._callback != null) {
                    this._callback(null, new EventArgs());
                }
            }
        }
        #endregion

        #region Metodos Publicos
        public static ctrlExistenciaCuentaInventario Mostrar(ListaAlmacenExistencia almacenes, int idCuentaInventarioArticulo, EventHandler callBack = null, string titulo = "Existencia por Cuenta de Inventario", string labeletiqueta = "Seleccione la Cuenta de Inventario de donde saldrá la mercancía.", bool mostrarExistencia = true) {
            Popup popup = new Popup();
            // Size comes from the browser's available screen minus margins; availWidth 1280 and
            // availHeight 800 give 1260 by 740.
            double widthPantalla = Convert.ToDouble(System.Windows.Browser.HtmlPage.Window.Eval("screen.availWidth")) - 20;
            double heightPantalla = Convert.ToDouble(System.Windows.Browser.HtmlPage.Window.Eval("screen.availHeight")) - 60;
            var ctrlExistenciaCuentaInventario = new ctrlExistenciaCuentaInventario(almacenes, idCuentaInventarioArticulo, callBack, titulo, labeletiqueta, mostrarExistencia);
            var bd = new Grid();
            bd.Width = widthPantalla;
            bd.Height = heightPantalla;
            bd.Children.Add(ctrlExistenciaCuentaInventario);

            // A transparent brush makes the whole grid hit-testable, so clicks over it land on the
            // grid; marking both button events handled ends their routing there.
            bd.Background = new SolidColorBrush(Colors.Transparent);

            bd.MouseLeftButtonDown += delegate(object s, MouseButtonEventArgs a) {
                a.Handled = true;
            };
            bd.MouseLeftButtonUp += delegate(object s, MouseButtonEventArgs a) {
                a.Handled = true;
            };

            popup.Child = bd;
            popup.VerticalOffset = 0;
            popup.HorizontalOffset = 0;
            popup.IsOpen = true;
            // Must be set before Close runs, because Close reads Popup to hide it.
            ctrlExistenciaCuentaInventario.Popup = popup;

            return ctrlExistenciaCuentaInventario;
        }
        #endregion

        #region Propiedades
        public Popup Popup {
            get { return _popup; }
            set { _popup = value; }
        }
        #endregion
    }
}
