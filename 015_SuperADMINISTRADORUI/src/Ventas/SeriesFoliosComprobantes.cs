/*
 * Handles clicks on the txtVerCedula link by reading the page's bound document and choosing how to
 * show the image: the page's ImagenCedula through MostrarImagenLocal, or the document's stored
 * name and ids through MostrarImagen.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Catalogos;
using SuperADMINISTRADOR.UI;
using SuperADMINISTRADOR.UI.ServiceAdmon;
using SuperADMINISTRADOR.UI.ServiceAlmacen;
using SuperADMINISTRADOR.UI.ServiceBancos;
using SuperADMINISTRADOR.UI.ServiceCallCenter;
using SuperADMINISTRADOR.UI.ServiceCliente;
using SuperADMINISTRADOR.UI.ServiceCompras;
using SuperADMINISTRADOR.UI.ServiceServicios;
using SuperADMINISTRADOR.UI.ServiceClavesUsoSAT;
using System.Windows.Resources;
using SuperADMINISTRADOR.UI.ServiceArticulos;
using SuperADMINISTRADOR.UI.OD;
using SuperADMINISTRADOR.UI.Nomina;
using SuperADMINISTRADOR.UI.ServiceNomina;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Reportes;
namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class SeriesFoliosComprobantes : PaginaBase
    {
        private void txtVerCedula_Hipervinculo_onClick(object sender, System.EventArgs e)
        {
            // DataContext is read as dynamic, so NombreCedula, Empresa, Sucursal and Id are
            // resolved only at runtime; a bound object lacking any of them throws when it is
            // reached.
            dynamic Documento = LayoutRoot_Fuente.DataContext;

            // When ImagenCedula is null, && skips the Trim call and the else branch runs.
            if (ImagenCedula != null && Documento.NombreCedula.Trim() != "")
            {
                MostrarImagenLocal(ImagenCedula);
            }
            else
            {
                // The blank-name or no-image case passes the stored name, company, branch and
                // document ids, and the constant 2, to MostrarImagen.
                MostrarImagen(Documento.NombreCedula, Documento.Empresa.Id, Documento.Sucursal.Id, Documento.Id, 2);
            }
            
        }
    }
}
