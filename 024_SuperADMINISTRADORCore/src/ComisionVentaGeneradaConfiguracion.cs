/*
 * Holds the settings for commissions generated from sales, serialized through DataMember
 * attributes: on/off flags, a status string, a policy type, and the payable account and concepts
 * to post against. The class only stores these values and applies none of them itself.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ComisionVentaGeneradaConfiguracion
    {
        public ComisionVentaGeneradaConfiguracion() {
        }

        private int _id;
        /// <summary>
        /// Plain bools default to false, so GenerarComisiones, MostrarComisionesNoPagadas and
        /// AgruparComprobante all start false in a freshly constructed instance and stay false
        /// unless assigned.
        /// </summary>
        private bool _generarComisiones;
        private bool _mostrarComisionesNoPagadas;
        /// <summary>
        /// Estatus is a free string with no checked set of values, so any text, including null, is
        /// accepted.
        /// </summary>
        private String _estatus;
        private TipoPoliza _tipoPoliza;
        private CuentaDeCuentaPorPagar _cuentaCXP;
        /// <summary>
        /// Two separate concepts are kept: ConceptoCXP and ConceptoCXPCancelada may refer to
        /// different ConceptoCargoAbonoCuentaPorPagar objects, and nothing here ties them together
        /// or copies one into the other.
        /// </summary>
        private ConceptoCargoAbonoCuentaPorPagar _conceptoCXP;
        private bool _agruparComprobante;
        private ConceptoCargoAbonoCuentaPorPagar _conceptoCXPCancelada;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public bool GenerarComisiones
        {
            get { return _generarComisiones; }
            set { _generarComisiones = value; }
        }

        [DataMember]
        public bool MostrarComisionesNoPagadas
        {
            get { return _mostrarComisionesNoPagadas; }
            set { _mostrarComisionesNoPagadas = value; }
        }

        [DataMember]
        public String Estatus
        {
            get { return _estatus; }
            set { _estatus = value; }
        }

        [DataMember]
        public TipoPoliza TipoPoliza
        {
            get { return _tipoPoliza; }
            set { _tipoPoliza = value; }
        }

        [DataMember]
        public CuentaDeCuentaPorPagar CuentaCXP
        {
            get { return _cuentaCXP; }
            set { _cuentaCXP = value; }
        }

        [DataMember]
        public ConceptoCargoAbonoCuentaPorPagar ConceptoCXP {
            get { return _conceptoCXP; }
            set { _conceptoCXP = value; }
        }

        [DataMember]
        public bool AgruparComprobante
        {
            get { return _agruparComprobante; }
            set { _agruparComprobante = value; }
        }

        [DataMember]
        public ConceptoCargoAbonoCuentaPorPagar ConceptoCXPCancelada
        {
            get { return _conceptoCXPCancelada; }
            set { _conceptoCXPCancelada = value; }
        }
    }
}
