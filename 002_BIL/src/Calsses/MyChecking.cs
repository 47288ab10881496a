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
            int year = int.Parse(date.Substring(0, 4));
            int month = int.Parse(date.Substring(5, 2));
            int day = int.Parse(date.Substring(8, 2));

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
            int hour = int.Parse(time.Substring(0, 2));
            int minuts = int.Parse(time.Substring(3, 2));

            if (hour < 0 || hour > 24)
                return false;
            if (minuts < 0 || minuts > 59)
                return false;

            return true;
        }
    }
}
