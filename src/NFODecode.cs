using System;
using System.Collections.Generic;
using System.IO;
using ArrayConverter = Aldario.Common.CollectionExtensions.ArrayConverter;

namespace Aldario.Common.NFOCodec
{
    public class NFODecode
    {
        public static string DecodeNfo(string filePath)
        {
            try
            {
                if (!File.Exists(filePath))
                {
                    return string.Empty;
                }

                var fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);

                var randomStr = new byte[284];
                fileStream.Read(randomStr, 0, randomStr.Length);

                var customerData = new byte[100];
                fileStream.Read(customerData, 0, customerData.Length);

                fileStream.Close();

                var outputString = new string(ArrayConverter.ByteToCharArray(customerData));
                outputString = Combivis5Decode(outputString, new string(ArrayConverter.ByteToCharArray(randomStr)));
                outputString = Combivis5Decode(outputString, "SECRET_KEY_PLACEHOLDER"); // secretKey
                outputString = outputString.Substring(0, outputString.IndexOf('\0'));

                return outputString;
            }
            catch
            {
                return string.Empty;
            }

        }

        public static string Combivis5Decode(string inputString, string keyString)
        {
            return NFOCode.Codec(inputString, keyString, false);
        }
    }
}
