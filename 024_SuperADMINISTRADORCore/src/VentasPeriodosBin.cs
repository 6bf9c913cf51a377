/*
 * Holds one Cantidad for an ArticuloDTO and an EmpresaDTO in one period, given by Periodo, Anio,
 * Mes and a DescPeriodo text, and linked to a ProyeccionesParaPronosticos object. Each property is
 * a plain get/set pair over its field.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{   [Serializable]
    public class VentasPeriodosBin
    {
        long _id;
         /// <summary>
         /// Proyecciones, Empresa and Articulo are object references that stay null until set;
         /// runtime serialization stores them with the record, so their types must be serializable
         /// too.
         /// </summary>
         ProyeccionesParaPronosticos _proyecciones;
        int _periodo;
        EmpresaDTO _empresa;
        int _anio;
        int _mes;
        /// <summary>
        /// Cantidad is stored as set; nothing checks that Mes lies between 1 and 12 or that Periodo
        /// agrees with Anio and Mes.
        /// </summary>
        decimal _cantidad;
        string _descPeriodo;
        ArticuloDTO _articulo;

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
        public decimal Cantidad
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
