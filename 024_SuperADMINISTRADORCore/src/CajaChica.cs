/*
 * Carries one CajaChica record as a data contract: its company and branch, its TipoCajaChica, a
 * decimal Saldo and a list of detail lines. The date is stored twice, once as Fecha and once as
 * separate Anio, Mes and Dia numbers. Every field is a DataMember, so all of it, including the
 * detail list, is written out when serialized. The class does no computation; it only stores what
 * callers put in it.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CajaChica
    {
        #region Atributos
        private int _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private TipoCajaChica _tipoCajaChica;
        private int _anio;
        private int _mes;
        private int _dia;
        private DateTime _fecha;
        private decimal _saldo;
        private IList<CajaChicaDetalle> _detalle;

        #endregion Atributos

        #region Propiedades
        
        [DataMember]
        public int Id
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
        public TipoCajaChica TipoCajaChica
        {
            get { return _tipoCajaChica; }
            set { _tipoCajaChica = value; }
        }

        /// <summary>
        /// Anio, Mes and Dia are stored apart from Fecha, and nothing here keeps them in step.
        /// Setting Fecha leaves Mes and Dia holding whatever they held before.
        /// </summary>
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
        public int Dia
        {
            get { return _dia; }
            set { _dia = value; }
        }

        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        [DataMember]
        public decimal Saldo
        {
            get { return _saldo; }
            set { _saldo = value; }
        }

        /// <summary>
        /// Starts null, not empty, so code that adds lines must assign a list first.
        /// </summary>
        [DataMember]
        public IList<CajaChicaDetalle> Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }
        #endregion Propiedades
    }
}
