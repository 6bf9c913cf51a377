/*
 * Runs the currency maintenance page. It hands record search, navigation and duplicate checks to
 * the ctrlAP persistence control, and each loaded currency becomes the data context of
 * LayoutRoot_Fuente. Each search result rebinds the form, refreshes the amount-in-words example
 * and switches the foreign-currency fields on or off from the currency type. Parent-page hooks
 * (print, form completion, help page) are attached on the first Loaded event only, because they
 * need the page to be inside its parent tree. The exchange-rate links open other screens, and a
 * flag stops a second exchange-rate window from opening while one is open.
 */
using System;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Home;
namespace SuperADMINISTRADOR.UI.Configuracion
{
    public partial class Monedas : PaginaBase
    {
        /// <summary>
        /// Set by the first Loaded event so that later Loaded events do not subscribe the
        /// parent-page handlers again.
        /// </summary>
        bool _cargo = false;
        #region Propiedades
        /// <summary>
        /// Walks up the visual tree to the enclosing Principal shell, which opens other screens by
        /// title.
        /// </summary>
        private Principal PaginaPrincipal
        {
            get
            {
                return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this);
            }
        }
        /// <summary>
        /// The nearest PaginaBase ancestor supplies the request manager, button bar and help page;
        /// it is null when the page has no such parent.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }
        #endregion
        #region Constructores
        public Monedas()
        {
            // Required to initialize variables
            InitializeComponent();

            //ctrlAP
            InicializarAP();

            // The language combo is filled before any record is bound, so cboIdioma.SelectedId has
            // items to match against.
            CargarComboIdioma();

            this.Loaded += new RoutedEventHandler(Moneda_Loaded);

            // The generic-information control is given its entity just before it opens, and the
            // edited result is written back on Aceptar.
            txtInformacionGenerica.Aceptar_Click += new EventHandler(txtInformacionGenerica_Aceptar_Click);
            txtInformacionGenerica.AntesAbrirCaptura += new EventHandler(txtInformacionGenerica_AntesAbrirCaptura);

            lblTiposCambioDirecto.Hipervinculo_onClick += new EventHandler(lblTiposCambioDirecto_Hipervinculo_onClick);
        }
        #endregion
        #region Eventos
        void Moneda_Loaded(object sender, RoutedEventArgs e)
        {
          // The Loaded event can fire more than once, so without this guard each handler below
          // would run several times per click.
          if (_cargo)
            return;

          _cargo = true;
          PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);

          lblTiposCambio.Hipervinculo_onClick += new EventHandler(lblTiposCambio_Hipervinculo_onClick);

          if (PaginaBase != null)
          {
            // When the parent form finishes loading, FormComplete loads the first record. Without
            // this subscription the page would open empty.
            this.PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            this.PaginaBase.AyudaPagina = "Ayuda01-04Configuracion-Monedas.htm";
          }

