/*
 * Search popup over a list of bank reconciliation movements supplied by the caller, matching by
 * cheque number, by words of the concept, or by amount. The three check boxes act as mutually
 * exclusive modes, and only amount mode shows the greater/less/equal comparison controls. Each
 * search writes the row's index in the original list into Renglon on every match. When exactly one
 * row matches, the popup closes itself, and the Closed handler reports that index as a string
 * through CerroPopup. Double-clicking a row in the results grid reports that row's index the same
 * way.
 */
using System;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.PaginacionServicio;
using VelleLio.Silverlight.Controls.CajaBusqueda;
using VelleLio.Silverlight.Controls.Filtros;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Tesoreria.ConciliacionesBancarias
{
    public partial class PopupBusquedaMovRegistrosConciliacion : Popup
    {
        #region "Eventos"

        /// <summary>
        /// Raised with the matched row's index as a string in the sender argument, or with an empty
        /// string when the popup closes without an automatic single match.
        /// </summary>
        public event EventHandler CerroPopup;

        #endregion

        #region "Atributos"

        int posicion;
        /// <summary>
        /// Movements to search. The constructor replaces this with the caller's list, so the
        /// Renglon values written during a search land on the caller's own objects.
        /// </summary>
        ListaConciliacionBancaria lista = new ListaConciliacionBancaria();
        /// <summary>
        /// Matches of the latest search. It is emptied at the start of each search and becomes the
        /// grid's data source.
        /// </summary>
        ListaConciliacionBancaria _listaResultados = new ListaConciliacionBancaria();

        #endregion

        #region "Constructor"

        public PopupBusquedaMovRegistrosConciliacion(ListaConciliacionBancaria ListDatos)
        {
            InitializeComponent();
            lista = ListDatos;
            Loaded += new System.Windows.RoutedEventHandler(PopupResumenConcepto_Loaded);

            // Tells the grid which entity and list types it displays.
            gridResultados.TipoEntidadCaptura = typeof(ConciliacionBancaria);
            gridResultados.TipoEntidadCapturaLista = typeof(ListaConciliacionBancaria);

            // The amount comparison controls start hidden and appear only when amount mode is
            // chosen.
            txtMayMenCantidad.Visibility = System.Windows.Visibility.Collapsed;
            gridResultados.RenglonDobleClic += new EventHandler(gridResultados_RenglonDobleClic);

            cboContenido.Visibility = System.Windows.Visibility.Collapsed;
            btnBuscar.Boton_Click += new EventHandler(btnBuscar_Boton_Click);

            Closed += new EventHandler(PopupImportacionRegistroASCII_Closed);
            chkPorNoCheque.Click += new EventHandler(chkPorNoCheque_Click);
            chkPorConcepto.Click += new EventHandler(chkPorConcepto_Click);
            chkPorImporte.Click += new EventHandler(chkPorImporte_Click);
        }
        #endregion

        #region "Eventos de Controles"

        /// <summary>
        /// Set only when a search finds exactly one match and closes the popup; the Closed handler
        /// reads it to decide between reporting that match and reporting an empty string.
        /// </summary>
        bool SelAceptar = false;
        void gridResultados_RenglonDobleClic(object sender, EventArgs e)
        {
            Close();
            if (CerroPopup != null)
            {
                // The selected grid item carries the Renglon assigned during the search, that is,
                // its index in the caller's list.
                ConciliacionBancaria RenglonSeleccionado = (ConciliacionBancaria)gridResultados.ItemSeleccionado;
                CerroPopup(RenglonSeleccionado.Renglon.ToString(), new EventArgs());
            }
        }
        private void PopupResumenConcepto_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Comparison choices for amount mode. Their Ids 1, 2 and 3 are the values that
            // btnBuscar_Boton_Click tests for greater, less and equal.
            ListaConsultaGenerica Contenido = new ListaConsultaGenerica();
            Contenido.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 1, Clave = "Mayor", Nombre = "Mayor", ClaveNombre = "Mayor" });
            Contenido.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 2, Clave = "Menor", Nombre = "Menor", ClaveNombre = "Menor" });
            Contenido.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 3, Clave = "Igual", Nombre = "Igual", ClaveNombre = "Igual" });
            cboContenido.ItemsSource = Contenido;
            cboContenido.SelectedId = 1;
            // The combo stays disabled until amount mode is chosen; cheque number is the default
            // mode.
            cboContenido.IsEnabled = false;

            chkPorNoCheque.IsChecked = true;
            cboContenido.SelectedId = 1;
        }

        private void btnSalirImp_Boton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnBuscar_Boton_Click(object sender, EventArgs e)
        {
            _listaResultados.Clear();
            if ((chkPorNoCheque.IsChecked == true) && (string.IsNullOrEmpty(txtCriterioBusqueda.Text) == false))
            {
                int valoringresado = 0;
                // Non-numeric text in cheque-number mode simply yields no matches.
                if (int.TryParse(txtCriterioBusqueda.Text, out valoringresado))
                {
                    for (int i = 0; i < lista.Count; i++)
                    {
                        if (lista[i].NumeroCheque == valoringresado)
                        {
                            lista[i].Renglon = i;
                            _listaResultados.Add(lista[i]);
                        }
                    }
                }
            }
            if ((chkPorConcepto.IsChecked == true) && (string.IsNullOrEmpty(txtCriterioBusqueda.Text) == false))
            {
                for (int i = 0; i < lista.Count; i++)
                {
                    // The criterion is lower-cased, stripped of accents and split on spaces; a row
                    // qualifies when every word is contained in its normalized concept. For
                    // example, "pago luz" matches "Pago de la LUZ".
                    string[] valoresingresados = FormatearParaComparar(txtCriterioBusqueda.Text).Split(' ');
                    int num = 0;
                    foreach (var item in valoresingresados)
                    {
                        if ((string.IsNullOrEmpty(item) == false) && (FormatearParaComparar(lista[i].Concepto).Contains(item)))
                        {
                            num++;
                        }
                    }
                    if (num == valoresingresados.Length)
                    {
                        lista[i].Renglon = i;
                        _listaResultados.Add(lista[i]);
                    }
                }
            }
            if (chkPorImporte.IsChecked == true)
            {
                for (int i = 0; i < lista.Count; i++)
                {
                    decimal valorcargo = lista[i].Cargo;
                    decimal valorabono = lista[i].Abono;
                    // Amount mode compares the criterion text with the charge and the credit
                    // formatted three ways. With a charge of 1234 and comma grouping with point
                    // decimals, the texts "1,234.00", "1234.00" and "1234" all match.
                    if (valorcargo.ToString("#,##0.00")==txtCriterioBusqueda.Text || valorabono.ToString("#,##0.00")==txtCriterioBusqueda.Text)
                    {
                        lista[i].Renglon = i;
                        _listaResultados.Add(lista[i]);
                    }
                    if (valorcargo.ToString("###0.00") == txtCriterioBusqueda.Text || valorabono.ToString("###0.00") == txtCriterioBusqueda.Text)
                    {
                        lista[i].Renglon = i;
                        _listaResultados.Add(lista[i]);
                    }
                    if (valorcargo.ToString("###0") == txtCriterioBusqueda.Text || valorabono.ToString("###0") == txtCriterioBusqueda.Text)
                    {
                        lista[i].Renglon = i;
                        _listaResultados.Add(lista[i]);
                    }
                    // The greater/less/equal filter applies only when the quantity box holds a
                    // value that parses as a decimal.
                    if (string.IsNullOrEmpty(txtMayMenCantidad.Text) == false)
                    {
                        decimal valorlocal = 0;
                        if (decimal.TryParse(txtMayMenCantidad.Text, out valorlocal))
                        {
                            if (cboContenido.SelectedId == 1)
                            {
                                // A zero charge or credit is replaced by the entered value itself,
                                // so that side can never satisfy the strict comparison. For
                                // example, with 100 entered, a charge of 0 and a credit of 250,
                                // "Mayor" keeps the row because 100 < 250.
                                if ((valorlocal < (valorcargo == 0 ? valorlocal : valorcargo)) ||
                                    (valorlocal < (valorabono == 0 ? valorlocal : valorabono)))
                                {
                                    lista[i].Renglon = i;
                                    _listaResultados.Add(lista[i]);
                                }
                            }
                            else if (cboContenido.SelectedId == 2)
                            {
                                if ((valorlocal > (valorcargo == 0 ? valorlocal : valorcargo)) ||
                                    (valorlocal > (valorabono == 0 ? valorlocal : valorabono)))
                                {
                                    lista[i].Renglon = i;
                                    _listaResultados.Add(lista[i]);
                                }
                            }
                            else if (cboContenido.SelectedId == 3)
                            {
                                // Equal compares against the charge, or against the credit when
                                // the charge is zero.
                                if (valorlocal == (valorcargo == 0 ? valorabono : valorcargo))
                                {
                                    lista[i].Renglon = i;
                                    _listaResultados.Add(lista[i]);
                                }
                            }
                        }
                    }
                }
            }

            // With no matches, the grid is cleared, an alert is shown, and dismissing it returns
            // focus to the criterion box.
            if (_listaResultados.Count ==0)
            {
                gridResultados.FuenteDatos = _listaResultados;
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("No se encontraron registros con esos criterios de búsqueda", VelleLio.Silverlight.Controls.enumTipoAlerta.Sencilla,
                                                 VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.SN, (s, a) =>
                                                 {
                                                     txtCriterioBusqueda.Foco(100);
                                                 }
                                                 , "", "_Aceptar", "_Si", "_No", "_Cancelar", 270);
            }
            else if (_listaResultados.Count == 1)
            {
                // A single match needs no grid choice: the popup closes and the Closed handler
                // reports that match.
                SelAceptar = true;
                Close();
            }
            else
            {
                gridResultados.FuenteDatos = _listaResultados;
            }
        }

        /// <summary>
        /// The three check box handlers make the boxes behave like radio buttons. Checking one
        /// clears the other two, and clicking a checked box re-checks it, so a mode is always
        /// selected.
        /// </summary>
        private void chkPorImporte_Click(object sender, EventArgs e)
        {
            if (chkPorImporte.IsChecked == true)
            {
                chkPorNoCheque.IsChecked = false;
                chkPorConcepto.IsChecked = false;
                txtMayMenCantidad.Visibility = System.Windows.Visibility.Visible;
                cboContenido.Visibility = System.Windows.Visibility.Visible;
                cboContenido.IsEnabled = true;
            }
            else
                chkPorImporte.IsChecked = true;
        }

        private void chkPorConcepto_Click(object sender, EventArgs e)
        {
            if (chkPorConcepto.IsChecked == true)
            {
                chkPorNoCheque.IsChecked = false;
                chkPorImporte.IsChecked = false;
                txtMayMenCantidad.Visibility = System.Windows.Visibility.Collapsed;
                cboContenido.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
                chkPorConcepto.IsChecked = true;
        }

        private void chkPorNoCheque_Click(object sender, EventArgs e)
        {
            if (chkPorNoCheque.IsChecked == true)
            {
                chkPorConcepto.IsChecked = false;
                chkPorImporte.IsChecked = false;
                txtMayMenCantidad.Visibility = System.Windows.Visibility.Collapsed;
                cboContenido.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
                chkPorNoCheque.IsChecked = true;
        }

        private void PopupImportacionRegistroASCII_Closed(object sender, EventArgs e)
        {
            // Outside the single-match close, CerroPopup receives an empty string as its sender.
            if (SelAceptar)
            {
                if (CerroPopup != null && _listaResultados.Count == 1)
                {
                    CerroPopup(_listaResultados[0].Renglon.ToString(), new EventArgs());
                }
            }
            else
            {
                CerroPopup("", new EventArgs());
            }
        }
        /// <summary>
        /// Normalizes text for the concept search by lower-casing it and replacing the lowercase
        /// acute-accented vowels with plain vowels.
        /// </summary>
        string FormatearParaComparar(string texto)
        {
            return texto.ToLower().Replace("á", "a").Replace("é", "e").Replace("í", "i").Replace("ó", "o").Replace("ú", "u");
        }
        #endregion

        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, ""); }
        }
    }
}
