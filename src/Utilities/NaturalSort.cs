using System;

namespace EntityServices.Utilities
{
    /// <summary>
    /// Natural comparison: digit runs are compared by numeric value, so "A2" &lt; "A10". A leading
    /// "-" before a digit marks the whole string as a negative number.
    /// </summary>
    public static class NaturalSort
    {
        // If numbers are equal but have different number of leading zeros, we compare:
        // number with most zeros < number with less zeros;
        // "space"(" ") < "double quote"("\"") < "quote"("'").
        public static int NatCompare(string s1, string s2)
        {
            // Reference or value equality covers two nulls. After that, null sorts before any
            // string, and empty before non-empty.
            if (s1 == s2) return 0; // speed up if it is same string
            if (s1 == null) return -1;
            if (s2 == null) return 1;

            int t1 = 0; //temp index for s1
            int t2 = 0;
            char c1, c2;                            // char at current index
            int l1 = s1.Length;
            int l2 = s2.Length;

            if (l1 == 0 && l2 == 0) return 0;
            if (l1 == 0) return -1;
            if (l2 == 0) return 1;

            bool isMinS1 = l1 > 1 && s1[0] == '-' && Char.IsDigit(s1[1]);
            bool isMinS2 = l2 > 1 && s2[0] == '-' && Char.IsDigit(s2[1]);

            int primCompResult = 0;
            do
            {
                // skip leading spaces and quotes
                int spc1 = 0;   //skipped spaces and quotes of the first string
                int spc2 = 0;   //skipped spaces and quotes of the second string

                // Index is bounded by length - 1, so a string made only of spaces and quotes stops
                // on its last character rather than running past the end.
                while (" \'\"".IndexOf(s1[t1 + spc1]) != -1 && (t1 + spc1) < l1 - 1)
                {
                    spc1++;
                }
                while (" \'\"".IndexOf(s2[t2 + spc2]) != -1 && (t2 + spc2) < l2 - 1)
                {
                    spc2++;
                }
                // Skipped-prefix differences only break ties. The first difference in count, or
                // else in characters, is kept in primCompResult and returned only if nothing else
                // decides.
                if (primCompResult == 0) primCompResult = spc1 - spc2;
                if (primCompResult == 0 && spc1 == spc2)     // The same spaces
                {
                    for (int j = 0; j < spc1; j++)
                    {
                        int compResult = s1[t1 + j].CompareTo(s2[t2 + j]);
                        if (compResult != 0)
                        {
                            primCompResult = compResult;
                            break;
                        }
                    }
                }
                t1 += spc1;
                t2 += spc2;                            // skip leading spaces and quotes in current index

                c1 = s1[t1];
                c2 = s2[t2];

                bool isNumberS1 = Char.IsDigit(c1) || (t1 == 0 && isMinS1); //current symb is digit or '-'
                bool isNumberS2 = Char.IsDigit(c2) || (t2 == 0 && isMinS2);

                if (!isNumberS1 || !isNumberS2)     // Not numbers
                {
                    // A leading minus counts as '0' when the other side is not a number, so "-5"
                    // compares against text as if it began with a digit.
                    if (t1 == 0 && isMinS1) c1 = '0'; // Need to save a minus sign before the first number to create correct string comparison
                    if (t2 == 0 && isMinS2) c2 = '0';
                    // Text characters are compared ignoring case and returned at once. Raw char
                    // order below is only a tie-breaker, e.g. "a" vs "A".
                    int compResult = String.Compare(c1.ToString(), c2.ToString(), StringComparison.CurrentCultureIgnoreCase);
                    if (compResult != 0) return compResult;

                    if (primCompResult == 0 && c1 < c2) primCompResult = -1;
                    if (primCompResult == 0 && c1 > c2) primCompResult = 1;
                }
                else       // Numbers
                {
                    int eot1 = t1 + 1;  // End of number s1
                    while (eot1 < l1 && Char.IsDigit(s1[eot1])) eot1++;
                    // eot points to the last digit. The loop below walks both numbers from right
                    // to left and pads the shorter one with '0'.
                    eot1--;

                    int eot2 = t2 + 1;  // End of number s2
                    while (eot2 < l2 && Char.IsDigit(s2[eot2])) eot2++;
                    eot2--;

                    int eon1 = eot1;    // End of the number at s1. Used to compare strings with different number of leading zeros
                    int eon2 = eot2;    // End of the number at s2

                    int zeroCounter1 = 0;     // count trailing zero chars of s1 number to identify its leading zeros
                    int zeroCounter2 = 0;     // count trailing zero chars of s2 number to identify its leading zeros
                    int addingResult = 0;     // A result that string should add and return if compResult is 0 and after string processing
                    int negNumCoef = (t1 == 0 && (isMinS1 || isMinS2)) ? -1 : 1;    // If at least one of numbers is negative, we should change an order

                    do
                    {
                        c1 = eot1 < 0 ? '0' : s1[eot1];     // if index out of bounds
                        c2 = eot2 < 0 ? '0' : s2[eot2];

                        if (eot1 < t1 || c1 == '-')     // if the number ended
                        {
                            c1 = '0';
                        }
                        if (eot2 < t2 || c2 == '-')
                        {
                            c2 = '0';
                        }
                        int compResult = c1.CompareTo(c2);
                        if (compResult != 0)
                        {
                            // Later, more significant digits overwrite earlier ones, so the
                            // leftmost difference wins: "120" vs "119" differ last at the
                            // hundreds... equal, then tens 2 > 1, so the result is 1.
                            addingResult = compResult; // = 1 or = -1
                            addingResult *= negNumCoef; // If numbers are negative, the order is changed
                        }

                        if (c1 == '0') zeroCounter1++; else zeroCounter1 = 0;
                        if (c2 == '0') zeroCounter2++; else zeroCounter2 = 0;

                        eot1--;
                        eot2--;

                    } while (eot1 >= t1 || eot2 >= t2);  // Parse until both numbers end

                    // Exactly one side negative: the negative one is smaller, whatever its digits.
                    if (negNumCoef == -1 && (isMinS1 ^ isMinS2))
                    {
                        if (isMinS1) return -1;
                        return 1;
                    }

                    if (addingResult != 0) return addingResult;

                    // Same value with different padding: more leading zeros sort first, e.g. "007"
                    // < "07". This only breaks ties.
                    if (primCompResult == 0 && zeroCounter1 > zeroCounter2) primCompResult = -1;
                    if (primCompResult == 0 && zeroCounter1 < zeroCounter2) primCompResult = 1;

                    // Resumes after the digit run. The shared increment below steps past its last
                    // digit.
                    t1 = eon1;
                    t2 = eon2;
                }

                t1++;
                t2++;

            } while ((t1 < l1) && (t2 < l2));

            // When one string still has characters after the other is used up, the longer one is
            // greater, even if earlier tie-breakers said otherwise.
            if (t1 < l1) return 1; // if str1 bigger, it is greater
            if (t2 < l2) return -1;
            return primCompResult;
        }
    }
}
