/*
 * Static and instance helpers for an Android app: they show alerts and toasts, format the clock
 * time, convert dates between the Persian and Gregorian calendars, spell numbers out as words, and
 * encrypt or decrypt strings. Most literal text comes from StringDecoder.DecodeString. The
 * number-to-words path runs ConvertNumberToWords, which splits the input into three-digit groups
 * and passes each group to ConvertThreeDigits, with shared word tables indexed by digit.
 * EncryptString and DecryptString must keep the same IV and key derivation, or text encrypted
 * earlier cannot be read back.
 */
using System;
using System.Text;
using Android.Graphics;
using Android.App;
using Android.Content;
using Android.Widget;
using Android.Content.PM;
using Android.Graphics.Drawables;
using System.Security.Cryptography;

using System.Globalization;
  
 
namespace Activities
{
    class CommonUtilities 
    {
        /// <summary>
        /// Loaded once when the class is first used, so a missing font asset surfaces as a
        /// type-initialization exception on the first access to any static member.
        /// </summary>
        public static Typeface DefaultTypeface = Typeface.CreateFromAsset(global::Android.App.Application.Context.Assets,StringDecoder.DecodeString(301));
        private static string[] Ones = new string[] { StringDecoder.DecodeString(340), StringDecoder.DecodeString(347), StringDecoder.DecodeString(352), StringDecoder.DecodeString(357), StringDecoder.DecodeString(362), StringDecoder.DecodeString(371), StringDecoder.DecodeString(378), StringDecoder.DecodeString(383), StringDecoder.DecodeString(390), StringDecoder.DecodeString(397) };
        /// <summary>
        /// Indexed by the tens digit; slots 0 and 1 stay empty because remainders 10 to 19 use
        /// Teens instead.
        /// </summary>
        private static string[] Tens = new string[] { "", "", StringDecoder.DecodeString(402), StringDecoder.DecodeString(411), StringDecoder.DecodeString(416), StringDecoder.DecodeString(423), StringDecoder.DecodeString(434), StringDecoder.DecodeString(441), StringDecoder.DecodeString(452), StringDecoder.DecodeString(463) };
        /// <summary>
        /// Indexed by remainder minus 10, so remainder 15 reads Teens[5].
        /// </summary>
        private static string[] Teens = new string[] { StringDecoder.DecodeString(470), StringDecoder.DecodeString(475), StringDecoder.DecodeString(486), StringDecoder.DecodeString(499), StringDecoder.DecodeString(510), StringDecoder.DecodeString(523), StringDecoder.DecodeString(536), StringDecoder.DecodeString(549), StringDecoder.DecodeString(558), StringDecoder.DecodeString(567) };
        private static string[] Hundreds = new string[] { "", StringDecoder.DecodeString(578), StringDecoder.DecodeString(587), StringDecoder.DecodeString(598), StringDecoder.DecodeString(607), StringDecoder.DecodeString(620), StringDecoder.DecodeString(631), StringDecoder.DecodeString(640), StringDecoder.DecodeString(651), StringDecoder.DecodeString(662) };
        /// <summary>
        /// Indexed by three-digit group position counted from the right, so at most five groups
        /// (fifteen digits) can be named; longer input fails and ends in the caller's catch.
        /// </summary>
        private static string[] Scales = new string[] { "", StringDecoder.DecodeString(671), StringDecoder.DecodeString(680), StringDecoder.DecodeString(693), StringDecoder.DecodeString(708) };
        public static void ShowAlertDialog(string message,string title,int iconId,Context context) 
        {
            AlertDialog.Builder builder=new AlertDialog.Builder(context);
            builder.SetMessage(message);
            builder.SetIcon(iconId);
            builder.SetTitle(title);
            // The empty handler only lets the button close the dialog, which AlertDialog does by
            // default after any button click.
            builder.SetNeutralButton(StringDecoder.DecodeString(264), delegate { });
            builder.Show();
        }
        public static void ShowToast(string message,Context context) 
        {
            Toast.MakeText(context,message,ToastLength.Short).Show();
        }
        public string GetCurrentTimeText() 
        {
            string result;
            string hour,minute,second;
            DateTime now=DateTime.Now;
            hour=now.Hour.ToString();
            minute=now.Minute.ToString();
            second=now.Second.ToString();
            // Each one-character component gets the prefix from DecodeString(275), so all three
            // parts have a fixed width of two.
            if(hour.Length==1)
                hour=(StringDecoder.DecodeString(275))+hour;
            if(minute.Length==1)
                minute=(StringDecoder.DecodeString(275))+minute;
            if(second.Length==1)
                second=(StringDecoder.DecodeString(275))+second;
            result=hour+(StringDecoder.DecodeString(56))+minute+(StringDecoder.DecodeString(56))+second;
            return result;
        }
        public string ConvertPersianToGregorianText(string persianDate) 
        {
            // Empty input, and any failure inside the try (including null, a missing part or a
            // value out of range), yields the current local date and time in the culture's default
            // format rather than a year-month-day string.
            if(persianDate==String.Empty)
                return DateTime.Now.ToString();
            try{
            PersianCalendar pc=new PersianCalendar();
            string[] parts=(persianDate).Split('/');
            DateTime date;
            // The parts are read as Persian year, month and day, and the time is set to
            // 1:01:01.001 in era 1; only the date is used afterwards.
            date=pc.ToDateTime(Convert.ToInt32(parts[0]),Convert.ToInt32(parts[1]),Convert.ToInt32(parts[2]),1,1,1,1,1);
            string year,month,day;
            year=date.Year.ToString();
            month=date.Month.ToString();
            day=date.Day.ToString();
            if(month.Length==1)
            {
                month=StringDecoder.DecodeString(275)+month;
            }
            if(day.Length==1)
                day=(StringDecoder.DecodeString(275))+day;
            return year+(StringDecoder.DecodeString(53))+month+(StringDecoder.DecodeString(53))+day;
            }
            catch{return DateTime.Now.ToString();}

        }
        /// <summary>
        /// Reads the input as Gregorian year/month/day, rejoins it with the DecodeString(53)
        /// separator for culture-dependent parsing, and returns the matching Persian date with
        /// padded fields; on any failure it returns today's Persian date in the same format.
        /// </summary>
        public string NormalizePersianDate(string dateText) 
        {
            try{
            PersianCalendar pc=new PersianCalendar();
            string[] parts=(dateText).Split('/');
            string day, month, year;
            year=parts[0];
            month=parts[1];
            day=parts[2];
            
            DateTime date=Convert.ToDateTime(year+(StringDecoder.DecodeString(53))+month+(StringDecoder.DecodeString(53))+day);
            string persianYear,persianMonth,persianDay,currentYear;
            persianYear=pc.GetYear(date).ToString();
            persianMonth=pc.GetMonth(date).ToString();
            persianDay=pc.GetDayOfMonth(date).ToString();
            currentYear=pc.GetYear(DateTime.Now).ToString();
            // A one-character year becomes two characters, and any year that is still not four
            // characters long gets the first two characters of the current Persian year.
            if(persianYear.Length==1)
                persianYear=(0).ToString()+persianYear;
            if(persianYear.Length!=4)
                persianYear=currentYear.Substring(0,2)+persianYear;
            
            if(persianMonth.Length!=2)
                persianMonth=(StringDecoder.DecodeString(275))+persianMonth;
            if(persianDay.Length!=2)
                persianDay=(StringDecoder.DecodeString(275))+persianDay;
            return persianYear+(StringDecoder.DecodeString(53))+persianMonth+(StringDecoder.DecodeString(53))+persianDay;

            }
            catch
            {
                // Repeats the try-branch formatting for DateTime.Now, so callers always receive a
                // formatted date string.
                PersianCalendar pc=new PersianCalendar();
            string persianYear,persianMonth,persianDay,currentYear;
            persianYear=pc.GetYear(DateTime.Now).ToString();
            persianMonth=pc.GetMonth(DateTime.Now).ToString();
            persianDay=pc.GetDayOfMonth(DateTime.Now).ToString();
            currentYear=pc.GetYear(DateTime.Now).ToString();
            if(persianYear.Length==1)
                persianYear=(0).ToString()+persianYear;
            if(persianYear.Length!=4)
                persianYear=currentYear.Substring(0,2)+persianYear;
            
            if(persianMonth.Length!=2)
                persianMonth=(StringDecoder.DecodeString(275))+persianMonth;
            if(persianDay.Length!=2)
                persianDay=(StringDecoder.DecodeString(275))+persianDay;
            return persianYear+(StringDecoder.DecodeString(53))+persianMonth+(StringDecoder.DecodeString(53))+persianDay;
            }
        }
       
