using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ArrayConverter = Aldario.Common.CollectionExtensions.ArrayConverter;

namespace Aldario.Common.NFOCodec
{
    /// <summary>
    /// nfo 파일을 생성하기 위한 라이브러리를 작성한다.
    /// </summary>
    public class NFOCode
    {
        public static string Codec(string inputString, string keyString, bool encode)
        {
            var input = ArrayConverter.CharToByteArray(inputString.ToCharArray());
            var keys = ArrayConverter.CharToByteArray(keyString.ToCharArray());
            var count = 0;
            for (var index = 0; index < input.Length; index++)
            {
                input[index] = (byte)((encode ? input[index] + keys[count] : input[index] - keys[count]) & 0xff);
                count++;
                count %= keys.Length;
            }
            return new string(ArrayConverter.ByteToCharArray(input));
        }

        public static void CreateNfoFile(string customerName,
            string secretKey,
            string fileName)
        {
            using (var fileStream = File.OpenWrite(fileName))
            {
                var customerData = CreateNfoFileContent(customerName, secretKey);

                fileStream.Write(customerData, 0, customerData.Length);
            }
        }

        public static byte[] CreateNfoFileContent(string customerName,
           string secretKey)
        {
            var randomStr = string.Empty;
            for (var i = 0; i <= 283; i++)
            {
                randomStr += (char)RANDOM.Next(255);
            }

            var outputString = customerName + "\0";
            outputString = Codec(outputString, secretKey, true);
            outputString = Codec(outputString, randomStr, true);

            var customerData = randomStr + outputString;

            while (customerData.Length < 1022)
            {
                customerData += (char)RANDOM.Next(255);
            }

            var sum = 0;
            for (var i = 0; i < 1022; i++)
            {
                sum += (byte)customerData[i];
                sum &= 0xffff;
            }

            customerData += (char)(sum >> 8);
            customerData += (char)(sum & 0xff);

            return customerData.ToCharArray().Select(c => (byte)c).ToArray();
        }

        static Random RANDOM = new Random();
    }
}
