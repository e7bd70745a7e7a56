namespace Momenteum_Neural_Network
{
    partial class Form2
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label FinalWeightsLabel;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox WeightsBox;
        public System.Windows.Forms.TextBox AccuracyBox;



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
            this.FinalWeightsLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.WeightsBox = new System.Windows.Forms.TextBox();
            this.AccuracyBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // FinalWeightsLabel
            // 
            this.FinalWeightsLabel.AutoSize = true;
            this.FinalWeightsLabel.Location = new System.Drawing.Point(12, 9);
            this.FinalWeightsLabel.Name = "FinalWeightsLabel";
            this.FinalWeightsLabel.Size = new System.Drawing.Size(97, 17);
            this.FinalWeightsLabel.TabIndex = 0;
            this.FinalWeightsLabel.Text = "Final Weights:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 414);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "Accuracy:";
            // 
            // WeightsBox
            // 
            this.WeightsBox.Location = new System.Drawing.Point(12, 29);
            this.WeightsBox.Multiline = true;
            this.WeightsBox.Name = "WeightsBox";
            this.WeightsBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.WeightsBox.Size = new System.Drawing.Size(458, 373);
            this.WeightsBox.TabIndex = 10;
            // 
            // AccuracyBox
            // 
            this.AccuracyBox.Location = new System.Drawing.Point(12, 434);
            this.AccuracyBox.Multiline = true;
            this.AccuracyBox.Name = "AccuracyBox";
            this.AccuracyBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.AccuracyBox.Size = new System.Drawing.Size(458, 103);
            this.AccuracyBox.TabIndex = 11;
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(482, 549);
            this.Controls.Add(this.AccuracyBox);
            this.Controls.Add(this.WeightsBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.FinalWeightsLabel);
            this.Name = "Form2";
            this.Text = "Form2";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
