/*
 * Carries a flatter menu entry than Menu: Id, Nombre, a Padre of its own type and the
 * Mantenimiento, Consulta and Eliminar flags, but no children list, icon, order or help text.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class MenuDTO
    {
        private int _id;
        private string _nombre;
        private MenuDTO _padre;
        private bool _mantenimiento;
        private bool _eliminar;
        private bool _consulta;

        public MenuDTO()
        {
        }

        /// <summary>
        /// Takes the flags in the same order as Menu's constructor, mantenimiento, consulta,
        /// eliminar, though the fields are declared in another order; Nombre and Padre stay null.
        /// </summary>
        public MenuDTO(int id, bool mantenimiento, bool consulta, bool eliminar)
        {
            _id = id;
            _mantenimiento = mantenimiento;
            _consulta = consulta;
            _eliminar = eliminar;
        }

        [DataMember]
        public bool Mantenimiento
        {
            get { return _mantenimiento; }
            set { _mantenimiento = value; }
        }

        [DataMember]
        public bool Eliminar
        {
            get { return _eliminar; }
            set { _eliminar = value; }
        }

        [DataMember]
        public bool Consulta
        {
            get { return _consulta; }
            set { _consulta = value; }
        }

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        /// <summary>
        /// Only the upward link exists, so a chain of MenuDTO can be walked from a child to its
        /// root but not downward.
        /// </summary>
        [DataMember]
        public MenuDTO Padre
        {
            get { return _padre; }
            set { _padre = value; }
        }
    }
}
