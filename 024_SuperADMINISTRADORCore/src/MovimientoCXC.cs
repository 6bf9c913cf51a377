/*
 * Represents one movement header: its Empresa and Sucursal, a TipoPoliza, a Clave, date fields, a
 * Concepto and two consecutive numbers, with its lines held in MovimientosCXCDetalles. Every
 * property is a data member, so header and detail list serialize together. No constructor is
 * declared, so only the implicit parameterless one exists and every field starts at its default.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core 
{
    [DataContract]
    public class MovimientoCXC
    {
        private int _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private TipoPoliza _tipoPoliza;
        private int _clave;
        private DateTime _fecha;
        /// <summary>
        /// Anio and Mes are stored apart from Fecha and nothing here derives them, so a Fecha in
        /// March can sit beside Anio 0 and Mes 0 until a caller sets them.
        /// </summary>
        private int _anio;
        private int _mes;
        /// <summary>
        /// Hora is a full DateTime kept next to Fecha; when unset it is DateTime.MinValue,
        /// 01/01/0001 00:00.
        /// </summary>
        private DateTime _hora;
        private string _concepto;
        /// <summary>
        /// Both consecutive numbers default to 0 and are assigned by callers; nothing here
        /// increments them.
        /// </summary>
        private int _consecutivo1;
        private int _consecutivo2;
        /// <summary>
        /// Starts null, so callers must assign a list before adding details.
        /// </summary>
        private IList<MovimientoCXCDetalle> _movimientosCXCDetalles;
        private InformacionGenerica _informacionGenerica;
        /// <summary>
        /// False unless set.
        /// </summary>
        private bool _mostrarComprobantes;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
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
        public IList<MovimientoCXCDetalle> MovimientosCXCDetalles
        {
            get { return _movimientosCXCDetalles; }
            set { _movimientosCXCDetalles = value; }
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
        public bool MostrarComprobantes
        {
            get { return _mostrarComprobantes; }
            set { _mostrarComprobantes = value; }
        }
    }
}
