/*
 * Implements the payments panel, the SAT status check, the filter transfer and the grid colouring
 * for a page that searches and pays fiscal receipts (comprobantes). In the payments panel, each
 * row of gridPagos gets a policy type and number, either one row at a time or all at once from
 * cboTipoPolizaPagar and txtNumPolizaPagar. The rows are then serialised to JSON and posted to
 * Fiscal/ActualizarXmlsPagados. AjaxRequest callbacks load the permissions, configuration, users
 * and companies into fields. Those fields are assigned only when each response arrives, so code
 * that reads them earlier sees their earlier values. The SAT check shows progress pushed through a
 * socket, and the noPintar flag keeps late socket messages from overwriting the final count.
 */
namespace SuperADMINISTRADOR.UI.Catalagos
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    public partial class ctrlBusquedaComprobantes : VelleLio.Silverlight.Controls.PaginaBase
    {
        /// <summary>
        /// Refuses to submit while any row lacks a TipoPoliza. Otherwise it posts the whole grid
        /// list as one JSON parameter and closes the panel if the server reports success.
        /// </summary>
        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            SuperADMINISTRADOR.UI.Core.ListaResumenPagosXML pagos = gridPagos.ObtenerListaDatos();
            // Counts the rows still without a policy type. For example, three rows where one was
            // never assigned gives 1, which blocks the submission.
            int count = pagos.Where<SuperADMINISTRADOR.UI.Core.ResumenPagosXML>(P =>
            {
                return P.TipoPoliza == null;
            }).Count();
            if (count > 0)
            {
                // The alert's callback sends focus back to gridPagos with 300 passed to Foco, so
                // the user can fill in the missing policy types.
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de indicar el Tipo de Póliza en los registros.", VelleLio.Silverlight.Controls.enumTipoAlerta.aInformacion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, (object s, EventArgs a) =>
                {

                    gridPagos.Foco(300);

                },
                "", "_Aceptar");
                // Returning here means nothing is serialised or posted until every row has a
                // TipoPoliza.
                return;
            }
            string json = VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(pagos);
            // Both buttons stay disabled while the request is pending, so the user cannot post the
            // list a second time or leave the panel mid-request.
            btnAceptar.IsEnabled = false;
            btnCancelar.IsEnabled = false;
            new VelleLio.Silverlight.Base.AjaxRequest
            {
                Uri = "Fiscal/ActualizarXmlsPagados",
                Params = new Dictionary<string, object>
                {
                    {"json", json}
                },
                AjaxResponse = (s, a) =>
                {
                    // Both buttons are re-enabled before success is checked. After a failure the
                    // panel stays open and the user can retry.
                    btnAceptar.IsEnabled = true;
                    btnCancelar.IsEnabled = true;
                    SuperADMINISTRADOR.UI.Core.ServerResult result = (SuperADMINISTRADOR.UI.Core.ServerResult)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ServerResult), a.Result);
                    if (result.success)
                    {
                        // On success the panel reaches the same end state as confirming the exit
                        // in SalirPagos: the border collapses and searching is allowed again.
                        bdrPagar.Visibility = System.Windows.Visibility.Collapsed;
                        btnBuscar.IsEnabled = true;
                    }
                    else
                    {
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Ocurrio un error al aplicar los pagos.", VelleLio.Silverlight.Controls.enumTipoAlerta.aInformacion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, null, "", "_Aceptar");
                    }
                }
            }.Request();
        }

        /// <summary>
        /// Copies the policy number typed in txtNumPolizaPagar into every row, but only when the
        /// text is non-empty and its value is above zero. A value of 0 leaves the rows untouched.
        /// </summary>
        private void txtNumPolizaPagar_LostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            SuperADMINISTRADOR.UI.Core.ListaResumenPagosXML pagos = gridPagos.ObtenerListaDatos();
            if (!string.IsNullOrEmpty(txtNumPolizaPagar.Text) && int.Parse(txtNumPolizaPagar.Text) > 0)
            {
                foreach (SuperADMINISTRADOR.UI.Core.ResumenPagosXML pago in pagos)
                {
                    pago.NumeroPoliza = int.Parse(txtNumPolizaPagar.Text);
                }

                // The grid is re-initialised so the new NumeroPoliza values show. Focus then moves
                // to Aceptar, which completes the entry sequence of policy type, then number, then
                // accept.
                gridPagos.IniciarGrid(false, true, null,false);
                btnAceptar.Foco();
            }

        }


        /// <summary>
        /// Applies the chosen policy type to all rows at once. A SelectedId of 0 or less is treated
        /// as no choice, and the rows are left as they are.
        /// </summary>
        private void cboTipoPolizaPagar_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboTipoPolizaPagar.SelectedId > 0)
            {
                VelleLio.Silverlight.Controls.Core.ConsultaGenerica consulta = (VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboTipoPolizaPagar.SelectedItem;
                SuperADMINISTRADOR.UI.Core.ListaResumenPagosXML pagos = gridPagos.ObtenerListaDatos();
                foreach (SuperADMINISTRADOR.UI.Core.ResumenPagosXML pago in pagos)
                {
                    // Each row gets its own new TipoPoliza instance built from the selected item's
                    // Id and Clave. A later per-row edit in gridPagos_FinEdicionRenglon therefore
                    // replaces one row's object without touching the others.
                    pago.TipoPoliza = new SuperADMINISTRADOR.UI.Core.TipoPoliza
                    {
                        Id = consulta.Id,
                        Clave = consulta.Clave
                    };
                }
                gridPagos.IniciarGrid(false, true, null, false);
                // Focus moves on to the policy number box, whose LostFocus handler later moves it
                // to Aceptar.
                txtNumPolizaPagar.Foco();
            }
        }
        /// <summary>
        /// When a row edit ends, reads the combo hosted in column 2 and stores its selected item as
        /// that row's TipoPoliza. This is how individual rows satisfy the check in
        /// btnAceptar_Boton_Click.
        /// </summary>
        private void gridPagos_FinEdicionRenglon(object sender, EventArgs e)
        {
            VelleLio.Silverlight.Controls.ComboText cboTipoPoliza = (VelleLio.Silverlight.Controls.ComboText)gridPagos.ObtenerControlColumna(2);
            VelleLio.Silverlight.Controls.Core.ConsultaGenerica registro = (VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboTipoPoliza.SelectedItem;
            ((SuperADMINISTRADOR.UI.Core.ResumenPagosXML)gridPagos.ItemSeleccionado).TipoPoliza = new SuperADMINISTRADOR.UI.Core.TipoPoliza
            {
                Id = registro.Id,
                Clave = registro.Clave
            };

        }

        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            SalirPagos();
        }

        /// <summary>
        /// Asks for a yes/no confirmation before closing the payments panel. The rows edited in the
        /// grid are not sent to the server on this path.
        /// </summary>
        private void SalirPagos()
        {
            VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("¿Esta seguro de salir de los pagos?", VelleLio.Silverlight.Controls.enumTipoAlerta.Cuestion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.s_nN, (SS, aa) =>
            {
                // The alert passes the pressed button as the sender. Only Si closes the panel, and
                // any other button leaves it open.
                if (((VelleLio.Silverlight.Controls.enumTipoBotonAlerta)SS) == VelleLio.Silverlight.Controls.enumTipoBotonAlerta.Si)
                {
                    bdrPagar.Visibility = System.Windows.Visibility.Collapsed;
                    btnBuscar.IsEnabled = true;
                }
            });
        }

        /// <summary>
        /// These three checkbox handlers only delegate to the filter methods. The selected-only
        /// filter is called with false.
        /// </summary>
        private void chkNoAsignados_Click(object sender, EventArgs e)
        {
            MostrarSoloSinAsignar();
        }

        private void chkAsignados_Click(object sender, EventArgs e)
        {
            MostrarSoloAsignados();
        }

        private void chkSoloSeleccionados_Click(object sender, EventArgs e)
        {
            MostrarSoloSeleccionados(false);
        }

        /// <summary>
        /// Loads the current user's XML permissions. The response is a pipe-separated string of
        /// three booleans, for example "True|False|True", which sets the own-XML relation flag, the
        /// any-user relation flag and the pay flag, in that order.
        /// </summary>
        private void ObtenerPermisosXmlUsuario()
        {
            new VelleLio.Silverlight.Base.AjaxRequest
            {
                Uri = "Configuracion/ObtenerPermisosXmlUsuario",
                Params = new Dictionary<string, object>
                    {
                        {"idUsuario",this.PaginaPrincipal._datosConexion.idUsuario}
                    },
                AjaxResponse = (s, a) =>
                {
                    // Boolean.Parse is case-insensitive, so "true" and "True" both parse. Each
                    // field keeps its previous value until the response arrives.
                    this._relacionesMisXmls = Boolean.Parse(a.Result.Split('|')[0]);
                    this._relacionarXmlCualquierUsuario = Boolean.Parse(a.Result.Split('|')[1]);
                    this._puedePagarXMl = Boolean.Parse(a.Result.Split('|')[2]);
                }
            }.Request();
        }

        private void imgLimpiar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            LimpiarControles();
        }

        /// <summary>
        /// Resets the search filters to the current month and clears the text criteria. Focus goes
        /// to chkSoloXml first.
        /// </summary>
        public void LimpiarControles()
        {
            chkSoloXml.Foco();
            DateTime dtInicioMes;
            DateTime dtFinMes;

            dtInicioMes = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            // DiasXMes supplies the last day of the month. In a 30-day month the range runs from
            // day 1 to day 30 of the current month.
            dtFinMes = new DateTime(DateTime.Now.Year, DateTime.Now.Month, VelleLio.Silverlight.Base.Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
            fechaInicio.Fecha = dtInicioMes;
            fechaFin.Fecha = dtFinMes;
            txtUsuario.Text = txtRFCEmisor.Text = txtNombreEmisor.Text = txtSerie.Text = txtFolio.Text = txtRFCReceptor.Text = txtNombreReceptor.Text = txtFormaPago.Text = txtImporte.Text = txtConcepto.Text = txtReposicion.Text = txtNumeroPoliza.Text = "";
            chkSinSerie.IsChecked = chkSoloXml.IsChecked = false;
            cboTipoPoliza.SelectedId = 0;
            cboPagado.SelectedId = 3;
            txtFechaPoliza.Fecha = null;
        }

        /// <summary>
        /// Colours each text cell before it is drawn. The sender is an object array whose element 3
        /// is the cell control and element 4 is the row's Comprobante. Cells that are not
        /// TextBlocks are skipped.
        /// </summary>
        private void gridComprobantes_AntesDibujarCelda(object sender, EventArgs e)
        {
            if (((object[])sender)[3].GetType().Equals(typeof(System.Windows.Controls.TextBlock)))
            {
                SuperADMINISTRADOR.UI.Core.Comprobante registro = (SuperADMINISTRADOR.UI.Core.Comprobante)((object[])sender)[4];
                System.Windows.Controls.TextBlock lblTexto = (System.Windows.Controls.TextBlock)((object[])sender)[3];
                if (Tipo.Equals(enumTipoBusquedaComprobante.Recibido))
                {
                    // For received receipts, a row assigned to a reposition user or a cash box is
                    // red when its XML is paid and blue otherwise.
                    if (registro.IdUsuarioReposicion > 0 || registro.IdCajaAsignado > 0)
                    {
                        lblTexto.Foreground = new System.Windows.Media.SolidColorBrush(registro.XmlPagado ? System.Windows.Media.Colors.Red : System.Windows.Media.Colors.Blue);
                    }
                    else if (registro.IdTipoPoliza > 0 && registro.IdUsuarioReposicion == 0)
                    {
                        // A row with a policy type and no reposition user is drawn red. Rows that
                        // match neither condition keep whatever foreground the TextBlock already
                        // has.
                        lblTexto.Foreground = new System.Windows.Media.SolidColorBrush(registro.IdTipoPoliza > 0 ? System.Windows.Media.Colors.Red : System.Windows.Media.Colors.Black);
                    }
                    // This check runs last, so a Traslado receipt always gets the light hex
                    // colour, whatever colour the branches above chose.
                    if (registro.TipoDeComprobante == SuperADMINISTRADOR.UI.Core.TipoComprobante.Traslado)
                    {
                        lblTexto.Foreground = new System.Windows.Media.SolidColorBrush(VelleLio.Silverlight.Base.Tools.ObtenerColorPorHexa("#9eabc8"));
                    }

                }
                else
                {
                    // For issued receipts only the policy type matters: red when one is set, black
                    // otherwise.
                    lblTexto.Foreground = new System.Windows.Media.SolidColorBrush(registro.IdTipoPoliza > 0 ? System.Windows.Media.Colors.Red : System.Windows.Media.Colors.Black);
                }
            }
        }

        /// <summary>
        /// Loads the search configuration and applies it. When the response carries an error,
        /// Configuracion is left unchanged and AplicaConfiguracion is not called.
        /// </summary>
        private void ObtenerConfiguracion()
        {
            new VelleLio.Silverlight.Base.AjaxRequest
            {
                Uri = "Fiscal/ObtenerBusquedaComprobantesConfiguracion",
                AjaxResponse = (s, a) =>
                {
                    if (a.Error == null)
                    {
                        Configuracion = (SuperADMINISTRADOR.UI.Core.BusquedaComprobantesConfiguracion)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.BusquedaComprobantesConfiguracion), a.Result);
                        AplicaConfiguracion();
                    }
                }
            }.Request();
        }

        private void ObtenerUsuarios()
        {
            new VelleLio.Silverlight.Base.AjaxRequest
            {
                Uri = "Configuracion/ObtenerUsuarios",
                AjaxResponse = (s, a) =>
                {
                    // The response is deserialised into _usuarios without checking a.Error, unlike
                    // ObtenerConfiguracion.
                    _usuarios = (SuperADMINISTRADOR.UI.Core.ListaUsuario)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject((typeof(SuperADMINISTRADOR.UI.Core.ListaUsuario)), a.Result);
                }
            }.Request();
        }

        /// <summary>
        /// Sets the paginator's page size from the configuration. A NumeroRegistros of 0 or less
        /// falls back to 100, and a null Configuracion leaves the paginator unchanged.
        /// </summary>
        private void AplicaConfiguracion()
        {
            if (Configuracion != null)
            {
                if (Configuracion.NumeroRegistros > 0)
                {
                    paginador.NumeroRegistrosPorPagina = Configuracion.NumeroRegistros;
                }
                else { paginador.NumeroRegistrosPorPagina = 100; }


            }
        }

        /// <summary>
        /// The sender's string form is a click code. Code 2 toggles the selection checkbox in
        /// column 0 of the clicked row, and any other code hides the menu.
        /// </summary>
        private void gridComprobantes_RenglonClic(object sender, EventArgs e)
        {

            if (int.Parse(sender.ToString()) == 2)
            {
                // The checkbox is found by its generated name. For example, selected row 3 gives
                // "chk_3_0".
                VelleLio.Silverlight.Controls.CajaCheck chkSeleccionado = (VelleLio.Silverlight.Controls.CajaCheck)gridComprobantes.FindName(string.Format("chk_{0}_{1}", gridComprobantes.IndiceSeleccionado, 0));
                if (chkSeleccionado != null)
                {
                    // IndiceSeleccionado is one-based relative to FuenteDatos, so selected row 3
                    // maps to list element 2.
                    SuperADMINISTRADOR.UI.Core.Comprobante comprobante = (SuperADMINISTRADOR.UI.Core.Comprobante)gridComprobantes.FuenteDatos.Cast<object>().ToList()[gridComprobantes.IndiceSeleccionado - 1];
                    // A null (indeterminate) IsChecked does not equal false, so it takes the else
                    // branch and becomes false.
                    if (chkSeleccionado.IsChecked == false)
                    { chkSeleccionado.IsChecked = true; }
                    else
                    {
                        chkSeleccionado.IsChecked = false;
                    }
                    // The checkbox state is copied into the data item so the selection is kept on
                    // the Comprobante itself, not only in the drawn control.
                    comprobante.SeleccionadoGrid = chkSeleccionado.IsChecked;


                }
            }
            else { OcultarMenu(); }
        }
        private void paginador_BusquedaClic(object sender, EventArgs e)
        {
            // Paging re-runs the search with false and null, which differs from starting a new
            // search through IniciarBusqueda.
            BuscarComprobantes(false, null);
        }
        private void btnBuscar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            IniciarBusqueda();
        }
        public string UuidRecibidos
        {
            get { return _uuidRecibidos; }
            set { _uuidRecibidos = value; }
        }

        public SuperADMINISTRADOR.UI.Home.Principal Principal
        {
            get { return _principal; }
            set { _principal = value; }
        }

        public bool MuestraReceptorClave
        {
            get { return _muestraReceptorClave; }
            set
            {
                _muestraReceptorClave = value;
                // The label and the receiver key box are shown or hidden together, both following
                // the same flag.
                lblReceptor.Visibility = txtClaveReceptor.Visibility = value ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Tipo decides how cells are coloured and which party column 6 of grdResultadoCancelados
        /// shows.
        /// </summary>
        public enumTipoBusquedaComprobante Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        /// <summary>
        /// Calls ObtenerPadre on every read to find the enclosing PaginaBase. The result is not
        /// stored.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get
            {
                return (VelleLio.Silverlight.Controls.PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, "");
            }
        }

        /// <summary>
        /// Like PaginaBase, this calls ObtenerPadre on every read. It supplies the connection data
        /// (user id, session id) used by the permission request and the socket.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal
        {
            get
            {
                return (SuperADMINISTRADOR.UI.Home.Principal)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this, "");
            }
        }

        public SuperADMINISTRADOR.UI.Core.BusquedaComprobantesConfiguracion Configuracion
        {
            get { return _configuracion; }
            set { _configuracion = value; }
        }


        public bool ActivoTab
        {
            get { return _activoTab; }
            set { _activoTab = value; }
        }



        public void EnviarFocoPrimerControl()
        {
            txtNombreEmisor.Foco(1);
        }

        private void ObtenerEmpresas()
        {
            new VelleLio.Silverlight.Base.AjaxRequest
            {
                Uri = "Fiscal/ObtenerEmpresasDescargaSAT",
                AjaxResponse = (s, a) =>
                {
                    _listaEmpresas = (SuperADMINISTRADOR.UI.Core.ListaEmpresa)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ListaEmpresa), a.Result);
                }
            }.Request();
        }
        /// <summary>
        /// Restores every filter control from a ParametrosBusquedaCFDI. It is the counterpart of
        /// ObtenerParametros, which builds the same object from the controls.
        /// </summary>
        public void AsignarParametros(ParametrosBusquedaCFDI p)
        {
            txtNombreEmisor.Text = p.NombreEmisor;
            txtRFCEmisor.Text = p.RfcEmisor;
            txtSerie.Text = p.Serie;
            chkSinSerie.IsChecked = p.SinSerie;
            txtFolio.Text = p.Folio;
            fechaInicio.Fecha = p.FechaInicio;
            fechaFin.Fecha = p.FechaFin;
            cboEfecto.SelectedId = p.IdEfecto;
            cboEstado.SelectedId = p.IdEstado;
            txtNombreReceptor.Text = p.NombreReceptor;
            txtRFCReceptor.Text = p.RfcReceptor;
            txtFormaPago.Text = p.FormaPago;
            txtImporte.Text = p.Importe;
            chkSoloXml.IsChecked = p.SoloDescargaXml;
            cboTipoPoliza.SelectedId = p.IdTipoPoliza;
            txtNumeroPoliza.Text = p.NumeroPoliza;
            txtFechaPoliza.Fecha = p.FechaPoliza;
            txtUsuario.Text = p.UsuarioReposicion;
            txtReposicion.Text = p.TipoReposicion;
            cboPagado.SelectedId = p.IdPagado;
            txtConcepto.Text = p.ConceptoGasto;
        }

        /// <summary>
        /// Delivers a snapshot of the filter controls asynchronously. A one-shot timer fires after
        /// 500 ms, and the controls are read only then, not at call time. The snapshot is passed to
        /// the callback as its sender, with empty EventArgs.
        /// </summary>
        public void ObtenerParametros(EventHandler callback)
        {
            try
            {
                int retraso = 500;
                EventHandler CallBackTime = delegate(object S, EventArgs a)
                {
                    ParametrosBusquedaCFDI p = new ParametrosBusquedaCFDI
                   {
                       NombreEmisor = txtNombreEmisor.Text,
                       RfcEmisor = txtRFCEmisor.Text,
                       Serie = txtSerie.Text,
                       SinSerie = chkSinSerie.IsChecked,
                       Folio = txtFolio.Text,
                       FechaInicio = fechaInicio.Fecha ?? DateTime.Today,
                       FechaFin = fechaFin.Fecha ?? DateTime.Today,
                       IdEfecto = cboEfecto.SelectedId,
                       IdEstado = cboEstado.SelectedId,
                       NombreReceptor = txtNombreReceptor.Text,
                       RfcReceptor = txtRFCReceptor.Text,
                       FormaPago = txtFormaPago.Text,
                       Importe = txtImporte.Text,
                       SoloDescargaXml = chkSoloXml.IsChecked,
                       IdTipoPoliza = cboTipoPoliza.SelectedId,
                       NumeroPoliza = txtNumeroPoliza.Text,
                       FechaPoliza = txtFechaPoliza.Fecha != null ? new DateTime?(txtFechaPoliza.Fecha.Value) : null,
                       UsuarioReposicion = txtUsuario.Text,
                       TipoReposicion = txtReposicion.Text,
                       IdPagado = cboPagado.SelectedId,
                       ConceptoGasto = txtConcepto.Text
                   };
                    callback(p, new System.EventArgs());
                };
                VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(retraso, CallBackTime);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Starts reading progress messages for the session and writes each non-empty one to
        /// lblValidacion.
        /// </summary>
        private void LeerSocketValidador(string sessionId)
        {
            SuperADMINISTRADOR.UI.Sockets.SocketService ss = new SuperADMINISTRADOR.UI.Sockets.SocketService();
            ss.IniciarLecturaSocket(sessionId, (objeto, a) =>
            {
                if (!string.IsNullOrEmpty(objeto.ToString()))
                {
                    try
                    {
                        // noPintar is set to true once the SAT check finishes, so a message
                        // arriving late cannot overwrite the final "N de N" count.
                        if (!noPintar)
                        {
                            lblValidacion.Text = objeto.ToString();
                        }
                    }
                    catch
                    {
                    }
                }
            });
        }
        /// <summary>
        /// Points column 6 at the counterparty: the issuer's name under "Proveedor" for received
        /// receipts, and the receiver's name under "Cliente" otherwise.
        /// </summary>
        private void inicializarGridEstados()
        {
            if (_tipo == enumTipoBusquedaComprobante.Recibido)
            {
                grdResultadoCancelados.Columnas[6].Encabezado = "Proveedor";
                grdResultadoCancelados.Columnas[6].PropiedadMapeo = "Emisor.Nombre";
            }
            else
            {
                grdResultadoCancelados.Columnas[6].Encabezado = "Cliente";
                grdResultadoCancelados.Columnas[6].PropiedadMapeo = "Receptor.Nombre";
            }
        }
        /// <summary>
        /// Checks the given receipts against the SAT. It locks the search controls, shows the
        /// validation overlay, listens on the socket for progress, and sends the receipt ids as a
        /// comma-separated string.
        /// </summary>
        private void ValidarEstadoComprobante(IList<SuperADMINISTRADOR.UI.Core.Comprobante> lista)
        {
            inicializarGridEstados();
            // noPintar is reset before the socket starts, so progress from this run is displayed.
            noPintar = false;
            grdResultadoCancelados.FuenteDatos = new SuperADMINISTRADOR.UI.Core.ListaCfdiCancelado();
            btnAceptarCancelados.IsEnabled = btnBuscar.IsEnabled = false;
            bdrValidando.Visibility = System.Windows.Visibility.Visible;
            gridComprobantes.Habilitar=false;
            LeerSocketValidador(PaginaPrincipal._datosConexion.SessionId);
            lblLeyenda.Text = "";
            string Ids = "";
            foreach (SuperADMINISTRADOR.UI.Core.Comprobante comprobante in lista)
            {
                Ids += comprobante.Id + ",";
            }
            // Removes the trailing comma. For example, ids 5, 9 and 12 give "5,9,12".
            Ids = Ids.Substring(0, Ids.Length - 1);
            lblValidacion.Text = "0 de " + lista.Count();
            SuperADMINISTRADOR.UI.Servicios.ServiciosComprobanteXML.VerificaEstadoCFDIenSAT(Ids, (s, a) =>
            {
                // The result holds only the receipts found cancelled. It becomes the data source
                // of the results grid.
                SuperADMINISTRADOR.UI.Core.ListaComprobante l = (SuperADMINISTRADOR.UI.Core.ListaComprobante)s;
                // The flag is set before the socket is stopped, so no later progress text replaces
                // the final count. btnAceptarCancelados is the only control this callback
                // re-enables.
                noPintar = true;
                new SuperADMINISTRADOR.UI.Sockets.SocketService().DetenerSocket();
                btnAceptarCancelados.IsEnabled = true;
                lblValidacion.Text = lista.Count() + " de " + lista.Count();
                if (l.Count > 0)
                {
                    // The wording follows the count: 1 gives "está cancelado", and 2 or more gives
                    // "están cancelados".
                    lblLeyenda.Text = "De los CFDI verificados, " + l.Count + " está" + (l.Count > 1 ? "n" : "") + " cancelado" +
                        (l.Count > 1 ? "s" : "") + " en el SAT, clic en aceptar ====>";
                }
                else
                {
                    lblLeyenda.Text = "Todos los CFDI están vigentes en el SAT, clic en aceptar ====>";
                }
                lblValidacion.Text = lista.Count + " de " + lista.Count;
                grdResultadoCancelados.FuenteDatos = l;

                btnAceptarCancelados.Foco(50);
            });
        }
        private void LlenarComboPagado()
        {
            VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica listaOpciones = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            listaOpciones.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica
            {
                Id = 1,
                Clave = "1",
                Nombre = "Pagado",
                ClaveNombre = "Pagado"
            });
            listaOpciones.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica
            {
                Id = 2,
                Clave = "2",
                Nombre = "No Pagado",
                ClaveNombre = "No Pagado"
            });
            listaOpciones.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica
            {
                Id = 3,
                Clave = "3",
                Nombre = "Todos",
                ClaveNombre = "Todos"
            });
            cboPagado.ItemsSource = listaOpciones;
            cboPagado.SelectedId = 3;
        }


    }
}
