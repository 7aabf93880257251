namespace WindowsFormsApplication1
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
            this.button1=new System.Windows.Forms.Button();
            this.textBox1=new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location=new System.Drawing.Point(34, 21);
            this.button1.Name="button1";
            this.button1.Size=new System.Drawing.Size(428, 53);
            this.button1.TabIndex=0;
            this.button1.Text="./OMRTEST.TIF";
            this.button1.UseVisualStyleBackColor=true;
            this.button1.Click +=new System.EventHandler(this.button1_Click);
            this.textBox1.Location=new System.Drawing.Point(34, 98);
            this.textBox1.Multiline=true;
            this.textBox1.Name="textBox1";
            this.textBox1.ScrollBars=System.Windows.Forms.ScrollBars.Both;
            this.textBox1.Size=new System.Drawing.Size(428, 102);
            this.textBox1.TabIndex=1;
            // 
            this.AutoScaleDimensions=new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize=new System.Drawing.Size(507, 233);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.Name="Form1";
            this.Text="OMR Engine Demo";
            this.FormClosing +=new System.Windows.Forms.FormClosingEventHandler(this.Form1_closing);
            this.Load +=new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox textBox1;

        #endregion
    }
}
