/*
 * Edits a list of per-client records in an editable grid for the client id given to the
 * constructor. On load it requests that client's list, decodes it and binds it to the grid. It
 * then listens for cell edits and copies the chosen company's Clave and Nombre into the selected
 * row. Proceder posts the whole grid list with the client id and closes once any response arrives.
 * Closing raises CerrarPopUpFaturas unless entroProceder is true, so the caller learns of every
 * close that does not come through that flag.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class PopupCodigosContables : VelleLio.Silverlight.Controls.Popup
    {
        #region Propiedades

        /// <summary>
        /// Client id captured by the constructor and sent with both the load and the save requests.
        /// </summary>
        private int IdCliente;
        /// <summary>
        /// When true, the Closed handler skips raising CerrarPopUpFaturas.
        /// </summary>
        private bool entroProceder;
        #endregion

        #region Eventos Personalizados
        /// <summary>
        /// Raised from the Closed handler with a null sender and empty EventArgs.
        /// </summary>
        public event EventHandler CerrarPopUpFaturas;
        #endregion

        #region Propiedades

        /// <summary>
        /// Walks up from this popup to an ancestor of type PaginaBase; the as-cast yields null when
        /// the lookup returns anything else.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this) as PaginaBase;
            }
        }

        #endregion Propiedades


        #region Constructores
        public PopupCodigosContables(int idCliente)
        {
            InitializeComponent();
            IdCliente = idCliente;

            this.Loaded += new RoutedEventHandler(PopupResumenCuenta_Loaded);
            this.Closed += new EventHandler(PopupFacturasPendientes_Closed);
            gridCodigosContables.TipoEntidadCaptura = typeof(CodigosContablesCliente);
            gridCodigosContables.TipoEntidadCapturaLista = typeof(ListaCodigosContablesCliente);           
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            btnProceder.Boton_Click += new EventHandler(btnProceder_Boton_Click);
        }
        #endregion Constructores

        #region Eventos Componentes
        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Notifies subscribers, if any, unless entroProceder is set.
        /// </summary>
        void PopupFacturasPendientes_Closed(object sender, EventArgs e)
        {
            if (entroProceder)
                return;

            if (CerrarPopUpFaturas != null)
                CerrarPopUpFaturas(null, new EventArgs());
        }                
        #endregion Eventos Componentes

        #region Eventos Operaciones

        void btnProceder_Boton_Click(object sender, EventArgs e)
        {
            GuardarCodigosContables();
        }
        #endregion Eventos Operaciones

        #region Eventos Personalizados

        void PopupResumenCuenta_Loaded(object sender, RoutedEventArgs e)
        {
            ObtenerCodigosContables();
            // The cell-edit handler is attached right after the load request is sent, not in the
            // constructor like the button handlers.
            gridCodigosContables.FinEdicionCelda += new EventHandler(gridFacturaPendiente_FinEdicionCelda);
        }
        #endregion Eventos Personalizados

        #region Eventos Grid
        /// <summary>
        /// sender is an object array: element 0 is the editor element and element 1 is a flag where
        /// "0" marks a combo selection. Only a ComboText editor with a selected item triggers the
        /// copy.
        /// </summary>
        void gridFacturaPendiente_FinEdicionCelda(object sender, EventArgs e)
        {
            if (((object[])sender)[1].ToString() == "0")//El evento se lanzo porque se seleccionó un ComboBox
            {
                UIElement uiObjeto = (UIElement)((object[])sender)[0];

                if (uiObjeto.GetType().Equals(typeof(ComboText)))
                {
                    ComboText comboText = (ComboText)uiObjeto;

                    // Skips a selected item whose runtime type is plain System.Object.
                    if (comboText.SelectedItem != null && comboText.SelectedItem.GetType().ToString() != "System.Object")
                    {
                        // Creates an Empresa object on the selected row when it has none, so the
                        // Clave and Nombre assignments below have a target.
                        if (((CodigosContablesCliente)gridCodigosContables.ItemSeleccionado).Empresa == null)
                        {
                            ((CodigosContablesCliente)gridCodigosContables.ItemSeleccionado).Empresa = new EmpresaDTO();
                            int idEmpresaSeleccionada = int.Parse(Tools.ObtenerValorPropiedad("Id", comboText.SelectedItem).ToString());
                        }

                        ((CodigosContablesCliente)gridCodigosContables.ItemSeleccionado).Empresa.Clave = int.Parse(Tools.ObtenerValorPropiedad("Clave", comboText.SelectedItem).ToString());
                        ((CodigosContablesCliente)gridCodigosContables.ItemSeleccionado).Empresa.Nombre = Tools.ObtenerValorPropiedad("Nombre", comboText.SelectedItem).ToString();
                    }

                }               
            }
        }

        #endregion Eventos Grid

        #region Metodos Privados

        /// <summary>
        /// Serializes the entire grid list, not only the edited rows, as JSON under "Detalles" and
        /// adds idCliente. The popup closes on any response without reading its body.
        /// </summary>
        private void GuardarCodigosContables()
        {
            AjaxRequest peticion = new AjaxRequest { Uri = "CuentasPorCobrar/GuardarCodigosContables" };
            peticion.Params = new Dictionary<string, object>()
                {
                    {"Detalles",JsonManager.ConvertObjectToJSON(gridCodigosContables.ObtenerListaDatos())}                                
                };

            peticion.Params.Add("idCliente", IdCliente);
            peticion.AjaxResponse = (s, a) =>
            {
                this.Close();
            };

            peticion.Request();
        }

        private void ObtenerCodigosContables()
        {
            new AjaxRequest
            {
                Uri = "CuentasPorCobrar/ObtenerCodigosContables",
                Params = new Dictionary<string, object>()
                {
                    {"idCliente", IdCliente},  
                },
                AjaxResponse = (s, a) =>
                {
                    // An empty response leaves the grid untouched. Otherwise the response is a
                    // ServerResult whose message field itself holds the list's JSON, so it is
                    // decoded twice.
                    if (!String.IsNullOrEmpty(a.Result))
                    {
                        ServerResult serverResult = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        ListaCodigosContablesCliente lisCodigosContables = (ListaCodigosContablesCliente)JsonManager.ConvertJsonToObject(typeof(ListaCodigosContablesCliente), serverResult.message);
                        gridCodigosContables.FuenteDatos = lisCodigosContables;
                    }
                }
            }.Request();
        }
        #endregion Metodos Privados
    }
}
