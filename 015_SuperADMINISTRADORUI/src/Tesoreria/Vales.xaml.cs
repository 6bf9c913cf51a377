/*
 * Drives a Silverlight page that captures vales for a selected company and branch, saving them
 * through the ctrlAP persistence control and loading related data with AjaxRequest calls. When the
 * hosting page finishes its requests, the page binds a new Vale and selects the connection's
 * company. It then reloads that company's branches, and in the reload's callback it selects the
 * branch, checks catalog sharing, fetches the next key and reads commission settings. Leaving the
 * folio box with a changed value loads a vale by folio, or switches to new-entry mode when the
 * server returns Id 0. The print button builds XML ticket lines sized to the printer width and
 * passes them to a browser script.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base.Entidades;
using System.Windows.Input;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using System.Windows.Media.Imaging;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using System.Collections.Generic;
using System.Text;
using System.Windows.Browser;
using SuperADMINISTRADOR.UI.Servicios;
using System.Linq;

namespace SuperADMINISTRADOR.UI.Tesoreria
{
    public partial class Vales : PaginaBase
    {
        #region Variables y Propiedades de instancia
        /// <summary>
        /// Guards the one-time wiring done in Vales_Loaded, so those handlers are attached only
        /// while this flag is true.
        /// </summary>
        private bool cargandoForma = true;
        /// <summary>
        /// Selects the line width used by EscribirLineaTique: values 0 and 1 give 56 characters, 2
        /// gives 40 and 3 gives 38.
        /// </summary>
        private int _tipoTiquetera = 1;
        /// <summary>
        /// Checked and set in ctrlAP_AntesGrabarEntidad before saving, so a repeated event while it
        /// is set does not start another save.
        /// </summary>
        private bool _grabando;
        /// <summary>
        /// This field and the next are filled from the "id|id" reply of VerificarComparteCatalogos
        /// whenever a branch with a positive id is checked.
        /// </summary>
        private int _idEmpresaObtieneCatalogo;
        private int _idSucursalObtieneCatalogo;

        /// <summary>
        /// Both properties look up an enclosing element through
        /// AdministradorPersistencia.ObtenerPadre on every access instead of caching it, so each
        /// use repeats the lookup.
        /// </summary>
        private PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); } }
        private Home.Principal Principal { get { return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this); } }
        #endregion

        #region Eventos de la Forma

        #region Constructor
        public Vales()
        {
            this.InitializeComponent();

            // InicializarAP must run after InitializeComponent, because it configures ctrlAP and
            // busy_interes_bancario, which exist only once the XAML is loaded.
            this.InicializarAP();
            #region EventRegion
            this.Loaded += new RoutedEventHandler(Vales_Loaded);
            ctrlAP.AntesGrabarEntidad += new EventHandler(ctrlAP_AntesGrabarEntidad);
            cboEmpresas.Hipervinculo_onClick += new EventHandler(cboEmpresas_Hipervinculo_onClick);
            cboSucursales.Hipervinculo_onClick += new EventHandler(cboSucursales_Hipervinculo_onClick);
            cmbTipoVale.Hipervinculo_onClick += new EventHandler(cmbTipoVale_Hipervinculo_onClick);
            cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);
            cboSucursales.ElementoSeleccionado += new EventHandler(cboSucursales_ElementoSeleccionado);
            cboMoneda.Hipervinculo_onClick += new EventHandler(cboMoneda_Hipervinculo_onClick);

            #endregion
            cboVale.OnControlAdelante += new EventHandler(cboVale_OnControlAdelante);

            cboVale.LostFocus += new RoutedEventHandler(cboVale_LostFocus);

            this.cboVale.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(cboVale_CajaTexto_KeyDown);
        }

        /// <summary>
        /// F2 in the folio box opens the generic SQL search for "Vales" on ctrlAP with an empty
        /// filter.
        /// </summary>
        private void cboVale_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key.Equals(Key.F2))
            {
                SuperADMINISTRADOR.UI.Catalagos.BusquedaGenerica.ServiciosBusquedaGenericaSQL.MostrarBusquedaGenerica(ctrlAP, "Vales", "");
            }
        }


        /// <summary>
        /// Comparing against ValorAnterior means the lookup runs only when the folio text changed
        /// since it was last set, not on every focus loss.
        /// </summary>
        private void cboVale_LostFocus(object sender, RoutedEventArgs e)
        {

            if ((cboVale.Text != cboVale.ValorAnterior))
            {
                BuscarValePorFolio();

            }

        }

        private void cboVale_OnControlAdelante(object sender, EventArgs e)
        {

        }
        #endregion

        #region FormCargada

        /// <summary>
        /// The hosting page's events are wired here instead of in the constructor, because the
        /// PaginaBase ancestor can be found only once the control is in the visual tree.
        /// </summary>
        private void Vales_Loaded(object sender, RoutedEventArgs e)
        {
            if (cargandoForma)
            {

                if (PaginaBase != null)
                {
                    // FormComplete is what starts the company, branch and key setup in
                    // RequestManager_FormComplete; the Print button is hidden here, but its click
                    // is still routed to GenerarTicket.
                    PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                    PaginaBase.btnImprimir_onClick += PaginaBase_btnImprimir_onClick;
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Imprimir, false);
                    //Configuramos la ayuda para la página
                    PaginaBase.AyudaPagina = "Ayuda07-24Tesoreria-Vales.htm";
                }

                //Manejamos excepción al teclear F2 para obtener el tipo de cambio
                txtTipoCambio.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtTipoCambio_CajaTexto_KeyDown);
                lblObtenerTipoCambio.Hipervinculo_onClick += (s, a) =>
                {
                    ColocarTipoCambio();
                };
                //Manejar los eventos del campo de información genérica
                txtInformacionGenerica.Aceptar_Click += new EventHandler(txtInformacionGenerica_Aceptar_Click);
                txtInformacionGenerica.AntesAbrirCaptura += new EventHandler(txtInformacionGenerica_AntesAbrirCaptura);

            }
        }
        #endregion

        #endregion

        #region Controles de cajas de texto, combos etc
        /// <summary>
        /// Builds a fixed ticket from literal lines, then normalizes the markup before printing.
        /// The '*' characters stand in for attribute quotes and become apostrophes at the end,
        /// which keeps the C# literals free of escaped quotes.
        /// </summary>
        private void GenerarTicket()
        {
            StringBuilder texto = new StringBuilder("");

            texto.Append("<?xml version=*1.0* encoding=*utf-8* ?>");
            texto.Append("<Documentos>");
            texto.Append("<Documento>");
            texto.Append(EscribirLineaTique("Fecha: 27/04/2016", true, "right"));
            texto.Append(EscribirLineaTique("Prueba de ticket", true, "center"));
            texto.Append(EscribirLineaTique("Código             Cantidad        Precio        Importe", true, "left"));
            texto.Append(EscribirLineaTique("Subtotal 2,550.25", false, "right"));
            texto.Append("</Documento>");
            texto.Append("</Documentos>");

            string tiqueFinal = texto.ToString();
            // Order matters: '*' becomes an apostrophe, '&' is escaped as an XML entity, and line
            // breaks become spaces so the whole ticket travels as one line into the script call.
            tiqueFinal = tiqueFinal.Replace('*', '\'').Replace("&", "&amp;").Replace("\n", " ").Replace("\r", " ");

            // The callback passed here does nothing; printing always uses ticket type 1 as the
            // last argument.
            EnviarTiqueImprimir("Epson", (aa, ss) =>
            {

                return;
            }, tiqueFinal, 1);
        }


        /// <summary>
        /// Clears the busy indicator and runs the callback before the script call, so the callback
        /// runs even if the browser script fails.
        /// </summary>
        private void EnviarTiqueImprimir(String nombreTiquetera, EventHandler callback, string tiqueFinal, long idComprobante = 0)
        {
            busy_interes_bancario.IsBusy = false;
            // Inside the script call, double quotes in the ticket are replaced with "@@comilla" so
            // they cannot close the JavaScript string literal built around the ticket text.
            if (callback != null) callback(this, new EventArgs());

            //3 = 38 caracteres
            HtmlPage.Window.Eval(String.Format("ImprimirTique(\"{0}\",\"{1}\",\"{2}\")", nombreTiquetera, tiqueFinal.Replace("\"", "@@comilla"), ""));
        }

        /// <summary>
        /// Returns one or more &lt;linea&gt; elements with '*' as attribute quotes. Unless
        /// cortarPalabra is true or the text is empty, longer text is wrapped at word boundaries to
        /// the width chosen by _tipoTiquetera.
        /// </summary>
        private string EscribirLineaTique(string strDato, bool bBold = false, string strAlign = "left", bool cortarPalabra = false)
        {
            int intBold = 0;
            int caracteres = 0;

            // Each case sets the maximum characters per printed line; any other value leaves
            // caracteres at 0.
            switch (_tipoTiquetera)
            {
               case 0:
                case 1:
                    caracteres = 56;
                    break;
                case 2:
                    caracteres = 40;
                    break;
                case 3:
                    caracteres = 38;
                    break;
            }



            StringBuilder linea = new StringBuilder();
            if (bBold)
                intBold = 1;

            // Example at width 56: twelve four-letter words joined by spaces make 59 characters.
            // The first pass keeps eleven words (54 characters) and emits them, which leaves "
            // word"; the leading space is dropped, and the remaining 4 characters fit, so they
            // become a second line.
            if (!cortarPalabra && strDato != "")
            {
                while (strDato.Length > caracteres)
                {
                    string[] arreglo = strDato.Split(' ');
                    string textoSeparar = string.Empty;
                    // A word is added only while the candidate line including the joining space
                    // stays under the width, so an emitted line holds at most width minus one
                    // characters. The first word's test also counts a leading space.
                    foreach (string parteTexto in arreglo)
                        if ((textoSeparar + " " + parteTexto).Length < caracteres)
                            if (!string.IsNullOrEmpty(textoSeparar))
                                textoSeparar = textoSeparar + " " + parteTexto;
                            else
                                textoSeparar += parteTexto;
                        else
                            break;

                    linea.Append(string.Format("<linea underline=*0* align=*{0}* bold=*{1}*>{2}</linea>", strAlign, intBold.ToString(), textoSeparar));
                    // Cuts the emitted words from the front; this relies on textoSeparar being an
                    // exact prefix of strDato, which holds because words are rejoined with single
                    // spaces.
                    strDato = strDato.Substring(textoSeparar.Length, (strDato.Length - textoSeparar.Length));
                    if (!string.IsNullOrEmpty(strDato))
                    {
                        // Drops the one space that separated the emitted words from the rest, so
                        // the next line does not start with a blank.
                        if (strDato.Substring(0, 1).Equals(" "))
                            strDato = strDato.Substring(1, (strDato.Length - 1));
                    }
                }

                // The remainder that fits within the width, or the whole text when it was short,
                // becomes the final element.
                if (!string.IsNullOrEmpty(strDato))
                    linea.Append(string.Format("<linea underline=*0* align=*{0}* bold=*{1}*>{2}</linea>", strAlign, intBold.ToString(), strDato));

                return linea.ToString();
            }
            else
                return "<linea underline=*0* align=*" + strAlign + "* bold=*" + intBold.ToString() + "*>" + strDato + "</linea>";
        }

        /// <summary>
        /// Loads the vale matching the folio typed in cboVale for the selected company and branch.
        /// int.Parse throws FormatException when Valor is not an integer, so the request is then
        /// never sent.
        /// </summary>
        private void BuscarValePorFolio()
        {
            int idEmpresa = cboEmpresas.SelectedId;
            int idSucursal = cboSucursales.SelectedId;

            AjaxRequest request = new AjaxRequest
            {
                Uri = "Tesoreria/BuscarValePorFolio",
                Params = new Dictionary<string, object>
                {
                    { "idEmpresa", cboEmpresas.SelectedId }, 
                    { "idSucursal", cboSucursales.SelectedId },
                    { "folio", int.Parse(cboVale.Valor)},
                },
                AjaxResponse = (s, a) =>
                {
                    Vale entVale = (Vale)JsonManager.ConvertJsonToObject(typeof(Vale), a.Result);

                    ctrlAP.Entidad = entVale;
                    LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                    ctrlAP.OcultarNuevo();
                    // An Id of 0 in the reply means no vale has that folio, so the form switches
                    // to new-entry mode with today's date and fresh generic information whose Alta
                    // is now.
                    if (entVale.Id == 0)
                    {
                        ctrlAP.MostrarNuevo();
                        txtFecha.Fecha = DateTime.Now;
                        ((Vale)ctrlAP.Entidad).InformacionGenerica = new InformacionGenerica()
                        {
                            Alta = DateTime.Now
                        };
                    }
                }
            };
            // Unlike the other requests in this page, this one goes through the page's
            // RequestManager.
            request.Request(null, this.RequestManager);
        }
        #region TiposCambio

        //Catalogos generales
        #region Monedas
        #endregion
        #endregion

        #region BusquedaGenerica
        #endregion

        #region Vales
        #endregion
        #endregion

        #region comboTypeahead Events
        #region Empresas
        #region TiposVale

        private void cmbTipoVale_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Opens the generic catalog editor bound to cmbTipoVale for TipoVale entities, sorted
            // by Clave.
            ctrlCatalogoGenerico ventana = new ctrlCatalogoGenerico(cmbTipoVale);
            ventana.Icono = new Image
            {
                Source = new BitmapImage(new Uri("../Content/imagenes/menuusuario/mnuClientesDeudores.png", UriKind.Relative))
            };
            ventana.Titulo = "Tipos de Vale (Altas, Bajas, Cambios, Consulta y/o Impresión)";
            ventana.CampoOrdenar = "Clave";
            ventana.Width = 574;
            ventana.EtiquetaClave = "Tipos de Vale";
            ventana.EtiquetaTotales = "Tipos de Vales";
            ventana.TituloReporte = "Tipos de Vale";
            ventana.TipoEntidad = typeof(TipoVale);
            ventana.TipoEntidadLista = typeof(ListaTipoVale);

            // Both columns are unique: a positive integer Clave of length 2 and a 20-character
            // Nombre.
            ventana.Columnas = new ListaColumnaGrid()
            {
                new ColumnaGrid { Unico = true, TipoEditor = enumTipoEditor.Numerico, Encabezado = "Clave", EsObligatorio = false, Longitud = 2, TipoDato = enumTipoDato.EnteroPositivo, PropiedadMapeo = "Clave" },
                new ColumnaGrid { Unico = true, TipoEditor = enumTipoEditor.Numerico, Encabezado = "Nombre", EsObligatorio = false, Longitud = 20, TipoDato = enumTipoDato.Texto, Width = 470, PropiedadMapeo = "Nombre" }
            };

            ventana.Show();


        }
        #endregion
        #region Monedas
        private void cboMoneda_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Monedas");
        }

        #endregion
        private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Branches are reloaded with a filter on the chosen company id. For example, company 4
            // gives "entidad.Empresa.Id =4"; catalog sharing is checked only after the reload
            // finishes.
            cboSucursales.Recargar("entidad.Empresa.Id =" + ((ConsultaGenerica)cboEmpresas.SelectedItem).Id, (s, a) =>
            {
                cboSucursales.Foco();
                VerificarComparteCatalogos();
            }, null);
        }

        private void cboSucursales_ElementoSeleccionado(object sender, EventArgs e)
        {
            VerificarComparteCatalogos();
        }
        #endregion

        #region Sucursales
        private void cboSucursales_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Sucursales");
        }
        #endregion

        #region Empresas
        private void cboEmpresas_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Empresas");
        }
        #endregion
        #endregion

        #region ControlPersistenciaGenerico
        /// <summary>
        /// ctrlAP raises this before saving; the handler starts the save itself through
        /// EjecutarGrabar.
        /// </summary>
        private void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            if (!this._grabando)
            {
                this._grabando = true;
          
                ctrlAP.EjecutarGrabar();
            }


        }
        #endregion

        #region Interes Bancario
        private void txtTipoCambio_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key.Equals(Key.F2))
            {
                ColocarTipoCambio();
            }
        }

        /// <summary>
        /// Does nothing while the date box is empty. Otherwise it shows the busy indicator and asks
        /// the exchange-rate service for the rate on that date's year, month and day.
        /// </summary>
        private void ColocarTipoCambio()
        {
            if (!string.IsNullOrEmpty(txtFecha.Text))
            {
                busy_interes_bancario.IsBusy = true;

                Servicios.ServiciosTiposCambio.ObtenerTipoCambioBANXICO((ss, aa) =>
                {
                    busy_interes_bancario.IsBusy = false;

                    txtTipoCambio.Text = ss.ToString();
                    // A rate of 0 means the service has none for that date, so the user is asked
                    // whether to open an external rate page; only the Yes button opens it.
                    if (decimal.Parse(ss.ToString()) == 0)
                    {
                        CajaAlerta.Mostrar(string.Format("Para el día {0} no hay Tipo de Cambio indicado en BANXICO. ¿Desea ver la página del SAT con los Tipos de Cambio para confirmar?", txtFecha.Fecha.Value.ToString()), enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.YesNoCancel, (s, a) =>
                        {
                            if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Yes))
                            {
                                HtmlPage.Window.Eval("window.open(\"http://www.sat.gob.mx/informacion_fiscal/tablas_indicadores/Paginas/tipo_cambio.aspx\")");
                            }

                        },
                        width: 270);
                    }
                }, txtFecha.Fecha.Value.Year, txtFecha.Fecha.Value.Month, txtFecha.Fecha.Value.Day);

            }
        }
        #endregion

        #region RequestManager
        /// <summary>
        /// Runs after the hosting page finishes its requests: the form is bound to a new Vale and
        /// the company is set from the connection data.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad = new Vale();

            cboEmpresas.SelectedId = Principal.DatosConexion.idEmpresa;
            // The branch can be selected only after the branch list for that company has loaded,
            // so selection and the calls that depend on it run inside this callback.
            cboSucursales.Recargar("entidad.Empresa.Id =" + Principal.DatosConexion.idEmpresa, (sss, aaa) =>
            {
                cboSucursales.SelectedId = Principal.DatosConexion.idSucursal;
                VerificarComparteCatalogos();
                SiguienteClaveporEmpresaSucursal(Principal.DatosConexion.idEmpresa, Principal.DatosConexion.idSucursal);
                BuscarOpcionesEspeciales();
            }, null);
        }

        
    /// <summary>
    /// Asks the server for the next vale key of the company and branch, puts the page in new-entry
    /// mode with today's date, and stores the parsed key in Clave. A non-integer reply makes
    /// int.Parse throw.
    /// </summary>
    public void SiguienteClaveporEmpresaSucursal(int idEmpresa, int idSucursal)
    {
        AjaxRequest request = new AjaxRequest
        {
            Uri = "Tesoreria/SiguienteClaveValeporEmpresaSucursal",
            Params = new Dictionary<string, object>
                {
                    { "idEmpresa", idEmpresa },
                    { "idSucursal", idSucursal }
                },
            AjaxResponse = (s, a) =>
            {
                // The reply handler writes into whatever entity ctrlAP holds when it arrives,
                // which after FormComplete is the new Vale bound there.
                ctrlAP.MostrarNuevo();
                txtFecha.Fecha = DateTime.Now;
                ((Vale)ctrlAP.Entidad).Clave = int.Parse(a.Result.ToString());
                ((Vale)ctrlAP.Entidad).InformacionGenerica = new InformacionGenerica()
                {
                    Alta = DateTime.Now
                };

            }
        };
            request.Request(null, (RequestManager)null);
    }


    #endregion

    #region MetodosGeneralesEspecificos
    /// <summary>
    /// Runs only when a branch with a positive id is selected. It asks the server which company and
    /// branch supply that branch's catalogs.
    /// </summary>
    private void VerificarComparteCatalogos()
        {
            if (cboSucursales.SelectedId > 0)
            {
                AjaxRequest request = new AjaxRequest
                {
                   Uri= "Configuracion/VerificarComparteCatalogos",
                   Params= new Dictionary<string,object> { { "idSucursal", cboSucursales.SelectedId } },
                   AjaxResponse=(s,a)=>
                   {
                        // The reply is expected as "companyId|branchId"; for example "2|7" stores
                        // 2 and 7. A reply without a '|' makes resultado[1] throw.
                        string[] resultado = a.Result.Split('|');
                        this._idEmpresaObtieneCatalogo = int.Parse(resultado[0]);
                        this._idSucursalObtieneCatalogo = int.Parse(resultado[1]);
                        
                   }
                };
                request.Request(null, (RequestManager)null);
            }
        }
        #endregion

        #region Información Genérica 

        /// <summary>
        /// Before the generic information editor opens, it receives the bound vale's
        /// InformacionGenerica, or a new one when that is null, together with the button bar and
        /// ctrlAP.
        /// </summary>
        void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e)
        {
            txtInformacionGenerica.EntidadInformacionGenerica = ((Vale)LayoutRoot_Fuente.DataContext).InformacionGenerica;
            if (((Vale)LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
            {
                txtInformacionGenerica.EntidadInformacionGenerica = new InformacionGenerica();
            }

            txtInformacionGenerica.Barra = PaginaBase.ObtenerBarraBotones();
            txtInformacionGenerica.Ap = ctrlAP;

        }


        /// <summary>
        /// The editor passes the accepted InformacionGenerica as sender, and it is written back
        /// onto the vale bound to the form.
        /// </summary>
        void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
        {
            ((Vale)LayoutRoot_Fuente.DataContext).InformacionGenerica = (InformacionGenerica)sender;
        }

        #endregion

        #region Barrra de Botones
        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            GenerarTicket();
        }
        #endregion

        #region OpcionesEspeciales
        /// <summary>
        /// Requests the commission settings for the selected company and branch and splits the
        /// message of the returned ServerResult on '|'.
        /// </summary>
        private void BuscarOpcionesEspeciales()
        {
            new AjaxRequest
            {
                Uri = "Tesoreria/ObtenerConfiguracionesComisiones",
                Params = new Dictionary<string, object> {
                    { "iEmpresa", cboEmpresas.SelectedId },
                    { "iSucursal", cboSucursales.SelectedId },
                },
                AjaxResponse = (s, a) =>
                {
                    ServerResult resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    string[] listaResultado = resultado.message.Split('|');
                }
            }.Request(null, (RequestManager)null);
        }
        #endregion

        #region InicializarAP
        /// <summary>
        /// Configures ctrlAP for Vale entities. Focus goes to txtDescripcion, cboVale holds the key
        /// mapped to the Clave property, and cboEmpresas and cboSucursales act as sub-keys.
        /// </summary>
        private void InicializarAP()
        {
            ctrlAP.Busy = busy_interes_bancario;
            ctrlAP.TipoEntidad = typeof(Vale);
            ctrlAP.TipoEntidadLista = typeof(ListaVale);

            ctrlAP.ControlFoco = "txtDescripcion";
            ctrlAP.ControlClave = "cboVale";
            ctrlAP.PropiedadClave = "Clave";
            ctrlAP.SubClaves = "cboEmpresas,false|cboSucursales,true";

            ctrlAP.ResultadoObtenerBusquedaGenerica += (s, a) =>
            {
                string filtro = "";
                // The search is limited to the current company and branch; company 1 and branch 3
                // give "obj.Empresa.Id=1 and obj.Sucursal.Id=3".
                filtro = "obj.Empresa.Id=" + cboEmpresas.SelectedId + " and obj.Sucursal.Id=" + cboSucursales.SelectedId;
                string filtroBusqueda = filtro;
                Servicios.ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Tesoreria - Interes Bancario", filtroBusqueda);

            };

            ctrlAP.ResultadoClaveSiguiente += (s, a) =>
            {
            };

            ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);


        }


        /// <summary>
        /// After each search the record count is refreshed, and a vale not yet saved, with Id 0,
        /// gets today's date with no time part.
        /// </summary>
        private void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            ctrlAP.TotalRegistros();
            if (((Vale)ctrlAP.Entidad).Id == 0)
                ((Vale)ctrlAP.Entidad).Fecha = DateTime.Today;
        }
        #endregion

        #region Actualización Cuentas Bancarias

    

    #endregion

        #region Combos
        private void cboMoneda_Loaded(object sender, RoutedEventArgs e)
        {

        }
        #endregion
    }
}
