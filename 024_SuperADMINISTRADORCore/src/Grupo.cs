/*
 * Describes a group by Id, Clave and Nombre plus a GrupoTipo object, an integer Tipo and a
 * MostrarDetalle flag, all serialized as data members; ListaGrupo wraps a change-notifying list of
 * them.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class Grupo
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private int _tipo;
        private GrupoTipo _grupoTipo;
        private bool _mostrarDetalle;

        /// <summary>
        /// Id, Clave and Nombre are virtual, so a subclass may override them; GrupoTipo,
        /// MostrarDetalle and Tipo are not.
        /// </summary>
        [DataMember]
        public virtual int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public virtual int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [DataMember]
        public virtual string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        [DataMember]
        public GrupoTipo GrupoTipo
        {
            get { return _grupoTipo; }
            set { _grupoTipo = value; }
        }

        [DataMember]
        public bool MostrarDetalle
        {
            get { return _mostrarDetalle; }
            set { _mostrarDetalle = value; }
        }
        /// <summary>
        /// Tipo is stored apart from GrupoTipo, and nothing here keeps the two in agreement.
        /// </summary>
        [DataMember]
        public int Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        public Grupo()
	    {
	    }

        /// <summary>
        /// Leaves GrupoTipo null, Tipo 0 and MostrarDetalle false.
        /// </summary>
        public Grupo(int id, int clave, string nombre)
        {
            _id = id;
            _clave = clave;
            _nombre = nombre;
        }
    }

    /// <summary>
    /// ObservableCollection raises CollectionChanged on each add, remove or replace, so anything
    /// bound to the list sees every change.
    /// </summary>
    public class ListaGrupo : ObservableCollection<Grupo> { }

}
