using System.Text;

// UTF-8 与 Unicode（UTF-16LE）互转：Lua 字符串是 UTF-8，服务器和部分接口用 Unicode 字节
public static partial class ECUtility
{
	public static byte[] Utf8ToUnicode(string u8)
	{
		return Encoding.Unicode.GetBytes(u8);
	}

	public static string UnicodeToUtf8(byte[] unicodeByte)
	{
		return Encoding.Unicode.GetString(unicodeByte);
	}
}
