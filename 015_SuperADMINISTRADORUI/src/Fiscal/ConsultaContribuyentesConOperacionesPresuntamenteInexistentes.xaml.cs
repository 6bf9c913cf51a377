/*
 * Searches a server-side taxpayer list page by page, using filters held in the object bound to
 * LayoutRoot_Fuente.DataContext, 100 rows at a time. The list can be refreshed in two ways: by
 * asking the server to update it from the URL typed in txtUrl, or by uploading a local CSV. Either
 * way ends in ProcesoImportar, which asks the server to import, then saves the filter values to
 * isolated storage and reloads the situations combo. All requests share busy_importacion_cf. On
 * first load the page restores the saved filters, loads the situations and fills the catalog
 * combo; this order matters because searching and saving both cast that DataContext.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using Divelements.SilverlightTools;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Fiscal
{
    public partial class ConsultaContribuyentesConOperacionesPresuntamenteInexistentes : PaginaBase
    {
        /// <summary>
        /// Isolated-storage file that holds the filter object. It is written after each completed
        /// import and read on first load.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "Fiscal_Consulta_Contribuyente.txt";
        private Home.Principal _principal;
        private bool _loaded;
        /// <summary>
        /// Opened when a file is chosen and closed once its bytes have been copied into the upload
        /// stream.
        /// </summary>
        private Stream _archivoCatalogo;
        private string _archivoCatalogoNombre;
        /// <summary>
        /// Page size, used both by the paginator and as Limite in each search request.
        /// </summary>
        private int _limitePagina;

        public ConsultaContribuyentesConOperacionesPresuntamenteInexistentes(Home.Principal principal)
        {
            InitializeComponent();

            Loaded += ConsultaContribuyentesConOperacionesPresuntamenteInexistentes_Loaded;
            _principal = principal;
            _loaded = false;

            btnSeleccionarArchivoCatalogo.Boton_Click += new EventHandler(btnSeleccionarArchivoCatalogo_Boton_Click);

            gridProveedores.TipoEntidadCaptura = typeof(Core.ConsultaContribuyente);
            gridProveedores.TipoEntidadCapturaLista = typeof(Core.ListaConsultaContribuyente);
            _limitePagina = 100;
            paginador.ControlFoco = this.txtRFC;
            paginador.GridDatos = this.gridProveedores;
            this.paginador.NumeroRegistrosPorPagina = _limitePagina;
            // Paging through the paginator keeps its current Inicio. The search is run through a
            // one-shot 100 ms timer.
            paginador.BusquedaClic += delegate
            {
                VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, delegate(object rs, EventArgs ra)
                {
                    MetodoBuscar();
                });
            };

            this.btnBuscar.MouseLeftButtonDown += delegate(object s, MouseButtonEventArgs a)
            {
                // Marks the press as handled and moves focus to txtUrl. The search itself starts
                // on button release.
                a.Handled = true;
                this.txtUrl.Foco(1);
            };

            this.btnBuscar.MouseLeftButtonUp += delegate(object s, MouseButtonEventArgs a)
            {
                // A search from the button always starts again at page 1, so Pagina goes out as 0.
                paginador.Inicio = 0;
                paginador.Limite = _limitePagina;
                paginador.PaginaActual = 1;

                VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, delegate(object rs, EventArgs ra)
                {
                    MetodoBuscar();
                });
            };

            this.btnActualizarSP.MouseLeftButtonDown += delegate(object s, MouseButtonEventArgs a)
            {
                a.Handled = true;
            };

            this.btnActualizarSP.MouseLeftButtonUp += delegate(object s, MouseButtonEventArgs a)
            {
                VelleLio.Silverlight.Base.AjaxRequest ajax;

                ajax = new VelleLio.Silverlight.Base.AjaxRequest
                {
                    Uri = "Fiscal/ActualizarConsultaContribuyente"
                    ,
                    Params = new Dictionary<string, object> {
            { "url", txtUrl.Text}
                        }
                };

                // The response, whatever it holds, clears the busy state and goes straight on to
                // the import step.
                ajax.AjaxResponse += delegate(object ss, UploadStringCompletedEventArgs aa)
                {
                    this.busy_importacion_cf.IsBusy = false;

                    ProcesoImportar();
                };
                ajax.Request();

                // Turned on after the asynchronous request has been sent; the response handler
                // turns it off.
                this.busy_importacion_cf.IsBusy = true;
            };

            this.btnExcel.MouseLeftButtonDown += delegate(object s, MouseButtonEventArgs a)
            {
                a.Handled = true;
            };

            this.btnExcel.MouseLeftButtonUp += delegate(object s, MouseButtonEventArgs a)
            {
                gridProveedores.Exportar("69-b");
            };
        }

        private void ConsultaContribuyentesConOperacionesPresuntamenteInexistentes_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs only on the first Loaded. Later Loaded events would otherwise reload data and
            // add the catalog items again.
            if (_loaded == false)
            {
                // The parent lookup can come back null; in that case the parent settings are
                // skipped and loading goes on.
                if (PaginaBase != null)
                {
                    PaginaBase.EsCatalogo = false;
                    PaginaBase.AyudaPagina = "Ayuda09-13Fiscal-OperacionesPresuntaInexis.htm";
                    PaginaBase.MostrarBotonImprimir = false;
                }
                
                CargarUltimosTecleados();
                ObtenerSituaciones();
                CargarCombos();

                _loaded = true;
            }
        }

        /// <summary>
        /// Copies the current control values into the bound filter object, which is then also what
        /// GuardarUltimosTecleados saves. The object is serialized to JSON, Base64-encoded and
        /// posted.
        /// </summary>
        private void MetodoBuscar()
        {
            Core.ConsultaContribuyenteUI proveedorFiltro;

            proveedorFiltro = (Core.ConsultaContribuyenteUI)LayoutRoot_Fuente.DataContext;

            proveedorFiltro.Situacion = cboSituaciones.Text;
            proveedorFiltro.RFC = txtRFC.Text;
            proveedorFiltro.Nombre = txtNombre.Text;
            proveedorFiltro.Coincidencia = chkCoincidencias.IsChecked;
            proveedorFiltro.Pagina = this.paginador.Inicio;
            proveedorFiltro.Limite = _limitePagina;
            proveedorFiltro.Catalago = 1;

            if (cboCatalogos.SelectedId > 1)
                proveedorFiltro.Catalago = (int)cboCatalogos.SelectedId;

            string strProducto;

            strProducto = VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(proveedorFiltro);
            strProducto = VelleLio.Silverlight.Base.Security.Base64Encode(strProducto);

            var ajaxPrincipal = new VelleLio.Silverlight.Base.AjaxRequest
            {
                Uri = "Fiscal/ObtenerConsultaContribuyentes"
                ,
                Params = new Dictionary<string, object> {
                    { "strObj", strProducto}
                        }
            };

            ajaxPrincipal.AjaxResponse += delegate(object ss, UploadStringCompletedEventArgs aa)
            {
                busy_importacion_cf.IsBusy = false;

                Core.ListaConsultaContribuyente productos;

                productos = new Core.ListaConsultaContribuyente();

                // Any response text containing "Error" is treated as a failure. The raw text is
                // shown, and the paginator gets an empty list with total 0, which clears the grid.
                if (aa.Result.Contains("Error") == false)
                {
                    productos = (Core.ListaConsultaContribuyente)JsonManager.ConvertJsonToObject(typeof(Core.ListaConsultaContribuyente), aa.Result);
                }
                else
                {
                    CajaAlerta.Mostrar("La consulta no pudo realizarse. " + aa.Result, enumTipoAlerta.Informacion);
                }

                int total = 0;

                if (productos.Count > 0)
                {
                    // The total used for paging is read from the first row's TotalRegistros.
                    total = productos[0].TotalRegistros;
                }

                paginador.AsignarRegistros(productos, total);
            };
            ajaxPrincipal.Request();
            busy_importacion_cf.IsBusy = true;
        }

        private void btnSeleccionarArchivoCatalogo_Boton_Click(object sender, EventArgs e)
        {
            // Opens the chosen CSV and uploads it with WebClient to Config/FileUploadMethod, with
            // the file name in the query. When the upload stream is ready, it copies the file into
            // it, closes both streams, and then starts the import.
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Multiselect = false;
            dialog.Filter = "Archivo plano separado por comas CSV(*.csv)|*.csv";

            if ((bool)dialog.ShowDialog())
            {
                _archivoCatalogo = dialog.File.OpenRead();
                _archivoCatalogoNombre = dialog.File.Name;

                this.txtArchivoCatalogo.Text = dialog.File.Name;
                
                var wc = new WebClient();
                wc.OpenWriteCompleted += delegate(object s, OpenWriteCompletedEventArgs a)
                {
                    PushData(_archivoCatalogo, a.Result);
                    // The upload stream is closed after the copy and before the import request, so
                    // the upload is finished first.
                    a.Result.Close();
                    _archivoCatalogo.Close();

                    ProcesoImportar();
                };
                var ub = new UriBuilder(VelleLio.Silverlight.Base.Tools.ServerUri() + "Config/FileUploadMethod");
                ub.Query = "sessionId=file&Filename=" + _archivoCatalogoNombre;
                wc.OpenWriteAsync(ub.Uri);
            }
        }

        /// <summary>
        /// Copies in 4096-byte chunks until Read returns 0, writing only bytesRead each time. A
        /// 10000-byte file goes out as 4096, 4096 and 1808 bytes.
        /// </summary>
        private void PushData(Stream input, Stream output)
        {
            var buffer = new byte[4096];
            int bytesRead;
            while ((bytesRead = input.Read(buffer, 0, buffer.Length)) != 0)
            {
                output.Write(buffer, 0, bytesRead);
            }
        }

        /// <summary>
        /// Posts a fixed import descriptor (catalog import, not table import, with an empty
        /// FileString), encoded the same way as the search. The completion handler shows a success
        /// alert without checking the response, saves the filters and reloads the situations.
        /// </summary>
        private void ProcesoImportar()
        {
            Core.ImportarCatalogoUI importarUI;
            string strProducto;

            importarUI = new Core.ImportarCatalogoUI();

            // These values never change between calls; only the endpoint's handling of the
            // "ConsultaContribuyente" table decides what is imported.
            importarUI.IdAccion = 1;
            importarUI.NombreTabla = "ConsultaContribuyente";
            importarUI.ImportarTabla = false;
            importarUI.ImportarCatalogo = true;
            importarUI.TipoCatalogo = 25;
            importarUI.FileString = "";
            importarUI.FechaAplicacion = null;
            importarUI.NoEliminarRegistros = false;
            importarUI.SoloEliminarRegistros = false;
            importarUI.ActualizarRegistroExistente = false;

            strProducto = Security.Base64Encode(JsonManager.ConvertObjectToJSON(importarUI));

            var ajax = new AjaxRequest
            {
                Uri = "Utilerias/ImportDataFromFile",
                Params = new Dictionary<string, object> {
            { "strEntity", strProducto}
                        }
            };

            ajax.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
                this.busy_importacion_cf.IsBusy = false;
                CajaAlerta.Mostrar("El proceso se ha completado satisfactoriamente.", enumTipoAlerta.OK);
                GuardarUltimosTecleados();
                ObtenerSituaciones();
            };
            ajax.Request();

            this.busy_importacion_cf.IsBusy = true;
        }

        /// <summary>
        /// Fills cboSituaciones from the server. The busy indicator is shared, so this response
        /// clears it even while another request started here is still pending.
        /// </summary>
        private void ObtenerSituaciones(EventHandler callback = null)
        {
            var ajax = new AjaxRequest { Uri = "Fiscal/ObtenerSituaciones" };
            ajax.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
                this.busy_importacion_cf.IsBusy = false;

                ListaConsultaGenerica lista;
                lista = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), a.Result);

                cboSituaciones.ItemsSource = lista;
            };
            ajax.Request();

            this.busy_importacion_cf.IsBusy = true;
        }

        private void CargarUltimosTecleados()
        {
            string jsonProveedor;
            Core.ConsultaContribuyenteUI proveedores;

            jsonProveedor = VelleLio.Silverlight.Base.IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            // A default filter is bound first, with Coincidencia true and a preset URL. This keeps
            // the DataContext non-null when storage is empty or the stored JSON deserializes to
            // null.
            proveedores = new Core.ConsultaContribuyenteUI 
            { 
                Coincidencia = true, 
                Nombre = "" , 
                RFC = "" , 
                Situacion = "",
                URL = "http://omawww.sat.gob.mx/cifras_sat/Documents/Listado_Completo_69-B.csv"
            };

            LayoutRoot_Fuente.DataContext = proveedores;
            // A blank stored text keeps the default. Otherwise the saved filter replaces it.
            if (jsonProveedor.Trim() != "")
            {
                proveedores = (Core.ConsultaContribuyenteUI)(JsonManager.ConvertJsonToObject(typeof(Core.ConsultaContribuyenteUI), jsonProveedor));
                if (proveedores != null)
                {
                    LayoutRoot_Fuente.DataContext = proveedores;
                }
            }
        }

        private void GuardarUltimosTecleados()
        {
            Core.ConsultaContribuyenteUI proveedorFiltro;

            // Saves whatever the bound object holds. MetodoBuscar writes the latest control values
            // into it, but an import with no search before it saves the values as they were loaded
            // or bound.
            proveedorFiltro = (Core.ConsultaContribuyenteUI)LayoutRoot_Fuente.DataContext;

            VelleLio.Silverlight.Base.IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(proveedorFiltro), _nombreArchivoUltimosTecleados);
        }

        private void CargarCombos()
        {
            AgregarItemCombo(cboCatalogos, 1, "Todos");
            AgregarItemCombo(cboCatalogos, 2, "Clientes");
            AgregarItemCombo(cboCatalogos, 3, "Proveedores");
            AgregarItemCombo(cboCatalogos, 4, "CFDI");
        }

        private void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            // The list is created on the first add, and later calls append to it.
            if (cbo.ItemsSource == null)
                cbo.ItemsSource = new ListaConsultaGenerica();

            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica
            {
                Id = id,
                Clave = nombre,
                ClaveNombre = nombre,
                Nombre = nombre
            });
        }

        /// <summary>
        /// Resolves the nearest VelleLio.Silverlight.Controls.PaginaBase ancestor on every access.
        /// Callers must handle a null result.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get
            {
                return (VelleLio.Silverlight.Controls.PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, "");
            }
        }
    }
}
