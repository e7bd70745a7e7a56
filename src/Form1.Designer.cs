namespace Momenteum_Neural_Network
{
    partial class Form1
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.MomenteumBox = new System.Windows.Forms.TextBox();
            this.LearningRateBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.HiddenBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.InputsLBox = new System.Windows.Forms.TextBox();
            this.Done = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.MSEBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.IterationsBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(31, 221);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Momenteum:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(31, 256);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(102, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "Learning Rate:";
            // 
            // MomenteumBox
            // 
            this.MomenteumBox.Location = new System.Drawing.Point(126, 218);
            this.MomenteumBox.Name = "MomenteumBox";
            this.MomenteumBox.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.MomenteumBox.Size = new System.Drawing.Size(100, 22);
            this.MomenteumBox.TabIndex = 3;
            // 
            // LearningRateBox
            // 
            this.LearningRateBox.Location = new System.Drawing.Point(139, 253);
            this.LearningRateBox.Name = "LearningRateBox";
            this.LearningRateBox.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.LearningRateBox.Size = new System.Drawing.Size(100, 22);
            this.LearningRateBox.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(31, 179);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(177, 17);
            this.label4.TabIndex = 6;
            this.label4.Text = "Number Of Hidden Layers:";
            // 
            // HiddenBox
            // 
            this.HiddenBox.Location = new System.Drawing.Point(214, 179);
            this.HiddenBox.Name = "HiddenBox";
            this.HiddenBox.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.HiddenBox.Size = new System.Drawing.Size(278, 22);
            this.HiddenBox.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(31, 38);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(115, 17);
            this.label5.TabIndex = 8;
            this.label5.Text = "DataSet (Inputs):";
            // 
            // InputsLBox
            // 
            this.InputsLBox.Location = new System.Drawing.Point(152, 35);
            this.InputsLBox.Multiline = true;
            this.InputsLBox.Name = "InputsLBox";
            this.InputsLBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.InputsLBox.Size = new System.Drawing.Size(524, 125);
            this.InputsLBox.TabIndex = 9;
            // 
            // Done
            // 
            this.Done.Location = new System.Drawing.Point(590, 320);
            this.Done.Name = "Done";
            this.Done.Size = new System.Drawing.Size(86, 31);
            this.Done.TabIndex = 10;
            this.Done.Text = "Done";
            this.Done.UseVisualStyleBackColor = true;
            this.Done.Click += new System.EventHandler(this.Done_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(31, 295);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(133, 17);
            this.label3.TabIndex = 11;
            this.label3.Text = "Mean Square Error:";
            // 
            // MSEBox
            // 
            this.MSEBox.Location = new System.Drawing.Point(170, 292);
            this.MSEBox.Name = "MSEBox";
            this.MSEBox.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.MSEBox.Size = new System.Drawing.Size(100, 22);
            this.MSEBox.TabIndex = 12;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(31, 334);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(143, 17);
            this.label6.TabIndex = 13;
            this.label6.Text = "Number Of Iterations:";
            // 
            // IterationsBox
            // 
            this.IterationsBox.Location = new System.Drawing.Point(170, 331);
            this.IterationsBox.Name = "IterationsBox";
            this.IterationsBox.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.IterationsBox.Size = new System.Drawing.Size(150, 22);
            this.IterationsBox.TabIndex = 14;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(688, 376);
            this.Controls.Add(this.IterationsBox);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.MSEBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.Done);
            this.Controls.Add(this.InputsLBox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.HiddenBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.LearningRateBox);
            this.Controls.Add(this.MomenteumBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "Form1";
            this.Text = "Form1";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox MomenteumBox;
        private System.Windows.Forms.TextBox LearningRateBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox HiddenBox;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox InputsLBox;
        private System.Windows.Forms.Button Done;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox MSEBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox IterationsBox;
    }
}
