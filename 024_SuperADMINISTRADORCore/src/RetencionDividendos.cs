/*
 * Models the dividend block of a retention record as two data contracts. RetencionDividendos is
 * the container with Id, Version, a RetencionDividOUtil part and a RetencionRemanente part, and
 * RetencionDividOUtil holds the Mont amounts with their type fields. Creating a
 * RetencionDividendos with new sets Version to "1.0" and attaches an empty RetencionDividOUtil,
 * while Remanente stays null.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class RetencionDividOUtil
    {
        private int _id;
        private TipoDividendo _tipoDividendo;
        /// <summary>
        /// TipoSocDistrDivEnt holds an object while TipoSocDistrDiv further down holds a string;
        /// they are separate members, and setting one does not change the other.
        /// </summary>
        private TipoSocDistrDiv _tipoSocDistrDivEnt;
        private string _cveTipDivOUtil;
        /// <summary>
        /// All Mont amounts are decimal and default to 0; the class neither sums them nor checks
        /// their signs.
        /// </summary>
        private decimal _montISRAcredRetMexico;
        private decimal _montISRAcredRetExtranjero;
        private decimal _montRetExtDivExt;
        private string _tipoSocDistrDiv;
        private decimal _montISRAcredNal;
        private decimal _montDivAcumNal;
        private decimal _montDivAcumExt;

        public RetencionDividOUtil()
        {
        }

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public TipoDividendo TipoDividendo
        {
            get { return _tipoDividendo; }
            set { _tipoDividendo = value; }
        }

        [DataMember]
        public TipoSocDistrDiv TipoSocDistrDivEnt
        {
            get { return _tipoSocDistrDivEnt; }
            set { _tipoSocDistrDivEnt = value; }
        }

        [DataMember]
        public string CveTipDivOUtil
        {
            get { return _cveTipDivOUtil; }
            set { _cveTipDivOUtil = value; }
        }

        [DataMember]
        public decimal MontISRAcredRetMexico
        {
            get { return _montISRAcredRetMexico; }
            set { _montISRAcredRetMexico = value; }
        }

        [DataMember]
        public decimal MontISRAcredRetExtranjero
        {
            get { return _montISRAcredRetExtranjero; }
            set { _montISRAcredRetExtranjero = value; }
        }

        [DataMember]
        public decimal MontRetExtDivExt
        {
            get { return _montRetExtDivExt; }
            set { _montRetExtDivExt = value; }
        }

        [DataMember]
        public string TipoSocDistrDiv
        {
            get { return _tipoSocDistrDiv; }
            set { _tipoSocDistrDiv = value; }
        }

        [DataMember]
        public decimal MontISRAcredNal
        {
            get { return _montISRAcredNal; }
            set { _montISRAcredNal = value; }
        }

        [DataMember]
        public decimal MontDivAcumNal
        {
            get { return _montDivAcumNal; }
            set { _montDivAcumNal = value; }
        }

        [DataMember]
        public decimal MontDivAcumExt
        {
            get { return _montDivAcumExt; }
            set { _montDivAcumExt = value; }
        }
    }

    [DataContract]
    public class RetencionDividendos
    {
        private int _id;
        private string _version;
        private RetencionDividOUtil _dividOUtil;
        private RetencionRemanente _remanente;

        public RetencionDividendos()
        {
            // DataContractSerializer does not run constructors when it deserializes, so Version
            // "1.0" and the default DividOUtil apply only to objects built with new; a
            // deserialized object keeps whatever the payload had.
            this.Version = "1.0";

            // On a fresh object the field is always null here, so every instance created with new
            // gets its own empty RetencionDividOUtil; Remanente is not given one.
            if (this.DividOUtil == null)
            {
                this.DividOUtil = new RetencionDividOUtil();
            }
        }

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        [DataMember]
        public RetencionDividOUtil DividOUtil
        {
            get { return _dividOUtil; }
            set { _dividOUtil = value; }
        }

        [DataMember]
        public RetencionRemanente Remanente
        {
            get { return _remanente; }
            set { _remanente = value; }
        }
    }
}
