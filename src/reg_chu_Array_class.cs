/*
 * Collects the first capture group of every match of a pattern (case ignored) into the list the
 * caller passes. Each value is added only once, and first-seen order is kept. An invalid pattern
 * is reported to the form, and the list is returned as it was.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace tinami
{
    public class reg_chu_Array_class
    {
        //デリゲート (リザルトウインドウのメッセージを書く)
        delegate void del_mes(string mes_del, int select);
        Form1 _Form1;
        public reg_chu_Array_class(Form1 form1)
        {
            _Form1 = form1;

        }


        //正規表現で
        public System.Collections.ArrayList reg_chu_kan_Array(string uketori, string uketori2, System.Collections.ArrayList watashi)
        {

            try
            {

                Regex r = new Regex(uketori2, RegexOptions.IgnoreCase);
                for (Match m = r.Match(uketori); m.Success; m = m.NextMatch())
                {
                    /*配列に既に同じものが入っていないかチェックしていります。*/
                    if (!watashi.Contains(m.Groups[1].Value))
                    {
                        // Contains scans the whole list, so each match costs time in proportion to
                        // the list's length. The passed list is changed in place as well as
                        // returned.
                        watashi.Add(m.Groups[1].Value);
                    }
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
