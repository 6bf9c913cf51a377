/*
 * Holds one treasury account as a plain data record: a numeric Id and Clave, a display name, its
 * TipoCuentaTesoreria, an accounting code kept as text, and an attached InformacionGenerica audit
 * block. Every property reads or writes its own backing field, so no value is validated and null
 * passes straight through.
 */
using System.Runtime.Serialization;
using VelleLio.Infraestructure;

namespace SuperADMINISTRADOR.Core
{
	public class CuentaTesoreria
	{
		#region " Atributos "

		private int _id;
		private int _clave;
		private string _nombre;
		private TipoCuentaTesoreria _tipoCuentaTesoreria;
		private string _codigoContable;
		/// <summary>
		/// Null until assigned. The audit dates, the acting user and the report text built from
		/// them all live on this object.
		/// </summary>
		private InformacionGenerica _informacionGenerica;

		#endregion
 
		#region " Propiedades "

		[DataMember]
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		[DataMember]
		public int Clave
		{
			get { return _clave; }
			set { _clave = value; }
		}

		[DataMember]
		public string Nombre
		{
			get { return _nombre; }
			set { _nombre = value; }
		}

		[DataMember]
		public TipoCuentaTesoreria TipoCuentaTesoreria
		{
			get { return _tipoCuentaTesoreria; }
			set { _tipoCuentaTesoreria = value; }
		}

		[DataMember]
		public string CodigoContable
		{
			get { return _codigoContable; }
			set { _codigoContable = value; }
		}

		[DataMember]
		public InformacionGenerica InformacionGenerica
		{
			get { return _informacionGenerica; }
			set { _informacionGenerica = value; }
		}
		#endregion
    }
}
