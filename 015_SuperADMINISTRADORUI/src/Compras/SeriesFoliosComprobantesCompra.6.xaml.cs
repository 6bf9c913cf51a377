/*
 * Loads the purchase-voucher series screen from the entity held in Pmanager.Entidad. It fills the
 * folio lists, then shows the print format, payment-notice format and second print format in their
 * combos by name and selects the matching id. It then binds the layout to the entity and caches
 * the company, branch and voucher-type ids before running the two enabling routines.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Controls.Navigation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Compras.Helpers;
using System.ServiceModel.DomainServices.Client;
using Lite.Silverlight;
using Lite.Library;
using Lite.Business;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Web;



namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class SeriesFoliosComprobantesCompra : PaginaBase
    {
        #region Actualización Compra 3.3



        private void InicializarPantalla()
        {
            // Runs before the combo lookups, which only search when a combo's ItemsSource is set.
            InicialiceListasFoliosCSDs();

            // Setting Text first keeps the stored name visible even when ItemsSource is null or no
            // item has that name.
            cboFormatoImpresion.Text = Pmanager.Entidad.FormatoImpresion;

            if (cboFormatoImpresion.ItemsSource != null)
            {
                // The scan never breaks, so if several items share the name, the last one's Id is
                // selected. The cast to ConsultaGenerica[] throws InvalidCastException if
                // ItemsSource is any other collection type.
                for (int i = 0; i < cboFormatoImpresion.ItemsSource.Cast<ConsultaGenerica>().Count<ConsultaGenerica>(); i++)
                {

                    if (((ConsultaGenerica[])cboFormatoImpresion.ItemsSource)[i].Nombre == Pmanager.Entidad.FormatoImpresion)
                    {
                        cboFormatoImpresion.SelectedId = ((ConsultaGenerica[])cboFormatoImpresion.ItemsSource)[i].Id;
                    }
                }
            }

            cboAvisoPago.Text = Pmanager.Entidad.FormatoAvisoPago;

            if (cboAvisoPago.ItemsSource != null)
            {
                for (int i = 0; i < cboAvisoPago.ItemsSource.Cast<ConsultaGenerica>().Count<ConsultaGenerica>(); i++)
                {

                    if (((ConsultaGenerica[])cboAvisoPago.ItemsSource)[i].Nombre == Pmanager.Entidad.FormatoAvisoPago)
                    {
                        cboAvisoPago.SelectedId = ((ConsultaGenerica[])cboAvisoPago.ItemsSource)[i].Id;
                    }
                }
            }

            // Null is shown as empty text, but the loop compares against the raw value, so a null
            // format only matches items whose Nombre is null.
            cboSegundoFormatoImpresion.Text = (Pmanager.Entidad.SegundoFormatoImpresion == null)?"":Pmanager.Entidad.SegundoFormatoImpresion;

            if (cboSegundoFormatoImpresion.ItemsSource != null)
            {
                for (int i = 0; i < cboSegundoFormatoImpresion.ItemsSource.Cast<ConsultaGenerica>().Count<ConsultaGenerica>(); i++)
                {

                    if (((ConsultaGenerica[])cboSegundoFormatoImpresion.ItemsSource)[i].Nombre == Pmanager.Entidad.SegundoFormatoImpresion)
                    {
                        cboSegundoFormatoImpresion.SelectedId = ((ConsultaGenerica[])cboSegundoFormatoImpresion.ItemsSource)[i].Id;
                    }
                }
            }
            LayoutRoot_Fuente.DataContext = Pmanager.Entidad;


            if (((object)cboTipocomprobante.SelectedItem).GetType() != typeof(object) && Pmanager.Entidad.TipoComprobante.Tipo != null)
            {
                if (Pmanager.Entidad.TipoComprobante.Tipo.Clave == 80) { }
            }

            // A null Empresa, Sucursal or TipoComprobante throws NullReferenceException here.
            _idEmp = Pmanager.Entidad.Empresa.Id;
            _idSuc = Pmanager.Entidad.Sucursal.Id;
            _idTipoCom = Pmanager.Entidad.TipoComprobante.Id;

            // Called last, once the DataContext and cached ids are in place.
            HabilitarCheckPermitirActualizacion();
            HabilitarRazonado();

        }

        #endregion
    }
}
