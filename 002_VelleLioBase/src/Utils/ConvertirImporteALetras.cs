/*
 * Turns a decimal amount into words for printed documents. Espanol and Ingles each round the
 * absolute value to cents, write the whole part with EnteroEspanol or EnteroIngles, add a sign
 * word, and pass the result and the fraction to Componer, which appends the separator and the
 * cents shaped by the mask. EnteroEspanol splits the number into groups of three digits and writes
 * each with Centena, using Apocopar for the "UN" forms. The English path writes each group with
 * CentenaIngles and its scale word.
 */
using System;
using System.Text;

namespace VelleLio.Base.Utils
{
    /// <summary>
    /// Writes an amount in words (Spanish or English), as documents print it: the whole part in capital letters, then
    /// SeparadorDecimalSalida (the currency, e.g. "PESOS") and the cents with MascaraSalidaDecimal, whose leading zeros
    /// give the digits of the cents and whose rest is written as it is (e.g. "00/100 M.N." gives "50/100 M.N.").
    /// </summary>
    public class ConvertirImporteALetras
    {
        /// <summary>
        /// Spanish writes 0 to 29 as single words, so this table runs to 29 and Centena uses it for
        /// every remainder below 30.
        /// </summary>
        private static readonly string[] Unidades =
        {
            "CERO", "UNO", "DOS", "TRES", "CUATRO", "CINCO", "SEIS", "SIETE", "OCHO", "NUEVE", "DIEZ", "ONCE", "DOCE",
            "TRECE", "CATORCE", "QUINCE", "DIECISÉIS", "DIECISIETE", "DIECIOCHO", "DIECINUEVE", "VEINTE", "VEINTIUNO",
            "VEINTIDÓS", "VEINTITRÉS", "VEINTICUATRO", "VEINTICINCO", "VEINTISÉIS", "VEINTISIETE", "VEINTIOCHO", "VEINTINUEVE"
        };

        /// <summary>
        /// Indexed by tens digit; entries 0 to 2 stay empty because values below 30 come from
        /// Unidades.
        /// </summary>
        private static readonly string[] Decenas =
        {
            "", "", "", "TREINTA", "CUARENTA", "CINCUENTA", "SESENTA", "SETENTA", "OCHENTA", "NOVENTA"
        };

        /// <summary>
        /// Index 1 is "CIENTO" because 101 to 199 use it; exactly 100 is turned into "CIEN" in
        /// Centena.
        /// </summary>
        private static readonly string[] Centenas =
        {
            "", "CIENTO", "DOSCIENTOS", "TRESCIENTOS", "CUATROCIENTOS", "QUINIENTOS", "SEISCIENTOS", "SETECIENTOS",
            "OCHOCIENTOS", "NOVECIENTOS"
        };

        /// <summary>
        /// English has single words only up to nineteen, so CentenaIngles switches to TensEnglish
        /// at 20.
        /// </summary>
        private static readonly string[] UnitsEnglish =
        {
            "ZERO", "ONE", "TWO", "THREE", "FOUR", "FIVE", "SIX", "SEVEN", "EIGHT", "NINE", "TEN", "ELEVEN", "TWELVE",
            "THIRTEEN", "FOURTEEN", "FIFTEEN", "SIXTEEN", "SEVENTEEN", "EIGHTEEN", "NINETEEN"
        };

        private static readonly string[] TensEnglish =
        {
            "", "", "TWENTY", "THIRTY", "FORTY", "FIFTY", "SIXTY", "SEVENTY", "EIGHTY", "NINETY"
        };

        public ConvertirImporteALetras()
        {
            MascaraSalidaDecimal = "00/100";
            SeparadorDecimalSalida = "CON";
        }

        /// <summary>How the cents are written: its leading zeros are the digits, the rest is written as it is.</summary>
        public string MascaraSalidaDecimal { get; set; }

        /// <summary>What goes between the whole part and the cents (the currency's name).</summary>
        public string SeparadorDecimalSalida { get; set; }

