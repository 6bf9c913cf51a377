/*
 * Defines a data-contract type deriving from Nivel that adds a parent Puesto, a NivelSalarial and
 * a child count; each property only reads or writes its backing field, so NumeroHijos is not tied
 * to any actual set of children.
 */
using System.Data.SqlClient;
using System.Runtime.Serialization;
using VelleLio.Infraestructure;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class Puesto : Nivel
    {
        private Puesto _padre;
        private NivelSalarial _nivelSalarial;
        private int _numeroHijos;

        /// <summary>
        /// Sets only the inherited Id; Padre, NivelSalarial and NumeroHijos keep their defaults of
        /// null, null and 0.
        /// </summary>
        public Puesto(int id)
        {
            Id = id;
        }

        public Puesto()
        {
        }

        [DataMember]
        public Puesto Padre
        {
            get
            {
                return _padre;
            }
            set
            {
                _padre = value;
            }
        }

        [DataMember]
        public NivelSalarial NivelSalarial
        {
            get
            {
                return _nivelSalarial;
            }
            set
            {
                _nivelSalarial = value;
            }
        }

        [DataMember]
        public int NumeroHijos
        {
            get
            {
                return _numeroHijos;
            }
            set
            {
                _numeroHijos = value;
            }
        }
    }
}
