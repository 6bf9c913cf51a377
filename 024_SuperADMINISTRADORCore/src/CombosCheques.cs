/*
 * Bundles several lookup lists into one serializable object so they can be returned together:
 * lists of Moneda, ConceptoIngresoEgresoTesoreria, TipoCheque, PolizaGenerar and TipoPago items,
 * plus one access flag. The constructor creates none of the lists, so each stays null until
 * assigned, and callers reading it must allow for null before iterating.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CombosCheques
    {
        private List<Moneda> _monedas;
        private List<ConceptoIngresoEgresoTesoreria> _conceptos;
        private List<TipoCheque> _tiposCheques;
        private List<PolizaGenerar> _polizas;
        private List<TipoPago> _tiposPagos;
        private bool _accesoCatalogoCuentas;

        public CombosCheques()
        {

        }

        [DataMember]
        public List<Moneda> Monedas
        {
            get { return _monedas; }
            set { _monedas = value; }
        }

        [DataMember]
        public List<ConceptoIngresoEgresoTesoreria> Conceptos
        {
            get { return _conceptos; }
            set { _conceptos = value; }
        }

        [DataMember]
        public List<TipoCheque> TiposCheques
        {
            get { return _tiposCheques; }
            set { _tiposCheques = value; }
        }

        [DataMember]
        public List<PolizaGenerar> Polizas
        {
            get { return _polizas; }
            set { _polizas = value; }
        }

        [DataMember]
        public List<TipoPago> TiposPagos
        {
            get { return _tiposPagos; }
            set { _tiposPagos = value; }
        }

        /// <summary>
        /// Starts false on a new instance, and the class never derives it from any of the lists.
        /// </summary>
        [DataMember]
        public bool AccesoCatalogoCuentas
        {
            get { return _accesoCatalogoCuentas; }
            set { _accesoCatalogoCuentas = value; }
        }
    }
}