        /// <summary>Whether a whole part ending in one says "UN"/"VEINTIÚN" (as before a noun) instead of "UNO".</summary>
        public bool ApocoparUnoParteEntera { get; set; }

        public string Espanol(decimal importe)
        {
            // The sign is dropped before rounding to cents, half away from zero: 12.345 gives
            // 12.35. The sign word is added later from importe.
            decimal valor = Math.Round(Math.Abs(importe), 2, MidpointRounding.AwayFromZero);
            // Truncate gives the whole part; valor - entero is the cents fraction, 0.00 to 0.99.
            long entero = (long)Math.Truncate(valor);
            string letras = EnteroEspanol(entero);
            if (ApocoparUnoParteEntera)
            {
                letras = Apocopar(letras);
            }
            return Componer(importe < 0 ? "MENOS " + letras : letras, valor - entero);
        }

        public string Ingles(decimal importe)
        {
            decimal valor = Math.Round(Math.Abs(importe), 2, MidpointRounding.AwayFromZero);
            long entero = (long)Math.Truncate(valor);
            string letras = EnteroIngles(entero);
            return Componer(importe < 0 ? "MINUS " + letras : letras, valor - entero);
        }

        /// <summary>
        /// Trace for separator "PESOS", mask "0" and fraction 0.25: one digit, round(2.5) away from
        /// zero gives 3, and the result ends in " PESOS 3". A mask without leading zeros is
        /// appended with no cents, and a null or empty mask adds nothing.
        /// </summary>
        private string Componer(string letras, decimal fraccion)
        {
            StringBuilder sb = new StringBuilder(letras);
            if (!string.IsNullOrEmpty(SeparadorDecimalSalida))
            {
                sb.Append(' ').Append(SeparadorDecimalSalida);
            }
            string mascara = MascaraSalidaDecimal ?? string.Empty;
            int digitos = 0;
            while (digitos < mascara.Length && mascara[digitos] == '0')
            {
                digitos++;
            }
            if (mascara.Length > 0)
            {
                sb.Append(' ');
                if (digitos > 0)
                {
                    // With more than two zeros the extra digits are always zero, because valor was
                    // already rounded to two decimals.
                    long centavos = (long)Math.Round(fraccion * (decimal)Math.Pow(10, digitos), MidpointRounding.AwayFromZero);
                    sb.Append(centavos.ToString(new string('0', digitos)));
                }
                sb.Append(mascara.Substring(digitos));
            }
            return sb.ToString();
        }

        /// <summary>
        /// "VEINTIUNO" ends in "UNO" but not in " UNO", so it needs its own rule: "TREINTA Y UNO"
        /// becomes "TREINTA Y UN" and "VEINTIUNO" becomes "VEINTIÚN".
        /// </summary>
        private static string Apocopar(string letras)
        {
            if (letras.EndsWith("VEINTIUNO"))
            {
                return letras.Substring(0, letras.Length - "VEINTIUNO".Length) + "VEINTIÚN";
            }
            if (letras == "UNO" || letras.EndsWith(" UNO"))
            {
                return letras.Substring(0, letras.Length - 1);
            }
            return letras;
        }

