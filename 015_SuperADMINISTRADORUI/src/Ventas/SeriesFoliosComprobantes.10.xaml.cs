/*
 * Part of the series, folio and receipt screen. It sets up the persistence manager that loads and
 * saves a Core.SerieFolioDocumento, cleans the entity's folio and CSD history lists, and, once a
 * save completes, uploads the CBB, key, certificate and logo files the user picked. A slot in
 * _fileIndex selects a stream in _fileDownUpLoad. Each stream is written asynchronously with
 * WebClient to a server route tagged with the saved entity's Id. The refreshed entity is then
 * rebound to the form.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Events;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using System.ServiceModel;
using SuperADMINISTRADOR.Servicios;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Utilerias;
using Divelements.SilverlightTools;
using System.IO;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class SeriesFoliosComprobantes : PaginaBase
    {
        
        #region Métodos

        /// <summary>
        /// Rebuilds HistFolios and HistCSD so that they keep only entries with a VigDesde and drop
        /// an entry that Tools.CompararObjetos matches to the dated entry just before it. Always
        /// returns true.
        /// </summary>
        private bool VerificarListasdeFoliosyCSDs()
        {
            var Fant = new Core.Folio();
            IList<Core.Folio> listaFolios = new List<Core.Folio>();
            
            // The entity is read through dynamic here and by a cast for the CSD list below.
            if (((dynamic)Pmanager.Entidad).HistFolios != null)
                foreach (Core.Folio item in ((dynamic)Pmanager.Entidad).HistFolios)
                {
                    if (item.VigDesde != null)
                    {
                        // For schemes other than "50" and "90", an open-ended folio range is given
                        // an end date of December 31 five years after the current year.
                        if (this.cboEsquema.Text != "50" && this.cboEsquema.Text != "90")
                        {
                            if (item.VigHasta == null)
                                item.VigHasta = new System.DateTime(System.DateTime.Today.Year + 5, 12, 31);
                        }
                        // Entries are added without comparison while Fant.VigDesde is null. Fant
                        // moves to every dated item, kept or not, so each is compared only with
                        // its immediate predecessor.
                        if (Fant.VigDesde != null)
                        {
                            if (!Tools.CompararObjetos(Fant, item, "Id", "Consecutivo"))
                                listaFolios.Add(item);
                        }
                        else
                            listaFolios.Add(item);

                        Fant = item;
                    }
                }
            // The folio list is replaced only when something survived. The CSD list below is
            // always replaced, even with an empty list.
            if (listaFolios.Count > 0)
                ((dynamic)Pmanager.Entidad).HistFolios = listaFolios;


            var csdAnt = new Core.CSD();
            var listaCSD = new List<Core.CSD>();
            if (((Core.SerieFolioDocumento)Pmanager.Entidad).HistCSD != null)
            {
                {
                    foreach (var itemCSD in ((Core.SerieFolioDocumento)Pmanager.Entidad).HistCSD)
                    {
                        if (itemCSD.VigDesde != null)
                        {
                            if (csdAnt.VigDesde != null)
                            {
                                if (!Tools.CompararObjetos(csdAnt, itemCSD, "Id", "Consecutivo"))
                                    listaCSD.Add(itemCSD);
                            }
                            else
                            {
                                listaCSD.Add(itemCSD);
                            }
                            csdAnt = itemCSD;
                        }
                    }
                }
            }
            ((Core.SerieFolioDocumento)Pmanager.Entidad).HistCSD = listaCSD;
            return true;
        }

        /// <summary>
        /// Inicializa las propiedades del Administrador de Persistencia
        /// </summary>
        private void InicializarAP()
        {
            Pmanager.ResultadoBusqueda += new EventHandler(Pmanager_ResultadoBusqueda);
            Pmanager.ResultadoNuevoRegistro += new EventHandler(Pmanager_ResultadoNuevoRegistro);
            Pmanager.Busy = busy_series_folios_comprobantes_ventas;
            Pmanager.TipoEntidad = typeof(Core.SerieFolioDocumento);
            Pmanager.TipoEntidadLista = typeof(Core.ListaSerieFolioDocumento);
            Pmanager.PropiedadClave = "Serie";
            // A generic search opens the shared search dialog under the
            // "Ventas-SeriesFoliosComprobantes" key and records that the series came from that
            // search.
            Pmanager.ResultadoObtenerBusquedaGenerica += new EventHandler((s, a) => {
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Ventas-SeriesFoliosComprobantes", "");
                _fueBusquedaGenericadeSeries = true;
            });
            Pmanager.ResultadoClaveSiguiente += new EventHandler((s, a) => {
                // The sender is cast to bool. When it is true the screen is reset before focus
                // returns to the name box.
                if ((bool)s)
                    InicializarPantalla();
                txtNombre.Focus();
            });
            // Each entry pairs a control name with a flag, separated by "|".
            Pmanager.SubClaves = "cboEmpresas,true|cboSucursales,true|cboTipocomprobante,false";
            Pmanager.ControlClave = "cboSeriedeFolios";
            Pmanager.ControlFoco = "txtNombre";
            Pmanager.ControlValidarDuplicado = "txtNombre";
            Pmanager.BuscarClave = false;


            Pmanager.DespuesGrabarEntidad += new EventHandler(Pmanager_DespuesGrabarEntidad);
        }

        /// <summary>
        /// Runs after a save with the saved entity as sender. A _fileIndex value of 0 means no file
        /// was picked; otherwise the value minus one is the _fileDownUpLoad slot. For example,
        /// _fileIndex[2] == 3 uploads stream 2 as the current CSD key. Slots 0–1 hold folio CBBs
        /// (tipo 1), slots 2–3 the first CSD's key (tipo 3) and certificate (tipo 2), and slots 4–5
        /// the second CSD's.
        /// </summary>
        void Pmanager_DespuesGrabarEntidad(object sender, EventArgs e)
        {
            Core.SerieFolioDocumento SF = (Core.SerieFolioDocumento)sender;

            #region CBBs del servidor a servidor

            if (SF.HistFolios.Count > 0)
            {
                //CBB Folio
                if (_fileIndex[0] != 0)
                    UploadFiles(SF.HistFolios[0].RutaCBB, _fileIndex[0] - 1, 1);
               if (SF.HistFolios.Count > 1)
                {
                    if (_fileIndex[1] != 0)
                        UploadFiles(SF.HistFolios[1].RutaCBB, _fileIndex[1] - 1, 1);
                }
            }

            if (SF.HistCSD.Count > 0)
            {
                //Actual
                if (_fileIndex[2] != 0)
                    UploadFiles(SF.HistCSD[0].RutaKey, _fileIndex[2] - 1, 3);
                if (_fileIndex[3] != 0)
                    UploadFiles(SF.HistCSD[0].RutaCer, _fileIndex[3] - 1, 2);
                //Nuevo
                if (SF.HistCSD.Count > 1)
                {
                    if (_fileIndex[4] != 0)
                        UploadFiles(SF.HistCSD[1].RutaKey, _fileIndex[4] - 1, 3);
                    if (_fileIndex[5] != 0)
                        UploadFiles(SF.HistCSD[1].RutaCer, _fileIndex[5] - 1, 2);
                }
            }

            #endregion
            #region Logotipos
            // The three logo or certificate images are sent with the company, branch and entity
            // Ids.
            Core.SerieFolioDocumento entidad = (Core.SerieFolioDocumento)sender;
            UploadFileLogotiposCedulas(1, entidad.Empresa.Id, entidad.Sucursal.Id,entidad.Id);
            UploadFileLogotiposCedulas(2, entidad.Empresa.Id, entidad.Sucursal.Id,entidad.Id);
            UploadFileLogotiposCedulas(3, entidad.Empresa.Id, entidad.Sucursal.Id,entidad.Id);
            #endregion

            // The saved entity is put back into the manager and the form, and the folio and CSD
            // lists are rebuilt so the screen shows the stored state.
            Pmanager.Entidad = SF;
            LayoutRoot_Fuente.DataContext = (Core.SerieFolioDocumento)Pmanager.Entidad;
            InicialiceListasFoliosCSDs();
            tabFolios.IsSelected = true;
        }

        private void UploadFiles(string nombre, int index,int tipo)
        {
            // Nothing is sent without a target name or a pending stream. The Id in the query comes
            // from Pmanager.Entidad at call time.
            if (string.IsNullOrEmpty(nombre) || _fileDownUpLoad[index] == null) return;
            try
            {
                var serverUri = new UriBuilder(Tools.ServerUri() + "Ventas/GrabarCBBsCSDsOnServer");
                serverUri.Query = string.Format("idSF={0}&nombre={1}&tipo={2}", ((Core.SerieFolioDocumento)Pmanager.Entidad).Id, nombre,tipo);
                var w = new WebClient();
                // On completion, the picked stream is copied into the request stream and both are
                // closed. The slot is set to null so the same file is not sent twice.
                w.OpenWriteCompleted += ((object sender, System.Net.OpenWriteCompletedEventArgs e) =>
                {
                    PushData(_fileDownUpLoad[index], e.Result);
                    e.Result.Close();
                    _fileDownUpLoad[index].Close();
                    _fileDownUpLoad[index] = null;
                });
                w.OpenWriteAsync(serverUri.Uri);
            }
            catch { }
        }

        /// <summary>
        /// Copies until Read returns 0 in chunks of up to 4096 bytes. For example, 10000 bytes go
        /// out as writes of 4096, 4096 and 1808.
        /// </summary>
        private void PushData(Stream input, Stream output)
        {
            byte[] buffer = new byte[4096]; // Fragment size
            int bytesRead; //number of bytes read
            while ((bytesRead = input.Read(buffer, 0, buffer.Length)) != 0)
                output.Write(buffer, 0, bytesRead);
        }

        #endregion
    }
}
