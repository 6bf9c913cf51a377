/*
 * Carries the totals section of a retention record as a data contract: four decimal montoTot
 * amounts plus a nested RetencionImpRetenidos, which the constructor creates so that an object
 * built with new starts with one.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class RetencionTotales
    {
        private int    _id;
        private decimal _montoTotOperacion;
        private decimal _montoTotGrav;
        private decimal _montoTotExent;
        private decimal _montoTotRet;
        private RetencionImpRetenidos _impRetenidos;

        public RetencionTotales()
        {
            if (this.ImpRetenidos == null)
            {
                this.ImpRetenidos = new RetencionImpRetenidos();
            }
        }

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// These property names start in lowercase and DataMember takes them as the serialized
        /// names, so the case is part of the contract; the class computes no total from the others.
        /// </summary>
        [DataMember]
        public decimal montoTotOperacion
        {
            get { return _montoTotOperacion; }
            set { _montoTotOperacion = value; }
        }

        [DataMember]
        public decimal montoTotGrav
        {
            get { return _montoTotGrav; }
            set { _montoTotGrav = value; }
        }

        [DataMember]
        public decimal montoTotExent
        {
            get { return _montoTotExent; }
            set { _montoTotExent = value; }
        }

        [DataMember]
        public decimal montoTotRet
        {
            get { return _montoTotRet; }
            set { _montoTotRet = value; }
        }

        [DataMember]
        public RetencionImpRetenidos ImpRetenidos
        {
            get { return _impRetenidos; }
            set { _impRetenidos = value; }
        }
    }
}
