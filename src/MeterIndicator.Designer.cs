namespace ST630
{
    partial class MeterIndicator
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label title;
        private System.Windows.Forms.Label unitLabel;
        private System.Windows.Forms.Label minLabel;
        private System.Windows.Forms.Label maxLabel;
        private System.Windows.Forms.Label title2;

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

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.title = new System.Windows.Forms.Label();
            this.unitLabel = new System.Windows.Forms.Label();
            this.minLabel = new System.Windows.Forms.Label();
            this.maxLabel = new System.Windows.Forms.Label();
            this.title2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // title
            // 
            this.title.Dock = System.Windows.Forms.DockStyle.Top;
            this.title.Location = new System.Drawing.Point(0, 0);
            this.title.Name = "title";
            this.title.Size = new System.Drawing.Size(200, 13);
            this.title.TabIndex = 0;
            this.title.Text = "Title";
            this.title.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // unitLabel
            // 
            this.unitLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.unitLabel.Location = new System.Drawing.Point(0, 187);
            this.unitLabel.Name = "unitLabel";
            this.unitLabel.Size = new System.Drawing.Size(200, 13);
            this.unitLabel.TabIndex = 1;
            this.unitLabel.Text = "unit";
            this.unitLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // minLabel
            // 
            this.minLabel.Font = new System.Drawing.Font("Arial", 8F);
            this.minLabel.Location = new System.Drawing.Point(5, 78);
            this.minLabel.Name = "minLabel";
            this.minLabel.Size = new System.Drawing.Size(100, 13);
            this.minLabel.TabIndex = 1;
            this.minLabel.Text = "unit";
            this.minLabel.Click += new System.EventHandler(this.minLabel_Click);
            // 
            // maxLabel
            // 
            this.maxLabel.Font = new System.Drawing.Font("Arial", 8F);
            this.maxLabel.Location = new System.Drawing.Point(132, 78);
            this.maxLabel.Name = "maxLabel";
            this.maxLabel.Size = new System.Drawing.Size(100, 13);
            this.maxLabel.TabIndex = 1;
            this.maxLabel.Text = "unit";
            // 
            // title2
            // 
            this.title2.Dock = System.Windows.Forms.DockStyle.Top;
            this.title2.Location = new System.Drawing.Point(0, 13);
            this.title2.Name = "title2";
            this.title2.Size = new System.Drawing.Size(200, 13);
            this.title2.TabIndex = 2;
            this.title2.Text = "Title2";
            this.title2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // MeterIndicator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.title2);
            this.Controls.Add(this.unitLabel);
            this.Controls.Add(this.minLabel);
            this.Controls.Add(this.maxLabel);
            this.Controls.Add(this.title);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "MeterIndicator";
            this.Size = new System.Drawing.Size(200, 200);
            this.Load += new System.EventHandler(this.MeterIndicator_Load);
            this.ResumeLayout(false);
        }
    }
}
