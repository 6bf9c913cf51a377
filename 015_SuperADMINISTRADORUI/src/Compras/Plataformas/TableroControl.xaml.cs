/*
 * Shows up to four active platform shipments on a dashboard and lets the user record a date
 * against each one's current step. ObtenerPlataformas fetches the list for the current user,
 * clears the four slots and fills them in order. For each shipment it packs the id, property name,
 * step number and platform id into a hidden pipe-separated txtDatos box. Each Aplicar button reads
 * its slot back: step 5 opens a comments popup and posts a branch reception, and any other step
 * posts the date to the field named in the packed data. Both posts end by calling
 * ObtenerPlataformas again, and a timer started on first load also refetches periodically.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SuperADMINISTRADOR.UI.Compras.Plataformas
{
    public partial class TableroControl : PaginaBase
    {
        /// <summary>
        /// Looks up the hosting page on each access by passing the PaginaBase type and this control
        /// to AdministradorPersistencia.ObtenerPadre and casting the result. Nothing is cached, and
        /// inside this class the property name hides the base type's name.
        /// </summary>
        PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }

        /// <summary>
        /// Same lookup for the Principal ancestor; ObtenerPlataformas reads the user key from its
        /// PermisosUsuario on every fetch.
        /// </summary>
        Principal PaginaPrincipal
        {
            get
            {
                return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this);
            }
        }

        /// <summary>
        /// _cargo makes the Loaded setup run once; _unloaded is read by the refresh timer's tick to
        /// decide whether to stop.
        /// </summary>
        bool _cargo, _unloaded;
        public TableroControl()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(TableroControl_Loaded);
            Unloaded += new RoutedEventHandler(TableroControl_Unloaded);
        }

        void TableroControl_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        void TableroControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the control re-enters the visual tree. Without this guard
            // the button handlers would be attached twice and a second timer started, so one click
            // would post twice.
            if (_cargo) return;
            _cargo = true;
            PaginaBase.Titulo = "Envíos de plataformas activos";

            // The dashboard has no record count, button bar or print option, so the host page's
            // versions are hidden.
            PaginaBase.CajaTotalRegistros.Visibility = Visibility.Collapsed;
            PaginaBase.ObtenerBarraBotones().Visibility = Visibility.Collapsed;
            PaginaBase.OcultarImprimir();

            // All four buttons share the same logic, each bound to its own txtDatosN and txtFechaN
            // pair.
            btnAplicar1.Boton_Click += new EventHandler(btnAplicar1_Boton_Click);
            btnAplicar2.Boton_Click += new EventHandler(btnAplicar2_Boton_Click);
            btnAplicar3.Boton_Click += new EventHandler(btnAplicar3_Boton_Click);
            btnAplicar4.Boton_Click += new EventHandler(btnAplicar4_Boton_Click);

            // Initial fetch; the timer below only repeats it.
            ObtenerPlataformas();

            // Tools.Timer is given 15 and a tick callback whose sender is the DispatcherTimer
            // itself, which lets the callback stop its own timer without keeping a field for it.
            Tools.Timer(15, (ss, aa) =>
            {
                // When _unloaded is set, the tick stops the timer instead of fetching. Otherwise
                // each tick refetches, which also clears any date typed but not yet applied,
                // because ObtenerPlataformas resets every slot.
                if (_unloaded)
                {
                    ((System.Windows.Threading.DispatcherTimer)ss).Stop();
                }
                else
                {
                    ObtenerPlataformas();
                }
            });
        }

        void btnAplicar4_Boton_Click(object sender, EventArgs e)
        {
            // Used only by the missing-date alert, to send focus back to the date box.
            EventHandler cb = null;

            // An empty txtDatos4 means slot 4 was not filled by the last fetch, so the click does
            // nothing.
            if (!string.IsNullOrEmpty(txtDatos4.Text))
            {
                if (!string.IsNullOrEmpty(txtFecha4.Text))
                {
                    // datos is Id|NombrePropiedad|NumeroProceso|IdPlataforma as written by
                    // ObtenerPlataformas; for example "12|abc|3|7" gives shipment 12, field "abc",
                    // step 3 and platform 7. Int32.Parse throws if a numeric part is not a number.
                    string[] datos = txtDatos4.Text.Split('|');

                    // Step 5 needs observations, so the post waits for the popup. With
                    // "12|abc|3|7" the step is 3, so the else branch posts the date to field abc
                    // of shipment 12 on platform 7.
                    if (Int32.Parse(datos[2]) == 5)
                    {
                        PopupComentariosRecepcion popup = new PopupComentariosRecepcion();
                        // The popup passes an object array as sender: element 0 is a bool telling
                        // whether the user confirmed, element 1 is the observation text. Closing
                        // without confirming posts nothing.
                        popup.CerroVentana += ((ss, aa) =>
                        {
                            if ((bool)((object[])ss)[0])
                            {
                                // The date is read when the popup closes, not when the button was
                                // clicked, and Fecha.Value requires the picker to still hold a
                                // date at that moment.
                                string fecha = txtFecha4.Fecha.Value.ToString("yyyy/MM/dd");
                                string observaciones = ((object[])ss)[1].ToString();
                                int idEnvio = Int32.Parse(datos[0]);

                                EventHandler cbn = null;
                                if(cbn == null) cbn = ((s, a) => { ObtenerPlataformas(); });
                                // The callback refetches the slots once the server answers.
                                ActualizarRecepcionSucursalMercancia(fecha, observaciones, idEnvio, cbn);
                            }
                        });
                        popup.Show();
                    }
                    else
                    {
                        // The emptiness check uses txtFecha4.Text, but the posted value comes from
                        // Fecha.Value, formatted as four-digit year, two-digit month and two-digit
                        // day.
                        ActualizarFechasPlataformas(datos[1], txtFecha4.Fecha.Value.ToString("yyyy/MM/dd"), Int32.Parse(datos[0]), Int32.Parse(datos[3]));
                    }
                }
                else
                {
                    if (cb == null) cb = ((ss, aa) => { txtFecha4.Foco(); });
                    // cb is handed to the alert so that focus returns to txtFecha4 after the user
                    // accepts.
                    CajaAlerta.Mostrar("Debe de indicar la fecha.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, cb);
                }
            }
        }

        /// <summary>
        /// Same flow as btnAplicar4_Boton_Click, bound to txtDatos3 and txtFecha3 of slot 3.
        /// </summary>
        void btnAplicar3_Boton_Click(object sender, EventArgs e)
        {
            EventHandler cb = null;

            if (!string.IsNullOrEmpty(txtDatos3.Text))
            {
                if (!string.IsNullOrEmpty(txtFecha3.Text))
                {
                    string[] datos = txtDatos3.Text.Split('|');

                    if (Int32.Parse(datos[2]) == 5)
                    {
                        PopupComentariosRecepcion popup = new PopupComentariosRecepcion();
                        popup.CerroVentana += ((ss, aa) =>
                        {
                            if ((bool)((object[])ss)[0])
                            {
                                string fecha = txtFecha3.Fecha.Value.ToString("yyyy/MM/dd");
                                string observaciones = ((object[])ss)[1].ToString();
                                int idEnvio = Int32.Parse(datos[0]);

                                EventHandler cbn = null;
                                if (cbn == null) cbn = ((s, a) => { ObtenerPlataformas(); });
                                ActualizarRecepcionSucursalMercancia(fecha, observaciones, idEnvio, cbn);
                            }
                        });
                        popup.Show();
                    }
                    else
                    {
                        ActualizarFechasPlataformas(datos[1], txtFecha3.Fecha.Value.ToString("yyyy/MM/dd"), Int32.Parse(datos[0]), Int32.Parse(datos[3]));
                    }
                }
                else
                {
                    if (cb == null) cb = ((ss, aa) => { txtFecha3.Foco(); });
                    CajaAlerta.Mostrar("Debe de indicar la fecha.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, cb);
                }
            }
        }

        /// <summary>
        /// Same flow as btnAplicar4_Boton_Click, bound to txtDatos2 and txtFecha2 of slot 2.
        /// </summary>
        void btnAplicar2_Boton_Click(object sender, EventArgs e)
        {
            EventHandler cb = null;

            if (!string.IsNullOrEmpty(txtDatos2.Text))
            {
                if (!string.IsNullOrEmpty(txtFecha2.Text))
                {
                    string[] datos = txtDatos2.Text.Split('|');

                    if (Int32.Parse(datos[2]) == 5)
                    {
                        PopupComentariosRecepcion popup = new PopupComentariosRecepcion();
                        popup.CerroVentana += ((ss, aa) =>
                        {
                            if ((bool)((object[])ss)[0])
                            {
                                string fecha = txtFecha2.Fecha.Value.ToString("yyyy/MM/dd");
                                string observaciones = ((object[])ss)[1].ToString();
                                int idEnvio = Int32.Parse(datos[0]);

                                EventHandler cbn = null;
                                if (cbn == null) cbn = ((s, a) => { ObtenerPlataformas(); });
                                ActualizarRecepcionSucursalMercancia(fecha, observaciones, idEnvio, cbn);
                            }
                        });
                        popup.Show();
                    }
                    else
                    {
                        ActualizarFechasPlataformas(datos[1], txtFecha2.Fecha.Value.ToString("yyyy/MM/dd"), Int32.Parse(datos[0]), Int32.Parse(datos[3]));
                    }
                }
                else
                {
                    if (cb == null) cb = ((ss, aa) => { txtFecha2.Foco(); });
                    CajaAlerta.Mostrar("Debe de indicar la fecha.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, cb);
                }
            }
        }

        /// <summary>
        /// Same flow as btnAplicar4_Boton_Click, bound to txtDatos1 and txtFecha1 of slot 1.
        /// </summary>
        void btnAplicar1_Boton_Click(object sender, EventArgs e)
        {
            EventHandler cb = null;

            if (!string.IsNullOrEmpty(txtDatos1.Text))
            {
                if (!string.IsNullOrEmpty(txtFecha1.Text))
                {
                    string[] datos = txtDatos1.Text.Split('|');

                    if (Int32.Parse(datos[2]) == 5)
                    {
                        PopupComentariosRecepcion popup = new PopupComentariosRecepcion();
                        popup.CerroVentana += ((ss, aa) =>
                        {
                            if ((bool)((object[])ss)[0])
                            {
                                string fecha = txtFecha1.Fecha.Value.ToString("yyyy/MM/dd");
                                string observaciones = ((object[])ss)[1].ToString();
                                int idEnvio = Int32.Parse(datos[0]);

                                EventHandler cbn = null;
                                if (cbn == null) cbn = ((s, a) => { ObtenerPlataformas(); });
                                ActualizarRecepcionSucursalMercancia(fecha, observaciones, idEnvio, cbn);
                            }
                        });
                        popup.Show();
                    }
                    else
                    {
                        ActualizarFechasPlataformas(datos[1], txtFecha1.Fecha.Value.ToString("yyyy/MM/dd"), Int32.Parse(datos[0]), Int32.Parse(datos[3]));
                    }
                }
                else
                {
                    if (cb == null) cb = ((ss, aa) => { txtFecha1.Foco(); });
                    CajaAlerta.Mostrar("Debe de indicar la fecha.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, cb);
                }
            }
        }

        /// <summary>
        /// Posts the reception date, observations and shipment id to
        /// Compras/ActualizarRecepcionSucursalMercancia. The response callback never reads
        /// a.Result; it calls cb whatever the reply says, so cb must not be null.
        /// </summary>
        void ActualizarRecepcionSucursalMercancia(string fecha, string observaciones, int idEnvio, EventHandler cb)
        {
            new AjaxRequest()
            {
                Uri = "Compras/ActualizarRecepcionSucursalMercancia",
                Params = new Dictionary<string, object> { 
                    { "fecha", fecha },
                    { "observaciones", observaciones },
                    { "idEnvio", idEnvio }
                },
                AjaxResponse = ((s, a) =>
                {
                    cb(null, new EventArgs());
                })
            }.Request();
        }

        /// <summary>
        /// Fetches the current user's active shipments and redraws the four slots. Every slot is
        /// cleared and hidden first, so shipments no longer returned disappear. The first four in
        /// list order then take slots 1 to 4, and any beyond the fourth match no case and are not
        /// shown.
        /// </summary>
        void ObtenerPlataformas()
        {
            // The empty catch discards exceptions raised while the request is built or started,
            // and the timer keeps calling this method regardless.
            try
            {
                new AjaxRequest()
                {
                    Uri = "Compras/ObtenerProcesosPlataformas",
                    Params = new Dictionary<string, object> { 
                        { "claveUsuario", PaginaPrincipal.PermisosUsuario.ClaveUsuario }
                    },
                    AjaxResponse = ((s, a) =>
                    {
                        // a.Result is the JSON body, converted to the list type whose Count and
                        // items drive the slots below.
                        ListaPlataformaActualizar plataformas = (ListaPlataformaActualizar)JsonManager.ConvertJsonToObject(typeof(ListaPlataformaActualizar), a.Result);

                        txtDatos1.Text =
                            txtDatos2.Text =
                            txtDatos3.Text =
                            txtDatos4.Text = "";

                        // Both Fecha and Text are cleared, so the handlers' check on Text fails
                        // until a new date is picked.
                        txtFecha1.Fecha =
                            txtFecha2.Fecha =
                            txtFecha3.Fecha =
                            txtFecha4.Fecha = null;

                        txtFecha1.Text =
                            txtFecha2.Text =
                            txtFecha3.Text =
                            txtFecha4.Text = "";

                        bdr1.Visibility =
                            bdr2.Visibility =
                            bdr3.Visibility =
                            bdr4.Visibility = Visibility.Collapsed;

                        // An empty list leaves all four slots hidden and shows only the no-records
                        // label.
                        if (plataformas.Count == 0)
                        {
                            lblNoRegistros.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            lblNoRegistros.Visibility = Visibility.Collapsed;

                            // cont is the 1-based slot number; with three shipments, slots 1 to 3
                            // fill and slot 4 stays hidden from the reset above.
                            int cont = 1;
                            foreach (var plataforma in plataformas)
                            {
                                switch (cont)
                                {
                                    case 1:
                                        lblTitulo1.Text = "=== Folio: " + plataforma.Folio + " Plataforma: " + plataforma.NombrePlataforma + " ===";
                                        lblPaso1.Text = plataforma.NombreProceso;
                                        // This hidden packed string is the only link between the
                                        // slot and its button handler. Changing the field order
                                        // here means changing the datos indexes in all four
                                        // handlers.
                                        txtDatos1.Text = string.Format("{0}|{1}|{2}|{3}", plataforma.Id, plataforma.NombrePropiedad, plataforma.NumeroProceso, plataforma.IdPlataforma);
                                        // Every filled slot hides its reception label and shows
                                        // its date picker.
                                        lblRecepcion1.Visibility = Visibility.Collapsed;
                                        txtFecha1.Visibility = Visibility.Visible;
                                        bdr1.Visibility = Visibility.Visible;
                                        break;
                                    case 2:
                                        lblTitulo2.Text = "=== Folio: " + plataforma.Folio + " Plataforma:" + plataforma.NombrePlataforma + " ===";
                                        lblPaso2.Text = plataforma.NombreProceso;
                                        txtDatos2.Text = string.Format("{0}|{1}|{2}|{3}", plataforma.Id, plataforma.NombrePropiedad, plataforma.NumeroProceso, plataforma.IdPlataforma);
                                        lblRecepcion2.Visibility = Visibility.Collapsed;
                                        txtFecha2.Visibility = Visibility.Visible;
                                        bdr2.Visibility = Visibility.Visible;
                                        break;
                                    case 3:
                                        lblTitulo3.Text = "=== Folio: " + plataforma.Folio + " Plataforma:" + plataforma.NombrePlataforma + " ===";
                                        lblPaso3.Text = plataforma.NombreProceso;
                                        txtDatos3.Text = string.Format("{0}|{1}|{2}|{3}", plataforma.Id, plataforma.NombrePropiedad, plataforma.NumeroProceso, plataforma.IdPlataforma);
                                        lblRecepcion3.Visibility = Visibility.Collapsed;
                                        txtFecha3.Visibility = Visibility.Visible;
                                        bdr3.Visibility = Visibility.Visible;
                                        break;
                                    case 4:
                                        lblTitulo4.Text = "=== Folio: " + plataforma.Folio + " Plataforma:" + plataforma.NombrePlataforma + " ===";
                                        lblPaso4.Text = plataforma.NombreProceso;
                                        txtDatos4.Text = string.Format("{0}|{1}|{2}|{3}", plataforma.Id, plataforma.NombrePropiedad, plataforma.NumeroProceso, plataforma.IdPlataforma);
                                        lblRecepcion4.Visibility = Visibility.Collapsed;
                                        txtFecha4.Visibility = Visibility.Visible;
                                        bdr4.Visibility = Visibility.Visible;
                                        break;
                                }
                                cont++;
                            }
                        }
                    })
                }.Request();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Posts a date to the field named by campo for shipment idEnvio on platform idPlataforma.
        /// On success the slots are refetched so they reflect the server's new state. On failure
        /// the server's message is shown and the typed date stays in place.
        /// </summary>
        void ActualizarFechasPlataformas(string campo, string fecha, int idEnvio, int idPlataforma)
        {
            new AjaxRequest()
            {
                Uri = "Compras/ActualizarFechasPlataformas",
                Params = new Dictionary<string, object> { 
                        { "campo", campo },
                        { "fecha", fecha },
                        { "id", idEnvio },
                        { "idPlataforma", idPlataforma }
                    },
                AjaxResponse = ((s, a) =>
                {
                    // The reply is read as a ServerResult, whose success flag picks the branch and
                    // whose message is shown on failure.
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    if (result.success)
                    {
                        ObtenerPlataformas();
                    }
                    else
                    {
                        CajaAlerta.Mostrar(result.message, VelleLio.Silverlight.Controls.enumTipoAlerta.Error, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar);
                    }
                })
            }.Request();
        }
    }
}