          //Eventos
          txtNombrePlurar.CajaTexto_TextChanged += new EventHandler(txtNombrePlurar_CajaTexto_TextChanged);
          txtLeyendaCentavos.CajaTexto_TextChanged += new EventHandler(txtLeyendaCentavos_CajaTexto_TextChanged);
        }
        private void lblTiposCambioDirecto_Hipervinculo_onClick(object sender, EventArgs e)
        {
          // Builds the parameter for the exchange-rate screen as today's date in yyyyMMdd form, a
          // pipe, and the Id of the selected currency key.
          string param = DateTime.Now.ToString("yyyyMMdd") + "|" + cboClave.SelectedId;
          PaginaPrincipal.AbrirPantalla("Tipos de Cambio", true, null, param);
        }
        void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e)
        {
          // Reads the currently bound currency. After a search this is the same object as
          // ctrlAP.Entidad, because ctrlAP_ResultadoBusqueda puts that entity into the
          // DataContext.
          txtInformacionGenerica.EntidadInformacionGenerica = ((SuperADMINISTRADOR.UI.Core.Moneda)LayoutRoot_Fuente.DataContext).InformacionGenerica;

          // A currency with no generic information gets a fresh empty one, so the capture control
          // never edits null.
          if (((SuperADMINISTRADOR.UI.Core.Moneda)LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
            txtInformacionGenerica.EntidadInformacionGenerica = new SuperADMINISTRADOR.UI.Core.InformacionGenerica();

          txtInformacionGenerica.Barra = PaginaBase.ObtenerBarraBotones();
          txtInformacionGenerica.Ap = ctrlAP;
        }
        void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
        {
          ((SuperADMINISTRADOR.UI.Core.Moneda)ctrlAP.Entidad).InformacionGenerica = (SuperADMINISTRADOR.UI.Core.InformacionGenerica)sender;
        }
        void txtLeyendaCentavos_CajaTexto_TextChanged(object sender, EventArgs e)
        {
          // The edited box supplies one argument through sender.ToString() and the other box
          // supplies its current Text, so the example refreshes while either field is being typed.
          ColocarEjemploLetra(sender.ToString(), txtNombrePlurar.Text);
        }
        void txtNombrePlurar_CajaTexto_TextChanged(object sender, EventArgs e)
        {
          ColocarEjemploLetra(txtLeyendaCentavos.Text, sender.ToString());
        }
        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
          PopupImpresionMoneda pop = new PopupImpresionMoneda();
          pop.Show();
        }
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
          // Loads an entity by its Clave with 0 as the value and busy_monedas as the busy
          // indicator; when it completes, the callback moves focus to cboClave.
          this.ctrlAP.ObtenerEntidad(VelleLio.Silverlight.Controls.enumTipoBusquedaEntidad.Clave, 0, "Clave", this.busy_monedas, new EventHandler(
          delegate (object s, EventArgs a)
          {
            this.cboClave.Foco(700);
          }));
        }
        void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
          // Refreshes the record count, then binds the found currency so all fields show its
          // values.
          this.ctrlAP.TotalRegistros();
          LayoutRoot_Fuente.DataContext = (SuperADMINISTRADOR.UI.Core.Moneda)ctrlAP.Entidad;
          // A rounding value of 0 is shown as an empty box instead of "0".
          if (((SuperADMINISTRADOR.UI.Core.Moneda)ctrlAP.Entidad).NumeroDecimalesRedondear == 0)
          {
            txtDecimalesRedondear.Text = "";
          }
          ColocarEjemploLetra(((SuperADMINISTRADOR.UI.Core.Moneda)ctrlAP.Entidad).LeyendaCentavos, ((SuperADMINISTRADOR.UI.Core.Moneda)ctrlAP.Entidad).NombrePlural);
          // Runs after the rebind so the enabled state and tab order follow the newly loaded
          // currency type.
          ToggleIdioma();
        }
        void cboClase_ElementoSeleccionado(object sender, EventArgs e)
        {
          ToggleIdioma();
        }
        void txtDecimalesRedondear_CajaTexto_TextChanged(object sender, EventArgs e)
        {
          string decimales = sender.ToString();
        }
        private void txtDecimalesRedondear_KeyUp(object sender, KeyEventArgs e)
        {
          // Allows at most 4 rounding decimals. Typing 5 or more clears the box, 4 stays, and an
          // empty box is skipped.
          if ((!txtDecimalesRedondear.Text.Equals("")) && Int32.Parse(txtDecimalesRedondear.Text) > 4)
          {
            txtDecimalesRedondear.Text = "";
          }
        }
        void txtDecimalesRedondear_LostFocus(object sender, RoutedEventArgs e)
        {
          // Repeats the KeyUp check on focus loss, so a value that reached the box without a key
          // release is also cleared.
          if ((!txtDecimalesRedondear.Text.Equals("")) && Int32.Parse(txtDecimalesRedondear.Text) > 4)
          {
            txtDecimalesRedondear.Text = "";
          }
        }
        bool abriendo = false;
        void lblTiposCambio_Hipervinculo_onClick(object sender, EventArgs e)
        {
          // Blocks repeated clicks until the exchange-rate window's callback clears the flag.
          if (abriendo)
            return;
          abriendo = true;
          ServiciosTiposCambio.AbrirVentanaTiposCambio(new EventHandler(
            delegate (object ss, EventArgs aa)
            {
              abriendo = false;
            }));
        }
        #region Métodos
        /// <summary>
        /// The Ids 1 and 2 are the values that SelectedId matches, and ToggleIdioma resets the
        /// selection to 0.
        /// </summary>
        private void CargarComboIdioma()
        {
          ListaConsultaGenerica lista = new ListaConsultaGenerica();
          lista.Add(new ConsultaGenerica() { Id = 1, Clave = "Español", Nombre = "Español", ClaveNombre = "Español" });
          lista.Add(new ConsultaGenerica() { Id = 2, Clave = "Inglés", Nombre = "Inglés", ClaveNombre = "Inglés" });
          cboIdioma.ItemsSource = lista;
        }
        /// <summary>
        /// Configures ctrlAP by passing control and property names as strings. These must match the
        /// XAML names and the Moneda properties, or key lookup, focus and the duplicate check will
        /// not find their targets.
        /// </summary>
        private void InicializarAP()
        {
          ctrlAP.Busy = busy_monedas;

          ctrlAP.TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.Moneda);
          ctrlAP.TipoEntidadLista = typeof(SuperADMINISTRADOR.UI.Core.ListaMoneda);

          ctrlAP.ControlFoco = "txtNombre";
          ctrlAP.ControlClave = "cboClave";
          ctrlAP.PropiedadClave = "Clave";

          ctrlAP.ResultadoObtenerBusquedaGenerica += new EventHandler(
              delegate(object s, EventArgs a)
              {
                // Opens the generic search window under the "Configuracion-Monedas" key, with the
                // persistence control that raised the event.
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Configuracion-Monedas", "");
              });

          ctrlAP.ResultadoClaveSiguiente += new EventHandler(
              delegate(object s, EventArgs a)
              {
                this.txtNombre.Focus();
              });


          ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);

          ctrlAP.ControlValidarDuplicado = "txtNombre";
        }
        /// <summary>
        /// A currency whose TipoMoneda Id is above 1 gets the exchange-rate links, the language
        /// combo and rounding decimals enabled, and a tab order of cents legend, then language,
        /// then decimals. An Id of 1 or below disables them, clears the language, sets rounding to
        /// 0 and makes the cents legend the last control. A null TipoMoneda leaves every control
        /// unchanged.
        /// </summary>
        private void ToggleIdioma()
        {
          if (((SuperADMINISTRADOR.UI.Core.Moneda)ctrlAP.Entidad).TipoMoneda != null)
          {
            if (((SuperADMINISTRADOR.UI.Core.Moneda)ctrlAP.Entidad).TipoMoneda.Id.Equals(1))
            {
              this.lblTiposCambio.Habilitar = false;
              this.lblTiposCambioDirecto.Habilitar = false;
              cboIdioma.Habilitar = false;
              cboIdioma.SelectedId = 0;
              txtDecimalesRedondear.Habilitar = false;
              ((SuperADMINISTRADOR.UI.Core.Moneda)ctrlAP.Entidad).NumeroDecimalesRedondear = 0;
              txtDecimalesRedondear.Text = "";
              txtLeyendaCentavos.EsUltimoControl = true;
            }
            else
              if (((SuperADMINISTRADOR.UI.Core.Moneda)ctrlAP.Entidad).TipoMoneda.Id > 1)
              {
                this.lblTiposCambio.Habilitar = true;
                this.lblTiposCambioDirecto.Habilitar = true;
                txtLeyendaCentavos.ControlSiguiente = cboIdioma;
                cboIdioma.ControlSiguiente = txtDecimalesRedondear;
                cboIdioma.Habilitar = true;
                txtDecimalesRedondear.IsEnabled = true;
                txtLeyendaCentavos.EsUltimoControl = false;
              }
              else
              {
                this.lblTiposCambio.Habilitar = false;
                this.lblTiposCambioDirecto.Habilitar = false;
                cboIdioma.Habilitar = false;
                cboIdioma.SelectedId = 0;
                txtDecimalesRedondear.Habilitar = false;
                ((SuperADMINISTRADOR.UI.Core.Moneda)ctrlAP.Entidad).NumeroDecimalesRedondear = 0;
                txtDecimalesRedondear.Text = "";
                txtLeyendaCentavos.EsUltimoControl = true;
              }
          }
        }
        /// <summary>
        /// Builds an example in words for the fixed amount 126.97. The output mask is "00" followed
        /// by the cents legend, so a legend of "/100" gives the mask "00/100", and the plural name
        /// is used as the decimal separator.
        /// </summary>
        private void ColocarEjemploLetra(string leyendaCentavos, string nombrePlural)
        {
          ConvertirImporteALetras convImporte = new ConvertirImporteALetras();
          convImporte.ApocoparUnoParteEntera = true;
          convImporte.MascaraSalidaDecimal = "00" + leyendaCentavos;
          convImporte.SeparadorDecimalSalida = nombrePlural;
          lblEjemploLetras.Text = string.Format("Ejemplo: {0}", convImporte.Espanol(126.97));
        }
        #endregion
        #endregion
    }
}
