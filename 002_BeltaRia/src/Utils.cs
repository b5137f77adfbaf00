/*
 * Static helpers for a Windows Forms client. They tidy text (casing, quote doubling, joining
 * arrays, stripping BODY tags), parse "hours:minutes" strings, compute rounded percentages and
 * letterbox an image into a fixed size. Key checks for text boxes return true when a pressed key
 * should be rejected. Null-tolerant converters turn loose objects and DataSets into strings and
 * booleans, and they return a default instead of throwing. The helpers share no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Drawing;


using System.Security.Cryptography;
using System.Text.RegularExpressions;


namespace BeltaRia
{
    internal static class Utils
    {

        internal static string ConvertToPascalCasing(string OriginalString,char[] delimiter)
        {

            // Example with a space delimiter: "hello  WORLD 2nd" splits into "hello", "", "WORLD"
            // and "2nd", which gives "Hello World 2nd". The empty piece is skipped before any
            // separator is added.
            string[] WordsSplit = OriginalString.Split(delimiter);
            StringBuilder sb = new StringBuilder();
            string StringToAdd;

            for (int i = 0; i < WordsSplit.Length; i++)
            {
                string CurrentWord = WordsSplit[i];

                if (CurrentWord == null || CurrentWord.Trim().Length == 0) continue; //dont add a separated space if there is a space after another, thus removing dulplicate spaces and empty spaces


                // A word that starts with a digit is kept as typed, so "2ND" stays "2ND" and is
                // not lowered.
                if (char.IsDigit(CurrentWord, 0))
                    StringToAdd = CurrentWord;
                else
                    StringToAdd = CurrentWord.Substring(0, 1).ToUpper() + CurrentWord.Substring(1).ToLower();

                sb.Append(StringToAdd.Trim());

     // A space is added after every word but the last piece; a trailing empty piece leaves a
     // trailing space, trimmed below.
     if (i < WordsSplit.Length - 1) sb.Append(" ");
  
            }
            return sb.ToString().TrimEnd();
        }

        /// <summary>
        /// Compares names case-insensitively through ToUpper and stops at the first hit, so "abc"
        /// matches "ABC". A null entry in the list throws.
        /// </summary>
        internal static bool CheckForDuplicateName(List<string> NamesCollection, string name)
        {
            bool b = false;
            string nameUpper = name.ToUpper();
            foreach (string nameInCollection in NamesCollection)
            {
                if (nameInCollection.ToUpper() == nameUpper)
                {
                    b = true;
                    break;
                }
            }

            return b;
        }




        /// <summary>
        /// Expects "hours:minutes". For example, "08:30" gives 8 h 30 min and seconds are always
        /// zero. A string with no colon throws on the second index, and non-numeric parts make
        /// int.Parse throw.
        /// </summary>
        internal static TimeSpan ConvertTimingStringToTimeSpan(string timingString)
        {
            char colon = ':';
            string[] splittedTimings = timingString.Split(new char[] { colon });
            return new TimeSpan(int.Parse(splittedTimings[0]), int.Parse(splittedTimings[1]), 0);
        }


        /// <summary>
        /// Joins with a comma and a space, so {1, 2, 3} gives "1, 2, 3". An empty array gives an
        /// empty string.
        /// </summary>
        internal static string ConvertArrayIntoCommaSeparateString(int[] array)
        {
            StringBuilder sb = new StringBuilder();



            if (array.Length > 0)
            {
                for (int ind = 0; ind < array.Length; ind++)
                {
                    sb.Append(array[ind].ToString());
                    if (ind < array.Length - 1) sb.Append(", ");
                }
            }

            return sb.ToString();

        }

        /// <summary>
        /// Unlike the int overload, this one trims each item and joins with a bare comma, so {" a
        /// ", "b"} gives "a,b".
        /// </summary>
        internal static string ConvertArrayIntoCommaSeparateString(string[] array)
        {
            StringBuilder sb = new StringBuilder();



            if (array.Length > 0)
            {
                for (int ind = 0; ind < array.Length; ind++)
                {
                    sb.Append(array[ind].Trim());
                    if (ind < array.Length - 1) sb.Append(",");
                }
            }

            return sb.ToString();

        }

        /// <summary>
        /// Doubles each apostrophe (character 39), so O'Neil becomes O''Neil. Input without one is
        /// copied unchanged.
        /// </summary>
        internal static string ReplaceSingleQuoteWithTwoSingleQuotes(string strIn)
        {
            StringBuilder builder = new StringBuilder();
            char ch1 = Convert.ToChar(39);
            if (strIn.IndexOf(ch1) > -1)
            {

                foreach (char ch in strIn)
                {
                    builder.Append(ch);
                    if (ch == ch1) builder.Append(ch1);
                }
            }
            else
            {
                builder.Append(strIn);
            }

            return builder.ToString();

        }

        internal static string EscapeSearchText(string strIn)
        {
            StringBuilder builder = new StringBuilder(strIn);
            return builder.ToString();



        }

        internal static bool MatchesLike(this string value, string pattern)
        {
            return false;
        }

        internal static string RipOffDescription(this string value)
        {
            string deBodiedValue = value;
            string deBodyPattern = @"<[\/]{0,1}(BODY|body)[^><]*>";
            System.Text.RegularExpressions.Regex deBodyReg = new System.Text.RegularExpressions.Regex(deBodyPattern, System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);
            System.Text.RegularExpressions.Match mr = deBodyReg.Match(value);
            // With no BODY tag the input is kept; with tags, every opening and closing BODY tag is
            // removed.
            if (mr.Success) deBodiedValue = deBodyReg.Replace(value, string.Empty);
            // Example: "<body class=x> Hi </BODY>" loses both tags and is then trimmed to "Hi".
            return deBodiedValue.TrimStart().TrimEnd();
        }


        /// <summary>
        /// Rounds to two places with the default midpoint rule of Math.Round, so a part of 1 and a
        /// total of 3 give 33.33. A total of zero throws DivideByZeroException.
        /// </summary>
        internal static decimal GetPercentage(decimal part, decimal total)
        {
            return Math.Round((part / total) * 100, 2);
        }

        /// <summary>
        /// Fits the source into the requested size and keeps its aspect ratio. The spare space is
        /// left as transparent bars, centred on one axis. The caller owns the new bitmap, and the
        /// input image is not disposed.
        /// </summary>
        internal static Image ResizeImage(Image imgPhoto, int newWidth, int newHeight)
        {
            int sourceWidth = imgPhoto.Width;
            int sourceHeight = imgPhoto.Height;
            int sourceX = 0;
            int sourceY = 0;
            int destX = 0;
            int destY = 0;

            float nPercent = 0;
            float nPercentW = 0;
            float nPercentH = 0;

            nPercentW = ((float)newWidth / (float)sourceWidth);
            nPercentH = ((float)newHeight / (float)sourceHeight);

            // The smaller of the two scale factors wins, so the image fits both ways. Example: a
            // 400×200 source into 100×100 gives factors of 0.25 (width) and 0.5 (height). The
            // width factor is chosen, destY is (100 − 50) / 2 = 25, and the drawn area is 100×50.
            if (nPercentH < nPercentW)
            {
                nPercent = nPercentH;
                destX = System.Convert.ToInt16((newWidth - (sourceWidth * nPercent)) / 2);
            }
            else
            {
                nPercent = nPercentW;
                destY = System.Convert.ToInt16((newHeight - (sourceHeight * nPercent)) / 2);
            }

            int destWidth = (int)(sourceWidth * nPercent);
            int destHeight = (int)(sourceHeight * nPercent);



            // A new 32-bit ARGB bitmap starts fully transparent, so the letterbox bars stay clear.
            Bitmap bmPhoto = new Bitmap(newWidth, newHeight, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            bmPhoto.SetResolution(imgPhoto.HorizontalResolution, imgPhoto.VerticalResolution);

            Graphics grPhoto = Graphics.FromImage(bmPhoto);
            grPhoto.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            grPhoto.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            grPhoto.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            grPhoto.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            // The destination rectangle reaches half a pixel past the computed area on every side,
            // so the scaled image covers the area's edges.
            grPhoto.DrawImage(imgPhoto,
                new RectangleF(destX - 0.5f, destY - 0.5f, destWidth + 1, destHeight + 1),
                new Rectangle(sourceX, sourceY, sourceWidth, sourceHeight),
                GraphicsUnit.Pixel);

            grPhoto.Dispose();
            return bmPhoto;
        }



        /// <summary>
        /// Whitespace-only text also counts as empty.
        /// </summary>
        internal static bool IsEmptyOrNullText(string text)
        {
            return ((text == null) || (string.IsNullOrEmpty(text.Trim())));
        }

        /// <summary>
        /// Compares the trimmed length, so "  abc  " with a limit of 3 is not too long. Null text
        /// throws.
        /// </summary>
        internal static bool CrossesMaxTextLength(string text, int maxLength)
        {
            return (text.Trim().Length > maxLength) ? true : false;

        }

        internal static bool IsValidEmailAddress(string text)
        {
            // Needs word characters, dots or hyphens before the @, then one or more dotted labels
            // and a final label of 2 to 4 characters.
            Regex r = new Regex(@"^[\w-\.]+@([\w-]+\.)+[\w-]{2,4}$");
            return (r.IsMatch(text));
        }
        /// <summary>
        /// Phone numbers can only be entered as numbers.
        /// </summary>
        internal static bool IsNonNumberKeyPressedForPhoneNumbersEntry(char keyEntered)
        {
            bool b = false;

            // Character 8 is backspace, so deleting stays allowed. True means the key should be
            // rejected.
            if (!Char.IsDigit(keyEntered) && keyEntered != 8)
            {
                b = true;

            }
            return b;
        }

        /// <summary>
        /// Same check for KeyDown-style key codes. The top-row digits, the keypad digits and Back
        /// are accepted.
        /// </summary>
        internal static bool IsNonNumberKeyPressedForPhoneNumbersEntry(Keys keyvalue)
        {
            bool b = false;

            // D0-D9 are the top-row digits and NumPad0-NumPad9 the numeric keypad digits.
            if ((keyvalue < Keys.D0 || keyvalue > Keys.D9) && (keyvalue < Keys.NumPad0 || keyvalue > Keys.NumPad9) && keyvalue != Keys.Back)
            {
                b = true;

            }
            return b;
        }

        /// <summary>
        /// Decimal numbers can only be non-negative.
        /// Ignores minus sign (-)
        /// </summary>
        internal static bool IsNonNumberKeyPressedForDecimalNumbersEntry(char keyEntered)
        {
            bool b = false;

            // Each key is checked on its own, so a second '.' is not refused here.
            if (!Char.IsDigit(keyEntered) && keyEntered != 8 && keyEntered != '.')
            {
                b = true;

            }
            return b;
        }


        internal static bool IsNonNumberKeyPressedForDecimalNumbersWithNegativeEntry(char keyEntered)
        {
            bool b = false;

            // Adds '-' to the accepted keys. Its position in the text is not checked.
            if (!Char.IsDigit(keyEntered) && keyEntered != 8 && keyEntered != '.' && keyEntered != '-')
            {
                b = true;

            }
            return b;
        }


        internal static bool IsNonNumbeKeyPressedForLicNumber(char keyEntered)
        {
            bool b = false;


            // Only digits, backspace and the uppercase letters A to F are accepted, so lowercase
            // 'a' is rejected.
            if (!Char.IsDigit(keyEntered) && keyEntered != 8 && keyEntered != 'A' && keyEntered != 'B' && keyEntered != 'C'
                && keyEntered != 'D' && keyEntered != 'E' && keyEntered != 'F')
            {
                b = true;

            }
            return b;
        }

        public static string PlatForm = string.Empty;

        /// <summary>
        /// Returns the trimmed text of any object, and "" for null or blank input. Any exception
        /// from ToString also yields "".
        /// </summary>
        public static string checknullstring(object str)
        {
            try
            {
                if (str == null || str == "" || str.ToString().Trim().Length == 0)
                {
                    return "";
                }
                else
                {
                    return str.ToString().Trim();
                }

            }
            catch { return ""; }

        }

        /// <summary>
        /// True only when the first table exists and has rows. A DataSet with no tables throws on
        /// the index, and that is caught, so the result is false.
        /// </summary>
        public static bool Checknullds(DataSet ds)
        {
            try
            {
                if (ds != null)
                {
                    if (ds.Tables[0] != null)
                    {
                        if (ds.Tables[0].Rows.Count > 0)
                        {

                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }

                }
                else
                {
                    return false;
                }



            }
            catch
            {

                return false;
            }

        }

        /// <summary>
        /// Blank or null gives false. Convert.ToBoolean accepts "true" or "False" in any case and
        /// boxed numbers (1 gives true), but the string "1" throws FormatException, which is caught
        /// and gives false.
        /// </summary>
        public static bool ConverStringToBool(object str)
        {
            try
            {
                if (str == null || str == "" || str.ToString().Trim().Length == 0)
                {
                    return false;
                }
                else
                {
                    return Convert.ToBoolean(str);
                }

            }
            catch
            {

                return false;
            }

        }


    }
}
