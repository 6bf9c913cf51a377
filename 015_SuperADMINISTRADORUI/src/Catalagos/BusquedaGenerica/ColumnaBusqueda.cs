/*
 * Describes one display column as a set of plain read/write properties, and defines an observable
 * collection type for holding a group of such columns.
 */
using System.Windows;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Catalagos.BusquedaGenerica
{
    /// <summary>
    /// Each property reads and writes its backing field directly with no checks, so an unset string
    /// stays null, Ancho stays 0, and Alineacion and TipoDato keep their enum's default value.
    /// </summary>
    public class ColumnaBusqueda
    {
        private string _encabezado;
        private TextAlignment _alineacion;
        private string _propiedadMapeo;
        private string _render;
        private int _ancho;
        private enumTipoDatoColumna _tipoDato;
        private string _formato;

        public string Encabezado
        {
            get { return _encabezado; }
            set { _encabezado = value; }
        }

        public TextAlignment Alineacion
        {
            get { return _alineacion; }
            set { _alineacion = value; }
        }

        public string PropiedadMapeo
        {
            get { return _propiedadMapeo; }
            set { _propiedadMapeo = value; }
        }

        public string Render
        {
            get { return _render; }
            set { _render = value; }
        }

        public int Ancho
        {
            get { return _ancho; }
            set { _ancho = value; }
        }

        public enumTipoDatoColumna TipoDato
        {
            get { return _tipoDato; }
            set { _tipoDato = value; }
        }

        public string Formato
        {
            get { return _formato; }
            set { _formato = value; }
        }
    }

    /// <summary>
    /// Adds nothing of its own; deriving from ObservableCollection makes adds and removals raise
    /// CollectionChanged for anything bound to the list.
    /// </summary>
    public class ListaColumnaBusqueda : ObservableCollection<ColumnaBusqueda>
    { }
}
