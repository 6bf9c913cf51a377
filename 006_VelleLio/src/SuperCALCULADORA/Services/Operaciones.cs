using System;

namespace VelleLio.SuperCALCULADORA.Services
{
    /// <summary>
    /// Stateless helpers. Only Porcentaje, CambiarSigno and Resultado are public, so the arithmetic
    /// methods are reached through Resultado.
    /// </summary>
    class Operaciones
    {
        /// <summary>
        /// Método que resta a - b
        /// </summary>
        /// <param name="a">
        /// Número
        /// </param>
        /// <param name="b">
        /// Número
        /// </param>
        /// <returns>
        /// Resultado
        /// </returns>
        private static double Restar(double a, double b)
        {
            double resul;
            try
            {
                resul = a - b;
                return resul;
            }
            catch (Exception e)
            {
                // -987654321 is the failure value shared with Sumar, Multiplicar, UnoEntreX and
                // RaizCuadrada. Dividir and Potencia use 0 instead.
                return -987654321;
            }
        }

        /// <summary>
        /// Método que suma a + b
        /// </summary>
        /// <param name="a">
        /// Número
        /// </param>
        /// <param name="b">
        /// Número
        /// </param>
        /// <returns>
        /// Resultado
        /// </returns>
        private static double Sumar(double a, double b)
        {
            double resul;
            try
            {
                resul = a + b;
                return resul;
            }
            catch (Exception e)
            {
                return -987654321;
            }
        }

        /// <summary>
        /// Método que multiplica a * b
        /// </summary>
        /// <param name="a">
        /// Número
        /// </param>
        /// <param name="b">
        /// Número
        /// </param>
        /// <returns>
        /// Resultado
        /// </returns>
        private static double Multiplicar(double a, double b)
        {
            double resul;
            try
            {
                resul = a * b;
                return resul;
            }
            catch (Exception e)
            {
                return -987654321;
            }
        }

        /// <summary>
        /// Método que divide a / b (a / 0 = 0)
        /// </summary>
        /// <param name="a">
        /// Numerador
        /// </param>
        /// <param name="b">
        /// Denominador
        /// </param>
        /// <returns>
        /// Resultado
        /// </returns>
        private static double Dividir(double a, double b)
        {
            double resul;
            try
            {
                // A zero denominator yields 0 rather than infinity, so 5 / 0 returns 0, and so
                // does 0 / 0.
                if (b != 0)
                {
                    resul = a / b;
                    return resul;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception e)
            {
                return 0;
            }
        }

        /// <summary>
        /// Método que eleva un número.
        /// </summary>
        /// <param name="a">
        /// Número a elevar
        /// </param>
        /// <param name="b">
        /// Potencia
        /// </param>
        /// <returns>
        /// Resultado
        /// </returns>
        private static double Potencia(double a, double b)
        {
            double resul;
            try
            {
                // Math.Pow does not throw on domain errors. Pow(-8, 0.5) returns NaN, which is
                // passed back as is.
                resul = Math.Pow(a, b);
                return resul;
            }
            catch (Exception e)
            {
                return 0;
            }
        }

        /// <summary>
        /// Método que calcula 1 / x
        /// </summary>
        /// <param name="a">
        /// Número
        /// </param>
        /// <returns>
        /// Resultado.
        /// </returns>
        private static double UnoEntreX(double a)
        {
            double resul;
            try
            {
                // Unlike Dividir, a zero input returns the -987654321 failure value, not 0. An
                // input of 4 gives 0.25.
                if (a != 0)
                {
                    resul = 1 / a;
                    return resul;
                }
                else
                {
                    return -987654321;
                }
            }
            catch (Exception e)
            {
                return -987654321;
            }

        }

        /// <summary>
        /// Método que calcula la raiz cuadrada de x
        /// </summary>
        /// <param name="a">
        /// Número
        /// </param>
        /// <returns>
        /// Resultado
        /// </returns>
        private static double RaizCuadrada(double a)
        {
            double resul;
            try
            {
                // A negative input gives NaN from Math.Sqrt rather than an exception, so the
                // failure value is not returned for it.
                resul = Math.Sqrt(a);
                return resul;
            }
            catch (Exception e)
            {
                return -987654321;
            }
        }

        /// <summary>
        /// Método que calcula el % de x
        /// </summary>
        /// <param name="a">
        /// Porcentaje
        /// </param>
        /// <param name="b">
        /// Número
        /// </param>
        /// <returns>
        /// Resultado
        /// </returns>
        public static double Porcentaje(double a, double b)
        {
            double resul = 0;

            // a is the percentage and b the base. With a = 15 and b = 200 the result is 30.
            resul = b * a / 100;

            return resul;
        }

        /// <summary>
        /// Método que convierte un número en negativo o positivo en caso de que ya sea negativo.
        /// </summary>
        /// <param name="a">
        /// Número Cadena
        /// </param>
        /// <returns>
        /// Número
        /// </returns>
        public static string CambiarSigno(string a)
        {
            string resul;
            try
            {
                // "0." is handed back unchanged, so a fresh entry that carries its decimal point
                // is not negated.
                if (a != "0.")
                {
                    // An empty input makes Substring(-1) throw and a null input makes Length
                    // throw. Both cases end in "Error.".
                    if (a.Substring(a.Length - 1) == ".")
                    {
                        // A trailing point is dropped by the parse and then restored, so "12."
                        // becomes "-12." and an entry in progress keeps its point.
                        double neg = -(Double.Parse(a));

                        resul = neg.ToString() + ".";
                    }
                    else
                    {
                        resul = Convert.ToString(-(Double.Parse(a)));
                    }
                    return resul;
                }
                else
                {
                    return a;
                }
            }
            catch (Exception e)
            {
                return "Error.";
            }
        }

        /// <summary>
        /// Método que lleva a cabo los diferentes cálculos.
        /// </summary>
        /// <param name="a">
        /// Parámetro 1
        /// </param>
        /// <param name="b">
        /// Parámetro 2
        /// </param>
        /// <param name="operador">
        /// Tipo de operación
        /// </param>
        /// <returns>
        /// Resultado
        /// </returns>
        public static double Resultado(double a, double b, string operador)
        {
           
            double resul = 0;
            // Unknown operators leave resul at 0. "¹⁄x" and "√" read only a, and b is ignored for
            // them.
            switch (operador)
            {
                case "+":
                    resul = Sumar(a, b);
                    break;
                case "-":
                    resul = Restar(a, b);
                    break;
                case "*":
                    resul = Multiplicar(a, b);
                    break;
                case "/":
                    resul = Dividir(a, b);
                    break;
                case "¹⁄x":
                    resul = UnoEntreX(a);
                    break;
                case "xⁿ":
                    resul = Potencia(a, b);
                    break;
                case "√":
                    resul = RaizCuadrada(a);
                    break;

            }
            return resul;
        }

    }
}
