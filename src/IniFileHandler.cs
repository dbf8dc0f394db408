/*
 * Declares P/Invoke bindings to the ANSI Windows profile functions in kernel32, used to read
 * strings and integers from INI files and write strings to them.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Text;

class IniFileHandler
{
	/// <summary>
	/// nSize is the buffer capacity in characters; the return value is the number of characters
	/// copied, not counting the terminating null.
	/// </summary>
	[DllImport("KERNEL32.DLL", EntryPoint="GetPrivateProfileStringA", ExactSpelling=true, CharSet=CharSet.Ansi, SetLastError=true)]
	public static extern int GetPrivateProfileString(
	  string lpAppName,
	  string lpKeyName,
	  string lpDefault,
	  StringBuilder lpReturnedString,
	  int nSize,
	  string lpFileName);
 	
 	/// <summary>
 	/// Same entry point, but it fills a raw byte buffer so that null-separated name lists survive
 	/// marshalling.
 	/// </summary>
 	[DllImport("KERNEL32.DLL", EntryPoint="GetPrivateProfileStringA", ExactSpelling=true, CharSet=CharSet.Ansi, SetLastError=true)]
	public static extern int GetPrivateProfileStringByByteArray(
	  string lpAppName,
	  string lpKeyName,
	  string lpDefault,
	  byte[] lpReturnedString,
	  int nSize,
	  string lpFileName);

	/// <summary>
	/// Returns nDefault when the key is absent.
	/// </summary>
	[DllImport("KERNEL32.DLL", EntryPoint="GetPrivateProfileIntA", ExactSpelling=true, CharSet=CharSet.Ansi, SetLastError=true)]
	public static extern int GetPrivateProfileInt(
	  string lpAppName,
	  string lpKeyName,
	  int nDefault,
	  string lpFileName);

	[DllImport("KERNEL32.DLL", EntryPoint="WritePrivateProfileStringA", ExactSpelling=true, CharSet=CharSet.Ansi, SetLastError=true)]
	public static extern int WritePrivateProfileString(
	  string lpAppName,
	  string lpKeyName,
	  string lpString,
	  string lpFileName);
 }
