/*
 * Collects filter criteria for a chart-of-accounts report, turns them into a query condition,
 * sends the report parameters to the server, and then opens the report viewer. The constructor
 * wires the button bar, lookup boxes and account lookup. The Loaded handler fills the combos and
 * restores the last-used parameters from isolated storage as the DataContext of LayoutRoot_Fuente.
 * The print handler reads that same DataContext, sets its StrWhere and posts it. After the server
 * replies, it saves the parameters back to the same file so the next opening restores them. Each
 * "from" date enables its matching "to" date.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Base.Security;
using System.Text;
using VelleLio.Base.Exceptions;

namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public partial class PopupImpresionCuentasContables : VelleLio.Silverlight.Controls.Popup
    {
        #region VARIABLES
        /// <summary>
        /// Re-entry guard for printing: set when a print starts and cleared only inside the
        /// AjaxResponse handler, so further clicks or forward keys are ignored until the server
        /// replies.
        /// </summary>
        private bool _imprimiendo;
        /// <summary>
        /// Isolated-storage file that is read in CargarUltimosTecleados and rewritten after every
        /// successful print request.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "contabilidad_cuentas_contables.txt";
        /// <summary>
        /// A non-zero value locks the company filter to this key when the popup loads.
        /// </summary>
        int _claveEmpresa = 0;
        SuperADMINISTRADOR.UI.Home.Principal _principal;
        #endregion

        #region PROPIEDADES
        public SuperADMINISTRADOR.UI.Home.Principal Principal
        {
            get
            {
                return _principal;
            }
            set
            {
                _principal = value;
            }
        }
        #endregion

        /// <summary>
        /// The principal must be supplied even though it defaults to null, because its
        /// DatosConexion is read further down in this constructor.
        /// </summary>
        public PopupImpresionCuentasContables(SuperADMINISTRADOR.UI.Home.Principal p = null, int claveEmpresa = 0)
            : base((VelleLio.Silverlight.Controls.UserControlContainer)(Application.Current.RootVisual))
        {
            InitializeComponent();

            _imprimiendo = false;
            _principal = p;
            this.Loaded += PopupImpresionCuentasContables_Loaded;
            bbCuentasContables.btnImprimir_onClick += new EventHandler(bbCuentasContables_btnImprimir_onClick);
            bbCuentasContables.btnSalir_onClick += new EventHandler(bbCuentasContables_btnSalir_onClick);

            // One search-service instance is shared by the three key handlers below, each
            // filtering its own box against a different entity type.
            SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica sbg = new SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica();

            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Empresa), txtFiltroEmpresa, true);

            txtFiltroUsuario2.CajaTexto_KeyDown += (s, a) =>
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Usuario), txtFiltroUsuario2, true);

            txtFiltroAgrupador.CajaTexto_KeyDown += (s, a) =>
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.CodigoAgrupadorSATCuentaContable), txtFiltroAgrupador, true);
            
            // Limits the account lookup to second-level accounts of the company in the current
            // connection.
            txtFiltroCuentas.TipoNivel = SuperADMINISTRADOR.UI.Core.enumTipoNivel.Cuenta_de_Segundo_Nivel;
            txtFiltroCuentas.IdEmpresa = _principal.DatosConexion.idEmpresa;
            
            // Moving forward out of the account lookup lands on the first creation date.
            txtFiltroCuentas.ControlSiguiente = dfFechaAlta;
            txtFiltroCuentas.AntesControlAdelante += (s, a) =>
                dfFechaAlta.Foco(10);

            // Only stored here; the company text box is filled in the Loaded handler.
            this._claveEmpresa = claveEmpresa;
        }

        void PopupImpresionCuentasContables_Loaded(object sender, RoutedEventArgs e)
        {
            // Hides "Nuevo" and shows print, edit and exit on the shared button bar.
            bbCuentasContables.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Nuevo, false);
            bbCuentasContables.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Imprimir, true);
            bbCuentasContables.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Editar, true);
            bbCuentasContables.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Salir, true);
            dfFechaAlta.FechaSeleccionada += new EventHandler(dfFechaAlta_FechaSeleccionada);
            dfFechaCambio.FechaSeleccionada += new EventHandler(dfFechaCambio_FechaSeleccionada);
            dfFechaBaja.FechaSeleccionada += new EventHandler(dfFechaBaja_FechaSeleccionada);
            // The end creation date ends up disabled; dfFechaAlta_FechaSeleccionada enables it
            // once a start date exists.
            dfFechaAlta2.IsEnabled = true;
            dfFechaAlta2.IsEnabled = false;

            cargarCombos();
            // Must run before any print, because the print handler casts
            // LayoutRoot_Fuente.DataContext, which this call sets.
            CargarUltimosTecleados();
            // Moving forward out of the last filter, the user box, starts printing as if the print
            // button were pressed.
            txtFiltroUsuario2.OnControlAdelante += (s, a) => bbCuentasContables_btnImprimir_onClick(this, new EventArgs());

            // With a fixed company, its key is written into the filter and the box is disabled so
            // it cannot be changed.
            if (_claveEmpresa != 0)
            {
                this.txtFiltroEmpresa.Text = _claveEmpresa.ToString();
                this.txtFiltroEmpresa.IsEnabled = false;
            }
        }

        #region MÉTODOS

        #region BARRAS
        private void bbCuentasContables_btnSalir_onClick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Builds the where clause, stores it in the report parameters and posts them. The view and
        /// the stored file are updated only when the response arrives.
        /// </summary>
        private void bbCuentasContables_btnImprimir_onClick(object sender, EventArgs e)
        {
            if (!_imprimiendo)
            {
                _imprimiendo = true;

                // The order of controls in lstFiltros is the order ObtenerFiltros receives them;
                // pairs like dfFechaAlta and dfFechaAlta2 sit side by side.
                string valorFiltro, where;
                var lstFiltros = new List<object>();
                lstFiltros.Add(txtFiltroEmpresa);
                lstFiltros.Add(txtFiltroCuentas);
                lstFiltros.Add(txtFiltroNombre);
                lstFiltros.Add(dfFechaAlta);
                lstFiltros.Add(dfFechaAlta2);
                lstFiltros.Add(dfFechaCambio);
                lstFiltros.Add(dfFechaCambio2);
                lstFiltros.Add(dfFechaBaja);
                lstFiltros.Add(dfFechaBaja2);
                lstFiltros.Add(txtFiltroUsuario2);

                SuperADMINISTRADOR.UI.ViewModels.ServiciosImpresionGenerica servImp = new SuperADMINISTRADOR.UI.ViewModels.ServiciosImpresionGenerica();
                servImp.ObtenerFiltros(out where, out valorFiltro, "CuentaContable",
                    alias:"cc",
                    lstFiltros: lstFiltros);

                // The SAT grouping code is a text filter, so values are quoted. For "1,3-5" the
                // appended piece is "( cc.CodigoAgrupadorSAT.Clave in ('1') or
                // cc.CodigoAgrupadorSAT.Clave between '3' and '5' )". The connector is "and" if
                // the existing text already contains "where" in any letter case, otherwise " where
                // ".
                if (!string.IsNullOrEmpty(txtFiltroAgrupador.Text))
                {
                    where += where.ToLower().Contains("where") ? " and " : " where ";

                    where += " " + FiltroQuery("cc.CodigoAgrupadorSAT.Clave", txtFiltroAgrupador.Text, false);
                }

                where = where.Replace("cc.CuentaContable.", "cc.");

                // The same object restored or created by CargarUltimosTecleados, so any field the
                // user edited through bindings is included.
                SuperADMINISTRADOR.UI.Core.rptCuentasContablesUI _rpt = ((SuperADMINISTRADOR.UI.Core.rptCuentasContablesUI)LayoutRoot_Fuente.DataContext);
                _rpt.StrWhere = where;
                busy_impresion_CuentaCosto.IsBusy = true;

                // Parameters travel as JSON, Base64-encoded, under the key "objParametros".
                AjaxRequest rqst = new AjaxRequest();
                rqst.Uri = "Contabilidad/GuardarParametrosCuentasContables";
                rqst.Params = new Dictionary<string, object>()
                {
                    { "objParametros", EncryptionHelper.Base64Encode(VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(_rpt)) }
                };
                rqst.AjaxResponse += (s, a) =>
                {
                    _imprimiendo = false;
                    busy_impresion_CuentaCosto.IsBusy = false;
                    VelleLio.Silverlight.Base.Tools.AbrirVisualizadorReporte(true);

                    // Saving after the reply, rather than before sending, means only parameters
                    // that were posted get restored next time.
                    VelleLio.Silverlight.Base.IsolatedStorage.GrabarArchivo(VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(_rpt), _nombreArchivoUltimosTecleados);
                };
                rqst.Request();
            }
        }
        #endregion

        #region FECHAS
        /// <summary>
        /// Picking a start creation date opens the end date and moves focus to it. Clearing the
        /// start date disables the end date and empties both its text and value, so no half range
        /// remains.
        /// </summary>
        private void dfFechaAlta_FechaSeleccionada(object sender, EventArgs e)
        {
            if (dfFechaAlta.Fecha != null)
            {
                dfFechaAlta.CancelarNavegacion = true;
                dfFechaAlta2.IsEnabled = true;
                dfFechaAlta2.Foco(70);
            }
            else
            {
                dfFechaAlta2.IsEnabled = false;
                dfFechaAlta2.Text = "";
                dfFechaAlta2.Fecha = null;
            }
        }

        /// <summary>
        /// Same start/end pairing as the creation dates, applied to the change dates.
        /// </summary>
        private void dfFechaCambio_FechaSeleccionada(object sender, EventArgs e)
        {
            if (dfFechaCambio.Fecha != null)
            {
                dfFechaCambio.CancelarNavegacion = true;
                dfFechaCambio2.IsEnabled = true;
                dfFechaCambio2.Foco(70);
            }
            else
            {
                dfFechaCambio2.IsEnabled = false;
                dfFechaCambio2.Text = "";
                dfFechaCambio2.Fecha = null;
            }
        }

        /// <summary>
        /// Same start/end pairing, applied to the deactivation dates.
        /// </summary>
        private void dfFechaBaja_FechaSeleccionada(object sender, EventArgs e)
        {
            if (dfFechaBaja.Fecha != null)
            {
                dfFechaBaja.CancelarNavegacion = true;
                dfFechaBaja2.IsEnabled = true;
                dfFechaBaja2.Foco(70);
            }
            else
            {
                dfFechaBaja2.IsEnabled = false;
                dfFechaBaja2.Text = "";
                dfFechaBaja2.Fecha = null;
            }
        }
        #endregion
        #endregion

        #region FUNCIONES
        /// <summary>
        /// Defaults are assigned to the DataContext first, so it is set even when the file is empty
        /// or its JSON does not deserialize. A restored object replaces the defaults as a whole.
        /// </summary>
        private void CargarUltimosTecleados()
        {
            string json = VelleLio.Silverlight.Base.IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            var dpProductos = new SuperADMINISTRADOR.UI.Core.rptCuentasContablesUI
            {
                NombreReporte = "CONTABILIDAD - CUENTAS CONTABLES",
                Contenido = (short)1,
                Orden = (short)1,                
            };

            this.LayoutRoot_Fuente.DataContext = dpProductos;

            if (json.Trim() != "")
            {
                dpProductos = (SuperADMINISTRADOR.UI.Core.rptCuentasContablesUI)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.rptCuentasContablesUI), json);

                if (dpProductos != null)
                {
                    this.LayoutRoot_Fuente.DataContext = dpProductos;
                }
            }
        }

        /// <summary>
        /// The report type has the single option "Completo", preselected and locked. The order
        /// combo offers numeric (1, the default) or alphabetical (2).
        /// </summary>
        private void cargarCombos()
        {
            AgregarItemCombo(cboTipoReporte, 1, "Completo");
            this.cboTipoReporte.SelectedId = 1;
            this.cboTipoReporte.IsEnabled = false;

            AgregarItemCombo(cboOrdenPor, 1, "Numérico");
            AgregarItemCombo(cboOrdenPor, 2, "Alfabético");
            this.cboOrdenPor.SelectedId = 1;
        }

        /// <summary>
        /// Creates the item list on first use. Id and Clave carry the same number, and Nombre and
        /// ClaveNombre the same label.
        /// </summary>
        private void AgregarItemCombo(VelleLio.Silverlight.Controls.ComboText cbo, int id, string nombre)
        {
            if (cbo.ItemsSource == null)
                cbo.ItemsSource = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();

            ((VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica)cbo.ItemsSource).Add(
                new VelleLio.Silverlight.Controls.Core.ConsultaGenerica()
                {
                    Id = id,
                    Clave = id.ToString(),
                    ClaveNombre = nombre,
                    Nombre = nombre
                }
            );
        }

        #region where
        /// <summary>
        /// Accepts a comma-separated list where each piece is a single value or a "low-high" range.
        /// Single values become one "in" test and each range its own "between" test, all joined
        /// with "or" inside one pair of parentheses. An empty property name returns an empty
        /// string.
        /// </summary>
        private string FiltroQuery(string propiedad, string filtro, bool esNumerico = true)
        {
            StringBuilder filtroTemp = new StringBuilder();
            if (!String.IsNullOrEmpty(propiedad) || !String.IsNullOrEmpty(propiedad))
            {
                // Doubling single quotes keeps a value such as O'Neil inside its quoted literal;
                // numeric filters are left untouched.
                if (!esNumerico && filtro != null)
                    filtro = filtro.Replace("'", "''");

                string filtroIN = this.ObtenerFiltrosIN(filtro, esNumerico);
                List<string> filtroBTW = this.ObtenerFiltrosBetween(filtro, esNumerico);

                bool lleva_OR = false;

                filtroTemp.Append("( ");

                if (!String.IsNullOrEmpty(filtroIN))
                {
                    filtroTemp.Append(String.Format(" {0} in ({1}) ",
                        propiedad,
                        filtroIN));

                    lleva_OR = true;
                }

                foreach (var item in filtroBTW)
                {
                    if (lleva_OR)
                        filtroTemp.Append(" or ");

                    filtroTemp.Append(String.Format(" {0} between {1} ",
                        propiedad,
                        item));

                    lleva_OR = true;
                }
                filtroTemp.Append(") ");
            }

            return filtroTemp.ToString();
        }

        /// <summary>
        /// Keeps only the pieces without a hyphen and joins them with commas, quoting each for
        /// text. For example, "2,7,9-12" numeric gives "2,7". If every piece is a range, the result
        /// is empty and FiltroQuery omits the "in" test.
        /// </summary>
        private string ObtenerFiltrosIN(string filtro, bool esNumerico = true)
        {
            List<string> properties = new List<string>();

            foreach (string key in filtro.Split(','))
            {
                if (!key.Contains('-'))
                    properties.Add(String.Format("{0}{1}{0}", esNumerico ? "" : "'", key));
            }

            return String.Join(",", properties.ToArray());
        }

        /// <summary>
        /// Each hyphenated piece becomes "low and high", quoted for text. Only the first two parts
        /// are used, so "3-5-9" gives "3 and 5". FiltroQuery always passes esNumerico explicitly,
        /// so this method's different default does not apply there.
        /// </summary>
        private List<string> ObtenerFiltrosBetween(string filtro, bool esNumerico = false)
        {
            List<string> properties = new List<string>();

            if (filtro.Contains('-'))
            {
                foreach (string key in filtro.Split(','))
                {
                    if (key.Contains('-'))
                    {
                        string[] keys = key.Split('-');
                        properties.Add(String.Format("{2}{0}{2} and {2}{1}{2}", keys[0], keys[1], esNumerico ? "" : "'"));
                    }
                }
            }

            return properties;

        }
        #endregion
        #endregion
    }
}
