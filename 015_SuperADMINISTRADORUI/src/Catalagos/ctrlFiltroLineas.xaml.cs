/*
 * Provides a filter for a hierarchical catalog of lines, accounting accounts, cost centers or
 * fixed assets. The user picks a level count in a combo, then types keys into up to five level
 * boxes, with an optional second row of five projection boxes. When the control loads, Iniciar
 * asks the structure service for the level labels, fills the combo, assigns each box its report
 * property and raises TerminoCargar. Choosing a level runs ElementoSeleccionado, which clears all
 * boxes, enables the first N and links their forward and back navigation. Each level box's key
 * handler builds a query condition from the keys in the boxes above it and passes it to the
 * generic search. ObtenerHQL, ObtenerProyecciones and the Text property read the entered values
 * back out.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.ComponentModel;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Servicios;
using System.Windows.Input;
using System.Text;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlFiltroLineas : ControlBase
    {
        /// <summary>
        /// Set once the Loaded handler has run, because Loaded can fire again when the control is
        /// re-added to the visual tree and Iniciar must not run twice.
        /// </summary>
        private bool _loaded;

        public ctrlFiltroLineas()
        {
            this.InitializeComponent();
            this.Loaded += new RoutedEventHandler(ctrlFiltroLineas_Loaded);
            _loaded = false; 

            // The combo's label width is set directly here, so the extra 60 that the WidthEtiqueta
            // setter adds to the combo width is not applied.
            cboLineas.WidthEtiqueta = 100;
            _tieneProyecciones = false;
            // The height is 18 for the single row of level boxes and 36 when the projection row
            // shows, the same rule as the TieneProyecciones setter. The field is set directly, so
            // the projection panel keeps its markup visibility until that setter is used.
            this.Height = (_tieneProyecciones == true ? 36 : 18);
            // Linea is only the default, and callers must set TipoNivel before the control loads.
            _tipoNivel = enumTipoNivel.Linea;

            this.cboLineas.ElementoSeleccionado += cboLineas_ElementoSeleccionado;


            // A single search service instance is captured by all five key handlers below.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtFiltroLinea1.CajaTexto_KeyDown += (s, a) =>
            {
                // The first level has no parent, so its condition only restricts NumeroNivel to 1.
                sbg.FiltrarBusqueda(a.Key, ObtenerTipoNivel(), this.txtFiltroLinea1, true, null, "LineaImpresion", 1, " where obj.NumeroNivel = 1 ");
            };
            txtFiltroLinea2.CajaTexto_KeyDown += (s, a) =>
            {
                // Each deeper handler starts from its own level number and adds one Padre hop per
                // box above it, so the entity's ancestors must match the keys typed at each higher
                // level.
                string filtro = " where obj.NumeroNivel = 2 ";
                if (!string.IsNullOrEmpty(this.txtFiltroLinea1.Text))
                {
                    // SoloClaves turns the first box's text into an unquoted key list. For
                    // example, "01-03,07" becomes "in(01,03,07)", so a range contributes only its
                    // two endpoints.
                    filtro += " and obj.Padre.Clave in(" + SoloClaves(this.txtFiltroLinea1.Text) + ")";
                }
                else
                {
                    // With no first-level keys, F2 is answered with a warning that returns focus
                    // to box 1. Any other key still goes to the search with only the level
                    // condition.
                    if (a.Key == Key.F2)
                    {
                        string mensaje = "Debe de indicar primero una Línea.";
                        CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (_s, _a) => { this.txtFiltroLinea1.Foco(1); });
                        return;
                    }
                }
                sbg.FiltrarBusqueda(a.Key, ObtenerTipoNivel(), this.txtFiltroLinea2, true, null, "LineaImpresion", 2, filtro);
            };
            txtFiltroLinea3.CajaTexto_KeyDown += (s, a) =>
            {
                string filtro = " where obj.NumeroNivel = 3 ";
                // The third level needs both higher boxes filled before any parent condition is
                // added. obj.Padre.Padre is the grandparent, matched against box 1.
                if (!string.IsNullOrEmpty(this.txtFiltroLinea1.Text) && !string.IsNullOrEmpty(this.txtFiltroLinea2.Text))
                {
                    filtro += " and obj.Padre.Padre.Clave in(" + SoloClaves(this.txtFiltroLinea1.Text) + ")";
                    filtro += " and obj.Padre.Clave in(" + SoloClaves(this.txtFiltroLinea2.Text) + ")";
                }
                else
                {
                    if (a.Key == Key.F2)
                    {
                        string mensaje = "Debe de indicar primero una Línea o Sublinea.";
                        CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (_s, _a) => { this.txtFiltroLinea1.Foco(1); });
                        return;
                    }
                }
                sbg.FiltrarBusqueda(a.Key, ObtenerTipoNivel(), this.txtFiltroLinea3, true, null, "LineaImpresion", 3, filtro);
            };
            txtFiltroLinea4.CajaTexto_KeyDown += (s, a) =>
            {
                string filtro = " where obj.NumeroNivel = 4 ";
                // As with level 3, only boxes 1 and 2 are checked here, while the text of box 3 is
                // also placed in the condition as the direct parent.
                if (!string.IsNullOrEmpty(this.txtFiltroLinea1.Text) && !string.IsNullOrEmpty(this.txtFiltroLinea2.Text))
                {
                    filtro += " and obj.Padre.Padre.Padre.Clave in(" + SoloClaves(this.txtFiltroLinea1.Text) + ")";
                    filtro += " and obj.Padre.Padre.Clave in(" + SoloClaves(this.txtFiltroLinea2.Text) + ")";
                    filtro += " and obj.Padre.Clave in(" + SoloClaves(this.txtFiltroLinea3.Text) + ")";
                }
                else
                {
                    if (a.Key == Key.F2)
                    {
                        string mensaje = "Debe de indicar primero una Línea o Sublínea.";
                        CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (_s, _a) => { this.txtFiltroLinea1.Foco(1); });
                        return;
                    }
                }
                sbg.FiltrarBusqueda(a.Key, ObtenerTipoNivel(), this.txtFiltroLinea4, true, null, "LineaImpresion", 4, filtro);
            };
            txtFiltroLinea5.CajaTexto_KeyDown += (s, a) =>
            {
                string filtro = " where obj.NumeroNivel = 5 ";
                // The same check on boxes 1 and 2 guards four ancestor conditions, with the number
                // of Padre hops falling from four for box 1 to one for box 4.
                if (!string.IsNullOrEmpty(this.txtFiltroLinea1.Text) && !string.IsNullOrEmpty(this.txtFiltroLinea2.Text))
                {
                    filtro += " and obj.Padre.Padre.Padre.Padre.Clave in(" + SoloClaves(this.txtFiltroLinea1.Text) + ")";
                    filtro += " and obj.Padre.Padre.Padre.Clave in(" + SoloClaves(this.txtFiltroLinea2.Text) + ")";
                    filtro += " and obj.Padre.Padre.Clave in(" + SoloClaves(this.txtFiltroLinea3.Text) + ")";
                    filtro += " and obj.Padre.Clave in(" + SoloClaves(this.txtFiltroLinea4.Text) + ")";
                }
                else
                {
                    if (a.Key == Key.F2)
                    {
                        string mensaje = "Debe de indicar primero una Línea o Sublínea.";
                        CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (_s, _a) => { this.txtFiltroLinea1.Foco(1); });
                        return;
                    }
                }
                sbg.FiltrarBusqueda(a.Key, ObtenerTipoNivel(), this.txtFiltroLinea5, true, null, "LineaImpresion", 5, filtro);
            };           

            // All ten boxes, including the projection boxes, report leaving forward so
            // txt_OnControlAdelante can tell when the last enabled box of the active row is left.
            List<CajaTexto> listaCajas = new List<CajaTexto>()
                { txtFiltroLinea1, txtFiltroLinea2, txtFiltroLinea3, txtFiltroLinea4, txtFiltroLinea5, txtProyeccion1, txtProyeccion2, txtProyeccion3, txtProyeccion4, txtProyeccion5 };
            foreach (CajaTexto cajatexto in listaCajas)
            {
                cajatexto.OnControlAdelante += new EventHandler(txt_OnControlAdelante);
            }
        }

        /// <summary>
        /// Reduces free text to a comma list usable inside in(...). Hyphens become commas, and
        /// anything that is not a letter, digit or comma is dropped. For example, "A1 - B2, C3"
        /// becomes "A1 , B2, C3" and then "A1,B2,C3". Empty input gives an empty string.
        /// </summary>
        private static string SoloClaves(string texto)
        {
            StringBuilder regreso = new StringBuilder();
            foreach (char caracter in texto.Replace('-', ','))
            {
                if (char.IsLetterOrDigit(caracter) || caracter == ',')
                {
                    regreso.Append(caracter);
                }
            }
            return regreso.ToString();
        }

        /// <summary>
        /// Runs on Loaded rather than in the constructor so the host has already set this control's
        /// ControlAnterior, which is copied to the combo so backward navigation from the combo
        /// leaves this control.
        /// </summary>
        private void ctrlFiltroLineas_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                this.cboLineas.ControlAnterior = this.ControlAnterior;
                Iniciar();
                _loaded = true;
            }
        }
              

        /// <summary>
        /// Raised at the end of the structure callback, after the combo items and report properties
        /// are in place, so listeners can safely set values then.
        /// </summary>
        public event EventHandler TerminoCargar;
        /// <summary>
        /// Works asynchronously: it returns at once, and all of its work happens in the callback
        /// once the structure service answers.
        /// </summary>
        public void Iniciar()
        {
            ObtenerEstructura((s, a) =>
                {
                    ListaConsultaGenerica lcg = new ListaConsultaGenerica();
                    EstructuraNivel estruc = (EstructuraNivel)s;
                    foreach (EtiquetaNivel etiqNivel in estruc.NombresNiveles)
                    {
                        // Each level label becomes a combo item whose Id is the level number. For
                        // example, level 3 with label X shows as "03 X", so the selected Id is the
                        // count of boxes to enable.
                        lcg.Add(new ConsultaGenerica()
                        {
                            Id = etiqNivel.Nivel,
                            Clave = etiqNivel.Nivel.ToString(),
                            Nombre = etiqNivel.NombreEtiqueta,
                            ClaveNombre = etiqNivel.Nivel.ToString().PadLeft(2, '0') + " " + etiqNivel.NombreEtiqueta
                        });
                    }

                    cboLineas.ItemsSource = (lcg);

                    // Runs once after 100 ms. For CuentaContable it preselects the deepest level,
                    // the last item. It then rebuilds the boxes with navegar false, so a level of
                    // 0 at startup does not raise AntesControlAdelante.
                    Tools.TimerUnaSolaVez(100, (ss, aa) =>
                        {
                            if (lcg.Count > 0)
                            {
                                switch (TipoNivel)
                                {
                                    case enumTipoNivel.CuentaContable:
                                        cboLineas.SelectedId = lcg[lcg.Count - 1].Id;
                                        break;
                                }
                                ElementoSeleccionado(null, false);
                            }
                        });

                    // Maps each box to a property path relative to the deepest level's entity. For
                    // example, with 3 levels box 1 is Padre.Padre.Clave and box 3 is Clave. A
                    // count outside 1 to 5 leaves the paths untouched.
                    switch (cboLineas.Count)
                    {
                        case 1:
                            this.txtFiltroLinea1.PropiedadFiltroReporte = "Clave";
                            break;
                        case 2:
                            this.txtFiltroLinea1.PropiedadFiltroReporte = "Padre.Clave";
                            this.txtFiltroLinea2.PropiedadFiltroReporte = "Clave";
                            break;
                        case 3:
                            this.txtFiltroLinea1.PropiedadFiltroReporte = "Padre.Padre.Clave";
                            this.txtFiltroLinea2.PropiedadFiltroReporte = "Padre.Clave";
                            this.txtFiltroLinea3.PropiedadFiltroReporte = "Clave";
                            break;
                        case 4:
                            this.txtFiltroLinea1.PropiedadFiltroReporte = "Padre.Padre.Padre.Clave";
                            this.txtFiltroLinea2.PropiedadFiltroReporte = "Padre.Padre.Clave";
                            this.txtFiltroLinea3.PropiedadFiltroReporte = "Padre.Clave";
                            this.txtFiltroLinea4.PropiedadFiltroReporte = "Clave";
                            break;
                        case 5:
                            this.txtFiltroLinea1.PropiedadFiltroReporte = "Padre.Padre.Padre.Padre.Clave";
                            this.txtFiltroLinea2.PropiedadFiltroReporte = "Padre.Padre.Padre.Clave";
                            this.txtFiltroLinea3.PropiedadFiltroReporte = "Padre.Padre.Clave";
                            this.txtFiltroLinea4.PropiedadFiltroReporte = "Padre.Clave";
                            this.txtFiltroLinea5.PropiedadFiltroReporte = "Clave";
                            break;
                    }

                    // For these four types the Padre paths just assigned are replaced by flat
                    // names such as "CuentaNivel2", so only other TipoNivel values keep the Padre
                    // paths.
                    switch (TipoNivel)
                    {
                        case enumTipoNivel.CuentaContable:
                        case enumTipoNivel.CentroCosto:
                        case enumTipoNivel.Linea:
                        case enumTipoNivel.ActivoFijo:
                            {
                                string naturaleza = "";
                                switch (TipoNivel)
                                {
                                    case enumTipoNivel.Linea:
                                        naturaleza = "Linea";
                                        break;
                                    case enumTipoNivel.CuentaContable:
                                        naturaleza = "Cuenta";
                                        break;
                                    case enumTipoNivel.CentroCosto:
                                        naturaleza = "Centro";
                                        break;
                                    case enumTipoNivel.ActivoFijo:
                                        naturaleza = "ActivoFijo";
                                        break;
                                }
                                this.txtFiltroLinea1.PropiedadFiltroReporte = naturaleza + "Nivel1";
                                this.txtFiltroLinea2.PropiedadFiltroReporte = naturaleza + "Nivel2";
                                this.txtFiltroLinea3.PropiedadFiltroReporte = naturaleza + "Nivel3";
                                this.txtFiltroLinea4.PropiedadFiltroReporte = naturaleza + "Nivel4";
                                this.txtFiltroLinea5.PropiedadFiltroReporte = naturaleza + "Nivel5";
                            }
                            break;
                    }

                    // The event fires only if someone subscribed, and the sender is this control.
                    if (TerminoCargar != null)
                    {
                        TerminoCargar(this, new EventArgs());
                    }
                });
        }

        /// <summary>
        /// Requests the level structure for TipoNivel and the catalog, company and branch ids, so
        /// those must be set before the control loads. The structure is handed to the callback as
        /// its sender, which is why Iniciar casts s.
        /// </summary>
        private void ObtenerEstructura(EventHandler callback)
        {
            ServiciosEstructuraNivel.ObtenerEstructuraNivel(TipoNivel, _idNumeroCatalogo, _idEmpresa, _idSucursal, (s, a) =>
            {
                EstructuraNivel estruc = (EstructuraNivel)s;
                callback(estruc, new EventArgs());
            });
        }

        /// <summary>
        /// Gives the entity type the search service queries for the current TipoNivel, and falls
        /// back to Linea for any value not listed.
        /// </summary>
        private Type ObtenerTipoNivel()
        {
            Type tipoNivel = typeof(Linea);
            switch (TipoNivel)
            {
                case enumTipoNivel.CuentaContable:
                    tipoNivel = typeof(CuentaContable);
                    break;
                case enumTipoNivel.CentroCosto:
                    tipoNivel = typeof(CentroCosto);
                    break;
                case enumTipoNivel.Linea:
                    tipoNivel = typeof(Linea);
                    break;
                case enumTipoNivel.ActivoFijo:
                    tipoNivel = typeof(ActivoFijo);
                    break;
            }
            return tipoNivel;
        }

        /// <summary>
        /// A user choice in the combo rebuilds the boxes and moves focus to box 1. Because the
        /// callback runs once per enabled box, focus is requested that many times.
        /// </summary>
        private void cboLineas_ElementoSeleccionado(object sender, EventArgs e)
        {
            ElementoSeleccionado((s, a) =>
            {
                this.txtFiltroLinea1.Foco(100);
            });
        }

        public event EventHandler AntesControlAdelante;
        /// <summary>
        /// Clears and disables every box, then enables the first SelectedId level boxes and chains
        /// them combo → box 1 → box 2 and so on. SelectedId is a level count of 0 to 5, since it
        /// indexes the level boxes. The callback runs once per enabled box and never when
        /// SelectedId is 0.
        /// </summary>
        public void ElementoSeleccionado(EventHandler _callback = null, bool navegar = true)
        {
            List<CajaTexto> listaCajas = new List<CajaTexto>()
            { txtFiltroLinea1, txtFiltroLinea2, txtFiltroLinea3, txtFiltroLinea4, txtFiltroLinea5 };
            if (TieneProyecciones == true)
            {
                listaCajas.AddRange(new List<CajaTexto>()
                { txtProyeccion1, txtProyeccion2, txtProyeccion3, txtProyeccion4, txtProyeccion5 });
            }
            foreach (CajaTexto caja in listaCajas)
            {
                caja.IsEnabled = false;
                caja.Habilitar = false;
                caja.Text = "";
            }

            ControlBase control = this.cboLineas;
            ControlBase controlProyeccion = null;
            // The projection chain is anchored on the last enabled level box,
            // listaCajas[SelectedId - 1], so forward navigation continues into the projection row.
            // For example, with SelectedId 3 the order is combo, level 1, 2, 3, projection 1, 2,
            // 3.
            if (TieneProyecciones == true && cboLineas.SelectedId > 0)
            {
                controlProyeccion = listaCajas[cboLineas.SelectedId - 1];
            }

            for (int i = 0; i < cboLineas.SelectedId; i++)
            {
                listaCajas[i].IsEnabled = true;
                listaCajas[i].Habilitar = true;
                listaCajas[i].ControlAnterior = control;
                control.ControlSiguiente = listaCajas[i];
                control = listaCajas[i];

                if (TieneProyecciones == true)
                {
                    // Projection boxes sit five positions after their level box in listaCajas, so
                    // i + 5 is the projection for level i + 1.
                    listaCajas[i + 5].IsEnabled = true;
                    listaCajas[i + 5].Habilitar = true;
                    listaCajas[i + 5].ControlAnterior = controlProyeccion;
                    controlProyeccion.ControlSiguiente = listaCajas[i + 5];
                    controlProyeccion = listaCajas[i + 5];
                }

                if (_callback != null)
                {
                    _callback(this, new EventArgs());
                }
            }

            //Solo si no tiene un minimo de niveles llama al AntesControlAdelante
            if (cboLineas.SelectedId == 0 && AntesControlAdelante != null)
            {
                // navegar is false only for the startup call from Iniciar, so loading alone never
                // moves focus past the control.
                if (navegar == true)
                {
                    AntesControlAdelante(this, new EventArgs());
                }
            }


            
        }

        /// <summary>
        /// Forwards AntesControlAdelante only when the box being left is the last enabled one of
        /// the active row. Its number is read from its name, so with SelectedId 3 and no
        /// projections, leaving txtFiltroLinea3 raises the event and leaving txtFiltroLinea2 does
        /// not. With projections, only txtProyeccion boxes qualify. This relies on box names ending
        /// in their level digit.
        /// </summary>
        private void txt_OnControlAdelante(object sender, EventArgs e)
        {
            if (AntesControlAdelante != null)
            {
                CajaTexto txt = (CajaTexto)sender;
                if (txt.Name.Contains(TieneProyecciones ? "txtProyeccion" : "txtFiltroLinea"))
                {
                    if (cboLineas.SelectedId == Convert.ToInt32(txt.Name.Replace(TieneProyecciones ? "txtProyeccion" : "txtFiltroLinea", "")))
                    {
                        AntesControlAdelante(this, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// Hands the five level boxes to the print service, which writes the report condition into
        /// filtroTemp. The word "where" is then removed wherever it appears, so the caller receives
        /// a bare condition to combine with its own.
        /// </summary>
        public string ObtenerHQL()
        {
            string filtroTemp = "";
            string filtroActualTmp = "";
            IList<object> txtControles = new List<object> { this.txtFiltroLinea1, this.txtFiltroLinea2, this.txtFiltroLinea3, this.txtFiltroLinea4, this.txtFiltroLinea5 };
            ServiciosImpresionGenerica imp = new ServiciosImpresionGenerica();
            switch (this.TipoNivel)
            {
                case enumTipoNivel.CuentaContable:
                case enumTipoNivel.CentroCosto:
                case enumTipoNivel.Linea:
                case enumTipoNivel.ActivoFijo:
                    {
                        // For the four catalog types the control's PropiedadFiltroReporte is
                        // prefixed with Alias and a dot when Alias is set. The default branch
                        // ignores Alias.
                        imp.ObtenerFiltros(out filtroTemp, out filtroActualTmp, "lineas", "", "", txtControles, true, (!string.IsNullOrEmpty(this.Alias) == true ? this.Alias + "." : "") + this.PropiedadFiltroReporte, "", false, 0, "", false, false, false);
                        filtroTemp = filtroTemp.Replace("where", "");
                    }
                    break;
                default:
                    imp.ObtenerFiltros(out filtroTemp, out filtroActualTmp, "lineas", "", "", txtControles, true, this.PropiedadFiltroReporte, "", false, 0, "", false, false, false);
                    filtroTemp = filtroTemp.Replace("where", "");
                    break;
            }
            return filtroTemp;
        }

        /// <summary>
        /// Keeps only the comma-separated parts that are not ranges. For example, "1,3-5,8" adds
        /// "1," and "8," to give "1,8" after the trailing comma is removed. Text without a hyphen
        /// is returned unchanged.
        /// </summary>
        private string ObtenerFiltrosIN(string filtro)
        {
            StringBuilder regreso = new StringBuilder();
            if (filtro.Contains('-') == false)
            {
                regreso.Append(filtro);
            }
            else
            {
                foreach (string filtroTmp in filtro.Split(','))
                {
                    if (filtroTmp.Contains('-') == false)
                    {
                        regreso.Append(filtroTmp + ",");
                    }
                }
                // The length check protects the trailing-comma removal. If every part was a range,
                // nothing was appended and the result stays empty.
                if (regreso.Length > 1)
                    regreso.Remove(regreso.Length - 1, 1);
            }
            return regreso.ToString();
        }

        /// <summary>
        /// Turns each hyphenated part into a "low and high" pair for a between condition. For
        /// example, "1,3-5,8" gives ["3 and 5"]. A part with two hyphens uses only its first two
        /// pieces, and text with no hyphen gives an empty list.
        /// </summary>
        private List<string> ObtenerFiltrosBetween(string filtro)
        {
            List<string> regreso = new List<string>();
            if (filtro.Contains('-') == true)
            {
                foreach (string filtroTmp in filtro.Split(','))
                {
                    if (filtroTmp.Contains('-') == true)
                    {
                        string[] filtroSplit = filtroTmp.Split('-');
                        regreso.Add(filtroSplit[0] + " and " + filtroSplit[1]);
                    }
                }
            }
            return regreso;
        }

        /// <summary>
        /// The company, branch and catalog ids are passed to the structure service, so they must be
        /// set before the control loads.
        /// </summary>
        private int _idEmpresa;
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }

        private int _idSucursal;
        public int IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }

        private int _idNumeroCatalogo;
        public int IdNumeroCatalogo
        {
            get { return _idNumeroCatalogo; }
            set { _idNumeroCatalogo = value; }
        }

        [Category("Propiedades VELLELIO")]
        public double WidthEtiqueta
        {
            get { return cboLineas.WidthEtiqueta; }
            // Keeps the combo 60 wider than its label and the projection label 5 wider. For
            // example, 100 gives a combo width of 160 and a projection label width of 105. The
            // getter returns the combo's label width.
            set { this.cboLineas.Width = value + 60; cboLineas.WidthEtiqueta = value; lblEtiquetaProyeccion.Width = value + 5; }
        }

        [Category("Propiedades VELLELIO")]
        public double WidthCajasFiltro
        {
            get { return this.txtFiltroLinea1.Width; }
            set
            {
                // Applies to all ten boxes, while the getter reports box 1's width only.
                List<CajaTexto> list = new List<CajaTexto>()
                { txtFiltroLinea1, txtFiltroLinea2, txtFiltroLinea3, txtFiltroLinea4, txtFiltroLinea5, txtProyeccion1, txtProyeccion2, txtProyeccion3, txtProyeccion4, txtProyeccion5 };
                foreach (CajaTexto cajaTexto in list)
                {
                    cajaTexto.Width = value;
                }
            }
        }

        [Category("Propiedades VELLELIO")]
        public double txtFiltroLinea1Width
        {
            get { return this.txtFiltroLinea1.Width; }
            // Each level's setter also sizes the matching projection box so the two rows stay
            // aligned in columns.
            set { this.txtFiltroLinea1.Width = value; this.txtProyeccion1.Width = value; }
        }
        [Category("Propiedades VELLELIO")]
        public double txtFiltroLinea2Width
        {
            get { return this.txtFiltroLinea2.Width; }
            set { this.txtFiltroLinea2.Width = value; this.txtProyeccion2.Width = value; }
        }
        [Category("Propiedades VELLELIO")]
        public double txtFiltroLinea3Width
        {
            get { return this.txtFiltroLinea3.Width; }
            set { this.txtFiltroLinea3.Width = value; this.txtProyeccion3.Width = value; }
        }
        [Category("Propiedades VELLELIO")]
        public double txtFiltroLinea4Width
        {
            get { return this.txtFiltroLinea4.Width; }
            set { this.txtFiltroLinea4.Width = value; this.txtProyeccion4.Width = value; }
        }
        [Category("Propiedades VELLELIO")]
        public double txtFiltroLinea5Width
        {
            get { return this.txtFiltroLinea5.Width; }
            set { this.txtFiltroLinea5.Width = value; this.txtProyeccion5.Width = value; }
        }

        private bool _tieneProyecciones = false;
        [Category("Propiedades VELLELIO")]
        public bool TieneProyecciones
        {
            get { return _tieneProyecciones; }
            // Shows or collapses the projection panel and switches the height between 36 and 18.
            // Set it before the levels are chosen, because ElementoSeleccionado and Text read it
            // to decide whether projection boxes take part.
            set { _tieneProyecciones = value; this.spProyecciones.Visibility = (_tieneProyecciones == true ? Visibility.Visible : Visibility.Collapsed); this.Height = (_tieneProyecciones == true ? 36 : 18); }
        }

        [Category("Propiedades VELLELIO")]
        public List<string> ObtenerProyecciones()
        {
            // Each entry is "level|text", so "50" in projection box 2 gives "2|50". Empty boxes
            // are skipped, so list positions do not match levels and the prefix carries the level.
            List<string> regreso = new List<string>();
            if (txtProyeccion1.Text != "")
            {
                regreso.Add("1" + "|" + txtProyeccion1.Text);
            }
            if (txtProyeccion2.Text != "")
            {
                regreso.Add("2" + "|" + txtProyeccion2.Text);
            }
            if (txtProyeccion3.Text != "")
            {
                regreso.Add("3" + "|" + txtProyeccion3.Text);
            }
            if (txtProyeccion4.Text != "")
            {
                regreso.Add("4" + "|" + txtProyeccion4.Text);
            }
            if (txtProyeccion5.Text != "")
            {
                regreso.Add("5" + "|" + txtProyeccion5.Text);
            }
            return regreso;
        }

        public string Etiqueta
        {
            get { return cboLineas.Etiqueta; }
            set { cboLineas.Etiqueta = value; }
        }

        private enumTipoNivel _tipoNivel;
        /// <summary>
        /// TipoNivel selects the structure request, the search entity type and the report property
        /// names, so it must be set before Iniciar runs.
        /// </summary>
        public enumTipoNivel TipoNivel
        {
            get { return _tipoNivel; }
            set { _tipoNivel = value; }
        }

        private string _alias;
        /// <summary>
        /// Alias is used only by ObtenerHQL, as a prefix for the report property of the four
        /// catalog types.
        /// </summary>
        public string Alias
        {
            get { return _alias; }
            set { _alias = value; }
        }
               

        private List<string> _text;
        public List<string> Text
        {
            get
            {
                // The getter rebuilds the list on every read, with five level texts and then five
                // projection texts when projections are on.
                _text = new List<string>()
            {
                txtFiltroLinea1.Text,txtFiltroLinea2.Text,txtFiltroLinea3.Text,txtFiltroLinea4.Text,txtFiltroLinea5.Text
            };
                if (TieneProyecciones == true)
                {
                    _text.AddRange(new List<string>() { txtProyeccion1.Text, txtProyeccion2.Text, txtProyeccion3.Text, txtProyeccion4.Text, txtProyeccion5.Text });
                }
                return _text;
            }
            set
            {
                _text = value;

                // The setter counts the leading non-empty entries to choose the level. For
                // example, ["A","B","","D"] gives 2. A null or empty list gives 0, and then the
                // refill callback never runs.
                int idNivel = 0;
                if (_text != null)
                {
                    foreach (string texto in _text)
                    {
                        if (string.IsNullOrEmpty(texto) == true)
                            break;
                        idNivel++;
                    }
                }

                cboLineas.SelectedId = idNivel;
                // ElementoSeleccionado clears the boxes, and its callback then writes back every
                // position the list has. This includes entries after the first empty one, which
                // land in boxes that stay disabled.
                this.ElementoSeleccionado(new EventHandler((s, a) =>
                {
                    this.txtFiltroLinea1.Text = (_text.Count >= 1 ? _text[0] : "");
                    this.txtFiltroLinea2.Text = (_text.Count >= 2 ? _text[1] : "");
                    this.txtFiltroLinea3.Text = (_text.Count >= 3 ? _text[2] : "");
                    this.txtFiltroLinea4.Text = (_text.Count >= 4 ? _text[3] : "");
                    this.txtFiltroLinea5.Text = (_text.Count >= 5 ? _text[4] : "");
                    if (TieneProyecciones == true)
                    {
                        txtProyeccion1.Text = (_text.Count >= 6 ? _text[5] : "");
                        txtProyeccion2.Text = (_text.Count >= 7 ? _text[6] : "");
                        txtProyeccion3.Text = (_text.Count >= 8 ? _text[7] : "");
                        txtProyeccion4.Text = (_text.Count >= 9 ? _text[8] : "");
                        txtProyeccion5.Text = (_text.Count >= 10 ? _text[9] : "");
                    }
                }));
            }
        }

        /// <summary>
        /// The change callback does nothing.
        /// </summary>
        private static void Texto_PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }
        /// <summary>
        /// Registers a string dependency property named "Text". The list-valued Text property above
        /// keeps its data in _text and the boxes, not in this registration.
        /// </summary>
        public static readonly DependencyProperty _texto =
            DependencyProperty.Register("Text", typeof(string), typeof(ctrlFiltroLineas), new PropertyMetadata("", Texto_PropertyChangedCallback));
    }
}
