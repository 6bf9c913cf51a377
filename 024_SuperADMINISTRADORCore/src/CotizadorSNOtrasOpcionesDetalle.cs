/*
 * A serializable detail row that carries a position (Orden), a SubModulo, a Moneda and a decimal
 * Importe, plus a back-reference to the CotizadorSNOtrasOpciones object that holds it.
 */
using System.Runtime.Serialization;
using VelleLio.Base;



namespace SuperADMINISTRADOR.Core
{
    [DataContract]    
    public class CotizadorSNOtrasOpcionesDetalle 
    {
        private int _id;
        private int _orden;
        private SubModulo _subModulo;
        private Moneda _moneda;
        private decimal _importe;
        private CotizadorSNOtrasOpciones _cotizadorOtrasOpciones;


        public CotizadorSNOtrasOpcionesDetalle()
        { 
        }
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }
        [DataMember]
        public SubModulo SubModulo
        {
            get { return _subModulo; }
            set { _subModulo = value; }
        }
        [DataMember]
        public Moneda Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }
        [DataMember]
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
        /// <summary>
        /// This property has no DataMember attribute, so data contract serialization leaves the
        /// parent reference out. A deserialized detail therefore comes back with this property
        /// null, and it has to be reassigned if code needs to reach the parent.
        /// </summary>
        public CotizadorSNOtrasOpciones CotizadorOtrasOpciones
        {
            get { return _cotizadorOtrasOpciones; }
            set { _cotizadorOtrasOpciones = value; }
        }
    }
}