        /// <summary>
        /// Expects a value from 1 to 999; callers skip zero groups. For 215 it builds Hundreds[2],
        /// a separator, then Teens[5].
        /// </summary>
        private static string ConvertThreeDigits(int number) 
        {
            string result="";
            int hundreds;
            int remainder = number % 100;
            hundreds = number / 100;
            if (hundreds != 0)
                result = Hundreds[hundreds] + StringDecoder.DecodeString(278);
            if (remainder >= 10 && remainder <= 19)
                result = result + Teens[remainder - 10];
            else
            {
                int tensDigit = remainder / 10;
                if (tensDigit != 0)
                    result = result + Tens[tensDigit] + StringDecoder.DecodeString(278);
                int onesDigit = remainder % 10;
                if (onesDigit != 0)
                    result = result + Ones[onesDigit] + StringDecoder.DecodeString(278);
                // Drops the last three characters of the text built so far. For 340 that text is
                // Hundreds[3] plus a separator plus Tens[4] plus a separator, so the trailing
                // characters are cut off; the teens branch skips this step.
                result = result.Substring(0, result.Length - 3);
            }
            return result;
        }
        public static string ConvertNumberToWords(string number) 
        {
            string result = "";
            try
            {
                // An input equal to DecodeString(275) returns Ones[0] directly, because the group
                // loop below would skip it as a zero group and leave nothing to name.
                if (number == StringDecoder.DecodeString(275))
                    return Ones[0];
                // Left-pads to a multiple of three: "12345" has length 5, so (4/3+1)*3 = 6 gives
                // "012345", and len becomes 1.
                number = number.PadLeft(((number.Length - 1) / 3 + 1) * 3, '0');
                int len = number.Length / 3 - 1;
                int groupValue;
                for (int i = 0; i <= len; i++)
                {
                    // With len 1, group i=0 ("012") takes Scales[1] and group i=1 ("345") takes
                    // Scales[0].
                    groupValue = int.Parse(number.Substring(i * 3, 3));
                    if (groupValue != 0)
                        result = result + ConvertThreeDigits(groupValue) + StringDecoder.DecodeString(285) + Scales[len - i] + StringDecoder.DecodeString(278);
                }
                // If every group was zero, including an empty input padded to "000", result is
                // empty and this Substring throws, which sends control to the catch. Non-digit
                // input fails earlier in int.Parse.
                result = result.Substring(0, result.Length - 3);
                return result;
            }
            catch
            {
                result=StringDecoder.DecodeString(275);
                return result;
            }
        }
        /// <summary>
        /// Triple DES in the provider's default mode and padding, with a fixed 8-byte IV; the key
        /// is the 16-byte MD5 hash of the DecodeString(288) text. Output is Base64, the form
        /// DecryptString expects.
        /// </summary>
        public string EncryptString(string plainText) 
        {
            byte[] IV = new byte[] { 0x00, 0xFF, 0x63, 0x9B, 0x03, 0x4D, 0x58, 0xCB };
            string key = StringDecoder.DecodeString(288);
            byte[] toEncrypt = Encoding.UTF8.GetBytes(plainText);
            TripleDESCryptoServiceProvider cryptic = new TripleDESCryptoServiceProvider();
            MD5CryptoServiceProvider md5Hasher = new MD5CryptoServiceProvider();
            cryptic.IV = IV;
            cryptic.Key = md5Hasher.ComputeHash(Encoding.UTF8.GetBytes(key));
            byte[] encrypted=cryptic.CreateEncryptor().TransformFinalBlock(toEncrypt, 0, toEncrypt.Length);
            return Convert.ToBase64String(encrypted);
        }
        public string DecryptString(string cipherText) 
        {
            byte[] IV = new byte[] { 0x00, 0xFF, 0x63, 0x9B, 0x03, 0x4D, 0x58, 0xCB };
            string key = StringDecoder.DecodeString(288);
            byte[] toDecrypt=null;
            // Invalid Base64, a wrong key or bad padding all return an empty string instead of
            // throwing.
            try
            {
            toDecrypt = Convert.FromBase64String(cipherText);
            TripleDESCryptoServiceProvider cryptic = new TripleDESCryptoServiceProvider();
            MD5CryptoServiceProvider md5Hasher = new MD5CryptoServiceProvider();
            cryptic.IV = IV;
            cryptic.Key = md5Hasher.ComputeHash(Encoding.UTF8.GetBytes(key));
            toDecrypt=cryptic.CreateDecryptor().TransformFinalBlock(toDecrypt, 0, toDecrypt.Length);
            }
            catch
            {return "";}
            // Runs only after successful decryption; the bytes are read as UTF-8, matching the
            // encoding used in EncryptString.
            return Encoding.UTF8.GetString(toDecrypt);
        }
    }
}
