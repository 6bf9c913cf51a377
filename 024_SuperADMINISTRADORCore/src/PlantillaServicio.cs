/*
 * Serializable PlantillaServicio header with an Id, a Clave, a Nombre and a list of
 * PlantillaServicioDetalle lines. Unlike ItemNivel, the constructor does not create the list, so
 * Detalle stays null until a caller or the serializer assigns one.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContractAttribute]
    public class PlantillaServicio
    {

        private int _id;
        private int _clave;
        private string _nombre;
        private IList<PlantillaServicioDetalle> _detalle;

        public PlantillaServicio() { }

        [DataMemberAttribute]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMemberAttribute]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMemberAttribute]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        [DataMemberAttribute]
        public IList<PlantillaServicioDetalle> Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }
    }
}
