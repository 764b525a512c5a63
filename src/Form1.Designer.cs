namespace SteganografiaCshirp
{
    partial class Form1 : global::System.Windows.Forms.Form
    {
        private global::System.Windows.Forms.PictureBox pictureBoxImage;
        private global::System.Windows.Forms.Button buttonOpenFile;
        private global::System.Windows.Forms.Button buttonWrite;
        private global::System.Windows.Forms.Button buttonRead;
        private global::System.Windows.Forms.TextBox textBoxForFile;
        private global::System.Windows.Forms.TextBox textBoxMessage;
        private global::System.Windows.Forms.Label LabelMessage;
        private global::System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Wymagane metody do obsługi projektanta — nie należy modyfikować
        private void InitializeComponent() {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.pictureBoxImage = new global::System.Windows.Forms.PictureBox();
            this.buttonOpenFile = new global::System.Windows.Forms.Button();
            this.buttonWrite = new global::System.Windows.Forms.Button();
            this.buttonRead = new global::System.Windows.Forms.Button();
            this.textBoxForFile = new global::System.Windows.Forms.TextBox();
            this.textBoxMessage = new global::System.Windows.Forms.TextBox();
            this.LabelMessage = new global::System.Windows.Forms.Label();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBoxImage)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxImage
            // 
            this.pictureBoxImage.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxImage.Location = new global::System.Drawing.Point(12, 12);
            this.pictureBoxImage.Name = "pictureBoxImage";
            this.pictureBoxImage.Size = new global::System.Drawing.Size(776, 258);
            this.pictureBoxImage.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxImage.TabIndex = 0;
            this.pictureBoxImage.TabStop = false;
            // 
            // buttonOpenFile
            // 
            this.buttonOpenFile.Location = new global::System.Drawing.Point(12, 294);
            this.buttonOpenFile.Name = "buttonOpenFile";
            this.buttonOpenFile.Size = new global::System.Drawing.Size(75, 23);
            this.buttonOpenFile.TabIndex = 1;
            this.buttonOpenFile.Text = "Open FIle";
            this.buttonOpenFile.UseVisualStyleBackColor = true;
            this.buttonOpenFile.Click += new global::System.EventHandler(this.buttonOpenFile_Click);
            // 
            // buttonWrite
            // 
            this.buttonWrite.Location = new global::System.Drawing.Point(12, 334);
            this.buttonWrite.Name = "buttonWrite";
            this.buttonWrite.Size = new global::System.Drawing.Size(75, 23);
            this.buttonWrite.TabIndex = 2;
            this.buttonWrite.Text = "Write";
            this.buttonWrite.UseVisualStyleBackColor = true;
            this.buttonWrite.Click += new global::System.EventHandler(this.buttonWrite_Click);
            // 
            // buttonRead
            // 
            this.buttonRead.Location = new global::System.Drawing.Point(12, 375);
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.Size = new global::System.Drawing.Size(75, 23);
            this.buttonRead.TabIndex = 3;
            this.buttonRead.Text = "Read";
            this.buttonRead.UseVisualStyleBackColor = true;
            this.buttonRead.Click += new global::System.EventHandler(this.buttonRead_Click);
            // 
            // textBoxForFile
            // 
            this.textBoxForFile.Location = new global::System.Drawing.Point(137, 296);
            this.textBoxForFile.Name = "textBoxForFile";
            this.textBoxForFile.ReadOnly = true;
            this.textBoxForFile.Size = new global::System.Drawing.Size(651, 20);
            this.textBoxForFile.TabIndex = 4;
            // 
            // textBoxMessage
            // 
            this.textBoxMessage.Location = new global::System.Drawing.Point(190, 352);
            this.textBoxMessage.Name = "textBoxMessage";
            this.textBoxMessage.Size = new global::System.Drawing.Size(598, 20);
            this.textBoxMessage.TabIndex = 5;
            // 
            // LabelMessage
            // 
            this.LabelMessage.AutoSize = true;
            this.LabelMessage.Location = new global::System.Drawing.Point(134, 355);
            this.LabelMessage.Name = "LabelMessage";
            this.LabelMessage.Size = new global::System.Drawing.Size(50, 13);
            this.LabelMessage.TabIndex = 6;
            this.LabelMessage.Text = "Message";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(800, 410);
            this.Controls.Add(this.LabelMessage);
            this.Controls.Add(this.textBoxMessage);
            this.Controls.Add(this.textBoxForFile);
            this.Controls.Add(this.buttonRead);
            this.Controls.Add(this.buttonWrite);
            this.Controls.Add(this.buttonOpenFile);
            this.Controls.Add(this.pictureBoxImage);
            this.Icon = ((global::System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new global::System.Drawing.Size(816, 449);
            this.MinimumSize = new global::System.Drawing.Size(816, 449);
            this.Name = "Form1";
            this.Text = "Steganografia";
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBoxImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
