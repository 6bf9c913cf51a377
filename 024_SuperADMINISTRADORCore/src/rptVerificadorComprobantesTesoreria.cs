/*
 * Carries the parameter set for a report as one serializable object: a name, a start and end date,
 * integer codes for content and ordering, break flags, string filters, optional order-purchase and
 * application dates, and preformatted text for the application dates. Every member is a DataMember
 * backed by a plain field accessor, so all of them survive DataContractSerializer and none is
 * checked, defaulted or computed. In particular, the render strings are stored, not derived from
 * the nullable dates they sit beside, so callers must fill both.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{    
    [DataContract]
    public class rptVerificadorComprobantesTesoreria
    {
        public rptVerificadorComprobantesTesoreria()
        {
        }

        private string _nombreReporte;
        /// <summary>
        /// FechaInicio and FechaFin are non-nullable and default to DateTime.MinValue. Nothing
        /// checks that the end falls on or after the start.
        /// </summary>
        private DateTime _fechaInicio;
        private DateTime _fechaFin;
        /// <summary>
        /// Contenido, OrdenadoPor and Orden are bare Int32 codes; 0 is both the default and a
        /// storable value, so "unset" and "code 0" cannot be told apart.
        /// </summary>
        private Int32 _contenido;
        private Int32 _ordenadoPor;
        private Int32 _orden;
        /// <summary>
        /// Both break flags default to false.
        /// </summary>
        private bool _saltoEmpresa;
        private bool _saltoSucursal;
        private string _empresa;
        private string _sucursal;
        private string _tipoPago;
        private string _chequera;
        private string _folio;
        /// <summary>
        /// EstadoSAT is an Int32 here, while rptComisionesLinea keeps a string under the same name,
        /// so values cannot be copied between the classes without conversion.
        /// </summary>
        private Int32 _estadoSAT;
        private string _proveedor;
        private string _moneda;
        private string _articulo;
        /// <summary>
        /// Subtotal is stored as a string, not a decimal; any numeric parsing or formatting is left
        /// to the consumer.
        /// </summary>
        private string _subtotal;
        private string _cuentaInventario;
        private string _usuarioElabora;
        private string _cuenta;
        private string _ordenCompra;
        /// <summary>
        /// Nullable, so an absent order-purchase date stays null instead of becoming
        /// DateTime.MinValue.
        /// </summary>
        private DateTime? _fechaOrdenCompra;
        /// <summary>
        /// RangoFechas is independent text; changing FechaInicio or FechaFin does not update it.
        /// </summary>
        private string _rangoFechas;
        private string _strWhere;
        /// <summary>
        /// The application-date range is nullable at both ends, so either bound can be left open
        /// with null. No check ties the start to the end.
        /// </summary>
        private DateTime? _fechaAplicacionInicio;
        private DateTime? _fechaAplicacionFin;
        /// <summary>
        /// Unlike the render properties in SaldoCuentaDetalle, these are stored fields with working
        /// setters. They keep whatever text was last assigned, even after the matching date changes
        /// or becomes null.
        /// </summary>
        private string _fechaAplicacionInicioRender;
        private string _fechaAplicacionFinRender;

        [DataMember]
        public string NombreReporte
       {
               get
               {
                  return _nombreReporte;
               }

               set
               {
                  _nombreReporte = value;
               }
       }

        [DataMember]
        public DateTime FechaInicio
       {
               get
               {
                  return _fechaInicio;
               }

               set
               {
                  _fechaInicio = value;
               }
       }

        [DataMember]
        public DateTime FechaFin
       {
               get
               {
                  return _fechaFin;
               }

               set
               {
                  _fechaFin = value;
               }
       }

        [DataMember]
        public Int32 Contenido
       {
               get
               {
                  return _contenido;
               }

               set
               {
                  _contenido = value;
               }
       }

        [DataMember]
        public Int32 OrdenadoPor
       {
               get
               {
                  return _ordenadoPor;
               }

               set
               {
                  _ordenadoPor = value;
               }
       }

        [DataMember]
        public Int32 Orden
       {
               get
               {
                  return _orden;
               }

               set
               {
                  _orden = value;
               }
       }

        [DataMember]
        public bool SaltoEmpresa
       {
               get
               {
                  return _saltoEmpresa;
               }

               set
               {
                  _saltoEmpresa = value;
               }
       }

        [DataMember]
        public bool SaltoSucursal
       {
               get
               {
                  return _saltoSucursal;
               }

               set
               {
                  _saltoSucursal = value;
               }
       }

        [DataMember]
        public string Empresa
       {
               get
               {
                  return _empresa;
               }

               set
               {
                  _empresa = value;
               }
       }

        [DataMember]
        public string Sucursal
       {
               get
               {
                  return _sucursal;
               }

               set
               {
                  _sucursal = value;
               }
       }

        [DataMember]
        public string TipoPago
       {
               get
               {
                  return _tipoPago;
               }

               set
               {
                  _tipoPago = value;
               }
       }

        [DataMember]
        public string Chequera
       {
               get
               {
                  return _chequera;
               }

               set
               {
                  _chequera = value;
               }
       }

        [DataMember]
        public string Folio
       {
               get
               {
                  return _folio;
               }

               set
               {
                  _folio = value;
               }
       }

        [DataMember]
        public Int32 EstadoSAT
       {
               get
               {
                  return _estadoSAT;
               }

               set
               {
                  _estadoSAT = value;
               }
       }

        [DataMember]
        public string Proveedor
       {
               get
               {
                  return _proveedor;
               }

               set
               {
                  _proveedor = value;
               }
       }

        [DataMember]
        public string Moneda
       {
               get
               {
                  return _moneda;
               }

               set
               {
                  _moneda = value;
               }
       }

        [DataMember]
        public string Articulo
       {
               get
               {
                  return _articulo;
               }

               set
               {
                  _articulo = value;
               }
       }

        [DataMember]
        public string Subtotal
       {
               get
               {
                  return _subtotal;
               }

               set
               {
                  _subtotal = value;
               }
       }

        [DataMember]
        public string CuentaInventario
       {
               get
               {
                  return _cuentaInventario;
               }

               set
               {
                  _cuentaInventario = value;
               }
       }

        [DataMember]
        public string UsuarioElabora
       {
               get
               {
                  return _usuarioElabora;
               }

               set
               {
                  _usuarioElabora = value;
               }
       }

        [DataMember]
        public string Cuenta
       {
               get
               {
                  return _cuenta;
               }

               set
               {
                  _cuenta = value;
               }
       }

        [DataMember]
        public string OrdenCompra
       {
               get
               {
                  return _ordenCompra;
               }

               set
               {
                  _ordenCompra = value;
               }
       }

        [DataMember]
        public DateTime? FechaOrdenCompra
       {
               get
               {
                  return _fechaOrdenCompra;
               }

               set
               {
                  _fechaOrdenCompra = value;
               }
       }

        [DataMember]
        public string RangoFechas
       {
               get
               {
                  return _rangoFechas;
               }

               set
               {
                  _rangoFechas = value;
               }
       }

        /// <summary>
        /// Serialized as-is like the other string filters; the class neither builds nor checks it.
        /// </summary>
        [DataMember]
        public string StrWhere
       {
               get
               {
                  return _strWhere;
               }

               set
               {
                  _strWhere = value;
               }
       }

        [DataMember]
        public DateTime? FechaAplicacionInicio
       {
               get
               {
                  return _fechaAplicacionInicio;
               }

               set
               {
                  _fechaAplicacionInicio = value;
               }
       }

        [DataMember]
        public DateTime? FechaAplicacionFin
       {
               get
               {
                  return _fechaAplicacionFin;
               }

               set
               {
                  _fechaAplicacionFin = value;
               }
       }

        /// <summary>
        /// Carries caller-supplied text; the getter returns the field, not a formatted
        /// FechaAplicacionInicio.
        /// </summary>
        [DataMember]
        public string FechaAplicacionInicioRender
       {
               get
               {
                  return _fechaAplicacionInicioRender;
               }

               set
               {
                  _fechaAplicacionInicioRender = value;
               }
       }

        [DataMember]
        public string FechaAplicacionFinRender
       {
               get
               {
                  return _fechaAplicacionFinRender;
               }

               set
               {
                  _fechaAplicacionFinRender = value;
               }
       }
    }
}
