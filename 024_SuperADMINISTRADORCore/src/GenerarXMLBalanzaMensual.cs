/*
 * Bundles the parameters for producing a monthly balance XML: company, year, month, an annual
 * flag, a send type, an optional modification date and a number of levels. It is a data contract,
 * and its properties only store their fields.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class GenerarXMLBalanzaMensual 
    {
        #region "Atributos"

        private int _empresa;
        private string _empresaRFC;
        private int _anio;

        private int _mes;

        private bool _anual;

        private string _tipoEnvio;
        /// <summary>
        /// This field is nullable, so a missing modification date is expressed as null rather than
        /// DateTime.MinValue.
        /// </summary>
        private DateTime? _fechaModificacion;

        private int _niveles;       

        #endregion

        #region "Propiedades"

        [DataMember]
        public int Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        /// <summary>
        /// EmpresaRFC has no [DataMember], so it is not part of the contract. A serialized copy
        /// arrives with it null and carries only the numeric Empresa.
        /// </summary>
        public string EmpresaRFC
        {
            get { return _empresaRFC; }
            set { _empresaRFC = value; }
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
        public bool Anual
        {
            get { return _anual; }
            set { _anual = value; }
        }

        [DataMember]
        public string TipoEnvio
        {
            get { return _tipoEnvio; }
            set { _tipoEnvio = value; }
        }

        [DataMember]
        public DateTime? FechaModificacion
        {
            get { return _fechaModificacion; }
            set { _fechaModificacion = value; }
        }

        [DataMember]
        public int Niveles
        {
            get { return _niveles; }
            set { _niveles = value; }
        }
                
        #endregion
    }
}
