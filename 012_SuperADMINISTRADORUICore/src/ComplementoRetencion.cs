/*
 * Holds an Int32 id, an Int32 clave and a nombre as plain get and set properties. It does not
 * derive from PropertyChange, so changing a value raises no notification.
 * ListaComplementoRetencion gathers these objects in an ObservableCollection.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ComplementoRetencion
    {
        #region Propiedades
        private Int32 _id;
        private Int32 _clave;
        private String _nombre;
        #endregion

        #region Constructores
        public ComplementoRetencion()
        { }
        #endregion

        #region Accesores

        public Int32 Id
        {
            get
            {
                return _id;
            }

            set
            {
                _id = value;
            }
        }

        public Int32 Clave
        {
            get
            {
                return _clave;
            }

            set
            {
                _clave = value;
            }
        }

        public string Nombre
        {
            get
            {
                return _nombre;
            }

            set
            {
                _nombre = value;
            }
        }

        #endregion

    }

    /// <summary>
    /// Collection events fire only when items are added, removed or replaced. Edits to an item's
    /// properties raise nothing.
    /// </summary>
    public class ListaComplementoRetencion : ObservableCollection<ComplementoRetencion>
    {
        public ListaComplementoRetencion() { }
    }
}
