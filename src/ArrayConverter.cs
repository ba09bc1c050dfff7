using System.Linq;

namespace Aldario.Common.CollectionExtensions
{
    /// <summary>
    /// 문자 하나를 바이트 하나로, 바이트 하나를 문자 하나로 바꾼다.
    /// </summary>
    public class ArrayConverter
    {
        public static byte[] CharToByteArray(char[] chars)
        {
            return chars.Select(c => (byte)c).ToArray();
        }

        public static char[] ByteToCharArray(byte[] bytes)
        {
            return bytes.Select(b => (char)b).ToArray();
        }
    }
}
