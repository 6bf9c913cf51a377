/*
 * Carries one interest withholding record: an id, a version string, the three text fields
 * SistFinanciero, RetiroAORESRetInt and OperFinancDerivad, and the three decimal amounts
 * MontIntNominal, MontIntReal and Perdida. Each is a DataMember over its field, so the whole
 * record goes through DataContractSerializer. Instances are collected in ListaRetencionIntereses.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
  public class RetencionIntereses
    {
        #region Variables
        private Int32 _id;
        /// <summary>
        /// Version is text rather than a number, so a value like "1.0" keeps its exact form.
        /// </summary>
        private String _version;
        /// <summary>
        /// These three are free strings, so no fixed set of allowed values is enforced here, and
        /// each value is stored exactly as assigned.
        /// </summary>
        private String _sistFinanciero;
        private String _retiroAORESRetInt;
        private String _operFinancDerivad;
        /// <summary>
        /// The nominal amount, the real amount and Perdida are independent decimals, and nothing
        /// here derives one from another. For example, setting MontIntNominal to 1000 leaves
        /// MontIntReal at 0 until it is set.
        /// </summary>
        private Decimal _montIntNominal;
        private Decimal _montIntReal;
        private Decimal _perdida;
        #endregion Variables

        #region Constructores
        public RetencionIntereses() { }
        #endregion

        #region Propiedades
        [DataMember]
        public Int32 Id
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
        public String Version
        {
            get
            {
                return _version;
            }

            set
            {
                _version = value;
            }
        }
        [DataMember]
        public string SistFinanciero
        {
            get
            {
                return _sistFinanciero;
            }

            set
            {
                _sistFinanciero = value;
            }
        }
        [DataMember]
        public string RetiroAORESRetInt
        {
            get
            {
                return _retiroAORESRetInt;
            }

            set
            {
                _retiroAORESRetInt = value;
            }
        }
        [DataMember]
        public string OperFinancDerivad
        {
            get
            {
                return _operFinancDerivad;
            }

            set
            {
                _operFinancDerivad = value;
            }
        }
        [DataMember]
        public decimal MontIntNominal
        {
            get
            {
                return _montIntNominal;
            }

            set
            {
                _montIntNominal = value;
            }
        }
        [DataMember]
        public decimal MontIntReal
        {
            get
            {
                return _montIntReal;
            }

            set
            {
                _montIntReal = value;
            }
        }
        [DataMember]
        public decimal Perdida
        {
            get
            {
                return _perdida;
            }

            set
            {
                _perdida = value;
            }
        }
        #endregion Propiedades
    }
}
