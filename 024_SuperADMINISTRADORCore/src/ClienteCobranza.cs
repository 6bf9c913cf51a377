/*
 * Represents a customer seen for collection: the company and branch it belongs to, its key, name,
 * address and phone, the assigned seller, its balance, and six flags for the weekdays Monday to
 * Saturday. DiaAgrupador and OrdenAgrupador are plain strings stored next to the flags, and
 * nothing here computes them from the flags. The class derives from EntidadBase and adds only
 * fields and pass-through properties. Every property is a DataMember, and instances are gathered
 * in ListaClienteCobranza.
 */
using System;
using VelleLio.Infraestructure;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Members inherited from EntidadBase are not declared here, so whether they serialize depends
    /// on that type's own attributes.
    /// </summary>
    [DataContract]
    public class ClienteCobranza : EntidadBase
    {
        #region Declaracion de variables miembro
            /// <summary>
            /// Company and branch each come as keys and names. SucursalId and SucursalClave are
            /// distinct integers, so code matching a branch must use the one its source provides.
            /// </summary>
            private int _empresaClave;
            private string _empresaNombre;
            private int _sucursalId;
            private int _sucursalClave;
            private string _sucursalNombre;
            private int _clave;
            private string _nombre;
            private string _direccionCalle;
            /// <summary>
            /// The street number is an integer, so a value such as 12B cannot be stored, and an
            /// unset number reads 0.
            /// </summary>
            private int _direccionNumero;
            /// <summary>
            /// The phone is stored as free text, so formatting, spaces and prefixes are kept
            /// exactly as given.
            /// </summary>
            private string _telefono;
            private string _colonia;
            private string _ciudad;
            /// <summary>
            /// There are six weekday flags, Monday through Saturday, and each is false until set.
            /// There is no Sunday flag, and nothing here requires at least one flag to be true.
            /// </summary>
            private Boolean _lunesC;
            private Boolean _martesC;
            private Boolean _miercolesC;
            private Boolean _juevesC;
            private Boolean _viernesC;
            private Boolean _sabadoC;
            private int _vendedorClave;
            private string _vendedorNombre;
            /// <summary>
            /// The grouping and ordering labels are kept as strings, so any sort on OrdenAgrupador
            /// is textual. For example, "10" sorts before "9" unless the caller pads or converts
            /// the value.
            /// </summary>
            private string _diaAgrupador;
            private string _ordenAgrupador;
            /// <summary>
            /// The balance is a decimal with a default of 0. This type neither sums documents nor
            /// checks the sign, so a negative amount is stored as given.
            /// </summary>
            private decimal _saldo;
        #endregion

        #region Propiedades
            /// <summary>
            /// Every property below passes straight through to its field. Assigning null to a
            /// string member leaves it null rather than empty.
            /// </summary>
            [DataMember]
            public Int32 EmpresaClave
            {
                get
                {
                    return _empresaClave;
                }

                set
                {
                    _empresaClave = value;
                }
            }
            [DataMember]
            public String EmpresaNombre
            {
                get
                {
                    return _empresaNombre;
                }

                set
                {
                    _empresaNombre = value;
                }
            }
            [DataMember]
            public Int32 SucursalId
            {
                get
                {
                    return _sucursalId;
                }

                set
                {
                    _sucursalId = value;
                }
            }
            [DataMember]
            public Int32 SucursalClave
            {
                get
                {
                    return _sucursalClave;
                }

                set
                {
                    _sucursalClave = value;
                }
            }

            [DataMember]
            public String SucursalNombre
            {
                get
                {
                    return _sucursalNombre;
                }

                set
                {
                    _sucursalNombre = value;
                }
            }
            /// <summary>
            /// The customer key is an integer distinct from the company and branch keys, and its
            /// uniqueness is not enforced here.
            /// </summary>
            [DataMember]
            public Int32 Clave
            {
                get
                {
                    return _clave;
                }

                set
                {
                    _clave = value;
                }
            }
            /// <summary>
            /// Name, street, colony and city are separate strings, so any full address line must be
            /// assembled by the caller.
            /// </summary>
            [DataMember]
            public String Nombre
            {
                get
                {
                    return _nombre;
                }

                set
                {
                    _nombre = value;
                }
            }
            [DataMember]
            public String DireccionCalle
            {
                get
                {
                    return _direccionCalle;
                }

                set
                {
                    _direccionCalle = value;
                }
            }
            [DataMember]
            public Int32 DireccionNumero
            {
                get
                {
                    return _direccionNumero;
                }

                set
                {
                    _direccionNumero = value;
                }
            }
            [DataMember]
            public String Telefono
            {
                get
                {
                    return _telefono;
                }

                set
                {
                    _telefono = value;
                }
            }
            [DataMember]
            public String Colonia
            {
                get
                {
                    return _colonia;
                }

                set
                {
                    _colonia = value;
                }
            }
            [DataMember]
            public String Ciudad
            {
                get
                {
                    return _ciudad;
                }

                set
                {
                    _ciudad = value;
                }
            }
            [DataMember]
            public Boolean LunesC
            {
                get
                {
                    return _lunesC;
                }

                set
                {
                    _lunesC = value;
                }
            }
            [DataMember]
            public Boolean MartesC
            {
                get
                {
                    return _martesC;
                }

                set
                {
                    _martesC = value;
                }
            }
            [DataMember]
            public Boolean MiercolesC
            {
                get
                {
                    return _miercolesC;
                }

                set
                {
                    _miercolesC = value;
                }
            }
            [DataMember]
            public Boolean JuevesC
            {
                get
                {
                    return _juevesC;
                }

                set
                {
                    _juevesC = value;
                }
            }
            [DataMember]
            public Boolean ViernesC
            {
                get
                {
                    return _viernesC;
                }

                set
                {
                    _viernesC = value;
                }
            }
            [DataMember]
            public Boolean SabadoC
            {
                get
                {
                    return _sabadoC;
                }

                set
                {
                    _sabadoC = value;
                }
            }
            /// <summary>
            /// The seller key and name are independent values, so changing one does not update the
            /// other.
            /// </summary>
            [DataMember]
            public Int32 VendedorClave
            {
                get
                {
                    return _vendedorClave;
                }

                set
                {
                    _vendedorClave = value;
                }
            }
            [DataMember]
            public String VendedorNombre
            {
                get
                {
                    return _vendedorNombre;
                }

                set
                {
                    _vendedorNombre = value;
                }
            }
            [DataMember]
            public String DiaAgrupador
            {
                get
                {
                    return _diaAgrupador;
                }

                set
                {
                    _diaAgrupador = value;
                }
            }
            [DataMember]
            public String OrdenAgrupador
            {
                get
                {
                    return _ordenAgrupador;
                }

                set
                {
                    _ordenAgrupador = value;
                }
            }
            /// <summary>
            /// A decimal keeps amounts such as 1234.50 exact, without the rounding a binary
            /// floating type would add when balances are summed later.
            /// </summary>
            [DataMember]
            public Decimal Saldo
            {
                get
                {
                    return _saldo;
                }

                set
                {
                    _saldo = value;
                }
            }
        #endregion
    }
}
