/*
 * Shows one checkbox per search column of an entity and stores which are visible as a
 * pipe-separated string of "1" and "0" flags. On load the column list is read and a checkbox is
 * built for every column except the one headed "Id". Only after that is the saved configuration
 * requested and applied to the checkboxes by position. Accepting rebuilds the flag string, posts
 * the configuration as Base64-encoded JSON, passes the server's returned copy to
 * SeleccionoColumnas subscribers and closes the popup.
 */
#region USING
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using System.Text;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Core;
#endregion

namespace SuperADMINISTRADOR.UI.Catalagos.BusquedaGenerica
{
    public partial class PopupBGOtrasOpciones : Popup
    {
        #region VARIABLES
        String _entidad;
        ListaColumnaBusqueda _listaColumnas;
        /// <summary>
        /// Filled by the asynchronous reply in ObtenerConfiguracion, then replaced by the server
        /// reply after a save.
        /// </summary>
        BusquedaGenericaColumnas _configuracion;
        #endregion

        #region EVENTOS
        public event EventHandler SeleccionoColumnas;
        #endregion

        #region CONSTRUCTOR
        public PopupBGOtrasOpciones(String entidad)
        {
            InitializeComponent();
            _entidad = entidad;
            this.Loaded += PopupBGOtrasOpciones_Loaded;
            this.btnAceptar.Boton_Click += btnAceptar_Boton_Click;
            this.btnCancelar.Boton_Click += (s, a) => this.Close();
        }
        #endregion

        #region EVENTO - TODOS
        private void PopupBGOtrasOpciones_Loaded(object sender, RoutedEventArgs e)
        {
            _listaColumnas = new ListaColumnaBusqueda();
            spColumnas.Children.Clear();
            String temp = "";
            String TablaPrincipal = "";
            // The other two out values are not used here; only the column list drives the
            // checkboxes.
            ServiciosBusquedaGenericaSQL.ObtenerColumnasTipoLista(_entidad, out _listaColumnas, out temp, out TablaPrincipal);            
            foreach (ColumnaBusqueda _columna in _listaColumnas)
            {
                // The Id column gets no checkbox, so flag positions count only the remaining
                // columns, in list order.
                if (_columna.Encabezado != "Id")
                {
                    CajaCheck _check = new CajaCheck()
                    {
                        Etiqueta = _columna.Encabezado
                    };
                    spColumnas.Children.Add(_check);
                }
            }
            // Must run after the checkboxes exist, because DibujarColumnas addresses them by
            // index.
            ObtenerConfiguracion();
        }
        #endregion

        #region METODO - OBTENER CONFIGURACION
        public void ObtenerConfiguracion()
        { 
            ServiciosBusquedaGenericaSQL.ObtenerConfiguracionColumnas(_entidad, (s, a) => 
            {
                _configuracion = (BusquedaGenericaColumnas)s;
                DibujarColumnas();
            });
        }
        #endregion

        #region METODO - DIBUJAR COLUMNAS
        private void DibujarColumnas()
        { 
            // The configuration is applied only when its Id is positive; otherwise the checkboxes
            // keep their initial state. Flag i sets checkbox i, so "1|0|1" checks the first and
            // third.
            if(_configuracion.Id > 0)
            {
                String[] _columnas = _configuracion.Columnas.Split('|');
                for (int i = 0; i < spColumnas.Children.Count; i++)
                {
                    ((CajaCheck)spColumnas.Children[i]).IsChecked = _columnas[i] == "1";
                }
            }
        }
        #endregion

        #region EVENTO - GUARDAR CONFIGURACION
        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            StringBuilder _nuevasColumnas = new StringBuilder();
            for (int i = 0; i < spColumnas.Children.Count; i++)
            {
                // Example: checked, unchecked, checked builds "1|0|1|", and the trailing pipe is
                // removed below to give "1|0|1". With no checkboxes the string stays empty.
                _nuevasColumnas.Append(((CajaCheck)spColumnas.Children[i]).IsChecked ? "1" : "0");
                _nuevasColumnas.Append("|");
            }
            // REMOVER ULTIMO PIPE
            if (_nuevasColumnas.Length > 1) _nuevasColumnas.Remove(_nuevasColumnas.Length - 1, 1);
            _configuracion.Columnas = _nuevasColumnas.ToString();
            String _json = Security.Base64Encode(JsonManager.ConvertObjectToJSON(_configuracion));
            new AjaxRequest()
            {
                Uri = "Control/GuardarActualizarBusquedaGenericaColumnas",
                Params = new Dictionary<String, Object>
                {
                    {"entidad",_json}
                },
                AjaxResponse = (ss, aa) =>
                {
                    // Keeping the server's copy means a later save sends what the server stored.
                    _configuracion = (BusquedaGenericaColumnas)JsonManager.ConvertJsonToObject(typeof(BusquedaGenericaColumnas), aa.Result);
                    if (SeleccionoColumnas != null)
                    {
                        // Subscribers receive the configuration as sender, not the popup.
                        SeleccionoColumnas(_configuracion, new EventArgs());
                    }
                    this.Close();
                }
            }.Request();
        }
        #endregion
    }
}
