/*
 * Holds one detail row under the Receta name: branch name, issue date, series-folio text, sale id
 * and total. Its properties are tagged DataMember, but unlike FacturaParcial the class has no
 * DataContract attribute. SerieFolio is stored as one string, not built from parts.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    public class RecetaDetalle
    {
        private string _sucursal;
        private DateTime _emision;
        private string _serieFolio;
        private long _idVenta;
        private decimal _total;

        [DataMember()]
        public string Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        [DataMember()]
        public DateTime Emision
        {
            get { return _emision; }
            set { _emision = value; }
        }
         [DataMember()]
        public string SerieFolio
        {
            get { return _serieFolio; }
            set { _serieFolio = value; }
        }
         [DataMember()]
        public long IdVenta
        {
            get { return _idVenta; }
            set { _idVenta = value; }
        }

         [DataMember()]
         public decimal Total
         {
             get { return _total; }
             set { _total = value; }
         }
    }
}
