/*
 * Serializable catalog row holding a Patente string and a validity window that starts at
 * FechaInicioVigencia and may end at FechaFinVigencia.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ServiceModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class c_PatenteAduanal
    {
        private int _id;
        private string _patente;
        private DateTime _fechaInicioVigencia;
        private DateTime? _fechaFinVigencia;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public string Patente
        {
            get { return _patente; }
            set { _patente = value; }
        }

        [DataMember]
        public DateTime FechaInicioVigencia
        {
            get { return _fechaInicioVigencia; }
            set { _fechaInicioVigencia = value; }
        }

        /// <summary>
        /// Null leaves the window open-ended. The start date is non-nullable and reads
        /// DateTime.MinValue if never set, and nothing checks that the end comes after the start.
        /// </summary>
        [DataMember]
        public DateTime? FechaFinVigencia
        {
            get { return _fechaFinVigencia; }
            set { _fechaFinVigencia = value; }
        }

        public c_PatenteAduanal()
        {
        }
    }
}
