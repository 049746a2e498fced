/*
 * Scores how far the columns picked by tor fall from each table row's proportions. Each row
 * becomes proportions, their sum of squares and a weighted spread; the gap between summed squares
 * and picked proportions is divided by the spread and handed to Z.zee_integrate.
 */
using System;

namespace sideClasses
{
    public class OddsEval
    {
        int lines;
        double mew, s;

        double[,] s_table;

        public OddsEval()
        {

        }


        /// <summary>
        /// tor needs one entry per table row, each a valid column index of that row.
        /// </summary>
        public static double eval(int[,] table, byte[] tor)
        {//tablo ve tor girildiğinde skorlar çıakrılacak
            double lin, sum_lin, sum_lin2;
            double[,] olas = new double[table.GetUpperBound(0) + 1, table.GetUpperBound(1) + 1];
            double sum_s2 = 0;
            double twoken_q = 0;
            double lin_many = 0;
            double lin_many2 = 0;
            for (int l = 0; l < table.GetUpperBound(0) + 1; l++)
            {//Menzil satırından başlanarak gidilecek
                sum_lin = 0;
                int sum_many = 0;
                for (int r = 0; r < table.GetUpperBound(1) + 1; r++)
                {//kart satırı
                    if (table[l, r] > 0)
                    {//O menzil için (l) kart satırlarının toplam işleme sokulan kritet sayısı
                        sum_lin += table[l, r];
                        sum_many++;
                    }
                }
                lin = 0;
                sum_lin2 = 0;
                if (sum_lin > 0)
                {
                    for (int r = 0; r < table.GetUpperBound(1) + 1; r++)//olasılıklar hesaplanacak
                    {
                        olas[l, r] = table[l, r] / sum_lin;
                        sum_lin2 += olas[l, r] * olas[l, r];
                    }

                    //skor hesaplanacak
                    for (int r = 0; r < table.GetUpperBound(1) + 1; r++)
                    {
                        if (table[l, r] > 0)
                        {
                            lin += (sum_lin2 - (table[l, r] / sum_lin)) * (sum_lin2 - (table[l, r] / sum_lin)) * (table[l, r] / sum_lin);
                        }
                    }
                }

                sum_s2 += olas[l, tor[l]];
                lin_many += lin;
                lin_many2 += sum_lin2;
                if (sum_many > 1)
                {
                    twoken_q++;
                }

            }
            // Reached for example when each row has a single positive cell or an even split: a row
            // {2, 2} gives p = 0.5 twice, sum_lin2 = 0.5, so every term is 0.
            if (lin_many == 0)
            {
                return 50;
            }
            if (twoken_q > 0)
                lin_many = Math.Sqrt(lin_many);
            // Example: one row {1, 3} with tor = {1}: sum_lin2 = 0.625, lin = 0.046875, square
            // root 0.2165, sum_s2 = 0.75, so zee = -0.125 / 0.2165 ≈ -0.577.
            double zee = (lin_many2 - sum_s2) / lin_many; //formuldeki alttaki kısım karekök oluyordu. 

            return Z.zee_integrate(zee);
        }


    }
}
