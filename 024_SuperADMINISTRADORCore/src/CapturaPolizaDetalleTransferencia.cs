/*
 * Carries one transfer line of a captured entry detail: origin and destination account and bank,
 * amount, date, Beneficiario, RFC, currency and TipoCambio. Each property only reads and writes
 * its own backing field, with no checks and no derived values, so keeping the fields consistent is
 * up to callers. Because the class is a data contract, only the properties marked [DataMember] are
 * serialized; the two links back to the capture and to its detail line are not.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CapturaPolizaDetalleTransferencia
    {
        #region Atributos
        private int _id;
        private int _orden;
        private CapturasSAT _idCapturaSAT;
        private CapturaPolizaDetalle _idCapturaPolizaDetalle;
        private string _cuentaOrigen;
        private Banco _bancoOrigen;
        /// <summary>
        /// Each side of the transfer has both a Banco reference and a free-text foreign bank
        /// string. Nothing here ties the two together, so either, both or neither may be set.
        /// </summary>
        private string _bancoOrigenExtranjero;
        private decimal _monto;
        private string _cuentaDestino;
        private Banco _bancoDestino;
        private string _bancoDestinoExtranjero;
        /// <summary>
        /// Non-nullable, so an unset transfer date reads as DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _fecha;
        private string _beneficiario;
        private string _rFC;
        private MonedaSAT _moneda; 
        private decimal _tipoCambio;
        #endregion

        #region Constructor
        public CapturaPolizaDetalleTransferencia() { }
        #endregion 
        
        #region Propiedades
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

        /// <summary>
        /// Has no [DataMember], so the serializer skips it and a deserialized instance holds null
        /// here. The same holds for IdCapturaPolizaDetalle below.
        /// </summary>
        public CapturasSAT IdCapturaSAT
        {
            get { return _idCapturaSAT; }
            set { _idCapturaSAT = value; }
        }
        public CapturaPolizaDetalle IdCapturaPolizaDetalle
        {
            get { return _idCapturaPolizaDetalle; }
            set { _idCapturaPolizaDetalle = value; }
        }
        [DataMember]
        public string CuentaOrigen
        {
            get { return _cuentaOrigen; }
            set { _cuentaOrigen = value; }
        }
        [DataMember]
        public Banco BancoOrigen
        {
            get { return _bancoOrigen; }
            set { _bancoOrigen = value; }
        }
        [DataMember]
        public string BancoOrigenExtranjero
        {
            get { return _bancoOrigenExtranjero; }
            set { _bancoOrigenExtranjero = value; }
        }
        [DataMember]
        public decimal Monto
        {
            get { return _monto; }
            set { _monto = value; }
        }
        [DataMember]
        public string CuentaDestino
        {
            get { return _cuentaDestino; }
            set { _cuentaDestino = value; }
        }
        [DataMember]
        public Banco BancoDestino
        {
            get { return _bancoDestino; }
            set { _bancoDestino = value; }
        }
        [DataMember]
        public string BancoDestinoExtranjero
        {
            get { return _bancoDestinoExtranjero; }
            set { _bancoDestinoExtranjero = value; }
        }

        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        [DataMember]
        public string Beneficiario
        {
            get { return _beneficiario; }
            set { _beneficiario = value; }
        }

        [DataMember]
        public string RFC
        {
            get { return _rFC; }
            set { _rFC = value; }
        }
       
        [DataMember]
        public MonedaSAT Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }
        /// <summary>
        /// Stored apart from Moneda and Monto; nothing here converts Monto. An unset rate reads 0
        /// rather than 1.
        /// </summary>
        [DataMember]
        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }
    #endregion

    }
}
