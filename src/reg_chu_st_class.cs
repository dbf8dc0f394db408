/*
 * Two helpers return the first capture group of the last match of a pattern in a text. They return
 * the caller's fallback when nothing matches or the pattern is invalid; for example, pattern
 * a([0-9]) on "a1 a2" gives "2".
 */
using System;
using System.Text.RegularExpressions;

namespace tinami
{
    public class reg_chu_st_class
    {
        //デリゲート (リザルトウインドウのメッセージを書く)
        delegate void del_mes(string mes_del, int select);
        Form1 _Form1;
        public reg_chu_st_class(Form1 form1)
        {
            _Form1 = form1;

        }


        //正規表現で
        public string reg_chu_kan_single(string uketori, string uketori2, string watashi)
        {

            try
            {

                // Singleline lets . match line breaks, so a pattern can span lines; matching here
                // is case-sensitive.
                Regex r = new Regex(uketori2, RegexOptions.Singleline);
                for (Match m = r.Match(uketori); m.Success; m = m.NextMatch())
                {
                    watashi = m.Groups[1].Value;
                }

                return watashi;
            }
            catch (System.Exception ex)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);

                return watashi;


            }


        }

        public string reg_chu_kan(string uketori, string uketori2, string watashi)
        {

            try
            {

                // Works like reg_chu_kan_single, but case is ignored and . stops at line breaks.
                Regex r = new Regex(uketori2, RegexOptions.IgnoreCase);
                for (Match m = r.Match(uketori); m.Success; m = m.NextMatch())
                {
                    watashi = m.Groups[1].Value;
                }
                return watashi;
            }
            catch (System.Exception ex)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);

                return watashi;


            }


        }

    }
}
