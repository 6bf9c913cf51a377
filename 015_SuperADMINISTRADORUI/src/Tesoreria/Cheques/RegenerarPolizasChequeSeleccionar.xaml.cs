/*
 * Lets the user choose which cheques from a given list get their pólizas regenerated and under
 * which póliza type, then sends that choice to the server. The list passed to the constructor
 * becomes the grid's data source on first load. Each cheque's CambioSeleccion event recalculates
 * the selected count and amount. The "all" and "none" links set every row's Seleccionado flag at
 * once. Regenerating needs a póliza type in the combo; the selected rows' Ids are joined into one
 * comma-separated string and posted with it, and the popup closes once the success alert is
 * accepted.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Linq;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Core;
using System.ServiceModel;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;



namespace SuperADMINISTRADOR.UI.Tesoreria.Cheques
{
    public partial class RegenerarPolizasChequeSeleccionar : Popup
    {
        #region Declaraciones

        /// <summary>
        /// Cheques shown in the grid; replaced by the grid's current source whenever all or none
        /// are marked.
        /// </summary>
        private ListaChequeRegenerar _list;
        /// <summary>
        /// Guards the one-time grid setup, since Loaded can fire again when the popup is re-added
        /// to the visual tree.
        /// </summary>
        bool _loaded;

        #endregion

        #region Constructor

        public RegenerarPolizasChequeSeleccionar(ListaChequeRegenerar list)
        {
            InitializeComponent();

            _list = list;
            this.Loaded += new RoutedEventHandler(RegenerarPolizasChequeSeleccionar_Loaded);
            btnRegenerar.Boton_Click += (s, a) =>
            {
                MetodoRegenerar();
            };

            lblTodos.Hipervinculo_onClick += (s, a) =>
            {
                TodosNinguno(true);
            };

            lblNinguno.Hipervinculo_onClick += (s, a) =>
            {
                TodosNinguno(false);
            };

            // Totals follow checkbox changes only for cheques already in the list at construction
            // time.
            foreach (ChequeRegenerar cheque in _list)
            {
                cheque.CambioSeleccion += new EventHandler(_chk_CambioSeleccion);
            }

            btnCancelar.Boton_Click += (s, a) =>
                {
                    this.Close();
                };

        }

        #endregion
        #region EventosPagina
        void RegenerarPolizasChequeSeleccionar_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                gridCheques.TipoEntidadCaptura = typeof(ChequeRegenerar);
                gridCheques.TipoEntidadCapturaLista = typeof(ListaChequeRegenerar);
                gridCheques.FuenteDatos = _list;

                // Runs after FuenteDatos is set because ActualizarTotales reads the grid's source,
                // not _list.
                ActualizarTotales();

                _loaded = true;
            }
        }
        #endregion
        #region Metodos

        void MetodoRegenerar()
        {
            // A SelectedId of zero or less means no póliza type is chosen, so the user is warned
            // and the combo gets focus instead.
            if (cboPolizaGenerar.SelectedId > 0)
            {
                ListaChequeRegenerar lista = new ListaChequeRegenerar();
                lista = (ListaChequeRegenerar)gridCheques.ObtenerListaDatos();
                List<ChequeRegenerar> registrosSeleccionados = lista.Where(f => f.Seleccionado).ToList();


                // With no rows marked, nothing is sent and no message appears.
                if (registrosSeleccionados.Count > 0)
                {
                    // Selected Ids 5 and 8 give "5,8".
                    string ids = string.Join(",", registrosSeleccionados.Select(f => f.Id).ToArray());


                    AjaxRequest ajaxRequest = new AjaxRequest();
                    ajaxRequest.Uri = "Tesoreria/RegenerarChequesPoliza";
                    ajaxRequest.Params = new Dictionary<string, object>
                    {
                        { "idPolizaGenerar", cboPolizaGenerar.SelectedId },
                        { "ids", ids }
                    };
                    // Runs when the server answers: clears the busy indicator and closes the popup
                    // once the success alert is accepted.
                    ajaxRequest.AjaxResponse = (s, a) =>
                    {
                        busy_seleccion_cheques.IsBusy = false;
                        CajaAlerta.Mostrar("Se Regeneraron los Cheques.", enumTipoAlerta.Exito, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                        {
                            this.Close();
                        });
                    };

                    ajaxRequest.Request(null, null);
                    busy_seleccion_cheques.IsBusy = true;
                }
            }
            else
            {
                CajaAlerta.Mostrar("Debe Seleccionar un Tipo de Póliza a Generar!", enumTipoAlerta.Atencion, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    cboPolizaGenerar.Foco(100);
                });
            }
        }

        public void ActualizarTotales()
        {
            // Counts only rows with Seleccionado set; for example, 1234 marked rows show as
            // "1,234", with separators from the current culture.
            lblTotalRegistros.Text = ((ListaChequeRegenerar)gridCheques.FuenteDatos).Where(f => f.Seleccionado).ToList().Count.ToString("#,##0");
            // Sums Importe over the same rows with two decimals; for example, 1500.5 shows as
            // "1,500.50", and no selection gives "0.00".
            lblTotalMonto.Text = ((ListaChequeRegenerar)gridCheques.FuenteDatos).Where(f => f.Seleccionado).Sum(f => f.Importe).ToString("#,##0.00");
        }

        private void TodosNinguno(bool todos)
        {
            //Recupero la lista desde el Grid
            _list = (ListaChequeRegenerar)this.gridCheques.FuenteDatos;
            //Recorro la lista y marco los que se ocupa marcar.
            foreach (var item in _list)
            {
                item.Seleccionado = todos;
            }

            //Le asigno la lista al Grid !
            gridCheques.FuenteDatos = _list;
        }
        #endregion
        #region Eventos
        /// <summary>
        /// Attached to each cheque in the constructor; sender is ignored and totals are recomputed
        /// over the whole grid source.
        /// </summary>
        void _chk_CambioSeleccion(object sender, EventArgs e)
        {
            ActualizarTotales();
        }
        #endregion Eventos
    }
}
