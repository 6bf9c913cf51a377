/*
 * Holds grouped sales rows, each an article with a quantity and unit of measure as plain strings,
 * and an observable list of those rows.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public class AgrupadoCantidad
    {
        private string _articulo;
        public string Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }

        private string _cantidad;
        /// <summary>
        /// The quantity is kept as text, so nothing here validates or parses it as a number.
        /// </summary>
        public string Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; }
        }
       
 
        private string _unidadMedida;
        public string UnidadMedida
        {
            get { return _unidadMedida; }
            set { _unidadMedida = value; }
        }
    }

    /// <summary>
    /// Adds no members; the base collection signals additions, removals and clears to any bound
    /// list.
    /// </summary>
    public class ListaAgrupadoCantidad : System.Collections.ObjectModel.ObservableCollection<AgrupadoCantidad>
    {
         
    }
    
}
