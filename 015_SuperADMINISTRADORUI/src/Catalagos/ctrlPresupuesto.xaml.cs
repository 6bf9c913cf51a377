/*
 * A Silverlight control for editing a list of yearly budgets: the user picks or types a year,
 * enters an annual amount in thousands, and chooses a monthly distribution. The ListaPresupuesto
 * setter is the main refresh path: it sorts the list by year, rebuilds the year combo and loads
 * the highest year into the editors, and most edits finish by assigning the list back through it.
 * A typed year that is not in the list becomes a pending TempPresupuesto, which joins the list
 * only when a distribution is chosen while an amount is present. Year handlers accept only years
 * within five of the current year. Funcion_Loaded wires the focus chain and help texts and must
 * run before the user navigates; the distribution hyperlink opens a catalog editor whose twelve
 * monthly percentages must add up to 100.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.ComponentModel;

using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using Controles = VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlPresupuesto : ControlBase
    {

        #region Evento

        #region CerroDistribucion
        /// <summary>
        /// Raised when the distribution catalog window closes, with the distribution combo as
        /// sender, so the host can react to edited distributions.
        /// </summary>
        public event EventHandler CerroDistribucion;
        #endregion

        #region Descargo
        /// <summary>
        /// Raised once from Funcion_Loaded, with a null sender, after the focus chain has been
        /// wired.
        /// </summary>
        public event EventHandler Descargo;
        #endregion

        #endregion

        #region Variables

        /// <summary>
        /// Budget kind requested by the host: 1 makes new budgets Venta, 2 makes them Compra, and
        /// any other value leaves the Presupuesto default.
        /// </summary>
        private int _tipo;
        /// <summary>
        /// Set after the first Funcion_Loaded call so that the wiring there runs only once.
        /// </summary>
        private bool _estaCargado;
        /// <summary>
        /// Holds the list last assigned through ListaPresupuesto; for a non-empty list it is
        /// replaced by a sorted copy, so it no longer refers to the caller's instance.
        /// </summary>
        private IList<Presupuesto> _listaPresupuesto = null;
        /// <summary>
        /// Budget for a newly typed year that is not yet in the list; null whenever an existing
        /// year is loaded.
        /// </summary>
        private Presupuesto _tempPresupuesto = null;
        private string _textoMiles = "";
        /// <summary>
        /// Amount text captured when the amount box gains focus; the key handler compares against
        /// it to detect a real change.
        /// </summary>
        private string _valorAntMiles = "";
        private string _tituloFilset = "";
        /// <summary>
        /// Name of a sibling element looked up in the parent Grid, both in the ListaPresupuesto
        /// setter and when NavegarPresupuesto moves focus out of the control.
        /// </summary>
        private string _controlSiguiente = "";
        private string _controlAnterior = "";
        private Control _siguienteControl = null;
        private Control _atrasControl = null;
        private string _ayudaAnios;
        private string _ayudaPresupuesto;
        private string _ayudaDistribucion;
        /// <summary>
        /// Starts as an empty Presupuesto rather than null, so the control has a current item
        /// before any list is assigned.
        /// </summary>
        private Presupuesto _SelectedItem = new Presupuesto();
        /// <summary>
        /// Base tab index for the three inner editors; the constructor derives their indexes from
        /// it.
        /// </summary>
        private int _tabIndexControl = Int32.MaxValue;
        /// <summary>
        /// Replaced with the sibling ComboText named by ControlSiguiente whenever the list setter
        /// finds one.
        /// </summary>
        private ComboText _comboSiguiente = new ComboText();
        #endregion

        #region Propiedades

             [Category("Propiedades VELLELIO")]
        public Presupuesto SelectedItem
        {
            get { return _SelectedItem; }
            set { _SelectedItem = value; }
        }

        /// <summary>
        /// Read only by GenerPresupuestoNuevoTemporal to classify a new year's budget.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public int Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        /// <summary>
        /// Splits the text on '_' and shows the first piece in normal weight and all later pieces
        /// in bold, with the underscores dropped; "Ventas_en miles" shows "Ventas" plain followed
        /// by "en miles" bold. Each assignment adds a new paragraph and leaves existing blocks in
        /// place.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public string TextoMiles
        {
            get { return _textoMiles; }
            set
            {
                _textoMiles = value;
                if (!String.IsNullOrEmpty(_textoMiles))
                {
                    string[] texto;

                    // A text with no underscore yields a single piece, so the bold run stays
                    // empty.
                    texto = _textoMiles.Split('_');

                    Run runA = new Run();
                    Bold runB = new Bold();

                    for (int i = 0; i < texto.Length; i++)
                    {
                        if (i == 0)
                        {
                            runA.Text = texto[i].ToString();
                        }
                        else
                        {
                            runB.Inlines.Add(texto[i].ToString());
                        }
                    }

                    Paragraph parrafo = new Paragraph();

                    parrafo.Inlines.Add(runA);
                    parrafo.Inlines.Add(runB);

                    // lblVentaMiles1 is a rich text element, which is why the label is built from
                    // Run and Bold inlines instead of plain text.
                    lblVentaMiles1.Blocks.Add(parrafo);
                }
            }
        }

        public Control SiguienteControl
        {
            get { return _siguienteControl; }
            set
            {
                _siguienteControl = value;
            }
        }

        public Control AtrasControl
        {
            get { return _atrasControl; }
            set
            {
                _atrasControl = value;
            }
        }

        /// <summary>
        /// Holds an element name, not a control; lookups go through FindName on the parent Grid.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public string ControlSiguiente
        {
            get { return _controlSiguiente; }
            set { _controlSiguiente = value; }
        }

        [Category("Propiedades VELLELIO")]
        public string ControlAnterior
        {
            get { return _controlAnterior; }
            set
            {
                _controlAnterior = value;
            }
        }

        [Category("Propiedades VELLELIO")]
        public int TabIndexControl
        {
            get { return _tabIndexControl; }
            set { _tabIndexControl = value; }
        }

        /// <summary>
        /// Assigning refreshes the whole control. The Parent must already be a Grid, because the
        /// setter casts it before checking anything. A non-empty list is sorted by year, the year
        /// combo is rebuilt with one entry per budget, and the last entry after sorting, the
        /// highest year, becomes SelectedItem and is loaded into the editors. A null or empty list
        /// empties the combo and disables the editors through ClearDisable.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public IList<Presupuesto> ListaPresupuesto
        {
            get { return _listaPresupuesto; }
            set
            {
                _listaPresupuesto = value;

                // Remembers the next sibling only when it is a ComboText and not another budget
                // control.
                if (((Grid)this.Parent).FindName(ControlSiguiente) != null)
                {
                    if (((Grid)this.Parent).FindName(ControlSiguiente).GetType().ToString() != "VelleLio.Silverlight.Controls.ctrlPresupuesto" &&
                        ((Grid)this.Parent).FindName(ControlSiguiente) as ComboText!=null)
                    {
                        this._comboSiguiente = (ComboText)((Grid)this.Parent).FindName(ControlSiguiente);
                    }
                }


                if (_listaPresupuesto != null)
                {
                    if (_listaPresupuesto.Count > 0)
                    {
                        var tempPresupuesto = new List<Presupuesto>();
                        foreach (var item in _listaPresupuesto)
                        {
                            if (AñoValido(item.Anio.ToString()) == false)
                            {
                                tempPresupuesto.Add(item);
                            }
                        }

                        var itemsAño = new List<ConsultaGenerica>();

                        txtAnualMiles1.Habilitar = true;
                        txtAnualMiles1.IsEnabled = true;
                        cboDristribucionM1.Habilitar = true;
                        cboDristribucionM1.IsEnabled = true;

                        // OrderBy is a stable sort and ToList creates a new list, so budgets with
                        // equal years keep their relative order and the field now holds the copy.
                        // Example: years 2 years ahead, 1 year back and the current year are
                        // reordered oldest first.
                        _listaPresupuesto = _listaPresupuesto.OrderBy(p => p.Anio).ToList();

                        // Each combo entry carries the budget's Id, and both the Clave and the
                        // Nombre hold the year text; assigning SelectedItem on every pass leaves
                        // the highest year selected when the loop ends.
                        foreach (var item in _listaPresupuesto)
                        {
                            ConsultaGenerica temp = new ConsultaGenerica();
                            temp.Clave = item.Anio.ToString();
                            temp.Id = item.Id;
                            temp.Nombre = item.Anio.ToString();

                            itemsAño.Add(temp);

                            this.SelectedItem = item;
                        }

                        // The combo is selected by the budget's Id, so ValidaSeleccion later
                        // matches a budget by the selected entry's Clave, which holds the year.
                        this.cboAnioVentas.ItemsSource = itemsAño;
                        this.cboAnioVentas.SelectedId = this.SelectedItem.Id;
                        this.txtAnualMiles1.Text = this.SelectedItem.PresupuestoAnual.ToString();

                        // A budget without a distribution leaves the distribution combo untouched.
                        if (this.SelectedItem.TablaPresupuestoAnual != null)
                        {
                            // While the distribution combo has no items it is reloaded first, and
                            // the selection is applied from the callback passed to Recargar;
                            // otherwise the id is set at once.
                            if (this.cboDristribucionM1.ItemsSource == null)
                            {
                                this.cboDristribucionM1.Recargar("", (aa, ss) =>
                                {
                                    if (this.cboDristribucionM1.ItemsSource == null)
                                    {
                                        this.cboDristribucionM1.SelectedId = this.SelectedItem.TablaPresupuestoAnual.Id;
                                    }
                                }, null, "0");
                            }
                            else
                            {
                                this.cboDristribucionM1.SelectedId = this.SelectedItem.TablaPresupuestoAnual.Id;
                            }
                        }

                    }
                    else
                    {
                        // The list is null or empty: no years are offered and the editors are
                        // cleared and disabled.
                        this.cboAnioVentas.ItemsSource = null;
                        ClearDisable();
                    }
                }
                else
                {
                    this.cboAnioVentas.ItemsSource = null;
                    ClearDisable();
                }
            }
        }

        /// <summary>
        /// Also writes the text to the fieldset label, and is passed as the title to the window
        /// that deletes years.
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public string TituloFilset
        {
            get
            {
                return this._tituloFilset;
            }
            set
            {
                this._tituloFilset = value;
                this.fdsVentas.Etiqueta = this._tituloFilset;
            }
        }

        /// <summary>
        /// Pending budget for a new year; filled by GenerPresupuestoNuevoTemporal and consumed when
        /// a distribution is chosen.
        /// </summary>
        private Presupuesto TempPresupuesto
        {
            get { return _tempPresupuesto; }
            set { _tempPresupuesto = value; }
        }

        public string AyudaAnios { get { return _ayudaAnios; } set { _ayudaAnios = value; } }
        public string AyudaPresupuesto { get { return _ayudaPresupuesto; } set { _ayudaPresupuesto = value; } }
        public string AyudaDistribucion { get { return _ayudaDistribucion; } set { _ayudaDistribucion = value; } }
        #endregion

        #region Constructor

        /// <summary>
        /// Wires the three inner editors and the delete image, then builds the help texts that
        /// Funcion_Loaded applies later.
        /// </summary>
        public ctrlPresupuesto()
        {
            InitializeComponent();

            this.cboAnioVentas.ElementoSeleccionado += new EventHandler(cboAnio_ElementoSeleccionado);
            this.cboAnioVentas.LostFocus += new RoutedEventHandler(cboAnioVentas_LostFocus);
            this.cboAnioVentas.ComboText_KeyDown += new EventHandler<KeyEventArgs>(cboAnioVentas_ComboText_KeyDown);
            // Tab indexes are read from TabIndexControl at this point, giving year, amount and
            // distribution consecutive values in that order.
            this.cboAnioVentas.TabIndex = TabIndexControl;

            this.txtAnualMiles1.GotFocus += new RoutedEventHandler(txtAnualMiles1_GotFocus);
            this.txtAnualMiles1.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtAnualMiles1_CajaTexto_KeyDown);
            this.txtAnualMiles1.CajaTexto_TextChanged += new EventHandler(txtAnualMiles1_CajaTexto_TextChanged);
            this.txtAnualMiles1.TabIndex = TabIndexControl + 1;

            this.cboDristribucionM1.ElementoSeleccionado += new EventHandler(cboDristribucionM1_ElementoSeleccionado);
            this.cboDristribucionM1.TabIndex = TabIndexControl + 2;

            // Marking the press as handled keeps it from reaching handlers on ancestor elements;
            // deletion itself is handled on release.
            this.imgEliminarPresupuesto.MouseLeftButtonDown += (s, a) =>
            {
                a.Handled = true;
            };

            this.imgEliminarPresupuesto.MouseLeftButtonUp+=new MouseButtonEventHandler(imgEliminarPresupuesto_MouseLeftButtonUp);

            // The year help text is built from the clock at construction time, so its example year
            // is the year in which the control was created.
            _ayudaAnios = "Año del Presupuesto (4 dígitos). Ejemplo: " + System.DateTime.Now.Year.ToString() + ". En automático se eliminan los años menores o mayores a 5 del computador.";
            _ayudaPresupuesto = "Presupuesto en MILES (7 dígitos). Ejemplo: 1 indica 1000.";
            _ayudaDistribucion = "Distribución Mensual del 100% del Presupuesto Anual (0-99). Clic en etiqueta para su Mantenimiento.";
        }

        


        #endregion

        #region Eventos

        /// <summary>
        /// Returns true only when the text parses as an integer within five years of the current
        /// year, both ends included: with current year Y, Y-5 and Y+5 pass and Y+6 fails. Text that
        /// does not parse also returns false.
        /// </summary>
        private bool AñoValido(string sanio)
        {
            int otemp = 0;
            bool bottemp = false;
            if (int.TryParse(sanio, out otemp))
            {
                bottemp = true;
                int aniosMax, aniosMin;
                // The same bounds are recomputed in the selection handlers below, so changing the
                // window means changing each of those places.
                aniosMax = DateTime.Now.Year + 5;
                aniosMin = DateTime.Now.Year - 5;

                if (otemp > aniosMax || otemp < aniosMin)
                {
                    bottemp = false;
                }
            }

            return bottemp;
        }

        /// <summary>
        /// Commits the amount and distribution for the year in the year combo when a non-zero
        /// distribution is chosen. An out-of-range year blocks navigation and shows an alert. With
        /// an amount present, either the matching existing budget is updated, or the pending new
        /// budget is given an Id, added to the list and the list is reassigned, which reloads the
        /// combo. An empty amount box commits nothing.
        /// </summary>
        void cboDristribucionM1_ElementoSeleccionado(object sender, EventArgs e)
        {
            // A SelectedId of 0 is how the control marks "no distribution", so that choice never
            // commits anything.
            if (cboDristribucionM1.SelectedId != 0 && !String.IsNullOrEmpty(cboAnioVentas.Text))
            {

                int aniosMax, aniosMin;
                aniosMax = DateTime.Now.Year + 5;
                aniosMin = DateTime.Now.Year - 5;
                int otemp = 0;
                if (int.TryParse(this.cboAnioVentas.Text, out otemp))
                {
                    // Both combos cancel navigation so focus stays inside the control while the
                    // alert is shown, and the callback sends focus back to the year combo.
                    if (otemp > aniosMax || otemp < aniosMin)
                    {
                        this.cboAnioVentas.CancelarNavegacion = true;
                        this.cboDristribucionM1.CancelarNavegacion = true;

                        Controles.CajaAlerta.Mostrar("Sólo se aceptan años entre " + aniosMin + " y " + aniosMax + ".", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Semaforo, (ss, aa) =>
                        {
                            this.cboAnioVentas.Foco(50);
                        });
                    }
                    else
                    {
                        if (!String.IsNullOrEmpty(this.txtAnualMiles1.Text))
                        {
                            // A null TempPresupuesto means the year already exists in the list, so
                            // only its values are overwritten in place.
                            if (this.TempPresupuesto == null)
                            {
                                foreach (var item in this.ListaPresupuesto)
                                {
                                    if (this.cboAnioVentas.Text == item.Anio.ToString())
                                    {
                                        // int.Parse throws on text that is not an integer; the
                                        // amount box's TextChanged handler strips '-' and '.' to
                                        // keep the text parsable.
                                        item.PresupuestoAnual = int.Parse(this.txtAnualMiles1.Text);
                                        item.TablaPresupuestoAnual = new TablaPresupuestoAnual { Id = this.cboDristribucionM1.SelectedId };
                                        this.cboDristribucionM1.EnviarSiguiente(this.cboDristribucionM1.ControlSiguiente);
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // Path for a new year: the pending budget gets its values here and
                                // becomes part of the list only at the Add below.
                                this.TempPresupuesto.PresupuestoAnual = int.Parse(this.txtAnualMiles1.Text);
                                this.TempPresupuesto.TablaPresupuestoAnual = new TablaPresupuestoAnual { Id = this.cboDristribucionM1.SelectedId };
                                // The Id comes from the list before the Add, so it is one more
                                // than the largest Id already present.
                                this.TempPresupuesto.Id = this.ObtenerIdPresupuesto();
                                this.TempPresupuesto.Actualizado = false;
                                // A null list or an empty one is swapped for a new List before the
                                // Add.
                                var temp = this._listaPresupuesto;
                                if (temp == null)
                                {
                                    temp = new List<Presupuesto>();
                                }
                                else if (temp.Count == 0)
                                {
                                    temp = new List<Presupuesto>();
                                }

                                temp.Add(this.TempPresupuesto);
                                // Assigning through the property sorts, rebuilds the year combo
                                // and loads the highest year, so the combo shows the new year only
                                // when it is the latest one.
                                this.ListaPresupuesto = temp;

                                this.cboDristribucionM1.EnviarSiguiente(this.cboDristribucionM1.ControlSiguiente);

                                // Cleared last, so a later distribution choice updates the stored
                                // budget in place instead of adding it again.
                                this.TempPresupuesto = null;

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Choosing a year in the combo runs the same validation and loading as entering the amount
        /// box.
        /// </summary>
        void cboAnio_ElementoSeleccionado(object sender, EventArgs e)
        {
            ValidaSeleccion();
        }

        /// <summary>
        /// Takes the largest Id in the list, using 1 as the floor, and adds one. Example: Ids 3, 7
        /// and 5 give 8; a null or empty list, or one whose Ids are all 1 or less, gives 2.
        /// </summary>
        private int ObtenerIdPresupuesto()
        {
            int id = 1;

            if (this.ListaPresupuesto != null)
            {
                if (this.ListaPresupuesto.Count > 0)
                {
                    foreach (var item in this.ListaPresupuesto)
                    {
                        if (id < item.Id)
                        {
                            id = item.Id;
                        }
                    }
                }
            }

            // Because the floor is 1 before the increment, this method never returns less than 2.
            id++;

            return id;
        }

        /// <summary>
        /// Reacts to the year combo's text. Empty text moves focus past the control. Text that does
        /// not parse does nothing. An out-of-range year shows an alert and returns focus to the
        /// combo. A year matching a budget loads that budget into the editors; a year with no
        /// selected combo entry, or with no list at all, starts a pending new budget.
        /// </summary>
        void ValidaSeleccion()
        {
            // With no year typed there is nothing to validate, so focus jumps to the control after
            // the distribution combo.
            if (!String.IsNullOrEmpty(this.cboAnioVentas.Text))
            {
                int aniosMax, aniosMin;
                aniosMax = DateTime.Now.Year + 5;
                aniosMin = DateTime.Now.Year - 5;
                int otemp = 0;
                if (int.TryParse(this.cboAnioVentas.Text, out otemp))
                {
                    // Navigation is cancelled on the year combo only; the alert callback refocuses
                    // it through Foco(100).
                    if (otemp > aniosMax || otemp < aniosMin)
                    {
                        this.cboAnioVentas.CancelarNavegacion = true;

                        Controles.CajaAlerta.Mostrar("Sólo se aceptan años entre " + aniosMin + " y " + aniosMax + ".", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Semaforo, (ss, aa) =>
                        {
                            this.cboAnioVentas.Foco(100);
                        });
                    }
                    else
                    {
                        // A selected combo entry means the year came from the list, so the
                        // matching budget is loaded; when no budget matches, the editors keep
                        // their current state.
                        if (this.cboAnioVentas.SelectedItem != null && this.ListaPresupuesto != null)
                        {
                            if (this.ListaPresupuesto.Count > 0)
                            {
                                foreach (var item in this.ListaPresupuesto)
                                {
                                    // Matching compares the entry's Clave with the year as text,
                                    // since the list setter stored each year there with ToString.
                                    if (((ConsultaGenerica)this.cboAnioVentas.SelectedItem).Clave == item.Anio.ToString())
                                    {
                                        HabilitarDeshabilitarControles(true);

                                        this.TempPresupuesto = null;
                                        SelectedItem = item;

                                        this.txtAnualMiles1.Text = item.PresupuestoAnual.ToString();
                                        if (item.TablaPresupuestoAnual != null)
                                        {
                                            this.cboDristribucionM1.SelectedId = item.TablaPresupuestoAnual.Id;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (!String.IsNullOrEmpty(this.cboAnioVentas.Text))
                                {
                                    GenerPresupuestoNuevoTemporal();
                                }
                                else
                                {
                                    NavegarPresupuesto();
                                }
                            }
                        }
                        else
                        {
                            // The typed year is not a combo entry, or no list exists, so a pending
                            // budget is started for it.
                            if (!String.IsNullOrEmpty(this.cboAnioVentas.Text))
                            {
                                GenerPresupuestoNuevoTemporal();
                            }
                            else
                            {
                                NavegarPresupuesto();
                            }
                        }
                    }
                }
            }
            else
            {
                // The same forward move happens from the distribution combo, so an empty year
                // skips both editors.
                cboDristribucionM1.EnviarSiguiente(cboDristribucionM1.ControlSiguiente);
            }
        }

        /// <summary>
        /// Disabling also blanks the amount and resets the distribution to 0; enabling keeps
        /// whatever they show. Both the library's Habilitar flag and the platform IsEnabled are set
        /// together.
        /// </summary>
        private void HabilitarDeshabilitarControles(bool habilitar)
        {
            if (!habilitar)
            {
                this.txtAnualMiles1.Text = "";
                this.cboDristribucionM1.SelectedId = 0;
            }

            this.txtAnualMiles1.Habilitar = habilitar;
            this.txtAnualMiles1.IsEnabled = habilitar;
            this.cboDristribucionM1.Habilitar = habilitar;
            this.cboDristribucionM1.IsEnabled = habilitar;
        }

        /// <summary>
        /// With a list present, clears and disables the editors, drops the selection and asks
        /// whether to erase every year, moving focus on after either answer. Without a list, it
        /// moves focus straight to the sibling named by ControlSiguiente.
        /// </summary>
        private void NavegarPresupuesto()
        {
            if (ListaPresupuesto != null)
            {
                HabilitarDeshabilitarControles(false);
                SelectedItem = null;
                // The callback compares the answer's string form with "Si" to detect agreement.
                Controles.CajaAlerta.Mostrar("¿Desea eliminar todos los años del histórico?", Controles.enumTipoAlerta.Alerta, Controles.enumTipoSecuenciaBotones.Decision, (ss, aa) =>
                {
                    if (ss.ToString() == "Si")
                    {
                        this.SelectedItem = null;
                        this.cboAnioVentas.ItemsSource = null;
                        // Clear empties the list instance the control holds, which for a sorted
                        // non-empty list is the copy made by the setter.
                        this.ListaPresupuesto.Clear();
                    }

                    this.cboDristribucionM1.EnviarSiguiente(this.cboDristribucionM1.ControlSiguiente);
                });

            }
            else
            {
                // The sibling is found by name in the parent Grid and cast to Control.
                this.EnviarSiguiente((Control)((Grid)base.Parent).FindName(ControlSiguiente));
            }
        }

        /// <summary>
        /// Starts a budget for the typed year with a zero amount and keeps it only in
        /// TempPresupuesto; the distribution handler adds it to the list later. The editors are
        /// enabled and blanked so the user can type the amount for the new year.
        /// </summary>
        private void GenerPresupuestoNuevoTemporal()
        {
            Presupuesto tempPresupuesto = new Presupuesto();
            tempPresupuesto.Anio = int.Parse(this.cboAnioVentas.Text);
            tempPresupuesto.PresupuestoAnual = 0;

            // Tipo values other than 1 or 2 leave the Tipo on the budget unchanged.
            if (this.Tipo == 1)
            {
                tempPresupuesto.Tipo = enumTipoPresupuesto.Venta;
            }
            else if (this.Tipo == 2)
            {
                tempPresupuesto.Tipo = enumTipoPresupuesto.Compra;
            }

            // Storing the pending budget before SelectedItem is cleared lets the distribution
            // handler tell the new-year path from the existing-year path.
            this.TempPresupuesto = tempPresupuesto;

            HabilitarDeshabilitarControles(true);

            SelectedItem = null;
            this.txtAnualMiles1.Text = "";
            this.cboDristribucionM1.SelectedId = 0;
        }

        #region Eventos Controles

        /// <summary>
        /// Remembers the amount so the key handler can see whether it changed, disables the editors
        /// if no year is typed, then runs ValidaSeleccion so entering the amount box loads or
        /// starts the typed year.
        /// </summary>
        private void txtAnualMiles1_GotFocus(object sender, RoutedEventArgs e)
        {
            _valorAntMiles = txtAnualMiles1.Text;

            if (String.IsNullOrEmpty(this.cboAnioVentas.Text))
            {
                HabilitarDeshabilitarControles(false);
            }

            // Runs even after disabling, so with an empty year it also sends focus past the
            // control.
            ValidaSeleccion();
        }

        /// <summary>
        /// The sender's string form is taken as the typed amount. On a forward navigation key with
        /// an integer value that differs from the focus-time value and a selected budget, every
        /// budget with the selected year gets the new amount. Non-numeric text on that key is
        /// marked handled. The minus key is always swallowed, and F2 offers to delete the current
        /// year's budget.
        /// </summary>
        private void txtAnualMiles1_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            String valor = sender.ToString();
            int temValor = 0;
            if (Tools.teclaNavegacionSiguiente(e))
            {
                if (int.TryParse(valor, out temValor))
                {

                    // An unchanged value, an empty one or no selected budget leaves the list
                    // untouched.
                    if (valor != "" && valor != _valorAntMiles && SelectedItem != null)
                    {
                        foreach (var item in this.ListaPresupuesto)
                        {
                            // All budgets with the same year are updated, not just the first one
                            // found.
                            if (item.Anio == this.SelectedItem.Anio) { item.PresupuestoAnual = Convert.ToInt32(valor); }
                        }
                    }
                    else
                    {
                        e.Handled = false;
                    }
                }
                else
                {
                    e.Handled = true;
                }
            }
            else
            {
                e.Handled = false;
            }

            // Either the Subtract key or platform key code 189 is marked handled so the amount
            // cannot be typed as negative.
            if (e.Key == Key.Subtract || e.PlatformKeyCode == 189)
            {
                e.Handled = true;
            }

            // F2 is checked separately from navigation and asks for confirmation before
            // EliminarPresupuestoActual runs.
            if (e.Key == Key.F2)
            {
                Controles.CajaAlerta.Mostrar("¿Quieres eliminar el presupuesto para el año seleccionado?", Controles.enumTipoAlerta.Alerta, Controles.enumTipoSecuenciaBotones.Decision, (s, a) =>
                {
                    if (s.ToString() == "Si")
                    {
                        EliminarPresupuestoActual();
                    }
                });
            }
        }

        /// <summary>
        /// Cleans the amount text through Tools.TimerUnaSolaVez with 50, taking the sender as the
        /// text. Minus signs and dots are removed and a lone "0" becomes empty. Example: "-1.5"
        /// becomes "15" and "0" becomes "", while "10" is left alone.
        /// </summary>
        private void txtAnualMiles1_CajaTexto_TextChanged(object sender, EventArgs e)
        {
            Tools.TimerUnaSolaVez(50, (s, a) =>
            {
                string valor = (string)sender;
                bool change = false;
                if (valor.Contains('-'))
                {
                    valor = valor.Replace("-", "");
                    change = true;
                }

                // The length check limits this to a single "0"; zeros inside longer numbers stay.
                if (valor.Contains('0') && valor.Length == 1)
                {
                    valor = valor.Replace("0", "");
                    change = true;
                }

                if (valor.Contains('.'))
                {
                    valor = valor.Replace(".", "");
                    change = true;
                }

                // Writing back only on a change means the cleaned text, which triggers TextChanged
                // again, comes through unchanged the second time and the cycle stops.
                if (change)
                {
                    this.txtAnualMiles1.Text = valor;
                }
            });
        }

        /// <summary>
        /// Removes the budget whose year equals the year combo's text, then reassigns the list so
        /// the combo and editors reload, and moves focus on. An empty year text or a year not in
        /// the list does nothing.
        /// </summary>
        private void EliminarPresupuestoActual()
        {
            if (!String.IsNullOrEmpty(this.cboAnioVentas.Text))
            {
                var nuevaLista = this.ListaPresupuesto;
                foreach (var item in nuevaLista)
                {
                    if (item.Anio == int.Parse(this.cboAnioVentas.Text))
                    {
                        // The break right after the removal ends the loop, so the enumeration
                        // never continues over the modified list.
                        nuevaLista.Remove(item);

                        if (nuevaLista.Count == 0)
                        {
                            HabilitarDeshabilitarControles(false);
                        }
                        else
                        {
                            // When budgets remain they are copied into a new list sorted by year
                            // before being reassigned.
                            nuevaLista = nuevaLista.OrderBy(t => t.Anio).Cast<Presupuesto>().ToList();
                        }

                        // Assigning an empty list runs ClearDisable in the setter; otherwise the
                        // highest remaining year is loaded.
                        ListaPresupuesto = nuevaLista;
                        this.cboDristribucionM1.EnviarSiguiente(this.cboDristribucionM1.ControlSiguiente);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Blanks the year text, and blanks and disables both editors; used by the list setter when
        /// there is nothing to show.
        /// </summary>
        private void ClearDisable()
        {
            this.cboAnioVentas.Text = "";
            this.txtAnualMiles1.Habilitar = false;
            this.txtAnualMiles1.IsEnabled = false;
            this.txtAnualMiles1.Text = "";
            this.cboDristribucionM1.Habilitar = false;
            this.cboDristribucionM1.IsEnabled = false;
            this.cboDristribucionM1.SelectedId = 0;
        }

        /// <summary>
        /// Adds the typed year as a combo entry and selects it. The combo's ItemsSource must
        /// already be a List of ConsultaGenerica. The new Id is 1 for an empty list, or the last
        /// entry's Id plus one: last Id 5 gives 6.
        /// </summary>
        private void cargarCboAnioVenta()
        {
            ConsultaGenerica temp = new ConsultaGenerica();
            temp.Id = 1;
            temp.Clave = this.cboAnioVentas.Text;
            temp.Nombre = this.cboAnioVentas.Text;

            if (((List<ConsultaGenerica>)this.cboAnioVentas.ItemsSource).Count > 0)
            {
                temp.Id = ((List<ConsultaGenerica>)this.cboAnioVentas.ItemsSource)[((List<ConsultaGenerica>)this.cboAnioVentas.ItemsSource).Count - 1].Id + 1;
            }

            ((List<ConsultaGenerica>)this.cboAnioVentas.ItemsSource).Add(temp);
            this.cboAnioVentas.SelectedId = temp.Id;
        }

        private void EliminaAñoInvalido()
        {

        }

        /// <summary>
        /// Opens a generic catalog window for editing monthly distributions, tied to the
        /// distribution combo. The order of the column Add calls fixes the positions used below:
        /// Clave at 0, Nombre at 1, January to December at 2 through 13 and the Total label at 14.
        /// Closing the window raises CerroDistribucion; finishing a cell edit refreshes the total,
        /// and finishing December requires exactly 100.
        /// </summary>
        private void cboDristribucionM1_Hipervinculo_onClick(object sender, EventArgs e)
        {
                ctrlCatalogoGenerico cat = new ctrlCatalogoGenerico(cboDristribucionM1)
            {
                Icono = new Image() { Source = new BitmapImage(new Uri("../Content/imagenes/totales_reportes.png",UriKind.Relative)) },
                Titulo = "Distribución Mensual del 100% del Presupuesto Anual (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                EtiquetaClave = "Distribución Mensual",
                EtiquetaTotales = "Distribuciones Mensuales",
                TituloReporte = "DISTRIBUCIÓN MENSUAL DEL 100% DEL PPTO. ANUAL",
                CampoOrdenar = "Clave",
                NombreArchivoExportar = "Distribución Mensual",
                Width = 800,
                TipoEntidad = typeof(TablaPresupuestoAnual),
                TipoEntidadLista = typeof(ListaTablaPresupuestoAnual),
            };
            {
                // Each month column is a decimal percentage that cannot be negative, with a
                // maximum length of 5.
                ListaColumnaGrid columnas = new ListaColumnaGrid();
                columnas.Add(new ColumnaGrid
                {
                    TextoAyuda = "Número de Distribución Mensual (1-99).",
                    Unico = true,
                    Encabezado = "Clave",
                    Alineacion = TextAlignment.Center,
                    TipoEditor = enumTipoEditor.CajaTextoNumerico,
                    EsObligatorio = false,
                    Longitud = 2,
                    TipoDato = enumTipoDato.Entero,
                    PropiedadMapeo = "Clave",

                });
                columnas.Add(new ColumnaGrid
                {
                    TextoAyuda = "Nombre de Distribución Mensual (30 caracteres).",
                    Unico = true,
                   
                    Encabezado = "Nombre",
                    Alineacion = TextAlignment.Left,
                    TipoEditor = enumTipoEditor.CajaTextoNumerico,
                    EsObligatorio = false,
                    Longitud = 30,
                    TipoDato = enumTipoDato.Cadena,
                    Width = 100,
                    PropiedadMapeo = "Nombre",
                });
                columnas.Add(new ColumnaGrid
                {
                    TextoAyuda = "Porcentaje del mes (2.2 dígitos positivos), la suma de todos los meses debe ser 100%.",
                    Unico = false,
                    AceptaNegativos = false,
                    Encabezado = "Ene",
                    Alineacion = TextAlignment.Center,
                    Render = "EneroRender",
                    TipoEditor = enumTipoEditor.CajaTextoNumerico,
                    EsObligatorio = false,
                    Longitud = 5,
                    TipoDato = enumTipoDato.Decimal,
                    Width = 45,
                    PropiedadMapeo = "Enero",
                });
                columnas.Add(new ColumnaGrid
                {
                    TextoAyuda = "Porcentaje del mes (2.2 dígitos positivos), la suma de todos los meses debe ser 100%.",
                    Unico = false,
                    AceptaNegativos = false,
                    Encabezado = "Feb",
                    Alineacion = TextAlignment.Center,
                    Render = "FebreroRender",
                    TipoEditor = enumTipoEditor.CajaTextoNumerico,
                    EsObligatorio = false,
                    Longitud = 5,
                    TipoDato = enumTipoDato.Decimal,
                    Width = 45,
                    PropiedadMapeo = "Febrero",
                });
                columnas.Add(new ColumnaGrid
                {
                    TextoAyuda = "Porcentaje del mes (2.2 dígitos positivos), la suma de todos los meses debe ser 100%.",
                    Unico = false,
                    AceptaNegativos = false,
                    Encabezado = "Mar",
                    Alineacion = TextAlignment.Center,
                    Render = "MarzoRender",
                    TipoEditor = enumTipoEditor.CajaTextoNumerico,
                    EsObligatorio = false,
                    Longitud = 5,
                    TipoDato = enumTipoDato.Decimal,
                    Width = 45,
                    PropiedadMapeo = "Marzo",
                });
                columnas.Add(new ColumnaGrid
                {
                    TextoAyuda = "Porcentaje del mes (2.2 dígitos positivos), la suma de todos los meses debe ser 100%.",
                    Unico = false,
                    AceptaNegativos = false,
                    Encabezado = "Abr",
                    Alineacion = TextAlignment.Center,
                    Render = "AbrilRender",
                    TipoEditor = enumTipoEditor.CajaTextoNumerico,
                    EsObligatorio = false,
                    Longitud = 5,
                    TipoDato = enumTipoDato.Decimal,
                    Width = 45,
                    PropiedadMapeo = "Abril",

                });
                columnas.Add(new ColumnaGrid
                {
                    TextoAyuda = "Porcentaje del mes (2.2 dígitos positivos), la suma de todos los meses debe ser 100%.",
                    Unico = false,
                    AceptaNegativos = false,
                    Encabezado = "May",
                    Alineacion = TextAlignment.Center,
                    Render = "MayoRender",
                    TipoEditor = enumTipoEditor.CajaTextoNumerico,
                    EsObligatorio = false,
                    Longitud = 5,
                    TipoDato = enumTipoDato.Decimal,
                    Width = 45,
                    PropiedadMapeo = "Mayo",

                });
                columnas.Add(new ColumnaGrid
                {
                    TextoAyuda = "Porcentaje del mes (2.2 dígitos positivos), la suma de todos los meses debe ser 100%.",
                    Unico = false,
                    AceptaNegativos = false,
                    Encabezado = "Jun",
                    Alineacion = TextAlignment.Center,
                    Render = "JunioRender",
                    TipoEditor = enumTipoEditor.CajaTextoNumerico,
                    EsObligatorio = false,
                    Longitud = 5,
                    TipoDato = enumTipoDato.Decimal,
                    Width = 45,
                    PropiedadMapeo = "Junio",

                });
                columnas.Add(new ColumnaGrid
                {
                    TextoAyuda = "Porcentaje del mes (2.2 dígitos positivos), la suma de todos los meses debe ser 100%.",
                    Unico = false,
                    AceptaNegativos = false,
                    Encabezado = "Jul",
                    Alineacion = TextAlignment.Center,
                    Render = "JulioRender",
                    TipoEditor = enumTipoEditor.CajaTextoNumerico,
                    EsObligatorio = false,
                    Longitud = 5,
                    TipoDato = enumTipoDato.Decimal,
                    Width = 45,
                    PropiedadMapeo = "Julio",

                });
                columnas.Add(new ColumnaGrid
                {
                    TextoAyuda = "Porcentaje del mes (2.2 dígitos positivos), la suma de todos los meses debe ser 100%.",
                    Unico = false,
                    AceptaNegativos = false,
                    Encabezado = "Ago",
                    Alineacion = TextAlignment.Center,
                    Render = "AgostoRender",
                    TipoEditor = enumTipoEditor.CajaTextoNumerico,
                    EsObligatorio = false,
                    Longitud = 5,
                    TipoDato = enumTipoDato.Decimal,
                    Width = 45,
                    PropiedadMapeo = "Agosto",

                });
                columnas.Add(new ColumnaGrid
                {
                    TextoAyuda = "Porcentaje del mes (2.2 dígitos positivos), la suma de todos los meses debe ser 100%.",
                    Unico = false,
                    AceptaNegativos = false,
                    Encabezado = "Sep",
                    Alineacion = TextAlignment.Center,
                    Render = "SeptiembreRender",
                    TipoEditor = enumTipoEditor.CajaTextoNumerico,
                    EsObligatorio = false,
                    Longitud = 5,
                    TipoDato = enumTipoDato.Decimal,
                    Width = 45,
                    PropiedadMapeo = "Septiembre",

                });
                columnas.Add(new ColumnaGrid
                {
                    TextoAyuda = "Porcentaje del mes (2.2 dígitos positivos), la suma de todos los meses debe ser 100%.",
                    Unico = false,
                    AceptaNegativos = false,
                    Encabezado = "Oct",
                    Alineacion = TextAlignment.Center,
                    Render = "OctubreRender",
                    TipoEditor = enumTipoEditor.CajaTextoNumerico,
                    EsObligatorio = false,
                    Longitud = 5,
                    TipoDato = enumTipoDato.Decimal,
                    Width = 45,
                    PropiedadMapeo = "Octubre",

                });
                columnas.Add(new ColumnaGrid
                {
                    TextoAyuda = "Porcentaje del mes (2.2 dígitos positivos), la suma de todos los meses debe ser 100%.",
                    Unico = false,
                    AceptaNegativos = false,
                    Encabezado = "Nov",
                    Alineacion = TextAlignment.Center,
                    Render = "NoviembreRender",
                    TipoEditor =  enumTipoEditor.CajaTextoNumerico,
                    EsObligatorio = false,
                    Longitud = 5,
                    TipoDato = enumTipoDato.Decimal,
                    Width = 45,
                    PropiedadMapeo = "Noviembre",

                });
                columnas.Add(new ColumnaGrid
                {
                    TextoAyuda = "Porcentaje del mes (2.2 dígitos positivos), la suma de todos los meses debe ser 100%.",
                    Unico = false,
                    AceptaNegativos = false,
                    Encabezado = "Dic",
                    Alineacion = TextAlignment.Center,
                    Render = "DiciembreRender",
                    TipoEditor =  enumTipoEditor.CajaTextoNumerico,
                    EsObligatorio = false,
                    Longitud = 5,
                    TipoDato = enumTipoDato.Decimal,
                    Width = 45,
                    PropiedadMapeo = "Diciembre",

                });
                // Read-only label column at position 14; the helpers below write the running total
                // into it.
                columnas.Add(new ColumnaGrid
                {
                    Unico = false,
                    Encabezado = "Total",
                    Render = "TotalRender",
                    PropiedadMapeo = "TotalRender",
                    TipoEditor = enumTipoEditor.Etiqueta,
                    EsObligatorio = false,
                    Longitud = 6,
                    TipoDato = enumTipoDato.Decimal,
                    Width = 50,
                });
                
                // Columns are assigned before Show so the window is built with them.
                cat.Columnas = columnas;

                // The handler is attached before Show so a close at any later time reaches the
                // host.
                cat.Closed += (s, a) =>
                    {
                        if (this.CerroDistribucion != null)
                        {
                            this.CerroDistribucion(this.cboDristribucionM1, new EventArgs());
                        }
                    };
                cat.Show();

                // The grid's cell-end event passes an object array: the edited CajaTexto at index
                // 0 and the column number at index 1.
                cat.GridCaptura.FinEdicionCelda += (s, a) =>
                {
                    // The edited box is cast here but the handling below works only with the
                    // column number and the total.
                    CajaTexto txtTemp = (CajaTexto)((object[])s)[0];

                    int numeroCol = int.Parse(((object[])s)[1].ToString());
                    decimal total = ObtenerTotalCapturado(cat);
                    switch (numeroCol)
                    {
                        // Column 13 is December, the last month, and the point at which the row
                        // must total exactly 100.
                        case 13:

                            // The edit is cancelled so the row stays open while the user decides,
                            // and the label shows the current sum.
                            if (total != 100)
                            {
                                cat.GridCaptura.CancelarEdicion = true;
                                AsignarTotalCapturado(cat, total);


                                string btnCancel, btnSi;

                                btnCancel = "  Corregir  ";
                                btnSi = "  Ajustar Diciembre  ";

                                Controles.CajaAlerta.Mostrar("La suma de todos los meses debe de ser del 100%\n El total capturado es: " + total.ToString("0.##") + "%", Controles.enumTipoAlerta.Informacion, Controles.enumTipoSecuenciaBotones.Decision,
                                    (ss, aa) =>
                                    {
                                        cat.GridCaptura.CancelarEdicion = false;
                                        if (((Controles.enumTipoBotonAlerta)ss).Equals(Controles.enumTipoBotonAlerta.Si))
                                        {
                                            ((CajaTexto)cat.GridCaptura.ObtenerControlColumna(13)).Foco(00);
                                        }
                                        else
                                        {
                                            // Adjust path: December absorbs the difference, 100
                                            // minus the total, floored at 0. Example: months sum
                                            // to 98 with December at 8, so December becomes 10 and
                                            // the total becomes 100.
                                            CajaTexto ctxtTemp = (CajaTexto)cat.GridCaptura.ObtenerControlColumna(13);
                                            decimal valTempDic = string.IsNullOrEmpty(ctxtTemp.Text) ? 0 : decimal.Parse(ctxtTemp.Text);
                                            // A sum above 100 can push December below zero; in
                                            // that case it becomes 0 and the total stays above
                                            // 100. Example: sum 120 with December 5 gives -15, so
                                            // December is set to 0 and the total is 115.
                                            var tempNP = valTempDic + (100 - total);
                                            if (tempNP >= 0)
                                            {
                                                ctxtTemp.Text = (valTempDic + (100 - total)).ToString();
                                            }
                                            else
                                            {
                                                ctxtTemp.Text = "0";
                                            }
                                            AsignarTotalCapturado(cat, ObtenerTotalCapturado(cat));

                                            // Only an exact 100 closes the row; otherwise focus
                                            // returns to December for a manual correction.
                                            if (ObtenerTotalCapturado(cat) == 100)
                                            {
                                                cat.GridCaptura.FinalizarEdicionRenglon(true);
                                            }
                                            else
                                            {
                                                ctxtTemp.Foco(0);
                                            }
                                        }

                                    }, "", "_Aceptar", btnCancel, btnSi, "_Cancelar", 270

                                );
                            }
                            else
                            {
                                ((Etiqueta)cat.GridCaptura.ObtenerControlColumna(14)).FontWeight = FontWeights.Normal;
                            }
                            break;
                        // Any other column only refreshes the running total shown in the label.
                        default:
                            AsignarTotalCapturado(cat, total);
                            break;
                    }
                };
            }
        }

        /// <summary>
        /// Walks the month columns 2 through 13 in order, adding each parsed value to a running
        /// total; once the total reaches 100, every later month box is set to "0".
        /// </summary>
        private void VeirficarSumaHastaColumna(ctrlCatalogoGenerico cat, int numCol)
        {
            decimal total = 0;
            bool got100Porciento = false;
            // Empty boxes count as 0; decimal.Parse throws on text that is not a number.
            for (int i = 2; i <= 13; i++)
            {
                CajaTexto ctxtTemp = (CajaTexto)cat.GridCaptura.ObtenerControlColumna(i);
                if (!got100Porciento)
                {
                    decimal val = string.IsNullOrEmpty(ctxtTemp.Text) ? 0 : decimal.Parse(ctxtTemp.Text);
                    total += val;
                    if (total >= 100)
                    {
                        if (total > 100)
                        {
                            ctxtTemp.Text = (100 - total).ToString();
                        }
                        got100Porciento = true;
                    }
                }
                else if (got100Porciento)
                {
                    ctxtTemp.Text = "0";
                }
            }
        }

        /// <summary>
        /// Writes the total into the label at column 14 using "0.##", bold when above 100 and
        /// normal otherwise. Example: 100.5 shows as "100.5" in bold, 99.25 as "99.25" in normal
        /// weight, and 100 as "100".
        /// </summary>
        private void AsignarTotalCapturado(ctrlCatalogoGenerico cat, decimal total)
        {
            if (total > 100)
            {
                ((Etiqueta)cat.GridCaptura.ObtenerControlColumna(14)).FontWeight = FontWeights.Bold;
                ((Etiqueta)cat.GridCaptura.ObtenerControlColumna(14)).Text = total.ToString("0.##");
            }
            else
            {
                ((Etiqueta)cat.GridCaptura.ObtenerControlColumna(14)).FontWeight = FontWeights.Normal;
                ((Etiqueta)cat.GridCaptura.ObtenerControlColumna(14)).Text = total.ToString("0.##");
            }
        }

        /// <summary>
        /// Sums the twelve month boxes, columns 2 through 13, treating empty text as 0. Any
        /// non-numeric text makes decimal.Parse throw, and an empty row sums to 0.
        /// </summary>
        private decimal ObtenerTotalCapturado(ctrlCatalogoGenerico cat)
        {
            decimal total = 0;

            for (int i = 2; i <= 13; i++)
            {
                string strVal = ((CajaTexto)cat.GridCaptura.ObtenerControlColumna(i)).Text;
                if (!string.IsNullOrEmpty(strVal))
                {
                    total += decimal.Parse(strVal);
                }
            }

            return total;
        }

        /// <summary>
        /// The Loaded handler just delegates, so a host can also run the same setup by calling
        /// Funcion_Loaded directly.
        /// </summary>
        private void UCPresupuesto_Loaded(object sender, RoutedEventArgs e)
        {
            Funcion_Loaded();
        }

        /// <summary>
        /// Runs its setup once. It chains focus year, amount, distribution, links the first and
        /// last editors to the host's AtrasControl and SiguienteControl, raises Descargo, and
        /// applies the tooltip and help texts.
        /// </summary>
        public void Funcion_Loaded()
        {
            // Guarded so that repeated Loaded events, for example after the control is re-added to
            // the tree, do not wire everything again.
            if (!_estaCargado)
            {
                this.cboAnioVentas.ControlSiguiente = this.txtAnualMiles1;

                this.txtAnualMiles1.ControlAnterior = this.cboAnioVentas;
                this.txtAnualMiles1.ControlSiguiente = this.cboDristribucionM1;

                this.cboDristribucionM1.ControlAnterior = this.txtAnualMiles1;

                if (this.AtrasControl != null)
                {
                    this.cboAnioVentas.ControlAnterior = this.AtrasControl;
                    // Reflection is used because AtrasControl is typed as Control; it must expose
                    // a settable ControlSiguiente property, or GetProperty returns null and the
                    // call throws.
                    this.AtrasControl.GetType().GetProperty("ControlSiguiente").SetValue(this.AtrasControl, this.cboAnioVentas, null);
                }

                if (this.SiguienteControl != null)
                {
                    this.cboDristribucionM1.ControlSiguiente = this.SiguienteControl;
                    // Same contract in reverse: SiguienteControl must expose a settable
                    // ControlAnterior property.
                    this.SiguienteControl.GetType().GetProperty("ControlAnterior").SetValue(this.SiguienteControl, this.cboDristribucionM1, null);
                }

                #region Funcion_Loaded
                // Raised after the focus chain is complete, so handlers see the control's final
                // links.
                if (this.Descargo != null)
                {
                    this.Descargo(null, new EventArgs());
                }
                #endregion
                ToolTipService.SetToolTip(imgEliminarPresupuesto, "Eliminar año");
                this.cboAnioVentas.TextoAyuda = this.AyudaAnios;
                this.txtAnualMiles1.TextoAyuda = this.AyudaPresupuesto;
                this.cboDristribucionM1.TextoAyuda = this.AyudaDistribucion;

            }
            
            // Set outside the if so that the flag is also true after the first call.
            _estaCargado = true;
        }

        /// <summary>
        /// F2 in the year combo asks whether to erase every year. On agreement an empty list goes
        /// through the setter, which clears and disables the editors, and ValidaSeleccion then sees
        /// an empty year and moves focus on.
        /// </summary>
        private void cboAnioVentas_ComboText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F2)
            {
                Controles.CajaAlerta.Mostrar("¿Quieres eliminar todos los años del Histórico?", Controles.enumTipoAlerta.Alerta, Controles.enumTipoSecuenciaBotones.Decision, (s, a) =>
                {
                    if (s.ToString() == "Si")
                    {
                        // A new empty list replaces the stored reference rather than clearing it,
                        // so the list previously handed in by the host is left as it was.
                        this.ListaPresupuesto = new List<Presupuesto>();
                        this.SelectedItem = null;
                        ValidaSeleccion();
                        // Switches the page's button bar with ModificarBarra(true) after the bulk
                        // removal.
                        this.PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                    }
                });

            }
        }
        /// <summary>
        /// Leaving the year combo empty clears and disables the amount and distribution editors.
        /// </summary>
        private void cboAnioVentas_LostFocus(object sender, RoutedEventArgs e)
        {
            if (cboAnioVentas.Text == "")
            {
                HabilitarDeshabilitarControles(false);
            }
        }

        /// <summary>
        /// The delete image acts on the list size: with several years it opens a window to pick
        /// which years to remove; with one it asks to delete that year; with none, or a null list,
        /// it does nothing.
        /// </summary>
        private void imgEliminarPresupuesto_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (this.ListaPresupuesto == null)
            {
                return;
            }

            if (this.ListaPresupuesto.Count > 1)
            {
                Catalagos.ctrlPresupuestoEliminarAnio cat = new ctrlPresupuestoEliminarAnio(this.ListaPresupuesto,TituloFilset);
                // The window returns the remaining budgets as the sender; the combo is emptied
                // before the reassignment so the setter rebuilds it from scratch.
                cat.CerrarVentana += (s, a) =>
                {
                    SelectedItem = null;
                    this.cboAnioVentas.ItemsSource = null;
                    ListaPresupuesto = (IList<Presupuesto>)s;
                    this.cboAnioVentas.Foco(100);
                };
                cat.Show();
            }
            else if (this.ListaPresupuesto.Count == 1)
            {
                // The question names the year shown in the combo, which is the year
                // EliminarPresupuestoActual removes.
                Controles.CajaAlerta.Mostrar("¿Quieres eliminar el presupuesto para el año " + this.cboAnioVentas.Text + "?", Controles.enumTipoAlerta.Alerta, Controles.enumTipoSecuenciaBotones.Decision, (s, a) =>
                {
                    if (s.ToString() == "Si")
                    {
                        EliminarPresupuestoActual();
                    }
                });
            }
        }

        /// <summary>
        /// Returns the three inner editors in tab order: year combo, amount box, distribution
        /// combo.
        /// </summary>
        public List<object> ObtenerControles()
        {

            return new List<object>() { this.cboAnioVentas, this.txtAnualMiles1, this.cboDristribucionM1 };
        }
        #endregion

        #endregion

    }

}
