/*
 * Plain record of an id, a VigDesde–VigHasta validity range, three strings, a counter and a flag,
 * each behind a virtual property over its own private field. SerieFolioDocumentoTRANS keeps a list
 * of these in HistCSD, and its ObtenerCSDVigente picks the one whose range contains a given day.
 */
using System;

namespace VelleLio.Infraestructure.Core
{
    public class CSDTRASN
    {
        #region members
        private int _id;
        /// <summary>
        /// ObtenerCSDVigente compares both bounds inclusively against midnight of the day it is
        /// asked about. A VigDesde carrying a time after midnight therefore does not match its own
        /// first day, while any time on VigHasta's day still matches.
        /// </summary>
        private DateTime _vigDesde;
        private DateTime _vigHasta;
        private string _noSerie;
        private string _rutaCer;
        private string _rutaKey;
        private string _contrasena;
        private int _consecutivo;
        private bool _actualizado;
        #endregion

        #region Properties
        public virtual int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public virtual DateTime VigDesde
        {
            get { return _vigDesde; }
            set { _vigDesde = value; }
        }
        public virtual DateTime VigHasta
        {
            get { return _vigHasta; }
            set { _vigHasta = value; }
        }
        public virtual string NoSerie
        {
            get { return _noSerie; }
            set { _noSerie = value; }

        }
        public virtual string RutaCer
        {
            get { return _rutaCer; }
            set { _rutaCer = value; }

        }
        public virtual string RutaKey
        {
            get { return _rutaKey; }
            set { _rutaKey = value; }

        }
        public virtual string Contrasena
        {
            get { return _contrasena; }
            set { _contrasena = value; }
        }

        public virtual int Consecutivo 
        {
            get { return _consecutivo; }
            set { _consecutivo = value; }
        }
        public virtual bool Actualizado
        {
            get { return _actualizado; }
            set { _actualizado = value; }
        }
        #endregion
    }
}
