/*
 * Shows a failed OS check as a fixed-size dialog. The constructor lays out one row per message of
 * the given OSCheckResult, and loading the form opens the first link it found. lblExample serves
 * as a layout template: every generated label copies its font, color and position, and the
 * template is removed once the rows are placed. Link labels carry their URL in Tag, which the
 * click handler and OnLoad pass to a browser executable found through registry associations and
 * cached for the process.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;
using OSChecker.OSCheck;
using OSChecker.OSCheck.Messages;

namespace OSChecker
{
    public class CheckResultForm : Form
    {
        /// <summary>
        /// Browser executable path shared by all instances. It stays null until a registry lookup
        /// succeeds, so a failed lookup is tried again on the next call.
        /// </summary>
        private static string _DefaultWebBrowserExeFullPath;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckResultForm));
            this.lblExample = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize) (this.pictureBox1)).BeginInit();
            this.SuspendLayout();

            this.lblExample.AutoSize = true;
            this.lblExample.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                                                           System.Drawing.GraphicsUnit.Point, ((byte) (204)));
            this.lblExample.Location = new System.Drawing.Point(80, 12);
            this.lblExample.Name = "lblExample";
            this.lblExample.Size = new System.Drawing.Size(118, 15);
            this.lblExample.TabIndex = 0;
            this.lblExample.Text = "This is text example.";

            this.pictureBox1.Image = ((System.Drawing.Image) (resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(62, 62);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(209, 107);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblExample);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckResultForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            ((System.ComponentModel.ISupportInitialize) (this.pictureBox1)).EndInit();

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblExample;
        private readonly OSCheckResult m_CheckResult;
        private LinkLabel m_FirstLinkFound;
        private System.Windows.Forms.PictureBox pictureBox1;
        
        public CheckResultForm(OSCheckResult checkResult)
        {
            InitializeComponent();
            m_CheckResult = checkResult;
            m_FirstLinkFound = null;

            // Must run after InitializeComponent, because it reads lblExample's font and position
            // and then removes it.
            processCheckResult();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Only the first link row is opened automatically; later links open only when clicked.
            if(m_FirstLinkFound != null)
                openLinkWithDefaultBrowser(m_FirstLinkFound);
        }

        /// <summary>
        /// Rows stack downward from lblExample.Top, with curHeight holding the offset of the next
        /// row and maxContentWidth tracking the widest row. A plain message becomes one label. A
        /// link message becomes three pieces laid left to right, each starting at the previous
        /// piece's right edge, and the row's height comes from the label before the link.
        /// </summary>
        private void processCheckResult()
        {
            Text = m_CheckResult.Title;

            int curHeight = 0;
            int maxContentWidth = 0;
            foreach (MessageBase message in m_CheckResult.Messages)
            {
                if (message is RegularMessage)
                {
                    var regMessage = (RegularMessage) message;
                    var label = new Label();
                    commonLabelInit(label);
                    label.Text = regMessage.Message;
                    label.Left = lblExample.Left;
                    label.Top = lblExample.Top + curHeight;
                    Controls.Add(label);
                    curHeight += label.Height;
                    if (label.Width > maxContentWidth)
                        maxContentWidth = label.Width;
                }
                else if(message is MessageWithLink)
                {
                    var linkMessage = (MessageWithLink) message;

                    var labelBeforeLink = new Label();
                    commonLabelInit(labelBeforeLink);
                    labelBeforeLink.Text = linkMessage.GetTextBeforeLink();
                    labelBeforeLink.Left = lblExample.Left;
                    labelBeforeLink.Top = lblExample.Top + curHeight;
                    Controls.Add(labelBeforeLink);

                    var lnkDownload = new LinkLabel();
                    commonLabelInit(lnkDownload);
                    lnkDownload.Text = linkMessage.GetLinkText();
                    // Tag holds the URL for openLinkWithDefaultBrowser, while the visible text is
                    // only the link phrase; the tooltip shows the full URL.
                    lnkDownload.Tag = linkMessage.ActualLink;
                    lnkDownload.Left = labelBeforeLink.Left + labelBeforeLink.Width;
                    lnkDownload.Top = lblExample.Top + curHeight;
                    lnkDownload.LinkClicked += lnkDownload_LinkClicked;
                    Controls.Add(lnkDownload);

                    var toolTip = new ToolTip();
                    toolTip.SetToolTip(lnkDownload, linkMessage.ActualLink);

                    if(m_FirstLinkFound == null)
                        m_FirstLinkFound = lnkDownload;

                    var labelAfterLink = new Label();
                    commonLabelInit(labelAfterLink);
                    labelAfterLink.Text = linkMessage.GetTextAfterLink();
                    labelAfterLink.Left = lnkDownload.Left + lnkDownload.Width;
                    labelAfterLink.Top = lblExample.Top + curHeight;
                    Controls.Add(labelAfterLink);

                    curHeight += labelBeforeLink.Height;
                    int msgWidth = labelBeforeLink.Width + lnkDownload.Width + labelAfterLink.Width;
                    if(msgWidth > maxContentWidth)
                        maxContentWidth = msgWidth;
                }
            }

            // The margins reuse lblExample's offsets: 80 on the left and 12 on the right. A widest
            // row of 300 pixels gives a width of 80 + 300 + 12 = 392.
            Width = lblExample.Left + maxContentWidth + lblExample.Top;
            var formHeight = lblExample.Top + curHeight + lblExample.Top;
            // The form only grows. For example, two 15-pixel rows give 12 + 30 + 12 = 54, which is
            // below the current height, so Height keeps its value.
            Height = formHeight > Height ? formHeight : Height;
            // The template is removed last because every row above read its position, font and
            // color.
            Controls.Remove(lblExample);
        }

        private void commonLabelInit(Label label)
        {
            label.AutoSize = true;
            label.Font = lblExample.Font;
            label.BackColor = lblExample.BackColor;
        }

        private static void lnkDownload_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            openLinkWithDefaultBrowser((LinkLabel)sender);
        }

        private static void openLinkWithDefaultBrowser(LinkLabel linkLabel)
        {
            try
            {
                // The URL is wrapped in quotes and passed as the browser's single argument. Any
                // failure, including a null path when no association was found, ends in the
                // warning box.
                Process.Start(new ProcessStartInfo(DefaultWebBrowserPath, "\"" + (string)linkLabel.Tag + "\""));
            }
            catch (Exception)
            {
                MessageBox.Show("Could not open this link. Perhaps you have no default browser.", 
                    "Browsing Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }

        private static string DefaultWebBrowserPath
        {
            get
            {
                if(_DefaultWebBrowserExeFullPath == null)
                {
                    // trying get desired associations from Registry
                    var progId = (string)Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\Shell\Associations\UrlAssociations\http\UserChoice", "ProgId", "nothing");
                    string associationCommand;
                    // Lookup order is the user's UserChoice ProgId and its open command under
                    // HKEY_CLASSES_ROOT. Without a ProgId, it tries the http open command under
                    // HKEY_CURRENT_USER, then under HKEY_CLASSES_ROOT. Registry.GetValue returns
                    // the "nothing" default when the value is missing and null when the key is
                    // missing, so both are tested.
                    if (progId != null && progId != "nothing")
                    {
                        associationCommand = (string)Registry.GetValue(Registry.ClassesRoot.Name + @"\" + progId + @"\shell\open\command", "", "nothing");
                    }
                    else
                    {
                        associationCommand = (string)Registry.GetValue(@"HKEY_CURRENT_USER\http\shell\open\command", "", "nothing");
                        if (associationCommand == null || associationCommand == "nothing")
                        {
                            associationCommand = (string)Registry.GetValue(@"HKEY_CLASSES_ROOT\http\shell\open\command", "", "nothing");
                        }
                    }

                    if (associationCommand != null && associationCommand != "nothing")
                    {
                        // Example: the command "C:\Apps\browser.exe" -- "%1" loses its outer
                        // quotes and its case, becoming c:\apps\browser.exe" -- "%1. Cutting 4
                        // characters past the index of .exe then leaves c:\apps\browser.exe.
                        associationCommand = associationCommand.Trim('"').ToLower();
                        int exeIndex = associationCommand.IndexOf(".exe");
                        _DefaultWebBrowserExeFullPath = associationCommand.Substring(0, exeIndex + 4);
                    }
                }
                return _DefaultWebBrowserExeFullPath;
            }
        }
    }
}
