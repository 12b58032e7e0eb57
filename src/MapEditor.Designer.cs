namespace Editor {
    partial class MapEditor {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapEditor));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButtonVis = new System.Windows.Forms.RadioButton();
            this.radioButtonEdit = new System.Windows.Forms.RadioButton();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonZPlus = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonZMinus = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonZ0 = new System.Windows.Forms.ToolStripButton();
            this.labelZ = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButtonZoomPlus = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonZoomMinus = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonViewLeft = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonViewRight = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonViewTop = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonViewBottom = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mapBrowser1 = new Editor.MapBrowser();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            this.splitContainer1.Panel1.Controls.Add(this.radioButtonVis);
            this.splitContainer1.Panel1.Controls.Add(this.radioButtonEdit);
            this.splitContainer1.Panel1Collapsed = true;
            this.splitContainer1.Panel1MinSize = 30;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(717, 404);
            this.splitContainer1.SplitterDistance = 45;
            this.splitContainer1.TabIndex = 0;
            this.splitContainer1.Resize += new System.EventHandler(this.splitContainer1_Resize);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Location = new System.Drawing.Point(205, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(325, 43);
            this.panel1.TabIndex = 25;
            // 
            // radioButtonVis
            // 
            this.radioButtonVis.AutoSize = true;
            this.radioButtonVis.Location = new System.Drawing.Point(118, 6);
            this.radioButtonVis.Name = "radioButtonVis";
            this.radioButtonVis.Size = new System.Drawing.Size(81, 17);
            this.radioButtonVis.TabIndex = 24;
            this.radioButtonVis.Text = "Видимости";
            this.radioButtonVis.UseVisualStyleBackColor = true;
            this.radioButtonVis.Visible = false;
            this.radioButtonVis.CheckedChanged += new System.EventHandler(this.radioButtonEdit_CheckedChanged);
            // 
            // radioButtonEdit
            // 
            this.radioButtonEdit.AutoSize = true;
            this.radioButtonEdit.Checked = true;
            this.radioButtonEdit.Location = new System.Drawing.Point(3, 6);
            this.radioButtonEdit.Name = "radioButtonEdit";
            this.radioButtonEdit.Size = new System.Drawing.Size(109, 17);
            this.radioButtonEdit.TabIndex = 23;
            this.radioButtonEdit.TabStop = true;
            this.radioButtonEdit.Text = "Редактирование";
            this.radioButtonEdit.UseVisualStyleBackColor = true;
            this.radioButtonEdit.Visible = false;
            this.radioButtonEdit.CheckedChanged += new System.EventHandler(this.radioButtonEdit_CheckedChanged);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.toolStrip1);
            this.splitContainer2.Panel1.Controls.Add(this.mapBrowser1);
            this.splitContainer2.Size = new System.Drawing.Size(717, 404);
            this.splitContainer2.SplitterDistance = 352;
            this.splitContainer2.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelZ,
            this.toolStripSeparator5,
            this.toolStripButtonZPlus,
            this.toolStripButtonZMinus,
            this.toolStripButtonZ0,
            this.toolStripButtonZoomPlus,
            this.toolStripButtonZoomMinus,
            this.toolStripSeparator1,
            this.toolStripButtonViewLeft,
            this.toolStripButtonViewRight,
            this.toolStripButtonViewTop,
            this.toolStripButtonViewBottom,
            this.toolStripSeparator2,
            this.toolStripButton1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(352, 25);
            this.toolStrip1.TabIndex = 16;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonZPlus
            // 
            this.toolStripButtonZPlus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonZPlus.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonZPlus.Image")));
            this.toolStripButtonZPlus.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonZPlus.Name = "toolStripButtonZPlus";
            this.toolStripButtonZPlus.Size = new System.Drawing.Size(25, 22);
            this.toolStripButtonZPlus.Text = "Z+";
            this.toolStripButtonZPlus.ToolTipText = "Уровень выше";
            this.toolStripButtonZPlus.Click += new System.EventHandler(this.toolStripButtonZPlus_Click);
            // 
            // toolStripButtonZMinus
            // 
            this.toolStripButtonZMinus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonZMinus.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonZMinus.Image")));
            this.toolStripButtonZMinus.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonZMinus.Name = "toolStripButtonZMinus";
            this.toolStripButtonZMinus.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonZMinus.Text = "Z-";
            this.toolStripButtonZMinus.ToolTipText = "Уровень ниже";
            this.toolStripButtonZMinus.Click += new System.EventHandler(this.toolStripButtonZMinus_Click);
            // 
            // toolStripButtonZ0
            // 
            this.toolStripButtonZ0.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonZ0.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonZ0.Image")));
            this.toolStripButtonZ0.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonZ0.Name = "toolStripButtonZ0";
            this.toolStripButtonZ0.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonZ0.Text = "Z0";
            this.toolStripButtonZ0.Click += new System.EventHandler(this.toolStripButtonZ0_Click);
            // 
            // labelZ
            // 
            this.labelZ.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelZ.Name = "labelZ";
            this.labelZ.Size = new System.Drawing.Size(23, 22);
            this.labelZ.Text = "Z=";
            // 
            // toolStripButtonZoomPlus
            // 
            this.toolStripButtonZoomPlus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonZoomPlus.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonZoomPlus.Image")));
            this.toolStripButtonZoomPlus.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonZoomPlus.Name = "toolStripButtonZoomPlus";
            this.toolStripButtonZoomPlus.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonZoomPlus.Text = "+";
            this.toolStripButtonZoomPlus.ToolTipText = "Увеличить масштаб";
            this.toolStripButtonZoomPlus.Click += new System.EventHandler(this.toolStripButtonZoomPlus_Click);
            // 
            // toolStripButtonZoomMinus
            // 
            this.toolStripButtonZoomMinus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonZoomMinus.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonZoomMinus.Image")));
            this.toolStripButtonZoomMinus.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonZoomMinus.Name = "toolStripButtonZoomMinus";
            this.toolStripButtonZoomMinus.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonZoomMinus.Text = "-";
            this.toolStripButtonZoomMinus.ToolTipText = "Уменьшить масштаб";
            this.toolStripButtonZoomMinus.Click += new System.EventHandler(this.toolStripButtonZoomMinus_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonViewLeft
            // 
            this.toolStripButtonViewLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonViewLeft.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonViewLeft.Image")));
            this.toolStripButtonViewLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonViewLeft.Name = "toolStripButtonViewLeft";
            this.toolStripButtonViewLeft.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonViewLeft.Text = "<";
            this.toolStripButtonViewLeft.ToolTipText = "На запад";
            this.toolStripButtonViewLeft.Click += new System.EventHandler(this.toolStripButtonViewLeft_Click);
            // 
            // toolStripButtonViewRight
            // 
            this.toolStripButtonViewRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonViewRight.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonViewRight.Image")));
            this.toolStripButtonViewRight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonViewRight.Name = "toolStripButtonViewRight";
            this.toolStripButtonViewRight.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonViewRight.Text = ">";
            this.toolStripButtonViewRight.ToolTipText = "На восток";
            this.toolStripButtonViewRight.Click += new System.EventHandler(this.toolStripButtonViewRight_Click);
            // 
            // toolStripButtonViewTop
            // 
            this.toolStripButtonViewTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonViewTop.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonViewTop.Image")));
            this.toolStripButtonViewTop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonViewTop.Name = "toolStripButtonViewTop";
            this.toolStripButtonViewTop.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonViewTop.Text = "^";
            this.toolStripButtonViewTop.ToolTipText = "На север";
            this.toolStripButtonViewTop.Click += new System.EventHandler(this.toolStripButtonViewTop_Click);
            // 
            // toolStripButtonViewBottom
            // 
            this.toolStripButtonViewBottom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonViewBottom.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonViewBottom.Image")));
            this.toolStripButtonViewBottom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonViewBottom.Name = "toolStripButtonViewBottom";
            this.toolStripButtonViewBottom.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonViewBottom.Text = "v";
            this.toolStripButtonViewBottom.ToolTipText = "На юг";
            this.toolStripButtonViewBottom.Click += new System.EventHandler(this.toolStripButtonViewBottom_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.CheckOnClick = true;
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "L";
            this.toolStripButton1.ToolTipText = "Показывать все связи";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // mapBrowser1
            // 
            this.mapBrowser1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mapBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mapBrowser1.Location = new System.Drawing.Point(0, 0);
            this.mapBrowser1.Map = null;
            this.mapBrowser1.Name = "mapBrowser1";
            this.mapBrowser1.Size = new System.Drawing.Size(352, 404);
            this.mapBrowser1.TabIndex = 15;
            // 
            // MapEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "MapEditor";
            this.Size = new System.Drawing.Size(717, 404);
            this.Load += new System.EventHandler(this.MapEditor_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private MapBrowser mapBrowser1;
        private System.Windows.Forms.RadioButton radioButtonVis;
        private System.Windows.Forms.RadioButton radioButtonEdit;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonZPlus;
        private System.Windows.Forms.ToolStripButton toolStripButtonZMinus;
        private System.Windows.Forms.ToolStripButton toolStripButtonZoomPlus;
        private System.Windows.Forms.ToolStripButton toolStripButtonZoomMinus;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonViewLeft;
        private System.Windows.Forms.ToolStripButton toolStripButtonViewTop;
        private System.Windows.Forms.ToolStripButton toolStripButtonViewBottom;
        private System.Windows.Forms.ToolStripButton toolStripButtonViewRight;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripLabel labelZ;
        private System.Windows.Forms.ToolStripButton toolStripButtonZ0;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    }
}
