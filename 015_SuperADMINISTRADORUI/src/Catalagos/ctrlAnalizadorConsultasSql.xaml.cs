/*
 * Runs a SQL query analyzer panel. Activar stores connection details and fills two combo boxes:
 * one with fixed query templates and one with table names fetched from the server. Picking a
 * template writes its SQL into the query box, picking a table swaps the [NombreTabla] placeholder
 * for that table's name, and a .sql file can also be loaded into the box. The execute and syntax
 * buttons post the Base64-encoded text with the stored connection values. The pipe-separated reply
 * is shown in the result grid, either as one message row or as columns and JSON records.
 */
#region Using

using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;

#endregion

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlAnalizadorConsultasSql : UserControl
    {
        #region Variables Privadas
        /// <summary>
        /// Connection values set by either Activar overload and sent with every server request. The
        /// user name and password arrive Base64-encoded and are kept decoded.
        /// </summary>
        private string _usuario;
        private string _contrasena;
        private string _servidor;
        private string _basedatos;
        IList<Stream> _fileDownUpLoad = new List<Stream>();
        #endregion

        #region Variables Publicas
        /// <summary>
        /// Sent to the server as utilizarConexionActual with each request; it defaults to true.
        /// </summary>
        private bool usarConexionActual = true;
        
        [System.ComponentModel.Category("Propiedades VELLELIO")]
        public bool UsarConexionActual
        {
            get { return usarConexionActual; }
            set { usarConexionActual = value; }
        }
        #endregion
        #region Constructor
        public ctrlAnalizadorConsultasSql()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(ctrlAnalizadorConsultasSql_Loaded);
            btnCargar.Click += new RoutedEventHandler(btnCargar_Click);
            // Marks the press as handled so the routed event does not bubble to parent elements;
            // the export itself runs on button release.
            btnExportar.MouseLeftButtonDown += (s, a) =>
            {
                a.Handled = true;
            };
            btnExportar.MouseLeftButtonUp += (s, a) =>
            {
                // Uses the table combo's text as the export file name, falling back to a fixed
                // name when that text is empty. Nothing is exported while the grid has no data
                // source.
                string nombreArchivo = (!String.IsNullOrEmpty(cboTablas.Text))?cboTablas.Text: "AnalizadorConsultaResultado";
                if (gridResult.FuenteDatos != null)
                {
                    gridResult.Exportar(nombreArchivo);
                }                
            };
        }        
        #endregion
        #region Eventos Controles
        private void btnCargar_Click(object sender, RoutedEventArgs e) 
        {
            System.Windows.Controls.OpenFileDialog file = new System.Windows.Controls.OpenFileDialog();
            file.Multiselect = false;
            file.Filter = "Archivos SQL|*.sql";
            // ShowDialog returns a nullable bool, and Value is true only when the user confirmed a
            // file.
            if (file.ShowDialog().Value)
            {
                string path = file.Files[0].DirectoryName;
                // Makes the directory end with a backslash so appending the file name gives a full
                // path, e.g. "C:\sql" becomes "C:\sql\" and then "C:\sql\a.sql".
                if (path.Substring(path.Length - 1) != @"\")
                {
                    path = path + @"\";
                }
                string nombreArchivo = file.File.Name;
                txtConsulta.Text = System.IO.File.ReadAllText(path + nombreArchivo);
            }
        }
        void ctrlAnalizadorConsultasSql_Loaded(object sender, RoutedEventArgs e)
        {
            //Establece el foco cuando cargo el control
            cboConsultas.Foco(1000);
        }

        private void cboConsultas_ElementoSeleccionado(object sender, EventArgs e)
        {
            string comando = string.Empty;
            // The Id of the chosen ConsultaGenerica selects a template; the Ids 1 to 6 match the
            // items built in LLenarComboConsultas. When the selected item's runtime type is named
            // "Object", the position is 0, no case matches and the query box is set to an empty
            // string.
            int posicion = (cboConsultas.SelectedItem.GetType().Name != "Object") ? (cboConsultas.SelectedItem as ConsultaGenerica).Id : 0;
            switch (posicion)
            {
                case 1:
                    comando = "select valor as version from tblConfiguracionGlobal where campo ='version'";
                    break;
                case 2:
                    comando = @"update tblConfiguracionGlobal
set valor = 'NuevaVersion' 
where campo = 'Version'";
                    break;
                case 3:
                    // Cases 3 to 6 contain the [NombreTabla] placeholder that
                    // cboTablas_ElementoSeleccionado later replaces.
                    comando = "select * from [NombreTabla]";
                    //Cambia el foco para que el usuario proceda a seleccionar el nombre de la tabla
                    cboTablas.Foco(100);
                    break;
                case 4:
                    comando = @"update [NombreTabla]
 set [campo] = [valor]";
                    break;
                case 5:
                    comando = @"insert into [NombreTabla](campos) values(valores)";
                    break;
                case 6:
                    comando = @"delete [NombreTabla]";
                    break;
            }
            txtConsulta.Text = comando;

        }
        private void cboTablas_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboTablas.SelectedItem != null)
            {
                string nombreTabla = (cboTablas.SelectedItem as ConsultaGenerica).Nombre;
                // Replaces every occurrence of the placeholder in the current text. If the text
                // has no placeholder, it is left as it is.
                txtConsulta.Text = txtConsulta.Text.Replace("[NombreTabla]", nombreTabla);
                //Cambiar el foco al control de texto de la caja de la consulta
                txtConsulta.Foco(0);
            }
        }
        private void btnEjecutar_Click(object sender, RoutedEventArgs e)
        {
            // Both buttons share one request path and differ only in the server action name, which
            // also decides how the reply is parsed.
            EjecutarComandos("EjecutarConsultaSqlSL");
        }
        private void btnSintaxis_Click(object sender, RoutedEventArgs e)
        {
            EjecutarComandos("VerificarSintaxisSL");
        }
        #endregion
        #region Codigo Web

        private void LLenarComboConsultas()
        {
            ListaConsultaGenerica instancia = new ListaConsultaGenerica();
            instancia.Add(new ConsultaGenerica { Id = 1, Nombre = "Seleccionar la versión de la base de datos" });
            instancia.Add(new ConsultaGenerica { Id = 2, Nombre = "Cambiar version de la BD" });
            instancia.Add(new ConsultaGenerica { Id = 3, Nombre = "Seleccionar datos de una tabla" });
            instancia.Add(new ConsultaGenerica { Id = 4, Nombre = "Actualizar tabla" });
            instancia.Add(new ConsultaGenerica { Id = 5, Nombre = "Insertar datos en una tabla" });
            instancia.Add(new ConsultaGenerica { Id = 6, Nombre = "Borrar datos de una tabla" });
            cboConsultas.ItemsSource = instancia;
        }

        private void LLenarComboTablas()
        {
            // Asks the server for the table list using the current connection values. The JSON
            // reply is deserialized into a ListaConsultaGenerica, whose Nombre values later fill
            // the placeholder.
            new AjaxRequest
            {
                Uri = "Utilerias/ObtenerListaTablasSqlSL",
                Params = new System.Collections.Generic.Dictionary<string, object>()
                {
                    {"utilizarConexionActual",usarConexionActual},
                    {"usuario",_usuario},
                    {"contrasena",_contrasena},
                    {"servidor",_servidor},
                    {"bd",_basedatos}
                },
                AjaxResponse = (s, a) =>
                {
                    ListaConsultaGenerica instancia = (ListaConsultaGenerica)JsonManager.
                        ConvertJsonToObject(typeof(ListaConsultaGenerica), a.Result);
                    cboTablas.ItemsSource = instancia;
                }
            }.Request();
        }
        
        #endregion


        public void Activar(string usuario, string contrasena, string servidor, string basedatos)
        {
            // Both overloads reset the connection fields and then rebuild both combos, so the
            // panel needs one of them called before templates or tables are available.
            _usuario = Security.Base64Decode(usuario);
            _contrasena = Security.Base64Decode(contrasena);
            _servidor = servidor;
            _basedatos = basedatos;

            LLenarComboConsultas();
            LLenarComboTablas();
        }

        public void Activar()
        {
            _usuario = "";
            _contrasena = "";
            _servidor = "";
            _basedatos = "";

            LLenarComboConsultas();
            LLenarComboTablas();
        }


        private void EjecutarComandos(string tipo)
        {
            // The busy flag is cleared by CrearResultado or CrearResultadoConsulta once the reply
            // is shown.
            busyIndicator.IsBusy = true;
            new AjaxRequest
            {
                Uri = string.Format("Utilerias/{0}", tipo),
                Params = new System.Collections.Generic.Dictionary<string, object>()
                {
                    {"utilizarConexionActual",usarConexionActual},
                    {"usuario",_usuario},
                    {"contrasena",_contrasena},
                    {"servidor",_servidor},
                    {"bd",_basedatos},
                    {"sqlText",Security.Base64Encode(txtConsulta.Text)},
                    {"strConexion",""}
                },
                AjaxResponse = (s, a) =>
                {
                 
                    // The reply is split on '|' and its first segment is not used. For a syntax
                    // check, segment 1 is the message. Otherwise a two-segment reply such as
                    // "x|message" is a message, and a longer reply carries segments 1 and 2 for
                    // the grid.
                    if (tipo.Equals("VerificarSintaxisSL"))
                    {
                        string mesage = a.Result.Split(new char[] { '|' })[1];
                        CrearResultado(mesage);                        
                    }
                    else
                    {
                        if (a.Result.Split(new char[] {'|'}).Length.Equals(2))
                        {
                            string mesage = a.Result.Split(new char[] { '|' })[1];
                            CrearResultado(mesage);               
                        }
                        else
                        {
                            string datos = a.Result.Split(new char[] { '|' })[2];
                            string columnas = a.Result.Split(new char[] { '|' })[1];
                            // Segment 2 is passed as the first argument, which
                            // CrearResultadoConsulta splits on commas. Segment 1 is passed as the
                            // second argument, which it splits on "_sep_".
                            CrearResultadoConsulta(datos, columnas);
                        }                       
                    }
                }
            }.Request();
        }


        private void LimpiarGrid()
        {
            // Leaves the grid with an empty data source and an existing, empty column list. As a
            // result, CrearResultado's column check always finds zero columns.
            gridResult.FuenteDatos = new List<object>();
            if (gridResult.Columnas != null)
                gridResult.Columnas.Clear();
            else
                gridResult.Columnas = new ListaColumnaGrid();
        }

        private void CrearResultado(string mensage)
        {
            LimpiarGrid();
            // Wraps the message in a single row whose Nombre is shown through the one "Resultado"
            // column, which is nearly as wide as the grid.
            ListaConsultaGenerica listItems = new ListaConsultaGenerica() { 
                new ConsultaGenerica(){Nombre=mensage}
            };
            if (gridResult.Columnas.Count.Equals(0)) 
                gridResult.Columnas.Add( CrearColumnaGrid("Resultado","Nombre",(gridResult.ActualWidth - 10)));
            gridResult.FuenteDatos = listItems;
            busyIndicator.IsBusy = false;
        }

        private ColumnaGrid CrearColumnaGrid(string _encabezado, string _propiedadMapeo, double widthColumna = 90) 
        {
            // Columns are left-aligned and not sortable. Their width defaults to 90 unless the
            // caller passes one.
            ColumnaGrid columna = new ColumnaGrid { Encabezado = _encabezado, PropiedadMapeo = _propiedadMapeo, Width = widthColumna,AlineacionEncabezado=TextAlignment.Left,EsOrdenable=false };
            return columna;
        }

        private void CrearResultadoConsulta(string columnas, string datos)
        {
            try
            {
                LimpiarGrid();
                // A column spans almost the whole grid only when it is the sole name, or when a
                // trailing comma leaves an empty second entry, e.g. "Nombre," gives ["Nombre",
                // ""]. Every other column is 90 wide, and empty names add no column.
                string[] cols = columnas.Split(new char[] { ',' });
                foreach (string col in cols)
                {
                    if (col != "")
                    gridResult.Columnas.Add(CrearColumnaGrid(col,col, (cols.Length ==1 || (cols.Length == 2 && cols[1]=="")) ?gridResult.ActualWidth - 10 : 90));                                            
                }
                // The returned type is what each JSON record is deserialized into, built from the
                // same cols array, including any empty entries.
                Type resultado = Evaluador.CrearClaseDinamica("Resultado", cols, typeof(string));
                {
                    // Empty pieces are dropped by the split, so the total count reflects only
                    // non-empty record strings.
                    string[] list = datos.Split(new string[] { "_sep_" }, StringSplitOptions.RemoveEmptyEntries);
                    lblTotalRegistros.Text = string.Format("Total Registros: {0}", list.Length.ToString("#,##0"));
                    IList<object> items = new List<object>();
                    foreach (var item in list)
                    {
                        if (!String.IsNullOrEmpty(item))
                            items.Add(JsonManager.ConvertJsonToObject(resultado, item));
                    }
                    gridResult.FuenteDatos = items;
                    if ((items.Count > 0) && gridResult.Columnas.Count > 1) gridResult.Columnas.RemoveAt(gridResult.Columnas.Count - 1);
                    busyIndicator.IsBusy = false;
                }
            }
            catch (Exception ex)
            {
                // Any failure while building columns or rows clears the busy flag and shows the
                // exception message in an alert.
                busyIndicator.IsBusy = false;
                CajaAlerta.Mostrar(ex.Message);
            }
        }

        private void txtConsulta_CajaTexto_TextChanged(object sender, EventArgs e)
        {
            // The sender's string form is taken as the query text. The execute and syntax buttons
            // are enabled only while it is non-empty.
            string message = sender.ToString();
            if (!String.IsNullOrEmpty(message))
            {
                btnEjecutar.IsEnabled = true;                                        
                btnSintaxis.IsEnabled = true;                
            }
            else 
            {
                btnEjecutar.IsEnabled = false;                                         
                btnSintaxis.IsEnabled = false;                
            }
        }
    }
}
