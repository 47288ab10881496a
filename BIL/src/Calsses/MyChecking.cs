namespace BIL.Calsses
{
    using DAL.Classes;

    public static class MyChecking
    {
        /// <summary>
        /// ورودی استرینگ می گیرد و خروجی بولین
        /// </summary>
        /// <param name="date">پارامتر تاریخ</param>
        /// <returns></returns>
        public static bool IsValidDate(string date)
        {
            int year, month, day;
            // A date shorter than yyyy/MM/dd or with non-numeric parts is not valid.
            if (date.Length < 10 || !int.TryParse(date.Substring(0, 4), out year)
                || !int.TryParse(date.Substring(5, 2), out month) || !int.TryParse(date.Substring(8, 2), out day))
                return false;

            // Only years 1301 to 1499 are accepted.
            if (year <= 1300 || year >= 1500)
                return false;
            if (month < 1 || month > 12)
                return false;
            // Months 1 to 6 allow 31 days, months 7 to 12 allow 30.
            if (month <= 6)
            {
                if (day < 1 || day > 31)
                    return false;
            }
            if (month > 6)
                if (day < 1 || day > 30)
                    return false;

            return true;
        }

        /// <summary>
        /// ورودی استریبگ می گیرد و خروجی بولین
        /// </summary>
        /// <param name="time">پارامتر تاریخ</param>
        /// <returns></returns>
        public static bool IsValidTime(string time)
        {
            int hour, minuts;
            // A time shorter than HH:mm or with non-numeric parts is not valid.
            if (time.Length < 5 || !int.TryParse(time.Substring(0, 2), out hour) || !int.TryParse(time.Substring(3, 2), out minuts))
                return false;

            if (hour < 0 || hour > 23)
                return false;
            if (minuts < 0 || minuts > 59)
                return false;

            return true;
        }
    }
}
