/*
 * Holds a vehicle record. AnioModeloVM and PesoBrutoVehicular are plain numbers that read 0 until
 * set, and no range is checked here.
 */
using System.Runtime.Serialization;




namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class CartaPorteIdentificacionVehicular
    {
        [DataMember()]
        public int Id { get; set; }
        [DataMember()]
        public cp_ConfigAutotransporte ConfigVehicular { get; set; }
        [DataMember()]
        public string PlacaVM { get; set; }
        [DataMember()]
        public int AnioModeloVM { get; set; }
        [DataMember()]
        public decimal PesoBrutoVehicular { get; set; }
    }
}
