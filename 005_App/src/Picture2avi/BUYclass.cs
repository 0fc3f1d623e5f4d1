/*
 * Opens a purchase page in a web browser, taking the address from a registry value, or else from a
 * built-in checkout address picked by the language setting. Only BuyNow does any work; it reads
 * the settings, chooses the address and starts the browser in one call.
 */
using System;
using Microsoft.Win32;

namespace Picture2avi
{
    class BUYclass
    {
        public void buyGo()
        {

        }

        /// <summary>
        /// The registry path is used only when REGNOW is on and Lang is not "de". The local machine
        /// hive is checked first, then the current user hive. If neither holds BuyURL, a fixed
        /// default address is used.
        /// </summary>
        public void BuyNow()
        {
            string subKey = @"SOFTWARE\Digital River\SoftwarePassport\Alex Sample\Picture2avi\0";
            string buyPath = null;


            if (Picture2avi.Properties.Settings.Default.REGNOW && (Picture2avi.Properties.Settings.Default.Lang != "de"))
            {
                RegistryKey key =
                Registry.LocalMachine.OpenSubKey(subKey);

                if (key == null)
                {
                    key = Registry.CurrentUser.OpenSubKey(subKey);
                }

                if (key != null)
                {
                    buyPath = (string)key.GetValue("BuyURL");
                    // GetValue returns null when BuyURL is absent, which lets the default below
                    // take over.
                    key.Close();
                }

                // if these failed, use the default
                if (buyPath == null)
                {
                    buyPath = "http://www.regnow.com/softsell/nph-softsell.cgi?item=REGNOW_ITEM_ID";
                }
            }
            // is they are German, take them to the German version of the site
            else if (buyPath == null)
            {
                // This branch runs when REGNOW is off or Lang is "de". For example, REGNOW true
                // with Lang "de" still gets the German euro checkout.
                if (Picture2avi.Properties.Settings.Default.Lang == "de")
                {
                    buyPath = "https://secure.avangate.com/order/checkout.php?PRODS=AVANGATE_PRODUCT_ID_DE&QTY=1&CART=1&CURRENCY=EUR&LANGUAGES=de&PAY_TYPE=PAYPAL";
                }
                else
                {
                    buyPath = "https://secure.avangate.com/order/checkout.php?PRODS=AVANGATE_PRODUCT_ID&QTY=1&CART=1";
                }
            }

            try
            {
                // If starting the first browser throws, the same address goes to a second browser.
                // A failure there reaches the caller.
                System.Diagnostics.Process.Start("IExplore.exe", buyPath);
            }
            catch (Exception exp)
            {
                System.Diagnostics.Process.Start("Firefox.exe", buyPath);
            }

        }


    }
}
