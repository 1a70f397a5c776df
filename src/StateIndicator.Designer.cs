namespace ST630
{
    partial class StateIndicator
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose( bool disposing )
        {
            if ( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( StateIndicator ) );
            this.label = new System.Windows.Forms.Label();
            this.StatusImage = new System.Windows.Forms.PictureBox();
            ( (System.ComponentModel.ISupportInitialize) ( this.StatusImage ) ).BeginInit();
            this.SuspendLayout();
            // 
            // label
            // 
            this.label.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                        | System.Windows.Forms.AnchorStyles.Left ) ) );
            this.label.AutoSize = true;
            this.label.Location = new System.Drawing.Point( 0, 12 );
            this.label.Margin = new System.Windows.Forms.Padding( 0 );
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size( 35, 13 );
            this.label.TabIndex = 0;
            this.label.Text = "label1";
            // 
            // StatusImage
            // 
            this.StatusImage.Dock = System.Windows.Forms.DockStyle.Right;
            this.StatusImage.Image = ( (System.Drawing.Image) ( resources.GetObject( "StatusImage.Image" ) ) );
            this.StatusImage.Location = new System.Drawing.Point( 165, 0 );
            this.StatusImage.Name = "StatusImage";
            this.StatusImage.Size = new System.Drawing.Size( 35, 38 );
            this.StatusImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.StatusImage.TabIndex = 25;
            this.StatusImage.TabStop = false;
            // 
            // StateIndicator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.StatusImage );
            this.Controls.Add( this.label );
            this.Margin = new System.Windows.Forms.Padding( 0 );
            this.Name = "StateIndicator";
            this.Size = new System.Drawing.Size( 200, 38 );
            ( (System.ComponentModel.ISupportInitialize) ( this.StatusImage ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label;
        private System.Windows.Forms.PictureBox StatusImage;
    }
}
