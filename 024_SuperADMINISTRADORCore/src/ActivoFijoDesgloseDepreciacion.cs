/*
 * Holds one depreciation breakdown entry as a data-contract object: an id, a key, three decimal
 * amounts and a list of detail rows. Every property is a plain get/set with nothing computed, so
 * callers must fill these values and keep them consistent.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ActivoFijoDesgloseDepreciacion
    {
        private int _id;
        private int _clave;
        private decimal _depreciacion;
        private decimal _acumulado;
        private decimal _pendiente;
        /// <summary>
        /// Stays null until a list is assigned, so code that reads Detalle must check for null
        /// before iterating.
        /// </summary>
        private List<ActivoFijoDesgloseDepreciacionDetalle> _detalle;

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
        public decimal Depreciacion
        {
            get { return _depreciacion; }
            set { _depreciacion = value; }
        }

        [DataMember]
        public decimal Acumulado
        {
            get { return _acumulado; }
            set { _acumulado = value; }
        }

        [DataMember]
        public decimal Pendiente
        {
            get { return _pendiente; }
            set { _pendiente = value; }
        }

        [DataMember]
        public List<ActivoFijoDesgloseDepreciacionDetalle> Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }
    }
}
