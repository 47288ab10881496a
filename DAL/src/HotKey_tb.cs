/*
 * Turns a hot key's stored key combination into display text and gives a display label for its
 * action code. Combine holds key names joined by '+', for example "Ctrl+NumPad5". Key1 to Key4
 * each split it again and return the segment at their position. Modifier names are returned as
 * they stand, and other keys go through GetEqualNameKey, which turns digit and numpad names into
 * their characters. So "Ctrl+NumPad5" gives "Ctrl", "5", "" and "".
 */
using System;
using System.Linq;

namespace DAL
{
    public partial class HotKey_tb
    {
        /// <summary>
        /// Maps the ten top-row digit names and the ten numpad digit names to the digit itself, for
        /// example "D3" and "NumPad3" both give "3". The four numpad operator names map to their
        /// symbols.
        /// </summary>
        private string GetEqualNameKey(string key)
        {
            string result = "";
            switch (key)
            {
                case "D0":
                    result = "0";
                    break;
                case "D1":
                    result += "1";
                    break;
                case "D2":
                    result += "2";
                    break;
                case "D3":
                    result += "3";
                    break;
                case "D4":
                    result += "4";
                    break;
                case "D5":
                    result += "5";
                    break;
                case "D6":
                    result += "6";
                    break;
                case "D7":
                    result += "7";
                    break;
                case "D8":
                    result += "8";
                    break;
                case "D9":
                    result += "9";
                    break;
                case "NumPad0":
                    result += "0";
                    break;
                case "NumPad1":
                    result += "1";
                    break;
                case "NumPad2":
                    result += "2";
                    break;
                case "NumPad3":
                    result += "3";
                    break;
                case "NumPad4":
                    result += "4";
                    break;
                case "NumPad5":
                    result += "5";
                    break;
                case "NumPad6":
                    result += "6";
                    break;
                case "NumPad7":
                    result += "7";
                    break;
                case "NumPad8":
                    result += "8";
                    break;
                case "NumPad9":
                    result += "9";
                    break;
                case "Multiply":
                    result += "*";
                    break;
                case "Divide":
                    result += "/";
                    break;
                case "Subtract":
                    result += "-";
                    break;
                case "Add":
                    result += "+";
                    break;
                // Any other key name comes back unchanged, so "F5" gives "F5" and an empty segment
                // gives "".
                default:
                    result += key;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Returns a fixed Persian label for each of the five Title codes NEW, DELETE, EXIT, OK and
        /// EDIT. The match is case-sensitive, and any other Title, including null, gives an empty
        /// string.
        /// </summary>
        public string NameAction
        {
            get
            {
                if (Title == "NEW") return "افزودن";
                if (Title == "DELETE") return "حذف";
                if (Title == "EXIT") return "خروج";
                if (Title == "OK") return "ثبت";
                if (Title == "EDIT") return "ویرایش";
                return "";
            }
        }

        public string Key1
        {
            get
            {
                // Split always returns at least one element, so keys[0] exists even when Combine
                // is empty, but a null Combine throws here.
                string[] keys = Combine.Split('+');

                if ((keys[0]) == "Alt" || (keys[0]) == "Shift" || (keys[0]) == "Ctrl") return (keys[0]);

                return GetEqualNameKey(keys[0]);
            }
        }

        public string Key2
        {
            get
            {
                string[] keys = Combine.Split('+');

                // With only one segment, as in "F2", there is no second key, and the getter falls
                // through to return an empty string.
                if (keys.Count() > 1)
                    if ((keys[1]) == "Alt" || (keys[1]) == "Shift" || (keys[1]) == "Ctrl") return (keys[1]);

                if (keys.Count() > 1)
                    return GetEqualNameKey(keys[1]);

                return "";
            }
        }

        public string Key3
        {
            get
            {
                string[] keys = Combine.Split('+');

                // A third key needs at least three segments, for example "Ctrl+Shift+S" gives "S".
                if (keys.Count() > 2)
                    if ((keys[2]) == "Alt" || (keys[2]) == "Shift" || (keys[2]) == "Ctrl") return (keys[2]);

                if (keys.Count() > 2)
                    return GetEqualNameKey(keys[2]);

                return "";
            }
        }

        public string Key4
        {
            get
            {
                string[] keys = Combine.Split('+');
                // Unlike Key2 and Key3, this requires exactly four segments, so a combination with
                // five or more segments also gives an empty string here.
                if (keys.Count() == 4)
                    if ((keys[3]) == "Alt" || (keys[3]) == "Shift" || (keys[3]) == "Ctrl") return (keys[3]);
                if (keys.Count() == 4)
                    return GetEqualNameKey(keys[3]);

                return "";
            }
        }

        public string Title { get; set; }
        public Nullable<int> KeyCode { get; set; }
        /// <summary>
        /// The key combination read by Key1 to Key4. A null value makes every one of those getters
        /// throw.
        /// </summary>
        public string Combine { get; set; }
    }
}
