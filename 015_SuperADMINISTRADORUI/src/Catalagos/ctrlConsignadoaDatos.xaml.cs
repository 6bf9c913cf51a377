/*
 * Shows, in a popup, the paged list of ConsignadoA records that belong to one parent id and one
 * TipoConsignado, and lets the user add, edit, delete, search, print and export them. Loading
 * happens when the popup loads and whenever the pager raises BusquedaClic: ObtenerConsignados
 * posts the parent id, type and page window to the server and hands the deserialized page to the
 * pager, which fills gridConsignados. Adding and editing open a ctrlConsignadoaCaptura popup whose
 * Closed event reloads the list, and a confirmed delete reloads it when the server reports
 * success. Closing this popup raises CerrarConsignado.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlConsignadoaDatos : Popup
    {
        /// <summary>
        /// Backing field for TipoConsignado. It is sent as an int in the list query and in the
        /// report HQL, and it is passed to the capture screen for new records, so it should hold
        /// its final value before the popup loads.
        /// </summary>
        private enumTipoConsignado _tipoConsignado;
        public enumTipoConsignado TipoConsignado
        {
            get { return _tipoConsignado; }
            set { _tipoConsignado = value; }
        }

        /// <summary>
        /// Parent id given to the constructor. It goes out as idPersona in the list query, as
        /// Persona in the report HQL and as seleccion, and it goes to the capture screen for new
        /// records.
        /// </summary>
        int _idPadre;
        /// <summary>
        /// Passed unchanged to every ctrlConsignadoaCaptura this popup opens, for both new and
        /// edited records.
        /// </summary>
        bool _inhabilitarNombreCorto;

        /// <summary>
        /// Raised from the Closed handler so that callers learn when this popup has closed.
        /// </summary>
        public event EventHandler CerrarConsignado;

        #region Constructor
        public ctrlConsignadoaDatos(int idPadre, bool inhabilitarNombreCorto = false)
        {
            InitializeComponent();

            _idPadre = idPadre;

            _inhabilitarNombreCorto = inhabilitarNombreCorto;

            // Links the pager to the grid. ObtenerConsignados never touches the grid directly; it
            // relies on paginador.AsignarRegistros to fill it.
            paginador.GridDatos = gridConsignados;

            Loaded += ctrlConsignadoaDatos_Loaded;
            // Each toolbar action is wired to both its image and its label, so clicking either one
            // runs the same handler.
            imgAgregar.MouseLeftButtonUp += agregar_consignado_click;
            lblAgregar.MouseLeftButtonUp += agregar_consignado_click;
            imgEliminar.MouseLeftButtonUp += eliminar_consignado;
            lblEliminar.MouseLeftButtonUp += eliminar_consignado;
            imgImprimir.MouseLeftButtonUp += imprimir_consignados_click;
            lblImprimir.MouseLeftButtonUp += imprimir_consignados_click;
            imgExportar.MouseLeftButtonUp += clic_exportar_consignados;
            lblExportar.MouseLeftButtonUp += clic_exportar_consignados;
            // Marks the mouse-down as handled so it does not bubble to parent elements; the search
            // itself runs on mouse-up.
            lblBuscar.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            lblBuscar.MouseLeftButtonUp += lblBuscar_MouseLeftButtonUp;
            gridConsignados.RenglonClic += gridConsignados_RenglonClic;
            Closed += ctrlConsignadoaDatos_Closed;
            paginador.BusquedaClic += paginador_BusquedaClic;

        }
        #endregion

        private void lblBuscar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ObtenerBusquedaConsignadoA();
        }


        /// <summary>
        /// The grid passes an int as sender. Only the value 2 opens the selected row for editing,
        /// and any other value does nothing.
        /// </summary>
        private void gridConsignados_RenglonClic(object sender, EventArgs e)
        {
            if (((int)sender).Equals(2))
            {
                gridConsignados.AplicaNavegacionEnter = false;

                // Editing needs both a valid index and a non-null item, because
                // AbrirPantallaCaptura(false) with no entity falls back to ItemSeleccionado.
                if (gridConsignados.IndiceSeleccionado >= 0 && gridConsignados.ItemSeleccionado != null)
                {
                    AbrirPantallaCaptura(false);
                }
            }
        }
        private void ctrlConsignadoaDatos_Closed(object sender, EventArgs e)
        {
            // The null check lets the popup close without error when nobody has subscribed.
            if (CerrarConsignado != null)
                CerrarConsignado(this, new EventArgs());
        }

        private void ctrlConsignadoaDatos_Loaded(object sender, RoutedEventArgs e)
        {
            ObtenerConsignados();
        }

        #region Cabecero
        private void agregar_consignado_click(object sender, MouseButtonEventArgs e)
        {
            AgregarConsignado();
        }

        private void eliminar_consignado(object sender, MouseButtonEventArgs e)
        {
            EliminarConsignado();
        }

        private void imprimir_consignados_click(object sender, MouseButtonEventArgs e)
        {
            ImpimirConsignados();
        }
        #endregion

        private void clic_exportar_consignados(object sender, MouseButtonEventArgs e)
        {
            // Exports the rows the grid currently holds, using "Consignado A" as the export name.
            gridConsignados.Exportar("Consignado A");
        }

        private void paginador_BusquedaClic(object sender, EventArgs e)
        {
            ObtenerConsignados();
        }


        #region Metodos y eventos
        /// <summary>
        /// Opens the generic search dialog over all ConsignadoA entities. This search is not
        /// limited to the parent id or type, unlike the grid list.
        /// </summary>
        private void ObtenerBusquedaConsignadoA()
        {
            // Tells the search which entity and list types to deserialize and that records are
            // identified by their Clave property.
            var ApConsignadoA = new AdministradorPersistencia
            {
                TipoEntidad = typeof(ConsignadoA),
                TipoEntidadLista = typeof(ListaConsignadoA),
                PropiedadClave = "Clave"
            };

            // After a record is found, the search fills Entidad. That record is opened for editing
            // directly, so the grid selection is not used.
            ApConsignadoA.ResultadoBusqueda += (s, a) =>
            {
                var consignadoA = (ConsignadoA)ApConsignadoA.Entidad;

                AbrirPantallaCaptura(false, consignadoA);
            };

            var busqueda = new BusquedaGenerica(ApConsignadoA, "")
            {
                Icono = new Image { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Content/imagenes/building.png", UriKind.RelativeOrAbsolute)) },
                NombreArchivoExcel = "Consignado A.",
                Columnas = new ListaColumnaBusqueda{ 
                    new ColumnaBusqueda{ PropiedadMapeo = "Id", Alineacion = TextAlignment.Center, Ancho = 0, Encabezado = "Id" },
                    new ColumnaBusqueda{ PropiedadMapeo = "Clave", Alineacion = TextAlignment.Left, Encabezado = "Clave", Ancho = 40 },
                    new ColumnaBusqueda{ PropiedadMapeo = "Nombre", Alineacion = TextAlignment.Left, Encabezado = "Nombre", Ancho = 80 },
                    new ColumnaBusqueda{ PropiedadMapeo = "RFC", Alineacion = TextAlignment.Left, Encabezado = "R.F.C.", Ancho = 80 },
                    new ColumnaBusqueda{ PropiedadMapeo = "CURP", Alineacion = TextAlignment.Left, Encabezado = "C.U.R.P.", Ancho = 120 },
                    new ColumnaBusqueda{ PropiedadMapeo = "Direccion.PaisNombre", Alineacion = TextAlignment.Left, Encabezado = "País", Ancho = 60 },
                    new ColumnaBusqueda{ PropiedadMapeo = "Direccion.CodigoPostal", Alineacion = TextAlignment.Left, Encabezado = "Código Postal", Ancho = 60 },
                    new ColumnaBusqueda{ PropiedadMapeo = "Direccion.Calle", Alineacion = TextAlignment.Left, Encabezado = "Calle", Ancho = 80 },
                    new ColumnaBusqueda{ PropiedadMapeo = "Direccion.Colonia", Alineacion = TextAlignment.Left, Encabezado = "Colonia", Ancho = 80 },
                    new ColumnaBusqueda{ PropiedadMapeo = "Direccion.Ciudad", Alineacion = TextAlignment.Left, Encabezado = "Ciudad", Ancho = 80 },
                    new ColumnaBusqueda{ PropiedadMapeo = "Direccion.Municipio", Alineacion = TextAlignment.Left, Encabezado = "Municipio", Ancho = 80 },
                    new ColumnaBusqueda{ PropiedadMapeo = "Direccion.EstadoNombre", Alineacion = TextAlignment.Left, Encabezado = "Estado", Ancho = 80 },
                    new ColumnaBusqueda{ PropiedadMapeo = "Direccion.EntreCalle", Alineacion = TextAlignment.Left, Encabezado = "Entre Calles", Ancho = 80 },
                    new ColumnaBusqueda{ PropiedadMapeo = "Direccion.Telefono", Alineacion = TextAlignment.Left, Encabezado = "Telefonos", Ancho = 80 },
                    new ColumnaBusqueda{ PropiedadMapeo = "Direccion.Internet", Alineacion = TextAlignment.Left, Encabezado = "Internet", Ancho = 80 },
                }
            };
            busqueda.Show();
        }
        /// <summary>
        /// Requests one page of records. The start and limit values come from the pager, so the
        /// same call serves the first load, page changes and reloads after a capture or delete.
        /// </summary>
        private void ObtenerConsignados()
        {
            var ajaxRequest = new AjaxRequest
            {
                Uri = "Control/BusquedaConsignadosASL",
                Params = new Dictionary<string, object> 
                { 
                    {"idPersona",_idPadre},
                    {"tipo", (int)TipoConsignado},
                    {"idConsignadoA",0},
                    {"start",paginador.Inicio},
                    {"limit",paginador.NumeroRegistrosPorPagina}
                },
                AjaxResponse = (s, a) =>
                {
                    try
                    {
                        var consignados = (ListaConsignadoA)JsonManager.ConvertJsonToObject(typeof(ListaConsignadoA), a.Result);

                        var totalRegistros = 0;

                        // The server puts the overall count on each row, so it is read from the
                        // first one. For example, a page of 10 rows that each carry TotalRegistros
                        // 57 gives the pager 57. An empty page gives 0.
                        if (consignados.Count > 0)
                        {
                            totalRegistros = consignados[0].TotalRegistros;
                        }

                        paginador.AsignarRegistros(consignados, totalRegistros);
                    }
                    catch{
                        CajaAlerta.Mostrar("No se pueden cargar los consignados, algún dato no se puede serializar.", enumTipoAlerta.Error);
                    
                    }
                }
            };

            ajaxRequest.Request();
        }
        /// <summary>
        /// A new record is opened with a null entity plus the current type and parent id. An edit
        /// passes the given entity or else the grid selection, with enumTipoConsignado.Ninguno and
        /// 0, so the existing record is expected to carry its own type and parent.
        /// </summary>
        private void AbrirPantallaCaptura(bool esNuevo, ConsignadoA consignadoEditar = null)
        {
            ctrlConsignadoaCaptura pantalla = null;
            if (esNuevo)
            {
                bool inhabilitar = _inhabilitarNombreCorto;
				pantalla = new ctrlConsignadoaCaptura(null, TipoConsignado, _idPadre, inhabilitar);
            }
            else
            {
                bool inhabilitar = _inhabilitarNombreCorto;
				pantalla = new ctrlConsignadoaCaptura(consignadoEditar != null ? consignadoEditar : (ConsignadoA)gridConsignados.ItemSeleccionado, enumTipoConsignado.Ninguno, 0, inhabilitar);
            }
            // The list reloads whenever the capture popup closes, whether the user saved or
            // cancelled.
            pantalla.Closed += (s, a) =>
            {
                ObtenerConsignados();
            };
            pantalla.Show();
        }
        private void AgregarConsignado()
        {
            AbrirPantallaCaptura(true);
        }
        /// <summary>
        /// Checks that the grid has a data source, then a selected item, then a non-negative index.
        /// Each failed check shows an information alert instead of deleting.
        /// </summary>
        private void EliminarConsignado()
        {
            if (gridConsignados.FuenteDatos != null)
            {
                if (gridConsignados.ItemSeleccionado != null)
                {
                    if (gridConsignados.IndiceSeleccionado >= 0)
                    {
                        string Pregunta = "¿Desea eliminar el registro seleccionado?";

                        CajaAlerta.Mostrar(Pregunta, enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNo, new EventHandler((s, a) =>
                            {
                                // The alert callback receives the pressed button as sender. Only
                                // Si sends the delete, and No just closes the alert.
                                if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Si))
                                {
                                    var eliminar = new AjaxRequest();
                                    eliminar.Uri = "Control/EliminarEntidad";
                                    eliminar.Params = new Dictionary<string, object> {
												{"entidad","ConsignadoA"},
                                                {"id",((ConsignadoA)gridConsignados.ItemSeleccionado).Id}
                                                };
                                    eliminar.AjaxResponse = (ss, aa) =>
                                    {
                                        var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);
                                        // On success the list is reloaded from the server rather
                                        // than removing the row locally. On failure the server's
                                        // message is shown and the grid is left as it was.
                                        if (result.success)
                                        {
                                            ObtenerConsignados();
                                        }
                                        else
                                        {
                                            CajaAlerta.Mostrar(result.message, enumTipoAlerta.Informacion);
                                        }
                                    };
                                    eliminar.Request();
                                }

                            }));
                    }
                    else
                    {
                        CajaAlerta.Mostrar("Debe de seleccionar un registro de la tabla.", enumTipoAlerta.Informacion);
                    }
                }
                else
                {
                    CajaAlerta.Mostrar("Debe de seleccionar un registro de la tabla.", enumTipoAlerta.Informacion);
                }
            }
            else
            {
                CajaAlerta.Mostrar("No existen registros para eliminar.", enumTipoAlerta.Informacion);
            }
        }
        /// <summary>
        /// Saves the report parameters on the server and opens the report viewer once the call
        /// returns. The viewer opens whatever the response contains, because the result is not
        /// inspected.
        /// </summary>
        private void ImpimirConsignados()
        {
            var imprimir = new AjaxRequest
            {
                Uri = "Reportes/GrabarParametrosReporte",
                Params = new Dictionary<string, object>
                        {
                            {"tipoContenido",1},
                            {"entidad", Security.Base64Encode("ConsignadoA")},
                            {"hql", Security.Base64Encode(string.Format("from ConsignadoA ca where ca.Tipo = {0} and ca.Persona = {1}", (int)TipoConsignado, _idPadre))},
                            {"titulo", Security.Base64Encode("Consignado A (CLIENTES)")},
                            {"tipoReporte",true},
                            {"nombrePantalla", Security.Base64Encode("nombre de la pantalla")},
                            {"numeroCeros", 3},
                            {"isTotalesDetalles", Security.Base64Encode("total")},
                            {"reporte","" },
                            {"seleccion", Security.Base64Encode(_idPadre.ToString())}, 
                            {"rango","" },
                            {"extraParams",""},
                            {"whereRPX",""},
                            {"ocultarEncabezado",false}
                        },
                AjaxResponse = (s, a) =>
                {
                    Tools.AbrirVisualizadorReporte(true);
                }
            };

            imprimir.Request();
        }
        #endregion
    }
}
