/*
 * Describes one detail record with an accounting account string, date, SucursalDTO, an amount and
 * an amount used, a TipoEntregaParcial, a cashier name, a concept and a list of
 * EntregasParcialesaCajaGeneralUtilizado rows. Each property reads or writes its field with no
 * validation or calculation. The list ties this class to EntregasParcialesaCajaGeneralUtilizado,
 * whose Detalle property can point back here. Neither that back reference nor CorteGlobal is a
 * DataMember, so serializing a record with its list never walks back up to the parent.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class DetalleEntregasParcialesaCajaGeneral
    {
        private int _id;
        /// <summary>
        /// Kept as a string, so any account format, including null or empty, is accepted unchanged.
        /// </summary>
        private string _cuentaContable;
        private DateTime _fecha;
        private SucursalDTO _sucursal;
        private decimal _importe;
        /// <summary>
        /// Utilizado is a stored figure, not a sum of DetalleUtilizado. The two can disagree unless
        /// the caller sets them together; for example, items of 30 and 20 do not by themselves make
        /// Utilizado 50.
        /// </summary>
        private decimal _utilizado;
        private TipoEntregaParcial _tipo;
        private string _nombreCajera;
        private string _concepto;
        /// <summary>
        /// Has no initializer, so a new instance has a null list; callers must assign a list before
        /// adding items.
        /// </summary>
        private IList<EntregasParcialesaCajaGeneralUtilizado> _detalleUtilizado;
        private CorteGlobal _corteGlobal;        

        [DataMember]
        public int Id
       {
               get
               {
                  return _id;
               }

               set
               {
                  _id = value;
               }
       }

        [DataMember]
        public string CuentaContable
       {
               get
               {
                  return _cuentaContable;
               }

               set
               {
                  _cuentaContable = value;
               }
       }

        [DataMember]
        public DateTime Fecha
       {
               get
               {
                  return _fecha;
               }

               set
               {
                  _fecha = value;
               }
       }

        [DataMember]
        public SucursalDTO Sucursal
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
        public decimal Importe
       {
               get
               {
                  return _importe;
               }

               set
               {
                  _importe = value;
               }
       }

        [DataMember]
        public decimal Utilizado
       {
               get
               {
                  return _utilizado;
               }

               set
               {
                  _utilizado = value;
               }
       }       

        [DataMember]
        public TipoEntregaParcial Tipo
       {
               get
               {
                  return _tipo;
               }

               set
               {
                  _tipo = value;
               }
       }

        [DataMember]
        public string NombreCajera
       {
               get
               {
                  return _nombreCajera;
               }

               set
               {
                  _nombreCajera = value;
               }
       }

        [DataMember]
        public string Concepto
       {
               get
               {
                  return _concepto;
               }

               set
               {
                  _concepto = value;
               }
       }

        /// <summary>
        /// The list and each item's DataMember properties are serialized. The items' Detalle back
        /// reference is not, so deserialized items have Detalle null even though they sit inside
        /// this record's list.
        /// </summary>
        [DataMember]
        public IList<EntregasParcialesaCajaGeneralUtilizado> DetalleUtilizado
       {
               get
               {
                  return _detalleUtilizado;
               }

               set
               {
                  _detalleUtilizado = value;
               }
       }

        /// <summary>
        /// Left out of the data contract, so it is lost across serialization and comes back null.
        /// </summary>
        public CorteGlobal CorteGlobal
       {
               get
               {
                  return _corteGlobal;
               }

               set
               {
                  _corteGlobal = value;
               }
       }        
    }
}
