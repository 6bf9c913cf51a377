/*
 * Plain Id/Clave/Nombre entry with no change notification, plus a combined ClaveNombre display
 * string and a named ObservableCollection of entries.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class TipoImporte
    {
        private Int32 _id;
        private Int32 _clave;
        private string _nombre;

        public Int32 Id
        {
            get { return _id;}
            set { _id = value;}
        }

        public Int32 Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }


        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }


        /// <summary>
        /// Formats Clave and Nombre separated by one space, so 3 and Contado gives 3 Contado. A
        /// null Nombre leaves the number and a trailing space. The setter discards its value.
        /// </summary>
        public string ClaveNombre
        {
            get
            {
                return string.Format("{0} {1}", Clave, Nombre);
            }
            set
            {

            }
        }
    }
    public class ListaTipoImporte : ObservableCollection<TipoImporte>
    {
        public ListaTipoImporte()
        {

        }
    }
}
