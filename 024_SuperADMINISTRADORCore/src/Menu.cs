/*
 * Models a menu entry as a tree node: each Menu points up to a Padre and down to a SubMenu list,
 * and carries the Mantenimiento, Consulta and Eliminar flags plus display data such as Icono,
 * Orden and Ayuda. Every property is a data member, so a whole tree passes through a
 * DataContractSerializer together.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    [KnownType(typeof(Menu))]
    public class Menu
    {
        private int _id;
        private string _nombre;
        private Menu _padre;
        private bool _mantenimiento;
        private bool _eliminar;
        private bool _consulta;
        private IList<Menu> _submenu;
        private string _icono;
        private int _orden;
        private string _ayuda;

        /// <summary>
        /// Both constructors create an empty SubMenu so children can be added at once; a
        /// DataContractSerializer does not run constructors, so a payload lacking SubMenu leaves it
        /// null.
        /// </summary>
        public Menu()
        {
            SubMenu = new List<Menu>();
        }

        /// <summary>
        /// Sets only Id and the three flags; Nombre, Icono, Ayuda and Padre stay null and Orden
        /// stays 0.
        /// </summary>
        public Menu(int id, bool mantenimiento, bool consulta, bool eliminar)
        {
            _id = id;
            _mantenimiento = mantenimiento;
            _consulta = consulta;
            _eliminar = eliminar;
            SubMenu = new List<Menu>();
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
        /// Nothing here links a child's Padre to the Menu whose SubMenu holds it; callers set both
        /// sides.
        /// </summary>
        [DataMember]
        public Menu Padre
        {
            get { return _padre; }
            set { _padre = value; }
        }

        [DataMember]
        public IList<Menu> SubMenu
        {
            get { return _submenu; }
            set { _submenu = value; }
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
        public string Icono
        {
            get { return _icono; }
            set { _icono = value; }
        }

        [DataMember]
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }

        [DataMember]
        public string Ayuda
        {
            get { return _ayuda; }
            set { _ayuda = value; }
        }
    }
}
