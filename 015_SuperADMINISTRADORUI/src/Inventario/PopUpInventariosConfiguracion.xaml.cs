/*
 * Loads, edits and saves the inventory configuration of one company and branch as a set of
 * field/value pairs. Every descendant control that exposes a non-null PropiedadFiltroReporte value
 * is one field, and its check state, text or selected id is the value. Nothing is loaded when the
 * popup opens. Loading waits for the shared request manager's FormComplete event, then a
 * two-second one-shot timer issues two server requests, one for the concept grid and one for the
 * stored values. Saving and copying both go through GrabarConfiguracion, which posts the collected
 * pairs and closes the popup when the server answers.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls.Servicios;
using SuperADMINISTRADOR.UI.Comercial.CentrosCosto;
using SuperADMINISTRADOR.UI.Comercial.Data;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using VelleLio.Silverlight.Controls.Reportes;
using System.Resources;
using SuperADMINISTRADOR.UI.Comercial;
using SuperADMINISTRADOR.UI.Servicios;
using System.Collections.Generic;
using System.Linq;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopUpInventariosConfiguracion : Popup
    {
        /// <summary>
        /// Cache of the descendant controls of busy_configuracion_emision. It is filled in
        /// RequestManager_FormComplete, or lazily by the two mapping methods when still empty, and
        /// is then read by both saving and loading.
        /// </summary>
        List<Object> _listaHijos = new List<Object>();
        // Mascara de la Clave de los filtros del reporte
        string _mascaraClaveCaptura = string.Empty;
        /// <summary>
        /// Looked up on each access by passing the wanted type and this popup to
        /// AdministradorPersistencia.ObtenerPadre, then cast to that type.
        /// </summary>
        private PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); } }
        private Home.Principal PPrincipal { get { return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this); } }

        /// <summary>
        /// Each flag keeps a second copy of its sub-popup from being opened while one is still
        /// showing; the sub-popup's Closed handler clears it again.
        /// </summary>
        bool _abrioConfiguracion = false;
        bool _abrioPorcentajes = false;
        /// <summary>
        /// Both ids go with every load and save request. GrabarConfiguracion(true) overwrites
        /// _idSucursal with the copy target, so after a copy it no longer holds the branch the
        /// popup was opened for.
        /// </summary>
        int _idEmpresa;
        int _idSucursal;

        public PopUpInventariosConfiguracion(int idEmpresa,int idSucursal)
        {
            InitializeComponent();

            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
           
            lnkActividadesPorDestino.Hipervinculo_onClick += new EventHandler(lnkActividadesPorDestino_Hipervinculo_onClick);
            Loaded += PopupComprobanteConfiguracion_Loaded;
            AyudaAbierta = true;
            // The sub-popup is created only when the flag is clear, so repeated clicks while it is
            // open do nothing.
            lnkconfig.Hipervinculo_onClick += (s, a) =>
            {
                if (!_abrioConfiguracion)
                {
                    _abrioConfiguracion = true;
                    PopupPredefinidoArticulo _pop = new PopupPredefinidoArticulo();
                    // Clearing the flag on Closed lets the link open the popup again.
                    _pop.Closed += (_s, _a) => { _abrioConfiguracion = false; ; };
                    _pop.Show();
                }
            };
            lnkProcentajesSVentaParaCompraSugerida.Hipervinculo_onClick += (s, a) =>
            {
                if (!_abrioPorcentajes)
                {
                    _abrioPorcentajes = true;
                    PopupCapturaPorcentajesSobreVentadeArticulosParaCompraSugerida _pop = new PopupCapturaPorcentajesSobreVentadeArticulosParaCompraSugerida();
                    _pop.Closed += (_s, _a) => { _abrioPorcentajes = false; ; };
                    _pop.Show();
                }
            };

            // Accept saves under the current branch; the popup closes in the save request's
            // response handler.
            btnAceptar.Boton_Click += (s, a) => 
            {
                GrabarConfiguracion();
            };
            btnCopiarConfiguracion.Boton_Click += (s, a) =>
            {
                // The code treats a SelectedId of 0 as no target branch chosen. In that case
                // nothing is saved and an alert is shown, and after it is accepted the focus goes
                // back to the combo.
                if(cboSucursalConfiguracionCopiar.SelectedId!=0){
                    GrabarConfiguracion(true);
                }else{
                    CajaAlerta.Mostrar("Debe primero seleccionar una sucursal en la cual se copiará la configuracion de inventarios de la sucusal actual", enumTipoAlerta.Info, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                    { 
                        cboSucursalConfiguracionCopiar.Foco();
                    }, "");                    
                }
            };
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
        }

        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            Close();            
        }		
		
        /// <summary>
        /// Real initialization is deferred until the shared RequestManager raises FormComplete;
        /// this handler only subscribes to that event.
        /// </summary>
        void PopupComprobanteConfiguracion_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            PopupBase.RequestManager.FormComplete += RequestManager_FormComplete;
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            busy_configuracion_emision.IsBusy = true;
            // BuscarHijos receives the current list along with the content root and its result
            // replaces the cache; the mapping methods refill the cache only when it is empty.
            _listaHijos = Navegacion.BuscarHijos(busy_configuracion_emision.Content, _listaHijos);
            // The grid's entity and list types are set here, before configuracionesExtras assigns
            // its FuenteDatos.
            gridConceptosAutorizar.TipoEntidadCaptura = typeof(ConceptoEntradaSalida);
            gridConceptosAutorizar.TipoEntidadCapturaLista = typeof(ListaConceptoEntradaSalida);
            // After 2000 ms both requests are issued one after the other without waiting on each
            // other. The grid's NoPermitir flags are computed from whatever
            // txtConceptosNoPermitidosEnCapturaManual holds when the concept list arrives, and the
            // stored configuration is what fills that box.
            Tools.TimerUnaSolaVez(2000, (ss, aa) =>
            {
                configuracionesExtras();
                ObtenerConfiguracionPorEmpresaSucursal();                
            });      
        }

        /// <summary>
        /// With copiar set and a branch selected, the same values are saved under the selected
        /// branch instead of the current one.
        /// </summary>
        private void GrabarConfiguracion(bool copiar=false)
        {
            busy_configuracion_emision.IsBusy = true;

            ListaConfiguracionGlobal lista = new ListaConfiguracionGlobal();

            SuperADMINISTRADOR.UI.Core.ListaConceptoEntradaSalida conceptosOpciones = gridConceptosAutorizar.ObtenerListaDatos();
            StringBuilder conceptossSelectS = new StringBuilder();
            // The combo is checked again here, so a call with copiar true and no selection still
            // saves under the current branch.
            if(copiar && cboSucursalConfiguracionCopiar.SelectedId!=0){
                _idSucursal = cboSucursalConfiguracionCopiar.SelectedId;
            }
            // Flattens the grid into the text box as comma-separated claves of the rows marked
            // NoPermitir. For example, rows 3 and 7 build "3,7," and the Substring drops the
            // trailing comma to give "3,7". This runs before the control loop, so if that box is
            // among the mapped controls the saved value matches the grid.
            foreach(SuperADMINISTRADOR.UI.Core.ConceptoEntradaSalida opcion in conceptosOpciones)
            {
                if(opcion.NoPermitir){
                   conceptossSelectS.Append(opcion.Clave.ToString() + ",");
                }
            }
            if(conceptossSelectS.ToString().Length>0){
                txtConceptosNoPermitidosEnCapturaManual.Text = conceptossSelectS.ToString().Substring(0,conceptossSelectS.Length-1);
            }else{
                txtConceptosNoPermitidosEnCapturaManual.Text = "";
            }
            // Each cached control with a non-null PropiedadFiltroReporte adds one entry. Type
            // matching is exact, so subclasses and other control types are saved with an empty
            // Valor.
            foreach (UIElement hijo in _listaHijos)
            {
                if (hijo.GetType().GetProperty("PropiedadFiltroReporte") != null &&
                   hijo.GetType().GetProperty("PropiedadFiltroReporte").GetValue(hijo, null) != null)
                {
                    string valor = string.Empty;

                    if (hijo.GetType().Equals(typeof(CajaCheck)))  //Es check
                    {
                        // Booleans are stored as lowercase "true"/"false", which bool.Parse
                        // accepts when the values are loaded back.
                        valor = ((CajaCheck)hijo).IsChecked.ToString().ToLower();
                    }
                    if (hijo.GetType().Equals(typeof(CajaTexto)))
                    {
                        valor = ((CajaTexto)hijo).Text;
                    }
                    if (hijo.GetType().Equals(typeof(ComboText)))
                    {
                        valor = ((ComboText)hijo).SelectedId.ToString();
                    }

                    // Campo is the control's PropiedadFiltroReporte value as a string, the same
                    // key BuscarValorPropiedadMapeoControl matches when loading.
                    lista.Add(new ConfiguracionGlobal()
                    {
                        Campo = hijo.GetType().GetProperty("PropiedadFiltroReporte").GetValue(hijo, null).ToString(),
                        Valor = valor,
                        Empresa = new EmpresaDTO()
                        {
                            Id = _idEmpresa
                        },
                        Sucursal = new SucursalDTO()
                        {
                            Id = _idSucursal
                        }
                    });
                }
            }
            // The list goes as a JSON string. The ids are sent both inside each entry and as
            // separate parameters, with bGuardarEmpresaSucursal set to true.
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Configuracion/GuardarDiversosSL";
            request.Params = new System.Collections.Generic.Dictionary<string, object>()
                {
                    { "diversos", JsonManager.ConvertObjectToJSON(lista) },
                    { "bGuardarEmpresaSucursal", true} ,
                    { "idEmp", _idEmpresa} ,
                    { "idSuc", _idSucursal} // para guardar las opciones por sucursal
                };
            // The popup closes on any response; the result is not inspected.
            request.AjaxResponse += (s, a) =>
                {
                    this.Close();
                };
            request.Request(null, null);
        }

        /// <summary>
        /// Sets the control or controls whose PropiedadFiltroReporte equals the given key. A value
        /// of "undefined" is ignored, and an empty value unchecks a CajaCheck.
        /// </summary>
        private void AsignarValorControl(string PropiedadFiltroReporte,string valor) 
        {
            if (_listaHijos.Count.Equals(0))
            {
                _listaHijos = Navegacion.BuscarHijos(this.busy_configuracion_emision.Content, _listaHijos);
            }

            foreach (UIElement hijo in _listaHijos)
            {
                if (hijo.GetType().GetProperty("PropiedadFiltroReporte") != null &&
                                hijo.GetType().GetProperty("PropiedadFiltroReporte").GetValue(hijo, null) != null &&
                                hijo.GetType().GetProperty("PropiedadFiltroReporte").GetValue(hijo, null).ToString().Equals(PropiedadFiltroReporte)&&
                                !valor.Equals("undefined"))
                {
                    if (hijo.GetType().Equals(typeof(CajaCheck)))  //Es check
                    {
                        if(valor==""){
                            ((CajaCheck)hijo).IsChecked = false;
                        }else{
                            ((CajaCheck)hijo).IsChecked = bool.Parse(valor);
                        }  
                    }
                    else if (hijo.GetType().Equals(typeof(CajaTexto)))
                    {
                        ((CajaTexto)hijo).Text = valor;
                    }
                    else if (hijo.GetType().Equals(typeof(ComboText)))
                    {
                        ((ComboText)hijo).SelectedId = int.Parse(valor);
                    }
                }
            }      
        }

        /// <summary>
        /// Applies stored pairs to the cached controls. Every list item is compared with every
        /// control, so when a Campo appears twice the later item wins. Items whose value is
        /// "undefined" are skipped.
        /// </summary>
        private void BuscarValorPropiedadMapeoControl(ListaConfiguracionGlobal lista)
        {
            if (_listaHijos.Count.Equals(0))
            {
                _listaHijos = Navegacion.BuscarHijos(this.busy_configuracion_emision.Content, _listaHijos);
            }

            foreach (UIElement hijo in _listaHijos)
            {
                if ((hijo.GetType().GetProperty("PropiedadFiltroReporte") != null &&
                    hijo.GetType().GetProperty("PropiedadFiltroReporte").GetValue(hijo, null) != null)
                    )
                {
                    foreach (var item in lista)
                    {
                        string PropiedadFiltroReporte = item.Campo;
                        string valor = item.Valor;

                        if (hijo.GetType().GetProperty("PropiedadFiltroReporte").GetValue(hijo, null).ToString().Equals(PropiedadFiltroReporte) && !valor.Equals("undefined"))
                        {
                            if (hijo.GetType().Equals(typeof(CajaCheck)))  //Es check
                            {
                                if (valor == "")
                                {
                                    ((CajaCheck)hijo).IsChecked = false;
                                }
                                else
                                {
                                    ((CajaCheck)hijo).IsChecked = bool.Parse(valor);
                                }
                            }
                            else if (hijo.GetType().Equals(typeof(CajaTexto)))
                            {
                                ((CajaTexto)hijo).Text = valor;
                            }
                            else if (hijo.GetType().Equals(typeof(ComboText)) && !string.IsNullOrEmpty(valor))
                            {
                                ((ComboText)hijo).SelectedId =int.Parse(valor) ;
                            }
                        }
                    }                    
                }
            }      
        }

        /// <summary>
        /// Requests the stored pairs for the company and branch, deserializes the response as
        /// ListaConfiguracionGlobal, applies it to the controls and then focuses
        /// chkSolicitaAutCancelar with a 300 argument.
        /// </summary>
        private void ObtenerConfiguracionPorEmpresaSucursal()
        {
            busy_configuracion_emision.IsBusy = true;
            new AjaxRequest()
            {
                Uri = "Control/BuscarConfiguracionGlobalPorEmpSucSL",
                Params = new System.Collections.Generic.Dictionary<string, object>()
                {
                    { "idEmp", _idEmpresa },
                    {"idSuc",_idSucursal}
                },
                AjaxResponse = (s, a) =>
                {
                    var lista = (SuperADMINISTRADOR.UI.Core.ListaConfiguracionGlobal)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ListaConfiguracionGlobal), a.Result);
                    BuscarValorPropiedadMapeoControl(lista);
                    chkSolicitaAutCancelar.Foco(300);
                }
            }.Request(null, null);
        }



        /// <summary>
        /// Fills the concept grid from the server. The JSON list comes inside ServerResult.message,
        /// and when success is false the source stays an empty string.
        /// </summary>
        private void configuracionesExtras()
        {
            busy_configuracion_emision.IsBusy = true;

            new AjaxRequest()
            {
                Uri = "Inventarios/ObtenerListaConceptosEntradaSalida",
                AjaxResponse = (se, ar) =>
                {
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), ar.Result);
                    String fuente = string.Empty;
                    if (result.success)
                    {
                        fuente = result.message;
                    }
                    // Backslashes are doubled first, so the backslashes inserted next around
                    // "/Date" and ")/" are not doubled again. This yields the escaped
                    // "\/Date(...)\/" form that Microsoft's JSON date convention uses.
                    ListaConceptoEntradaSalida lista =
                        (ListaConceptoEntradaSalida)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ListaConceptoEntradaSalida), fuente.Replace("\\", "\\\\").Replace("/Date", "\\/Date").Replace(")/", ")\\/"));
                    
                    busy_configuracion_emision.IsBusy = false;
                    // Each concept is flagged when its Clave text is in the comma-split list. With
                    // "3,7", clave 7 is flagged and clave 4 is cleared. An empty box splits into
                    // one empty string, which clears every flag.
                    List<string> conceptosS = txtConceptosNoPermitidosEnCapturaManual.Text.Split(',').ToList();

                    foreach (var d in lista)
                    {
                        if (conceptosS.IndexOf(d.Clave.ToString())!=-1){
                            d.NoPermitir = true;
                        }else{
                            d.NoPermitir = false;
                        }
                    }
                   
                    gridConceptosAutorizar.FuenteDatos = lista;
                    busy_configuracion_emision.IsBusy = false;
                }
            }.Request(null, null);
        }
        private void Popup_Closed(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Opens the generic catalog for OrigenDestino, passing a new ComboText that is not placed
        /// in this popup.
        /// </summary>
        private void lblOrigenesyDestinos_Hipervinculo_onClick(object sender, EventArgs e)
        {
            SuperADMINISTRADOR.UI.Servicios.ServiciosCatalogoGenerico.MostrarCatalogo(typeof(OrigenDestino), new ComboText());
        }

        private void lnkProcentajesSVentaParaCompraSugerida_Hipervinculo_onClick(object sender, EventArgs e)
        {
        }

        private void chkLimpiarSeriesyPedimentosAlModificarCompras_Loaded(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Builds and shows a generic catalog of ActividadesPorMovimiento sorted by Clave. Each
        /// column's PropiedadMapeo names the entity property it edits.
        /// </summary>
        void lnkActividadesPorDestino_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ctrlCatalogoGenerico popCatalogo = new ctrlCatalogoGenerico(null);
            popCatalogo.Icono = new System.Windows.Controls.Image() { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Content/imagenes/bricks.png", UriKind.RelativeOrAbsolute)) };
            popCatalogo.Titulo = "Actividades por Destino (Altas, Bajas, Cambios, Consulta y/o Impresión)";
            popCatalogo.CampoOrdenar = "Clave";
            popCatalogo.EtiquetaClave = "Actividad por Destino";
            popCatalogo.EtiquetaTotales = "Actividades por Destino";
            popCatalogo.Width = 770;
            popCatalogo.TituloReporte = "Actividades por Destino";
            popCatalogo.TipoEntidadLista = typeof(ListaActividadesPorMovimiento);
            popCatalogo.TipoEntidad = typeof(ActividadesPorMovimiento);

            // Clave is the unique column and is limited to 4 characters; none of the four columns
            // is marked required.
            popCatalogo.Columnas = new ListaColumnaGrid(){
                new ColumnaGrid(){Unico=true,TipoEditor=enumTipoEditor.CajaTexto, Encabezado="Clave",  EsObligatorio=false, Longitud=4,  TipoDato=enumTipoDato.Caracteres,PropiedadMapeo="Clave"},
                new ColumnaGrid(){Encabezado="Nombre",TipoEditor=enumTipoEditor.CajaTexto,  EsObligatorio=false, Longitud=20,   Width=225,  TipoDato=enumTipoDato.Caracteres,PropiedadMapeo="Nombre"},
                new ColumnaGrid(){Encabezado="Codigo Contable",TipoEditor=enumTipoEditor.CajaTexto,  EsObligatorio=false, Longitud=100,  TextoObligatorio="Debe de indicar el nombre.",  TipoDato=enumTipoDato.Caracteres,  Width=150,PropiedadMapeo="CodigoContable"},
                new ColumnaGrid(){Encabezado="Centro Costo",TipoEditor=enumTipoEditor.CajaTexto,  EsObligatorio=false, Longitud=100,  TextoObligatorio="Debe de indicar el nombre.",  TipoDato=enumTipoDato.Caracteres,  Width=150,PropiedadMapeo="CentroCosto"}
            };

            popCatalogo.Show();
        }


    }
}
