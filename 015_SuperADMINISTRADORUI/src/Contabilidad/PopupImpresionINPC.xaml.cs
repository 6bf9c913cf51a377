/*
 * Prints the national consumer price index report from a popup whose inputs sit on an rptINPCUI
 * object held in the DataContext. On load, the parameters from the last print are restored from
 * isolated storage, or defaults are used. Printing builds a SQL filter from the year box and
 * stores it on that object. The object is then posted as base64-encoded JSON. When the server
 * answers, the popup opens the report viewer and saves the same JSON for next time. A flag blocks
 * a second print while a request is pending.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;

using VelleLio.Base.Security;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Core.Validaciones;
using SuperADMINISTRADOR.UI.Home;
using VelleLio.Silverlight.Controls.MultiColumnCombo;


namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public partial class PopupImpresionINPC : Popup
    {
        #region instancia



        #endregion

        /// <summary>
        /// Isolated storage file holding the last printed parameters as JSON. It is written after
        /// each print response and read on load.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "contabilidad_impresion_INPC.txt";



        public PopupImpresionINPC(Principal p = null)
            : base((UserControlContainer)(Application.Current.RootVisual))
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(PopupImpresionINPC_Loaded);
            _imprimiendo = false;

            // inicializacion de eventos
            bbINPC.btnImprimir_onClick += new EventHandler(bbINPC_btnImprimir_onClick);
            bbINPC.btnSalir_onClick += new EventHandler(bbINPC_btnSalir_onClick);

            cargarCombos();

            //No dejar papatear el foco
            txtFiltroAnio.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                a.Handled = true;
            };

            // Navigation is handled on key up: a next-navigation key starts printing just as the
            // print button does.
            txtFiltroAnio.CajaTexto_KeyUp += delegate(object s, KeyEventArgs a)
            {
                if (Tools.teclaNavegacionSiguiente(a))
                {
                    bbINPC_btnImprimir_onClick("", new EventArgs());
                }
            };
        }

        private void PopupImpresionINPC_Loaded(object sender, RoutedEventArgs e)
        {
            CargarUltimosTecleados();
            bbINPC.MostrarBoton(enumTipoBoton.AYUDA, false);
            bbINPC.MostrarBoton(enumTipoBoton.CANCELAR, true);
            bbINPC.MostrarBoton(enumTipoBoton.IMPRIMIR, true);
            bbINPC.MostrarBoton(enumTipoBoton.GUARDAR, true);
        }


        void bbINPC_btnSalir_onClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// True from sending the parameters until the server replies. While it is set, further
        /// print clicks or navigation keys do nothing.
        /// </summary>
        private bool _imprimiendo;

        void bbINPC_btnImprimir_onClick(object sender, EventArgs e)
        {
            if (_imprimiendo == false)
            {
                string sqlwhere = string.Empty,
                       strWheresFiltros = string.Empty;
                IList<object> controles = new List<object>();
                controles.Add(txtFiltroAnio);

                ServiciosImpresionGenerica serviciosViewModel = new ServiciosImpresionGenerica();

                // Only the year box is passed as a filter control. Of the two outputs, only
                // sqlwhere is stored on the report object.
                serviciosViewModel.ObtenerFiltros(out sqlwhere,
                                                 out strWheresFiltros,
                                                 "INPC",
                                                 "",
                                                 "",
                                                 controles,
                                                 true,
                                                 "inpc",
                                                 "",
                                                 false,
                                                 0,
                                                 "",
                                                 false, false, false);

                // This is the object created or restored by CargarUltimosTecleados. It is
                // serialized as is once StrWhere has been set.
                rptINPCUI _rpt = (rptINPCUI)LayoutRoot_Fuente.DataContext;

                _rpt.StrWhere = sqlwhere;

                busy_impresion_inpc.IsBusy = true;

                var ajax = new AjaxRequest()
                {
                    Uri = "Contabilidad/GuardarParametrosINPC",
                    Params = new Dictionary<string, object>()
                    {
                    {"objParametros", EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(_rpt))}
                    }
                };
                // The reply content is not inspected. Any reply clears the flag and busy state,
                // opens the report viewer and saves the parameters, including StrWhere.
                ajax.AjaxResponse += (s, a) =>
                {
                    _imprimiendo = false;
                    busy_impresion_inpc.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);

                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_rpt), _nombreArchivoUltimosTecleados);
                };
                ajax.Request();

                // Set after Request returns; the response handler resets it.
                _imprimiendo = true;
            }
        }

        private void cargarCombos()
        {
            // Report type offers only Completo, and order offers Ascendente (1) and Descendente
            // (2). Both combos preselect id 1, the same value as the defaults Contenido = 1 and
            // Orden = 1.
            ListaConsultaGenerica listaTipoReporte = new ListaConsultaGenerica();
            listaTipoReporte.Add(new ConsultaGenerica() { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" });
            cboTipoReporte.ItemsSource = listaTipoReporte;
            cboTipoReporte.SelectedId = 1;

            listaTipoReporte = new ListaConsultaGenerica();
            listaTipoReporte.Add(new ConsultaGenerica() { Id = 1, Clave = "Ascendente", Nombre = "Ascendente", ClaveNombre = "Ascendente" });
            listaTipoReporte.Add(new ConsultaGenerica() { Id = 2, Clave = "Descendente", Nombre = "Descendente", ClaveNombre = "Descendente" });
            cboOrdenPor.ItemsSource = listaTipoReporte;
            cboOrdenPor.SelectedId = 1;
        }
        private void CargarUltimosTecleados()
        {
            string json = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
             
            // Defaults are placed first so the form works when no saved file exists. They are
            // replaced only if the stored text is non-blank and deserializes to a non-null object.
            rptINPCUI unvo = new rptINPCUI() { NombreReporte = "CONTABILIDAD - ÍNDICE NACIONAL DE PRECIOS AL CONSUMIDOR", Contenido = 1, Orden = 1 };
            LayoutRoot_Fuente.DataContext = unvo;


            if (json.Trim() != "")
            {
                unvo = (rptINPCUI)JsonManager.ConvertJsonToObject(typeof(rptINPCUI), json);
                if (unvo != null)
                {
                    LayoutRoot_Fuente.DataContext = unvo;
                }
            }
        }
    }
}
