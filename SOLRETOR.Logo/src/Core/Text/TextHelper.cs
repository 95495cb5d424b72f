/*
 * Increments a string like a counter, starting from the rightmost character. Z, z and 9 wrap to A,
 * a and 0 and carry to the left. The listed Turkish letters step to the next letter of the Turkish
 * alphabet rather than the next code point (Ç becomes D). Any other character moves to the next
 * code point. After the first step that does not carry, the characters to its left are copied
 * unchanged.
 */
using System.Collections.Generic;

namespace SOLRETOR.Logo.Core.Text
{
    public class TextHelper
    {
        /// <summary>
        /// Verilen yazıyı bir arttırır <br />
        /// A => B <br />
        /// Z => AA <br />
        /// AB => AC <br />
        /// BA => BB <br />
        /// 99 => 100 <br />
        /// AZ => BA
        /// </summary>
        public string IncrementText(string text)
        {
            Check.NotNull(text, nameof(text));

            var numbers = new Dictionary<char, char> { { 'Z', 'A' }, { 'z', 'a' }, { '9', '0' } };
            var specialLetters = new Dictionary<char, char> { { 'Ç', 'D' }, { 'Ğ', 'H' }, { 'I', 'İ' }, { 'İ', 'J' }, { 'Ö', 'P' },
                                                              { 'Ş', 'T' }, { 'Ü', 'V' }, { 'ç', 'd' }, { 'ğ', 'h' },
                                                              { 'ı', 'i' }, { 'ö', 'p' }, { 'ş', 't' }, { 'ü', 'v' } };
            bool foundInitial = false;
            string result = string.Empty;

            for (int i = text.Length - 1; i >= 0; i--)
            {
                var c = text[i];

                if (foundInitial)
                {
                    result = c + result;
                    continue;
                }

                if (numbers.ContainsKey(c))
                {
                    result = numbers[c] + result;
                    continue;
                }

                if (specialLetters.ContainsKey(c))
                {
                    result = specialLetters[c] + result;
                    foundInitial = true;
                    continue;
                }

                result = (char)(c + 1) + result;
                foundInitial = true;
            }

            // Every character carried, so a new leading character is prefixed: "99" becomes "00"
            // and then "100", and "zz" becomes "aaa". An empty input returns empty.
            if (!foundInitial && text.Length > 0)
            {
                var first = text[0];
                result = (first == '9' ? '1' : numbers[first]) + result;
            }

            return result;
        }
    }
}
