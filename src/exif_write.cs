using System;
using System.IO;
using System.Text.RegularExpressions;

namespace tinami
{
/// <summary>
/// exif　ファイルを書きこみ
/// </summary>
public class exif_write
{
//////////////////////////////////////////////////////////////////////////////////////////////////////////////

///	<summary>
///	メインのフォーム　参照用
///	</summary>
    Form1 _Form1;

///	<summary>
///	初期設定
///	</summary>
    public exif_write(Form1 form1)
    {
        _Form1 = form1;
    }
//////////////////////////////////////////////////////////////////////////////////////////////////////////////
///	<summary>
///	exif ファイル変更
///	</summary>
/// <param name="filepath">    イメージファイルパス</param>
/// <param name="title">      タイトル</param>
/// <param name="tag">               タグ</param>
/// <param name="comment">           コメント</param>
/// <param name="user_name">       作者名</param>
    public void exif_write_sub( string filepath ,string title ,string tag ,string comment ,string user_name )
    {
        ///ファイルが　JPG　ファイルでない場合　終了
        if (!Regex.IsMatch(filepath, ".(jpg|jpeg)$", RegexOptions.IgnoreCase))
        {
            return;
        }
        ///exif_write.exe　ファイルがあるかチェック
        if( !File.Exists("exif_write.exe") )
        {
            // Invoke marshals to the UI thread, so this method is expected to run on a worker
            // thread.
            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "exif_write.exeが無いです。" ,2);
            return;
        }
        ///exif_write.exe　に渡すタグ作成 アンダーバー　を　セミコロン　にする
        tag = Microsoft.VisualBasic.Strings.Replace(tag ,"_","; ",1 ,-1 , Microsoft.VisualBasic.CompareMethod.Binary);
        ///exif_write.exe　呼び出し
        System.Diagnostics.ProcessStartInfo processInfo = new System.Diagnostics.ProcessStartInfo();
        processInfo.FileName = "exif_write.exe";
        // Each value is quoted separately so that spaces or quotes in a title or comment stay
        // inside one argument.
        processInfo.Arguments = QuoteArg(filepath) + " " + QuoteArg(title) + " " + QuoteArg(tag) + " " + QuoteArg(comment) + " " + QuoteArg(user_name);
        processInfo.UseShellExecute = false;
        processInfo.CreateNoWindow = true;
        try
        {
            // Blocks until exif_write.exe exits, so the file is finished before this method
            // returns. A start failure is reported, but a nonzero exit code is not checked.
            using (System.Diagnostics.Process process = System.Diagnostics.Process.Start(processInfo))
            {
                process.WaitForExit();
            }
        }
        catch(Exception ex)
        {
           _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "exif_write.exeのエラー：" + ex.Message  ,2);
        }


    }

///	<summary>
///	コマンドライン引数を　ダブルクォートで囲み　エスケープする
///	</summary>
    private static string QuoteArg( string value )
    {
        if( value == null )
        {
            // A null value still takes up its position as an empty argument, so the later
            // arguments keep their order.
            return "\"\"";
        }
        // Doubles any backslashes that sit before a quote and escapes the quote, so the receiver
        // reads the backslashes and the quote literally. For example, a\" becomes a\\\".
        value = Regex.Replace(value, @"(\\*)""", @"$1$1\""");
        // Trailing backslashes are doubled so they cannot escape the closing quote added below.
        // For example, C:\dir\ becomes C:\dir\\.
        value = Regex.Replace(value, @"(\\+)$", @"$1$1");
        return "\"" + value + "\"";
    }

///	<summary>
///	Form1.mes1_kansu　に渡すデリゲート
///	</summary>
private delegate void del_mes( string mes_del, int select);

}
}
