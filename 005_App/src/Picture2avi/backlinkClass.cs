/*
 * Asks a remote service whether a user-supplied web page carries a backlink, and stores the
 * outcome in application settings. The URL is escaped into a query string and the reply is read as
 * ASCII text. A single digit from 1 to 9 counts as success, "0" as no backlink found, and any
 * other reply as a generic failure. Every failure path, including network errors, sets showWin to
 * true and saves the settings.
 */
using System;
using System.Text;
using System.Net;
using System.Windows.Forms;

namespace Picture2avi
{
    class backlinkClass
    {



        /// <summary>
        /// Returns true only for a 1–9 reply. A URL of two characters or fewer skips the request
        /// and returns false with no message. With showDone false, a success is silent and bbackurl
        /// is not saved.
        /// </summary>
        public static bool checkLink(string userURL, bool showDone)
        {
            bool rtnCode = false;
            if (userURL.Length > 2)
            {
                WebClient client = new WebClient();
                try
                {
                    Uri uri = new Uri("http://www.vendor-site.example/backlink.php?url=" + Uri.EscapeDataString(userURL));
                    byte[] data = client.DownloadData(uri);
                    string str = System.Text.Encoding.ASCII.GetString(data);
                    // The match is exact, so replies such as "10" or "1\n" fall through to the
                    // generic failure message.
                    if (str == "1" || str == "2" || str == "3" || str == "4" || str == "5" ||
                        str == "6" || str == "7" || str == "8" || str == "9")
                    {
                        if (showDone)
                        {
                            MessageBox.Show("Vaild backlink found! The full version will be activated for you!", "Congratulations!");
                            Picture2avi.Properties.Settings.Default.bbackurl = userURL;
                            Picture2avi.Properties.Settings.Default.Save();
                        }
                        rtnCode = true;
                    }
                    else
                    {
                        if (str == "0")
                        {
                            MessageBox.Show("Sorry, couldn't find a vaild backlink at the given URL! (" + userURL + ")\n", "Sorry!");
                        }
                        else
                        {
                            MessageBox.Show("Backlink failed.  (" + userURL + ")\nPerhaps this URL has already been used for a backlink!", "Sorry!");
                        }
                        Picture2avi.Properties.Settings.Default.showWin = true;
                        Picture2avi.Properties.Settings.Default.Save();
                    }
                }
                catch (Exception exp)
                {
                    MessageBox.Show("Failed to check for backlinks. (" + userURL + ")\nPlease make sure your internet is working and no firewall is blocking access.", "Error!");
                    Picture2avi.Properties.Settings.Default.showWin = true;
                    Picture2avi.Properties.Settings.Default.Save();
                }
            }
            return rtnCode;
        }
    }
}
