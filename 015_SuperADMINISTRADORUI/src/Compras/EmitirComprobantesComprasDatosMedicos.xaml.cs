/*
 * A popup for capturing medical information tied to a purchase voucher. The constructor stores the
 * voucher's totals and ids, and wires five catalog combos, a patient grid and the accept, update
 * and cancel buttons. On Loaded it binds the value from Tools.Clonar as DataContext and, once the
 * request manager reports FormComplete, loads the combos, grid and date from it. Accept and Update
 * both run Validar, which compares patient sums with the voucher totals, and then
 * ObtenerDataContext. Accept raises Cerrar with the local result, while Update first posts it to
 * the server and raises Cerrar with the object the server returns.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class EmitirComprobantesComprasDatosMedicos : Popup
    {
        #region ...Atributos...
        /// <summary>
        /// The object bound to LayoutRoot_Fuente; ObtenerDataContext reads it back from
        /// DataContext, edits it in place and returns it.
        /// </summary>
        InformacionMedicaCompra _informacionMedica;
        /// <summary>
        /// A value above 0 makes the update button visible; it is also sent as idCompra in the
        /// update request.
        /// </summary>
        Int64 _idCompra;
        /// <summary>
        /// Used only when the medical data has no Especialidad, to ask the server for a default
        /// specialty for this provider.
        /// </summary>
        int _idProveedor;

        /// <summary>
        /// Voucher totals captured in the constructor; Validar compares the patient sums against
        /// these, rounded to whole units.
        /// </summary>
        decimal _subtotal = 0;
        decimal _iva = 0;
        decimal _total = 0;
        #endregion ...Atributos...

        /// <summary>
        /// Raised with the resulting InformacionMedicaCompra as sender, not this popup, so handlers
        /// must cast sender. It is never raised on cancel or when the user declines a mismatch
        /// alert.
        /// </summary>
        public event EventHandler Cerrar;


        /// <summary>
        /// Constructor
        /// </summary>
        public EmitirComprobantesComprasDatosMedicos(InformacionMedicaCompra informacionMedica, Compra compra)
        {
            InitializeComponent();

            _informacionMedica = Tools.Clonar(informacionMedica);
            _idCompra = compra.Id;
            _idProveedor = compra.Proveedor.Id;

            Loaded += new RoutedEventHandler(EmitirComprobantesComprasDatosMedicos_Loaded);

            // Each combo hyperlink opens the generic catalog for its own entity type, with that
            // combo as the target control.
            cboEspecialidad.Hipervinculo_onClick += (s, a) =>
            {
                ServiciosCatalogoGenerico.MostrarCatalogo(typeof(InformacionMedicaCompraEspecialidad), cboEspecialidad, null, "");
            };

            cboGrupo.Hipervinculo_onClick += (s, a) =>
            {
                ServiciosCatalogoGenerico.MostrarCatalogo(typeof(InformacionMedicaCompraGrupo), cboGrupo, null, "");
            };

            cboTipo.Hipervinculo_onClick += (s, a) =>
            {
                ServiciosCatalogoGenerico.MostrarCatalogo(typeof(InformacionMedicaCompraTipo), cboTipo, null, "");
            };

            cboCategoria.Hipervinculo_onClick += (s, a) =>
            {
                ServiciosCatalogoGenerico.MostrarCatalogo(typeof(InformacionMedicaCompraCategoria), cboCategoria, null, "");
            };

            cboClase.Hipervinculo_onClick += (s, a) =>
            {
                ServiciosCatalogoGenerico.MostrarCatalogo(typeof(InformacionMedicaCompraClase), cboClase, null, "");
            };

            // Validar runs the callback only when the totals match or the user answers Si; the
            // result goes to Cerrar and nothing is sent to the server here.
            btnAceptar.Boton_Click += (s, a) =>
            {
                Validar((ss, aa) =>
                {
                    var result = ObtenerDataContext();

                    if (Cerrar != null)
                    {
                        Cerrar(result, new EventArgs());
                    }

                    Close();
                });
            };
            // Closes without raising Cerrar, so the caller receives no result.
            btnCancelar.Boton_Click += (s, a) =>
            {
                Close();
            };

            #region ..Paciente..
            // Tells the grid which row and list types to create for new patient rows.
            grdPacientes.TipoEntidadCaptura = typeof(InformacionMedicaCompraPaciente);
            grdPacientes.TipoEntidadCapturaLista = typeof(ListaInformacionMedicaCompraPaciente);
            grdPacientes.FinEdicionCelda += (s, a) =>
            {
                // The sender is an object array whose index 1 holds the edited column. Columns 4,
                // 5 and 6 are combos that set the row's Tipo, Categoria and Clase; a selection
                // with id 0 or less leaves the row's previous value untouched.
                Int32 columna = Convert.ToInt32(((object[])s)[1]);

                if (columna == 4)
                {
                    ComboText cbo = (ComboText)grdPacientes.ObtenerControlColumna(columna);
                    if (cbo.SelectedId > 0)
                    {
                        InformacionMedicaCompraPaciente itemSeleccionado = (InformacionMedicaCompraPaciente)grdPacientes.ItemSeleccionado;
                        // The row gets Id, Nombre and Clave from the combo, with Clave taken from
                        // ClaveNumero.
                        itemSeleccionado.Tipo = new InformacionMedicaCompraTipo()
                        {
                            Id = cbo.SelectedId,
                            Nombre = cbo.SelectedItem.Nombre,
                            Clave = cbo.SelectedItem.ClaveNumero,
                        };
                    }
                }

                if (columna == 5)
                {
                    ComboText cbo = (ComboText)grdPacientes.ObtenerControlColumna(columna);
                    if (cbo.SelectedId > 0)
                    {
                        InformacionMedicaCompraPaciente itemSeleccionado = (InformacionMedicaCompraPaciente)grdPacientes.ItemSeleccionado;
                        itemSeleccionado.Categoria = new InformacionMedicaCompraCategoria()
                        {
                            Id = cbo.SelectedId,
                            Nombre = cbo.SelectedItem.Nombre,
                            Clave = cbo.SelectedItem.ClaveNumero,
                        };
                    }
                }

                if (columna == 6)
                {
                    ComboText cbo = (ComboText)grdPacientes.ObtenerControlColumna(columna);
                    if (cbo.SelectedId > 0)
                    {
                        InformacionMedicaCompraPaciente itemSeleccionado = (InformacionMedicaCompraPaciente)grdPacientes.ItemSeleccionado;
                        itemSeleccionado.Clase = new InformacionMedicaCompraClase()
                        {
                            Id = cbo.SelectedId,
                            Nombre = cbo.SelectedItem.Nombre,
                            Clave = cbo.SelectedItem.ClaveNumero,
                        };
                    }
                }
            };
            // Recomputes the footer totals each time a row finishes editing.
            grdPacientes.FinEdicionRenglon += (s, a) =>
            {
                Sumar();
            };
            // Starts with an empty list so Sumar and Validar have a list to read before Loaded may
            // replace it with the stored patients.
            grdPacientes.FuenteDatos = new ListaInformacionMedicaCompraPaciente();
            #endregion ..Paciente..

            #region ..Existente..
            // Updating only applies to a purchase that already has an id.
            btnActualizar.Visibility = _idCompra > 0 ? Visibility.Visible : Visibility.Collapsed;

            btnActualizar.Boton_Click += (s, a) =>
            {
                Validar((ss, aa) =>
                {
                    var result = ObtenerDataContext();

                    // The result is serialized to JSON and then Base64-encoded, and sent as
                    // strObject together with idCompra.
                    var obj = Security.Base64Encode(JsonManager.ConvertObjectToJSON(result));

                    new AjaxRequest
                    {
                        Uri = "Compras/ActualizarInformacionMedicaCompra",
                        Params = new Dictionary<string, object> { { "strObject", obj }, { "idCompra", _idCompra } },
                        AjaxResponse = (sss, aaa) =>
                        {
                            // The response is a ServerResult whose message holds Base64 JSON of an
                            // InformacionMedicaCompra. That decoded object, not the local result,
                            // is what Cerrar carries.
                            var resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aaa.Result);
                            var informacionMedica = (InformacionMedicaCompra)JsonManager.ConvertJsonToObject(typeof(InformacionMedicaCompra), Security.Base64Decode(resultado.message));

                            if (Cerrar != null)
                            {
                                Cerrar(informacionMedica, new EventArgs());
                            }

                            Close();
                        }
                    }.Request();
                });
            };
            #endregion ..Existente..


            // Shows the voucher's own totals; for example 12345.6 formats as 12,345.60 with the
            // current culture's separators.
            lblSubtotalComprobante.Text = compra.TotalSubtotal.ToString("#,##0.00");
            lblIVAComprobante.Text = compra.TotalIvaTrasladado.ToString("#,##0.00");
            lblTotalComprobante.Text = compra.Total.ToString("#,##0.00");
            lblSerieFolio.Text = string.Format("{0}{1}", compra.Serie, compra.Folio);

            _subtotal = compra.TotalSubtotal;
            _iva = compra.TotalIvaTrasladado;
            _total = compra.Total;
        }

        #region ...Eventos...
        void EmitirComprobantesComprasDatosMedicos_Loaded(object sender, RoutedEventArgs e)
        {
            LayoutRoot_Fuente.DataContext = _informacionMedica;

            // Selections are applied only when the request manager raises FormComplete, not when
            // Loaded itself runs.
            base.PopupBase.RequestManager.FormComplete += (s, a) =>
            {
                if (_informacionMedica.Especialidad != null)
                {
                    cboEspecialidad.SelectedId = _informacionMedica.Especialidad.Id;
                }
                else
                {
                    // With no stored specialty, the server is asked for the provider's specialty
                    // and the callback's sender is converted to an int id. This reply can arrive
                    // after the rest of this handler has finished.
                    ServiciosCompra.ObtenerEspecialidadProveedor(_idProveedor, (ss, aa) =>
                    {
                        cboEspecialidad.SelectedId = Convert.ToInt32(ss);

                    });
                }

                if (_informacionMedica.Grupo != null)
                {
                    cboGrupo.SelectedId = _informacionMedica.Grupo.Id;
                }
                if (_informacionMedica.Tipo != null)
                {
                    cboTipo.SelectedId = _informacionMedica.Tipo.Id;
                }
                if (_informacionMedica.Categoria != null)
                {
                    cboCategoria.SelectedId = _informacionMedica.Categoria.Id;
                }
                if (_informacionMedica.Clase != null)
                {
                    cboClase.SelectedId = _informacionMedica.Clase.Id;
                }
                if (_informacionMedica.Pacientes != null)
                {
                    grdPacientes.FuenteDatos = _informacionMedica.Pacientes;
                }

                // The day is fixed at 1. FechaAnio and FechaMes must form a valid year and month
                // (1 to 12), otherwise the DateTime constructor throws.
                txtFecha.Fecha = new DateTime(_informacionMedica.FechaAnio, _informacionMedica.FechaMes, 1);

                // A chain of one-shot timers spaced 100 ms apart. It selects tab index 2 and
                // starts editing the grid at 1, then ends the edit with false and selects tab 1,
                // and finally returns to tab 0.
                Tools.TimerUnaSolaVez(100, (ss, aa) =>
                {
                    tabPadre.SelectedIndex = 2;
                    grdPacientes.IniciarEdicion(1);
                    Tools.TimerUnaSolaVez(100, (sss, aaa) =>
                    {
                        grdPacientes.TerminarEdicion(false);
                        tabPadre.SelectedIndex = 1;

                        Tools.TimerUnaSolaVez(100, (ssss, aaaa) =>
                        {
                            tabPadre.SelectedIndex = 0;
                        });
                    });
                });

                // Runs immediately, before the timer chain fires, so the footer reflects the grid
                // as it stands now.
                this.Sumar();
            };
        }

        #endregion ...Eventos...

        #region ...Métodos...

        /// <summary>
        /// Returns the DataContext object itself, modified in place. A combo with id 0 or less
        /// keeps whatever sub-object was already there; otherwise it is replaced by a new object
        /// carrying only the Id. A null or empty grid list gives null Pacientes.
        /// </summary>
        InformacionMedicaCompra ObtenerDataContext()
        {
            InformacionMedicaCompra result = (InformacionMedicaCompra)LayoutRoot_Fuente.DataContext;

            if (cboCategoria.SelectedId > 0)
            {
                result.Categoria = new InformacionMedicaCompraCategoria()
                {
                    Id = cboCategoria.SelectedId,
                };
            }
            if (cboEspecialidad.SelectedId > 0)
            {
                result.Especialidad = new InformacionMedicaCompraEspecialidad()
                {
                    Id = cboEspecialidad.SelectedId,
                };
            }
            if (cboGrupo.SelectedId > 0)
            {
                result.Grupo = new InformacionMedicaCompraGrupo()
                {
                    Id = cboGrupo.SelectedId,
                };
            }
            if (cboTipo.SelectedId > 0)
            {
                result.Tipo = new InformacionMedicaCompraTipo()
                {
                    Id = cboTipo.SelectedId,
                };
            }
            if (cboClase.SelectedId > 0)
            {
                result.Clase = new InformacionMedicaCompraClase()
                {
                    Id = cboClase.SelectedId,
                };
            }

            ListaInformacionMedicaCompraPaciente pacientes = grdPacientes.ObtenerListaDatos();

            if (pacientes != null)
            {
                if (pacientes.Count > 0)
                {
                    result.Pacientes = pacientes;
                }
                else
                {
                    result.Pacientes = null;
                }
            }
            else
            {
                result.Pacientes = null;
            }


            if (result.Pacientes != null)
            {
                ListaInformacionMedicaCompraPaciente pacientesTemp = new ListaInformacionMedicaCompraPaciente();

                // A row is kept only if it has a Nombre and both Subtotal and Total are non-zero
                // at two decimals. For example, a Subtotal of 0.004 formats as "0.00", so that row
                // is dropped from the result.
                foreach (InformacionMedicaCompraPaciente item in pacientes)
                {
                    if (!string.IsNullOrEmpty(item.Nombre) && item.Subtotal.ToString("0.00") != "0.00" && item.Total.ToString("0.00") != "0.00")
                    {
                        pacientesTemp.Add(item);
                    }
                }

                result.Pacientes = pacientesTemp;
            }

            // Fecha is read with .Value, so a date must be present here.
            result.Fecha = txtFecha.Fecha.Value;
            // Year and month are derived from Fecha so the three fields always agree.
            result.FechaAnio = result.Fecha.Year;
            result.FechaMes = result.Fecha.Month;

            return result;
        }

        /// <summary>
        /// Sums Subtotal, IVA and Total over every grid row and writes them and the row count to
        /// the footer labels. It returns an anonymous object, which Validar reads through dynamic.
        /// It expects the grid list to be non-null.
        /// </summary>
        object Sumar()
        {
            ListaInformacionMedicaCompraPaciente pacientes = grdPacientes.ObtenerListaDatos();

            decimal subtotal = 0;
            decimal iva = 0;
            decimal total = 0;

            foreach (InformacionMedicaCompraPaciente item in pacientes)
            {
                subtotal += item.Subtotal;
                iva += item.IVA;
                total += item.Total;
            }

            lblSubTotal.Text = subtotal.ToString("#,##0.00");
            lblIVA.Text = iva.ToString("#,##0.00");
            lblTotal.Text = total.ToString("#,##0.00");

            lblRegistros.Text = pacientes.Count.ToString("#,##0");

            return new { Subtotal = subtotal, IVA = iva, Total = total };
        }

        /// <summary>
        /// With an empty grid the callback runs at once. Otherwise Subtotal, IVA and Total are
        /// checked in that order, and only the first mismatch shows an alert. Only Si runs the
        /// callback; No or Cancelar leave the popup open. Values are compared after ToString("0"),
        /// so 100.40 against 100.49 passes (both "100"), while 100.49 against 100.51 gives "100"
        /// against "101" and raises the alert.
        /// </summary>
        void Validar(EventHandler callback)
        {
            ListaInformacionMedicaCompraPaciente pacientes = grdPacientes.ObtenerListaDatos();

            if (pacientes.Count > 0)
            {
                // dynamic is needed because Sumar returns an anonymous type as object.
                dynamic sum = Sumar();

                if (sum.Subtotal.ToString("0") != _subtotal.ToString("0"))
                {
                    CajaAlerta.Mostrar("La Suma del Subtotal de los pacientes no corresponde con el Subtotal del Comprobante. ¿Desea Continuar?", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Si_No_Cancelar, (ss, aa) =>
                    {
                        enumTipoBotonAlerta btn = (enumTipoBotonAlerta)ss;

                        if (btn == enumTipoBotonAlerta.Si)
                        {
                            callback(null, new EventArgs());
                        }
                    },
                    "",
                    "_Aceptar",
                    "_Si",
                    "_No",
                    "_Cancelar",
                    270);
                }
                else if (sum.IVA.ToString("0") != _iva.ToString("0"))
                {
                    // Reached only when the subtotals matched at whole units.
                    CajaAlerta.Mostrar("La Suma del IVA de los pacientes no corresponde con el IVA del Comprobante. ¿Desea Continuar?", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Si_No_Cancelar, (ss, aa) =>
                    {
                        enumTipoBotonAlerta btn = (enumTipoBotonAlerta)ss;

                        if (btn == enumTipoBotonAlerta.Si)
                        {
                            callback(null, new EventArgs());
                        }
                    },
                    "",
                    "_Aceptar",
                    "_Si",
                    "_No",
                    "_Cancelar",
                    270);
                }
                else if (sum.Total.ToString("0") != _total.ToString("0"))
                {
                    // Reached only when both subtotal and IVA matched.
                    CajaAlerta.Mostrar("La Suma del Total de los pacientes no corresponde con el Total del Comprobante. ¿Desea Continuar?", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Si_No_Cancelar, (ss, aa) =>
                    {
                        enumTipoBotonAlerta btn = (enumTipoBotonAlerta)ss;

                        if (btn == enumTipoBotonAlerta.Si)
                        {
                            callback(null, new EventArgs());
                        }
                    },
                    "",
                    "_Aceptar",
                    "_Si",
                    "_No",
                    "_Cancelar",
                    270);
                }
                else
                {
                    // All three totals match, so the callback proceeds without asking.
                    callback(null, new EventArgs());
                }                
            }
            else
            {
                // No patients were entered, so there are no sums to compare.
                callback(null, new EventArgs());
            }
        }
        #endregion ...Métodos...

    }
}
