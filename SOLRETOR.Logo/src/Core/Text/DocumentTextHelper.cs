/*
 * Converts text to and from a length-prefixed byte format, using code page 1254 by default. Each
 * line is written as one or more chunks, and each chunk is preceded by a single byte holding its
 * encoded length. An empty line is written as a lone 0 byte. GetBytes splits the text on the
 * newline sequence and chunks each line. GetString reads the prefixes back and joins the pieces
 * with the same newline. Each decoded chunk becomes its own line, so a line that was split into
 * several chunks comes back as several lines.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SOLRETOR.Logo.Core.Text
{
    public class DocumentTextHelper
    {
        static DocumentTextHelper()
        {
            // .NET Core için Encoding.GetEncoding(1254) kullanılırken oluşan hatayı düzelt
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        }

        /// <summary>
        /// Yazıyı, her parçanın önünde uzunluğu bulunan bayt dizisine çevirir.
        /// </summary>
        public byte[] GetBytes(string data, byte maximumLineLength = 255)
        {
            Check.Range(maximumLineLength, nameof(maximumLineLength), 1, 255);
            return GetBytes(data, Environment.NewLine.ToCharArray(), Encoding.GetEncoding(1254), maximumLineLength);
        }

        public byte[] GetBytes(string data, char[] newLineChars, Encoding encoding, byte maximumLineLength)
        {
            Check.NotNull(data, nameof(data));
            Check.NotNull(newLineChars, nameof(newLineChars));
            Check.NotNull(encoding, nameof(encoding));
            // The lower bound of 1 matters: with a limit of 0, every chunk would take zero
            // characters and the chunking loop below would never advance.
            Check.Range(maximumLineLength, nameof(maximumLineLength), 1, 255);

            // The newline characters are joined into one separator, so with "\r\n" a lone "\n"
            // stays inside its line. A trailing newline yields a final empty line, which is
            // written as 0 and gives the newline back on decoding.
            var lines = data.Split(new string[] { new string(newLineChars) }, StringSplitOptions.None);

            using (var s = new MemoryStream())
            {
                foreach (var line in lines)
                {
                    if (line.Length == 0)
                    {
                        //Byte 00 atinca onu yeni bir satir(paragraf) seklinde degerlendiriyor.
                        s.WriteByte(0);
                    }

                    // This chunks by encoded byte count. It is one byte per character in code page
                    // 1254, so 600 characters at 255 become chunks of 255, 255 and 90.
                    for (int i = 0; i < line.Length; )
                    {
                        int count = Math.Min(line.Length - i, maximumLineLength);
                        var b = encoding.GetBytes(line.Substring(i, count));
                        // Shrinks the chunk one character at a time until its encoded size fits
                        // under the limit of the single length byte, stopping at one character.
                        while (b.Length > maximumLineLength && count > 1)
                        {
                            count--;
                            b = encoding.GetBytes(line.Substring(i, count));
                        }
                        s.WriteByte((byte)b.Length);
                        s.Write(b, 0, b.Length);
                        i += count;
                    }
                }

                return s.ToArray();
            }
        }

        public string GetString(byte[] data)
        {
            Check.NotNull(data, nameof(data));
            return GetString(data, Environment.NewLine.ToCharArray(), Encoding.GetEncoding(1254));
        }

        public string GetString(byte[] data, char[] newLineChars, Encoding encoding)
        {
            Check.NotNull(data, nameof(data));
            Check.NotNull(newLineChars, nameof(newLineChars));
            Check.NotNull(encoding, nameof(encoding));

            var lines = new List<string>();
            int i = 0;

            while (i < data.Length)
            {
                int length = data[i++];

                if (length == 0)
                {
                    lines.Add(string.Empty);
                    continue;
                }

                var b = new byte[length];
                Array.Copy(data, i, b, 0, length);

                lines.Add(encoding.GetString(b));
                i += length;
            }
            return string.Join(string.Join(string.Empty, newLineChars), lines);
        }
    }
}
