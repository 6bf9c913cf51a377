/*
 * Shows and edits the states of one country in a popup grid, talking to the server through
 * AjaxRequest calls that each run behind busyIndicator. When the popup loads, it sets up the
 * toolbar, wires its handlers and fetches the list of states for _idPais. Deleting, from the
 * toolbar or from the grid's own delete event, goes through EliminarEstado, which reloads the
 * whole list after the server answers. Exit does not close at once: it posts every grid row, and
 * only in that response does SalirCatalogo refresh the optional address control and close.
 */
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System.Windows.Controls;
using System.Windows;
using VelleLio.Silverlight.Base;
using System.Collections.Generic;
using System;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlEstados : Popup
    {
        #region "Variables"

        private ctrlDireccion _direccion;
        private int _idPais;
        private string _nombrePais;
        private ComboText _comboEstados;
        #endregion
        #region "Constructores"
        /// <summary>
        /// Every argument is optional; _direccion and _comboEstados are only stored here and are
        /// used in SalirCatalogo.
        /// </summary>
        public ctrlEstados(int idPais = 0, string nombrePais = "", ComboText estado = null, ctrlDireccion direccion = null)
            : base()
        {
            InitializeComponent();
            _comboEstados = estado;
            _idPais = idPais;
            _nombrePais = nombrePais;
            _direccion = direccion;
            // Sets the grid's capture type to Estado, which is the type that the delete handlers
            // and GuardarActualizar cast rows and selected items to.
            gridEstados.TipoEntidadCaptura = typeof(Estado);
            // Toolbar setup and the first data request wait until the control has loaded, because
            // they touch named child controls.
            this.Loaded += new RoutedEventHandler(ctrlEstados_Loaded);
        }

        void ctrlEstados_Loaded(object sender, RoutedEventArgs e)
        {
            barra.MostrarBoton(enumTipoBoton.Nuevo, false);
            barra.MostrarBoton(enumTipoBoton.Eliminar, true);
            barra.MostrarBoton(enumTipoBoton.Imprimir, true);
            barra.MostrarBoton(enumTipoBoton.Salir, true);
            barra.MostrarBoton(enumTipoBoton.NuevoRegistro, true);
            barra.MostrarBoton(enumTipoBoton.ImprimirCatalogo, true);
            barra.btnSalir_onClick +=new EventHandler(barra_btnSalir_onClick);
            barra.btnEliminar_onClick +=new EventHandler(barra_btnEliminar_onClick);
            barra.btnNuevo_onClickNormal +=new EventHandler(barra_btnNuevo_onClick);
            barra.btnImprimir_onClick +=new EventHandler(barra_btnImprimir_onClick);  
            // Appends the country name to the label that is already there, separated by one space.
            FSEstados.Etiqueta = string.Format("{0} {1}", FSEstados.Etiqueta, _nombrePais);
            ObtenerListaEstados();
            gridEstados.DespuesEliminarRegistro += new EventHandler(gridEstados_EliminarRegistro);
        }

        void gridEstados_EliminarRegistro(object sender, EventArgs e)
        {
            // For this grid event, the sender is the removed row itself, so it is cast to Estado
            // to get its Id.
            EliminarEstado(((Estado)sender).Id);
        }
        
        private void ObtenerListaEstados()
        {
            new AjaxRequest
            {
                Uri = "Control/ComboTextEstadosSL",
                Params = new Dictionary<string, object> { { "pais", _idPais } },
                AjaxResponse = (s,a) => {
                    ListaEstado listaEstados = JsonManager.ConvertJsonToObject(typeof(ListaEstado), a.Result) as ListaEstado;
                    // The record count and the grid source both come from this one response, so
                    // the label matches the grid after each reload.
                    this.txtRegistros.Text = string.Format("Registros: {0}", listaEstados.Count);
                    gridEstados.FuenteDatos = listaEstados;
                    // Selects the first row after every load, including the reloads that follow a
                    // deletion.
                    gridEstados.SeleccionarRenglon(1, false, false, false, false, true, false);
                }
            }.Request(busyIndicator);

        }
        void barra_btnImprimir_onClick(object sender, EventArgs e)
        {
            Imprimir();
        }

        private void Imprimir()
        {
            new AjaxRequest
            {
                Uri = "Control/GuardarParametrosEstados",
                Params = new Dictionary<string, object> { {"idPais", _idPais} },
                AjaxResponse = (s, a) =>
                {
                    // The report viewer opens only once the server has stored the country
                    // parameter, so the report reads the current _idPais.
                    Tools.AbrirVisualizadorReporte(true);
                }
            }.Request(busyIndicator);
        }

        #region Barra herramientas
        /// <summary>
        /// Runs only when the grid is not already in edit mode. The sender is a boxed bool: true
        /// inserts with ProponerUltimoRenglon off and then turns it back on, false inserts with it
        /// on. With a selected index of 3, the new row goes in through InsertarRegistro(2, ...);
        /// with an index of 0 or less, editing starts at the position equal to the total record
        /// count.
        /// </summary>
        void barra_btnNuevo_onClick(object sender, EventArgs e)
        {
            if (gridEstados.EsEdicion == false)
            {
                if ((bool)sender)
                {
                    gridEstados.ProponerUltimoRenglon = false;
                    if (gridEstados.IndiceSeleccionado > 0)
                        gridEstados.InsertarRegistro(gridEstados.IndiceSeleccionado - 1, false);
                    else
                        gridEstados.IniciarEdicion(gridEstados.ObtenerTotalRegistros());
                    gridEstados.ProponerUltimoRenglon = true;
                }
                else
                {
                    gridEstados.ProponerUltimoRenglon = true;
                    if (gridEstados.IndiceSeleccionado > 0)
                        gridEstados.InsertarRegistro(gridEstados.IndiceSeleccionado - 1, true);
                    else
                        gridEstados.IniciarEdicion(gridEstados.ObtenerTotalRegistros());
                }
            }
        }

        void barra_btnEliminar_onClick(object sender, EventArgs e)
        {
            // A negative index means no row is selected, so the user gets an alert and nothing is
            // deleted.
            if (gridEstados.IndiceSeleccionado < 0)
                CajaAlerta.Mostrar("Debe seleccionar un Estado", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Corta);
            else
                EliminarEstado(((Estado)gridEstados.ItemSeleccionado).Id);
        }

        private void EliminarEstado(int idEstado)
        {
            // Ids of zero or less send no request and trigger no reload.
            if (idEstado > 0)
                new AjaxRequest
                {
                    Uri = "Control/EliminarEstado",
                    Params = new Dictionary<string, object> { {"pais", _idPais},{ "estado", idEstado } },
                    AjaxResponse = (s,a) => {
                        // Reloads from the server so that the grid and the record count reflect
                        // the deletion.
                        ObtenerListaEstados();
                    }
                }.Request(busyIndicator);
        }

        void barra_btnSalir_onClick(object sender, EventArgs e)
        {
            // Exit saves first; the popup closes only from inside the save response.
            GuardarActualizar();
        }

        #endregion
        private void GuardarActualizar()
        {
            ListaEstado listaEstados = new ListaEstado();
            // Called before the grid data is read, so the row it removes is left out of the list
            // that gets sent.
            gridEstados.EliminarRenglonInsertado();
            foreach (Estado item in gridEstados.ObtenerListaDatos())
            {
                listaEstados.Add(item);
            }
            

            // The whole list goes as one JSON string together with the country id.
            new AjaxRequest
            {
                Uri = "Control/GuardarActualizarEstadoSL",
                Params = new Dictionary<string, object> { { "estados", JsonManager.ConvertObjectToJSON(listaEstados) }, { "pais", _idPais } },
                AjaxResponse = (s, a) =>
                {
                    SalirCatalogo();
                }
            }.Request(busyIndicator);
        }

        private void SalirCatalogo()
        {
            // With an address control, its states are reloaded for the same country before
            // closing, and 400 ms after closing the states combo gets focus. Without one, the
            // popup just closes.
            if (_direccion != null)
                _direccion.CargarEstadosPorPais(_idPais,(s, a) => {
                    base.Close();
                    Tools.TimerUnaSolaVez(400, (sender, args) => {
                        _comboEstados.Foco(0);
                    });
                });
            else
                base.Close();
        }

        #endregion

    }
}
