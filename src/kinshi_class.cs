/*
 * Removes the characters ? | < > / : * and " from a string and returns the result; for example
 * "a:b?c" becomes "abc". The incoming watashi value is ignored.
 */
using System;
using Microsoft.VisualBasic;


namespace tinami {
internal class kinshi_class {
    //禁止文字列削除メソッド
    public string kinshi_kansu(string kinshi, string watashi) {
        //禁止文字
        kinshi = kinshi.Replace("?", "");
        kinshi = kinshi.Replace("|", "");
        kinshi = kinshi.Replace("<", "");
        kinshi = kinshi.Replace(">", "");
        kinshi = kinshi.Replace("/", "");
        kinshi = kinshi.Replace(":", "");
        kinshi = kinshi.Replace("*", "");
        kinshi = kinshi.Replace("\"", "");

        //文字列watashiに返す
        watashi = kinshi;
        return watashi;
    }

} //class
}//namespace
