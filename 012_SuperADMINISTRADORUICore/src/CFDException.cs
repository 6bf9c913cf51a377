/*
 * Exception carrying a message plus an integer NumeroError, which is 0 when the constructor is
 * called without it and can be changed later through its setter.
 */
using System;
using System.Windows;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CFDException : Exception
    {
        private int _numeroError;

        public int NumeroError
        {
            get { return _numeroError; }
            set { _numeroError = value; }
        }

        public CFDException(string strMessage, int numeroError = 0) :
            base(strMessage)
        {
            _numeroError = numeroError;
        }
    }
}
