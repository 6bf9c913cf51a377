/*
 * Smaller data contract for an accounting entry, carrying only its Id and the póliza definition it
 * belongs to; both members are [DataMember], so the pair always serializes together while the full
 * AsientoContablePoliza fields stay out.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class AsientoContablePolizaDTO
    {
        #region  ------------------------------------------ ATRIBUTOS --------------------------------------------

        private int _id;
        private PolizaGenerarDTO _polizaGenerar;

        #endregion

        #region ------------------------------------------- PROPIEDADES -----------------------------------------

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public PolizaGenerarDTO PolizaGenerar
        {
            get { return _polizaGenerar; }
            set { _polizaGenerar = value; }
        }
        #endregion
    }
}
