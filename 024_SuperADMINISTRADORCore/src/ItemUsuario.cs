/*
 * Describes one node of a tree of user items. Each ItemUsuario carries an id, key, name, tooltip
 * text, two level numbers, a company id and a type, and can hold child ItemUsuario nodes in
 * Detalle. All of it is marked for DataContract serialization, so the whole subtree is written
 * with the root.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
	public class ItemUsuario
	{
        private int _id;
        private int _clave;
        private string _nombre;
        private string _toolTipRender;
        private int _numeroNivel;
        /// <summary>
        /// Detalle is null until assigned, so code walking the tree must handle both null and an
        /// empty list. A node placed inside its own subtree makes default DataContractSerializer
        /// serialization fail.
        /// </summary>
        private IList<ItemUsuario> _detalle;
        private int _nivelTree;
        private int _idEmpresa;
        private enumTipoItemUsuario _tipo;

        [DataMember]
        public int Id { get { return _id; } set { _id = value; } }
        [DataMember]
        public int Clave { get { return _clave; } set { _clave = value; } }
        [DataMember]
        public string Nombre { get { return _nombre; } set { _nombre = value; } }
        [DataMember]
        public string ToolTipRender { get { return _toolTipRender; } set { _toolTipRender = value; } }
        [DataMember]
        public int NumeroNivel { get { return _numeroNivel; } set { _numeroNivel = value; } }
        [DataMember]
        public IList<ItemUsuario> Detalle { get { return _detalle; } set { _detalle = value; } }
        [DataMember]
        public int NivelTree { get { return _nivelTree; } set { _nivelTree = value; } }
        [DataMember]
        public int IdEmpresa { get { return _idEmpresa; } set { _idEmpresa = value; } }
        [DataMember]
        public enumTipoItemUsuario Tipo { get { return _tipo; } set { _tipo = value; } }
	}
}
