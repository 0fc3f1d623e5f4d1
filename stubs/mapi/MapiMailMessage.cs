// Stands in for MapiMailMessage (a mail handed to the user's mail program through mapi32.dll,
// Windows only): the message goes as a mailto: address to xdg-email, the desktop's way to open
// a new mail in the user's mail program.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Picture2avi
{
    public class MapiMailMessage
    {
        private string subject;
        private string body;
        public List<string> Recipients = new List<string>();

        public MapiMailMessage(string subject, string body)
        {
            this.subject = subject;
            this.body = body;
        }

        public void ShowDialog()
        {
            Process.Start("xdg-email", "mailto:" + string.Join(",", Recipients) +
                "?subject=" + Uri.EscapeDataString(subject) + "&body=" + Uri.EscapeDataString(body));
        }
    }
}
