/*
 * Catalog entry for a product/service key with id, key, name, a validity start and optional end,
 * two integer tax-inclusion settings and a complement name. All of these are [DataMember]
 * properties of a [DataContract] class.
 */
using System;
using System.Runtime.Serialization;

namespace VelleLio.Infraestructure.Core._33
{
    [DataContract]
    public class c_ClaveProdServ
    {
        #region Atributos
        private int _id;
        private string _clave;
        private string _nombre;
        private DateTime _fechaInicioVigencia;
        /// <summary>
        /// FechaFinVigencia is nullable, unlike the start date, so it can be left unset.
        /// ComplementoIncluir starts null.
        /// </summary>
        private DateTime? _fechaFinVigencia;
        private int _incluirIVATrasladado;
        private int _incluirIEPSTrasladado;
        private string _complementoIncluir; 
        #endregion

        #region Constructor
        public c_ClaveProdServ()
        {
            // New instances get a fixed start-of-validity date, with IncluirIVATrasladado preset
            // to 2 and IncluirIEPSTrasladado to 0. DataContractSerializer does not run
            // constructors, so deserialized objects get these values only from the data.
            FechaInicioVigencia = new DateTime(2017, 08, 14);
            IncluirIVATrasladado = 2;
            IncluirIEPSTrasladado = 0;
        } 
        #endregion

        #region Atributos Privados
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public string Clave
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
        [DataMember]
        public int IncluirIVATrasladado
        {
            get { return _incluirIVATrasladado; }
            set { _incluirIVATrasladado = value; }
        }
        [DataMember]
        public int IncluirIEPSTrasladado
        {
            get { return _incluirIEPSTrasladado; }
            set { _incluirIEPSTrasladado = value; }
        }
        [DataMember]
        public string ComplementoIncluir
        {
            get { return _complementoIncluir; }
            set { _complementoIncluir = value; }
        } 
        #endregion
    }
}
