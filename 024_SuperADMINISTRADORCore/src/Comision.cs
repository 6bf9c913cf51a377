/*
 * Defines a commission scheme: id, key, name, company and branch, a validity date range, per-user
 * or per-profile detail rows, per-article-type rules, generic information, and three behavior
 * flags. Every field is serialized. The ComisionDetalle and ComisionRegla rows point back to their
 * Comision through properties that are not serialized, so serializing a scheme with its rows does
 * not follow those links back to it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class Comision
    {
        private int _id;
        private int _clave;
        private string _nombre;        
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        /// <summary>
        /// Both validity bounds are non-nullable; an unset bound reads as DateTime.MinValue.
        /// </summary>
        private DateTime _fechaVigenciaInicio;
        private DateTime _fechaVigenciaFin;
        private IList<ComisionDetalle> _detalle;
        private IList<ComisionRegla> _reglas;
        private InformacionGenerica _informacionGenerica;
        private bool _descuentaNotaCredito;
        private bool _comisionPorUtilidad;
        private bool _aplicaTodasSucursales;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMember]
        public string Nombre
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
        /// <summary>
        /// No code here checks that FechaVigenciaInicio is not after FechaVigenciaFin; any ordering
        /// rule has to be enforced by the caller.
        /// </summary>
        [DataMember]
        public DateTime FechaVigenciaInicio
        {
            get { return _fechaVigenciaInicio; }
            set { _fechaVigenciaInicio = value; }
        }
        [DataMember]
        public DateTime FechaVigenciaFin
        {
            get { return _fechaVigenciaFin; }
            set { _fechaVigenciaFin = value; }
        }
        /// <summary>
        /// Detalle has no initializer, so it is null on a new instance until assigned.
        /// </summary>
        [DataMember]
        public IList<ComisionDetalle> Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }
        /// <summary>
        /// Reglas, like Detalle, starts null on a new instance.
        /// </summary>
        [DataMember]
        public IList<ComisionRegla> Reglas
        {
            get { return _reglas; }
            set { _reglas = value; }
        }
        [DataMember]
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
        }
        [DataMember]
        public bool DescuentaNotaCredito
        {
            get { return _descuentaNotaCredito; }
            set { _descuentaNotaCredito = value; }
        }
        [DataMember]
        public bool ComisionPorUtilidad
        {
            get { return _comisionPorUtilidad; }
            set { _comisionPorUtilidad = value; }
        }
        /// <summary>
        /// Stored independently of Sucursal; nothing here clears Sucursal when this flag is true.
        /// </summary>
        [DataMember]
        public bool AplicaTodasSucursales
        {
            get { return _aplicaTodasSucursales; }
            set { _aplicaTodasSucursales = value; }
        }
    }
}
