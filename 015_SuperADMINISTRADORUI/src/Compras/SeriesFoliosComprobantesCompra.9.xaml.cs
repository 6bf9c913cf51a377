/*
 * Displays the bound record's image on a link click, from the local copy when loaded, otherwise
 * fetched by name, company, branch and record id.
 */
using System;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class SeriesFoliosComprobantesCompra : PaginaBase
    {
        void txtVerCedula_Hipervinculo_onClick(object sender, EventArgs e)
        {
            dynamic objeto = LayoutRoot_Fuente.DataContext;

            // The local image is shown only when one is loaded and the bound record names a
            // non-blank file.
            if (ImagenCedula != null && objeto.NombreCedula.Trim() != "")
                MostrarImagenLocal(ImagenCedula);
            else
                MostrarImagen(objeto.NombreCedula, objeto.Empresa.Id, objeto.Sucursal.Id, objeto.Id, 2);
        }
    }
}
