/*
 * Plain serializable record of an Id, a Clave, a Nombre and an Importe. [DataContract] makes
 * DataContractSerializer write only the four [DataMember] properties under their property names,
 * not the private fields.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ActivoFijoDesgloseDepreciacionDetalle
    {
        private int _id;
        private int _clave;
        private string _nombre;
        /// <summary>
        /// Importe reads 0 and Nombre reads null until they are assigned.
        /// </summary>
        private decimal _importe;
        
        public ActivoFijoDesgloseDepreciacionDetalle()
        {
        }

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
        public decimal Importe
		{
			get { return _importe; }
			set { _importe = value; }
		}
    }
}
