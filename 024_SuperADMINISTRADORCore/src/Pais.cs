/*
 * Country record with an Id, a numeric Clave, a Nombre, and three text values naming the files for
 * states, municipalities and cities. Each property only reads or writes its field.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class Pais
    {
        #region" Atributos "

		private int _id;
		private int _clave;
		private string _nombre;
		/// <summary>
		/// These are only names. No file is opened, located or checked by this class.
		/// </summary>
		private string _estadosNombreArchivo;
		private string _municipiosNombreArchivo;
		private string _ciudadesNombreArchivo;
		#endregion
 
		#region" Propiedades "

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
		public string EstadosNombreArchivo
		{
			get { return _estadosNombreArchivo; }
			set { _estadosNombreArchivo = value; }
		}

		[DataMember]
		public string MunicipiosNombreArchivo
		{
			get { return _municipiosNombreArchivo; }
			set { _municipiosNombreArchivo = value; }
		}

		[DataMember]
		public string CiudadesNombreArchivo
		{
			get { return _ciudadesNombreArchivo; }
			set { _ciudadesNombreArchivo = value; }
		}
		#endregion
    }
}
