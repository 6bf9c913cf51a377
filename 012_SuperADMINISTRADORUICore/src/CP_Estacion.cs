/*
 * Stores one catalog row: an integer id plus six text attributes, held in plain fields with no
 * change notification. Its ObservableCollection subclass lets bound views see rows added, removed
 * or replaced, but not edits made to a row already in the list.
 */
using System.Collections.ObjectModel;
using System.Windows;

namespace SuperADMINISTRADOR.UI.Core
{
    public class cp_Estacion
    {
        private int _id;
        private string _clave;
        private string _nombre;
        private string _nacionalidad;
        private string _designadorIATA;
        /// <summary>
        /// Kept as a key string rather than a cp_CveTransporte reference, so it is not tied to a
        /// loaded catalog entry.
        /// </summary>
        private string _claveTransporte;
        private string _lineaFerrea;

        public int Id { get { return _id; } set { _id = value; } }
        public string Clave { get { return _clave; } set { _clave = value; } }
        public string Nombre { get { return _nombre; } set { _nombre = value; } }
        public string Nacionalidad { get { return _nacionalidad; } set { _nacionalidad = value; } }
        public string DesignadorIATA { get { return _designadorIATA; } set { _designadorIATA = value; } }
        public string ClaveTransporte { get { return _claveTransporte; } set { _claveTransporte = value; } }
        public string LineaFerrea { get { return _lineaFerrea; } set { _lineaFerrea = value; } }
    }

    public class Listacp_Estacion : ObservableCollection<cp_Estacion>
    {
    }
}
