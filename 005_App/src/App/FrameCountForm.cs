/*
 * Keeps three ways of choosing a frame count in step: typing the count, picking a preset speed, or
 * entering a duration in seconds plus milliseconds. The constant fRate converts frames to seconds,
 * and TextChanged handlers push each edit into the other fields. timeSetMode marks a frame count
 * that was just written from the time fields, so the frame handler does not rewrite the time the
 * user is typing. Each button writes the result into AppSettings, saves it and closes the form.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using App.Configuration;

namespace App
{
    public partial class FrameCountForm : Form
    {
        public bool allOk = false;
        public bool isFull = false;
        const double fRate = 0.05;
        /// <summary>
        /// True only while the frame count came from the seconds and milliseconds fields; focus on
        /// the frame box or a preset choice clears it.
        /// </summary>
        bool timeSetMode = false;

        public string GetFrameNumberText()
        {
            return this.txtFNo.Text;
        }

        public void SetFrameNumberText(string text)
        {
            // Assigning the text fires the box's TextChanged handler, which recomputes the seconds
            // and milliseconds.
            this.txtFNo.Text = text;
        }

        public FrameCountForm()
        {
            InitializeComponent();
        }
        
        //Global Fucntions
        #region Global Functions

        private void FrameCountForm_Load(object sender, EventArgs e)
        {
            if (this.DesignMode == true)
                return;
            // The combo items are rebuilt last, so the preset index can then be chosen from the
            // current frame text.
            this.lblInfo.Text = AppSettings.Default.txt34;
            this.Text = AppSettings.Default.txt35;
            this.grpFCount.Text = AppSettings.Default.txt36;
            this.lblFrames.Text = AppSettings.Default.txt37;
            this.groupBox1.Text = AppSettings.Default.txt38;
            this.lblTime.Text = AppSettings.Default.txt39;
            this.kryptonLabel1.Text = AppSettings.Default.txt41;
            this.kryptonLabel2.Text = AppSettings.Default.txt42;
            this.btnOK.Text = AppSettings.Default.txt43;
            this.btnCancel.Text = AppSettings.Default.txtCancel;
            this.btnSelect.Text = AppSettings.Default.txt44;

            cmdSpeed.Items.Clear();
            // The order of these five items must match the index cases in both preset switches.
            cmdSpeed.Items.Add(AppSettings.Default.txt45);
            cmdSpeed.Items.Add(AppSettings.Default.txt46);
            cmdSpeed.Items.Add(AppSettings.Default.txt47);
            cmdSpeed.Items.Add(AppSettings.Default.txt48);
            cmdSpeed.Items.Add(AppSettings.Default.txt49);

            cmdSpeedSetIndexByFrameNumber();
        }
        #endregion

        #region Private Functions

        /// <summary>
        /// Any text other than the four preset counts selects index 0. Setting the index fires
        /// cmdSpeed_SelectedIndexChanged, which leaves the text unchanged for index 0.
        /// </summary>
        private void cmdSpeedSetIndexByFrameNumber()
        {
            string strFrameSelect = this.txtFNo.Text;
            switch(strFrameSelect)
            {
                case "30":
                    cmdSpeed.SelectedIndex = 1;
                break;
                case "15":
                    cmdSpeed.SelectedIndex = 2;
                break;
                case "72":
                    cmdSpeed.SelectedIndex = 3;
                break;
                case "120":
                    cmdSpeed.SelectedIndex = 4;
                break;
                default:
                    cmdSpeed.SelectedIndex = 0;
                break;
            }
        }

        // End Private Functions - - - 
        #endregion

        private void cmdSpeed_SelectedIndexChanged(object sender, EventArgs e)
        {
            timeSetMode = false;

            switch (cmdSpeed.SelectedIndex)
            {
                // Writing the preset count fires the frame box's TextChanged, which derives the
                // time from it.
                case 1:
                    this.txtFNo.Text = "30";
                    break;
                case 2:
                    this.txtFNo.Text = "15";
                    break;
                case 3:
                    this.txtFNo.Text = "72";
                    break;
                case 4:
                    this.txtFNo.Text = "120";
                    break;
                default:
                    break;
            }

        }

        private void txtFNo_TextChanged(object sender, EventArgs e)
        {
            cmdSpeedSetIndexByFrameNumber();
        }

        /// <summary>
        /// Empty or non-numeric text gives false, as does any count below 1.
        /// </summary>
        private Boolean isTxtFNOOk()
        {
            bool ret = true;
            try
            {
                int i = Convert.ToInt32(this.txtFNo.Text);
                if (i < 1) ret = false;
            }
            catch (FormatException)
            {
                ret = false;
            }
            return ret;
        }

        private void txtFNo_Validated_1(object sender, EventArgs e)
        {
            double dNum = 0.0f;

            // Focus on the frame box means the user is typing the count, so the time is derived
            // from it.
            if (this.txtFNo.Focused == true)
            {
                timeSetMode = false;
            }
            

            if (timeSetMode == false)
            {
                try
                {
                    // For "30": 30 × 0.05 = 1.5, so seconds become "1" and the remainder (1.5 − 1)
                    // × 1000 gives milliseconds "500". Text that does not parse is ignored and the
                    // time fields keep their values.
                    this.txtSec.Text =Convert.ToString(Math.Floor(Convert.ToDouble(txtFNo.Text) * fRate));
                    dNum = (Convert.ToDouble(txtFNo.Text) * fRate - Convert.ToDouble(txtSec.Text)) * 1000;

                    if (dNum < 0.0) dNum += 1000;

                    txtMilliSec.Text = Convert.ToString(Convert.ToInt32(dNum));

                }
                catch { }
            }
        }

        private void GetTimeFromText()
        {
            try
            {
                timeSetMode = true;
                // For 1 second and 500 ms: 1.5 / 0.05 = 30, so the frame box gets "30". A value
                // that fails to parse or exceeds the Int16 range lands in the catch, which clears
                // timeSetMode.
                txtFNo.Text = Convert.ToString(Convert.ToInt16((Convert.ToDouble(txtSec.Text) + Convert.ToDouble(txtMilliSec.Text) / 1000) / fRate));
            }

            catch (System.Exception )
            {
                timeSetMode = false;
            }

        }

        private void TxtSec_TextChanged(object sender, EventArgs e)
        {
            // Text written by the frame handler arrives while this box is unfocused, so it returns
            // here instead of feeding back into the frame count.
            if (txtSec.Focused == false)
            {
                timeSetMode = false;
                return;
            }
            

            // An emptied field becomes "1" before the frame count is recomputed.
            if (txtSec.Text == "")
                txtSec.Text = "1";

            GetTimeFromText();

        }


        private void txtMilliSec_TextChanged(object sender, EventArgs e)
        {
            if (txtMilliSec.Focused == false)
            {
                timeSetMode = false;
                return;
            }

            if (txtMilliSec.Text == "")
                txtMilliSec.Text = "1";
            GetTimeFromText();
        }



private void btnSelect_Click(object sender, EventArgs e)
        {
            // An invalid count does nothing and the form stays open.
            if (this.isTxtFNOOk() == true)
            {
                AppSettings.Default.framecnt = txtFNo.Text;
                AppSettings.Default.doAll = false;
                AppSettings.Default.doNothing = false;
                AppSettings.Default.Save();
                this.Close();
            }

        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            if (this.isTxtFNOOk() == true)
            {
                AppSettings.Default.framecnt = txtFNo.Text;
                // Differs from btnSelect_Click only in setting doAll to true.
                AppSettings.Default.doAll = true;
                AppSettings.Default.doNothing = false;
                AppSettings.Default.Save();
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Only doNothing changes; the stored frame count and doAll keep their previous values.
            AppSettings.Default.doNothing = true;
            AppSettings.Default.Save();
            this.Close();
        }

    }
}
