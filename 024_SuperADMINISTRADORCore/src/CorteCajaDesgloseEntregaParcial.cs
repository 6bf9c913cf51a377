/*
 * Holds one partial-delivery row of a CorteCajaGeneral as a data contract: an Importe with its
 * TipoEntregaParcial, an optional Banco, CuentaBancaria and Referencia, Observaciones, and the
 * long keys Id and IdConfirmacion. Each property is a plain get/set over its backing field, with
 * no validation and no derived values, so any value is stored as given, including null or a
 * negative Importe.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace SuperADMINISTRADOR.Core
{
    [DataContract]
	public class CorteCajaDesgloseEntregaParcial
	{
	private long _id;
    private long _idConfirmacion;
    private decimal _importe;
    private string _observaciones;
    private TipoEntregaParcial _tipo;
    private Banco _banco;
    private CuentaBancaria _cuentaBancaria;
    private string _referencia;

    private CorteCajaGeneral _corteCaja;

    [DataMember]
        public long Id
        {
            get { return _id; } set { _id = value; }
        }

        [DataMember]
        public long IdConfirmacion
        {
            get { return _idConfirmacion; } set { _idConfirmacion = value; }
        }

        [DataMember]
        public decimal Importe
        {
            get { return _importe; } set { _importe = value; }
        }

        [DataMember]
        public string Observaciones
        {
            get { return _observaciones; } set { _observaciones = value; }
        }

        [DataMember]
        public TipoEntregaParcial Tipo
        {
            get { return _tipo; } set { _tipo = value; }
        }

        [DataMember]
        public virtual Banco Banco
        {
            get { return _banco; } set { _banco = value; }
        }

        [DataMember]
        public virtual CuentaBancaria CuentaBancaria
        {
            get { return _cuentaBancaria; } set { _cuentaBancaria = value; }
        }

        [DataMember]
        public string Referencia
        {
            get { return _referencia; } set { _referencia = value; }
        }

        /// <summary>
        /// This property has no DataMember, so the DataContract serializer leaves out this link to
        /// the owning CorteCajaGeneral. After deserialization it is null until code sets it again.
        /// </summary>
        public virtual CorteCajaGeneral CorteCaja
        {
            get { return _corteCaja; } set { _corteCaja = value; }
        }
        
	}
}
