/*
 * Defines Sucursal, a data-contract entity that holds a Sucursal's identity, address, company and
 * catalog links, price lists, accounting and vehicle settings, and builds report strings from
 * them. SucursalVenta is a small name-and-amount pair. Most members are plain get/set wrappers
 * over private fields. The constructor creates an InformacionGenerica object so the report text
 * can append its HTML. DetalleReporteCompleto, CatalogosReporteCompleto, GruposReporteCompleto and
 * EmpresaId recompute their value on every read from the current state and ignore assignments.
 * They carry no DataMember attribute, so DataContractSerializer leaves them out of the contract.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class Sucursal 
    {
        private int _id;
        private int _clave;
        private String _nombre;
        private Direccion _direccion;
        private InformacionGenerica _informacionGenerica;
        private EmpresaDTO _empresa;
        private EmpresaDTO _codigoCatalogoEmpresa;
        private SucursalDTO _codigoCatalogoSucursal;
        private TotalReporte _totalReporte;
        private Boolean _esEmpDom;
        private Boolean _esEmpContacto;
        private Boolean _esCheck;
        private ListaDePrecio _listaDePrecio;
        private ListaDePrecio _listaDePrecioPromocion;
        private string _codigoContable;
        /// <summary>
        /// A single contact kept apart from the Contactos list, exposed through ContactoSC.
        /// </summary>
        private Contacto contactoSC;
        private Boolean _usuarEnSolicitudCompra;
        private string _centroCosto;
        private EmpresaDTO _empresaVehiculo;
        private SucursalDTO _sucursalVehiculo;
        private Boolean _noAgruparEnCorte;
        private ConsignadoA _consignadoA;
        private bool _noAplicaContabilidad;
        private DireccionSAT _direccionCartaPorte;
        /// <summary>
        /// Not created by the constructor, so Contactos is null until assigned;
        /// DetalleReporteCompleto checks for that case.
        /// </summary>
        private IList<Contacto> _contactos;

        #region CONSTRUCTOR
        /// <summary>
        /// Only InformacionGenerica is created here; every other reference stays null. The check
        /// goes through the virtual property, so a derived class's override of it runs during
        /// construction.
        /// </summary>
        public Sucursal()
        {
            if (InformacionGenerica == null)
            {
                InformacionGenerica = new InformacionGenerica();
            }
        }
        #endregion
        #region PROPIEDADES

        [DataMember]
        public bool NoAplicaContabilidad
        {
            get { return _noAplicaContabilidad; }
            set { _noAplicaContabilidad = value; }
        }

        [DataMember]
        public ConsignadoA ConsignadoA
        {
            get { return _consignadoA; }
            set { _consignadoA = value; }
        }

        [DataMember]
        public Boolean NoAgruparEnCorte
        {
            get { return _noAgruparEnCorte; }
            set { _noAgruparEnCorte = value; }
        }

        [DataMember]
        public string CentroCosto
        {
            get { return _centroCosto; }
            set { _centroCosto = value; }
        }

        [DataMember]
        public EmpresaDTO EmpresaVehiculo
        {
            get { return _empresaVehiculo; }
            set { _empresaVehiculo = value; }
        }

        [DataMember]
        public SucursalDTO SucursalVehiculo
        {
            get { return _sucursalVehiculo; }
            set { _sucursalVehiculo = value; }
        }

        [DataMember]
        public string CodigoContable
        {
            get { return _codigoContable; }
            set { _codigoContable = value; }
        }

        [DataMember]
        public Boolean UsuarEnSolicitudCompra
        {
            get { return _usuarEnSolicitudCompra; }
            set { _usuarEnSolicitudCompra = value; }
        }

        [DataMember]
        public Contacto ContactoSC
        {
            get { return contactoSC; }
            set { contactoSC = value; }
        }

        [DataMember]
        public virtual int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public virtual int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMember]
        public virtual String Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        
        [DataMember]
        public virtual Direccion Direccion
        {
                get { return _direccion; }
                set { _direccion = value; }
        }

        [DataMember]
        public DireccionSAT DireccionCartaPorte
        {
            get { return _direccionCartaPorte; }
            set { _direccionCartaPorte = value; }
        }

        [DataMember]
        public virtual EmpresaDTO CodigoCatalogoEmpresa
        {
            get { return _codigoCatalogoEmpresa; }
            set { _codigoCatalogoEmpresa = value; }
        }

        [DataMember]
        public virtual SucursalDTO CodigoCatalogoSucursal
        {
            get { return _codigoCatalogoSucursal; }
            set { _codigoCatalogoSucursal = value; }
        }

        [DataMember]
        public virtual TotalReporte TotalReporte
        {
            get { return _totalReporte; }
            set { _totalReporte = value; }
        }

        [DataMember]
        public virtual InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set
            {
                _informacionGenerica = value;
            }
        }

        [DataMember]
        public virtual EmpresaDTO Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
            }
        }

        [DataMember]
        public Boolean EsEmpDom
        {
            get { return _esEmpDom; }
            set
            {
                _esEmpDom = value;
            }
        }

        [DataMember]
        public Boolean EsEmpContacto
        {
            get { return _esEmpContacto; }
            set
            {
                _esEmpContacto = value;
            }
        }
        
        [DataMember]
        public IList<Contacto> Contactos
        {
            get
            {
                return _contactos;
            }
            set
            {
                _contactos = value;
            }
        }

        [DataMember]
        public Boolean EsCheck
        {
            get { return _esCheck; }
            set
            {
                _esCheck = value;
            }
        }

        [DataMember]
        public ListaDePrecio ListaDePrecio
        {
            get { return _listaDePrecio; }
            set { _listaDePrecio = value; }
        }
                
        [DataMember]
        public ListaDePrecio ListaDePrecioPromocion
        {
            get { return _listaDePrecioPromocion; }
            set { _listaDePrecioPromocion = value; }
        }


        /// <summary>
        /// Builds an HTML fragment wrapped in an Arial 8pt FONT tag. It contains an address block,
        /// then each qualifying contact, then the InformacionGenerica HTML. An address or contact
        /// line gets a trailing br, while a reference line does not. For example, with EsEmpDom
        /// false, address text "A", reference "R", no contacts and InformacionGenerica HTML "I",
        /// the result is the opening tag, then "A&lt;br&gt;RI", then the closing tag.
        /// </summary>
        public string DetalleReporteCompleto
        {
            get {
                System.Text.StringBuilder _detalle = new System.Text.StringBuilder();
                _detalle.Append("<FONT style=\"font-family:Arial;font-size:8pt\" >");


                // The flag chooses the address source: true takes the company's Direccion, and
                // false takes this Sucursal's own Direccion. Only one of the two is ever written.
                if (EsEmpDom)
                {
                    if (Empresa.Direccion != null)
                    {
                        if (Empresa.Direccion.DireccionFormatoReporteSilverHTML.Trim() != "")
                        {
                            _detalle.Append(Empresa.Direccion.DireccionFormatoReporteSilverHTML + "<br>");
                        }
                        if (Empresa.Direccion.ReferenciaFormatoReporte2HTML.Trim() != "")
                        {
                            _detalle.Append(Empresa.Direccion.ReferenciaFormatoReporte2HTML);
                        }
                    }
                }
                else
                {
                    if (Direccion != null)
                    {
                        if (Direccion.DireccionFormatoReporteSilverHTML.Trim() != "")
                        {
                            _detalle.Append(Direccion.DireccionFormatoReporteSilverHTML + "<br>");
                        }
                        if (Direccion.ReferenciaFormatoReporte2HTML.Trim() != "")
                        {
                            _detalle.Append(Direccion.ReferenciaFormatoReporte2HTML);
                        }
                        
                    }
                }

                // A null list adds nothing, and an empty list adds nothing either.
                if (Contactos != null)
                {
                    foreach (Contacto c in Contactos)
                    {
                        // A contact is skipped when its formatted text is blank or exactly equals
                        // the fixed padded literal.
                        if (c.ContactoFormatoReporteHTML.Trim() != "" && c.ContactoFormatoReporteHTML != "      No              ")
                        {
                            _detalle.Append(c.ContactoFormatoReporteHTML + "<br>");
                        }
                    }
                }

                // This relies on the constructor having created InformacionGenerica. Setting that
                // property to null later would make this read fail.
                _detalle.Append(InformacionGenerica.DetalleReporteCompletoHTML);

                _detalle.Append("</FONT>");

                return _detalle.ToString();
            }
            set { }
        }

        /// <summary>
        /// Produces "Emp: x Suc: y" from the two catalog Clave values, or an empty string when
        /// CodigoCatalogoEmpresa is null. For example, Clave 3 and Clave 7 give "Emp: 3 Suc: 7".
        /// </summary>
        public string CatalogosReporteCompleto
        {
            get
            {
                string _catalogos = "";

                if (CodigoCatalogoEmpresa != null)
                {
                    _catalogos += "Emp: " + CodigoCatalogoEmpresa.Clave.ToString() + " Suc: " + CodigoCatalogoSucursal.Clave.ToString() ;
                }

                return _catalogos;
            }
            set { }
        }

        /// <summary>
        /// Joins the TotalReporte Clave and Nombre with a space, so Clave 12 and Nombre "Norte"
        /// give "12 Norte". It returns an empty string when there is no TotalReporte.
        /// </summary>
        public string GruposReporteCompleto
        {
            get
            {
                string _grupo = "";
                
                if (TotalReporte != null)
                {
                    _grupo = string.Format("{0} {1}", TotalReporte.Clave.ToString(), TotalReporte.Nombre);
                }

                return _grupo;
            }
            set { }
        }

        /// <summary>
        /// Returns Empresa.Id as text on each read. Unlike EmpresaNombre in SucursalDTO, there is
        /// no null guard on Empresa.
        /// </summary>
        public string EmpresaId
        {
            get { return Empresa.Id.ToString(); }
            set { }
        }

        /// <summary>
        /// Its backing field is declared just after the property rather than with the other fields
        /// at the top of the class.
        /// </summary>
        [DataMember]
        public string SerieConfirmacionDeposito
        {
            get { return _serieConfirmacionDeposito; }
            set { _serieConfirmacionDeposito = value; }
        }
        string _serieConfirmacionDeposito;
        #endregion
    }

    /// <summary>
    /// Pairs a name with a decimal amount. It is not marked as a DataContract, unlike the other
    /// classes here.
    /// </summary>
    public class SucursalVenta
    {
        private string _nombre;
        private decimal _importe;

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

    }
}
