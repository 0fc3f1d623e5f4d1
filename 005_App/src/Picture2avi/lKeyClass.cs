/*
 * Normalizes a license key and decides whether it is valid: a 20-character key whose first ten
 * characters match one of two accepted prefixes passes when its last ten characters parse as a
 * multiple of seven. Keys with the first prefix, apart from four listed full keys, also bump a
 * saved counter, and on every fifth such check an info form is shown and a message is stored.
 */
using System;

namespace Picture2avi
{
    class lKeyClass
    {
        public bool checkLKey(string code)
        {
            bool valBool0 = false;
            bool valBool1 = false;
            bool valBool2 = false;
            // Cleanup runs before the length test, so "AB-CD EF" counts as 6 characters.
            code = makeLKeycorrect(code);

            if (code.Length == 20)
            {
                if (code.Substring(0, 10) == "7437846462") { valBool0 = true; valBool1 = true; }
                // These lines run after the prefix test, so these four exact keys stay accepted
                // but are not counted.
                if (code == "74378464620000042021") { valBool0 = true; valBool1 = false; }
                if (code == "74378464620000015456") { valBool0 = true; valBool1 = false; }
                if (code == "74378464620000069566") { valBool0 = true; valBool1 = false; }
                if (code == "74378464620000085869") { valBool0 = true; valBool1 = false; }
                if (code.Substring(0, 10) == "3437846462") { valBool0 = true; valBool1 = false; }

                if (valBool0)
                {
                    code = code.Substring(10, 10);
                    long num1;
                    // For example "0000042021" parses to 42021 = 7 × 6003, so the key passes.
                    if (long.TryParse(code, out num1) && num1 % 7 == 0) valBool2 = true;
                }
            }

            // Counting happens even when the divisibility test failed.
            if (valBool1)
            {
                Properties.Settings.Default.Num1 += 1;
                Properties.Settings.Default.Bool1 = true;

                // The counter goes 1 to 5, then resets to 0, so the form appears on every fifth
                // counted call.
                if (Properties.Settings.Default.Num1 > 4)
                {
                    Properties.frmNfo frmNfo1 = new Properties.frmNfo();
                    frmNfo1.Show();
                    Properties.Settings.Default.lc = "Please buy a license!";
                    Properties.Settings.Default.Num1 = 0;
                }

                Properties.Settings.Default.Save();
            }

            return valBool2;
        }

        public string makeLKeycorrect(string code)
        {
            // Upper-casing only matters for letters, which later make TryParse fail anyway.
            code = code.ToUpper();
            code = code.Replace("-", "");
            code = code.Replace(" ", "");
            code = code.Replace("_", "");
            return code;
        }
    }
}
