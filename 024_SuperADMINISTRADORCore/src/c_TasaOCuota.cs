/*
 * Serializable catalog row for a rate entry: a RangoFijo string, a minimum and maximum value,
 * Impuesto and Factor strings, Traslado and Retencion numbers, and a validity window.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ServiceModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class c_TasaOCuota
    {
        private int _id;
        private string _rangoFijo;
        /// <summary>
        /// ValorMinimo and ValorMaximo are stored independently. Nothing checks that the minimum
        /// does not exceed the maximum or that any value lies between them.
        /// </summary>
        private decimal _valorMinimo;
        private decimal _valorMaximo;
        private string _impuesto;
        private string _factor;
        /// <summary>
        /// Traslado and Retencion are ints rather than booleans, so values other than 0 and 1 are
        /// accepted as given.
        /// </summary>
        private int _traslado;
        private int _retencion;
        private DateTime _fechaInicioVigencia;
        /// <summary>
        /// Null means the validity has no end. FechaInicioVigencia is non-nullable and defaults to
        /// DateTime.MinValue.
        /// </summary>
        private DateTime? _fechaFinVigencia;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public string RangoFijo
        {
            get { return _rangoFijo; }
            set { _rangoFijo = value; }
        }

        [DataMember]
        public decimal ValorMinimo
        {
            get { return _valorMinimo; }
            set { _valorMinimo = value; }
        }

        [DataMember]
        public decimal ValorMaximo
        {
            get { return _valorMaximo; }
            set { _valorMaximo = value; }
        }

        [DataMember]
        public string Impuesto
        {
            get { return _impuesto; }
            set { _impuesto = value; }
        }

        [DataMember]
        public string Factor
        {
            get { return _factor; }
            set { _factor = value; }
        }

        [DataMember]
        public int Traslado
        {
            get { return _traslado; }
            set { _traslado = value; }
        }

        [DataMember]
        public int Retencion
        {
            get { return _retencion; }
            set { _retencion = value; }
        }

        [DataMember]
        public DateTime FechaInicioVigencia
        {
            get { return _fechaInicioVigencia; }
            set { _fechaInicioVigencia = value; }
        }

        [DataMember]
        public DateTime? FechaFinVigencia
        {
            get { return _fechaFinVigencia; }
            set { _fechaFinVigencia = value; }
        }

        public c_TasaOCuota()
        {
        }
    }
}
