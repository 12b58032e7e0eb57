namespace Editor {
    partial class LocationPanel {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.labelID = new System.Windows.Forms.Label();
            this.textBoxID = new System.Windows.Forms.TextBox();
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.labelFullDescription = new System.Windows.Forms.Label();
            this.textBoxFullDescription = new System.Windows.Forms.TextBox();
            this.labelPicture = new System.Windows.Forms.Label();
            this.textBoxPicture = new System.Windows.Forms.TextBox();
            this.labelAspect = new System.Windows.Forms.Label();
            this.textBoxAspect = new System.Windows.Forms.TextBox();
            this.labelVisLocations = new System.Windows.Forms.Label();
            this.textBoxVisLocations = new System.Windows.Forms.TextBox();
            this.labelHandlers = new System.Windows.Forms.Label();
            this.textBoxHandlers = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // labelID
            // 
            this.labelID.AutoSize = true;
            this.labelID.Location = new System.Drawing.Point(3, 9);
            this.labelID.Name = "labelID";
            this.labelID.TabIndex = 0;
            this.labelID.Text = "ID";
            // 
            // textBoxID
            // 
            this.textBoxID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxID.Location = new System.Drawing.Point(110, 6);
            this.textBoxID.ReadOnly = true;
            this.textBoxID.Name = "textBoxID";
            this.textBoxID.Size = new System.Drawing.Size(247, 20);
            this.textBoxID.TabIndex = 1;
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(3, 35);
            this.labelName.Name = "labelName";
            this.labelName.TabIndex = 2;
            this.labelName.Text = "Название";
            // 
            // textBoxName
            // 
            this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxName.Location = new System.Drawing.Point(110, 32);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(247, 20);
            this.textBoxName.TabIndex = 3;
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new System.Drawing.Point(3, 61);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.TabIndex = 4;
            this.labelDescription.Text = "Описание";
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxDescription.Location = new System.Drawing.Point(110, 58);
            this.textBoxDescription.AcceptsReturn = true;
            this.textBoxDescription.Multiline = true;
            this.textBoxDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new System.Drawing.Size(247, 60);
            this.textBoxDescription.TabIndex = 5;
            // 
            // labelFullDescription
            // 
            this.labelFullDescription.AutoSize = true;
            this.labelFullDescription.Location = new System.Drawing.Point(3, 127);
            this.labelFullDescription.Name = "labelFullDescription";
            this.labelFullDescription.TabIndex = 6;
            this.labelFullDescription.Text = "Полное описание";
            // 
            // textBoxFullDescription
            // 
            this.textBoxFullDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFullDescription.Location = new System.Drawing.Point(110, 124);
            this.textBoxFullDescription.AcceptsReturn = true;
            this.textBoxFullDescription.Multiline = true;
            this.textBoxFullDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxFullDescription.Name = "textBoxFullDescription";
            this.textBoxFullDescription.Size = new System.Drawing.Size(247, 80);
            this.textBoxFullDescription.TabIndex = 7;
            // 
            // labelPicture
            // 
            this.labelPicture.AutoSize = true;
            this.labelPicture.Location = new System.Drawing.Point(3, 213);
            this.labelPicture.Name = "labelPicture";
            this.labelPicture.TabIndex = 8;
            this.labelPicture.Text = "Картинка";
            // 
            // textBoxPicture
            // 
            this.textBoxPicture.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxPicture.Location = new System.Drawing.Point(110, 210);
            this.textBoxPicture.Name = "textBoxPicture";
            this.textBoxPicture.Size = new System.Drawing.Size(247, 20);
            this.textBoxPicture.TabIndex = 9;
            // 
            // labelAspect
            // 
            this.labelAspect.AutoSize = true;
            this.labelAspect.Location = new System.Drawing.Point(3, 239);
            this.labelAspect.Name = "labelAspect";
            this.labelAspect.TabIndex = 10;
            this.labelAspect.Text = "Аспект";
            // 
            // textBoxAspect
            // 
            this.textBoxAspect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxAspect.Location = new System.Drawing.Point(110, 236);
            this.textBoxAspect.AcceptsReturn = true;
            this.textBoxAspect.Multiline = true;
            this.textBoxAspect.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxAspect.Name = "textBoxAspect";
            this.textBoxAspect.Size = new System.Drawing.Size(247, 40);
            this.textBoxAspect.TabIndex = 11;
            // 
            // labelVisLocations
            // 
            this.labelVisLocations.AutoSize = true;
            this.labelVisLocations.Location = new System.Drawing.Point(3, 285);
            this.labelVisLocations.Name = "labelVisLocations";
            this.labelVisLocations.TabIndex = 12;
            this.labelVisLocations.Text = "Видимость";
            // 
            // textBoxVisLocations
            // 
            this.textBoxVisLocations.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxVisLocations.Location = new System.Drawing.Point(110, 282);
            this.textBoxVisLocations.Name = "textBoxVisLocations";
            this.textBoxVisLocations.Size = new System.Drawing.Size(247, 20);
            this.textBoxVisLocations.TabIndex = 13;
            // 
            // labelHandlers
            // 
            this.labelHandlers.AutoSize = true;
            this.labelHandlers.Location = new System.Drawing.Point(3, 311);
            this.labelHandlers.Name = "labelHandlers";
            this.labelHandlers.TabIndex = 14;
            this.labelHandlers.Text = "Обработчики";
            // 
            // textBoxHandlers
            // 
            this.textBoxHandlers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxHandlers.Location = new System.Drawing.Point(110, 308);
            this.textBoxHandlers.AcceptsReturn = true;
            this.textBoxHandlers.Multiline = true;
            this.textBoxHandlers.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxHandlers.Name = "textBoxHandlers";
            this.textBoxHandlers.Size = new System.Drawing.Size(247, 120);
            this.textBoxHandlers.TabIndex = 15;
            // 
            // LocationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBoxHandlers);
            this.Controls.Add(this.labelHandlers);
            this.Controls.Add(this.textBoxVisLocations);
            this.Controls.Add(this.labelVisLocations);
            this.Controls.Add(this.textBoxAspect);
            this.Controls.Add(this.labelAspect);
            this.Controls.Add(this.textBoxPicture);
            this.Controls.Add(this.labelPicture);
            this.Controls.Add(this.textBoxFullDescription);
            this.Controls.Add(this.labelFullDescription);
            this.Controls.Add(this.textBoxDescription);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.textBoxID);
            this.Controls.Add(this.labelID);
            this.Name = "LocationPanel";
            this.Size = new System.Drawing.Size(360, 440);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelID;
        private System.Windows.Forms.TextBox textBoxID;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.TextBox textBoxDescription;
        private System.Windows.Forms.Label labelFullDescription;
        private System.Windows.Forms.TextBox textBoxFullDescription;
        private System.Windows.Forms.Label labelPicture;
        private System.Windows.Forms.TextBox textBoxPicture;
        private System.Windows.Forms.Label labelAspect;
        private System.Windows.Forms.TextBox textBoxAspect;
        private System.Windows.Forms.Label labelVisLocations;
        private System.Windows.Forms.TextBox textBoxVisLocations;
        private System.Windows.Forms.Label labelHandlers;
        private System.Windows.Forms.TextBox textBoxHandlers;
    }
}
