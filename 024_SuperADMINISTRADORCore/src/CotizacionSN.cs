/*
 * Holds one quotation as a serializable data contract: its Id, Clave and Nombre, the EmpresaDTO,
 * SucursalDTO and Prospecto it belongs to, shared InformacionGenerica, a list of
 * CotizacionSNDetalle lines, and text for implementation time, payment forms and signature. Every
 * property is a plain get/set over its own field and is marked DataMember, so
 * DataContractSerializer includes it. No property validates input or computes a value, and nothing
 * here ties the fields to one another, so callers must keep them consistent.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CotizacionSN
    {
        /// <summary>
        /// No constructor fills these fields, so reference fields start null and numeric fields
        /// start at zero.
        /// </summary>
        private Int32 _id;
        private Int32 _clave;
        private String _nombre;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private Prospecto _prospecto;
        private InformacionGenerica _informacionGenerica;
        /// <summary>
        /// Detalle stays null until a caller assigns a list, so lines cannot be added to a new
        /// instance before that. The setter keeps the caller's list reference, so later changes to
        /// that list show up here.
        /// </summary>
        private IList<CotizacionSNDetalle> _detalle;
        private String _tiempoImplantacion;
        private String _formasPago;
        private String _firma;
        private Int32 _status;
        private Int32 _descuentoLicencia;

        [DataMember]
        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public Int32 Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMember]
        public String Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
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
        public Prospecto Prospecto
        {
            get { return _prospecto; }
            set { _prospecto = value; }
        }
        [DataMember]
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
        }
        [DataMember]
        public IList<CotizacionSNDetalle> Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }
        [DataMember]
        public String TiempoImplantacion
        {
            get { return _tiempoImplantacion; }
            set { _tiempoImplantacion = value; }
        }
        [DataMember]
        public String FormasPago
        {
            get { return _formasPago; }
            set { _formasPago = value; }
        }
        [DataMember]
        public String Firma
        {
            get { return _firma; }
            set { _firma = value; }
        }
        [DataMember]
        public Int32 Status
        {
            get { return _status; }
            set { _status = value; }
        }
        [DataMember]
        public Int32 DescuentoLicencia
        {
            get { return _descuentoLicencia; }
            set { _descuentoLicencia = value; }
        }
    }
}
