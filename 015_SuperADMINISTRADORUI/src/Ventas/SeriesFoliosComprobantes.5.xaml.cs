/*
 * Drives the sales series and folio configuration page from the page manager's current
 * SerieFolioDocumento, read through Pmanager.Entidad. The new-record and search-result handlers
 * reset child ids, decode stored passwords and show, hide or require controls according to the
 * document's comprobante type, PAC, esquema and Id. Choosing a key or certificate file records its
 * name on the CSD history, keeps one stream in _fileDownUpLoad with its 1-based position in
 * _fileIndex, and uploads a second stream. The key upload stores a generated name in _nombreKey,
 * which ValidarContrasena sends to the server and then clears, so the two must run in that order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Navigation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Controles;
using VelleLio.Silverlight.Controls.Helper;
using VelleLio.Silverlight.Controls.Controles;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Core.Enumeraciones;
using ClassLibrary1;
using VelleLio.Silverlight.Cliente;
using SuperADMINISTRADOR.UI.Catalagos;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class SeriesFoliosComprobantes : PaginaBase
    {
        /// <summary>
        /// Opens the print popup for this screen, passing the fixed value 1 to its constructor.
        /// </summary>
        private void SeriesFoliosComprobantes_btnImprimir_onClick(object sender, EventArgs e)
        {
            PopupImpresionSeriesFoliosComprobantes popup = new PopupImpresionSeriesFoliosComprobantes(1);
            popup.Show();
        }

        /// <summary>
        /// Runs when the page manager produces a new record; the reset block applies only while the
        /// entity's Id is 0.
        /// </summary>
        private void Pmanager_ResultadoNuevoRegistro(object sender, EventArgs e)
        {
            if (((SerieFolioDocumento)Pmanager.Entidad).Id == 0)
            {
                if (((SerieFolioDocumento)Pmanager.Entidad).HistCSD != null)
                {
                    // The flag is checked once before the loop, so every CSD in that pass is
                    // decoded, and later calls skip the whole loop, including the Id reset.
                    // Decoding an already decoded password a second time would garble it.
                    if (!_decodificada)
                        foreach (CSD item in ((SerieFolioDocumento)Pmanager.Entidad).HistCSD)
                        {
                            // Id 0 is the same value this handler tests for an unsaved record, so
                            // each certificate entry is saved as a new row.
                            item.Id = 0;
                            if (item.Contrasena != null)
                            {
                                item.Contrasena = VelleLio.Base.Security.EncryptionHelper.Base64Decode(item.Contrasena);
                                _decodificada = true;
                            }
                        }
                }

                ctrlEditor.Text = "";

                // Inside the Id == 0 block this test is false, so the else branch runs and all
                // three password boxes show their text.
                if (((SerieFolioDocumento)Pmanager.Entidad).Id != 0)
                {
                    txtContraseñaClavePrivadaCertificadosVigente.MostrarContrasena = false;
                    txtContraseñaClavePrivadaCertificadosAnterior.MostrarContrasena = false;
                    txtContraseñaPAC.MostrarContrasena = false;
                }
                else
                {
                    txtContraseñaClavePrivadaCertificadosVigente.MostrarContrasena = true;
                    txtContraseñaClavePrivadaCertificadosAnterior.MostrarContrasena = true;
                    txtContraseñaPAC.MostrarContrasena = true;
                }
               
                // The folio history gets the same Id reset. The five print-format combos are
                // cleared only when a folio history exists.
                if (((SerieFolioDocumento)Pmanager.Entidad).HistFolios != null)
                {
                    foreach (Folio fl in ((SerieFolioDocumento)Pmanager.Entidad).HistFolios)
                    {
                        fl.Id = 0;
                    }
                    cboFormatoImpresion.Text = "";
                    cboFormatoImpresion32.Text = "";
                    cboSegundoFormatoImpresion.Text = "";
                    cboContraRecibo.Text = "";
                    cboFormatoComercio.Text = "";
                }
            }

            // Makes sure a ticket-printer type is selected when none is.
            if (cboTipoTiquetera.SelectedId == 0)
            {
                cboTipoTiquetera.SeleccionarPrimerItem();
            }
            AplicarDatosPruebaPAC(1);

            // Cleared first, then the check runs against the record now loaded, so the previous
            // record's value does not carry over.
            _serieEstaEnUsoenComprobantes = false;
            VerificaSerieEnUsoenComprobantes();
        }
        /// <summary>
        /// Runs after a search loads a record and rebuilds the screen from it: tabs, combos, editor
        /// body, ticket fields, PAC options, esquema labels, purchase-request controls and the
        /// certificate tabs.
        /// </summary>
        private void Pmanager_ResultadoBusqueda(object sender, EventArgs e)
        {
            lblConstancia.Visibility = System.Windows.Visibility.Collapsed;
            ActivaTabs();
            InicializarPantalla();
            VerificaSerieEnUsoenComprobantes();
            CboSeriedeFoliosRecargar();

            int idSeriedeFolios = 0;
            // Serie and Id are read through dynamic. When Serie is present, the Id's text is
            // parsed back to an int to select the combo, so Id 15 becomes "15" and then 15.
            object serie = ((dynamic)Pmanager.Entidad).Serie;
            object id = ((dynamic)Pmanager.Entidad).Id;

            if (serie != null)
            {
                serie.ToString();
                idSeriedeFolios = int.Parse(id.ToString());
                cboSeriedeFolios.SelectedId = idSeriedeFolios;
                // A record that has just loaded has nothing to save, so the button bar is marked
                // unmodified.
                PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                PaginaBase.ObtenerBarraBotones().EsGuardar = false;
            }
            if (chkImprimirEnTiquetera.IsChecked)
            {
                // These two flags are overwritten a few lines below by values that depend on the
                // comprobante type.
                chkImprimirEnTiquetera.EsUltimoControl = !(chkImprimirEnTiquetera.IsChecked);
                cboTipoTiquetera.EsUltimoControl = (chkImprimirEnTiquetera.IsChecked);
            }

            // The Clave of the comprobante's Tipo drives every enumTipoComprobante comparison that
            // follows.
            int t_comprobante = ((SerieFolioDocumento)Pmanager.Entidad).TipoComprobante.Tipo.Clave;

            // A null mail body is replaced with an empty string before it is assigned to the
            // editor's Xaml.
            if (((SerieFolioDocumento)Pmanager.Entidad).CuerpoCorreo == null)
            {
                ((SerieFolioDocumento)Pmanager.Entidad).CuerpoCorreo = "";
            }
            ctrlEditor.Xaml = ((SerieFolioDocumento)Pmanager.Entidad).CuerpoCorreo;

            // The client-for-ticket field and its name label are shown and enabled only for
            // Remision or Consignacion. The caption reads "Cliente para Ticket" for Remision and
            // "Cliente por Defecto" otherwise.
            txtClaveClienteparaTicket.Visibility = (t_comprobante == (int)enumTipoComprobante.Remision || t_comprobante==(int)enumTipoComprobante.Consignacion ) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            txtClaveClienteparaTicket.Etiqueta = t_comprobante == (int)enumTipoComprobante.Remision ? "Cliente para Ticket" : "Cliente por Defecto";
            lblNombreCliente.Visibility = (t_comprobante == (int)enumTipoComprobante.Remision || t_comprobante == (int)enumTipoComprobante.Consignacion) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            txtClaveClienteparaTicket.IsEnabled = (t_comprobante == (int)enumTipoComprobante.Remision || t_comprobante == (int)enumTipoComprobante.Consignacion);
            chkImprimirEnTiquetera.EsUltimoControl = false;
            // Last-control flags by type: Remision sets only the client field; Consignacion sets
            // both the combo and the client field; any other type sets only the combo.
            cboTipoTiquetera.EsUltimoControl = !(t_comprobante==(int)enumTipoComprobante.Remision);
            txtClaveClienteparaTicket.EsUltimoControl = (t_comprobante==(int)enumTipoComprobante.Remision || t_comprobante==(int)enumTipoComprobante.Consignacion);

            // The ticket tab starts hidden and becomes visible only through the asynchronous
            // module check below.
            tabTicket.Visibility = System.Windows.Visibility.Collapsed;
            // A stored client is looked up by its Clave only for the two types that show the
            // field. Otherwise the field and the name label are emptied.
            if (((SerieFolioDocumento)Pmanager.Entidad).ClienteParaTicket != null
                && (t_comprobante == (int)enumTipoComprobante.Remision || t_comprobante == (int)enumTipoComprobante.Consignacion))
            {
                VerificaClienteExiste(((SerieFolioDocumento)Pmanager.Entidad).ClienteParaTicket.Clave.ToString());
            }
            else
            {
                txtClaveClienteparaTicket.Text = string.Empty;
                lblNombreCliente.Text = string.Empty;
            }

            if (t_comprobante == (int)enumTipoComprobante.Remision)
            {
                // For Remision the service reports whether the company has the TPE module, passing
                // the answer as a bool in the callback's sender, and the tab's visibility follows
                // it.
                ServiciosEmpresa.VerificarModuloEmpresa(((SerieFolioDocumento)Pmanager.Entidad).Empresa.Id, enumModulosEmpresa.TPE, new EventHandler((s, a) => {
                bool b = (bool)s;
                    tabTicket.Visibility = b ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;

                    // Each selection waits on the previous reload's callback because SelectedId
                    // needs the combo's items to be loaded: comprobante combo, then the series
                    // filtered by company, branch and that comprobante, then SerieTicket.
                    if (((SerieFolioDocumento)Pmanager.Entidad).TipoComprobanteTicket != null)
                        cboComprobanteTicket.Recargar("", new EventHandler((ss, aa) =>
                        {
                            cboComprobanteTicket.SelectedId = ((SerieFolioDocumento)Pmanager.Entidad).TipoComprobanteTicket.Id;
                            cboSerieTicket_Recargar(((SerieFolioDocumento)Pmanager.Entidad).Empresa.Id, ((SerieFolioDocumento)Pmanager.Entidad).Sucursal.Id, ((SerieFolioDocumento)Pmanager.Entidad).TipoComprobanteTicket.Id, new EventHandler((sss, aaa) =>
                            {
                                cboSerieTicket.SelectedId = ((SerieFolioDocumento)Pmanager.Entidad).SerieTicket.Id;
                            }));
                        }));
                }));
            }

            #region PAC

            // SmarterWeb uses an access key: user and password are hidden and not required, and
            // test data is switched off and locked. Fel and GigoSOA show user and password and
            // re-enable the test checkbox. Any other PAC leaves these controls as they were.
            if (((SerieFolioDocumento)Pmanager.Entidad).Pac == (int)enumTipoPAC.SmarterWeb)
            {
                chkUsarDatosPruebaPAC.IsChecked = false;
                chkUsarDatosPruebaPAC.IsEnabled = false;
                txtClaveAccesoPAC.Visibility = System.Windows.Visibility.Visible;
                txtUsuarioPAC.Visibility = System.Windows.Visibility.Collapsed;
                txtContraseñaPAC.Visibility = System.Windows.Visibility.Collapsed;
                txtUsuarioPAC.EsObligatorio = false;
                txtContraseñaPAC.EsObligatorio = false;
            }
            else if ((((SerieFolioDocumento)Pmanager.Entidad).Pac == (int)enumTipoPAC.Fel) || (((SerieFolioDocumento)Pmanager.Entidad).Pac == (int)enumTipoPAC.GigoSOA))
            {
                chkUsarDatosPruebaPAC.IsEnabled = true;
                txtUsuarioPAC.Visibility = System.Windows.Visibility.Visible;
                txtContraseñaPAC.Visibility = System.Windows.Visibility.Visible;
                txtClaveAccesoPAC.Visibility = System.Windows.Visibility.Collapsed;
            }

            // The asynchronous-cancel option is offered only for DirectoSAT, checked separately
            // for Pac and Pac2. When hidden it is also unchecked, so a hidden value is not kept.
            if (((SerieFolioDocumento)Pmanager.Entidad).Pac == (int)enumTipoPAC.DirectoSAT)
                chkNoCancelaAsincrono.Visibility = System.Windows.Visibility.Visible;
            else
            {
                chkNoCancelaAsincrono.Visibility = System.Windows.Visibility.Collapsed;
                chkNoCancelaAsincrono.IsChecked = false;
            }

            if (((SerieFolioDocumento)Pmanager.Entidad).Pac2 == (int)enumTipoPAC.DirectoSAT)
                chkNoCancelaAsincrono2.Visibility = System.Windows.Visibility.Visible;
            else
            {
                chkNoCancelaAsincrono2.Visibility = System.Windows.Visibility.Collapsed;
                chkNoCancelaAsincrono2.IsChecked = false;
            }

            #endregion

            // The constancia label is collapsed at the top of this handler and shown again only
            // for the ConstanciassinIVA_33 esquema.
            if (((SerieFolioDocumento)Pmanager.Entidad).Esquema.Clave == (int)Enumeraciones.enumEsquemaEmision.ConstanciassinIVA_33)
            {
                lblConstancia.Visibility = System.Windows.Visibility.Visible;
            }

            if (cboTipoTiquetera.SelectedId == 0)
            {
                cboTipoTiquetera.SeleccionarPrimerItem();
            }

            // A saved record masks its passwords. Id 0 falls to the else branch, which shows them
            // and uses the default format layout.
            if (((dynamic)Pmanager.Entidad).Id != 0)
            {
                txtContraseñaClavePrivadaCertificadosVigente.MostrarContrasena = false;
                txtContraseñaClavePrivadaCertificadosAnterior.MostrarContrasena = false;
                txtContraseñaPAC.MostrarContrasena = false;

                #region Esquemas

                // Esquema Clave 70 relabels the first format combo as 3.3 and shows the extra
                // format combo; any other esquema uses the plain label and hides it.
                if (((SerieFolioDocumento)Pmanager.Entidad).Esquema.Clave == 70)
                {
                    cboFormatoImpresion.Etiqueta = "Formato de Impresión 3.3";
                    cboFormatoImpresion32.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    cboFormatoImpresion.Etiqueta = "Formato de Impresión";
                    cboFormatoImpresion32.Visibility = System.Windows.Visibility.Collapsed;
                }

                #endregion

               
                #region Solicitudes de Compra

                // The four purchase-request controls are enabled together only when
                // GeneraSolicitudCompra is set. The series combo is reloaded for the selected
                // company, branch and purchase comprobante type.
                if (((SerieFolioDocumento)Pmanager.Entidad).GeneraSolicitudCompra)
                {
                    chkRestarNoSurtidos.IsEnabled = cboTiposComprobantes.IsEnabled = cboSerie.IsEnabled = txtCorreosSolicitudes.IsEnabled = true;
                    if (((SerieFolioDocumento)Pmanager.Entidad).TipoComprobanteCompra != null)
                        cboSerie.Recargar("entidad.Empresa.Id =" + cboEmpresas.SelectedId + "and entidad.Sucursal.Id = " + cboSucursales.SelectedId + 
                            " and entidad.TipoComprobante = " + ((SerieFolioDocumento)Pmanager.Entidad).TipoComprobanteCompra.Id, new EventHandler((sss, aa) =>
                        {
                            // The stored series is matched by Clave and selected by Id. The first
                            // match wins, and with no match the selection is left unchanged.
                            foreach (ConsultaGenerica itemCbo in cboSerie.ListaItems)
                            {
                                if (itemCbo.Clave == ((SerieFolioDocumento)Pmanager.Entidad).SerieSoliciudCompra)
                                {
                                    cboSerie.SelectedId = itemCbo.Id;
                                    break;
                                }
                            }
                        }));
                }
                else
                    chkRestarNoSurtidos.IsEnabled = cboTiposComprobantes.IsEnabled = cboSerie.IsEnabled = txtCorreosSolicitudes.IsEnabled = false;

                #endregion
            
            }
            else
            {
                cboFormatoImpresion.Etiqueta = "Formato de Impresión";
                cboFormatoImpresion32.Visibility = System.Windows.Visibility.Collapsed;

                chkRestarNoSurtidos.IsEnabled = cboTiposComprobantes.IsEnabled = cboSerie.IsEnabled = txtCorreosSolicitudes.IsEnabled = false;
                txtContraseñaClavePrivadaCertificadosVigente.MostrarContrasena = true;
                txtContraseñaClavePrivadaCertificadosAnterior.MostrarContrasena = true;
                txtContraseñaPAC.MostrarContrasena = true;
            }

            // The bar is reset here and again after 200 ms, so it ends up unmodified even if
            // handlers that ran in between changed it.
            PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
            PaginaBase.ObtenerBarraBotones().EsGuardar = false;
            #region Tabs Certificados

            // With company certificates, the view moves to tab 1, and 700 ms later the lock
            // overlay and its message are shown. The certificate dates and passwords stop being
            // required, and the view returns to tab 0.
            if (((SerieFolioDocumento)Pmanager.Entidad).UtilizaCertificadoEmpresa)
            {
                Tab1.SelectedIndex = 1;
                int Espera = 700;
                Tools.TimerUnaSolaVez(Espera, new EventHandler((ss, sa) =>
                {
                    MensajeBloqueoTab.Content = "Se utilizan certificados de Empresa";
                    BloqueodeTabsCertificados.Visibility = System.Windows.Visibility.Visible;
                    cFVigenteDesdeCS.EsObligatorio = false;
                    cFVigenteHastaCS.EsObligatorio = false;
                    cFVigenteDesdeCA.EsObligatorio = false;
                    cFVigenteHastaCA.EsObligatorio = false;
                    txtContraseñaClavePrivadaCertificadosVigente.EsObligatorio = false;
                    txtContraseñaClavePrivadaCertificadosAnterior.EsObligatorio = false;
                    Tab1.SelectedIndex = 0;
                }));
            }
            else
            {
                // Without company certificates the overlay is hidden. The message is still set, so
                // it is ready if the overlay is shown later.
                MensajeBloqueoTab.Content = "Habilitado solo para el esquema 70";
                BloqueodeTabsCertificados.Visibility = System.Windows.Visibility.Collapsed;
            }
            #endregion

            Tools.TimerUnaSolaVez(200, new EventHandler((sss, aaa) => {
                
                PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                PaginaBase.ObtenerBarraBotones().EsGuardar = false;
            }));
        }
        /// <summary>
        /// Builds the filter from the three ids; company 3, branch 5 and type 7 give "Empresa.Id=3
        /// and Sucursal.Id=5 and TipoComprobante.Id=7". After the load the callback gets the combo
        /// as its sender; with no callback the combo only reloads.
        /// </summary>
        private void cboSerieTicket_Recargar(int idEmpresa, int idSucursal, int idTipoComprobante, EventHandler _callback = null)
        {
            cboSerieTicket.Recargar(string.Format("Empresa.Id={0} and Sucursal.Id={1} and TipoComprobante.Id={2}", idEmpresa, idSucursal, idTipoComprobante), new EventHandler((ss, aa) =>
            {
                if (_callback != null)
                {
                    _callback(cboSerieTicket, new EventArgs());
                }
            }));
        }
        /// <summary>
        /// Overridden with an empty body, so nothing runs on navigation and the base implementation
        /// is not called.
        /// </summary>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
        }
        private void cboEmpresas_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Opens the related catalogue screen by its title string; the next two handlers do the
            // same.
            PaginaPrincipal.AbrirPantalla("Empresas");
        }
        private void cboSucursales_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PaginaPrincipal.AbrirPantalla("Sucursales");
        }
        private void cboTipocomprobante_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PaginaPrincipal.AbrirPantalla(string.Format("Tipos de Comprobantes de {0}", "VENTAS"));
        }
        private void LabelEditarFormato_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Opens the report designer and reloads the print formats when it closes, so formats
            // that were added or edited appear in the combos.
            Reporteador reporteador = new Reporteador(1);
            reporteador.CerroVentana += new EventHandler((s, a) =>
            {
                ObtenerFormatosdeImpresion();
            });
            reporteador.Show();
        }
        private void BtnSeleccionarRutaClavePrivadaVigente_Boton_Click(object sender, EventArgs e)
        {
            OpenFileDialog archivo = new OpenFileDialog();
            archivo.Multiselect = false;
            archivo.Filter = "Archivos Key|*.Key";
            // The file is accepted only when the dialog is confirmed and ".KEY" appears after the
            // first character, in any case: "a.key" gives index 1 and passes, while ".key" gives 0
            // and is rejected.
            if (archivo.ShowDialog().Value && archivo.File.Name.ToUpper().IndexOf(".KEY") > 0)
            {
                txtRutaClavePrivadaVigente.Text = archivo.File.Name;
                // The key name is stored on every CSD whose Consecutivo is 1.
                foreach (CSD _UnCSD in ((SerieFolioDocumento)Pmanager.Entidad).HistCSD)
                {
                    if (_UnCSD.Consecutivo == 1)
                    {
                        _UnCSD.RutaKey = archivo.File.Name;
                    }
                }
                // Two separate streams are opened: the first is kept in the upload list with its
                // 1-based position in slot 2, and the second is consumed by the upload.
                System.IO.Stream stream = archivo.File.OpenRead();
                System.IO.Stream stream2 = archivo.File.OpenRead();
                _fileDownUpLoad.Add(stream);
                _fileIndex[2] = _fileDownUpLoad.Count;
                // SubirKey returns at once when the password is empty, so the key is sent only if
                // the current password was typed first.
                SubirKey(stream2,1, txtContraseñaClavePrivadaCertificadosVigente.Text);

                if ((PaginaBase) != null)
                {
                    VelleLio.Silverlight.Controls.BarraBotones bb;
                    bb = PaginaBase.ObtenerBarraBotones();
                    // Marks the bar as modified so the new file can be saved.
                    bb.ModificarBarra(true);
                }
             
            }
        }
        /// <summary>
        /// Same flow as the key selection, but the certificate name goes to the first CSD by index,
        /// and its stored stream's position goes in slot 3.
        /// </summary>
        private void BtnSeleccionarRutaCertificadoVigente_Boton_Click(object sender, EventArgs e)
        {
            OpenFileDialog archivo = new OpenFileDialog();
            archivo.Multiselect = false;
            archivo.Filter = "Archivos Cer|*.Cer";
            if (archivo.ShowDialog().Value && archivo.File.Name.ToUpper().IndexOf(".CER") > 0)
            {
                txtRutaCertificadoVigente.Text = archivo.File.Name;
                ((SerieFolioDocumento)Pmanager.Entidad).HistCSD[0].RutaCer = archivo.File.Name;
             
                System.IO.Stream stream = archivo.File.OpenRead();
                System.IO.Stream stream2 = archivo.File.OpenRead();
                _fileDownUpLoad.Add(stream);
                _fileIndex[3] = _fileDownUpLoad.Count;
                SubirCertificado(stream2, 1);
                if ((PaginaBase) != null)
                {
                    VelleLio.Silverlight.Controls.BarraBotones bb;
                    bb = PaginaBase.ObtenerBarraBotones();
                    bb.ModificarBarra(true);
                }
            }
        }
        /// <summary>
        /// Copies in 32 KB chunks until Read returns 0. Neither stream is closed or rewound, and
        /// output is left positioned after the copied data.
        /// </summary>
        public static void CopyStream(System.IO.Stream input, System.IO.Stream output)
        {
            byte[] buffer = new byte[32768];
            int read;
            while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                output.Write(buffer, 0, read);
            }
        }

        #region llaveprueba

        private void SubirKey(System.IO.Stream streamkey, int numeroCert, string pass)
        {
            // An empty password returns before the busy indicator is turned on, so the screen is
            // never left busy.
            if (string.IsNullOrEmpty(pass))
                return;

            busy_series_folios_comprobantes_ventas.IsBusy = true;

            // The upload name comes from the current tick count, and ValidarContrasena sends the
            // same name back to the server.
            _nombreKey = DateTime.Now.Ticks.ToString();
            UriBuilder uri = new UriBuilder(Tools.ServerUri() + @"Configuracion/SubirKey");
            uri.Query = "nombreArchivo=" + _nombreKey + ".key";
            System.Net.WebClient wc = new System.Net.WebClient();
            // When the write stream opens, the key data goes through PushData, the request stream
            // is closed to finish the upload, and only then does password validation start. The
            // busy indicator stays on until validation answers.
            wc.OpenWriteCompleted += (sender, e) =>
            {
                PushData(streamkey, e.Result);
                e.Result.Close();
                ValidarContrasena(numeroCert, pass);
            };
            wc.OpenWriteAsync(uri.Uri);
        }

        private void ValidarContrasena(int numeroCert, string pass)
        {
            // Waits 500 ms, then sends the file name and the Base64-encoded password, the
            // counterpart of the Base64Decode used when a record is copied.
            Tools.TimerUnaSolaVez(500, new EventHandler((Ss, aa) =>
            {
                new AjaxRequest
                {
                    Uri = @"Configuracion/ValidarPasswordKey",
                    Params = new Dictionary<string, object>
                    {
                        { "nombreArchivo", _nombreKey }, { "pass",  VelleLio.Base.Security.EncryptionHelper.Base64Encode(pass)}
                    },
                    AjaxResponse = (s, a) =>
                    {
                        // Every response clears _nombreKey and the busy indicator. Only a failed
                        // result shows its message as an information alert; success is silent.
                        ServerResult result = (ServerResult)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ServerResult), a.Result);
                        _nombreKey = "";
                        busy_series_folios_comprobantes_ventas.IsBusy = false;

                        if (!result.success)
                        {
                            CajaAlerta.Mostrar(result.message, VelleLio.Silverlight.Controls.enumTipoAlerta.Informacion);
                        }
                    },
                    
                }.Request();
            }));
        }
        #endregion
    }
}
