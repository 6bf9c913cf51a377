/*
 * Shows a popup that edits a scheduled kardex regeneration setup: which months and weekdays it
 * runs, a day of the month or a specific date, a start time, text filters and a service path. When
 * the popup loads, it wires the combo and button handlers, fills both combos with fixed items,
 * fills in the current time as a default, and asks the server for the stored configuration. If a
 * configuration comes back, it is copied into the controls. Choosing a repetition mode resets the
 * month and weekday checkboxes and the date fields. Accept asks for confirmation, then Guardar
 * turns the controls into one encoded string, posts it and closes the popup when the response
 * arrives.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using VelleLio.Silverlight.Base;
using System.Windows.Controls.Primitives;
using Microsoft.Maps.MapControl;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Base.Security;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupConfiguraciondeRegeneraciondeKardexProgramada : VelleLio.Silverlight.Controls.Popup
    {
        public PopupConfiguraciondeRegeneraciondeKardexProgramada()
        {
            InitializeComponent();
            // All wiring, combo loading and fetching happen in the Loaded handler, so none of it
            // runs until the popup is loaded.
            Loaded += new RoutedEventHandler(PopupConfiguracionCorreoActividad_Loaded);
        }

        void PopupConfiguracionCorreoActividad_Loaded(object sender, RoutedEventArgs e)
        {
            cboRepetirCadaMesElDia.ElementoSeleccionado += new EventHandler(cboRepetirCadaMesElDia_ElementoSeleccionado);
            cboRepetirCada.ElementoSeleccionado += new EventHandler(cboRepetirCada_ElementoSeleccionado);

            btnCancelar.Boton_Click += (s, a) =>
            {
                this.Close();
            };

            btnAceptar.Boton_Click += (s, a) =>
            {
                // The callback compares the answering sender's text with "Si". Any other answer
                // skips saving and moves focus back to the repetition combo.
                CajaAlerta.Mostrar("Verificar muy bien la configuracion antes de grabar la programacion, Continuar ?", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SINO, (ss, aa) =>
                {
                    if (ss.ToString() == "Si")
                        this.Guardar();
                    else
                        this.cboRepetirCada.Foco(100);
                });
            };

            // PopupBase can be null here, so the help page is only assigned when it exists.
            if (this.PopupBase != null)
                this.PopupBase.AyudaPagina = "Ayuda04-01-6Inventarios-ConfiguracionNotificaciones.htm";

            // The combos are filled before the stored configuration is requested, so their items
            // already exist when the response sets cboRepetirCadaMesElDia.SelectedId.
            cargarCombos();

            // This sets a default shown until a stored configuration replaces it. The format is
            // 12-hour with no AM/PM marker, so 14:05:09 appears as "02:05:09".
            txtHoraAIniciarProceso.Text = DateTime.Now.ToString("hh:mm:ss");
            // The request is asynchronous: this method returns at once, and the controls are
            // filled later in its response callback.
            ObtenerConfiguracion();
        }

        void cboRepetirCadaMesElDia_ElementoSeleccionado(object sender, EventArgs e)
        {
            // All three day choices (Primero, Ultimo, 15) act the same way: they clear every month
            // and weekday checkbox and the specific date. Any other id, such as 0, changes
            // nothing.
            switch (cboRepetirCadaMesElDia.SelectedId)
            {
                case 1://Primero
                case 2://Ultimo
                case 3://15
                    HablitarMeses(false);
                    HablitarDias(false);
                    dfFechaEspecifica.Fecha = null;

                    HablitarDias(false);
                    break;
            }
        }

        void cboRepetirCada_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Each mode sets checkbox defaults. Cada Mes and Cada Semana check all twelve months
            // and clear the weekdays, Cada Dia checks every month and weekday, and Fecha
            // Especifica clears both groups and uses today as the date.
            switch (cboRepetirCada.SelectedId)
            {
                case 1:
                    HablitarMeses(false);
                    HablitarDias(false);
                    dfFechaEspecifica.Fecha = null;
                    dfFechaEspecifica.Text = "";
                    break;
                case 2://Cada Mes
                    HablitarMeses(true);
                    HablitarDias(false);
                    dfFechaEspecifica.Fecha = null;
                    dfFechaEspecifica.Text = "";
                    // Cada Mes clears any previous day choice and moves focus to the day combo, so
                    // the user picks Primero, Ultimo or 15 next.
                    cboRepetirCadaMesElDia.SelectedId = 0;
                    cboRepetirCadaMesElDia.Text = "";
                    cboRepetirCadaMesElDia.Foco(100);
                    break;
                case 3://Cada Semana
                    HablitarMeses(true);
                    HablitarDias(false);
                    dfFechaEspecifica.Fecha = null;
                    dfFechaEspecifica.Text = "";
                    cboRepetirCadaMesElDia.SelectedId = 0;
                    break;
                case 4://Cada Dia
                    HablitarMeses(true);
                    HablitarDias(true);
                    dfFechaEspecifica.Fecha = null;
                    dfFechaEspecifica.Text = "";
                    cboRepetirCadaMesElDia.SelectedId = 0;
                    break;
                case 5://Fecha Especifica
                    HablitarMeses(false);
                    HablitarDias(false);
                    cboRepetirCadaMesElDia.SelectedId = 0;
                    cboRepetirCadaMesElDia.Text = "";
                    // A specific date starts as today, and the month and weekday boxes stay
                    // cleared because the single date is what the schedule uses.
                    dfFechaEspecifica.Fecha = DateTime.Now;
                    dfFechaEspecifica.Foco(100);
                    break;
            }
        }

        /// <summary>
        /// This sets IsChecked, not IsEnabled: true ticks all twelve month boxes and false clears
        /// them.
        /// </summary>
        private void HablitarMeses(bool habilitar)
        {
            chkEnero.IsChecked = habilitar;
            chkFebrero.IsChecked = habilitar;
            chkMarzo.IsChecked = habilitar;
            chkAbril.IsChecked = habilitar;
            chkMayo.IsChecked = habilitar;
            chkJunio.IsChecked = habilitar;
            chkJulio.IsChecked = habilitar;
            chkAgosto.IsChecked = habilitar;
            chkSeptiembre.IsChecked = habilitar;
            chkOctubre.IsChecked = habilitar;
            chkNoviembre.IsChecked = habilitar;
            chkDiciembre.IsChecked = habilitar;
        }

        /// <summary>
        /// Like the month helper, this sets the checked state of all seven weekday boxes.
        /// </summary>
        private void HablitarDias(bool habilitar)
        {
            chkDomingo.IsChecked = habilitar;
            chkLunes.IsChecked = habilitar;
            chkMartes.IsChecked = habilitar;
            chkMiercoles.IsChecked = habilitar;
            chkJueves.IsChecked = habilitar;
            chkViernes.IsChecked = habilitar;
            chkSabado.IsChecked = habilitar;
        }

        private void Guardar()
        {
            // The busy indicator is turned on for the save request.
            busy.IsBusy = true;

            string serializar = string.Empty;

            // This takes a snapshot of every control; the checkbox values are copied exactly as
            // IsChecked returns them.
            ConfiguracionRegeneraciondeKardexProgramada c = new ConfiguracionRegeneraciondeKardexProgramada()
            {
                Enero = chkEnero.IsChecked,
                Febrero = chkFebrero.IsChecked,
                Marzo = chkMarzo.IsChecked,
                Abril = chkAbril.IsChecked,
                Mayo = chkMayo.IsChecked,
                Junio = chkJunio.IsChecked,
                Julio = chkJulio.IsChecked,
                Agosto = chkAgosto.IsChecked,
                Septiembre = chkSeptiembre.IsChecked,
                Octubre = chkOctubre.IsChecked,
                Noviembre = chkNoviembre.IsChecked,
                Diciembre = chkDiciembre.IsChecked,
                Lunes = chkLunes.IsChecked,
                Martes = chkMartes.IsChecked,
                Miercoles = chkMiercoles.IsChecked,
                Jueves = chkJueves.IsChecked,
                Viernes = chkViernes.IsChecked,
                Sabado = chkSabado.IsChecked,
                Domingo = chkDomingo.IsChecked,
                CadaMesElDia = cboRepetirCadaMesElDia.SelectedId == 0 ? 0 : cboRepetirCadaMesElDia.SelectedId,
                FechaEspecifica = dfFechaEspecifica.Fecha == null ? null : dfFechaEspecifica.Fecha,
                HoraInicioProceso = txtHoraAIniciarProceso.Text,
                DiasARegenerar = txtFiltroDias.Text,
                SoloCalculodeExistencias = chkRegeneracionExpress.IsChecked,
                Empresa = txtFiltroEmpresa.Text,
                Sucursal = txtFiltroSucursal.Text,
                CuentadeInventario = txtFiltroCuentadeInventario.Text,
                Categoria = txtFiltroCategoria.Text,
                Articulo = txtFiltroArticulo.Text,
                RutaServicioWindows = txtRutaServicioWindows.Text
            };

            // The object is serialized to JSON and then Base64-encoded, so the whole configuration
            // travels as one string parameter named "configuracion". Base64 is an encoding here,
            // not encryption.
            serializar = EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(c));

            // The response handler closes the popup without looking at the response content.
            AjaxRequest r = new AjaxRequest
            {
                Uri = "Inventarios/GuardarConfiguracionRegeneraciondeKardexProgramada",
                Params = new Dictionary<string, object>()
                    {
                        { "configuracion", serializar }
                    },
                AjaxResponse = (s, a) =>
                {
                    this.Close();
                }
            };
            // This starts the request, and Guardar returns before any response arrives.
            r.Request(null, null);
        }

        private void ObtenerPredefinidoSMTP(int idPredefinido, EventHandler _callback)
        {
        }

        private void ObtenerConfiguracion()
        {
            // The indicator goes on before the request and is turned off first thing in the
            // response callback.
            busy.IsBusy = true;
            AjaxRequest r = new AjaxRequest
            {
                Uri = "Inventarios/ObtenerConfiguracionProgramaciondeRegeneraciondeKardex",
                AjaxResponse = (s, a) =>
                {
                    busy.IsBusy = false;
                    // An empty result means nothing is stored, so the controls keep their
                    // defaults: the current time and the combo state set at load.
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        // A deserialized null is treated like an empty result, and no control
                        // changes.
                        ConfiguracionRegeneraciondeKardexProgramada c = (ConfiguracionRegeneraciondeKardexProgramada)JsonManager.ConvertJsonToObject(typeof(ConfiguracionRegeneraciondeKardexProgramada), a.Result);
                        if (c != null)
                        {
                            chkEnero.IsChecked = c.Enero;
                            chkFebrero.IsChecked = c.Febrero;
                            chkMarzo.IsChecked = c.Marzo;
                            chkAbril.IsChecked = c.Abril;
                            chkMayo.IsChecked = c.Mayo;
                            chkJunio.IsChecked = c.Junio;
                            chkJulio.IsChecked = c.Julio;
                            chkAgosto.IsChecked = c.Agosto;
                            chkSeptiembre.IsChecked = c.Septiembre;
                            chkOctubre.IsChecked = c.Octubre;
                            chkNoviembre.IsChecked = c.Noviembre;
                            chkDiciembre.IsChecked = c.Diciembre;
                            chkLunes.IsChecked = c.Lunes;
                            chkMartes.IsChecked = c.Martes;
                            chkMiercoles.IsChecked = c.Miercoles;
                            chkJueves.IsChecked = c.Jueves;
                            chkViernes.IsChecked = c.Viernes;
                            chkSabado.IsChecked = c.Sabado;
                            chkDomingo.IsChecked = c.Domingo;
                            // Only the day-of-month combo is restored from the object; it has no
                            // field for cboRepetirCada, so that combo is left untouched.
                            cboRepetirCadaMesElDia.SelectedId = c.CadaMesElDia;
                            dfFechaEspecifica.Fecha = c.FechaEspecifica;
                            txtHoraAIniciarProceso.Text = c.HoraInicioProceso;
                            txtFiltroDias.Text = c.DiasARegenerar;
                            chkRegeneracionExpress.IsChecked = c.SoloCalculodeExistencias;
                            txtFiltroEmpresa.Text = c.Empresa;
                            txtFiltroSucursal.Text = c.Sucursal;
                            txtFiltroCuentadeInventario.Text = c.CuentadeInventario;
                            txtFiltroCategoria.Text = c.Categoria;
                            txtFiltroArticulo.Text = c.Articulo;
                            // Filters and the service path come back as plain text, exactly as
                            // they were typed when saved.
                            txtRutaServicioWindows.Text = c.RutaServicioWindows;

                            // Focus moves to Accept only after a configuration was loaded and
                            // applied.
                            btnAceptar.Foco(100);
                        }
                    }
                }
            };
            r.Request(null, null);
        }

        /// <summary>
        /// The ids matter elsewhere. The repetition ids 2 to 5 match the cases in
        /// cboRepetirCada_ElementoSeleccionado. The day ids 1 to 3 are what is saved as
        /// CadaMesElDia, where 0 means no day was chosen.
        /// </summary>
        private void cargarCombos()
        {
            ListaConsultaGenerica l = new ListaConsultaGenerica();
            l.Add(new ConsultaGenerica() { Id = 2, Clave = "Cada Mes", Nombre = "Cada Mes", ClaveNombre = "Cada Mes" });
            l.Add(new ConsultaGenerica() { Id = 3, Clave = "Cada Semana", Nombre = "Cada Semana", ClaveNombre = "Cada Semana" });
            l.Add(new ConsultaGenerica() { Id = 4, Clave = "Cada Dia", Nombre = "Cada Dia", ClaveNombre = "Cada Dia" });
            l.Add(new ConsultaGenerica() { Id = 5, Clave = "Fecha Especifica", Nombre = "Fecha Especifica", ClaveNombre = "Fecha Especifica" });

            // No id 1 is added to this list, so that case in the repetition handler can only run
            // if SelectedId is set to 1 in code.
            cboRepetirCada.ItemsSource = l;

            l = new ListaConsultaGenerica();
            l.Add(new ConsultaGenerica() { Id = 1, Clave = "Primero", Nombre = "Primero", ClaveNombre = "Primero" });
            l.Add(new ConsultaGenerica() { Id = 2, Clave = "Ultimo", Nombre = "Ultimo", ClaveNombre = "Ultimo" });
            l.Add(new ConsultaGenerica() { Id = 3, Clave = "15", Nombre = "15", ClaveNombre = "15" });

            // The variable l is reassigned to a new list, so each combo gets its own separate item
            // source.
            cboRepetirCadaMesElDia.ItemsSource = l;
        }
    }
}
