/*
 * Models a node in a tree of items. Each node carries identity and display text, a Tipo, level
 * numbers and a child count, and holds its children in Detalle as further ItemCentroCosto nodes.
 * Level and count values are stored, not derived from the tree's shape.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
 
namespace SuperADMINISTRADOR.Core
{
	[DataContractAttribute()]
	public class ItemCentroCosto
	{
		#region Constructor

		public ItemCentroCosto()
		{
			// The field is always null at this point in a fresh instance, so every item built with
			// new starts with an empty child list. DataContractSerializer does not run this
			// constructor, so a deserialized item gets Detalle only from the payload.
			if (this.Detalle == null)
			{
				this.Detalle = new List<ItemCentroCosto>();
			}
		}

		#endregion

		#region Atributos

			[DataMemberAttribute()]
			public int Id
			{
				get{ return this._id; }
				set { this._id = value; }
			}
			private int _id;

			[DataMemberAttribute()]
			public int Clave
			{
				get{ return this._clave; }
				set { this._clave = value; }
			}
			private int _clave;

			[DataMemberAttribute()]
			public string Nombre
			{
				get{ return this._nombre; }
				set { this._nombre = value; }
			}
			private string _nombre;

			[DataMemberAttribute()]
			public int NumeroNivel
			{
				get{ return this._numeroNivel; }
				set { this._numeroNivel = value; }
			}
			private int _numeroNivel;

			[DataMemberAttribute()]
			public string ToolTipRender
			{
				get{ return this._toolTipRender; }
				set { this._toolTipRender = value; }
			}
			private string _toolTipRender;

			/// <summary>
			/// The getter returns the stored list itself, so adding to it changes this node; the
			/// setter swaps in the given list, null included.
			/// </summary>
			[DataMemberAttribute()]
			public IList<ItemCentroCosto> Detalle
			{
				get{ return this._detalle; }
				set { this._detalle = value; }
			}
			private IList<ItemCentroCosto> _detalle;

			[DataMemberAttribute()]
			public enumTipoItemCuentaContable Tipo
			{
				get{ return this._tipo; }
				set { this._tipo = value; }
			}
			private enumTipoItemCuentaContable _tipo;

			/// <summary>
			/// NumeroHijos is not kept equal to Detalle.Count; it changes only when set.
			/// </summary>
			[DataMemberAttribute()]
			public int NumeroHijos
			{
				get{ return this._numeroHijos; }
				set { this._numeroHijos = value; }
			}
			private int _numeroHijos;

            [DataMemberAttribute()]
            public int NivelTree
			{
				get{ return this._nivelTree; }
				set { this._nivelTree = value; }
			}
            private int _nivelTree;

        
			[DataMemberAttribute()]
			public int IdEmpresa
			{
				get{ return this._idEmpresa; }
				set { this._idEmpresa = value; }
			}
			private int _idEmpresa;

        #endregion

		#region Métodos

             public ItemCuentaContable ObtenerPadre
        {
            get
            {
                ItemCuentaContable item = null;
                return item;
            }
            set
            {
               
            }
        }
        #endregion
       
   
    }
}
