/*
 * Partial code for the main Principal page. It covers search-as-you-type filtering of screens into
 * a popup list, opening screens from leaf menu items, and restyling and tracking the open tabs. It
 * also restores the home panels once the last tab closes and rotates a list of motivational
 * phrases. AjaxRequest calls fill shared state that other handlers here read: _permisosUsuario is
 * set by ObtenerPermisoUsuario and read when tabs close or the page exits, and an App property is
 * set from ObtenerMostrarError. _pantallasAbiertas is rebuilt from the tab headers on every tab
 * selection change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Reflection;

using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Configuracion;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.ToolBar;
using SuperADMINISTRADOR.UI.Catalagos.Popups;
using VelleLio.Silverlight.Controls.Rastreo;
using System.Windows.Browser;

namespace SuperADMINISTRADOR.UI.Home
{
    public partial class Principal : Page
    {
        #region Eventos
        #region Metodos_Privados
        /// <summary>
        /// Filters the screen list by the text typed in txtBuscador and shows up to 20 matches in
        /// the lstPantallas popup, with the first one preselected. An empty filter closes the popup
        /// and resets the item source.
        /// </summary>
        private void FiltrarPantallas(string filtro = "")
        {
            if (!string.IsNullOrEmpty(filtro))
            {
                // A numeric entry is not treated as a screen search, so the popup is closed and
                // the search box is allowed to navigate again.
                if (Tools.IsNumeric(filtro))
                {
                    txtBuscador.CancelarNavegacion = false;
                    lstPantallas.IsOpen = false;
                    return;
                }
                var listas = new List<ConsultaGenericaBasica>();
                // When no screens are loaded, a non-numeric filter changes nothing: the popup
                // keeps its current state and items.
                if (pantallas.Count > 0)
                {
                    // Uppercasing happens before the accent replacement, so lowercase accented
                    // vowels are also normalized; for example "Cotización" becomes "COTIZACION".
                    // Only acute-accented vowels are replaced.
                    filtro = filtro.ToUpper().Replace("Á", "A").Replace("É", "E")
                               .Replace("Í", "I").Replace("Ó", "O").Replace("Ú", "U");
                    // Splitting on single spaces yields empty tokens for repeated spaces, which
                    // the Where removes; "OR  CLI" gives ["OR", "", "CLI"] and then ["OR", "CLI"].
                    var datasplit = filtro.Split(' ');
                    IList<string> listaSeparada = datasplit.Where(P => !string.IsNullOrEmpty(P.ToString())).Cast<string>().ToList();

                    // Each screen is tested against the whole token list by filtrar, and only the
                    // first 20 matches in pantallas order are kept.
                    listas = pantallas.Where(l => filtrar(l, listaSeparada)).Take(20).Cast<ConsultaGenericaBasica>().ToList();
                    if (listas.Count() > 0)
                    {
                        lstItems.ItemsSource = listas.Cast<object>();
                        lstItems.SelectedIndex = 0;
                        if (!lstPantallas.IsOpen)
                        {
                            lstPantallas.IsOpen = true;
                        }
                    }
                    else
                    {
                        // With no matches the popup is collapsed through Visibility rather than
                        // closed through IsOpen, so IsOpen keeps whatever value it had.
                        lstPantallas.Visibility = System.Windows.Visibility.Collapsed;
                        return;
                    }
                }
            }
            else
            {
                // Clears the previous results so stale matches are not shown when the user types
                // again.
                lstPantallas.IsOpen = false;
                lstItems.ItemsSource = new ListaConsultaGenericaBasica();
            }
        }
        #endregion

        #region Metodos_Privados
        /// <summary>
        /// Asks the server, for the current company and branch, whether errors should be shown, and
        /// stores the answer on the application object.
        /// </summary>
        private void ObtenerMostrarError()
        {
            var request = new AjaxRequest
            {
                Uri = "Home/ObtenerMostrarError",
                Params = new Dictionary<string, object>
                {
                    {"idEmpresa",_datosConexion.idEmpresa }, 
                    {"idSucursal",_datosConexion.idSucursal }
                },
                AjaxResponse = (s, args) =>
                {
                    try
                    {
                        var mostrar = bool.Parse(args.Result);
                        // The property is looked up by reflection under the name MostrarEror; if
                        // App has no such property, the answer is simply dropped.
                        var prop = App.Current.GetType().GetProperty("MostrarEror");
                        if (prop != null)
                        {
                            prop.SetValue(App.Current, mostrar, null);
                        }
                    }
                    catch { }
                }
            };
            request.Request();
        }
        #endregion

        #region Menú_Principal
        /// <summary>
        /// Opens a screen from the main toolbar menu. Only leaf items (no sub-items) that carry a
        /// tab name trigger PrepararPantalla, with the item's link id, the selected database name
        /// and the company id.
        /// </summary>
        private void MenuSistemaClick(object sender, EventArgs e)
        {
            try
            {
                VelleLio.ToolBar.MenuItem item = (VelleLio.ToolBar.MenuItem)sender;
                if (item.MenuItems.Count.Equals(0) && !string.IsNullOrEmpty(item.NombreTab))
                {
                    PrepararPantalla(item.NombreTab, item.idLink, 
                        _bdSeleccionada.nombre,_datosConexion.idEmpresa);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a sender that is not a toolbar MenuItem, is shown to the
                // user as an alert instead of propagating.
                CajaAlerta.Mostrar(ex.Message, enumTipoAlerta.Alerta);
            }
        }

        private void Principal_GotFocus(object sender, RoutedEventArgs e)
        {
            // Walks the visual tree from the application root and takes the first Menu found, if
            // any.
            Menu menu = Tools.ObtenerHijos(App.Current.RootVisual, true).OfType<Menu>().FirstOrDefault();
            if (!menu.IsNull())
            {
                menu.hideMenus();// Detenemos el error de que el menú se queda abierto, así no se daba click en el menu,aparecia el siguiente menu, simulamos un click para que se pierda el foco y se oculte
            }
        }
        #endregion



        #region Manejadores_de_eventos

        /// <summary>
        /// Runs when a screen closes; the home panels are restored only when no tabs remain open.
        /// </summary>
        private void Principal_Salir(object sender, RoutedEventArgs e)
        {
            if (tabPanelPrincipal.Items.Count == 0)
            {
                // Backup-system users get the backup panel instead of the phrase panel.
                if (_permisosUsuario.EsSistemaDeRespaldo)
                {
                    bdrRespaldo.Visibility = GridRespaldo.Visibility = System.Windows.Visibility.Visible;
                    BorderFrase.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    BorderFrase.Visibility = System.Windows.Visibility.Visible;
                }

                // The cancellation control may not exist, hence the null check.
                if (ctrlCancelaciones != null)
                    ctrlCancelaciones.Maximiza();
            }

        }

        private void Image_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            SalirSistema();
        }

        private void lnkCambioEmpresaSucursal_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Changing company or branch requires every screen to be closed. When tabs are open,
            // the user confirms, and choosing Si discards all tabs before the popup opens; any
            // other button leaves everything as it was.
            if (tabPanelPrincipal.Items.Count > 0)
            {
                string msg = "Antes de iniciar esta operación, debe de cerrar todas las pantallas abiertas.";
                
                CajaAlerta.Mostrar(msg, enumTipoAlerta.Pregunta, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.SiNo, (s, a) =>
                {
                    enumTipoBotonAlerta tipoBoton = (enumTipoBotonAlerta)s;
                    if (tipoBoton == enumTipoBotonAlerta.Si)
                    {
                        tabPanelPrincipal.Items.Clear();
                        // The popup receives this page so it can act on it after the change.
                        var wind = new PopupCambioEmpresaSucursal(this);
                        wind.Show();
                    }
                    return;
                }, "", "Cerrar pantallas", "_Si", "_No", "_Cancelar");
            }
            else
            {
                var wind = new PopupCambioEmpresaSucursal(this);
                wind.Show();
            }
        }

        private void tabPanelPrincipal_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The demo image is hidden on every tab change, whether tabs remain or not.
            grdImagenDemo.Visibility = System.Windows.Visibility.Collapsed;
            if (tabPanelPrincipal.Items.Count > 0)
            {
                SeleccionarPestania();
                // Vertical gradient from top to bottom: white at offset 0, #EAEAEA at 0.156 and
                // #D7D7D7 at 1. Stops are positioned by their Offset, so the order they are added
                // in is not their visual order.
                var mybrush = new LinearGradientBrush();
                mybrush.EndPoint = new Point(0.5, 1);
                mybrush.StartPoint = new Point(0.5, 0);
                mybrush.GradientStops.Add(new GradientStop() { Color = Colors.White, Offset = 0 });
                mybrush.GradientStops.Add(new GradientStop() { Color = Tools.ObtenerColorPorHexa("#D7D7D7"), Offset = 1 });
                mybrush.GradientStops.Add(new GradientStop() { Color = Tools.ObtenerColorPorHexa("#EAEAEA"), Offset = 0.156 });
                borderBackgroundTab.Background = mybrush;
            }
            else
            {
                // With no tabs left, the background goes plain white, demo actions are turned off,
                // and panels are shown according to the user's permissions.
                borderBackgroundTab.Background = new SolidColorBrush(Colors.White);
                EsDemoAcciones(false);
                if (_permisosUsuario.VisualizarFacturasPedidosPorVencer)
                {
                    // Users allowed to see expiring invoices and orders get that panel in place of
                    // the tab control.
                    tabPanelPrincipal.Visibility = System.Windows.Visibility.Collapsed;
                    bdrFacturasSinVigencia.Visibility = System.Windows.Visibility.Visible;
                }
                if (_permisosUsuario.MostrarComprobantesPendientes)
                {
                    bdrOrdenesePendientes.Visibility = System.Windows.Visibility.Visible;
                }
            }
            // Rebuilt from scratch on every change, so closed tabs drop out and the list is empty
            // when no tabs remain.
            _pantallasAbiertas.Clear();
            foreach (TabItem item in tabPanelPrincipal.Items)
            {
                // Each tab header must be a Grid whose second child is a TextBlock holding the
                // screen title; any other header layout makes these casts throw.
                _pantallasAbiertas.Add(((TextBlock)((Grid)item.Header).Children[1]).Text);
            }
        }
        
        /// <summary>
        /// Highlights the selected tab header in light yellow and clears the background of all
        /// others, creating a new brush for each header.
        /// </summary>
        private void SeleccionarPestania()
        {
            foreach (TabItem item in tabPanelPrincipal.Items)
            {
                ((Grid)item.Header).Background = (item == tabPanelPrincipal.SelectedItem) ? new SolidColorBrush(Tools.ObtenerColorPorHexa("#FBFBBF")) : new SolidColorBrush(Colors.Transparent);
            }
        }
        #endregion
        #endregion

        #region Manejadores_de_eventos_de_controles
        private void Image_MouseLeftButtonUp_1(object sender, MouseButtonEventArgs e)
        {
            var wind = new PopupSAT();
            wind.Show();
        }

        private void Image_MouseLeftButtonUp_2(object sender, MouseButtonEventArgs e)
        {
            MostrarAyuda();
        }
        #endregion

        #region Evento de Click de la Imagen
        private void imgEmpresaDemo_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The email link and hand cursor apply only when _esDespacho is set; otherwise the
            // image is inert. The link is opened by evaluating JavaScript in the host browser
            // page.
            if (_esDespacho)
                HtmlPage.Window.Eval("window.open(\"Mailto:'contacto@proveedor.example'\")");
        }

        private void imgEmpresaDemo_MouseEnter(object sender, MouseEventArgs e)
        {
            if (_esDespacho)
                imgEmpresaDemo.Cursor = Cursors.Hand;
        }

        private void imgEmpresaDemo_MouseLeave(object sender, MouseEventArgs e)
        {
            if (_esDespacho)
                imgEmpresaDemo.Cursor = Cursors.Arrow;
        }
        #endregion
        

        #region Metodos del control grid
        private void btnExportar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Both date pickers must have a value, since .Value on an empty nullable throws. The
            // month is abbreviated with the current culture.
            gridRegistros.Exportar("Monitor de Documentos en Proceso del  " + fechaDesde.Fecha.Value.ToString("dd/MMM/yyyy") + " al " + fechaHasta.Fecha.Value.ToString("dd/MMM/yyyy"));
        }
        #endregion

        #region Mostrar Frases
        /// <summary>
        /// Inicializa las frases con las que contara el sistema
        /// </summary>
        private void InicializaFrases()
        {
            // Calling this more than once appends the whole set again, so _frases would then hold
            // duplicates.
            Action inner = () =>
                {
                    _frases.Add("DÉ LO MEJOR DE USTED: \n\nHago lo mejor que sé hacer, lo mejor que puedo hacerlo; y deseo seguir haciéndolo así hasta el final.\n\n\n-\tABRAHAM LINCOLN");
                    _frases.Add("Si quieres construir un barco, no ordenes a los hombres a ir por madera ni distribuyas entre ellos los distintos trabajos.\n\nES PREFERIBLE QUE LES ENSEÑES EL ANHELO POR LA INMENSIDAD DEL MAR.\n\n-\tANTOINE DE SAINT-EXUPÉRY");
                    _frases.Add("Aprender de los errores y mejorar constantemente los productos son la clave del éxito de cualquier empresa. Abrace las malas noticias para saber en qué y dónde necesita mejorar.\n\n\n-\tBILL GATES");
                    _frases.Add("El cliente descontento siempre es una preocupación. También es nuestra mayor oportunidad, los clientes más descontentos serán sus mejores maestros.\n\n\n-\tBILL GATES");
                    _frases.Add("Implemente normas y estructuras que establezcan un vínculo directo entre la reclamación y la solución rápida.\n\n\n-\tBILL GATES");
                    _frases.Add("Cree que tendrás éxito. Créelo firmemente y entonces harás lo que sea necesario para lograr ese éxito.\n\n\n-\tDALE CARNEGIE");
                    _frases.Add("Cuando sabes qué es lo que quieres y lo quieres lo suficiente, encontrarás la forma de lograrlo.\n\n\n-\tJIM ROHN");
                    _frases.Add("Muéstrame a una persona que puede tomar una decisión, llevar a cabo esa decisión, y mantener su compromiso con esa decisión, y te mostraré a alguien que tendrá éxito.\n\n\n-\tANDREW CARNEGIE");
                    _frases.Add("El secreto más grande del éxito: Debo de prestar más y mejores servicios de los que me pagan o me piden.\n\n\n-\tOG MANDINO");
                    _frases.Add("La recompensa para aquellos que perseveran, supera con creces el dolor que precede a la victoria.\n\n\n-\tTED ENGSTROM");
                    _frases.Add("Las grandes obras son producto del esfuerzo constante y la perseverancia.\n\n\n-\tSAMUEL JOHNSON");
                    _frases.Add("Las pequeñeces hacen la perfección y la perfección no es ninguna pequeñez (ARTE).\n\n\n-\tMIGUEL ÁNGEL");
                    _frases.Add("El fracaso es sólo la oportunidad de comenzar de nuevo usando más la inteligencia.\n\n\n-\tHENRY FORD");
                    _frases.Add("Pedimos a nuestro personal que disfrute lo que hace; sienta pasión por ello. Promovemos la creatividad: aunque su idea pueda sonar loca, exprésela.\n\n\n-\tBILL GATES");
                    _frases.Add("Cualquier cosa que pueda hacer o sueñe que puede hacer, ¡Empréndala!, la audacia tiene poder, magia y genio en ella.\n\n\n-\tGOETHE");
                    _frases.Add("Lo que hacemos persistentemente se vuelve más fácil; no es que la naturaleza de la tarea cambie, sino que aumenta nuestra capacidad para realizarlo.\n\n\n-\tEMERSON");
                    _frases.Add("Somos lo que hacemos día a día. De modo que la excelencia no es un acto, sino un hábito.\n\n\n-\tARISTOTELES");
                    _frases.Add("Si haces lo que siempre has hecho, vas a obtener lo que siempre has obtenido.\n\n\n-\tANÓNIMO");
                    _frases.Add("Todo aquel que tiene una razón para vivir puede soportar cualquier forma de hacerlo.\n\n\n-\tFRIEDRICH NIETZSCHE");
                    _frases.Add("La alegría está en la lucha, en el esfuerzo, en el sufrimiento que supone la lucha y no en la victoria.\n\n\n-\tMAHATMA GANDHI");
                    _frases.Add("Hay una fuerza motriz más poderosa que el vapor, la electricidad y la energía atómica: LA VOLUNTAD.\n\n\n-\tALBERT EINSTEIN");
                    _frases.Add("No les evites a tus hijos las dificultades de la vida, enséñales más bien a superarlas.\n\n\n-\tLOUIS PASTEUR");
                    _frases.Add("Existe al menos un rincón del universo que con toda seguridad puedes mejorar, y eres tú mismo.\n\n\n-\tALDOUS HUXLEY");
                    _frases.Add("Siempre sueña y apunta más alto de lo que sabes que puedes lograr.\n\n\n-\tWILLIAM FAULKNER");
                    _frases.Add("En la vida tú puedes tener dos cosas: razones y RESULTADOS; las razones no cuentan.\n\n\n-\tANÓNIMO");
                    _frases.Add("No hay malos soldados, hay malos oficiales.\n\n\n-\tNAPOLEÓN BONAPARTE");
                    _frases.Add("No hay personas perezosas, sino personas con objetivos impotentes: esto es, objetivos que no les proporcionan inspiración.\n\n\n-\tANTHONY ROBBINS");
                    _frases.Add("Algunas veces la oportunidad golpea a tu puerta, pero la mayoría del tiempo se agazapa… y silenciosamente se marcha.\n\n\n-\tDONG LARSON");
                    _frases.Add("La mente de cada ser humano es un poder durmiente… hasta que es despertado por un deseo entusiasta y determinación de crear.\n\n\n-\tEDGAR F. ROBERTS");
                    _frases.Add("Un cliente es una persona que nos trae sus deseos. Nuestro trabajo consiste en satisfacerlos con beneficio para él y para nosotros.\n\n\n-\tL. L. BEAN");

                    Random rnd = new Random();
                    // Picks a random starting phrase; SeleccionaFrase clamps the index in any
                    // case.
                    int indice = rnd.Next(0, _frases.Count - 1);
                    SeleccionaFrase(indice);
                };
            inner();
        }

        /// <summary>
        /// Shows the phrase at the given index after clamping it to the list bounds, and enables
        /// navigation buttons only in directions where more phrases exist. The clamped index is
        /// stored in _indiceFrase so the navigation buttons can step from it.
        /// </summary>
        private void SeleccionaFrase(int indice)
        {
            this.txtFrase.Foreground = new SolidColorBrush(Colors.Gray);
            btnFraseSiguiente.IsEnabled = true;
            btnFraseUltima.IsEnabled = true;
            btnFraseInicial.IsEnabled = true;
            btnFraseAnterior.IsEnabled = true;
            // Example with 30 phrases: an index of 35 is clamped to 29, and Next and Last are
            // disabled. An index of -1 is clamped to 0, and First and Previous are disabled.
            if (indice >= _frases.Count - 1)
            {
                indice = _frases.Count - 1;
                btnFraseSiguiente.IsEnabled = false;
                btnFraseUltima.IsEnabled = false;
            }
            // This check runs after the upper clamp, so a one-phrase list disables all four
            // buttons. With an empty list, the index ends at 0 and the lookup below throws.
            if (indice <= 0)
            {
                indice = 0;
                btnFraseInicial.IsEnabled = false;
                btnFraseAnterior.IsEnabled = false;
            }
            this.txtFrase.Text = _frases[indice];
            _indiceFrase = indice;
        }
        #endregion

        #region "No Trabajar"
        #region Validar si se muestra mensaje para mostar asistente
        /// <summary>
        /// Asks the server whether the setup assistant prompt should be shown. The answer is passed
        /// as the callback's sender, boxed as a bool, so the callback must cast sender to get it.
        /// </summary>
        private void ValidarMostrarAsistente(EventHandler cb)
        {
            var request = new AjaxRequest
            {
                Uri = "Configuracion/ValidarMostrarAsistente",
                AjaxResponse = (s, e) =>
                {
                    // bool.Parse throws on any reply other than "True" or "False", and nothing
                    // here catches it, so the callback is not invoked in that case.
                    cb(bool.Parse(e.Result),new EventArgs());
                    return;
                }
            };
            request.Request();
        }
        #endregion

        #region Obtener el permiso del esAdministrador
        /// <summary>
        /// Loads the current user's permissions into _permisosUsuario from the first deserialized
        /// record, then optionally notifies the caller.
        /// </summary>
        private void ObtenerPermisoUsuario(EventHandler cb = null)
        {
            var request = new AjaxRequest
            {
                Uri = "Configuracion/VerificarPermisoOtrasOpcionesUsuario",
                Params = new Dictionary<string, object>()
                {
                    { "idUsuario",DatosConexion.idUsuario}
                },
                AjaxResponse = (s, e) =>
                {
                    // Assumes the server returns at least one record; an empty result makes the
                    // [0] index throw before the callback runs.
                    _permisosUsuario = (VelleLio.Silverlight.Base.Tools.Descomponer<PermisosUsuario>(e.Result))[0];
                    if (cb != null)
                    {
                        // The callback receives the request's sender and null event args; callers
                        // have to read the permissions from _permisosUsuario, not from the
                        // arguments.
                        cb(s, null);
                    }
                    return;
                }
            };
            request.Request();
        }
        #endregion
        #endregion
    }
}
