/*
 * Links an article in a company and branch to a TipoBeneficioPuntos, with optional notes, through
 * plain get/set properties.
 */
using System;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// The class has no DataContract attribute, so DataContractSerializer does not use the
    /// DataMember marks to choose members and serializes it as a plain type with its public
    /// read/write properties. No constructor is declared, so references start null and Id starts at
    /// 0.
    /// </summary>
    public class ProductoAcumulaPuntos
    {
        private int _id;
        private EmpresaDTO _Empresa;  
        private SucursalDTO _Sucursal;                         
        private ArticuloDTO _articulo;
        private TipoBeneficioPuntos _tipoBeneficioPuntos;
        private String   _observaciones;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return _Empresa; }
            set { _Empresa = value; }
        }

        
        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _Sucursal; }
            set { _Sucursal = value; }
        }

        [DataMember]
        public ArticuloDTO Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }

        [DataMember]
        public TipoBeneficioPuntos TipoBeneficioPuntos
        {
            get { return _tipoBeneficioPuntos; }
            set { _tipoBeneficioPuntos = value; }
        }

        [DataMember]
        public String  Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }
    }
}
