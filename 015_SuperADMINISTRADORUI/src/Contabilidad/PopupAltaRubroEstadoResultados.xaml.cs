/*
 * Adds a named child item under a given ItemConfigEdoRes parent. The parent's Tipo sets the
 * caption shown on load. On Aceptar, the parent's Tipo also picks which entity is built: a
 * RubroTotal, a Subrubrosubtotal or a Subsubrubro that points at the parent's Id. The entity is
 * serialized to JSON, Base64-encoded and posted with a numeric tipoEntidad to
 * Contabilidad/GuardarRubroSubRubros. On success, the server's Base64 JSON reply is turned into
 * the new ItemConfigEdoRes and passed to DespuesGuardar, and the user can then add another item or
 * close the popup.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using System;
using System.Windows.Controls;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public partial class PopupAltaRubroEstadoResultados : Popup
    {
        #region Variables
        /// <summary>
        /// Parent node passed to the constructor; its Tipo and Id decide what is created and what
        /// it links to.
        /// </summary>
        ItemConfigEdoRes _itemPadre;
        /// <summary>
        /// Caption word set on load from the parent's Tipo and used only for the title and the
        /// label.
        /// </summary>
        string _nombreCatalogo;
        #endregion
        #region Eventos
        public event EventHandler DespuesGuardar;
        #endregion
        #region Constructores
        public PopupAltaRubroEstadoResultados(
            ItemConfigEdoRes itemPadre
            )
        {
            this.InitializeComponent();
            _itemPadre = itemPadre;

            this.Loaded += PopupAltaRubroEstadoResultados_Loaded;
            btnAceptar.Boton_Click += btnAceptar_Boton_Click;
            btnCancelar.Boton_Click += (s, a) => { this.Close(); };
        }
        #endregion
        #region Eventos
        #region Ventana
        void PopupAltaRubroEstadoResultados_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // The caption names the parent's own type, so a SubRubro parent produces the title
            // "Alta de SubRubro".
            switch (_itemPadre.Tipo)
            {
                case enumTipoConfEdoRes.Rubro:
                    _nombreCatalogo = "Rubro";
                    break;
                case enumTipoConfEdoRes.SubRubro:
                    _nombreCatalogo = "SubRubro";
                    break;
                case enumTipoConfEdoRes.SubSubRubro:
                    _nombreCatalogo = "SubSubRubro";
                    break;
            }
            this.Titulo = "Alta de " + _nombreCatalogo;
            fsEtiqueta.Etiqueta = "Alta de " + _nombreCatalogo;

            // Shows the enum name and the parent's name; for example, a SubRubro parent named
            // Ventas reads "SubRubro: Ventas".
            lblPadre.Text = string.Format("{0}: {1}", _itemPadre.Tipo.ToString(), _itemPadre.Nombre);
            txtNombre.Foco(10);
        }
        #endregion
        #region LayoutRoot
        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // An empty or null name never reaches the server; the else branch shows an alert and
            // returns focus to the box.
            if (!string.IsNullOrEmpty(txtNombre.Text)) //Validacion de vacios
            {
                //Creamos Objeto
                RubroTotal rt;
                Subrubrosubtotal sr;
                Subsubrubro ssr;
                string json = "";
                int tipoEntidad = 0;

                // Each case links the new entity to its parent by Id only; the linked object is
                // built with no other field set.
                switch (_itemPadre.Tipo)
                {
                    // A Rubro parent and a Balance parent both produce a RubroTotal under the
                    // BalanceResultado with the parent's Id, sent as tipoEntidad 1.
                    case enumTipoConfEdoRes.Rubro:
                    case enumTipoConfEdoRes.Balance:
                        rt = new RubroTotal
                        {
                            Nombre = txtNombre.Text,
                            BalanceResultado = new BalanceResultado { Id = _itemPadre.Id }
                        };
                        json = Security.Base64Encode(JsonManager.ConvertObjectToJSON(rt));
                        tipoEntidad = 1;
                        break;
                    // A SubRubro parent produces a Subrubrosubtotal under the RubroTotal with that
                    // Id, sent as tipoEntidad 2.
                    case enumTipoConfEdoRes.SubRubro:
                        sr = new Subrubrosubtotal
                        {
                            Nombre = txtNombre.Text,
                            RubroTotal = new RubroTotal { Id = _itemPadre.Id }
                        };
                        json = Security.Base64Encode(JsonManager.ConvertObjectToJSON(sr));
                        tipoEntidad = 2;
                        break;
                    // A SubSubRubro parent produces a Subsubrubro under the Subrubrosubtotal with
                    // that Id, sent as tipoEntidad 3.
                    case enumTipoConfEdoRes.SubSubRubro:
                        ssr = new Subsubrubro
                        {
                            Nombre = txtNombre.Text,
                            Subrubrosubtotal = new Subrubrosubtotal { Id = _itemPadre.Id }
                        };
                        json = Security.Base64Encode(JsonManager.ConvertObjectToJSON(ssr));
                        tipoEntidad = 3;
                        break;
                }


                //Manda a Guardar
                busy_rubro.IsBusy = true;
                // For any Tipo not matched above, json stays empty and tipoEntidad stays 0, and
                // the request is still sent.
                AjaxRequest request = new AjaxRequest
                {
                    Uri = "Contabilidad/GuardarRubroSubRubros",
                    Params = new Dictionary<string, object> { { "tipoEntidad", tipoEntidad }, { "objEntidad", json } },
                    AjaxResponse = (s, a) =>
                    {
                        // Busy is cleared first so the form unlocks whatever the outcome; the
                        // success flag of the ServerResult then picks the branch.
                        busy_rubro.IsBusy = false;
                        ServerResult response = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        if (response.success) //Exito
                        {
                            //Limpiar Caja
                            txtNombre.Text = "";

                            //Gira el Evento
                            ItemConfigEdoRes itemNuevo = (ItemConfigEdoRes)JsonManager.ConvertJsonToObject(typeof(ItemConfigEdoRes), Security.Base64Decode(response.message));
                            if (DespuesGuardar != null) { DespuesGuardar(itemNuevo, new EventArgs()); }
                            //Mensaje
                            string tipo = "Rubro";
                            // The prompt word follows tipoEntidad: the starting value covers 1, 2
                            // gives SubRubro and 3 gives SubSubRubro.
                            if (tipoEntidad == 2){tipo = "SubRubro";}
                            if (tipoEntidad == 3) { tipo = "SubSubRubro"; }
                            // Answering Si clears the box and refocuses it for another entry under
                            // the same parent; No or Cancelar closes the popup.
                            CajaAlerta.Mostrar(
                                "¿Deseas Agregar otro " + tipo + "?",
                                enumTipoAlerta.Pregunta,
                                enumTipoSecuenciaBotones.SiNoCancelar,
                                (ss, aa) => 
                                {
                                    //Respuesta
                                    if ((enumTipoBotonAlerta)ss == enumTipoBotonAlerta.Si)
                                    {
                                        //Limpiar Caja
                                        txtNombre.Text = "";
                                        txtNombre.Foco();
                                    }
                                    else { this.Close(); }
                                },
                                "", "_Aceptar", "_Si", "_No", "_Cancelar", 270d, enumTipoBotonAlerta.Si);
                        }
                        else
                        { //Error
                            // On failure the typed name is kept and focus returns to it, so the
                            // user can retry.
                            CajaAlerta.Mostrar("Error al Guardar", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar,(ss,aa) => { txtNombre.Foco(100); });
                        }
                    }
                };
                request.Request(null, null);
            }
            else
            { CajaAlerta.Mostrar("Debe Indicar un Nombre", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => { txtNombre.Foco(100); }); }
            #endregion
        }
        #endregion
    }
}
