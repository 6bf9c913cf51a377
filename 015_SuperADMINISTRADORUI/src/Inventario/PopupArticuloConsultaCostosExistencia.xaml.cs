/*
 * A popup that shows, for one article, its costing type and its accumulated inventory movements
 * for a chosen year, scoped to a company, branch and inventory account. The constructor stores the
 * ids, links keyboard navigation between the year combo, the grids and the close button, and
 * requests the list of available years. The response to that request fills the year combo, selects
 * the current year or a fallback, and starts loading the costing type and the accumulated data.
 * Picking another year, and the Loaded event, start the same two loads. Every server call is an
 * AjaxRequest whose result is applied in its response callback, so the label and grids update
 * whenever their response arrives.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Core.Enumeraciones;

namespace SuperADMINISTRADOR.UI.Inventario
{
	public partial class PopupArticuloConsultaCostosExistencia : Popup
	{
        /// <summary>
        /// These ids are fixed at construction and are sent with every request.
        /// </summary>
        int _idEmpresa, _idSucursal, _idCuentaInventario;
        long _idArticulo;
        string _clave = string.Empty, _nombre = string.Empty;

        public PopupArticuloConsultaCostosExistencia(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, string clave, string nombre)
		{
            InitializeComponent();
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            _idCuentaInventario = idCuentaInventario;
            _idArticulo = idArticulo;
            _clave = clave;
            _nombre = nombre;
            Loaded += PopupArticuloConsultaCostosExistencia_Loaded;
            btnProceder.Boton_Click += btnProceder_Boton_Click;

            // Tells the summary grid which entity type its rows and row list hold.
            gridResumen.TipoEntidadCaptura = typeof(MovimientoInventarioAcumulado);
            gridResumen.TipoEntidadCapturaLista = typeof(List<MovimientoInventarioAcumulado>);
            cboAnio.ElementoSeleccionado += cboAnio_ElementoSeleccionado;

            // Navigation runs from the year combo to the summary grid to the close button; the
            // amounts grid is given the same neighbours.
            gridResumen.ControlAnterior = cboAnio;
            gridResumen.ControlSiguiente = btnProceder;

            gridResumenImporte.ControlAnterior = cboAnio;
            gridResumenImporte.ControlSiguiente = btnProceder;

            btnProceder.ControlAnterior = gridResumen;
            cboAnio.ControlSiguiente = gridResumen;

            cargarCombos();
		}

        void cboAnio_ElementoSeleccionado(object sender, EventArgs e)
        {
            // SelectedId 0 means no year is selected, so nothing is reloaded.
            if (cboAnio.SelectedId != 0)
            {
                // Clave holds the year as text and is parsed into the number sent to the server.
                int anio = int.Parse(((ConsultaGenerica)cboAnio.SelectedItem).Clave);
                CargarTipoCosteo(_idArticulo);
                CargarAcumulados(_idEmpresa, _idSucursal, _idCuentaInventario, _idArticulo, anio);
            }
        }

        void btnProceder_Boton_Click(object sender, EventArgs e)
        {
            Close();
        }

        void PopupArticuloConsultaCostosExistencia_Loaded(object sender, RoutedEventArgs e)
        {
            // Loading here happens only if the current year can already be selected in the combo;
            // otherwise the years response performs the load.
            int anio = DateTime.Now.Year;

            cboAnio.SelectByProperty("Clave", anio.ToString(), true);

            if (cboAnio.SelectedId != 0)
            {
                int anioAModificar = int.Parse(((ConsultaGenerica)cboAnio.SelectedItem).Clave);
                CargarTipoCosteo(_idArticulo);
                CargarAcumulados(_idEmpresa, _idSucursal, _idCuentaInventario, _idArticulo, anioAModificar);
            }
        }

		void cargarCombos()
		{
            // Only the year combo is filled, and it is filled from the server.
            CargarAniosdeConsulta(_idEmpresa, _idSucursal, _idCuentaInventario, _idArticulo);
		}
        void CargarAcumulados(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, int anio)
        {
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Inventarios/ObtenerMovimientoInventarioAcumulado";
            request.Params = new Dictionary<string, object>()
			{
			{ "idEmpresa", idEmpresa },
			{ "idSucursal", idSucursal },
			{ "idCuentaInventario", idCuentaInventario},
			{ "idArticulo", idArticulo},
            { "anio",anio}

			};

            request.AjaxResponse += (s, a) =>
            {
                if (a.Error == null)
                { 
                    // The same JSON is deserialized twice, so each grid gets its own list
                    // instance.
                    gridResumen.FuenteDatos = (List<MovimientoInventarioAcumulado>)JsonManager.ConvertJsonToObject(typeof(List<MovimientoInventarioAcumulado>), a.Result);
                    gridResumenImporte.FuenteDatos = (List<MovimientoInventarioAcumulado>)JsonManager.ConvertJsonToObject(typeof(List<MovimientoInventarioAcumulado>), a.Result);
                }
            };
            request.Request();
        }

        private void CargarTipoCosteo(long idArticulo)
        {
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Inventarios/ObtenerTipoCostoArticulo";
            request.Params = new Dictionary<string, object>()
	        {
                { "idArticulo", idArticulo}
            };

            request.AjaxResponse += (s, a) =>
            {
                if (a.Error == null)
                {
                    // The label shows the enum member name returned by ToString on the
                    // deserialized value.
                    lblTipoCosteo.Text = "Tipo de Costeo : " + ((enumTipoCosteoArticulo)JsonManager.ConvertJsonToObject(typeof(enumTipoCosteoArticulo), a.Result)).ToString();
                }
            };
            request.Request();
        }

        private void CargarAniosdeConsulta(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo)
        {
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Inventarios/ObtenerAniosdeConsulta";
            request.Params = new Dictionary<string, object>()
	        {
		        { "idEmpresa", idEmpresa },
			    { "idSucursal", idSucursal },
			    { "idCuentaInventario", idCuentaInventario},
			    { "idArticulo", idArticulo}
	        };

            request.AjaxResponse += (s, a) =>
            {
                if (a.Error == null)
                {

                    ListaConsultaGenerica listaCombo = new ListaConsultaGenerica();
                    List<string> anios = (List<string>)JsonManager.ConvertJsonToObject(typeof(List<string>), a.Result);
                    // Each Id is the year's position in the server list plus one, so three years
                    // get Ids 1, 2 and 3 and Id 0 stays free for no selection; IndexOf returns the
                    // first match, so a repeated year reuses the Id of its first copy.
                    foreach (string anio in anios)
                    {
                        listaCombo.Add(new ConsultaGenerica()
                        {
                            Id = anios.IndexOf(anio) + 1,
                            Clave = anio,
                            Nombre = anio,
                            ClaveNombre = anio
                        });
                    }

                    if (listaCombo.Count > 0)
                    {
                        cboAnio.ItemsSource = listaCombo;
                    }
                    else
                    {
                        // With no years from the server, a single current-year entry is added with
                        // Id current year + 1, which the SelectedId assignment below matches.
                        listaCombo.Add(new ConsultaGenerica()
                        {
                            Id = DateTime.Now.Year + 1,
                            Clave = DateTime.Now.Year.ToString(),
                            Nombre = DateTime.Now.Year.ToString(),
                            ClaveNombre = DateTime.Now.Year.ToString()
                        });
                        cboAnio.ItemsSource = listaCombo;

                    }

                    if (anios.Count > 0)
                    {
                        // When the current year is not in the list, IndexOf returns -1 and
                        // SelectedId becomes 0, which is handled next.
                        cboAnio.SelectedId = anios.IndexOf(DateTime.Now.Year.ToString()) + 1;
                    }
                    else
                    {
                        cboAnio.SelectedId = DateTime.Now.Year + 1;
                    }

                    if (cboAnio.SelectedId == 0)
                    {
                        // Falls back to the first year in the combo so that SelectedItem is set
                        // before it is parsed.
                        cboAnio.SeleccionarPrimerItem();
                    }

                    // The final selection drives the costing-type load and the accumulated-data
                    // load.
                    int anioParametro = int.Parse(((ConsultaGenerica)cboAnio.SelectedItem).Clave);
                    CargarTipoCosteo(_idArticulo);
                    CargarAcumulados(_idEmpresa, _idSucursal, _idCuentaInventario, _idArticulo, anioParametro);
                    CargarAcumulados(idEmpresa, idSucursal, idCuentaInventario, idArticulo, anioParametro);
                }
            };
            request.Request();
        }
	}
}
