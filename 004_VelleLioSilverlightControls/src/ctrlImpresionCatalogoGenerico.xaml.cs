/*
 * Popup that collects catalog report options and prints them. It takes key ranges, a name fragment
 * and a sort order, and builds an HQL query over the entity type in `TipoEntidad`. The caller sets
 * `TipoEntidad`, labels and optional `Select`, `Filtro` and `AgruparPor` clauses before the user
 * presses Print. `Imprimir` builds the query, sends it Base64-encoded with fixed report settings
 * to `Reportes/GrabarParametrosReporte`, and on the response opens `Reportes/VisualizadorSL` in a
 * new browser window. When the popup closes, focus returns to the optional text box passed to the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.CajaGridEditores;
using VelleLio.Silverlight.Controls.Core;

namespace VelleLio.Silverlight.Controls
{
    public partial class ctrlImpresionCatalogoGenerico : Popup
    {
        #region Propiedades

        private bool ordenarPorClave = true;
        private Type _tipoEntidad;
        private string _etiquetaClave;
        private string _etiquetaTotales;
        private string _tituloReporte;
        private string _filtro;
        private bool _colocarOrdenadoNumerico = true;
        private bool _mostrarFiltroDatos = true;
        /// <summary>
        /// Optional control that gets focus back when the popup closes.
        /// </summary>
        private CajaTexto _controlFoco;
        private string _select = string.Empty;
        private string _agruparPor = string.Empty;

        public bool ColocarOrdenadoNumerico
        {
            get { return _colocarOrdenadoNumerico; }
            set { _colocarOrdenadoNumerico = value; }
        }

        public bool MostrarFiltroDatos
        {
            get { return _mostrarFiltroDatos; }
            set { _mostrarFiltroDatos = value; }
        }
        [CategoryAttribute("Propiedades VELLELIO")]
        public string Select
        {
            get { return _select; }
            set { _select = value; }
        }
        [CategoryAttribute("Propiedades VELLELIO")]
        public string AgruparPor
        {
            get { return _agruparPor; }
            set { _agruparPor = value; }
        }
        [CategoryAttribute("Propiedades VELLELIO")]
        public Type TipoEntidad
        {
            get { return _tipoEntidad; }
            set
            {
                _tipoEntidad = value;
                // The value must not be null, since its `Name` is read here. For an entity type
                // named `Disponible`, the key filter box is hidden.
                if (_tipoEntidad.Name.Equals("Disponible"))
                {
                    txtClave.Visibility = Visibility.Collapsed;
                }
            }
        }
        [CategoryAttribute("Propiedades VELLELIO")]
        public string EtiquetaClave
        {
            get { return _etiquetaClave; }
            set { _etiquetaClave = value; }
        }
        [CategoryAttribute("Propiedades VELLELIO")]
        public string EtiquetaTotales
        {
            get { return _etiquetaTotales; }
            set { _etiquetaTotales = value; }
        }
        [CategoryAttribute("Propiedades VELLELIO")]
        public string Filtro
        {
            get { return _filtro; }
            set { _filtro = value; }
        }
        [CategoryAttribute("Propiedades VELLELIO")]
        public bool OrdenarPorClave
        {
            get { return ordenarPorClave; }
            set { ordenarPorClave = value; }
        }
        #endregion

        private void ctrlImpresionCatalogoGenerico_Loaded(object sender, RoutedEventArgs e)
        {
            txtNombreReporte.Text = _tituloReporte;
            // Focus on the title box is delayed by one second.
            txtNombreReporte.Foco(1000);
            CargarOrdenado();

            if (!MostrarFiltroDatos)
            {
                // Hiding the data filter collapses both filter boxes and shrinks the popup to
                // fixed heights. `cboOrdenado` becomes the last control in the tab sequence.
                fsFiltroDatos.Visibility = Visibility.Collapsed;
                txtClave.Visibility = Visibility.Collapsed;
                txtNombre.Visibility = Visibility.Collapsed;
                cboOrdenado.EsUltimoControl = true;
                this.LayoutRoot.Height = 89;
                this.busyIndicator.Height = 100;
                this.Height = 150;
                this.LayoutRoot.UpdateLayout();
                this.busyIndicator.UpdateLayout();
                this.UpdateLayout();
            }
        }

        public ctrlImpresionCatalogoGenerico(string tituloReporte, string tituloVentana, CajaTexto controlFoco = null)
        {
            InitializeComponent();
            Titulo = tituloVentana;
            _controlFoco = controlFoco;

            // The toolbar shows only Print, Help and Exit, and Print gets the initial focus.
            barra.MostrarBoton(enumTipoBoton.Ninguno, false);
            barra.MostrarBoton(enumTipoBoton.Imprimir, true);
            barra.MostrarBoton(enumTipoBoton.Ayuda, true);
            barra.MostrarBoton(enumTipoBoton.Salir, true);
            barra.FocoBoton = enumTipoBoton.Imprimir;
            barra.btnSalir_onClick += new System.EventHandler(barra_btnSalir_onClick);
            barra.btnImprimir_onClick += new System.EventHandler(barra_btnImprimir_onClick);
            _tituloReporte = tituloReporte;

            this.Loaded += new RoutedEventHandler(ctrlImpresionCatalogoGenerico_Loaded);
            this.Closed += new EventHandler(ctrlImpresionCatalogoGenerico_Closed);
        }

        void ctrlImpresionCatalogoGenerico_Closed(object sender, EventArgs e)
        {
            if (_controlFoco != null)
            {
                // Focus is handed back after a 500 ms delay.
                _controlFoco.Foco(500);
            }
        }

        private void barra_btnImprimir_onClick(object sender, EventArgs e)
        {
            Imprimir();
        }

        void barra_btnSalir_onClick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void CargarOrdenado(EventHandler callback = null)
        {
            // Sort option Id 1 means numeric order, by key, and Id 2 means alphabetic order, by
            // name. `Imprimir` checks `SelectedId` against these numbers.
            if (!ColocarOrdenadoNumerico)
            {
                cboOrdenado.ItemsSource = new ListaConsultaGenerica()
                {
                    new ConsultaGenerica{ Id=2, Nombre="Alfabético", ClaveNombre= "Alfabético"}
                };
                cboOrdenado.SelectedId = 2;
            }
            else
            {
                cboOrdenado.ItemsSource = new ListaConsultaGenerica()
                {
                    new ConsultaGenerica{ Id=1, Nombre="Numérico", ClaveNombre= "Numérico"},
                    new ConsultaGenerica{ Id=2, Nombre="Alfabético", ClaveNombre= "Alfabético"}
                };
                cboOrdenado.SelectedId = 1;
            }

            // The callback runs at once, right after the items are loaded.
            if (callback != null)
            {
                callback(this, new EventArgs());
            }
        }

        private void Imprimir()
        {
            string[] claves;
            string[] rango;
            string filtroClave = string.Empty;
            string clave = txtClave.Text;
            string nombre = txtNombre.Text;
            // The `1=1` condition lets every later filter be appended with a leading `and`.
            string hql = string.Format("from {0} ent where 1=1 ", TipoEntidad.Name);
            // Validamos que traiga algo en el select y lo agregamos al hql 
            if (!string.IsNullOrEmpty(Select))
            {
                hql = Select + " " + hql;
            }

            if (clave != "")
            {
                hql += " and ";
                // Comma-separated parts are joined with `or`, and a dash makes a range. For
                // example, "1-5,8" gives `( ent.Clave between 1 and 5 or  ent.Clave = 8)`. With
                // more than one dash, only the first two pieces are used: "1-5-9" becomes "between
                // 1 and 5". The values go into the query as typed.
                claves = clave.Split(new char[] { ',' });
                int conteo = claves.Length;

                for (int z = 0; z < conteo; z++)
                {
                    rango = claves[z].Split(new char[] { '-' });

                    if (rango.Length > 1)
                    {
                        filtroClave += " ent.Clave between " + rango[0] + " and " + rango[1];
                    }
                    else
                    {
                        filtroClave = filtroClave + " ent.Clave = " + rango[0];
                    }

                    // Adds `or` after every part except the last.
                    if (conteo > 1 && z < conteo - 1)
                    {
                        filtroClave += " or ";
                    }
                }

                hql += "(" + filtroClave + ")";
            }

            if (!string.IsNullOrEmpty(nombre))
            {
                // Single quotes in the name are doubled so they stay inside the LIKE literal.
                hql = hql + " and ent.Nombre like '%" + nombre.Replace("'", "''") + "%'";
            }

            // Para la pantalla que colocamos un Where opcional le colocamos
            if (!string.IsNullOrEmpty(Filtro))
            {
                // `Filtro` is appended as raw HQL after `and`.
                hql = hql + " and " + string.Format("{0} ", Filtro);
            }

            // Para cuando tenemos que colocar un group By dentro de un reporte
            // Aqui lo agregamos 
            if (!string.IsNullOrEmpty(AgruparPor))
            {
                // `AgruparPor` is appended with no separator, so it must carry its own leading
                // space and keywords.
                hql = hql + AgruparPor;
            }

            // El caso en que el recibido sea vacio 
            if (string.IsNullOrEmpty(cboOrdenado.Text))
            {
                // With no sort text, `OrdenarPorClave` orders by key. Otherwise `TipoCambio`
                // orders by currency key and date, and any other entity gets no order clause.
                if (OrdenarPorClave)
                {
                    hql = hql + " order by ent.Clave asc";
                }
                else if (TipoEntidad.Name.Equals("TipoCambio"))
                {
                    hql = hql + " order by ent.Moneda.Clave, ent.Fecha asc";
                }
            }
            else// Caso Contrario 
            {
                // `TipoCambio` always sorts by currency, by key or by name, then by date.
                // `CorreccionPoliza` ignores the combo and sorts by its accounting code. Any other
                // entity follows the combo Id.
                if (TipoEntidad.Name.Equals("TipoCambio"))
                {
                    if (cboOrdenado.SelectedId == 1)
                    {
                        hql = hql + " order by ent.Moneda.Clave, ent.Fecha asc";
                    }
                    else
                    {
                        hql = hql + " order by ent.Moneda.Nombre, ent.Fecha asc";
                    }
                }
                else if (TipoEntidad.Name.Equals("CorreccionPoliza"))
                {
                    hql = hql + " order by ent.CodigoContableEntrada asc";
                }
                else if (cboOrdenado.SelectedId == 1)
                {
                    hql = hql + " order by ent.Clave asc";
                }
                else
                {
                    hql = hql + " order by ent.Nombre asc";
                }
            }

            // The report title is sent upper-cased.
            string titulo = txtNombreReporte.Text.ToUpper();
            AjaxRequest request = new AjaxRequest { Uri = "Reportes/GrabarParametrosReporte" };
            // Entity name, query, title, screen name, totals marker and labels are Base64-encoded.
            // The other parameters are fixed values.
            request.Params = new Dictionary<string, object> {
                        { "tipoContenido", 1},
                        { "entidad",  Security.Base64Encode(TipoEntidad.Name)},
                        { "hql",Security.Base64Encode(hql)},
                        { "titulo", Security.Base64Encode(titulo)},
                        { "tipoReporte", false },
                        { "nombrePantalla", Security.Base64Encode("nombre de la pantalla") },
                        { "numeroCeros", 3 },
                        { "isTotalesDetalles", Security.Base64Encode("total") },
                        { "reporte", "" },
                        { "seleccion", "" },
                        { "rango", "" },
                        { "extraParams", "" },
                        { "etiquetaClave", Security.Base64Encode(EtiquetaClave) },
                        { "etiquetaTotales", Security.Base64Encode(EtiquetaTotales) },
                        { "whereRPX", "" },
                        { "ocultarEncabezado", false},
                    };

            request.AjaxResponse += (s, a) =>
            {
                // The viewer opens whenever a response arrives; the response content is not
                // inspected.
                HtmlPage.Window.Navigate(new Uri(Tools.ServerUri() + "Reportes/VisualizadorSL"), "_blank", "toolbar=no,location=no,status=no,menubar=no,resizable=yes");
            };

            request.Request(null, null);
        }

    }
}
