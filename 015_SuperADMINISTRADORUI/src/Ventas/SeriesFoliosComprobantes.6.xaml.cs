/*
 * Lets the user pick certificate (.cer) and private key (.key) files for the series/folio document
 * being edited, and loads the certificate's validity dates from the server. Each chosen file is
 * opened twice: one stream is kept in _fileDownUpLoad, with its position recorded in _fileIndex,
 * and the other is uploaded right away. For certificates, SubirCertificado stores a ticks-based
 * name in _nombreCsd, and ObtenerDatosCertificado then reads it to ask for the dates. The file
 * also prefills the name box from the chosen receipt type, and shows the ticket tab only when the
 * company has the POS ticket module.
 */
using System;
using System.Net;
using System.Windows;
using System.IO;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using System.Windows.Controls.Navigation;
using System.Windows.Input;
using VelleLio.Silverlight.Controls.CajasListado;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using System.Collections.Generic;
using Lite.Library.Enums;
using SuperADMINISTRADOR.UI.Core.Enumeraciones;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class SeriesFoliosComprobantes : PaginaBase
    {
        #region MyRegion
         private void SubirCertificado(System.IO.Stream streamCSD, int numeroCert)
         {
             // The busy indicator stays on until ObtenerDatosCertificado gets its response.
             busy_series_folios_comprobantes_ventas.IsBusy = true;
 
             // The ticks value serves as the server-side file name, and ObtenerDatosCertificado
             // sends it again to find the same file, so nothing may change _nombreCsd between the
             // two calls.
             _nombreCsd = DateTime.Now.Ticks.ToString();
             var builder = new UriBuilder(Tools.ServerUri() + "Configuracion/SubirCertificado");
             builder.Query = "nombreArchivo=" + _nombreCsd + ".cer";
 
             var wc = new WebClient();
             wc.OpenWriteCompleted += (sender, e) =>
             {
                 // The server request stream is e.Result. Closing it finishes the WebClient
                 // upload, so the certificate data is requested only after the file has been sent.
                 PushData(streamCSD, e.Result);
 
                 e.Result.Close();
                 ObtenerDatosCertificado(numeroCert);
             };
             wc.OpenWriteAsync(builder.Uri);
         }
 
         private void ObtenerDatosCertificado(int numeroCert)
         {
             new AjaxRequest
             {
                 Uri = "Configuracion/ObtenerDatosCertificado",
                 Params = new Dictionary<string, object>
                         {                            
                             {"nombreArchivo",_nombreCsd},
                         },
                 AjaxResponse = (s, a) =>
                 {
                     // On success, message holds two date parts joined by '|', start first and end
                     // second.
                     var response = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                     // The name is cleared whether or not the call succeeded.
                     _nombreCsd = "";
                     busy_series_folios_comprobantes_ventas.IsBusy = false;
                     if (response.success)
                     {
                         // Certificate 1 fills the current-certificate date boxes, and any other
                         // number fills the previous-certificate boxes.
                         if (numeroCert == 1)
                         {
                             // Each part is split on '/' as day/month/year: index 2 is the year,
                             // index 1 the month and index 0 the day. A part with fewer than three
                             // pieces or a non-numeric piece throws here.
                             cFVigenteDesdeCS.Fecha = new DateTime(int.Parse(response.message.Split('|')[0].Split('/')[2]), int.Parse(response.message.Split('|')[0].Split('/')[1]), int.Parse(response.message.Split('|')[0].Split('/')[0]));
 
                             cFVigenteHastaCS.Fecha = new DateTime(int.Parse(response.message.Split('|')[1].Split('/')[2]), int.Parse(response.message.Split('|')[1].Split('/')[1]), int.Parse(response.message.Split('|')[1].Split('/')[0]));
                         }
                         else
                         {
                             cFVigenteDesdeCA.Fecha = new DateTime(int.Parse(response.message.Split('|')[0].Split('/')[2]), int.Parse(response.message.Split('|')[0].Split('/')[1]), int.Parse(response.message.Split('|')[0].Split('/')[0]));
 
                             cFVigenteHastaCA.Fecha = new DateTime(int.Parse(response.message.Split('|')[1].Split('/')[2]), int.Parse(response.message.Split('|')[1].Split('/')[1]), int.Parse(response.message.Split('|')[1].Split('/')[0]));
                         }
                     }
                     else
                     {
                         CajaAlerta.Mostrar(response.message, enumTipoAlerta.Error);
                     }
                 }
             }.Request();
         }

         private void BtnSeleccionarRutaClavePrivadaAnterior_Boton_Click(object sender, EventArgs e)
         {
             var openfd = new System.Windows.Controls.OpenFileDialog();
             openfd.Multiselect = false;
             openfd.Filter = "Archivos Key|*.Key";
 
             if ((openfd.ShowDialog() == true))
             {
                 // The index must be above 0, so a name such as "a.key" (index 1) passes, while a
                 // bare ".key" (index 0) is rejected.
                 if ((openfd.File as FileInfo).Name.ToUpper().IndexOf(".KEY") > 0)
                 {
                     this.txtRutaClavePrivadaAnterior.Text = (openfd.File as FileInfo).Name;
                     // Every history entry whose Consecutivo is 2 gets the key name, not only the
                     // first such entry.
                     foreach (CSD HisCSD in ((SerieFolioDocumento)Pmanager.Entidad).HistCSD)
                     {
                         if (HisCSD.Consecutivo == 2)
                         {
                             HisCSD.RutaKey = (openfd.File as FileInfo).Name;
                         }
                     }
                     // Two separate streams are opened so the one kept for later does not share a
                     // read position with the one being uploaded.
                     Stream fileStream = openfd.File.OpenRead();
                     Stream fileStreamKey = openfd.File.OpenRead();
                     this._fileDownUpLoad.Add(fileStream);
                     // Count after Add is the one-based position of the stream just added. If the
                     // list held 2 streams, the slot becomes 3.
                     _fileIndex[4] = _fileDownUpLoad.Count;
                     SubirKey(fileStreamKey, 2, this.txtContraseñaClavePrivadaCertificadosAnterior.Text);
 
                     // Para refrescar toolbar (Boton de Guardar)
                     if (this.PaginaBase != null)
                     {
                         // Marking the toolbar as modified turns on the Save button for the new
                         // file.
                         var barra = this.PaginaBase.ObtenerBarraBotones();
                         barra.ModificarBarra(true);
                     }
                 }                
             }
         }
 
         private void BtnSeleccionarRutaCertificadoAnterior_Boton_Click(object sender, System.EventArgs e)
         {
             var openfd = new System.Windows.Controls.OpenFileDialog();
             openfd.Multiselect = false;
             openfd.Filter = "Archivos Cer|*.Cer";
 
             if ((openfd.ShowDialog() == true))
             {
                 if ((openfd.File as FileInfo).Name.ToUpper().IndexOf(".CER") > 0)
                 {
                     // The certificate name is written to HistCSD[1] by position, unlike the key
                     // handler, which searches by Consecutivo.
                     this.txtRutaCertificadoAnterior.Text = (openfd.File as FileInfo).Name;
                        ((SerieFolioDocumento)Pmanager.Entidad).HistCSD[1].RutaCer = (openfd.File as FileInfo).Name;
 
                     Stream fileStreamCer = openfd.File.OpenRead();
                     Stream fileStreamCerBackup = openfd.File.OpenRead();
                     this._fileDownUpLoad.Add(fileStreamCer);
                     _fileIndex[5] = _fileDownUpLoad.Count;
                     // Certificate number 2 sends the returned dates to the previous-certificate
                     // boxes.
                     SubirCertificado(fileStreamCerBackup, 2);
 
                     // Para refrescar toolbar (Boton de Guardar)
                     if (this.PaginaBase != null)
                     {
                         var barra = this.PaginaBase.ObtenerBarraBotones();
                         barra.ModificarBarra(true);
                     }
                 }                
             }
         }

         private void tabCertificados_GotFocus(object sender, RoutedEventArgs e)
         {
 
         }
         private void cboEsquema_CambioSelccion(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
         {
         }
         private void cFVigenteDesdeFA_LostFocus(object sender, RoutedEventArgs e)
         {
             // The schema lookup runs only when a schema is set and has a non-zero Id.
             if (Pmanager.Entidad.Esquema != null)
             {
                 if (Pmanager.Entidad.Esquema.Id != 0)
                 {
                     BuscaEsquemaPorIdForFolios(Pmanager.Entidad.Esquema.Id);
                 }
             }
         }

         private void txtNombre_GotFocus(object sender, RoutedEventArgs e)
         {
             if (this.txtNombre.Text.Length == 0)
             {
                 // The name is prefilled only for an unsaved entity (Id 0) whose name box is
                 // empty.
                 if (((SerieFolioDocumento)Pmanager.Entidad).Id == 0)
                 {
                     this.txtNombre.ModificaRegistro = false;
                     this.txtNombre.Valor = cboTipocomprobante.EtiquetaDerecha;
                     // Setting ValorAnterior to the same label means the prefill alone does not
                     // count as an edit in txtNombre_LostFocus.
                     this.txtNombre.ValorAnterior = cboTipocomprobante.EtiquetaDerecha;
                     this.txtNombre.Text = cboTipocomprobante.EtiquetaDerecha;
                 }
             }
             else
             {
                 this.txtNombre.ModificaRegistro = true;
             }
         }


         private void txtNombre_LostFocus(object sender, RoutedEventArgs e)
         {
             // Any text that differs from ValorAnterior marks the record modified and turns on the
             // toolbar's Save state.
             if (this.txtNombre.Text != this.txtNombre.ValorAnterior.ToString())
             {
                 this.txtNombre.ModificaRegistro = true;
                 this.PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
             }
         }

         #endregion

         private void cboTipocomprobante_ElementoSeleccionado(object sender, EventArgs e)
         {
             TipoComprobanteElementoSeleccionado();
         }

         private void TipoComprobanteElementoSeleccionado()
         {
             // A SelectedId of 0 means no type is chosen, and then nothing is reloaded or hidden.
             if (cboTipocomprobante.SelectedId != 0)
             {
                 CboSeriedeFoliosRecargar();
                 if (cboTipocomprobante.SelectedId == 1)
                 {
                     // The module check is asynchronous, so the tab stays as it is until the
                     // callback runs. The callback casts its sender to bool to get the result.
                     ServiciosEmpresa.VerificarModuloEmpresa(cboEmpresas.SelectedId, enumModulosEmpresa.eTicketsPos, (s, a) =>
                     {
                         tabTicket.Visibility = ((bool)s) ? Visibility.Visible : Visibility.Collapsed;
                     });
                 }
                 else
                 {
                     // Receipt types other than 1 always hide the ticket tab.
                     tabTicket.Visibility = Visibility.Collapsed;
                 }
             }
         }
    }
}
