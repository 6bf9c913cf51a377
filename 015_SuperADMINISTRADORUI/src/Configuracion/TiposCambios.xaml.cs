/*
 * Code-behind for a page that looks up, edits and saves the exchange rate of one currency on one
 * day, keyed by the currency combo and the date picker. The constructor wires the persistence
 * administrator and the control events. On the first Loaded event the page hooks the parent page's
 * form-complete event and its button bar. When the form completes, a rate passed in the
 * constructor parameters is loaded once; otherwise the administrator's initial search runs.
 * Choosing a currency or a date calls BuscarTipoCambio, which binds either the stored rate or a
 * blank new one, and saving goes through adminPers_AntesGrabarEntidad.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.ServiceModel;
using SuperADMINISTRADOR.UI.Core;
using System.ServiceModel.Channels;
using VelleLio.Silverlight.Base;
using Microsoft.Maps.MapControl;
using VelleLio.Silverlight.Controls;
using Divelements.SilverlightTools;
using System.Windows.Browser;

using Lite.Library;
using Excel = Lite.ExcelLibrary.SpreadSheet;
using System.IO.IsolatedStorage;
using System.Windows.Controls.Primitives;
using System.Windows.Interactivity;

// Paginas características
using SuperADMINISTRADOR.UI.Home;
using VelleLio.SuperCALCULADORA;
using VelleLio.Silverlight.Controls.EditorHTML;
using SLVisifire.Charts;

using System.Windows.Input;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Controls.Core;


#region Definición del NameSpace

namespace SuperADMINISTRADOR.UI.Configuracion
{
    #region Declaracion de la clase

    public partial class TiposCambios : VelleLio.Silverlight.Controls.PaginaBase
    {

    #endregion
        #region Elementos de la Interface

        
        

        #endregion

        


        #region Variables globales a la clase

    
        /// <summary>
        /// Parent page found through PaginaBases and cached on the first Loaded event, so later
        /// handlers don't walk the container tree again.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase;
        private static EventHandler tvm;

        /// <summary>
        /// Date and currency id taken from the constructor parameters, the date in the yyyyMMdd
        /// form that BuscarTipoCambio parses; RequestManager_FormComplete uses them for one lookup
        /// and then clears both.
        /// </summary>
        string fecha = string.Empty;
        Int32 idMoneda;

        #endregion 

        

        #region Localizar los contenedores padres

        /// <summary>
        /// Walks up the containers on every access to find the enclosing PaginaBase; the Loaded
        /// handler stores the result in the PaginaBase field.
        /// </summary>
        private PaginaBase PaginaBases
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, string.Empty);
            }
        }

        /// <summary>
        /// Enclosing main page, used to open the currency screen from the combo's hyperlink.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal
        {
            get
            {
                return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this, string.Empty);
            }
        }
        #endregion


        #region Constructor de la Clase

        /// <summary>
        /// pParametros has the form "fecha|idMoneda", so a yyyyMMdd string, a bar, then 5 gives
        /// fecha that string and idMoneda 5. An id that doesn't parse leaves idMoneda at 0, which
        /// makes FormComplete skip the direct lookup. An empty string keeps both at their defaults.
        /// </summary>
        public TiposCambios(string pParametros = "")
        {
            InitializeComponent();
            // InicializarAP runs after InitializeComponent because it configures adminPers with
            // controls created from the markup.
            InicializarAP();

            Loaded += TipoCambio_Loaded;
            if (pParametros.Length > 0)
            {
                string[] parametros = pParametros.Split('|');
                fecha = parametros.GetValue(0).ToString();
                Int32.TryParse(parametros.GetValue(1).ToString(), out idMoneda);
            }
            txtUsarVenta.CajaTexto_KeyDown += new EventHandler<System.Windows.Input.KeyEventArgs>(txtUsarVenta_CajaTexto_KeyDown);
            txtUsarCompra.CajaTexto_KeyDown += new EventHandler<System.Windows.Input.KeyEventArgs>(txtUsarCompra_CajaTexto_KeyDown);
            dfFecha.FechaSeleccionada += new EventHandler(dfFecha_FechaSeleccionada);
            // Picking a currency while a date is set reloads the rate for that pair and then
            // returns focus to the date picker.
            cboMoneda.ElementoSeleccionado += (s, a) => { if (dfFecha.Fecha != null && cboMoneda.SelectedId > 0) { BuscarTipoCambio(cboMoneda.SelectedId, ((DateTime)dfFecha.Fecha).ToString("yyyyMMdd"), (ss, aa) => { dfFecha.Foco(100); }); } };
        }

        #endregion

        private bool _loaded = false;
        /// <summary>
        /// The _loaded flag keeps the wiring below to a single run, so the handlers are not
        /// subscribed a second time if Loaded fires again.
        /// </summary>
        void TipoCambio_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {

                PaginaBase = PaginaBases;
                if (PaginaBase != null)
                {
                    PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

                    PaginaBase.AyudaPagina = "Ayuda01-04Configuracion-Monedas-Tipos-Cambio.htm";
                    PaginaBase.ObtenerBarraBotones().btnNuevo_onClick += new EventHandler(TiposCambios_btnNuevo_onClick);
                    PaginaBase.ObtenerBarraBotones().btnOtro_onClick += new EventHandler(TiposCambios_btnOtro_onClick);
                    // Every toolbar button is hidden except print; the save and new state is
                    // switched later through ModificarBarra.
                    PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Impresion, true);

                    PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);



                }
                _loaded = true;
            }

        }

        /// <summary>
        /// Runs after the parent form completes. A lookup requested through the constructor
        /// parameters runs once and its values are reset, so any later FormComplete falls through
        /// to the administrator's initial search, which ends with focus on the currency combo.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            if(idMoneda > 0  && !String.IsNullOrEmpty(fecha))
            {
                BuscarTipoCambio(this.idMoneda, fecha);
                idMoneda = 0;
                fecha = "";
            }else
                adminPers.ObtenerEntidad(enumTipoBusquedaEntidad.Inicial, 0, "", busy_tipos_de_cambio, (s, a) => { cboMoneda.Foco(700); });
        }

        /// <summary>
        /// The "other" button only sends focus back to the date picker, so a new date can be typed.
        /// </summary>
        void TiposCambios_btnOtro_onClick(object sender, EventArgs e)
        {
            dfFecha.Foco(0);
        }
        void TiposCambios_btnNuevo_onClick(object sender, EventArgs e)
        {
            ObtenerSiguienteFecha();
        }

        /// <summary>
        /// F2 fills the purchase rate from ServiciosTiposCambio for the year, month and day of the
        /// chosen date. The busy indicator is cleared in the callback before the text is set and
        /// focused.
        /// </summary>
        void txtUsarCompra_CajaTexto_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key.Equals(System.Windows.Input.Key.F2))
            {
                busy_tipos_de_cambio.IsBusy = true;
                ServiciosTiposCambio.ObtenerTipoCambioBANXICO((ss, aa) => { busy_tipos_de_cambio.IsBusy = false; txtUsarCompra.Text = ss.ToString(); txtUsarCompra.Foco(50); }, ((DateTime)dfFecha.Fecha).Year, ((DateTime)dfFecha.Fecha).Month, ((DateTime)dfFecha.Fecha).Day);

            }
        }

        /// <summary>
        /// Same as the purchase box, but for the sale rate.
        /// </summary>
        void txtUsarVenta_CajaTexto_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
           if (e.Key.Equals(System.Windows.Input.Key.F2))
            {
                busy_tipos_de_cambio.IsBusy = true;
               ServiciosTiposCambio.ObtenerTipoCambioBANXICO((ss, aa) => { busy_tipos_de_cambio.IsBusy = false; txtUsarVenta.Text = ss.ToString(); txtUsarVenta.Foco(50); }, ((DateTime)dfFecha.Fecha).Year, ((DateTime)dfFecha.Fecha).Month, ((DateTime)dfFecha.Fecha).Day);
                 
                  
                 
               
            }
        }

        /// <summary>
        /// Requires both a date and a currency before searching, then moves focus to the sale rate
        /// box.
        /// </summary>
        void dfFecha_FechaSeleccionada(object sender, EventArgs e)
        {
            if ((dfFecha.Fecha != null) && (cboMoneda.SelectedId > 0))
            {
                BuscarTipoCambio(cboMoneda.SelectedId, ((DateTime)dfFecha.Fecha).ToString("yyyyMMdd"), (s, a) => { txtUsarVenta.Foco(100); });
            }
        }


        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            // The print popup is opened without an argument.
            PopupImpresionTipoCambio popupImpresionTipoCambio = new PopupImpresionTipoCambio(null);

            popupImpresionTipoCambio.Show();
           
        }

        /// <summary>
        /// Edits the InformacionGenerica of the current entity in a popup; on Aceptar, the popup's
        /// result, passed as sender, is written back onto the entity.
        /// </summary>
        void  txtInformacionGenerica_Hipervinculo_onClick(object sender, EventArgs e)
        {
            VelleLio.Silverlight.Controls.ctrlInformacionGenerica popupInformacionGenerica = new VelleLio.Silverlight.Controls.ctrlInformacionGenerica(((SuperADMINISTRADOR.UI.Core.TipoCambio)adminPers.Entidad).InformacionGenerica, PaginaBase.ObtenerBarraBotones(), adminPers);

            popupInformacionGenerica.Aceptar_Click += new EventHandler(popupInformacionGenerica_Aceptar_Click);

            popupInformacionGenerica.Show();
        }

        void popupInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
        {
            ((SuperADMINISTRADOR.UI.Core.TipoCambio)adminPers.Entidad).InformacionGenerica = (SuperADMINISTRADOR.UI.Core.InformacionGenerica)sender;
        }

        
        void etiqueta1_Hipervinculo_onClick(object sender, EventArgs e)
        {

         // Opens the external exchange-rate page in a new browser window through a JavaScript
         // eval.
         System.Windows.Browser.HtmlPage.Window.Eval("window.open('http://www.banxico.org.mx/tipcamb/tipCamMIAction.do?idioma=sp')");
            
        }

        void  cboMoneda_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PaginaPrincipal.AbrirPantalla("Monedas");
        }



        /// <summary>
        /// New-record flow: it puts the selected currency's id on the bound TipoCambio, then asks
        /// the server for the next key for the currency code in cboMoneda.Text. The reply is parsed
        /// as a date into the picker, and the bound record's Id is reset to 0.
        /// </summary>
        void ObtenerSiguienteFecha()
        {
            ((SuperADMINISTRADOR.UI.Core.TipoCambio)this.LayoutRoot_Fuente.DataContext).Moneda = new SuperADMINISTRADOR.UI.Core.Moneda() { Id = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboMoneda.SelectedItem).Id };


            AjaxRequest Request = new AjaxRequest();
            Request.Uri = "Configuracion/BuscarSiguienteClaveTipoCambio";
            Request.Params = new Dictionary<string, object>() { { "claveMoneda", cboMoneda.Text } };
            Request.AjaxResponse += (s, a) =>
            {
                dfFecha.Fecha = DateTime.Parse(a.Result);
                ((SuperADMINISTRADOR.UI.Core.TipoCambio)this.LayoutRoot_Fuente.DataContext).Id = 0;
            };

            Request.Request(null, RequestManager);
        }

        /// <summary>
        /// fecha must be yyyyMMdd; an empty value does nothing, and the callback is not invoked
        /// then. A found rate is bound with the toolbar set for an existing record. Without one, a
        /// blank record is bound with the toolbar set for a new one. The optional callback runs in
        /// both branches after binding.
        /// </summary>
        void BuscarTipoCambio(int idMoneda, string fecha, EventHandler callback = null)
        {
            if (!string.IsNullOrEmpty(fecha))
            {
                busy_tipos_de_cambio.IsBusy = true;
                ServiciosTipoCambio.ObtenerTipoCambio(idMoneda, fecha, (s, a) =>
                                                                           {
                                                                                busy_tipos_de_cambio.IsBusy = false;
                                                                                if (s != null)
                                                                                {
                                                                                    adminPers.OcultarNuevo();
                                                                                    // DataContext and adminPers.Entidad are kept
                                                                                    // pointing at the same object, so the form and the
                                                                                    // administrator work on one record.
                                                                                    LayoutRoot_Fuente.DataContext = s;
                                                                                    adminPers.Entidad = s;
                                                                                    PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                                                                                }
                                                                                else
                                                                                {
                                                                                    adminPers.MostrarNuevo();
                                                                                    // The date is rebuilt from the yyyyMMdd string:
                                                                                    // characters 0-3 give the year, 4-5 the month and
                                                                                    // 6-7 the day.
                                                                                    TipoCambio info = new TipoCambio() { Moneda = new Moneda() { Id = idMoneda }, Fecha = new DateTime(Convert.ToInt32(fecha.Substring(0, 4)), Convert.ToInt32(fecha.Substring(4, 2)), Convert.ToInt32(fecha.Substring(6, 2))) };
                                                                                    LayoutRoot_Fuente.DataContext = info;
                                                                                    adminPers.Entidad = info;
                                                                                    PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                                                                                }
                                                                                if (callback != null) callback.Invoke(null, new EventArgs());
                                                                           });
            }
        }


        /// <summary>
        /// Configures the persistence administrator: Fecha is the key property with the currency
        /// combo as sub-key, the generic search opens under the given screen name, and focus
        /// returns to the date after each save.
        /// </summary>
        void InicializarAP()
        {
            adminPers.ResultadoBusqueda += new EventHandler(adminPers_ResultadoBusqueda);
            adminPers.AntesGrabarEntidad += new EventHandler(adminPers_AntesGrabarEntidad);
            adminPers.DespuesGrabarEntidad += (s, a) => { dfFecha.Foco(250); };
            adminPers.Busy = busy_tipos_de_cambio;
            adminPers.TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.TipoCambio);
            adminPers.TipoEntidadLista = typeof(SuperADMINISTRADOR.UI.Core.ListaTipoCambio);
            adminPers.BuscarClave = false;
            adminPers.PropiedadClave = "Fecha";
            adminPers.SubClaves = "cboMoneda,false";
            adminPers.ResultadoObtenerBusquedaGenerica += (s, a) => { ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Configuracion-Monedas-TiposCambios"); };
        }

        /// <summary>
        /// Runs before the administrator saves. A missing currency or date shows an alert, focuses
        /// that field and stops the save.
        /// </summary>
        void adminPers_AntesGrabarEntidad(object sender, EventArgs e)
        {

            decimal usarVenta = 0, usarCompra = 0;

            if (cboMoneda.SelectedId == 0)
            {
                CajaAlerta.Mostrar(cboMoneda.TextoObligatorio, enumTipoAlerta.Info, enumTipoSecuenciaBotones.AceptarCancelar, (s, a) => { cboMoneda.Foco(100); }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
                return;
            }
            else if (dfFecha.Fecha == null)
            {
                CajaAlerta.Mostrar(dfFecha.TextoObligatorio, enumTipoAlerta.Info, enumTipoSecuenciaBotones.AceptarCancelar, (s, a) => { dfFecha.Foco(100); }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
                return;
            }
            else if (dfFecha.Fecha == null)
            {
                CajaAlerta.Mostrar(dfFecha.TextoObligatorio, enumTipoAlerta.Info, enumTipoSecuenciaBotones.AceptarCancelar, (s, a) => { dfFecha.Foco(100); }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
                return;
            }



            // A rate that doesn't parse as a decimal, including an empty box, is saved as 0.
            decimal.TryParse(txtUsarVenta.Text, out usarVenta);
            decimal.TryParse(txtUsarCompra.Text, out usarCompra);
            // The entity returned by the service replaces the bound one, and the toolbar switches
            // to the existing-record state.
            ServiciosTipoCambio.GuardarTipoCambio((int)cboMoneda.SelectedId, ((DateTime)dfFecha.Fecha).ToString("yyyyMMdd"), usarVenta, usarCompra, (s, a) =>
                                                                                                                                                                         {
                                                                                                                                                                             adminPers.OcultarNuevo();
                                                                                                                                                                             LayoutRoot_Fuente.DataContext = s;
                                                                                                                                                                             adminPers.Entidad = s;
                                                                                                                                                                             PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                                                                                                                                                                         });

        }

        /// <summary>
        /// After an administrator search, refreshes the record count and binds the found entity to
        /// the form.
        /// </summary>
        void adminPers_ResultadoBusqueda(object sender, EventArgs e)
        {
            adminPers.TotalRegistros();
            LayoutRoot_Fuente.DataContext = (SuperADMINISTRADOR.UI.Core.TipoCambio)adminPers.Entidad;
        }
    }
}
#endregion
