/*
 * Holds one commission entry for a purchase: an id, a type code, a line, an amount, a user, a
 * base, a percentage and a link back to its purchase detail. Each property is a plain get/set over
 * its private field, with no checks and no derived values. Importe is stored as given and is not
 * recomputed from Base and Porcentaje. The class is a WCF data contract, and every property except
 * Detalle carries DataMember, so Detalle is dropped when the object is serialized.
 */
using System.ServiceModel;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{	
	[DataContract]
	public class CompraComision
    {
        public CompraComision() { }

        /// <summary>
        /// The empty constructor assigns nothing, so the fields start at their CLR defaults:
        /// numbers at 0 and references at null.
        /// </summary>
        private int _id;
        private int _tipoComision;
        private Linea _linea;
        private decimal _importe;
        private UsuarioDTO _usuario;
        private decimal _base;
        private decimal _porcentaje;
        private CompraDetalle _detalle;

        [DataMember]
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

        [DataMember]
        public int TipoComision
        {
            get
            {
                return _tipoComision;
            }
            set
            {
                _tipoComision = value;
            }
        }

        [DataMember]
        public Linea Linea
        {
            get
            {
                return _linea;
            }
            set
            {
                _linea = value;
            }
        }

        [DataMember]
        public decimal Importe
        {
            get
            {
                return _importe;
            }
            set
            {
                _importe = value;
            }
        }

        [DataMember]
        public UsuarioDTO Usuario
        {
            get
            {
                return _usuario;
            }
            set
            {
                _usuario = value;
            }
        }

        [DataMember]
        public decimal Base
        {
            get
            {
                return _base;
            }
            set
            {
                _base = value;
            }
        }

        [DataMember]
        public decimal Porcentaje
        {
            get
            {
                return _porcentaje;
            }
            set
            {
                _porcentaje = value;
            }
        }

        /// <summary>
        /// Without DataMember this back-reference stays local to the object that was given it. A
        /// deserialized copy has it null until a caller sets it again.
        /// </summary>
        public CompraDetalle Detalle
        {
            get
            {
                return _detalle;
            }
            set
            {
                _detalle = value;
            }
        }
    }
}
