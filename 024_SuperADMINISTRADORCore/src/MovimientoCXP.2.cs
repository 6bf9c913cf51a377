/*
 * Describes the header of a payables movement: the company, branch and policy type it belongs to,
 * its key, date, time, year and month, two sequence counters, concept, comments, and its list of
 * detail lines. Every property has DataMember, so DataContractSerializer writes each of them, and
 * each one just reads or writes its own field. The class declares no constructor, so the detail
 * list and the referenced objects stay null until a caller assigns them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class MovimientoCXP
    {
        private int _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private TipoPoliza _tipoPoliza;
        private int _clave;
        private DateTime _fecha;
        /// <summary>
        /// Anio and Mes are stored apart from Fecha. Nothing here keeps them in step, so code that
        /// changes Fecha must also set the period if the two must agree.
        /// </summary>
        private int _anio;
        private int _mes;
        /// <summary>
        /// Hora is a full DateTime held apart from Fecha; the class does not combine them.
        /// </summary>
        private DateTime _hora;
        private string _concepto;
        private int _consecutivo1;
        private int _consecutivo2;
        private string _comentarios;
        /// <summary>
        /// The detail list is held by reference. The getter returns that same list, so adding or
        /// removing through it changes this movement's details. The setter stores the given list
        /// without copying it.
        /// </summary>
        private IList<MovimientoCXPDetalle> _movimientosCXPDetalles;
        private InformacionGenerica _informacionGenerica;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public string Comentarios
        {
            get { return _comentarios; }
            set { _comentarios = value; }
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
        public IList<MovimientoCXPDetalle> MovimientosCXPDetalles
        {

            get { return _movimientosCXPDetalles; }
            set { _movimientosCXPDetalles = value; }
        }
        [DataMember]
        public TipoPoliza TipoPoliza
        {
            get { return _tipoPoliza; }
            set { _tipoPoliza = value; }
        }
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMember]
        public int Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }
        [DataMember]
        public int Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }
        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        [DataMember]
        public DateTime Hora
        {
            get { return _hora; }
            set { _hora = value; }
        }
        [DataMember]
        public string Concepto
        {
            get { return _concepto; }
            set { _concepto = value; }
        }
        [DataMember]
        public int Consecutivo1
        {
            get { return _consecutivo1; }
            set { _consecutivo1 = value; }
        }
        [DataMember]
        public int Consecutivo2
        {
            get { return _consecutivo2; }
            set { _consecutivo2 = value; }
        }
        [DataMember]
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
        }
    }
}
