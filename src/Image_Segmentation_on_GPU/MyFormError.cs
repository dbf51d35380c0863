/*
 * Builds a message dialog that can show exception details. The caller fills in write-only
 * properties for the caption, description, icon, exception text and button set. Each visible
 * button carries a DialogResult, so clicking it sets the form's result. On load the dialog shrinks
 * to its minimum height, moves the description left when there is no icon, and hides Details when
 * there is no exception text. After that, Details switches between the collapsed and expanded
 * heights. Because the load handler reads the icon and exception text only once, the properties
 * must be set before the form is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;

namespace Image_Segmentation_on_GPU
{
    public class MyFormError : System.Windows.Forms.Form
    {
        #region Variables declaration

        /// <summary>
        /// Read-only multiline box with both scroll bars. It starts hidden and is shown only while
        /// the details pane is expanded.
        /// </summary>
        private TextBox textBox_Exception;
        private Button button_Details;
        private Button button_1;
        private Button button_2;
        private PictureBox pictureBox_Icon;
        /// <summary>
        /// Despite its name this is a Label, not a TextBox.
        /// </summary>
        private Label textBox_Description;
        private Button button_3;
        /// <summary>
        /// Container that DisposeComponents releases. It is checked for null there before use.
        /// </summary>
        private System.ComponentModel.Container components;
        #endregion

        public MyFormError()
        {
            // If InitializeComponent throws, the partly built form is disposed before the
            // exception is rethrown, so its controls do not stay alive.
            try
            {
                InitializeComponent();
            }
            catch
            {
                base.Dispose(true);
                // A bare throw rethrows the same exception and keeps its original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Write-only. It sets the form's own Text, which is the window caption.
        /// </summary>
        public System.String titleText
        {
            set { this.Text = value; }
        }
        public System.String descriptionText
        {
            // The target is a Label, so the description is shown as text the user cannot edit.
            set { this.textBox_Description.Text = value; }
        }
        /// <summary>
        /// Setting null or an empty string here makes the load handler hide the Details button.
        /// </summary>
        public System.String exceptionText
        {
            set { this.textBox_Exception.Text = value; }
        }
        public Bitmap dlgIcon
        {
            // The bitmap is zoomed to fit the 32x32 picture box.
            set { this.pictureBox_Icon.Image = value; }
        }
        /// <summary>
        /// button_1 sits rightmost (x 297), button_2 left of it (216) and button_3 furthest left
        /// (135), so the last button of each set goes in button_1. For example, OKCancel shows "OK"
        /// then "Cancel" from left to right. Each caption is the enum name of the DialogResult just
        /// assigned, so DialogResult must be set before Text. Values not listed leave the buttons
        /// as they are; they start hidden.
        /// </summary>
        public MessageBoxButtons Buttons
        {
            set
            {
                // Each case sets the visibility of all three buttons. Setting Buttons a second
                // time therefore hides buttons left over from an earlier set.
                switch (value)
                {
                    case MessageBoxButtons.OK:
                        this.button_1.Visible = true;
                        this.button_1.DialogResult = DialogResult.OK;
                        this.button_1.Text = this.button_1.DialogResult.ToString();

                        this.button_2.Visible = false;

                        this.button_3.Visible = false;
                        break;
                    case MessageBoxButtons.OKCancel:
                        this.button_1.Visible = true;
                        this.button_1.DialogResult = DialogResult.Cancel;
                        this.button_1.Text = this.button_1.DialogResult.ToString();

                        this.button_2.Visible = true;
                        this.button_2.DialogResult = DialogResult.OK;
                        this.button_2.Text = this.button_2.DialogResult.ToString();

                        this.button_3.Visible = false;
                        break;
                    // From left to right this reads Abort, Retry, Ignore.
                    case MessageBoxButtons.AbortRetryIgnore:
                        this.button_1.Visible = true;
                        this.button_1.DialogResult = DialogResult.Ignore;
                        this.button_1.Text = this.button_1.DialogResult.ToString();

                        this.button_2.Visible = true;
                        this.button_2.DialogResult = DialogResult.Retry;
                        this.button_2.Text = this.button_2.DialogResult.ToString();

                        this.button_3.Visible = true;
                        this.button_3.DialogResult = DialogResult.Abort;
                        this.button_3.Text = this.button_3.DialogResult.ToString();
                        break;
                    // From left to right this reads Yes, No, Cancel.
                    case MessageBoxButtons.YesNoCancel:
                        this.button_1.Visible = true;
                        this.button_1.DialogResult = DialogResult.Cancel;
                        this.button_1.Text = this.button_1.DialogResult.ToString();

                        this.button_2.Visible = true;
                        this.button_2.DialogResult = DialogResult.No;
                        this.button_2.Text = this.button_2.DialogResult.ToString();

                        this.button_3.Visible = true;
                        this.button_3.DialogResult = DialogResult.Yes;
                        this.button_3.Text = this.button_3.DialogResult.ToString();
                        break;
                    case MessageBoxButtons.YesNo:
                        this.button_1.Visible = true;
                        this.button_1.DialogResult = DialogResult.No;
                        this.button_1.Text = this.button_1.DialogResult.ToString();

                        this.button_2.Visible = true;
                        this.button_2.DialogResult = DialogResult.Yes;
                        this.button_2.Text = this.button_2.DialogResult.ToString();

                        this.button_3.Visible = false;

                        break;
                    case MessageBoxButtons.RetryCancel:
                        this.button_1.Visible = true;
                        this.button_1.DialogResult = DialogResult.Cancel;
                        this.button_1.Text = this.button_1.DialogResult.ToString();

                        this.button_2.Visible = true;
                        this.button_2.DialogResult = DialogResult.Retry;
                        this.button_2.Text = this.button_2.DialogResult.ToString();

                        this.button_3.Visible = false;
                        break;
                    // An unlisted value leaves the buttons exactly as they were.
                    default:
                        break;
                }
            }
        }

        private void DisposeComponents()
        {
            // A null container means there is nothing to release.
            if (components != null)
            {
                components.Dispose();
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox_Exception = new System.Windows.Forms.TextBox();
            this.button_Details = new System.Windows.Forms.Button();
            this.button_1 = new System.Windows.Forms.Button();
            this.button_2 = new System.Windows.Forms.Button();
            this.pictureBox_Icon = new System.Windows.Forms.PictureBox();
            this.textBox_Description = new System.Windows.Forms.Label();
            this.button_3 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Icon)).BeginInit();
            this.SuspendLayout();
            // 
            // textBox_Exception
            // 
            this.textBox_Exception.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Exception.Location = new System.Drawing.Point(13, 97);
            this.textBox_Exception.Multiline = true;
            this.textBox_Exception.Name = "textBox_Exception";
            this.textBox_Exception.ReadOnly = true;
            this.textBox_Exception.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox_Exception.Size = new System.Drawing.Size(359, 102);
            this.textBox_Exception.TabIndex = 0;
            this.textBox_Exception.Visible = false;
            // 
            // button_Details
            // 
            this.button_Details.Location = new System.Drawing.Point(12, 69);
            this.button_Details.Name = "button_Details";
            this.button_Details.Size = new System.Drawing.Size(75, 22);
            this.button_Details.TabIndex = 1;
            this.button_Details.Text = "Details";
            this.button_Details.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_Details.UseVisualStyleBackColor = true;
            this.button_Details.Click += new System.EventHandler(this.button_Details_Click);
            // 
            // button_1
            // 
            this.button_1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_1.Location = new System.Drawing.Point(297, 69);
            this.button_1.Name = "button_1";
            this.button_1.Size = new System.Drawing.Size(75, 22);
            this.button_1.TabIndex = 2;
            this.button_1.Text = "1";
            this.button_1.UseVisualStyleBackColor = true;
            this.button_1.Visible = false;
            // 
            // button_2
            // 
            this.button_2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_2.Location = new System.Drawing.Point(216, 69);
            this.button_2.Name = "button_2";
            this.button_2.Size = new System.Drawing.Size(75, 22);
            this.button_2.TabIndex = 3;
            this.button_2.Text = "2";
            this.button_2.UseVisualStyleBackColor = true;
            this.button_2.Visible = false;
            // 
            // pictureBox_Icon
            // 
            this.pictureBox_Icon.Location = new System.Drawing.Point(12, 22);
            this.pictureBox_Icon.Name = "pictureBox_Icon";
            this.pictureBox_Icon.Size = new System.Drawing.Size(32, 32);
            this.pictureBox_Icon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Icon.TabIndex = 5;
            this.pictureBox_Icon.TabStop = false;
            // 
            // textBox_Description
            // 
            this.textBox_Description.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Description.Location = new System.Drawing.Point(51, 12);
            this.textBox_Description.Name = "textBox_Description";
            this.textBox_Description.Size = new System.Drawing.Size(321, 54);
            this.textBox_Description.TabIndex = 6;
            this.textBox_Description.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button_3
            // 
            this.button_3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_3.Location = new System.Drawing.Point(135, 69);
            this.button_3.Name = "button_3";
            this.button_3.Size = new System.Drawing.Size(75, 22);
            this.button_3.TabIndex = 7;
            this.button_3.Text = "3";
            this.button_3.UseVisualStyleBackColor = true;
            this.button_3.Visible = false;
            // 
            // MyFormError
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 101);
            this.Controls.Add(this.button_3);
            this.Controls.Add(this.textBox_Description);
            this.Controls.Add(this.pictureBox_Icon);
            this.Controls.Add(this.button_2);
            this.Controls.Add(this.button_1);
            this.Controls.Add(this.button_Details);
            this.Controls.Add(this.textBox_Exception);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(500, 250);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(277, 140);
            this.Name = "MyFormError";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MyFormError";
            this.Load += new System.EventHandler(this.MyFormError_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Icon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Set exceptionText and dlgIcon before the form loads, because this handler reads them
        /// only once.
        /// </summary>
        private void MyFormError_Load(object sender, EventArgs e)
        {
            // The current size is read first so that only the height changes and the width stays
            // the same.
            Size _s = this.Size;
            // The minimum height (140) cuts the client area off above the exception
            // box at y 97, so the dialog opens collapsed.
            this.Size = new System.Drawing.Size(_s.Width, this.MinimumSize.Height);

            // Without an icon, the description label moves left into the space the 32x32 picture
            // box would use.
            if (this.pictureBox_Icon.Image == null)
            {
                Point p = this.textBox_Description.Location;
                // The label keeps its y position and moves from x 51 to x 8.
                this.textBox_Description.Location = new System.Drawing.Point(8, p.Y);
            }
            // A null or empty exception text leaves nothing to expand, so the Details button is
            // hidden.
            if (String.IsNullOrEmpty(this.textBox_Exception.Text) == true)
            {
                // Only the visibility changes, so the button keeps its place in the layout.
                this.button_Details.Visible = false;
            }
        }
        /// <summary>
        /// Toggles the details pane, switching between the minimum height (140) and the maximum
        /// height (250) while keeping the current width.
        /// </summary>
        private void button_Details_Click(object sender, EventArgs e)
        {
            // The box's visibility tracks the expanded state. It is flipped together with the
            // height so the two never disagree.
            if (this.textBox_Exception.Visible == true)
            {
                this.textBox_Exception.Visible = false;
                Size _s = this.Size;
                // Collapsing back to the minimum height moves the hidden box out of the client
                // area again.
                this.Size = new System.Drawing.Size(_s.Width, this.MinimumSize.Height);
            }
            else
            {
                this.textBox_Exception.Visible = true;
                Size _s = this.Size;
                // At the maximum height of 250 the exception box, which spans y 97 to 199, fits
                // inside the dialog.
                this.Size = new System.Drawing.Size(_s.Width, this.MaximumSize.Height);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // A disposing value of true means managed resources such as the component container
            // may be released.
            if (disposing)
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    // The finally block makes the base form dispose even when disposing the
                    // components throws.
                    base.Dispose(true);
                }
            }
            else
            {
                // With disposing false, other managed objects must not be touched, so only the
                // base class cleanup runs.
                base.Dispose(false);
            }
        }
    }
}
