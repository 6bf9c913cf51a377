/*
 * Models one node in a tree of accounts. Each ItemCuentaContable carries its key, name, level
 * numbers, tooltip text, type and company id, and holds its children in Detalle, a list of the
 * same type, so a whole chart nests recursively.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public  class ItemCuentaContable
    {
        /// <summary>
        /// The constructor starts each new instance with an empty child list, so callers can add to
        /// Detalle at once. The null test is always true here because the field starts null.
        /// DataContractSerializer does not run this constructor, so after deserialization Detalle
        /// holds whatever the payload held.
        /// </summary>
        public ItemCuentaContable()
        {
            if (Detalle == null)
            {
                Detalle = new List<ItemCuentaContable>();
            }
        }

        #region Declaracion de variables

        private int _id;
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private int _clave;
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        private string _nombre;
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        private int _numeroNivel;
        [DataMember]
        public int NumeroNivel
        {
            get { return _numeroNivel; }
            set { _numeroNivel = value; }
        }

        private string _toolTipRender;
        [DataMember]
        public string ToolTipRender
        {
            get { return _toolTipRender; }
            set { _toolTipRender = value; }
        }

        private IList<ItemCuentaContable> _detalle;
        [DataMember]
        public IList<ItemCuentaContable> Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }

        private enumTipoItemCuentaContable _tipo;
        [DataMember]
        public enumTipoItemCuentaContable Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        /// <summary>
        /// NumeroHijos is stored on its own and is not updated when Detalle changes, so it can
        /// differ from Detalle.Count.
        /// </summary>
        private int _numeroHijos;
        [DataMember]
        public int NumeroHijos
        {
            get { return _numeroHijos; }
            set { _numeroHijos = value; }
        }

        private int _nivelTree;
        [DataMember]
        public int NivelTree
        {
            get { return _nivelTree; }
            set { _nivelTree = value; }
        }

        private int _idEmpresa;
        [DataMember]
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }
        
        #endregion

        /// <summary>
        /// The getter always returns null and the setter discards its value. The property has no
        /// [DataMember], so DataContractSerializer does not write it.
        /// </summary>
        public ItemCuentaContable ObtenerPadre
        {
            get
            {
                ItemCuentaContable _Padre = null;
                return _Padre;
            }
            set { }
        }
        

    }
}
