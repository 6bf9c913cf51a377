/*
 * Models a receipt header, ContraRecibo, holding company, branch, key, supplier and date, and its
 * ContraReciboDetalle lines, each a supplier invoice with a date, amount and note. Both types are
 * data contracts. Each line keeps a back reference to its header that is left out of the contract,
 * so serializing a header walks down into Detalle but not back up again.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ContraReciboDetalle
    {
        private Int64 _id;
        private String _facturaProveedor;
        private DateTime _fecha;
        /// <summary>
        /// The amount of each line; the header stores no total, so any sum must be computed from
        /// Detalle by the caller.
        /// </summary>
        private Decimal _importe;
        private String _observacion;
        /// <summary>
        /// Not a DataMember: after deserialization it is null, and the caller must set it again if
        /// code needs to reach the header from a line.
        /// </summary>
        private ContraRecibo _contraRecibo;
        [DataMember]
        public Int64 Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public String FacturaProveedor
        {
            get { return _facturaProveedor; }
            set { _facturaProveedor = value; }
        }

        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        [DataMember]
        public Decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        [DataMember]
        public String Observacion
        {
            get { return _observacion; }
            set { _observacion = value; }
        }

        public ContraRecibo ContraRecibo
        {
            get { return _contraRecibo; }
            set { _contraRecibo = value; }
        }
    }

    [DataContract]
    public class ContraRecibo
    {
        private Int64 _id;

        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private Int64 _clave;
        private ProveedorDTO _proveedor;
        private DateTime _fecha;
        /// <summary>
        /// Null until assigned, so code must check it before adding lines; assigning the list does
        /// not set each line's ContraRecibo reference.
        /// </summary>
        private IList<ContraReciboDetalle> _detalle;
        [DataMember]
        public Int64 Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        [DataMember]
        public Int64 Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMember]
        public ProveedorDTO Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; }
        }
        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        [DataMember]
        public IList<ContraReciboDetalle> Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }
    }
}
