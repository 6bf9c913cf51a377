/*
 * Holds one sales quantity for a period, tied to a projection, a company, a branch and an article.
 * It is tagged with a year, a month, a period number and a period description. Every member is a
 * plain data-contract property, so Anio, Mes, Periodo and DescPeriodo are stored independently,
 * and nothing here derives one from another.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class VentasPeriodos
    {
        #region Constructor

        public VentasPeriodos()
        {
        }
        #endregion


        /// <summary>
        /// Id is a long rather than an int, unlike the ids of the other classes here.
        /// </summary>
        private long _id;
        private ProyeccionesParaPronosticos _proyecciones;
        private int _periodo;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private int _anio;
        /// <summary>
        /// Anio and Mes are bare ints with no range check, so a month of 0 or 13 is stored as
        /// given.
        /// </summary>
        private int _mes;
        /// <summary>
        /// Cantidad is a decimal, so fractional quantities keep their exact decimal digits.
        /// </summary>
        private Decimal _cantidad;
        private string _descPeriodo;
        private ArticuloDTO _articulo;

        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public ProyeccionesParaPronosticos Proyecciones
        {
            get { return _proyecciones; }
            set { _proyecciones = value; }
        }

        [DataMember]
        public int Periodo
        {
            get { return _periodo; }
            set { _periodo = value; }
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
        public Decimal Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; }
        }

        [DataMember]
        public string DescPeriodo
        {
            get { return _descPeriodo; }
            set { _descPeriodo = value; }
        }

        [DataMember]
        public ArticuloDTO Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }
    }
}
