/*
 * Holds a folio range from FolioDesde to FolioHasta, its validity period from VigDesde to
 * VigHasta, optional NoAprob and AnoAprob, a Consecutivo value, the related
 * SerieFolioComprobanteCompra and an Actualizado flag. Every property is virtual. Each setter
 * stores the value and then passes the property's name to RaisePropertyChange, even when the value
 * is unchanged.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.UI.Core
{
    [DataContract]
    public class FolioCompra : PropertyChange
    {
        #region Atributos
        private int _id;
        private DateTime _vigDesde;
        private DateTime _vigHasta;
        /// <summary>
        /// NoAprob and AnoAprob are nullable, so null means no value was given and stays distinct
        /// from zero.
        /// </summary>
        private long? _noAprob;
        private int? _anoAprob;
        /// <summary>
        /// No setter checks that FolioDesde is at most FolioHasta, that VigDesde precedes VigHasta,
        /// or that Consecutivo lies within the range, so those relations depend on the code that
        /// sets the values.
        /// </summary>
        private long _folioDesde;
        private long _folioHasta;
        private int _consecutivo;
        private SerieFolioComprobanteCompra _serieFolioComprobante;
        private bool _actualizado;

        #endregion

        #region Constructor
        public FolioCompra()
        {
        }
        #endregion

        #region Propiedades (Set y Get)
        public virtual int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        public virtual DateTime VigDesde
        {
            get { return _vigDesde; }
            set { _vigDesde = value; RaisePropertyChange("VigDesde"); }
        }

        public virtual DateTime VigHasta
        {
            get { return _vigHasta; }
            set { _vigHasta = value; RaisePropertyChange("VigHasta"); }
        }

        public virtual long? NoAprob
        {
            get { return _noAprob; }
            set { _noAprob = value; RaisePropertyChange("NoAprob"); }
        }

        public virtual int? AnoAprob
        {
            get { return _anoAprob; }
            set { _anoAprob = value; RaisePropertyChange("AnoAprob"); }
        }

        public virtual long FolioDesde
        {
            get { return _folioDesde; }
            set { _folioDesde = value; RaisePropertyChange("FolioDesde"); }
        }

        public virtual long FolioHasta
        {
            get { return _folioHasta; }
            set { _folioHasta = value; RaisePropertyChange("FolioHasta"); }
        }

        public virtual int Consecutivo
        {
            get { return _consecutivo; }
            set { _consecutivo = value; RaisePropertyChange("Consecutivo"); }
        }

        public virtual SerieFolioComprobanteCompra SerieFolioComprobante
        {
            get { return _serieFolioComprobante; }
            set { _serieFolioComprobante = value; RaisePropertyChange("SerieFolioComprobante"); }
        }

        public virtual bool Actualizado
        {
            get { return _actualizado; }
            set { _actualizado = value; RaisePropertyChange("Actualizado"); }
        }
        #endregion
    }
}
