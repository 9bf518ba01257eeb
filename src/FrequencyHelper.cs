/*
 * Validates and normalises frequencies typed as decimal text. CheckFreqFormat classifies a string
 * as valid, malformed or out of range, and AdjustFrequency rewrites an accepted string to five
 * decimal places, snapped down to a multiple of 0.00125.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VALLALIA
{
    /*
	 * 这个类是用来控制频率相关的操作的
	 */
    public class FrequencyHelper
    {
        public enum ENUM_FREQ_STATUS
        {
            FREQ_OK,                      //符合标准
            FREQ_FORMAT_ERROR,            //格式不符合
            FREQ_OUT_RANGE                //超出了范围
        }

        /// <summary>
        /// Only the integer part is range-checked, with minFreq inclusive and maxFreq exclusive; an
        /// empty string, a leading dot, more than one dot or any other non-digit is a format error.
        /// </summary>
        public static ENUM_FREQ_STATUS CheckFreqFormat(string freq, int maxFreq, int minFreq)
        {
            int count = 0;
            if (freq.Length == 0 || freq[0] == '.')
                return ENUM_FREQ_STATUS.FREQ_FORMAT_ERROR;
            for (int i = 0; i < freq.Length; i++)
            {
                if (freq[i] == '.')            
                {
                    count++;
                    if (count > 1)
                        return ENUM_FREQ_STATUS.FREQ_FORMAT_ERROR;
                }
                else if (freq[i] < '0' || freq[i] > '9')
                    return ENUM_FREQ_STATUS.FREQ_FORMAT_ERROR;
            }
            // Everything from the dot onward is cut off, so "145.999" is range-checked as 145 with
            // no rounding.
            int pos = freq.IndexOf('.');
            if (pos != -1)
                freq = freq.Remove(pos, freq.Length - pos);
            int tmp = int.Parse(freq);
            if (tmp < minFreq || tmp >= maxFreq)
                return ENUM_FREQ_STATUS.FREQ_OUT_RANGE;
            return ENUM_FREQ_STATUS.FREQ_OK;
        }

        /// <summary>
        /// Works in units of the fifth decimal place. For "145.1234", cnt is 4, the digits become
        /// 1451234, times 10 gives 14512340, and integer division by 125 then multiplying back
        /// gives 14512250, returned as "145.12250". The dot always goes after the first three
        /// digits of that number.
        /// </summary>
        public static string AdjustFrequency(string freq)
        {
            int pos = freq.IndexOf('.');           
            // When there is no dot, pos is -1 and this value is meaningless, so the else branch
            // resets cnt to 0.
            int cnt = freq.Length - pos - 1;
            if (pos != -1)
                freq = freq.Remove(pos, 1);//先把小数点去掉
            else
                cnt = 0;
            if (cnt > 5)
            {
                // Extra decimal digits are dropped, not rounded: "145.1234567" becomes "14512345".
                freq = freq.Remove(freq.Length - cnt + 5);//多出的小数位舍去
                cnt = 5;
            }
            int tmp = int.Parse(freq);
            for (int i = 0; i < 5 - cnt; i++)
            {
                tmp *= 10;
            }
            tmp /= 125;
            tmp *= 125;
            freq = tmp.ToString().Insert(3,".");
            return freq;
        }
    }
}
