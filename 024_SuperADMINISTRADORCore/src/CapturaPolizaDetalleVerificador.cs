/*
 * Declares one serializable detail row with no behaviour. It carries empresa and sucursal
 * identifiers, a Poliza and a Fecha held as text, an Orden, a Cuenta, and separate cargo and abono
 * amounts. Every property stores and returns its field unchanged, and nothing checks one value
 * against another.
 */
using System.ServiceModel;
using NHibernate;
using NHibernate.Criterion;
using System.Runtime.Serialization;
#region Using SuperAdministrador
using SuperADMINISTRADOR.Core;
#endregion Using SuperAdministrador

namespace SuperADMINISTRADOR.Core
{
    #region CapturaPolizaDetalleVerificador
    /// <summary>
    /// Members serialize alphabetically under their property names, and the constructor does not
    /// run on deserialization.
    /// </summary>
    [DataContract()]
    public class CapturaPolizaDetalleVerificador
    {
        #region Constructores
        public CapturaPolizaDetalleVerificador()
        {
        }
        #endregion Constructores

        #region Miembros de Datos

        /// <summary>
        /// Id is a long. Values above int.MaxValue (2,147,483,647) fit here but not in the int Id
        /// fields of the other row classes.
        /// </summary>
        private long _id;
        private int _empresaId;
        private int _empresaClave;
        private string _empresaNombre;
        private string _poliza;
        /// <summary>
        /// Fecha is plain text. It is not parsed or checked, so any string, including an empty one,
        /// is accepted.
        /// </summary>
        private string _fecha;
        private int _orden;
        private string _cuenta;
        /// <summary>
        /// Cargo and abono are separate fields. Nothing here stops both from being non-zero, or
        /// checks that the totals for a Poliza match.
        /// </summary>
        private decimal _importeCargo;
        private decimal _importeAbono;
        private int _sucursalId;
        private int _sucursalClave;
        private string _sucursalNombre;

        #endregion Miembros de Datos

        #region propiedades

        [DataMember()]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember()]
        public int EmpresaId
        {
            get { return _empresaId; }
            set { _empresaId = value; }
        }

        [DataMember()]
        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }

        [DataMember()]
        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }

        [DataMember()]
        public string Poliza
        {
            get { return _poliza; }
            set { _poliza = value; }
        }

        [DataMember()]
        public string Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        [DataMember()]
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }

        [DataMember()]
        public string Cuenta
        {
            get { return _cuenta; }
            set { _cuenta = value; }
        }

        [DataMember()]
        public decimal ImporteCargo
        {
            get { return _importeCargo; }
            set { _importeCargo = value; }
        }

        [DataMember()]
        public decimal ImporteAbono
        {
            get { return _importeAbono; }
            set { _importeAbono = value; }
        }

        [DataMember()]
        public int SucursalId
        {
            get { return _sucursalId; }
            set { _sucursalId = value; }
        }

        [DataMember()]
        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }

        [DataMember()]
        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }

        #endregion propiedades
    }
    #endregion CapturaPolizaDetalleVerificador
}
