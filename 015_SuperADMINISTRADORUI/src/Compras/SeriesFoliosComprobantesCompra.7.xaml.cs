/*
 * Code-behind for a page that edits series and folio records for purchase vouchers, working
 * through the Pmanager persistence manager. InicializarAP configures Pmanager's entity types, key
 * and focus controls and hooks its search, new-record, save and undo events. After a save, the
 * handler restores ampersands in two text fields, rebinds the form and starts three logo uploads.
 * Other helpers load the print-format choices into three combos from one server call, pad the
 * folio history to two entries, stream pending files to the server and load a schema by id into
 * the current entity.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.IO;

using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using System.Net;
using SuperADMINISTRADOR.UI.Servicios;
using C1.Silverlight;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class SeriesFoliosComprobantesCompra : VelleLio.Silverlight.Controls.PaginaBase
    {

        void ObtenerFormatosdeImpresion()
        {
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Ventas/ObtenerFormatoImpresionSL";
            request.Params = new Dictionary<string, object>() { { "tipo", 2 } };
            request.AjaxResponse += (s, a) =>
            {
                // The same JSON result is deserialized once per combo, so each of the three combos
                // gets its own list instance; the saved choice is applied only when a list was
                // parsed and an entity is loaded.
                cboAvisoPago.ItemsSource = JsonManager.ConvertJsonToObject(typeof(IList<ConsultaGenerica>), a.Result) as IList<ConsultaGenerica>;
                if (cboAvisoPago.ItemsSource != null && Pmanager.Entidad != null)
                {
                    cboAvisoPago.Text = Pmanager.Entidad.FormatoAvisoPago;
                }


                cboFormatoImpresion.ItemsSource = JsonManager.ConvertJsonToObject(typeof(IList<ConsultaGenerica>), a.Result) as IList<ConsultaGenerica>;
                if (cboFormatoImpresion.ItemsSource != null && Pmanager.Entidad != null)
                {
                    cboFormatoImpresion.Text = Pmanager.Entidad.FormatoImpresion;
                }

                cboSegundoFormatoImpresion.ItemsSource = JsonManager.ConvertJsonToObject(typeof(IList<ConsultaGenerica>), a.Result) as IList<ConsultaGenerica>;
                if (cboSegundoFormatoImpresion.ItemsSource != null && Pmanager.Entidad != null)
                {
                    // A null second format is shown as an empty string, which clears any text left
                    // from a previously loaded record.
                    if (Pmanager.Entidad.SegundoFormatoImpresion != null)
                    {
                        cboSegundoFormatoImpresion.Text = Pmanager.Entidad.SegundoFormatoImpresion;
                    }
                    else
                    {
                        cboSegundoFormatoImpresion.Text = "";
                    }

                }
            };
            // The busy indicator is passed with the request, and the combos are filled only later,
            // when the response event fires.
            request.Request(busy_series_folios_comprobantes_ventas);
        }

        void InicialiceListasFoliosCSDs()
        {
            // Guardar la lista de CSD's utilizadas
            IList<Folio> folios = new List<Folio>();
            // Pmanager.Entidad must already be set, since it is dereferenced without a check; a
            // null history simply starts the list empty.
            if (Pmanager.Entidad.HistFolios != null)
            {
                foreach (Folio item in Pmanager.Entidad.HistFolios)
                {
                    folios.Add(item);
                }
            }

            // Pads the list to at least two folios. With no history, cnt is 1 and folios with
            // Consecutivo 1 and 2 are added; with one entry, only Consecutivo 2 is added; with two
            // or more, nothing is added.
            int cnt = folios.Count + 1;
            for (int i = cnt; i <= 2; i++)
            {
                folios.Add(new Folio() { Consecutivo = i });
            }
            Pmanager.Entidad.HistFolios = folios;

        }

        void InicializarAP()
        {
            Pmanager.ResultadoBusqueda += new EventHandler(Pmanager_ResultadoBusqueda);
            Pmanager.ResultadoNuevoRegistro += new EventHandler(Pmanager_ResultadoNuevoRegistro);
            Pmanager.Busy = busy_series_folios_comprobantes_ventas;
            Pmanager.TipoEntidad = typeof(SerieFolioComprobanteCompra);
            Pmanager.TipoEntidadLista = typeof(ListaSerieFolioComprobanteCompra);
            // Serie is the key property, and cboSeriedeFolios is the control that holds the key
            // value.
            Pmanager.PropiedadClave = "Serie";
            Pmanager.ResultadoObtenerBusquedaGenerica += (s, a) =>
            {
                // Invocar el control de busqueda
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((VelleLio.Silverlight.Controls.AdministradorPersistencia)s, "Compras-SeriesFoliosComprobantes");
            };
            Pmanager.ResultadoClaveSiguiente += (s, a) =>
            {
                // The sender is cast to bool; when it is true, the screen is reinitialized before
                // focus moves to txtNombre, which happens in both cases.
                if ((bool)s)
                {
                    InicializarPantalla();
                }
                txtNombre.Focus();
            };
            Pmanager.SubClaves = "cboEmpresas,true|cboSucursales,true|cboTipocomprobante,false";
            Pmanager.ControlClave = "cboSeriedeFolios";
            Pmanager.ControlFoco = "txtNombre";
            Pmanager.ControlValidarDuplicado = "txtNombre";
            Pmanager.BuscarClave = false;
            Pmanager.DespuesGrabarEntidad += new EventHandler(Pmanager_DespuesGrabarEntidad);
            Pmanager.AntesGrabarEntidad += new EventHandler(Pmanager_AntesGrabarEntidad);
            Pmanager.ResultadoDeshacer += new EventHandler(Pmanager_ResultadoDeshacer);
        }

        void Pmanager_DespuesGrabarEntidad(object sender, EventArgs e)
        {
            // Reemplazar el replace
            if (Pmanager.Entidad.Pagare != null)
                Pmanager.Entidad.Pagare = Pmanager.Entidad.Pagare.Replace("ampersam;", "&");

            if (Pmanager.Entidad.Observaciones != null)
                Pmanager.Entidad.Observaciones = Pmanager.Entidad.Observaciones.Replace("ampersam;", "&");

            LayoutRoot_Fuente.DataContext = (SerieFolioComprobanteCompra)Pmanager.Entidad;

            // Grabar el logotipo
            SerieFolioComprobanteCompra entidad = (SerieFolioComprobanteCompra)sender;
            UploadFileLogotiposCedulasCompra(1, entidad.Empresa.Id, entidad.Sucursal.Id, entidad.Id);
            UploadFileLogotiposCedulasCompra(2, entidad.Empresa.Id, entidad.Sucursal.Id, entidad.Id);
            UploadFileLogotiposCedulasCompra(3, entidad.Empresa.Id, entidad.Sucursal.Id, entidad.Id);

            tabLogotipos.IsSelected = true;
        }


        void UploadFiles(string nombre, int index, int tipo)
        {
            // Nothing is sent without a name or without a pending stream in slot index.
            if (string.IsNullOrEmpty(nombre) || _fileDownUpLoad[index] == null)
                return;

            try
            {
                UriBuilder builder = new UriBuilder(Tools.ServerUri() + "Ventas/GrabarCBBsCSDsOnServer");
                builder.Query = string.Format("idSF={0}&nombre={1}&tipo={2}", Pmanager.Entidad.Id, nombre, tipo);
                var webclient = new WebClient();
                // The stream is copied only once the server's write stream opens; afterwards both
                // streams are closed and the slot is cleared, so the same file is not sent twice.
                webclient.OpenWriteCompleted += (sender, e) =>
                {
                    PushData(_fileDownUpLoad[index] as Stream, (Stream)e.Result);
                    e.Result.Close();
                    _fileDownUpLoad[index].Close();
                    _fileDownUpLoad[index] = null;
                };
                webclient.OpenWriteAsync(builder.Uri);
            }
            catch { }
        }

        void PushData(Stream input, Stream output)
        {
            // Copies in 4096-byte chunks until Read returns 0, writing only the bytes actually
            // read; a 10,000-byte input is written as 4096, 4096 and 1808 bytes.
            byte[] data = new byte[4096];
            int read;
            while ((read = input.Read(data, 0, data.Length)) != 0)
            {
                output.Write(data, 0, read);
            }
        }

        void BuscaEsquemaPorId(int id)
        {

            AjaxRequest request = new AjaxRequest();
            request.Params = new Dictionary<string, object>() { { "id", id } };
            // Resolves to "Compras/ObtenerEsquema".
            request.Uri = String.Format("{0}/ObtenerEsquema", "Compras");
            request.AjaxResponse += (s, a) =>
            {
                object esquema = JsonManager.ConvertJsonToObject(typeof(Esquema), a.Result);
                // The deserialized object is stored on the current entity exactly as returned,
                // with no cast to a specific type.
                Pmanager.Entidad.Esquema = esquema;
            };
            request.Request(busy_series_folios_comprobantes_ventas);
        }
    }
}
