namespace Cheerlights_Tray
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.colourLabel = new System.Windows.Forms.Label();
            this.christmasTreeRadioButton = new System.Windows.Forms.RadioButton();
            this.lampRadioButton = new System.Windows.Forms.RadioButton();
            this.pumpkinRadioButton = new System.Windows.Forms.RadioButton();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.timer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.Image = global::Cheerlights_Tray.Properties.Resources.lightbulbs;
            this.pictureBox.Location = new System.Drawing.Point(12, 12);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(128, 128);
            this.pictureBox.TabIndex = 0;
            this.pictureBox.TabStop = false;
            // 
            // colourLabel
            // 
            this.colourLabel.AutoSize = true;
            this.colourLabel.Location = new System.Drawing.Point(12, 150);
            this.colourLabel.Name = "colourLabel";
            this.colourLabel.Size = new System.Drawing.Size(19, 13);
            this.colourLabel.TabIndex = 1;
            this.colourLabel.Text = "off";
            // 
            // christmasTreeRadioButton
            // 
            this.christmasTreeRadioButton.AutoSize = true;
            this.christmasTreeRadioButton.Checked = true;
            this.christmasTreeRadioButton.Location = new System.Drawing.Point(156, 12);
            this.christmasTreeRadioButton.Name = "christmasTreeRadioButton";
            this.christmasTreeRadioButton.Size = new System.Drawing.Size(95, 17);
            this.christmasTreeRadioButton.TabIndex = 2;
            this.christmasTreeRadioButton.TabStop = true;
            this.christmasTreeRadioButton.Tag = "christmas_tree";
            this.christmasTreeRadioButton.Text = "Christmas tree";
            this.christmasTreeRadioButton.UseVisualStyleBackColor = true;
            this.christmasTreeRadioButton.CheckedChanged += new System.EventHandler(this.iconSetRadioButton_CheckedChanged);
            // 
            // lampRadioButton
            // 
            this.lampRadioButton.AutoSize = true;
            this.lampRadioButton.Location = new System.Drawing.Point(156, 35);
            this.lampRadioButton.Name = "lampRadioButton";
            this.lampRadioButton.Size = new System.Drawing.Size(52, 17);
            this.lampRadioButton.TabIndex = 3;
            this.lampRadioButton.Tag = "lamp";
            this.lampRadioButton.Text = "Lamp";
            this.lampRadioButton.UseVisualStyleBackColor = true;
            this.lampRadioButton.CheckedChanged += new System.EventHandler(this.iconSetRadioButton_CheckedChanged);
            // 
            // pumpkinRadioButton
            // 
            this.pumpkinRadioButton.AutoSize = true;
            this.pumpkinRadioButton.Location = new System.Drawing.Point(156, 58);
            this.pumpkinRadioButton.Name = "pumpkinRadioButton";
            this.pumpkinRadioButton.Size = new System.Drawing.Size(66, 17);
            this.pumpkinRadioButton.TabIndex = 4;
            this.pumpkinRadioButton.Tag = "pumpkin";
            this.pumpkinRadioButton.Text = "Pumpkin";
            this.pumpkinRadioButton.UseVisualStyleBackColor = true;
            this.pumpkinRadioButton.CheckedChanged += new System.EventHandler(this.iconSetRadioButton_CheckedChanged);
            // 
            // notifyIcon
            // 
            this.notifyIcon.Icon = global::Cheerlights_Tray.Properties.Resources.christmas_tree_off;
            this.notifyIcon.Text = "off";
            this.notifyIcon.Visible = true;
            this.notifyIcon.DoubleClick += new System.EventHandler(this.notifyIcon_DoubleClick);
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 15000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(264, 175);
            this.Controls.Add(this.pumpkinRadioButton);
            this.Controls.Add(this.lampRadioButton);
            this.Controls.Add(this.christmasTreeRadioButton);
            this.Controls.Add(this.colourLabel);
            this.Controls.Add(this.pictureBox);
            this.Name = "MainForm";
            this.Text = "Cheerlights Tray";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Label colourLabel;
        private System.Windows.Forms.RadioButton christmasTreeRadioButton;
        private System.Windows.Forms.RadioButton lampRadioButton;
        private System.Windows.Forms.RadioButton pumpkinRadioButton;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.Timer timer;
    }
}
