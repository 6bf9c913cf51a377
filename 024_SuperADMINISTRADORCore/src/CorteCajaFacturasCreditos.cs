/*
 * Holds one Factura entry of a cash cut with its amounts split across three decimal fields
 * (EfectivoCheque, Tarjeta, Transferencia), and adds an observable list type for many such
 * entries. Id, Factura and the three amounts are marked for serialization, but the link back to
 * the owning CorteCajaGeneral is not.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    using System.Runtime.Serialization;

    [DataContract]
    public class CorteCajaFacturasCreditos
    {

        #region Miembros
		private int _id;
		private CorteCajaGeneral _corteCaja;
		private string _factura;
		private decimal _efectivoCheque;
		private decimal _tarjeta;
		private decimal _transferencia;
        #endregion

        #region Propiedades

        [DataMember]
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}
		/// <summary>
		/// Has no DataMember, so DataContractSerializer skips it. After a round trip it comes back
		/// null.
		/// </summary>
		public CorteCajaGeneral CorteCaja
		{
			get { return _corteCaja; }
			set { _corteCaja = value; }
		}
		[DataMember]
		public string Factura
		{
			get { return _factura; }
			set { _factura = value; }
		}
		[DataMember]
		public decimal EfectivoCheque
		{
			get { return _efectivoCheque; }
			set { _efectivoCheque = value; }
		}
		[DataMember]
		public decimal Tarjeta
		{
			get { return _tarjeta; }
			set { _tarjeta = value; }
		}
		[DataMember]
		public decimal Transferencia
		{
			get { return _transferencia; }
			set { _transferencia = value; }
		}
 

		#endregion

		public CorteCajaFacturasCreditos()
        {
        
        }
		public CorteCajaFacturasCreditos(int id)
		{
			Id = id;
		}
	}

	public class ListaCorteCajaFacturasCreditos : ObservableCollection<CorteCajaFacturasCreditos>
    {
		public ListaCorteCajaFacturasCreditos()
            : base()
        { }
	}

}
