/*
 * Holds one ComisionCompraVenta header record: an id, company and branch objects, an integer key,
 * a name, an optional start and end date, and a list of detail rows. Every property is a
 * DataMember over a plain backing field, so the header and its Detalle list serialize together.
 * The empty constructor leaves Empresa, Sucursal and Detalle null, and nothing enforces any rule
 * between the values.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ComisionCompraVenta
    {
        #region Declaraciones
            private int _id;
            private EmpresaDTO _empresa;
            private SucursalDTO _sucursal;
            private int _clave;
            private string _nombre;
            private DateTime? _fechaInicio;
            private DateTime? _fechaFin;
            private IList<ComisionCompraVentaDetalle> _detalle;
        #endregion

        #region Constructores
            public ComisionCompraVenta()
	        {
	        }
        #endregion

        #region Propiedades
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
            public SucursalDTO Sucursal 
            { 
                get { return _sucursal; } 
                set { _sucursal = value; } 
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
            /// <summary>
            /// Both dates are nullable, so either end of the range may be left open. Nothing checks
            /// that FechaInicio falls before FechaFin.
            /// </summary>
            [DataMember]
            public DateTime? FechaInicio 
            { 
                get { return _fechaInicio; } 
                set { _fechaInicio = value; } 
            }
            [DataMember]
            public DateTime? FechaFin 
            { 
                get { return _fechaFin; } 
                set { _fechaFin = value; } 
            }
            /// <summary>
            /// Typed as IList, so any list implementation may be assigned. It stays null until a
            /// caller sets it.
            /// </summary>
            [DataMember]
            public IList<ComisionCompraVentaDetalle> Detalle 
            { 
                get { return _detalle; } 
                set { _detalle = value; } 
            }
        #endregion
    }
}
