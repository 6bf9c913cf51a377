/*
 * Holds a single integer Id; the class is a data contract, but Id carries no DataMember attribute.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
	[DataContract()]
	public class AccesoDirecto
	{
		private int _id;

		public AccesoDirecto()
		{

		}

		public int Id
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}
	}
}
