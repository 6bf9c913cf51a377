/*
 * Handles the logo hyperlink click for the series-and-folios form, reading the bound record from
 * LayoutRoot_Fuente.DataContext through dynamic binding. It shows the in-memory ImagenLogotipo
 * when one exists; otherwise it hands the record's logo name and identifiers to MostrarImagen.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Rpc.Administrador.Contratos;
using SuperADMINISTRADOR.UI.Consultas;
using System.Windows.Controls.DataVisualization.Charting;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.Externos;
using SuperADMINISTRADOR.Core.Utilidades;
using VelleLio.Silverlight.Controls.ControlUsuarioSeleccionDocumentos;
using VelleLio.Rpc.Ventas.Contratos.Clases;

namespace SuperADMINISTRADOR.UI.Ventas
{
	public partial class SeriesFoliosComprobantes
	{
        private void txtVerLogotipo_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // With && short-circuiting, a null ImagenLogotipo skips the name check and goes to the
            // else branch. Otherwise NombreLogotipo must be non-null, because Trim runs on it; a
            // blank name also falls through to the else branch.
            if (ImagenLogotipo != null && (LayoutRoot_Fuente.DataContext as dynamic).NombreLogotipo.Trim() != "")
            {
                this.MostrarImagenLocal(ImagenLogotipo);
            }
            else 
            this.MostrarImagen((LayoutRoot_Fuente.DataContext as dynamic).NombreLogotipo, (LayoutRoot_Fuente.DataContext as dynamic).Empresa.Id, (LayoutRoot_Fuente.DataContext as dynamic).Sucursal.Id, (LayoutRoot_Fuente.DataContext as dynamic).Id, 1);
        }

    }
}
