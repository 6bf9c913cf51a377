/*
 * Holds one Remolque with Id, Clave and Nombre as DataMembers; ListaRemolque is an
 * ObservableCollection of them, which raises change notifications when items are added or removed.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class Remolque
    {
        private int _id;
        private int _clave;
        private string _nombre;

        [DataMember()]
        public int Id { get { return _id; } set { _id = value; } }
        [DataMember()]
        public int Clave { get { return _clave; } set { _clave = value; } }
        [DataMember()]
        public string Nombre { get { return _nombre; } set { _nombre = value; } }

        /// <summary>
        /// Sets only Id, leaving Clave at 0 and Nombre null.
        /// </summary>
        public Remolque(int id)
        {
            _id = id;
        }

        public Remolque()
        {

        }
    }

    public class ListaRemolque : ObservableCollection<Remolque>
    {
        public ListaRemolque()
        {

        }
    }
}
