/*
 * Defines a serializable record that ties a company, branch, payment type, checkbook and supplier
 * to a payee name, folio, amount, optional date and several integer ids, plus an
 * ObservableCollection of such records. Every property is a plain field-backed get/set, so the
 * record itself computes and checks nothing. The collection raises change notifications when rows
 * are added or removed, but a row does not report changes to its own properties.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// With DataContract, only members marked DataMember are serialized, and DataContractSerializer
    /// does not run the constructor when reading, so members missing from the data keep their
    /// default values (0 or null).
    /// </summary>
    [DataContract]
    public class ComprobanteTesoreriaLote
    {
        private int _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private TipoPago _tipoPago;
        private ChequeraTesoreria _chequera;
        private long _folio;
        private ProveedorDTO _proveedor;
        private String _beneficiario;
        private decimal _importe;
        /// <summary>
        /// Nullable, so an unset date is null rather than DateTime.MinValue, while the integer ids
        /// below simply read 0 when unset.
        /// </summary>
        private DateTime? _fecha;
        private int _tipoChequera;
        private long _idCheque;
        private int _idPolizaGenerar;
        private int _idConceptoTesoreria;
        private int _idMoneda;

        [DataMember]
        public int Id { get { return _id; } set { _id = value; } }
        [DataMember]
        public EmpresaDTO Empresa { get { return _empresa; } set { _empresa = value; } }
        [DataMember]
        public SucursalDTO Sucursal { get { return _sucursal; } set { _sucursal = value; } }
        [DataMember]
        public TipoPago TipoPago { get { return _tipoPago; } set { _tipoPago = value; } }
        [DataMember]
        public ChequeraTesoreria Chequera { get { return _chequera; } set { _chequera = value; } }
        [DataMember]
        public long Folio { get { return _folio; } set { _folio = value; } }
        [DataMember]
        public ProveedorDTO Proveedor { get { return _proveedor; } set { _proveedor = value; } }
        [DataMember]
        public String Beneficiario { get { return _beneficiario; } set { _beneficiario = value; } }
        [DataMember]
        public decimal Importe { get { return _importe; } set { _importe = value; } }
        [DataMember]
        public DateTime? Fecha { get { return _fecha; } set { _fecha = value; } }
        [DataMember]
        public int TipoChequera { get { return _tipoChequera; } set { _tipoChequera = value; } }
        [DataMember]
        public long IdCheque { get { return _idCheque; } set { _idCheque = value; } }
        [DataMember]
        public int IdPolizaGenerar { get { return _idPolizaGenerar; } set { _idPolizaGenerar = value; } }
        [DataMember]
        public int IdConceptoTesoreria { get { return _idConceptoTesoreria; } set { _idConceptoTesoreria = value; } }
        [DataMember]
        public int IdMoneda { get { return _idMoneda; } set { _idMoneda = value; } }
        
    }


    public class ListaComprobanteTesoreriaLote : ObservableCollection<ComprobanteTesoreriaLote>
    {
    }
}
