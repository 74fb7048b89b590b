using System;

namespace PaperManagerSystem
{
    /// <summary>
    /// 阿拉伯数字转中文数字（1 → 一，12 → 十二，到九十九）和罗马数字（1 → I，4 → IV）。
    /// </summary>
    public static class Arabic_Numerals_Convert
    {
        static readonly string[] Digits = { "零", "一", "二", "三", "四", "五", "六", "七", "八", "九" };

        public static string Chinese_Numerals(int number)
        {
            if (number < 10) return Digits[number];
            return (number / 10 == 1 ? "" : Digits[number / 10]) + "十" + (number % 10 == 0 ? "" : Digits[number % 10]);
        }

        public static string ToRoman_Numerals(int number)
        {
            int[] values = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
            string[] letters = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };
            string roman = "";
            for (int i = 0; i < values.Length; i++)
            {
                while (number >= values[i])
                {
                    roman += letters[i];
                    number -= values[i];
                }
            }
            return roman;
        }
    }
}
