namespace Dolphin50.Controls {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Control to hold a view of prior race log info.
    /// </summary>
    /// <seealso cref="UserControl" />
    public class ViewLogWin : UserControl {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// List of the text from each race.
        /// </summary>
        private List<string> raceTextList = new List<string>();
        /// <summary>
        /// The index for the race list.
        /// </summary>
        private int listIndex = -1;


        /// <summary>
        /// Initializes a new instance of the <see cref="ViewLogWin"/> class.
        /// </summary>
        public ViewLogWin() {
            InitializeComponent();
            DoubleBuffered = true;

            previousAB.buttonText = "Previous";
            nextAB.buttonText = "Next";
            currentAB.buttonText = "Current";

            // Current starts active, so each race is shown as it is added until the user pages
            // away.
            currentAB.canBeActive = true;
            currentAB.setActive(true);
        } // end of constructor

        /// <summary>
        /// Adds a race and its string representation to the race list.
        /// </summary>
        /// <param name="raceText">The race text.</param>
        public void addRace(string raceText) {
            raceTextList.Add(raceText);

            // The newest race replaces the text only while Current is active, or when it is the
            // first race. Otherwise the page being read stays, and listIndex still points at it.
            if (currentAB.active || raceTextList.Count == 1) {
                clearText();
                textBox.Text = raceTextList.Last();
                listIndex = raceTextList.Count - 1;
            }
        } // end of addRace

        /// <summary>
        /// Clears the log text window.
        /// </summary>
        public void clearText() {
            textBox.Text = "";
        } // end of clearText

        /// <summary>
        /// Gets the text from the log window.
        /// </summary>
        public string getText() {
            return textBox.Text;
        } // end of getText

        /// <summary>
        /// Handles the Click event of the the previous action button.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void previousAB_Click(object sender, EventArgs e) {
            // listIndex is -1 until the first race makes it 0. Together with the check in
            // nextAB_Click, Previous and Next do nothing on an empty list or at either end.
            if (listIndex > 0) {
                clearText();
                listIndex--;
                textBox.Text = raceTextList[listIndex];
                // Paging turns Current off, so races added afterwards do not replace the page
                // being read.
                currentAB.setActive(false);
            }
        } // end of previousAB_Click

        /// <summary>
        /// Handles the Click event of the the next action button.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void nextAB_Click(object sender, EventArgs e) {
            if (listIndex < (raceTextList.Count - 1)) {
                clearText();
                listIndex++;
                textBox.Text = raceTextList[listIndex];
                currentAB.setActive(false);
            }
        } // end of nextAB_Click

        /// <summary>
        /// Handles the Click event of the the current action button.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void currentAB_Click(object sender, EventArgs e) {
            // On an empty list only the button state changes.
            if (raceTextList.Count > 0) {
                clearText();
                textBox.Text = raceTextList.Last();
                listIndex = raceTextList.Count - 1;
            }
            currentAB.setActive(true);
        } // end of currentAB_Click

        /// <summary>
        /// Processes a control key.
        /// </summary>
        /// <param name="key">The key.</param>
        public void ProcessControlKey(Keys key) {
            if (key == Keys.Down) {

            }
        } // end of ProcessControlKey

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// <see langword="true" /> if managed resources should be disposed;
        /// otherwise, <see langword="false" />.
        /// </param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        } // end of Dispose

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify the contents
        /// of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.textBox = new System.Windows.Forms.TextBox();
            this.currentAB = new Dolphin50.Controls.ActionButton();
            this.nextAB = new Dolphin50.Controls.ActionButton();
            this.previousAB = new Dolphin50.Controls.ActionButton();
            this.SuspendLayout();
            // 
            // textBox
            // 
            this.textBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(60)))));
            this.textBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox.Font = new System.Drawing.Font("Courier New", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox.ForeColor = System.Drawing.Color.White;
            this.textBox.Location = new System.Drawing.Point(0, 0);
            this.textBox.Multiline = true;
            this.textBox.Name = "textBox";
            this.textBox.ReadOnly = true;
            this.textBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox.Size = new System.Drawing.Size(753, 500);
            this.textBox.TabIndex = 0;
            // 
            // currentAB
            // 
            this.currentAB.BackColor = System.Drawing.Color.Gray;
            this.currentAB.Location = new System.Drawing.Point(775, 332);
            this.currentAB.Name = "currentAB";
            this.currentAB.Size = new System.Drawing.Size(100, 34);
            this.currentAB.TabIndex = 3;
            this.currentAB.Click += new System.EventHandler(this.currentAB_Click);
            // 
            // nextAB
            // 
            this.nextAB.BackColor = System.Drawing.Color.Gray;
            this.nextAB.Location = new System.Drawing.Point(775, 209);
            this.nextAB.Name = "nextAB";
            this.nextAB.Size = new System.Drawing.Size(100, 34);
            this.nextAB.TabIndex = 2;
            this.nextAB.Click += new System.EventHandler(this.nextAB_Click);
            // 
            // previousAB
            // 
            this.previousAB.BackColor = System.Drawing.Color.Gray;
            this.previousAB.Location = new System.Drawing.Point(775, 139);
            this.previousAB.Name = "previousAB";
            this.previousAB.Size = new System.Drawing.Size(100, 34);
            this.previousAB.TabIndex = 1;
            this.previousAB.Click += new System.EventHandler(this.previousAB_Click);
            // 
            // ViewLogWin
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.DarkBlue;
            this.Controls.Add(this.currentAB);
            this.Controls.Add(this.nextAB);
            this.Controls.Add(this.previousAB);
            this.Controls.Add(this.textBox);
            this.DoubleBuffered = true;
            this.Location = new System.Drawing.Point(0, 130);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ViewLogWin";
            this.Size = new System.Drawing.Size(900, 500);
            this.ResumeLayout(false);
            this.PerformLayout();

        } // end of InitializeComponent

        #endregion

        private System.Windows.Forms.TextBox textBox;
        private ActionButton previousAB;
        private ActionButton nextAB;
        private ActionButton currentAB;

    } // end of ViewLogWin

} // end of namespace
