/*
 * Holds graph filter selections (lines, categories, branches, sellers) as strings, together with a
 * user id.
 */
using System;
using System.Windows;

namespace SuperADMINISTRADOR.UI.Core
{
    public class SeleccionGrafica 
    {
        public String Lineas { get; set; }
        public String Categorias { get; set; }
        public String Sucursales { get; set; }
        public String Vendedores { get; set; }
        public int idUsuario { get; set; }
    }

}
