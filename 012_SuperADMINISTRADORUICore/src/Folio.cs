/*
 * Defines Folio and ListaFolio, an observable list of Folio. A Folio is one range of folios with
 * its validity dates, an approval number and year, a lower and upper folio, a running counter, a
 * path string, a series link and an updated flag. Every property is virtual and marked
 * IgnoreDataMember, so data-contract serialization skips it. Each setter stores the field before
 * calling RaisePropertyChange with the property's name. The nullable fields let an unset value
 * stay null instead of reading as zero.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.UI.Core
{
    public class Folio : PropertyChange
    {
        private int _id;
        /// <summary>
        /// Bounds of the validity window; either one may be null when not yet given.
        /// </summary>
        private DateTime? _vigDesde;
        private DateTime? _vigHasta;
        private long? _noAprob;
        private int? _anoAprob;
        /// <summary>
        /// Lower and upper folio of the range; both stay null until assigned, unlike _consecutivo,
        /// which starts at 0.
        /// </summary>
        private long? _folioDesde;
        private long? _folioHasta;
        private int _consecutivo;
        private string _rutaCBB;
        private SerieFolioDocumento _serieFolioDocto;
        private Boolean _actualizado;

        public Folio() { }

        [IgnoreDataMember]
        public virtual int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }


        [IgnoreDataMember]
        public virtual string RutaCBB
        {
            get { return _rutaCBB; }
            set
            {
                _rutaCBB = value;
                RaisePropertyChange("RutaCBB");
            }
        }

        [IgnoreDataMember]
        public virtual DateTime? VigDesde
        {
            get { return _vigDesde; }
            set
            {
                _vigDesde = value;
                RaisePropertyChange("VigDesde");
            }
        }

        [IgnoreDataMember]
        public virtual DateTime? VigHasta
        {
            get { return _vigHasta; }
            set
            {
                _vigHasta = value;
                RaisePropertyChange("VigHasta");
            }
        }

        [IgnoreDataMember]
        public virtual long? NoAprob
        {
            get { return _noAprob; }
            set
            {
                _noAprob = value;
                RaisePropertyChange("NoAprob");
            }
        }

        [IgnoreDataMember]
        public virtual int? AnoAprob
        {
            get { return _anoAprob; }
            set
            {
                _anoAprob = value;
                RaisePropertyChange("AnoAprob");
            }
        }

        [IgnoreDataMember]
        public virtual long? FolioDesde
        {
            get { return _folioDesde; }
            set
            {
                _folioDesde = value;
                RaisePropertyChange("FolioDesde");
            }
        }

        [IgnoreDataMember]
        public virtual long? FolioHasta
        {
            get { return _folioHasta; }
            set
            {
                _folioHasta = value;
                RaisePropertyChange("FolioHasta");
            }
        }

        [IgnoreDataMember]
        public virtual int Consecutivo
        {
            get { return _consecutivo; }
            set
            {
                _consecutivo = value;
                RaisePropertyChange("Consecutivo");
            }
        }

        [IgnoreDataMember]
        public virtual SerieFolioDocumento SerieFolioDocto
        {
            get { return _serieFolioDocto; }
            set
            {
                _serieFolioDocto = value;
                RaisePropertyChange("SerieFolioDocto");
            }
        }

        [IgnoreDataMember]
        public virtual Boolean Actualizado
        {
            get { return _actualizado; }
            set
            {
                _actualizado = value;
                RaisePropertyChange("Actualizado");
            }
        }
    }

    /// <summary>
    /// ObservableCollection raises collection-change events on add, remove and replace; edits
    /// inside a Folio reach listeners only through that item's own RaisePropertyChange calls.
    /// </summary>
    public class ListaFolio : System.Collections.ObjectModel.ObservableCollection<Folio> { }
}
