/*
 * Holds an Id and an Estructura text, each calling RaisePropertyChange on set, plus a fixed
 * display text. ListaEstructuraLineaArticulo is an ObservableCollection of these.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class EstructuraLineaArticulo : PropertyChange
    {
        private int _id;
        private string _estructura;

        public EstructuraLineaArticulo()
        {
            
        }

        #region Propiedades

        public int Id
        {
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
            get { return _id; }
        }

        public string Estructura
        {
            set
            {
                _estructura = value;
                RaisePropertyChange("Estructura");
            }
            get { return _estructura; }
        }

        /// <summary>
        /// Always returns the literal "Modificar". The empty setter discards any value, so a
        /// two-way binding can write to it without changing what is read.
        /// </summary>
        public string ModificarRender
        {
            get { return "Modificar"; }
            set {  }
        }

        #endregion
    }

    public class ListaEstructuraLineaArticulo : ObservableCollection<EstructuraLineaArticulo>
    {
        
    }
}
