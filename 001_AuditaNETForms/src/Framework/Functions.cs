/*
 * Spells a money amount in Spanish words for invoices: NumeroALetra rounds the amount and splits
 * pesos from cents, then Letras builds the words recursively from the lookup tables by peeling off
 * millions, thousands and hundreds.
 */
using System;

namespace LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer
{
    /// <summary>
    /// General helpers of the suite.
    /// </summary>
    public static class Functions
    {
        /// <summary>
        /// Indexed by the number itself for 0 to 29, since each of these is a single word; the
        /// empty entry at 0 lets a zero remainder add nothing.
        /// </summary>
        static readonly string[] Unidades = { "", "UN", "DOS", "TRES", "CUATRO", "CINCO", "SEIS", "SIETE", "OCHO", "NUEVE", "DIEZ",
            "ONCE", "DOCE", "TRECE", "CATORCE", "QUINCE", "DIECISEIS", "DIECISIETE", "DIECIOCHO", "DIECINUEVE", "VEINTE",
            "VEINTIUN", "VEINTIDOS", "VEINTITRES", "VEINTICUATRO", "VEINTICINCO", "VEINTISEIS", "VEINTISIETE", "VEINTIOCHO", "VEINTINUEVE" };
        /// <summary>
        /// Indexed by the tens digit; the first three entries are not reached, since numbers below
        /// 30 come from Unidades.
        /// </summary>
        static readonly string[] Decenas = { "", "", "", "TREINTA", "CUARENTA", "CINCUENTA", "SESENTA", "SETENTA", "OCHENTA", "NOVENTA" };
        static readonly string[] Centenas = { "", "CIENTO", "DOSCIENTOS", "TRESCIENTOS", "CUATROCIENTOS", "QUINIENTOS", "SEISCIENTOS",
            "SETECIENTOS", "OCHOCIENTOS", "NOVECIENTOS" };

        /// <summary>
        /// The amount in words as Mexican invoices write it: 1234.5 gives
        /// "MIL DOSCIENTOS TREINTA Y CUATRO PESOS 50/100 M.N.".
        /// </summary>
        public static string NumeroALetra(double Numero)
        {
            // The sign is dropped, so -5 and 5 give the same words, and rounding to two places
            // first makes the cent split below exact.
            decimal Valor = Math.Round(Math.Abs((decimal)Numero), 2);
            long Entero = (long)decimal.Truncate(Valor);
            // For 1234.5: Valor is 1234.50, Entero is 1234 and Centavos is 50.
            int Centavos = (int)((Valor - Entero) * 100);
            // Whole millions take DE: 2000000 gives DOS MILLONES DE PESOS, but 2000001 gives plain
            // PESOS.
            string Moneda = Entero == 1 ? "PESO" : (Entero >= 1000000 && Entero % 1000000 == 0 ? "DE PESOS" : "PESOS");
            return string.Format("{0} {1} {2:00}/100 M.N.", Entero == 0 ? "CERO" : Letras(Entero), Moneda, Centavos);
        }

        /// <summary>A whole number below a billion of billions in words.</summary>
        static string Letras(long Numero)
        {
            if (Numero < 30)
                return Unidades[Numero];
            if (Numero < 100)
                return Decenas[Numero / 10] + (Numero % 10 > 0 ? " Y " + Unidades[Numero % 10] : "");
            if (Numero == 100)
                return "CIEN";
            if (Numero < 1000)
                return (Centenas[Numero / 100] + " " + Letras(Numero % 100)).Trim();
            if (Numero < 1000000)
                return ((Numero / 1000 == 1 ? "MIL" : Letras(Numero / 1000) + " MIL") + " " + Letras(Numero % 1000)).Trim();
            return ((Numero / 1000000 == 1 ? "UN MILLON" : Letras(Numero / 1000000) + " MILLONES") + " " + Letras(Numero % 1000000)).Trim();
        }
    }
}
