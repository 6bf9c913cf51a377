/*
 * Prepares the series-and-folio form for a new record. It optionally swaps the bound entity for a
 * fresh instance, keeps its company, branch and voucher type ids, clears identity and audit data,
 * and seeds one folio history entry valid from today for 20 years. It then rebinds the form,
 * clears the series fields and preselects a lone scheme.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using VelleLio.Silverlight.Controls;
using System.Windows.Controls;
using SuperADMINISTRADOR.UI.Core;


namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class SeriesFoliosComprobantes : VelleLio.Silverlight.Controls.PaginaBase
    {

        void InicializarNuevaEntidad(object sender)
        {

            Tab1.SelectedItem = Tab1.Items[0];


            // The sender must be a boxed Boolean, or this cast throws.
            Boolean Guarda = (Boolean)sender;

            // The ids are read before the entity may be replaced, so the new record keeps the same
            // company, branch and voucher type context.
            int IdEmpresa = Pmanager.Entidad.Empresa.Id;
            int IdSucursal = Pmanager.Entidad.Sucursal.Id;
            int TipoComprobante = Pmanager.Entidad.TipoComprobante.Id;

            // When the flag is false, the same entity object is reused and only the fields below
            // are reset.
            if (Guarda)
                Pmanager.Entidad = Activator.CreateInstance(Pmanager.TipoEntidad);

            Pmanager.Entidad.Empresa.Id = IdEmpresa;
            Pmanager.Entidad.Sucursal.Id = IdSucursal;
            Pmanager.Entidad.TipoComprobante.Id = TipoComprobante;
            Pmanager.Entidad.Id = 0;
            Pmanager.Entidad.InformacionGenerica.Alta = null;
            Pmanager.Entidad.InformacionGenerica.Baja = null;
            Pmanager.Entidad.InformacionGenerica.Cambio = null;
            Pmanager.Entidad.InformacionGenerica.CodigoPersona = null;

            Pmanager.Entidad.InformacionGenerica.Comentario = "";
            

            //dejamos listo el historial para darle mantenimiento
            ((SuperADMINISTRADOR.UI.Core.SerieFolioDocumento)Pmanager.Entidad).HistFolios = new List<SuperADMINISTRADOR.UI.Core.Folio>();
            ((SuperADMINISTRADOR.UI.Core.SerieFolioDocumento)Pmanager.Entidad).HistFolios.Add(new SuperADMINISTRADOR.UI.Core.Folio() {
                VigDesde = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day),
                VigHasta = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day).AddYears(20),
                FolioDesde = 1,
                FolioHasta = 9999999999,
                Consecutivo = 1, 
            });


            // The binding is set after the entity is rebuilt, so the form shows the new object
            // rather than the old one.
            LayoutRoot_Fuente.DataContext = Pmanager.Entidad;
            Pmanager.MostrarNuevo();
            cboSeriedeFolios.SelectedId = 0;
            cboSeriedeFolios.Text = "";
            txtUltimofolioAsignado.Text = "";
            cboSeriedeFolios.Foco();
            txtNombre.Text = string.Empty;

            // The scheme is chosen automatically only when exactly one option exists. ItemsSource
            // must be a ListaConsultaGenerica, or the cast throws.
            if (((VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica)cboEsquema.ItemsSource).Count == 1)
            {
                cboEsquema.SelectedId = ((VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica)cboEsquema.ItemsSource)[0].Id;
                cboEsquema.SelectedItem = ((VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica)cboEsquema.ItemsSource)[0];
            }
        }
    }
}
