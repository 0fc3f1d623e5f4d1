using System;
using System.Collections.Generic;

namespace Picture2avi
{
    /// <summary>
    /// A mail opened in the user's mail program (MAPI), used by frmTranslate.
    /// </summary>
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
            throw new NotImplementedException();
        }
    }
}
