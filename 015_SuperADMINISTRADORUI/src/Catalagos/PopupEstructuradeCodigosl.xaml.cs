/*
 * Runs a Silverlight popup for editing the code structure of one catalog type. A structure is
 * groups of 9s separated by spaces, and each group is one level whose digit count is the group's
 * length. On Loaded, the popup picks the catalog label and help page, fetches the saved structure,
 * and builds one name textbox per level in LayoutRoot_Fuente. Pressing Enter on a changed
 * structure asks the server to verify it: on success the level boxes are rebuilt with blank names,
 * and on failure an alert restores the previous value. Before the persistence manager saves, the
 * structure and level names are posted and the returned entity replaces the local one.
 */
#pragma warning disable 108
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Automation;
using Microsoft.Expression.Interactivity.Core;
using System.Windows.Input;
using System.Windows.Media.Animation;

using SuperADMINISTRADOR.UI.Base;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Servicios;
using SuperADMINISTRADOR.UI.Home;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class PopupEstructuradeCodigosl : Popup
    {
        /// <summary>
        /// Number of level boxes currently shown. FormRefreshByEstructure sets it, and it drives
        /// sizing, tab order and the name of the last box.
        /// </summary>
        private int _niveles = 1;
        /// <summary>
        /// An enumEstructuraNivel value cast to int. It is sent as "tipo" with every request and
        /// chooses the label in DefineTipoEstructura.
        /// </summary>
        private int _tipoEstructura;
        /// <summary>
        /// Pixel height of every grid row and level textbox. The popup's height grows by this
        /// amount for each level.
        /// </summary>
        private double _anchoRenglon = 16;
        /// <summary>
        /// Catalog name used in titles, help text and the rejection message. It stays empty until
        /// DefineTipoEstructura runs, and stays empty for a type that switch does not list.
        /// </summary>
        private string _tipoPantalla = string.Empty;

        /// <summary>
        /// Last structure received from the server. Its Id is sent on save, so a save made before
        /// ObtenerEstructura answers sends the Id of this fresh default object.
        /// </summary>
        private EstructuraNivel entidad = new EstructuraNivel();
        
        /// <summary>
        /// Raised by FuncionSalir after the popup closes. The constructor overwrites it with the
        /// Callback_Cerrar argument, which may be null.
        /// </summary>
        public event EventHandler CerrarEstructuraCodigos;

        /// <summary>
        /// Finds the enclosing PaginaBase through AdministradorPersistencia on every access, with
        /// no caching.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }

        /// <summary>
        /// The popup is hosted in the application's RootVisual, which must be a
        /// UserControlContainer or the cast throws.
        /// </summary>
        public PopupEstructuradeCodigosl(int tipoEstructura, Principal p = null, EventHandler Callback_Cerrar = null) : base((UserControlContainer)Application.Current.RootVisual)
        {
            _tipoEstructura = tipoEstructura;
            CerrarEstructuraCodigos = Callback_Cerrar;

            // Must run before the subscriptions below, because txtEstructura and
            // bbEstructuraCodigos are created by it.
            InitializeComponent();

            // Server loading waits for Loaded so that the grid and button bar already exist when
            // FormRefreshByEstructure changes them.
            this.Loaded += new RoutedEventHandler(PopupEstructuradeCodigosl_Loaded);

            PManager.AntesGrabarEntidad += new EventHandler(PManager_AntesGrabarEntidad);
            PManager.DespuesGrabarEntidad += new EventHandler(PManager_DespuesGrabarEntidad);

            txtEstructura.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtEstructura_KeyDown);
            bbEstructuraCodigos.btnSalir_onClick += new EventHandler(bbEstructuraCodigos_btnSalir_onClick);

            this.clickBotonSalir += new EventHandler(PopupEstructuradeCodigosl_clickBotonSalir);
        }

        /// <summary>
        /// Attached to the last level box in FormRefreshByEstructure, so tabbing forward from it
        /// moves focus to the button bar.
        /// </summary>
        void ctx_OnControlAdelante(object sender, EventArgs e)
        {
            bbEstructuraCodigos.Focus();
        }

        void bbEstructuraCodigos_btnSalir_onClick(object sender, EventArgs e)
        {
            FuncionSalir();
        }

        /// <summary>
        /// Closes first and then notifies, so the caller's callback sees the popup already closed.
        /// The bar's Salir button and the popup's own close button both end here.
        /// </summary>
        private void FuncionSalir()
        {
            this.Close();
            if (CerrarEstructuraCodigos != null)
            {
                CerrarEstructuraCodigos(this, new EventArgs());
            }
        }
        void PopupEstructuradeCodigosl_clickBotonSalir(object sender, EventArgs e)
        {
            FuncionSalir();
        }

        /// <summary>
        /// Enter sends a verification only when the structure is non-empty and differs from
        /// ValorAnterior. For example, "99 999" verified successfully yields level 1 with 2 digits
        /// and level 2 with 3 digits.
        /// </summary>
        void txtEstructura_KeyDown(object sender, KeyEventArgs e)
        {
            if (Key.Enter.Equals(e.Key))
            {
                if (txtEstructura.Valor.Length > 0 && txtEstructura.Valor != txtEstructura.ValorAnterior.ToString())
                {
                    new VelleLio.Silverlight.Base.AjaxRequest
                    {
                        Uri = "Control/VerificaNivelesEstructura",
                        Params = new Dictionary<string, object>() { 
                            { "tipo", _tipoEstructura }
                            , { "estructura", txtEstructura.Text }
                        },
                        AjaxResponse = (s, a) =>
                        {
                            // Only the success flag of the verification result is read.
                            var serverResult = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                            
                            if (serverResult.success)
                            {
                                // Splitting on a single space means "99  999" yields an empty
                                // middle segment, which becomes a level with NumeroDigitos 0.
                                var EstructuraArray = txtEstructura.Valor.Split(' ');
                                IList<EtiquetaNivel> etiquetasNombre = new List<EtiquetaNivel>();
                                var i = 0;
                                // Levels are numbered from 1 in order, and every name starts
                                // blank, so after a structure change each level name must be typed
                                // again.
                                foreach (string EstructuraNivel in EstructuraArray)
                                {
                                    EtiquetaNivel etiqueta = new EtiquetaNivel();

                                    i++;
                                    etiqueta.Nivel = i;
                                    etiqueta.NombreEtiqueta = string.Empty;
                                    etiqueta.NumeroDigitos = EstructuraNivel.Length;

                                    etiquetasNombre.Add(etiqueta);
                                }

                                FormRefreshByEstructure(etiquetasNombre);
                            }
                            else
                            {
                                string msg = "NO SE PUEDE REALIZAR EL CAMBIO EN LA ESTRUCTURA. La modificación dejaria valores duplicados al momento de reprocesar el catalogo de " + _tipoPantalla;

                                enumTipoAlerta tipoAlert = enumTipoAlerta.Alerta;
                                enumTipoSecuenciaBotones boton = enumTipoSecuenciaBotones.Aceptar;

                                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(msg, tipoAlert, boton, (ss, aa) =>
                                {
                                    // On rejection the box goes back to its previous value and
                                    // gets focus again.
                                    txtEstructura.Text = txtEstructura.ValorAnterior.ToString();
                                    txtEstructura.Foco(100);
                                });
                            }
                        }

                    }.Request();
                }
            }
            // Every key except D9 and Space is marked handled, Enter included once processed, so
            // the box accepts only 9 and space from the main keyboard row.
            if (!Key.D9.Equals(e.Key) && !Key.Space.Equals(e.Key)) e.Handled = true;
        }

        #region Persistencia
        /// <summary>
        /// Runs before the persistence manager saves. The request is asynchronous and is not
        /// awaited here.
        /// </summary>
        void PManager_AntesGrabarEntidad(object sender, EventArgs e)
        {
            GuardarActualizarEstructura();
        }

        void PManager_DespuesGrabarEntidad(object sender, EventArgs e)
        {}
        #endregion

        void PopupEstructuradeCodigosl_Loaded(object sender, RoutedEventArgs e)
        {
            bbEstructuraCodigos.OcultarTodosLosBotones();
            bbEstructuraCodigos.MostrarBoton(enumTipoBoton.Salir, true);
            bbEstructuraCodigos.MostrarBoton(enumTipoBoton.Aceptar, true);
            bbEstructuraCodigos.ModificarBarra(false);

            DefineTipoEstructura();

            IniciarLoad();
        }

        /// <summary>
        /// Posts id, tipo, the structure text and the ArmarNiveles string. The server's message is
        /// parsed as an EstructuraNivel; when present it becomes entidad and the bar returns to its
        /// unmodified state, otherwise the structure box is cleared.
        /// </summary>
        private void GuardarActualizarEstructura()
        {
            new VelleLio.Silverlight.Base.AjaxRequest
            {
                Uri = "Control/GuardarActualizarEstructuraSL",
                Params = new Dictionary<string, object>() { 
                            { "id", entidad.Id }
                            , { "tipo", _tipoEstructura }
                            , { "estructura", txtEstructura.Text }
                            , { "nivelesSL", ArmarNiveles() }
                        },
                AjaxResponse = (s, a) =>
                {
                    var serverResult = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    var dato = (EstructuraNivel)JsonManager.ConvertJsonToObject(typeof(EstructuraNivel), serverResult.message);

                    if (dato != null)
                    {
                        txtEstructura.Text = dato.Estructura;
                        entidad = dato;
                        bbEstructuraCodigos.ModificarBarra(false);
                        txtEstructura.Foco(0);
                    }
                    else
                    {
                        txtEstructura.Text = "";
                    }
                }

            }.Request();
        }

        /// <summary>
        /// Builds "nivel,nombre,grupo" entries joined by '|'. For example, structure "99 999" with
        /// names "Grupo" and "Linea" gives "1,Grupo,99|2,Linea,999". Boxes with empty text, or
        /// whose level exceeds the number of groups, are skipped. The final Substring removes the
        /// trailing '|' and needs at least one entry.
        /// </summary>
        private string  ArmarNiveles()
        {
            string niveles = string.Empty;
            
            var arrayEstructura = txtEstructura.Valor.Split(' ');

            var list = LayoutRoot_Fuente.Children.ToList();
            foreach (var item in System.Linq.Enumerable.Where(list, p => p.GetType() == typeof(CajaTexto)))
            {
                var controlCajaTexto = (CajaTexto)item;

                if (controlCajaTexto.Name.Substring(0, 9) == "txtNombre")
                {
                    // Index 14 is the character right after the 14-letter prefix "txtNombreNivel",
                    // so only single-digit levels 1–9 are read correctly.
                    var nivel = Convert.ToInt32(controlCajaTexto.Name.Substring(14, 1));
                    if (!string.IsNullOrEmpty(controlCajaTexto.Text) && nivel <= arrayEstructura.Count())
                    {
                        var nivelParametros = nivel.ToString() + "," + controlCajaTexto.Text + "," + arrayEstructura[nivel - 1];
                        niveles = niveles + nivelParametros + "|";
                    }
                }
            }

            return niveles.Substring(0, niveles.Length - 1);
        }

        /// <summary>
        /// Relabels the popup, replaces all generated level boxes, rebuilds the grid rows and
        /// resizes the popup for etiquetasNombre.Count levels.
        /// </summary>
        private void FormRefreshByEstructure(IList<EtiquetaNivel> etiquetasNombre)
        {
            _niveles = etiquetasNombre.Count;

            this.Titulo = "Estructuras de Códigos de " + _tipoPantalla;
            txtEstructura.TextoAyuda = "Estructura de los niveles de " + _tipoPantalla + ". Se acepta Número 9 y espacio, solo un espacio entre cada nivel.";
            fsEstructuraNiveles.Etiqueta = "Identificación  de la Estructura de Códigos de " + _tipoPantalla;
            fsDefinicionNiveles.Etiqueta = "Definición de los " + _niveles.ToString() + " niveles";

            // Rows 0–2 hold the fixed controls, so level boxes start at row 3.
            int numeroRenglon = 3;

            IList<CajaTexto> controlesNombreNivel = new List<CajaTexto>();
            foreach (CajaTexto unControl in System.Linq.Enumerable.Where(LayoutRoot_Fuente.Children, p => p.GetType() == typeof(CajaTexto)))
            {
                // The "txtNombreNi" prefix marks generated level boxes. They are gathered into a
                // list first and removed afterwards, so Children is not changed while it is being
                // enumerated.
                if (unControl.Name.Substring(0, 11) == "txtNombreNi")
                    controlesNombreNivel.Add((CajaTexto)unControl);
            }

            if(controlesNombreNivel.Count > 0)
            {
                for (int i = 1; i <= controlesNombreNivel.Count; i++)
                {
                    var controlCajaTexto = controlesNombreNivel[i - 1];
                    LayoutRoot_Fuente.Children.Remove(controlCajaTexto);
                }
            }

            // Rows are rebuilt as three fixed rows, then one per level, then two taller rows for
            // the button bar.
            LayoutRoot_Fuente.RowDefinitions.Clear();
            LayoutRoot_Fuente.RowDefinitions.Add(new RowDefinition { Height = new GridLength(_anchoRenglon) });
            LayoutRoot_Fuente.RowDefinitions.Add(new RowDefinition { Height = new GridLength(_anchoRenglon) });
            LayoutRoot_Fuente.RowDefinitions.Add(new RowDefinition { Height = new GridLength(_anchoRenglon) });

            for (int i = 0; i < _niveles; i++)
            {
                var newControlCajaTexto = new CajaTexto();

                newControlCajaTexto.Name = string.Format("txtNombreNivel{0}", (i + 1).ToString());
                newControlCajaTexto.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;

                newControlCajaTexto.Text = etiquetasNombre[i].NombreEtiqueta;
                newControlCajaTexto.EsObligatorio = true;
                newControlCajaTexto.TextoAyuda = "Nombre del nivel, según corresponda (30 caracteres).";
                newControlCajaTexto.TextoObligatorio = string.Format("Debe capturar el Nombre del {0}", "Nivel" + (i + 1).ToString());

                newControlCajaTexto.Etiqueta = string.Format("Nombre Nivel {0}", (i + 1).ToString());
                newControlCajaTexto.Width = 321;
                newControlCajaTexto.Height = _anchoRenglon;
                newControlCajaTexto.WidthEtiqueta = 120;
                newControlCajaTexto.Margin = new Thickness(30, 0, 0, 0);
                // Level 1 gets TabIndex 2, and the button bar gets _niveles + 2, so tab order
                // follows the levels.
                newControlCajaTexto.TabIndex = i + 2;

                var controlCajaTexto = newControlCajaTexto;

                LayoutRoot_Fuente.RowDefinitions.Add(new RowDefinition { Height = new GridLength(_anchoRenglon) });
                LayoutRoot_Fuente.Children.Add(controlCajaTexto);

                Grid.SetRow(controlCajaTexto, numeroRenglon);

                numeroRenglon++;
            }

            // Requires at least one level. With zero levels no box named txtNombreNivel0 exists,
            // and the lookup returns nothing to mark.
            var lastControlCajaTexto = (CajaTexto)LayoutRoot_Fuente.FindName(string.Format("txtNombreNivel{0}", _niveles.ToString()));

            lastControlCajaTexto.EsUltimoControl = true;
            lastControlCajaTexto.OnControlAdelante += new EventHandler(ctx_OnControlAdelante);

            bbEstructuraCodigos.TabIndex = _niveles + 2;

            LayoutRoot_Fuente.RowDefinitions.Add(new RowDefinition { Height = new GridLength(_anchoRenglon + 12) });
            LayoutRoot_Fuente.RowDefinitions.Add(new RowDefinition { Height = new GridLength(_anchoRenglon + 6) });

            bbEstructuraCodigos.Visibility = Visibility.Visible;
            // After the loop numeroRenglon is 3 + _niveles. With 2 levels the bar is set to row 9
            // while rows 0–6 exist, and Grid places out-of-range rows in the last row.
            Grid.SetRow(bbEstructuraCodigos, numeroRenglon + 4);

            // Heights scale with the level count. With 3 levels this is 48, giving a popup height
            // of 208 and a grid height of 150.
            var alturaControlesNombreNivel = _niveles * _anchoRenglon;

            this.Width = 611;
            this.Height = 160 + alturaControlesNombreNivel;
            fsEstructuraNiveles.Height = 73 + alturaControlesNombreNivel;
            fsDefinicionNiveles.Height = 30 + alturaControlesNombreNivel;
            busy_Estructura_Codigos.Height = 100 + alturaControlesNombreNivel;
            LayoutRoot_Fuente.Height = 102 + alturaControlesNombreNivel;

            LayoutRoot_Fuente.UpdateLayout();
            this.UpdateLayout();

            // Keyboard navigation is reassigned because the level controls were just replaced.
            Navegacion.AsignarNavegacion(this.popPrincipal.Content, null);
        }

        /// <summary>
        /// The initial build uses the stored NombresNiveles, so saved names appear, unlike the
        /// blank names set after a verified edit.
        /// </summary>
        private void IniciarLoad()
        {
            ObtenerEstructura((s, a) =>
            {
                FormRefreshByEstructure(((EstructuraNivel)s).NombresNiveles);
                txtEstructura.Foco(100);
            });
        }

        /// <summary>
        /// Fetches the structure for _tipoEstructura, stores it in entidad and the text box, then
        /// passes the entity as the callback's sender. The response must hold an entity, or reading
        /// dato.Estructura fails.
        /// </summary>
        private void ObtenerEstructura(EventHandler callback)
        {
            new VelleLio.Silverlight.Base.AjaxRequest
            {
                Uri = "Control/BuscarEstructuraPorTipoSL",
                Params = new Dictionary<string, object>() { 
                            { "tipo", _tipoEstructura }
                        },
                AjaxResponse = (s, a) =>
                {
                    var serverResult = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    var dato = (SuperADMINISTRADOR.UI.Core.EstructuraNivel)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.EstructuraNivel), serverResult.message);

                    entidad = dato;
                    txtEstructura.Text = dato.Estructura;

                    callback(entidad, new System.EventArgs());
                }
            }.Request();
        }

        /// <summary>
        /// Maps the type to a display name and help page. A value not listed leaves both unchanged.
        /// </summary>
        private void DefineTipoEstructura()
        {
            switch (_tipoEstructura)
            {
                case (int)enumEstructuraNivel.Lineas:
                    _tipoPantalla = "Líneas";
                    this.AyudaPagina = "Ayuda00-17Estructura-Lineas.htm";
                    break;
                case (int)enumEstructuraNivel.Puestos:
                    _tipoPantalla = "Puestos";
                    this.AyudaPagina = "Ayuda00-18Estructura-Puestos.htm";
                    break;
                case (int)enumEstructuraNivel.CentrosCostos:
                    _tipoPantalla = "Centros de Costos";
                    this.AyudaPagina = "Ayuda00-16Estructura-Centros-Costos.htm";
                    break;
                case (int)enumEstructuraNivel.CuentasContables:
                    _tipoPantalla = "Cuentas Contables";
                    this.AyudaPagina = "Ayuda00-12Estructura-Cuentas-Contables.htm";
                    break;
                case (int)enumEstructuraNivel.ConceptosGastos:
                    _tipoPantalla = "Conceptos de Gastos";
                    this.AyudaPagina = "Ayuda00-14Estructura-Conceptos-Gastos.htm";
                    break;
                case (int)enumEstructuraNivel.CuentasTesoreria:
                    _tipoPantalla = "Cuentas de Tesorería";
                    this.AyudaPagina = "Ayuda00-15Estructura-Cuentas-Tesoreria.htm";
                    break;
                default:
                    break;
            }
        }

    }

}
