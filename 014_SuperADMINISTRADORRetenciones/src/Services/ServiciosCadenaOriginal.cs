/*
 * Builds a pipe-delimited string from a list of values. GenerarCadenaOriginal skips null or empty
 * entries, normalizes each remaining one with FixItemCadenaOrigina, then joins them with "|"
 * inside a leading and trailing "||". ObtDec separately formats decimals as text.
 */
using VelleLio.Base;
using SuperADMINISTRADOR.Retenciones.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace SuperADMINISTRADOR.Retenciones.Services
{
    public static class ServiciosCadenaOriginal
    {
        public static string GenerarCadenaOriginal(List<string> ValoresCadena)
        {
            List<string> ListaCadenaDepurada = new List<string>();
            foreach (string _item in ValoresCadena)
            {
                if (!string.IsNullOrEmpty(_item))
                {
                    ListaCadenaDepurada.Add(FixItemCadenaOrigina(_item));
                }
            }
            // For example, ["A  B", "", "x|y"] yields "||A B|xy||". An empty list yields "||||".
            return string.Format("||{0}||", string.Join("|", ListaCadenaDepurada.ToArray()));
        }

        public static string FixItemCadenaOrigina(string item)
        {
            char tabulador = Convert.ToChar(9);
                       
            // Splitting only on spaces and dropping the empty pieces collapses runs of spaces into
            // one, so "A   B" becomes "A B".
            string[] cadenaS = item.Trim().Split(' ');
            
            List<string> lista = new List<string>();
            foreach (string s in cadenaS )
            {
                if (!string.IsNullOrEmpty(s))
                {
                    lista.Add(s);
                }
            }
            item = string.Join(" ",lista.ToArray());

            return item.Trim().Replace("|", "").Replace(tabulador, ' ').Replace(Environment.NewLine, " ");
        }

        public static string ObtDec(decimal numero)
        {
            string numDec = "0.00";

            if (numero != 0)
            {
                // Keeps at least two and at most six decimals, so 1.5 gives "1.50" and 1.2345678
                // rounds to "1.234568".
                numDec = numero.ToString("0.00####");
            }

            return numDec;
        }
    }
}
