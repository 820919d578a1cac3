/*
 * Shows a fixed-size About dialog whose value labels, logo, link text and donation image are
 * filled in by the caller through properties after construction. The text properties read and
 * write the labels directly. WebsiteURL and DonationURL live in fields that are read only when the
 * link or the donation image is clicked, and are then handed to CommUtils.OpenWebPage. Localize
 * swaps the caption labels, warning, title and button text independently of those values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AnyUtilsLib
{
    public class AboutBox : Form
    {
        #region Windows Form Designer generated code

        private IContainer components;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.Label labelVersionTag;
        private System.Windows.Forms.Label labelDateTag;
        private System.Windows.Forms.Label labelCopyrightTag;
        private System.Windows.Forms.Label labelWebsiteTag;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Label labelDate;
        private System.Windows.Forms.Label labelCopyright;
        private System.Windows.Forms.LinkLabel linkLabelWebsite;
        private System.Windows.Forms.Label labelWarning;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.PictureBox pictureBoxDonation;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control, taking the warning text, the donation image and the window icon
        /// from the form's resource file. The BeginInit and SuspendLayout calls are paired with
        /// EndInit, ResumeLayout and PerformLayout at the end, so layout runs once after all
        /// properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutBox));
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.labelVersionTag = new System.Windows.Forms.Label();
            this.labelDateTag = new System.Windows.Forms.Label();
            this.labelCopyrightTag = new System.Windows.Forms.Label();
            this.labelWebsiteTag = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.labelDate = new System.Windows.Forms.Label();
            this.labelCopyright = new System.Windows.Forms.Label();
            this.linkLabelWebsite = new System.Windows.Forms.LinkLabel();
            this.labelWarning = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.pictureBoxDonation = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDonation)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.BackColor = System.Drawing.Color.White;
            this.pictureBoxLogo.Location = new System.Drawing.Point(12, 12);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(310, 48);
            this.pictureBoxLogo.TabIndex = 0;
            this.pictureBoxLogo.TabStop = false;
            // 
            // labelVersionTag
            // 
            this.labelVersionTag.Location = new System.Drawing.Point(12, 77);
            this.labelVersionTag.Name = "labelVersionTag";
            this.labelVersionTag.Size = new System.Drawing.Size(78, 20);
            this.labelVersionTag.TabIndex = 1;
            this.labelVersionTag.Text = "Version:";
            this.labelVersionTag.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelDateTag
            // 
            this.labelDateTag.Location = new System.Drawing.Point(12, 99);
            this.labelDateTag.Name = "labelDateTag";
            this.labelDateTag.Size = new System.Drawing.Size(78, 20);
            this.labelDateTag.TabIndex = 2;
            this.labelDateTag.Text = "Date:";
            this.labelDateTag.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelCopyrightTag
            // 
            this.labelCopyrightTag.Location = new System.Drawing.Point(12, 121);
            this.labelCopyrightTag.Name = "labelCopyrightTag";
            this.labelCopyrightTag.Size = new System.Drawing.Size(78, 20);
            this.labelCopyrightTag.TabIndex = 4;
            this.labelCopyrightTag.Text = "Copyright:";
            this.labelCopyrightTag.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelWebsiteTag
            // 
            this.labelWebsiteTag.Location = new System.Drawing.Point(12, 143);
            this.labelWebsiteTag.Name = "labelWebsiteTag";
            this.labelWebsiteTag.Size = new System.Drawing.Size(78, 20);
            this.labelWebsiteTag.TabIndex = 7;
            this.labelWebsiteTag.Text = "Website:";
            this.labelWebsiteTag.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Location = new System.Drawing.Point(95, 77);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(61, 13);
            this.labelVersion.TabIndex = 8;
            this.labelVersion.Text = "My Product";
            // 
            // labelDate
            // 
            this.labelDate.AutoSize = true;
            this.labelDate.Location = new System.Drawing.Point(95, 99);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(82, 13);
            this.labelDate.TabIndex = 9;
            this.labelDate.Text = "1 January 2007";
            // 
            // labelCopyright
            // 
            this.labelCopyright.AutoSize = true;
            this.labelCopyright.Location = new System.Drawing.Point(95, 121);
            this.labelCopyright.Name = "labelCopyright";
            this.labelCopyright.Size = new System.Drawing.Size(100, 13);
            this.labelCopyright.TabIndex = 10;
            this.labelCopyright.Text = "2007, My Company";
            // 
            // linkLabelWebsite
            // 
            this.linkLabelWebsite.ActiveLinkColor = System.Drawing.Color.Green;
            this.linkLabelWebsite.AutoSize = true;
            this.linkLabelWebsite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkLabelWebsite.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelWebsite.Location = new System.Drawing.Point(95, 143);
            this.linkLabelWebsite.Name = "linkLabelWebsite";
            this.linkLabelWebsite.Size = new System.Drawing.Size(117, 13);
            this.linkLabelWebsite.TabIndex = 11;
            this.linkLabelWebsite.TabStop = true;
            this.linkLabelWebsite.Text = "www.MyCompany.com";
            this.linkLabelWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelWebsite_LinkClicked);
            // 
            // labelWarning
            // 
            this.labelWarning.Location = new System.Drawing.Point(12, 172);
            this.labelWarning.Name = "labelWarning";
            this.labelWarning.Size = new System.Drawing.Size(310, 90);
            this.labelWarning.TabIndex = 12;
            this.labelWarning.Text = resources.GetString("labelWarning.Text");
            this.labelWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(237, 281);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(85, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // pictureBoxDonation
            // 
            this.pictureBoxDonation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxDonation.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDonation.Image")));
            this.pictureBoxDonation.Location = new System.Drawing.Point(12, 281);
            this.pictureBoxDonation.Name = "pictureBoxDonation";
            this.pictureBoxDonation.Size = new System.Drawing.Size(110, 23);
            this.pictureBoxDonation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxDonation.TabIndex = 16;
            this.pictureBoxDonation.TabStop = false;
            this.pictureBoxDonation.Click += new System.EventHandler(this.pictureBoxDonation_Click);
            // 
            // AboutBox
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(334, 316);
            this.Controls.Add(this.pictureBoxDonation);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelWarning);
            this.Controls.Add(this.linkLabelWebsite);
            this.Controls.Add(this.labelCopyright);
            this.Controls.Add(this.labelDate);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelWebsiteTag);
            this.Controls.Add(this.labelCopyrightTag);
            this.Controls.Add(this.labelDateTag);
            this.Controls.Add(this.labelVersionTag);
            this.Controls.Add(this.pictureBoxLogo);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDonation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region myself

        /// <summary>
        /// Empty until the caller sets WebsiteURL, so a click before that passes an empty string to
        /// CommUtils.OpenWebPage.
        /// </summary>
        private string websiteURL = "";
        private string donationURL = "";

        public AboutBox()
        {
            InitializeComponent();
        }

        public string Version
        {
            get { return labelVersion.Text; }
            set { labelVersion.Text = value; }
        }

        public string Date
        {
            get { return labelDate.Text; }
            set { labelDate.Text = value; }
        }

        public string Copyright
        {
            get { return labelCopyright.Text; }
            set { labelCopyright.Text = value; }
        }

        public string WebsiteURL
        {
            get { return websiteURL; }
            set { websiteURL = value; }
        }

        public string WebsiteText
        {
            get { return linkLabelWebsite.Text; }
            set { linkLabelWebsite.Text = value; }
        }

        public string DonationURL
        {
            get { return donationURL; }
            set { donationURL = value; }
        }

        /// <summary>
        /// Replaces only caption texts. The tag labels are 78 pixels wide, right-aligned and not
        /// auto-sized, so long translations are cut off rather than pushing the value labels aside.
        /// </summary>
        public void Localize(string formText, string version, string date, string copyright,
            string website, string warning, string buttonOK)
        {
            this.Text = formText;
            this.labelVersionTag.Text = version;
            this.labelDateTag.Text = date;
            this.labelCopyrightTag.Text = copyright;
            this.labelWebsiteTag.Text = website;
            this.labelWarning.Text = warning;
            this.buttonOK.Text = buttonOK;
        }

        public Image Logo
        {
            get { return pictureBoxLogo.Image; }
            set { pictureBoxLogo.Image = value; }
        }

        public bool DonationVisible
        {
            get { return pictureBoxDonation.Visible; }
            set { pictureBoxDonation.Visible = value; }
        }

        private void linkLabelWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CommUtils.OpenWebPage(websiteURL);
        }

        private void pictureBoxDonation_Click(object sender, EventArgs e)
        {
            CommUtils.OpenWebPage(donationURL);
        }

        #endregion
    }
}
