/*
 * Holds one ordered detail entry of a commission definition: its Id, an Orden position, a list of
 * article entries and a link to its parent. Only [DataMember] properties are serialized.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ComisionCompraVentaDetalle
    {
        #region Atributos
		private long _id;
		private ComisionCompraVenta _comisionCompraVenta;
		private int _orden;
		private IList<ComisionCompraVentaDetalleArticulo> _detalle;
		#endregion
        #region Propiedades
		[DataMember] public long Id { get{ return _id; } set{ _id = value; } }
		/// <summary>
		/// Not a data member, so it is not serialized and stays null after deserialization until
		/// code sets it.
		/// </summary>
		public ComisionCompraVenta ComisionCompraVenta { get{ return _comisionCompraVenta; } set{ _comisionCompraVenta = value; } }
		[DataMember] public int Orden { get{ return _orden; } set{ _orden = value; } }
		[DataMember] public IList<ComisionCompraVentaDetalleArticulo> Detalle { get{ return _detalle; } set{ _detalle = value; } }
		#endregion
    }
}
