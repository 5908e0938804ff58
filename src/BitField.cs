/*
 * Reads a run of bits from an int, with positions numbered 1 to 32 from the most significant bit,
 * by padding its binary text to 32 characters and adding up the chosen bits.
 */
using System;

namespace SpectrumViewerSpace
{
    public static class BitField
    {
        public static int GetBit(int num, int start, int length)
        {       
            string str = Convert.ToString(num, 2);           
            int lengthOfZeroArray = 32 - str.Length;
            System.Text.StringBuilder ss = new System.Text.StringBuilder(str);

            for (int i = 0; i < lengthOfZeroArray; i++)
            {
                ss.Insert(0, '0');
            }

            string s2 = ss.ToString();

            System.Collections.BitArray bitsArray = new System.Collections.BitArray(32);           

            for (int i = 0; i < 32; i++)
            {
                // Index 0 holds the highest bit, so positions count from the left.
                bitsArray[i] = (s2[i] == '1');
            }

            start--;        
            int number = 0;
            int step = 0;

            // Walks right to left, so the rightmost chosen bit weighs 1: for 5 with start 30 and
            // length 3 this gives 1+0+4=5; start+length-1 past 32 throws.
            for (int i = start + length-1; i >= start; i--)
            {
                int numberBit;

                if (bitsArray[i] == true)
                {
                    numberBit = 1;
                }
                else
                {
                    numberBit = 0;
                }

                number = Convert.ToInt32(number + numberBit * Math.Pow(2, step));
                step++;

            }

            return number;
        }
    }
}
