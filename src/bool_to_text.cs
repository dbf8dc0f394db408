using System.Windows.Forms;


namespace tinami
{
	//bool型とtext型の変換
	public class bool_to_text
	{
	    //テキスト型からbool型に変換
		public bool to_bool(string uketori)
		{
			// Only "1" yields true. "0", null and any other text give false.
			bool watashi=false;
			if (uketori=="1")
			{watashi=true;}
			if (uketori=="0"){watashi=false;}
			
			return watashi;
		}//public string to_bool(bool uketori)
		
			
		//bool型からテキスト型に変換
		public string to_st(bool uketori)
		{
			// The result is always "1" or "0".
			string watashi="";
			if (uketori==true) {watashi="1";}
			if (uketori==false) {watashi="0";}
			
			return watashi;
		}//public string to_st(bool uketori)
		

	}//public class bool_to_text
}
