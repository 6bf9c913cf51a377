/*
 * Represents a treasury cash movement for one company, branch and treasury account level. It has a
 * date, a start and end date, a total, a list of detail lines and a string of accounts-payable
 * movement ids. The class is marked both [Serializable] and [DataContract], and every property is
 * a data member. No property computes or checks anything.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// [Serializable] lets field-based serializers write the private fields, while
    /// DataContractSerializer uses the [DataMember] properties below. Both views cover the same
    /// eleven values.
    /// </summary>
    [Serializable]
    [DataContract]
    public  class MovimientoEfectivoTesoreria
    {
        #region Campos
        private Int64 _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private CuentaTesoreriaNivel _ct;
        private Int32 _clave;
        private DateTime _fecha;
        private DateTime _fechaInicio;
        private DateTime _fechaFin;        
        /// <summary>
        /// Total is stored, not summed from Detalle, so adding or removing detail lines does not
        /// change it.
        /// </summary>
        private Decimal _total;
        /// <summary>
        /// IdsMovCXP is a single string, not a collection. Its layout is whatever the code that
        /// sets it writes.
        /// </summary>
        private String _idsMovCXP;
        /// <summary>
        /// Detalle starts null, because no list is created here. Code that adds lines must assign a
        /// list first.
        /// </summary>
        private IList<MovimientoEfectivoDetalleTesoreria> _detalle;

        #endregion



        #region Propiedades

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
        public CuentaTesoreriaNivel CT
        {
            get { return _ct; }
            set { _ct = value; }
        }

        [DataMember]
        public Int32 Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        [DataMember]
        public DateTime FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; }
        }

        [DataMember]
        public DateTime FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; }
        }     

        [DataMember]
        public Decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }

        [DataMember]
        public IList<MovimientoEfectivoDetalleTesoreria> Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }

        [DataMember]
        public String IdsMovCXP
        {
            get { return _idsMovCXP; }
            set { _idsMovCXP = value; }
        }

        #endregion

    }
}
