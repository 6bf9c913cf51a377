/*
 * Manages one record of an entity type in an enclosing Silverlight form: loading it by id or by
 * first/previous/next/last navigation, proposing the next key, starting a new record, checking for
 * duplicates, saving and deleting. The current object lives in Entidad, its type in TipoEntidad
 * and the last loaded id in IdAnterior. Each operation posts an AjaxRequest and continues in the
 * response delegate, usually in this order: deserialize into Entidad, VerificarBaja,
 * RecargarSubClaves walking the sub-key combos recursively, RecargarComboClave, then callbacks and
 * events. Host elements are found by climbing Parent with ObtenerPadre. A save runs Grabar,
 * EjecutarGrabar, ValidarClaveAcceso, GrabarEntidad (duplicate check), then GrabarFinal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows.Controls;
using System.Reflection;
using VelleLio.Silverlight.Base;
using System.Collections;
using System.Windows;
using Microsoft.Expression.Interactivity.Core;
using System.Windows.Interactivity;
using System.Windows.Media.Effects;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls.Core;


namespace VelleLio.Silverlight.Controls
{
    public partial class AdministradorPersistencia : UserControl
    {
        /// <summary>
        /// When true, TotalRegistros asks the server for the row count; when false it only writes
        /// "Registros: N" into the page.
        /// </summary>
        private bool _cosultarTotalRegistros = true;
        /// <summary>
        /// When true, BuscarSiguienteClave requests the next key from the server; when false it
        /// only binds the entity without touching the key.
        /// </summary>
        private bool _buscarClave = true;
        private string _controlFoco;
        /// <summary>
        /// The record being edited. Many methods replace it with
        /// Activator.CreateInstance(TipoEntidad), so TipoEntidad needs a public parameterless
        /// constructor.
        /// </summary>
        private object _entidad;
        private Type _tipoEntidad;
        private Type _tipoEntidadLista;
        /// <summary>
        /// Name of the key property on the entity. It is looked up by reflection in MapearEntidad,
        /// BuscarSiguienteClave and AsignarClaveEntidad, and sent to the server as filtroClave.
        /// </summary>
        private string _propiedadClave;
        private BusyIndicator _busy;
        /// <summary>
        /// Sub-key configuration as "|"-separated entries, each "controlName,filtrar[,value]": the
        /// control name, a bool read with bool.Parse, and an optional literal used when the control
        /// is not found. The empty default makes every sub-key loop see a single empty entry and do
        /// nothing.
        /// </summary>
        private string _subClaves = "";
        /// <summary>
        /// Id of the last loaded or saved record. Eliminar deletes this id, and BuscarEntidadPorId
        /// treats null or "0" as "start a new record".
        /// </summary>
        private object _idAnterior;
        /// <summary>
        /// When false, BuscarEntidadPorId skips the server and only sends focus and raises
        /// ResultadoBusqueda.
        /// </summary>
        private bool _buscaEntidad = true;
        /// <summary>
        /// Name of the element holding the key. RecargarComboClave reloads it only if it is exactly
        /// a ComboText, and EnviarFocoClave focuses it.
        /// </summary>
        private string _controlClave;
        /// <summary>
        /// Name of the text element whose value ValidarDuplicado checks; empty turns the check off,
        /// so each save reports "not duplicate".
        /// </summary>
        private string _controlValidarDuplicado = string.Empty;
        /// <summary>
        /// Filter accumulated by RecargarSubClaves as "entidad.Prop=value" terms joined by " and ".
        /// It is reset when a chain starts at position 0 and read later by BuscarSiguienteClave.
        /// </summary>
        private string filtroClave=string.Empty;
        /// <summary>
        /// Banner used instead of the page notification when the control is hosted in a Popup
        /// rather than a PaginaBase.
        /// </summary>
        private ctrlMensajeFoco _mensajeNuevo;

        public event EventHandler ModificoEntidad;
        public event EventHandler ResultadoBusqueda;
        public event EventHandler ResultadoEliminar;
        public event EventHandler ResultadoClaveSiguiente;
        public event EventHandler ResultadoLista;
        public event EventHandler ResultdoTotalRegistros;
        public event EventHandler AntesGrabarEntidad;
        public event EventHandler DespuesGrabarEntidad;
        public event EventHandler ResultadoBusquedaGenerica;
        public event EventHandler ResultadoObtenerBusquedaGenerica;
        public event EventHandler ResultadoNuevoRegistro;
        public event EventHandler ResultadoDeshacer;

        public AdministradorPersistencia()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setter only: assigning any value raises ModificoEntidad with a null sender, and the
        /// value itself is discarded.
        /// </summary>
        public bool ModificarEntidad { set { if (ModificoEntidad != null)ModificoEntidad(null, new System.EventArgs()); } }
        public void LanzarEventoDeshacer(object obj)
        {
            if (ResultadoDeshacer != null)
                ResultadoDeshacer(obj, new EventArgs());
        }
        public bool CosultarTotalRegistros
        {
            get { return _cosultarTotalRegistros; }
            set { _cosultarTotalRegistros = value; }
        }
        /// <summary>
        /// Asociado a un boton del piePagina
        /// </summary>
        /// <param name="ctrlEnvia">Solo valida el duplicado si el caloto tiene el parametro realiza busqueda tabkey</param>
        /// <param name="callback">retorna el valor si es duplicado</param>
        public void ValidarDuplicado(CajaTexto ctrlEnvia = null, EventHandler callback = null)
        {
            // Reports false to callback in each case except one: the server finds a different
            // record with the same value, and then true is reported only after the user accepts
            // the alert. With no configured element, no element found or no PropiedadMapeo, the
            // check is skipped and reported as false.
            if (!string.IsNullOrEmpty(ControlValidarDuplicado))
            {
                object control = Pagina.FindName(ControlValidarDuplicado);
                if (control != null)
                {
                    // Both PropiedadMapeo and Text are read by reflection, so the checked element
                    // has to expose both properties with non-null values for ToString to work.
                    string propiedadMapeo = control.GetType().GetProperty("PropiedadMapeo").GetValue(control, null).ToString();
                    string valor = control.GetType().GetProperty("Text").GetValue(control, null).ToString();
                    if (!string.IsNullOrEmpty(propiedadMapeo))
                    {
                        // The query restricts the match to records with the same sub-key values as
                        // the current entity. The checked field is appended last, and the loop
                        // below relies on that position.
                        var lstSubClaves = ObtenerValoresSubClaves();
                        lstSubClaves.Add(string.Format("{0}|{1}", propiedadMapeo, valor.Replace("&", "_ampersam_")));

                        string filtro = string.Empty;
                        // For SerieFolioDocumento the second selected column is Serie instead of
                        // Clave, so the response columns are always read as Id, code, Nombre.
                        if (TipoEntidad.Name.Equals("SerieFolioDocumento"))
                        {
                            filtro = string.Format("select e.Id, e.Serie, e.Nombre from {0} e where ", TipoEntidad.Name);
                        }
                        else
                        {
                            filtro = string.Format("select e.Id, e.Clave, e.Nombre from {0} e where ", TipoEntidad.Name);
                        }
                        // Only the last entry (the checked field) is compared with like and
                        // quoted, with single quotes doubled. Earlier sub-keys use = without
                        // quotes, so their values are numeric. Example: sub-key "Empresa.Id|3"
                        // plus "Nombre|Norte" gives "... where e.Empresa.Id = 3 and e.Nombre like
                        // 'Norte' and ".
                        int i=0;
                        foreach (string subclave in lstSubClaves)
                        {
                            if (i.Equals(lstSubClaves.Count - 1))
                            {
                                filtro += string.Format("e.{0} like '{1}' and ", subclave.Split('|')[0],subclave.Split('|')[1].TrimStart().TrimEnd().Replace("'", "''"));
                            }
                            else
                            {
                                filtro += string.Format("e.{0} = {1} and ", subclave.Split('|')[0], subclave.Split('|')[1].TrimStart().TrimEnd());
                            }
                            i++;
                        }
                        // Cuts the last four characters, the trailing "and ", leaving one space.
                        // The list is never empty here because the checked field was just added.
                        filtro = filtro.Substring(0,filtro.Length-4);

                        // The finished filter has &, + and </ replaced by placeholder tokens
                        // before it is sent, in the same way GrabarFinal escapes its JSON.
                        AjaxRequest ajaxRequest = new AjaxRequest
                        {
                            Uri = "Control/ValidarRegistroDuplicado",
                            Params = new Dictionary<string, object>
                            {
                                {"filtro",filtro.Replace("&","_ampersam_").Replace("+","_signomas_").Replace("</","_menosDiagonal")},
                                {"entidad", TipoEntidad.Name}
                            },
                            AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                            {
                                // An empty response means no record has that value, which is
                                // handled as "not duplicate" in the else branch.
                                if (!string.IsNullOrEmpty(a.Result))
                                {
                                    //Se manda el Codigo y el Nombre
                                    string[] datos = a.Result.Split('|');
                                    // The response is "Id|code|Nombre", matching the three columns
                                    // selected above.
                                    string respuesta = datos[0]; //Id del registro
                                    // The Id property is looked up on the type of the layout's
                                    // DataContext but read from Entidad, so both are expected to
                                    // be of the same entity type.
                                    string id = ObtenerLayoutRoot().DataContext.GetType().GetProperty("Id").GetValue(Entidad, null).ToString(); //Id del seleccionado

                                    // A match with the same Id is the record being edited, so
                                    // editing a record without changing its name does not count as
                                    // a duplicate.
                                    if (!respuesta.Equals(id)) //No es el mismo registro
                                    {
                                        string textoPuntos = string.Empty;
                                        // Ensures the name in the message ends with exactly one
                                        // period.
                                        if (datos[2].EndsWith("."))
                                        {
                                            textoPuntos = datos[2];
                                        }
                                        else
                                        {
                                            textoPuntos = datos[2] + ".";
                                        }

                                        string mens = string.Format("No se acepta nombre existente:{0} {1}", datos[1], textoPuntos); 
                                        
                                        // Focus returns either to the element that started the
                                        // check or, through its reflected Foco(int), to the
                                        // checked element after 100 ms.
                                        CajaAlerta.Mostrar(mens, enumTipoAlerta.info, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                                        {
                                            if (callback != null)
                                                callback(true, new EventArgs());
                                            if (ctrlEnvia != null)
                                            {
                                                ctrlEnvia.Foco();
                                            }
                                            else
                                            {
                                                control.GetType().GetMethod("Foco").Invoke(control, new object[] { 100 });
                                            }
                                        });
                                    }
                                    else
                                    {
                                        // When started from a CajaTexto, a "not duplicate" result
                                        // moves focus to its ControlSiguiente unless
                                        // CancelarNavegacion was set. The flag is reset to false
                                        // in both cases, so it suppresses only one move.
                                        if (ctrlEnvia != null)//Cuando el control utiliza el parametro filtro solo valida si es igual cuando no 
                                        {
                                            if (!ctrlEnvia.CancelarNavegacion)
                                            {
                                                ctrlEnvia.EnviarSiguiente(ctrlEnvia.ControlSiguiente);
                                            }
                                            ctrlEnvia.CancelarNavegacion = false;
                                        }
                                        if (callback != null)
                                            callback(false, new EventArgs());
                                    }
                                }
                                else //si no se encuentra
                                {
                                    if (ctrlEnvia != null)//Cuando el control utiliza el parametro filtro solo valida si es igual cuando no 
                                    {
                                        if (!ctrlEnvia.CancelarNavegacion)
                                        {
                                            ctrlEnvia.EnviarSiguiente(ctrlEnvia.ControlSiguiente);
                                        }
                                        ctrlEnvia.CancelarNavegacion = false;
                                    }
                                    if (callback != null)
                                        callback(false, new EventArgs());
                                }
                            }
                        };
                        ajaxRequest.Request();
                    }
                    else //si el control no tiene definido el PropiedadMapeo, entonces no se valida
                    {
                        if (callback != null)
                            callback(false, new EventArgs());
                    }
                }
                else //si el control no se encuentra, este no tiene que validar
                {
                    
                    if (callback != null)
                        callback(false, new EventArgs());
                }
            }
            else
            {
                if (callback != null)
                    callback(false, new EventArgs());
            }
            
            
        }
        /// <summary>
        /// Builds the "|"-separated list of mapped property names sent as subClaves. For each entry
        /// it uses the PropiedadMapeo of the named element when it is found in Pagina, and
        /// otherwise the raw element name. Example: "cboEmpresa,true|cboSucursal,false" with
        /// mappings "Empresa.Id" and "Sucursal.Id" gives "Empresa.Id|Sucursal.Id".
        /// </summary>
        private string ObtenerSubClaves()
        {
            BusyIndicator pagina = Pagina;
            string subClavesTexto = "";
            if (SubClaves != null)
            {
                foreach (string subClave in SubClaves.Split('|'))
                {
                    if (!string.IsNullOrEmpty(subClave))
                    {
                        string nombreControl = subClave.Split(',')[0];
                        if (pagina != null)
                        {
                            // The found element is cast to ControlBase, so each sub-key element
                            // that exists must derive from it.
                            if ((ControlBase)pagina.FindName(nombreControl) != null)
                            {
                                subClavesTexto = string.Format("{0}{1}|", subClavesTexto, ((ControlBase)pagina.FindName(nombreControl)).PropiedadMapeo);
                            }
                            else
                            {
                                subClavesTexto = string.Format("{0}{1}|", subClavesTexto, nombreControl);
                            }
                        }
                        else
                        {
                            subClavesTexto = string.Format("{0}{1}|", subClavesTexto, nombreControl);
                        }
                    }
                }
            }
            // Drops the trailing "|" added after the last name; an empty result stays empty.
            if (subClavesTexto.Length > 0)
                subClavesTexto = subClavesTexto.Substring(0, subClavesTexto.Length - 1);
            return subClavesTexto;
        }
        public bool BuscarClave
        {
            get { return _buscarClave; }
            set { _buscarClave = value; }
        }
        public string ControlFoco
        {
            get { return _controlFoco; }
            set { _controlFoco = value; }
        }
        public object Entidad
        {
            get { return _entidad; }
            set { _entidad = value; }
        }
        public Type TipoEntidad
        {
            get { return _tipoEntidad; }
            set { _tipoEntidad = value; }
        }
        public Type TipoEntidadLista
        {
            get { return _tipoEntidadLista; }
            set { _tipoEntidadLista = value; }
        }
        /// <summary>
        /// Nearest ancestor whose run-time type is exactly PaginaBase, or null when hosted
        /// elsewhere (for example in a Popup).
        /// </summary>
        PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }
        /// <summary>
        /// Uses ObtenerPadreBase, which matches an ancestor whose immediate base type is Popup, so
        /// it finds popups built as subclasses of Popup.
        /// </summary>
        public Popup PopupBase
        {
            get { return (Popup)AdministradorPersistencia.ObtenerPadreBase(typeof(Popup), this); }
        }
        public string PropiedadClave
        {
            get { return _propiedadClave; }
            set { _propiedadClave = value; }
        }
        public BusyIndicator Busy
        {
            get { return _busy; }
            set { _busy = value; }
        }
        public object IdAnterior
        {
            get { return _idAnterior; }
            set { _idAnterior = value; }
        }
        /// <summary>
        /// Nearest BusyIndicator ancestor. It serves as the FindName scope for the sub-key and key
        /// elements.
        /// </summary>
        BusyIndicator Pagina
        {
            get { return (BusyIndicator)AdministradorPersistencia.ObtenerPadre(typeof(BusyIndicator), this); }
        }
        /// <summary>
        /// Navigation entry point for int ids. The int default 0 matters because ObtenerEntidadBase
        /// compares the boxed value with int 0 and long 0.
        /// </summary>
        public void ObtenerEntidad(enumTipoBusquedaEntidad tipoBusqueda, object id, string filtroClave, BusyIndicator busy =  null,
                EventHandler callBack = null,int idEntidadBuscar=0)
        {
            ObtenerEntidadBase(tipoBusqueda, id, filtroClave, busy, callBack, idEntidadBuscar);
        }
        /// <summary>
        /// Same as ObtenerEntidad but takes a long id. A long 0 is boxed as Int64 and matched by
        /// the 0L test.
        /// </summary>
        public void ObtenerEntidadLong(enumTipoBusquedaEntidad tipoBusqueda, object id, string filtroClave,BusyIndicator busy = null,
            EventHandler callBack = null, long idEntidadBuscar = 0)
        {
            ObtenerEntidadBase(tipoBusqueda, id, filtroClave, busy, callBack, idEntidadBuscar);
        }

        private void ObtenerEntidadBase(enumTipoBusquedaEntidad tipoBusqueda, object id, string filtroClave, BusyIndicator busy = null,
            EventHandler callBack = null, object idEntidadBuscar = null)
        {
            // A boxed zero, int or long, means "navigate relative to id"; any other value is
            // loaded directly with BuscarEntidadPorId. Equals on a boxed value matches only the
            // same numeric type, which is why both tests are needed.
            if (idEntidadBuscar.Equals(0) || idEntidadBuscar.Equals(0L))
            {
                // A filter of just "Clave" is treated as no filter.
                if(filtroClave.Equals("Clave"))
                    filtroClave = string.Empty;
                ObtenerEntidadPorCriterio(tipoBusqueda, id, busy, callBack, filtroClave);
            }
            else
            {
                BuscarEntidadPorId(idEntidadBuscar, false, callBack);
            }
        }

        /// <summary>
        /// Refreshes the row count, then asks the server for the record at criterio 1 to 4 (first,
        /// previous, next, last) relative to id, limited by the key property, sub-keys and filter.
        /// Any other tipoBusqueda sends no criterio. A found record is loaded and its combos
        /// rebuilt. An empty answer turns the form into a new record with a proposed key.
        /// </summary>
        private void ObtenerEntidadPorCriterio(enumTipoBusquedaEntidad tipoBusqueda, object id, BusyIndicator busy, EventHandler callBack,string filtro="")
        {
            TotalRegistros();
            Grid Layout = (Grid)AdministradorPersistencia.ObtenerPadre(typeof(Grid), this, "LayoutRoot_Fuente");
            AjaxRequest ajaxRequest = new AjaxRequest();
            Dictionary<string, object> parametros = new Dictionary<string, object>();
            ajaxRequest.Uri = "Control/BuscarEntidadPorCriterio2";

            // A null id is sent as "0".
            if (id == null) id = 0;

            switch (tipoBusqueda)
            {
                case enumTipoBusquedaEntidad.Primera:
                    parametros.Add("criterio", 1);
                    break;
                case enumTipoBusquedaEntidad.Anterior:
                    parametros.Add("criterio", 2);
                    break;
                case enumTipoBusquedaEntidad.Siguiente:
                    parametros.Add("criterio", 3);
                    break;
                case enumTipoBusquedaEntidad.Ultima:
                    parametros.Add("criterio", 4);
                    break;
                default:
                    break;
            }
            parametros.Add("entidad", TipoEntidad.Name);
            parametros.Add("id", id.ToString());
            parametros.Add("filtroClave", PropiedadClave);
            parametros.Add("subClaves", ObtenerSubClaves());
            parametros.Add("filtros", filtro);
            // Empresa, sucursal and art are always sent as 0 from here.
            parametros.Add("emp",0);
            parametros.Add("suc", 0);
            parametros.Add("art",0);
            ajaxRequest.Params = parametros;
            ajaxRequest.AjaxResponse += delegate(object a, UploadStringCompletedEventArgs s)
            {
                // On a transport error nothing happens, and neither callBack nor any event is
                // raised.
                if (s.Error == null)
                {
                    // The "new" banner is hidden first so that VerificarBaja can show the BAJA
                    // banner in the same notification area.
                    OcultarNuevo();
                    // An empty result leaves the previous Entidad in place, and flow then goes to
                    // the else branch.
                    if (!string.IsNullOrEmpty(s.Result))
                        Entidad = JsonManager.ConvertJsonToObject(TipoEntidad, s.Result);
                    if (Entidad != null && !string.IsNullOrEmpty(s.Result))
                    {
                        //se implemento que la estructura de baja muestre en la parte superior
                        VerificarBaja();
                        // Kept so that Eliminar and BuscarEntidadPorId can later act on this
                        // record.
                        IdAnterior = Entidad.GetType().GetProperty("Id").GetValue(Entidad, null);
                        // The sender passed to this delegate is the accumulated filtroClave, which
                        // becomes the extra filter for the key combo.
                        RecargarSubClaves(delegate(object ss, EventArgs aa)
                        {
                            RecargarComboClave(ss.ToString(), (sen, arg) =>
                                {
                                    if (callBack != null) callBack(this, new EventArgs());
                                    if (ResultadoBusqueda != null) ResultadoBusqueda(s, new EventArgs());
                                    #region Calculadora
                                    // Resets ValidarValorAnterior on every CajaTexto under the
                                    // page after a record is shown. Any exception here is
                                    // swallowed, so the navigation still completes.
                                    try
                                    {
                                        if (this.PaginaBase != null)
                                        {
                                            IList<CajaTexto> hijos =
                                          Tools.ObtenerHijos(this.PaginaBase, true).OfType<CajaTexto>().Cast<CajaTexto>().ToList();
                                            if (hijos != null)
                                            {
                                                foreach (var caja in hijos)
                                                {
                                                    caja.ValidarValorAnterior = false;
                                                }
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    #endregion
                                }
                            );
                        });
                    }
                    else
                    {
                        // With no record returned, a blank instance is created only if Entidad is
                        // null. If it still holds the previous record, that object is the one
                        // rebound and marked as new.
                        if (Entidad == null)
                        {
                            Entidad = Activator.CreateInstance(TipoEntidad);
                            ObtenerLayoutRoot().DataContext = Entidad;
                        }
                        // setearClaves is true here, so sub-key properties on the entity take the
                        // combos' values (the last item when unset) before the next key is
                        // requested.
                        RecargarSubClaves(delegate(object ss, EventArgs aa)
                        {
                            RecargarComboClave(ss.ToString(), (sen, arg) =>
                            {
                                ObtenerLayoutRoot().DataContext = Entidad;
                                MostrarNuevo();
                                BuscarSiguienteClave(true,true,null);
                                if (callBack != null)
                                    callBack(this, new EventArgs());
                                EnviarFocoClave(Layout);
                            }
                            );
                        }, 0, "", true);
                    }
                }
            };
            ajaxRequest.Request();
            
        }
        /// <summary>
        /// Shows the BAJA banner when Entidad.InformacionGenerica.Baja holds a date on or before
        /// today, and hides it when the entity, InformacionGenerica, the Baja property or its value
        /// is missing. A Baja date after today neither shows nor hides the banner, so it stays as
        /// it was.
        /// </summary>
        private void VerificarBaja()
        {
            if (Entidad != null)
            {
                if (Entidad.GetType().GetProperty("InformacionGenerica") != null)
                {
                    object informacion = Entidad.GetType().GetProperty("InformacionGenerica").GetValue(Entidad, null);
                    if (informacion != null)
                    {
                        if (informacion.GetType().GetProperty("Baja") != null)
                        {

                            if (informacion.GetType().GetProperty("Baja").GetValue(informacion, null) != null)
                            {
                                // The date is turned into text and parsed again, so parsing
                                // follows the current culture.
                                DateTime fechaBaja = DateTime.Parse(informacion.GetType().GetProperty("Baja").GetValue(informacion, null).ToString());
                                if (fechaBaja <= DateTime.Today)
                                    MostrarBaja(fechaBaja.ToString("dd/MM/yyyy"));
                            }
                            else
                            {
                                OcultarBaja();
                            }
                        }
                        else
                        {
                            OcultarBaja();
                        }
                    }
                    else //si la propiedad Informacion no tiene valor entoces se oculta la "Alerta de baja"
                    {
                        OcultarBaja();
                    }
                }
                else //si la entidad no cuenta con la estructura de informacion se oculta " Se muestra la alerta de baja"
                {
                    OcultarBaja();
                }

            }
            else //si no se cargo la entidad se oculta " Se muestra la alerta de baja"
            {
                OcultarBaja();
            }
        }
        /// <summary>
        /// Focuses the key element through its reflected Foco(int) with 500 ms. ControlClave must
        /// name an element in the layout that has that method.
        /// </summary>
        public void EnviarFocoClave(Grid Layout = null)
        {
            if (Layout == null)
                Layout = (Grid)AdministradorPersistencia.ObtenerPadre(typeof(Grid), this, "LayoutRoot_Fuente");
            if (!string.IsNullOrEmpty(ControlClave))
            {
                object control = Layout.FindName(ControlClave);
                control.GetType().GetMethod("Foco").Invoke(control, new object[] { 500 });
            }
        }
        /// <summary>
        /// Reloads the key combo so that it holds only entries matching the sub-key filter, then
        /// selects the current entity's Id. Example: filtro "entidad.Empresa.Id=3" with FiltroHQL
        /// "Activo=1" reloads with "entidad.Empresa.Id=3 and Activo=1". In every branch callback is
        /// invoked, after the reload when one is made.
        /// </summary>
        public void RecargarComboClave(string filtro="", EventHandler callback=null)
        {
            BusyIndicator pagina = Pagina;
            if (!string.IsNullOrEmpty(ControlClave))
            {
                // The match is on the exact type ComboText, so a key element of any other type is
                // not reloaded.
                if (pagina.FindName(ControlClave).GetType().Equals(typeof(ComboText)))
                {
                    ComboText combo = (ComboText)pagina.FindName(ControlClave);
                    if (combo != null)
                    {
                        if (!string.IsNullOrEmpty(combo.FiltroHQL))
                        {
                            if (string.IsNullOrEmpty(filtro))
                            {
                                filtro = combo.FiltroHQL;
                            }
                            else
                            {
                                filtro = filtro + " and " + combo.FiltroHQL;
                            }
                        }
                        combo.Recargar(filtro, (s, a) =>
                        {
                            // The Id is parsed as int, so the entity Id must fit in an int here.
                            combo.SelectedId = int.Parse(Entidad.GetType().GetProperty("Id").GetValue(Entidad, null).ToString()); ;
                            if (callback != null)
                                callback(this, new EventArgs());
                        });
                    }
                    else
                    {
                        if (callback != null)
                            callback(this, new EventArgs());
                    }
                }
                else
                {
                    if (callback != null)
                        callback(this, new EventArgs());
                }
            }
            else
            {
                if (callback != null)
                    callback(this, new EventArgs());
            }
        }
        /// <summary>
        /// Split of SubClaves, recomputed on every recursive step of RecargarSubClaves.
        /// </summary>
        string[] _subClavesRecargar;
        /// <summary>
        /// Asynchronous recursion over the sub-key entries. pos indexes the entry and filtro
        /// carries "Prop=value" from the previous one. A filtering combo is reloaded with that
        /// filter before its value is read, so each combo lists only children of the one before.
        /// The chain ends by calling callback with filtroClave as sender. Example:
        /// "cboEmpresa,true|cboSucursal,true" with Empresa.Id 3 reloads cboSucursal with
        /// "entidad.Empresa.Id=3".
        /// </summary>
        public void RecargarSubClaves(EventHandler callback=null,int pos=0,string filtro="",bool setearClaves=false)
        {
            // A missing entity is created, and setearClaves is forced on so that its sub-key
            // properties get the combos' values.
            if (Entidad == null)
            {
                setearClaves = true;
                Entidad = Activator.CreateInstance(TipoEntidad);
            }
            // Position 0 starts a new chain, so the filter from an earlier load does not leak into
            // this one.
            if (pos.Equals(0))
                filtroClave = string.Empty;
            // Each step after the first appends "entidad.<filtro>" with " and ", giving for
            // example "entidad.Empresa.Id=3 and  entidad.Sucursal.Id=7".
            if (!string.IsNullOrEmpty(filtroClave))
            {
                filtroClave += " and ";
                filtroClave = string.Format("{0} entidad.{1}", filtroClave,filtro);
            }
            else if (!string.IsNullOrEmpty(filtro))
            {
                filtroClave = string.Format("entidad.{0}", filtro);
            }
            // The combo reload expects property paths prefixed with "entidad.", so the prefix is
            // added once when missing.
            if (!string.IsNullOrEmpty(filtro) && filtro.IndexOf("entidad") == -1)
                filtro = string.Format("entidad.{0}", filtro);

            if (!string.IsNullOrEmpty(SubClaves))
            {
                BusyIndicator pagina = Pagina;
                _subClavesRecargar = SubClaves.Split('|');
                if (pos < _subClavesRecargar.Length)
                {
                    if (!string.IsNullOrEmpty(_subClavesRecargar[pos]))
                    {
                        string control = _subClavesRecargar[pos].Split(',')[0];
                        ComboText cboRecargar = (ComboText)pagina.FindName(control);
                        if (cboRecargar != null)
                        {
                            string propiedadMapeo = cboRecargar.PropiedadMapeo;
                            // The second comma field decides whether this combo is reloaded with
                            // the previous filter before its value is read; bool.Parse accepts
                            // only "true" or "false" in any letter case.
                            bool filtrar = bool.Parse(_subClavesRecargar[pos].Split(',')[1]);
                            if (filtrar)
                            {
                                cboRecargar.Recargar(filtro,
                                    (s, a) =>
                                    {
                                        // A value of "0" means the entity has no sub-key yet, so
                                        // the Id of the last item in the reloaded list is taken
                                        // instead and, with setearClaves, written back to the
                                        // entity.
                                        string valor = ObtenerValorPropiedad(propiedadMapeo, Entidad).ToString();
                                        if(valor.Equals("0"))
                                        {
                                            valor=ObtenerValorPropiedad("Id", cboRecargar.lstItems.Items[cboRecargar.lstItems.Items.Count - 1]).ToString();
                                        }
                                        filtro = string.Format("{0}={1}", propiedadMapeo, valor);
                                        if(setearClaves)
                                        {
                                            SetearValorPropiedad(propiedadMapeo, Entidad, valor);
                                        }
                                        RecargarSubClaves(callback, pos + 1, filtro, setearClaves);
                                    }
                                );
                                // The next step runs inside the reload delegate. Without this
                                // return the recursive call below would also run and start a
                                // second chain.
                                return;
                            }
                            else
                            {
                                // Without filtering the combo keeps its items. A null entity value
                                // becomes "" and leaves filtro unchanged for the next step, while
                                // "0" falls back to the last listed item or stays "0" when the
                                // list is empty.
                                object valor = ObtenerValorPropiedad(propiedadMapeo, Entidad);
                                string valorString = (valor != null) ? valor.ToString() : "";
                                if (valorString.Equals("0"))
                                {
                                    if (cboRecargar.lstItems.Items.Count > 0)
                                    {
                                        valorString = ObtenerValorPropiedad("Id", cboRecargar.lstItems.Items[cboRecargar.lstItems.Items.Count - 1]).ToString();
                                    }
                                    else
                                    {
                                        valorString = "0";
                                    }
                                    if (setearClaves)
                                    {
                                        SetearValorPropiedad(propiedadMapeo, Entidad, valorString);
                                    }
                                }

                                if (!string.IsNullOrEmpty(valorString))
                                {
                                    filtro = string.Format("{0}={1}", propiedadMapeo, valorString);
                                }
                            }
                            RecargarSubClaves(callback, pos + 1, filtro, setearClaves);
                        }
                        else
                        {
                            // When the element is not found, a third comma field supplies a
                            // literal value, using the element name as the property name:
                            // "cboTipo,false,5" gives "cboTipo=5".
                            if (_subClavesRecargar[pos].Split(',').Length >= 3)
                            { filtro = control + "=" + _subClavesRecargar[pos].Split(',')[2]; }
                            RecargarSubClaves(callback, pos + 1, filtro, setearClaves);
                        }
                    }
                    else
                    {
                        // An empty entry, such as one after a trailing "|", ends the chain early
                        // with the filter built so far.
                        if (callback != null)
                            callback(filtroClave, new EventArgs());
                    }
                }
                else
                {
                    if (callback != null)
                        callback(filtroClave, new EventArgs());
                }
            }
            else
            {
                if (callback != null)
                    callback(filtroClave, new EventArgs());
            }
        }

        #region
        /// <summary>
        /// Writes a string value into a property, converting it by the property type's name. One
        /// dotted level is supported: "Empresa.Id" sets Id on the object in Entidad.Empresa, and
        /// "A.B.C" uses only "B". String and any unlisted type receive an empty string instead of
        /// valor.
        /// </summary>
        private void SetearValorPropiedad(string propiedad, object fuente, string valor)
        {
            if (propiedad.IndexOf('.') != -1)
            {
                string propiedad2 = propiedad.Split('.')[1];
                SetearValorPropiedad(propiedad2, fuente.GetType().GetProperty(propiedad.Split('.')[0]).GetValue(fuente, null), valor);
            }
            else
            {
                object valor2 = null;
                PropertyInfo propiedadInfo = fuente.GetType().GetProperty(propiedad);
                switch (propiedadInfo.PropertyType.Name)
                {
                    case "int":
                    case "Int":
                    case "Int16":
                    case "Int32":
                        valor2 = int.Parse(valor);
                        break;
                    case "Int64":
                    case "long":
                        valor2 = long.Parse(valor);
                        break;
                    case "DateTime":
                        valor2 = DateTime.Parse(valor);
                        break;
                    case "Double":
                        valor2 = Double.Parse(valor);
                        break;
                    case "bool":
                    case "Boolean":
                        valor2 = Boolean.Parse(valor);
                        break;
                    case "String":
                    default:
                        valor2 = "";
                        break;
                }
                fuente.GetType().GetProperty(propiedad).SetValue(fuente, valor2, null);
            }
        }
        #endregion
        /// <summary>
        /// Reads a property by name after removing every "entidad." prefix, following at most one
        /// dot. Example: "entidad.Empresa.Id" reads Empresa, then its Id. A null intermediate
        /// object shows an error alert and returns null; an empty name returns null.
        /// </summary>
        private object ObtenerValorPropiedad(string propiedad, object fuente)
        {
            object resultado = null;
            propiedad = propiedad.Replace("entidad.", "");
            if (!string.IsNullOrEmpty(propiedad))
            {
                if (propiedad.IndexOf('.') != -1)
                {
                    var objeto = ObtenerValorPropiedad(propiedad.Split('.')[0], fuente);
                    if (objeto == null)
                    {
                        CajaAlerta.Mostrar("El valor de la propiedad =>" + propiedad + " es nulo, favor de inicializarlo en el constructor", enumTipoAlerta.error, enumTipoSecuenciaBotones.Aceptar);
                        return null;
                    }
                    resultado = objeto.GetType().GetProperty(propiedad.Split('.')[1]).GetValue(objeto, null);
                }
                else
                {
                    resultado = fuente.GetType().GetProperty(propiedad).GetValue(fuente, null);
                }
            }

            return resultado;
        }
        /// <summary>
        /// Returns the named property's value, or null when any exception occurs, such as a missing
        /// property or a null object.
        /// </summary>
        private object obtenerPropiedad(object obj, string propiedad)
        {
            object valor;
            try
            {
                valor = obj.GetType().GetProperty(propiedad).GetValue(obj, null);
            }
            catch
            {
                valor = null;
            }

            return valor;
        }
        /// <summary>
        /// Deletes the record whose id is in IdAnterior. On success it refreshes the count and
        /// reloads with the enum value 0 from id 0, focusing after that load. ResultadoEliminar is
        /// raised right after the reload starts, before it completes. On failure the server's
        /// message is shown.
        /// </summary>
        public void Eliminar()
        {
            AjaxRequest ajaxRequest = new AjaxRequest
            {
                Uri = "Control/EliminarEntidad",
                Params = new Dictionary<string, object>
                {
                    {"entidad", TipoEntidad.Name},
                    {"id", IdAnterior.ToString()}
                },
                AjaxResponse = (s, a) =>
                {
                    // The response is a ServerResult JSON with success and message.
                    ServerResult result =
                        (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (result.success)
                    {
                        TotalRegistros();

                        ObtenerEntidad(0, 0,PropiedadClave, Busy, (sender, args) =>
                        {
                            EnviarFoco(0);
                        });
                        if (ResultadoEliminar != null) 
                            ResultadoEliminar(this, new EventArgs());
                    }
                    else
                    {
                        CajaAlerta.Mostrar(result.message, enumTipoAlerta.error, enumTipoSecuenciaBotones.Aceptar);
                    }
                }
            };
            ajaxRequest.Request(Busy);
        }
        /// <summary>
        /// Copies every mapped sub-key value from entidadConClaves into the current Entidad, so a
        /// new record keeps the parent keys of the one before. The copy runs synchronously, and
        /// callback is invoked once at the end.
        /// </summary>
        private void AsignarSubClavesNuevo(object entidadConClaves,EventHandler callback=null)
        {
            string[] subClaves = SubClaves.Split('|');
            BusyIndicator pagina=Pagina;
            foreach (string subClave in subClaves)
            {
                string control = subClave.Split(',')[0];
                if (!string.IsNullOrEmpty(control))
                {
                    object comboSubClave = pagina.FindName(control);
                    if (comboSubClave != null)
                    {
                        // Each sub-key element found in Pagina has its PropiedadMapeo read by
                        // reflection. An empty mapping skips that element.
                        string propiedadMapeo = comboSubClave.GetType().GetProperty("PropiedadMapeo").GetValue(comboSubClave, null).ToString();
                        string valor = string.Empty;
                        if(!string.IsNullOrEmpty(propiedadMapeo))
                        {
                            valor = ObtenerValorPropiedad(propiedadMapeo, entidadConClaves).ToString();
                            SetearValorPropiedad(propiedadMapeo,Entidad,valor);
                        }
                    }
                }
            }

            if(callback!=null)
            {
                callback(this, new EventArgs());
            }
        }
        /// <summary>
        /// Binds Entidad to the layout and turns clave into the key property's type. Only int and
        /// long keys that parse are assigned, so a string key or text such as "12a" assigns
        /// nothing. Example: "42" on an Int32 key calls AsignarClaveEntidad(42, false, false),
        /// which clones the bound object with Id 0 and key 42.
        /// </summary>
        public void MapearEntidad(string clave)
        {
            Grid Layout = (Grid)AdministradorPersistencia.ObtenerPadre(typeof(Grid), this, "LayoutRoot_Fuente");
            if (Layout != null)
            {
                if (!string.IsNullOrEmpty(clave))
                {
                    Layout.DataContext = Entidad;
                    object claveObjeto = new object();
                    PropertyInfo clavePropiedad = Entidad.GetType().GetProperty(PropiedadClave);
                    bool esValido = false;
                    if (clavePropiedad != null)
                    {
                        switch (clavePropiedad.PropertyType.Name)
                        {
                            case "int":
                            case "Int":
                            case "Int16":
                            case "Int32":
                                int valor = 0;
                                esValido = int.TryParse(clave, out valor);

                                claveObjeto = valor;
                                break;
                            case "long":
                            case "Int64":
                                long valor2 = 0;
                                esValido = long.TryParse(clave, out valor2);
                                claveObjeto = valor2;
                                break;
                            case "String":
                            default:
                                claveObjeto = "";
                                break;
                        }
                    }

                    if(esValido)
                        AsignarClaveEntidad(claveObjeto, false, false);
                    
                    
                }
            }
        }

        /// <summary>
        /// Starts a new record. The clone taken first keeps the sub-key values from being lost when
        /// Entidad is replaced. limpiar true starts from a blank instance. limpiar false keeps the
        /// current values but zeroes Direccion.Id and clears the Alta, Baja, Cambio and Comentario
        /// fields of InformacionGenerica.
        /// </summary>
        public void NuevoRegistro(bool limpiar=true,EventHandler callback=null)
        {
            object EntidadSubClaves = Tools.Clonar(Entidad);
            if (limpiar)
            {
                Entidad = Activator.CreateInstance(TipoEntidad);
            }
            
            if(!limpiar)
            {
                if (Entidad.GetType().GetProperty("Direccion") != null)
                {
                    if(Entidad.GetType().GetProperty("Direccion").GetValue(Entidad, null)!=null)
                    {

                        Entidad.GetType().GetProperty("Direccion").GetValue(Entidad, null).GetType().GetProperty("Id").SetValue(Entidad.GetType().GetProperty("Direccion").GetValue(Entidad, null),0,null);
                    
                    } 

                }
                if (Entidad.GetType().GetProperty("InformacionGenerica") != null)
                {
                    var informacionGenericaPropiedad = Tools.ObtenerValorPropiedad("InformacionGenerica", Entidad, false);
                    if (informacionGenericaPropiedad != null)
                    {
                        Tools.SetearValorPropiedad("Alta", informacionGenericaPropiedad, null);
                        Tools.SetearValorPropiedad("Baja", informacionGenericaPropiedad, null);
                        Tools.SetearValorPropiedad("Cambio", informacionGenericaPropiedad, null);
                        Tools.SetearValorPropiedad("Comentario", informacionGenericaPropiedad, "");
                    }
                }
            }


            // The banner, focus, ResultadoNuevoRegistro and callback follow only after the
            // sub-keys have been copied back in.
            AsignarSubClavesNuevo(EntidadSubClaves, (s, args) =>
            {
                MostrarNuevo();
                EnviarFoco();
                if (ResultadoNuevoRegistro != null)
                    ResultadoNuevoRegistro(this, new EventArgs());

                if (callback != null)
                    callback(this, new EventArgs());
            });
        }
        /// <summary>
        /// Nearest Grid named "LayoutRoot_Fuente". Its DataContext is where this class binds
        /// Entidad and what GrabarFinal serializes.
        /// </summary>
        public System.Windows.Controls.Grid ObtenerLayoutRoot()
        {
            return (System.Windows.Controls.Grid)AdministradorPersistencia.ObtenerPadre(typeof(System.Windows.Controls.Grid), this, "LayoutRoot_Fuente");
        }
        /// <summary>
        /// Asks the server for a number per entity and filter, and for an int or long key uses that
        /// number plus one. The filter is the entity name followed by the filtroClave terms without
        /// "entidad.", "|"-separated. Example: filtroClave "entidad.Empresa.Id=3" for Cliente sends
        /// "Cliente|Empresa.Id=3", and a reply of "15" gives key 16.
        /// </summary>
        public void BuscarSiguienteClave(bool limpiarEntidad,bool setearEntidad = true, EventHandler callback=null)
        {
            if (BuscarClave)
            {
                string filtro = string.Empty;
                if (!string.IsNullOrEmpty(filtroClave))
                {
                    filtro = string.Format("{0}|{1}", TipoEntidad.Name, 
                        filtroClave.Replace("entidad.","").Replace(" and ","|"));
                }
                else
                {
                    filtro = TipoEntidad.Name;
                }

                AjaxRequest ajaxRequest = new AjaxRequest
              {
                  Uri = "Control/BuscarClaveSiguienteSL",
                  Params = new Dictionary<string, object>
                  {
                      {"filtroClave", PropiedadClave},
                      {"entidades", filtro}
                  },
                  AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                  {
                      Grid Layout = (Grid)AdministradorPersistencia.ObtenerPadre(typeof(Grid), this, "LayoutRoot_Fuente");
                      object claveObjeto = new object();
                      string result = a.Result;
                      PropertyInfo clavePropiedad = Entidad.GetType().GetProperty(PropiedadClave);
                      if (clavePropiedad != null)
                      {
                          // Other key types get an empty string, and a missing key property leaves
                          // the placeholder object, which AsignarClaveEntidad does not assign.
                          switch (clavePropiedad.PropertyType.Name)
                          {
                              case "int":
                              case "Int":
                              case "Int16":
                              case "Int32":
                                  claveObjeto = (int.Parse(result) + 1);
                                  break;
                              case "long":
                              case "Int64":
                                  claveObjeto = (long.Parse(result) + 1);
                                  break;
                              case "String":
                              default:
                                  claveObjeto = "";
                                  break;
                          }
                      }

                      // Rebuilds Entidad, blank when limpiarEntidad is true and otherwise a clone
                      // of the bound object with Id 0, then reapplies the sub-keys and sets the
                      // key.
                      AsignarClaveEntidad(claveObjeto, limpiarEntidad, false);

                      // With setearEntidad false the layout stays bound to the previous object,
                      // and the new Entidad is not displayed.
                      if (setearEntidad)
                      {
                          Layout.DataContext = Entidad;
                      }


                      // callback receives the proposed key as sender, while
                      // ResultadoClaveSiguiente receives limpiarEntidad boxed as sender.
                      if(callback!=null)
                          callback(claveObjeto, new EventArgs());


                      if (ResultadoClaveSiguiente != null)
                      {
                          ResultadoClaveSiguiente(limpiarEntidad, new EventArgs());
                      }
                    

                  }
              };
              ajaxRequest.Request();
            }
            else
            {
                // Without key lookup, limpiarEntidad only binds Entidad, creating one when null;
                // an existing entity is not cleared.
                if (limpiarEntidad)
                {
                    if (Entidad == null)
                    {
                        Entidad = Activator.CreateInstance(TipoEntidad);
                    }
                    Grid Layout = (Grid)AdministradorPersistencia.ObtenerPadre(typeof(Grid), this, "LayoutRoot_Fuente");
                    Layout.DataContext = Entidad;
                }
                if (ResultadoClaveSiguiente != null)
                {
                    ResultadoClaveSiguiente(limpiarEntidad, new EventArgs());
                }
            }
            
        }
        /// <summary>
        /// Sets the key on a fresh entity. The sub-key values are read before Entidad is replaced,
        /// so they come from the previous record and are written onto the new one. The base object
        /// is blank when clearing, a clone of the bound object with Id 0 otherwise, or a new
        /// instance when Entidad is null.
        /// </summary>
        public void AsignarClaveEntidad(object clave,bool limpiarEntidad,bool esNuevoRegistro=false)
        {
            Grid Layout = (Grid)AdministradorPersistencia.ObtenerPadre(typeof(Grid)
                , this, "LayoutRoot_Fuente");
            var lstSubClaves = ObtenerValoresSubClaves();
            
            // For Linea, CentroCosto, ConceptoGasto and CuentaContable the Padre and Clave values
            // carry over into the blank instance. Clave is cast to int, so these types need an int
            // Clave.
            if(limpiarEntidad && !esNuevoRegistro)
            {
                //Cuando es Cuenta, Linea, CentroCosto
                // No limpiar la propiedad Padre
                if (TipoEntidad.Name == "Linea" || TipoEntidad.Name == "CentroCosto" ||
                    TipoEntidad.Name == "ConceptoGasto" || TipoEntidad.Name == "CuentaContable" )
                {
                        object datosPadre = Tools.ObtenerValorPropiedad("Padre", Entidad, false);
                        object datosPadreClaveNumero = Tools.ObtenerValorPropiedad("Clave", Entidad, false);
                        
                        Entidad = Activator.CreateInstance(TipoEntidad);
                        Entidad.GetType().GetProperty("Padre").SetValue(Entidad, datosPadre, null);
                        Entidad.GetType().GetProperty("Clave").SetValue(Entidad, (int)datosPadreClaveNumero, null);
                    
                }
                else
                {
                    Entidad = Activator.CreateInstance(TipoEntidad);
                }
            }
            else
            {
                if (Entidad == null)
                {
                    Entidad = Activator.CreateInstance(TipoEntidad);
                }
                else
                {
                    // The form's current values become the basis of the new record, and Id 0 marks
                    // it as not yet saved.
                    Entidad = Tools.Clonar(Layout.DataContext);
                }
                Entidad.GetType().GetProperty("Id").SetValue(Entidad, 0, null);
            }
            
            foreach (string subClave in lstSubClaves)
            {
                string nombrePropiedad = subClave.Split('|')[0];
                SetearValorPropiedad(nombrePropiedad, Entidad, subClave.Split('|')[1]);
            }

            var clavePropiedad = Entidad.GetType().GetProperty(this.PropiedadClave);
            if (clave != null)
            {
                // A bare new object(), the placeholder used by MapearEntidad and
                // BuscarSiguienteClave, leaves the key as it is, while null explicitly clears it.
                if (clave.GetType().Name != "Object")//Por si llega una entidad vacia, en lugar de colocarle el valor al campo clave de la entidad
                {
                    clavePropiedad.SetValue(Entidad, clave, null);
                }
            }
            else //se resetea el valor
            {
                clavePropiedad.SetValue(Entidad, clave, null);
            }
            if (ResultadoBusqueda != null)
                ResultadoBusqueda(this, new EventArgs());
        }

        /// <summary>
        /// Returns "Property|value" pairs for each sub-key whose ComboText has a PropiedadMapeo,
        /// with values read from Entidad. Elements are looked up in the enclosing Popup first,
        /// otherwise in the Page. Example: mapping "Empresa.Id" with value 3 gives "Empresa.Id|3".
        /// ValidarDuplicado and AsignarClaveEntidad use this output.
        /// </summary>
        private IList<string> ObtenerValoresSubClaves()
        {
            IList<string> claves = new List<string>();
            string propiedadMapeo = string.Empty;
            foreach (string subClave in SubClaves.Split('|'))
            {
                if (!string.IsNullOrEmpty(subClave))
                {
                    if (PopupBase != null)
                    {
                        propiedadMapeo = ((ComboText)PopupBase.FindName(subClave.Split(',')[0])).PropiedadMapeo;
                    }
                    else if (Page != null)
                    {
                        if((ComboText)Page.FindName(subClave.Split(',')[0])!=null)
                            propiedadMapeo = ((ComboText)Page.FindName(subClave.Split(',')[0])).PropiedadMapeo;
                        else
                            propiedadMapeo=string.Empty;
                    }
                    if (!string.IsNullOrEmpty(propiedadMapeo))
                    {
                        claves.Add(propiedadMapeo + "|" + ObtenerValorPropiedad(propiedadMapeo, Entidad).ToString());
                    }
                }
            }

            return claves;
        }
        /// <summary>
        /// Takes the first child of PaginaBase.contenido as the hosted Page, so contenido must be a
        /// Grid whose first child is a Page.
        /// </summary>
        private Page Page
        {
            get
            {
                PaginaBase pagina = (PaginaBase)ObtenerPadre(typeof(PaginaBase), this);

                Page page = (System.Windows.Controls.Page)((System.Windows.Controls.Grid)pagina.contenido).Children[0];
                return page;
            }
        }
        public string SubClaves
        {
            get { return _subClaves; }
            set { _subClaves = value; }
        }
        public string ControlClave
        {
            get { return _controlClave; }
            set { _controlClave = value; }
        }
        public bool BuscaEntidad
        {
            get { return _buscaEntidad; }
            set { _buscaEntidad = value; }
        }
        public string ControlValidarDuplicado
        {
            get { return _controlValidarDuplicado; }
            set { _controlValidarDuplicado = value; }
        }

        /// <summary>
        /// Obtiene el padre de un control
        /// </summary>
        /// <param name="tipoPadre">Tipo de el padre de un control. Ej: typeof(Pagina)</param>
        /// <param name="control">Control actual</param>
        /// <param name="nombrePadre">Nombre del la instancia del padre: Ej: "Layout_Principal", por defaul null.</param>
        /// <returns></returns>
        public static object ObtenerPadre(Type tipoPadre, dynamic control, string nombrePadre = "")
        {
            // Climbs Parent by reflection until an element of exactly tipoPadre is found, and
            // derived types do not match. With nombrePadre set, a type match with another name
            // keeps climbing.
            if (control != null)
            {
                if (control.GetType() == tipoPadre)
                {
                    if (nombrePadre != "")
                    {
                        // Because control is dynamic, the name and nombrePadre are compared with
                        // string equality at run time.
                        if (control.GetType().GetProperty("Name").GetValue(control, null) == nombrePadre)
                        {
                            return control;
                        }
                        return ObtenerPadre(tipoPadre, control.GetType().GetProperty("Parent").GetValue(control, null), nombrePadre);
                    }
                    return control;
                }
                // An exception while climbing, for example at an element without a Parent
                // property, ends the search with null.
                try
                {
                    return ObtenerPadre(tipoPadre, control.GetType().GetProperty("Parent").GetValue(control, null), nombrePadre);
                }
                catch
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Like ObtenerPadre, but matches on the immediate base type, so a subclass of tipoPadre
        /// matches and tipoPadre itself does not. There is no exception handling here.
        /// </summary>
        public static object ObtenerPadreBase(Type tipoPadre, object control, string nombrePadre = "")
        {
            if (control != null)
            {
                if (control.GetType().BaseType == tipoPadre)
                {
                    if (nombrePadre != "")
                    {
                        if (control.GetType().GetProperty("Name").GetValue(control, null).ToString() == nombrePadre)
                        {
                            return control;
                        }
                        else
                        {
                            return ObtenerPadreBase(tipoPadre, control.GetType().GetProperty("Parent").GetValue(control, null), nombrePadre);
                        }
                    }
                    else
                    {
                        return control;
                    }
                }
                else
                {
                    return ObtenerPadreBase(tipoPadre, control.GetType().GetProperty("Parent").GetValue(control, null), nombrePadre);
                }
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Returns the first element, starting with control itself and climbing Parent, whose type
        /// exposes a public method named nombreMetodo, or null at the top.
        /// </summary>
        public static object ObtenerClaseBase(string nombreMetodo, object control)
        {
            if (control != null)
            {
                if (control.GetType().GetMethod(nombreMetodo) != null)
                {
                    return control;
                }
                else
                {
                    return ObtenerClaseBase(nombreMetodo, control.GetType().GetProperty("Parent").GetValue(control, null));
                }
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Climbs to the element named "Layout_Principal". A null Parent chain or any exception
        /// returns null.
        /// </summary>
        public static object ObtenerPaginaPrincipal(dynamic control)
        {
            try
            {
                if (control != null)
                {
                    if (control.Name == "Layout_Principal")
                    {
                        return control;
                    }
                    else
                    {
                        return ObtenerPaginaPrincipal(control.Parent);
                    }
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }


        }
        /// <summary>
        /// When AntesGrabarEntidad has subscribers, only the event is raised, and saving continues
        /// only if something then calls EjecutarGrabar.
        /// </summary>
        public void Grabar()
        {
            if (AntesGrabarEntidad != null)
                AntesGrabarEntidad(this, new System.EventArgs());
            else
                EjecutarGrabar();
        }
        /// <summary>
        /// Every entity type except Empresa needs a server check. The result's success is passed to
        /// callback as a boxed bool sender; Empresa skips the check and passes true.
        /// </summary>
        public void ValidarClaveAcceso(EventHandler callback)
        {
            if (TipoEntidad.Name != "Empresa")
            {
                AjaxRequest ajaxRequest = new AjaxRequest
                {
                    Uri = "Config/ValidarClaveAccesoPorEmpresa",
                    AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        ServerResult result =
                        (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        callback(result.success, new System.EventArgs());
                    }
                };
                ajaxRequest.Request(_busy);
            }
            else
            {
                callback(true, new System.EventArgs());
            }
        }
        /// <summary>
        /// Saves only after the access check passes. Otherwise an alert is shown, and on acceptance
        /// the main screen opens "Empresas" through its reflected AbrirPantalla.
        /// </summary>
        public void EjecutarGrabar()
        {
                ValidarClaveAcceso(delegate(object s,EventArgs a)
                {
                    if ((bool)s)//Está bien 
                    {
                        GrabarEntidad();
                    }
                    else
                    {
                        CajaAlerta.Mostrar("Favor de verificar que los datos de la hoja de " +
                            "Documento de Clave de Acceso SuperADMINISTRADOR coincidan con los instalados " +
                            "y recapture la Clave de Acceso.", enumTipoAlerta.info, enumTipoSecuenciaBotones.Aceptar, (se, ar) => {

                                // Path to the main screen: the RootVisual as UserControlContainer,
                                // its Content as a Grid, then that Grid's first child.
                                object pantallaPrincipal = ((System.Windows.Controls.Grid)((UserControlContainer)System.Windows.Application.Current.RootVisual).Content).Children[0];
                                if (pantallaPrincipal.GetType().Name.Equals("Principal"))
                                {
                                    pantallaPrincipal.GetType().GetMethod("AbrirPantalla").Invoke(pantallaPrincipal, new object[] { "Empresas", false });
                                }

                            });
                    }
                });
        }
        /// <summary>
        /// The duplicate check runs with no sender element. Only a "not duplicate" result continues
        /// to GrabarFinal, so after a duplicate alert the save simply stops.
        /// </summary>
        private void GrabarEntidad()
        {
            // se realiza la validacion del duplicado de la entidad completa
            EventHandler callback=new EventHandler(delegate(object estaDuplicado,EventArgs args)
            {
                if (!(bool)estaDuplicado)
                {
                    GrabarFinal();
                }
            });
            ValidarDuplicado(null, callback);
        }
        /// <summary>
        /// Serializes the layout's DataContext, not Entidad, replaces &amp;, +, &lt;/, &lt; and
        /// &gt; with placeholder tokens and Base64-encodes the result. The reply is "bool|payload":
        /// true carries the saved entity JSON, and false carries a message shown as a warning.
        /// </summary>
        private void GrabarFinal()
        {
            if (_busy != null)
                _busy.IsBusy = true;
            Grid Layout = (Grid)AdministradorPersistencia.ObtenerPadre(typeof(Grid), this, "LayoutRoot_Fuente");
            AjaxRequest ajaxRequest = new AjaxRequest
            {
                Uri = "config/GrabarEntidad",
                Params = new Dictionary<string, object>
                {
                    {
                        "json",
                        VelleLio.Base.Security.EncryptionHelper.Base64Encode(
                            JsonManager.ConvertObjectToJSON(Layout.DataContext)
                            .Replace("&", "_ampersam_")
                            .Replace("+", "_signomas_")
                            .Replace("</", "_menosDiagonal")
                            .Replace("<", "_menorque_")
                            .Replace(">", "_mayorque_")
                            )
                    },
                    {"Tipo", TipoEntidad.Name}
                },
                AjaxResponse = (s, a) =>
                {
                    string[] respuesta = a.Result.Split('|');
                    if (bool.Parse(respuesta[0]))
                    {
                        OcultarNuevo();
                        
                        object entidad = JsonManager.ConvertJsonToObject(TipoEntidad, respuesta[1]);
                        // Entidad now holds the server's copy; this method does not reassign the
                        // layout's DataContext.
                        this.Entidad= entidad;
                        //Se hace el verificasBaja con un delay de 200 ms para obtener el padre de la estructura de baja
                        Tools.TimerUnaSolaVez(200, (sen, arg) =>
                        {
                            VerificarBaja();
                        });
                        RecargarSubClaves(delegate(object ss, EventArgs aa)
                        {
                            RecargarComboClave(ss.ToString(), (sen, arg) =>
                            {
                                // The busy indicator stays on until the sub-key and combo reloads
                                // finish. On a failed save it is cleared immediately instead.
                                if (_busy != null)
                                    _busy.IsBusy = false;

                                OcultarNuevo();
                                // Updated so that a later Eliminar or reload targets the saved
                                // record.
                                IdAnterior = ObtenerValorPropiedad("Id", Entidad);

                                TotalRegistros();
                                if (DespuesGrabarEntidad != null) DespuesGrabarEntidad(entidad, new EventArgs());
                                if (ResultadoBusqueda != null) ResultadoBusqueda(entidad, new EventArgs());


                                // After a save the inner TabControl of the tab selected in
                                // "tabPanelPrincipal" goes back to its first tab.
                                TabControl tabContenedor = (TabControl)ObtenerPadre(typeof(TabControl), this, "tabPanelPrincipal");
                                if (tabContenedor != null)
                                {
                                    TabControl tabPagina = Tools.ObtenerHijos((DependencyObject)tabContenedor.SelectedItem, true).OfType<TabControl>().FirstOrDefault();
                                    if (tabPagina != null)
                                        tabPagina.SelectedIndex = 0;
                                }

                                EnviarFocoClave(Layout);
                            }
                            );
                        });
                    }
                    else
                    {
                        if (Busy != null)
                            Busy.IsBusy = false;
                        CajaAlerta.Mostrar(respuesta[1], enumTipoAlerta.warning, enumTipoSecuenciaBotones.Aceptar);
                    }
                }
            };
            ajaxRequest.Request();
        }
        /// <summary>
        /// Packs the seven parameters with '¬' and Base64-encodes them. Example: ("Sucursal", "3",
        /// "", false) gives "Sucursal¬3¬¬False¬0¬true¬false". conBaja keeps .NET's "False" casing,
        /// while both later flags are lowercased.
        /// </summary>
        public void LlenarControlLista(string entidad, string numeroDigitos, string filtroHQL,
            bool conBaja, RequestManager requestManager = null, string extra = "0"
            , bool aplicarPermisos = true, bool cargarTodasSucursales = false)
        {
            string parametros = string.Format("{0}¬{1}¬{2}¬{3}¬{4}¬{5}¬{6}", 
                entidad, numeroDigitos, filtroHQL, conBaja, extra, aplicarPermisos.ToString().ToLower(), cargarTodasSucursales.ToString().ToLower());

            AjaxRequest ajaxRequest = new AjaxRequest
            {
                Uri = "Control/ComboTextSL",
                Params = new Dictionary<string, object>
                {
                    {"parametros", VelleLio.Base.Security.EncryptionHelper.Base64Encode(parametros)}   
                },
                AjaxResponse = (s, a) =>
                {
                    // The response is parsed only when ResultadoLista has subscribers. On a
                    // transport error they receive a null list.
                    if (ResultadoLista != null)
                    {
                        ListaConsultaGenerica lista = null;
                        if (a.Error == null)
                        {
                            lista = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), a.Result);
                        }
                        ResultadoLista(lista, new EventArgs());
                    }
                }
            };
            ajaxRequest.Request(requestManager: requestManager);
        }

        /// <summary>
        /// Asynchronous despite the return type: the returned list is always empty, and results
        /// arrive through ResultadoBusquedaGenerica as object[] { IList, total }. Sorting is always
        /// ascending. TipoEntidadLista must be a list type that JsonManager can fill.
        /// </summary>
        public virtual IList<object> ObtenerDatosBusqueda(string filtro = "", string[] fields = null,
            BusyIndicator busy = null, int start = 0, int limit = 100, string[] orden = null,
            string filtroTipo = "", int idEmpresa = 0, int idSucursal = 0)
        {
            AjaxRequest ajaxRequest = new AjaxRequest
            {
                Uri = "Control/BusquedaGenericaSL",
                Params = new Dictionary<string, object>
                    {
                        {"empresa", idEmpresa},
                        {"sucursal", idSucursal},
                        {"query", filtro},
                        {"start", start},
                        {"limit", limit},
                        {"fields", fields == null ? "" : Tools.ConvertirArregloAString(fields)},
                        {"entidad", TipoEntidad.Name},
                        {"orden", orden == null ? "" : Tools.ConvertirArregloAString(orden)},
                        {"dirSort", "ASC"},
                        {"filtro", filtroTipo}
                    },
                AjaxResponse = (s, a) =>
                {
                    ServerResult result =
                                (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    int totalRegistros = result.totalRegistros;
                    // The message is Base64 JSON. Backslashes become "/", and then "/Date" and
                    // ")/" are restored so dates read as "\/Date(123)\/": "\/Date(123)\/" becomes
                    // "/Date(123)/" and then "\/Date(123)\/" again.
                    IList list = (IList)JsonManager.ConvertJsonToObject(TipoEntidadLista, VelleLio.Base.Security.EncryptionHelper.Base64Decode(((string)result.message).
                        Replace(@"\", "/").Replace(@"/Date", @"\/Date").Replace(")/", @")\/")));

                    if (ResultadoBusquedaGenerica != null)
                    {
                        object[] objetoLista = new object[] 
                        { 
                            list, totalRegistros
                        };
                        ResultadoBusquedaGenerica(objetoLista, new EventArgs());
                    }
                }
            };
            ajaxRequest.Request(busy);
            return (new List<object>()).ToList();
        }

        /// <summary>
        /// Only raises ResultadoObtenerBusquedaGenerica; no request is made.
        /// </summary>
        public void ObtenerBusquedaGenerica()
        {
            if (ResultadoObtenerBusquedaGenerica != null)
                ResultadoObtenerBusquedaGenerica(this, new EventArgs());
        }
        /// <summary>
        /// Does nothing when ControlFoco is empty. Otherwise it waits a fixed 500 ms, and
        /// milisegundos is the delay passed on to the element's Foco.
        /// </summary>
        public void EnviarFoco(int milisegundos = 0)
        {
            EventHandler setearFoco = null;
            if (!string.IsNullOrEmpty(ControlFoco))
            {
                int tiempoEspera = 500;
                //se le coloco tiempo de espera por el binding, a veces no alcansa a enviar el foco
                Tools.TimerUnaSolaVez(tiempoEspera, setearFoco = (sen, arg) => EnviarFocoPrimerControlEditable(milisegundos));
            }
        }
        /// <summary>
        /// Looks up ControlFoco in the page content's first child or in the popup's DockPanel
        /// content, then calls its reflected Foco(int). A name that is not found is ignored.
        /// </summary>
        private void EnviarFocoPrimerControlEditable(int milisegundos)
        {
            object control = null;
            if (PaginaBase != null)
            {
                control = ((PaginaBase)PaginaBase.contenido.Children[0]).FindName(ControlFoco);
            }
            else if (PopupBase != null)
            {
                control = ((DockPanel)PopupBase.Content).FindName(ControlFoco);
            }

            if (control != null)
            {
                control.GetType().GetMethod("Foco").Invoke(control, new object[] { milisegundos });
            }
        }
        public void LanzarEventoResultadoBusqueda()
        {
            if (ResultadoBusqueda != null)
                ResultadoBusqueda(this, new EventArgs());
        }
       
        public ctrlMensajeFoco MensajeNuevo
        {
          get { return _mensajeNuevo; }
          set { _mensajeNuevo = value; }
        }
        /// <summary>
        /// Hides the notification only when its text contains "BAJA", so an "ALTA: Registro NUEVO."
        /// banner is left visible.
        /// </summary>
        public void OcultarBaja()
        {
            if (this.PaginaBase != null)
            {
                if (this.PaginaBase.Notificacion.txtValor.Text.IndexOf("BAJA") != -1)
                {
                    this.PaginaBase.Notificacion.Grid.Visibility = Visibility.Collapsed;
                }
            }
            else if (PopupBase != null)
            {
                if (MensajeNuevo != null)
                    if (MensajeNuevo.Text.IndexOf("BAJA") != -1)
                    {
                        MensajeNuevo.Visibility = Visibility.Collapsed;
                    }
            }
        }
        /// <summary>
        /// The page notification is preferred; the popup banner is used only when there is no
        /// PaginaBase and MensajeNuevo is set.
        /// </summary>
        public void MostrarBaja(string fecha)
        {
            if (this.PaginaBase != null)
            {
                this.PaginaBase.Notificacion.txtValor.Text = string.Format("BAJA: {0} no se acepta capturarlo en otras pantallas.", fecha);
                //Se ajusta automaticamente el ancho a 500
                this.PaginaBase.Notificacion.Width = 500;
                this.PaginaBase.Notificacion.Grid.Visibility = Visibility.Visible;
            }
            else
            {
                if (PopupBase != null)
                {
                    if (MensajeNuevo != null)
                    {
                        MensajeNuevo.Text = string.Format("BAJA: {0} no se acepta capturarlo en otras pantallas.", fecha);
                        MensajeNuevo.Visibility = Visibility.Visible;
                    }

                }
            }
        }
        /// <summary>
        /// Besides the banner, sets EsNuevoRegistro on the page or popup, so the host knows the
        /// form holds an unsaved record.
        /// </summary>
        public void MostrarNuevo()
        {
            if (this.PaginaBase != null)
            {
                this.PaginaBase.Notificacion.txtValor.Text = "ALTA: Registro NUEVO.";
                //Se ajusta automaticamente el ancho a 140
                this.PaginaBase.Notificacion.Width = 140;
                this.PaginaBase.Notificacion.Grid.Visibility = Visibility.Visible;
                this.PaginaBase.EsNuevoRegistro = true;
            }
            else
            {
                if (PopupBase != null)
                {
                    if (MensajeNuevo != null)
                    {
                        MensajeNuevo.Text = "ALTA: Registro NUEVO.";
                        MensajeNuevo.Visibility = Visibility.Visible;
                        PopupBase.EsNuevoRegistro = true;
                    }
                }
            }
        }
        /// <summary>
        /// Hides the notification whatever its text, including a BAJA banner, and clears
        /// EsNuevoRegistro. This is why load paths call it before VerificarBaja.
        /// </summary>
        public void OcultarNuevo()
        {
            if (this.PaginaBase != null)
            {
                this.PaginaBase.Notificacion.Grid.Visibility = Visibility.Collapsed;
                this.PaginaBase.EsNuevoRegistro = false;
            }
            else
            {
                if (PopupBase != null)
                {
                    if (MensajeNuevo != null)
                    {
                        MensajeNuevo.Text = "";
                        MensajeNuevo.Visibility = Visibility.Collapsed;
                        PopupBase.EsNuevoRegistro = false;
                    }
                }
                
            }
        }
        /// <summary>
        /// A non-null id replaces IdAnterior. An IdAnterior of null or "0" starts a blank new
        /// record with proposed sub-keys and focus on the key. A loaded record checks BAJA,
        /// rebuilds combos, resets the toolbar with ModificarBarra(false), optionally sends focus,
        /// then calls callbak and raises ResultadoBusqueda. An empty reply calls only callbak.
        /// </summary>
        public void BuscarEntidadPorId(object id = null,bool enviarFoco=true,EventHandler callbak=null)
        {
            if (BuscaEntidad)//Solo se realiza si la pantalla lo requier
            {
                EventHandler calBackFalso = null;
                EventHandler calBackFalso2 = null;
                Grid Layout = (Grid)AdministradorPersistencia.ObtenerPadre(typeof(Grid), this, "LayoutRoot_Fuente");
                OcultarNuevo();
                if (id != null)
                {
                    IdAnterior = id;
                }
                if (IdAnterior != null)
                {
                    if (IdAnterior.ToString() != "0")
                    {
                        AjaxRequest ajaxRequest = new AjaxRequest
                        {
                            Uri = "Control/BuscarEntidadPorIdSL",
                            Params = new Dictionary<string, object>
                            {
                                {"entidad", TipoEntidad.Name},
                                {"id", IdAnterior.ToString()}
                            },
                            AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                            {
                                if (!string.IsNullOrEmpty(a.Result))
                                {
                                    Entidad = JsonManager.ConvertJsonToObject(TipoEntidad, a.Result);
                                    //Se verfica la baja de la entidad
                                    VerificarBaja();
                                    RecargarSubClaves(calBackFalso = new EventHandler(delegate(object ss, EventArgs aa)
                                    {
                                        RecargarComboClave(ss.ToString(), (sen, arg) =>
                                        {
                                            if (PaginaBase != null)
                                                PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                                            if (enviarFoco)
                                                EnviarFoco();
                                            if (callbak != null)
                                                callbak(this, new EventArgs());

                                            if (ResultadoBusqueda != null) ResultadoBusqueda(s, new EventArgs());
                                        });
                                    }));
                                }
                                else
                                {
                                    if (callbak != null)
                                        callbak(this, new EventArgs());
                                }
                            }
                        };
                        ajaxRequest.Request();
                    }
                    else
                    {
                        Entidad = Activator.CreateInstance(TipoEntidad);
                        bool nuevoRegistro = true;
                        // nuevoRegistro makes RecargarSubClaves write the combos' values into the
                        // blank entity's sub-key properties.
                        RecargarSubClaves(calBackFalso2 = new EventHandler(delegate(object ss, EventArgs aa)
                        {
                            RecargarComboClave(ss.ToString(), (sen, arg) =>
                            {
                                MostrarNuevo();
                                Layout.DataContext = Entidad;
                                EnviarFocoClave(Layout);
                            });
                        }), 0, "", nuevoRegistro);
                    }
                    
                }
                else
                {
                    Entidad = Activator.CreateInstance(TipoEntidad);
                    bool nuevoRegistro = true;
                    RecargarSubClaves(calBackFalso2 = new EventHandler(delegate(object ss, EventArgs aa)
                    {
                        RecargarComboClave(ss.ToString(), (sen, arg) =>
                        {
                            MostrarNuevo();
                            Layout.DataContext = Entidad;

                            EnviarFocoClave(Layout);

                            if (callbak != null)
                                callbak(this, new EventArgs());
                        });
                    }), 0, "", nuevoRegistro);
                }
            }
            else
            {
                if (enviarFoco)
                    EnviarFoco();
                if (ResultadoBusqueda != null) ResultadoBusqueda(this, new EventArgs());
            }
        }
        /// <summary>
        /// Writes the server's row count into the page's txtRegistros and passes the raw reply to
        /// ResultdoTotalRegistros. Zero is special-cased because the "#,##" format renders 0 as an
        /// empty string; 12345 shows as "12,345" with the culture's group separator.
        /// </summary>
        public void TotalRegistros()
        {
            PaginaBase pag = (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            if (CosultarTotalRegistros)
            {
                AjaxRequest ajaxRequest = new AjaxRequest
                {
                    Uri = "Control/TotalCount",
                    Params = new Dictionary<string, object>
                {
                     {"entidad", TipoEntidad.Name},
                     {"filtro",""}
                },
                    AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        if (pag != null)
                        {
                            // The reply is parsed as a long only when a page is found; listeners
                            // get the unparsed string either way.
                            long totalRegistros = long.Parse(a.Result);
                            pag.txtRegistros.Text = string.Format("Registros: {0}", totalRegistros==0 ? "0" :totalRegistros.ToString("#,##"));
                        }
                        if (ResultdoTotalRegistros != null)
                            ResultdoTotalRegistros(a.Result, new EventArgs());
                    }
                };
                ajaxRequest.Request();
            }
            else
            {
                if (pag != null)
                    pag.txtRegistros.Text = "Registros: N";//N= no definido
            }
        }

    }
}
