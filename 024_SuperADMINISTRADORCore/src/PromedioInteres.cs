/*
 * Groups interest-average data under an id, a company, a numeric key and a name, with a list of
 * PromedioInteresDetalle lines. Every property is a data contract member and maps straight to its
 * field.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class PromedioInteres
    {
        #region Miembros
        private int _id;
        private EmpresaDTO _empresa;
        private int _clave;
        private string _nombre;
        private IList<PromedioInteresDetalle> _detalle;
        #endregion

        /// <summary>
        /// The constructor leaves Detalle null, so callers must assign a list before adding lines
        /// to a new instance.
        /// </summary>
        public PromedioInteres()
        {

        }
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
        public int Clave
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
        public IList<PromedioInteresDetalle> Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }
    }
}