        private static string EnteroEspanol(long n)
        {
            if (n == 0)
            {
                return Unidades[0];
            }
            StringBuilder sb = new StringBuilder();
            // For n = 2,345,678,901: milesDeMillones 2, millones 345, miles 678, resto 901, and
            // totalMillones 2345.
            long milesDeMillones = n / 1000000000;
            long millones = (n / 1000000) % 1000;
            long miles = (n / 1000) % 1000;
            long resto = n % 1000;
            long totalMillones = n / 1000000;
            if (totalMillones > 0)
            {
                // Only a millions part of exactly one takes the singular "UN MILLÓN";
                // 1,001,000,000 still goes to the plural branch.
                if (totalMillones == 1)
                {
                    sb.Append("UN MILLÓN");
                }
                else
                {
                    // For totalMillones 2345 this gives "DOS MIL TRESCIENTOS CUARENTA Y CINCO
                    // MILLONES"; 21 millions gives "VEINTIÚN MILLONES", and 2000 millions gives
                    // "DOS MIL MILLONES".
                    string m = milesDeMillones > 0
                        ? (milesDeMillones == 1 ? "MIL" : Apocopar(Centena(milesDeMillones)) + " MIL") + (millones > 0 ? " " + Apocopar(Centena(millones)) : "")
                        : Apocopar(Centena(millones));
                    sb.Append(m).Append(" MILLONES");
                }
            }
            if (miles > 0)
            {
                Separar(sb);
                // One thousand is "MIL", not "UN MIL"; 21,000 becomes "VEINTIÚN MIL" through
                // Apocopar.
                sb.Append(miles == 1 ? "MIL" : Apocopar(Centena(miles)) + " MIL");
            }
            if (resto > 0)
            {
                Separar(sb);
                // The last group is not shortened here; Espanol shortens the whole text only when
                // ApocoparUnoParteEntera is set.
                sb.Append(Centena(resto));
            }
            return sb.ToString();
        }

        /// <summary>1 to 999 in Spanish words.</summary>
        private static string Centena(long n)
        {
            // Only exactly 100 is "CIEN"; 101 goes on to "CIENTO UNO".
            if (n == 100)
            {
                return "CIEN";
            }
            StringBuilder sb = new StringBuilder();
            long c = n / 100;
            long d = n % 100;
            if (c > 0)
            {
                sb.Append(Centenas[c]);
            }
            if (d > 0)
            {
                Separar(sb);
                if (d < 30)
                {
                    sb.Append(Unidades[d]);
                }
                else
                {
                    // For 45: "CUARENTA", then " Y CINCO"; round tens such as 40 get no " Y".
                    sb.Append(Decenas[d / 10]);
                    if (d % 10 > 0)
                    {
                        sb.Append(" Y ").Append(Unidades[d % 10]);
                    }
                }
            }
            return sb.ToString();
        }

        private static string EnteroIngles(long n)
        {
            if (n == 0)
            {
                return UnitsEnglish[0];
            }
            // Index i pairs with 1000 raised to i, so "BILLION" is 10 to the ninth power.
            string[] escalas = { "", " THOUSAND", " MILLION", " BILLION" };
            StringBuilder sb = new StringBuilder();
            for (int i = escalas.Length - 1; i >= 0; i--)
            {
                long divisor = (long)Math.Pow(1000, i);
                // For n = 1,002,003 the groups are 1, 2 and 3, giving "ONE MILLION TWO THOUSAND
                // THREE"; zero groups add no words.
                long grupo = (n / divisor) % 1000;
                if (grupo > 0)
                {
                    Separar(sb);
                    sb.Append(CentenaIngles(grupo)).Append(escalas[i]);
                }
            }
            return sb.ToString();
        }

        private static string CentenaIngles(long n)
        {
            StringBuilder sb = new StringBuilder();
            long c = n / 100;
            long d = n % 100;
            if (c > 0)
            {
                // 342 gives "THREE HUNDRED FORTY-TWO"; no "AND" is inserted.
                sb.Append(UnitsEnglish[c]).Append(" HUNDRED");
            }
            if (d > 0)
            {
                Separar(sb);
                if (d < 20)
                {
                    sb.Append(UnitsEnglish[d]);
                }
                else
                {
                    sb.Append(TensEnglish[d / 10]);
                    if (d % 10 > 0)
                    {
                        sb.Append('-').Append(UnitsEnglish[d % 10]);
                    }
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// A space is added only after existing text, so no result starts with a space.
        /// </summary>
        private static void Separar(StringBuilder sb)
        {
            if (sb.Length > 0)
            {
                sb.Append(' ');
            }
        }
    }
}
