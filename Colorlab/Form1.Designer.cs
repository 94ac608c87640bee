namespace Colorlab
{
	partial class Form1
	{
		/// <summary>
		///  Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		///  Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		///  Required method for Designer support - do not modify
		///  the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.glControl = new Tao.Platform.Windows.SimpleOpenGlControl();
            this.vScrollBar = new System.Windows.Forms.VScrollBar();
            this.panel = new System.Windows.Forms.Panel();
            this.hScrollBar = new System.Windows.Forms.HScrollBar();
            this.button = new System.Windows.Forms.Button();
            this.radioButtonRGB = new System.Windows.Forms.RadioButton();
            this.radioButtonHSV = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioButtonA = new System.Windows.Forms.RadioButton();
            this.radioButtonV = new System.Windows.Forms.RadioButton();
            this.radioButtonR = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.labelAy = new System.Windows.Forms.Label();
            this.labelVy = new System.Windows.Forms.Label();
            this.labelRy = new System.Windows.Forms.Label();
            this.labelAx = new System.Windows.Forms.Label();
            this.labelVx = new System.Windows.Forms.Label();
            this.labelRx = new System.Windows.Forms.Label();
            this.panel.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // glControl
            // 
            this.glControl.AccumBits = ((byte)(0));
            this.glControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.glControl.AutoCheckErrors = false;
            this.glControl.AutoFinish = false;
            this.glControl.AutoMakeCurrent = true;
            this.glControl.AutoSwapBuffers = true;
            this.glControl.BackColor = System.Drawing.SystemColors.Control;
            this.glControl.ColorBits = ((byte)(32));
            this.glControl.DepthBits = ((byte)(16));
            this.glControl.Location = new System.Drawing.Point(0, 0);
            this.glControl.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.glControl.Name = "glControl";
            this.glControl.Size = new System.Drawing.Size(544, 544);
            this.glControl.StencilBits = ((byte)(0));
            this.glControl.TabIndex = 0;
            this.glControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.glControl_MouseDown);
            this.glControl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.glControl_MouseMove);
            this.glControl.Paint += new System.Windows.Forms.PaintEventHandler(this.glControl_Paint);
            this.glControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.glControl_MouseUp);
            // 
            // vScrollBar
            // 
            this.vScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vScrollBar.LargeChange = 1;
            this.vScrollBar.Location = new System.Drawing.Point(547, 0);
            this.vScrollBar.Maximum = 180;
            this.vScrollBar.Minimum = -180;
            this.vScrollBar.Name = "vScrollBar";
            this.vScrollBar.Size = new System.Drawing.Size(17, 544);
            this.vScrollBar.TabIndex = 1;
            this.vScrollBar.Value = 20;
            this.vScrollBar.ValueChanged += new System.EventHandler(this.vScrollBar_ValueChanged);
            // 
            // panel
            // 
            this.panel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel.Controls.Add(this.glControl);
            this.panel.Controls.Add(this.vScrollBar);
            this.panel.Controls.Add(this.hScrollBar);
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(564, 564);
            this.panel.TabIndex = 0;
            // 
            // hScrollBar
            // 
            this.hScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar.LargeChange = 1;
            this.hScrollBar.Location = new System.Drawing.Point(0, 547);
            this.hScrollBar.Maximum = 180;
            this.hScrollBar.Minimum = -180;
            this.hScrollBar.Name = "hScrollBar";
            this.hScrollBar.Size = new System.Drawing.Size(544, 17);
            this.hScrollBar.TabIndex = 2;
            this.hScrollBar.Value = -120;
            this.hScrollBar.ValueChanged += new System.EventHandler(this.hScrollBar_ValueChanged);
            // 
            // button
            // 
            this.button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button.Location = new System.Drawing.Point(568, 529);
            this.button.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.button.Name = "button";
            this.button.Size = new System.Drawing.Size(205, 23);
            this.button.TabIndex = 6;
            this.button.Text = "Alaphelyzetbe állítás";
            this.button.UseVisualStyleBackColor = true;
            this.button.Click += new System.EventHandler(this.button_Click);
            // 
            // radioButtonRGB
            // 
            this.radioButtonRGB.AutoSize = true;
            this.radioButtonRGB.Checked = true;
            this.radioButtonRGB.Location = new System.Drawing.Point(4, 21);
            this.radioButtonRGB.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.radioButtonRGB.Name = "radioButtonRGB";
            this.radioButtonRGB.Size = new System.Drawing.Size(136, 17);
            this.radioButtonRGB.TabIndex = 0;
            this.radioButtonRGB.TabStop = true;
            this.radioButtonRGB.Text = "RGB (Red Green Blue)";
            this.radioButtonRGB.UseVisualStyleBackColor = true;
            this.radioButtonRGB.CheckedChanged += new System.EventHandler(this.radioButtonRGB_CheckedChanged);
            // 
            // radioButtonHSV
            // 
            this.radioButtonHSV.AutoSize = true;
            this.radioButtonHSV.Location = new System.Drawing.Point(4, 44);
            this.radioButtonHSV.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.radioButtonHSV.Name = "radioButtonHSV";
            this.radioButtonHSV.Size = new System.Drawing.Size(165, 17);
            this.radioButtonHSV.TabIndex = 1;
            this.radioButtonHSV.Text = "HSV (Hue Saturation Value)";
            this.radioButtonHSV.UseVisualStyleBackColor = true;
            this.radioButtonHSV.CheckedChanged += new System.EventHandler(this.radioButtonHSV_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.radioButtonRGB);
            this.groupBox2.Controls.Add(this.radioButtonHSV);
            this.groupBox2.Location = new System.Drawing.Point(568, 62);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox2.Size = new System.Drawing.Size(205, 67);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Színmodell";
            // 
            // timer
            // 
            this.timer.Interval = 25;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.radioButtonA);
            this.groupBox3.Controls.Add(this.radioButtonV);
            this.groupBox3.Controls.Add(this.radioButtonR);
            this.groupBox3.Location = new System.Drawing.Point(568, 135);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox3.Size = new System.Drawing.Size(205, 90);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Scroll";
            // 
            // radioButtonA
            // 
            this.radioButtonA.AutoSize = true;
            this.radioButtonA.Location = new System.Drawing.Point(4, 67);
            this.radioButtonA.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.radioButtonA.Name = "radioButtonA";
            this.radioButtonA.Size = new System.Drawing.Size(189, 17);
            this.radioButtonA.TabIndex = 2;
            this.radioButtonA.Text = "Gyorsulás (Acceleration = V̇ = R̈)";
            this.radioButtonA.UseVisualStyleBackColor = true;
            this.radioButtonA.CheckedChanged += new System.EventHandler(this.radioButtonA_CheckedChanged);
            // 
            // radioButtonV
            // 
            this.radioButtonV.AutoSize = true;
            this.radioButtonV.Location = new System.Drawing.Point(4, 44);
            this.radioButtonV.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.radioButtonV.Name = "radioButtonV";
            this.radioButtonV.Size = new System.Drawing.Size(143, 17);
            this.radioButtonV.TabIndex = 1;
            this.radioButtonV.Text = "Sebesség (Velocity = Ṙ)";
            this.radioButtonV.UseVisualStyleBackColor = true;
            this.radioButtonV.CheckedChanged += new System.EventHandler(this.radioButtonV_CheckedChanged);
            // 
            // radioButtonR
            // 
            this.radioButtonR.AutoSize = true;
            this.radioButtonR.Checked = true;
            this.radioButtonR.Location = new System.Drawing.Point(4, 21);
            this.radioButtonR.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.radioButtonR.Name = "radioButtonR";
            this.radioButtonR.Size = new System.Drawing.Size(131, 17);
            this.radioButtonR.TabIndex = 0;
            this.radioButtonR.TabStop = true;
            this.radioButtonR.Text = "Elfordulás (Rotation)";
            this.radioButtonR.UseVisualStyleBackColor = true;
            this.radioButtonR.CheckedChanged += new System.EventHandler(this.radioButtonR_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.radioButton3);
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Location = new System.Drawing.Point(568, 12);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox1.Size = new System.Drawing.Size(205, 44);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Beállítások";
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(136, 21);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(57, 17);
            this.radioButton3.TabIndex = 2;
            this.radioButton3.Text = "Kanna";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(70, 21);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(56, 17);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.Text = "Gömb";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(5, 21);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(55, 17);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Kocka";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox5.Controls.Add(this.label);
            this.groupBox5.Location = new System.Drawing.Point(568, 298);
            this.groupBox5.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox5.Size = new System.Drawing.Size(205, 225);
            this.groupBox5.TabIndex = 5;
            this.groupBox5.TabStop = false;
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.Location = new System.Drawing.Point(4, 18);
            this.label.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(114, 195);
            this.label.TabIndex = 0;
            this.label.Text = "Az elemek száma\r\n\r\n• RGB esetén\r\n\u00A0\u00A0\u00A06 × 6 × 6 = 216\r\n\r\n• HSV esetén szintén\r\n\u00A0\u00A0\u00A06 × " +
    "\u00A0\u00A01 +\r\n\u00A0\u00A0\u00A05 × \u00A0\u00A06 +\r\n\u00A0\u00A0\u00A04 × 12 +\r\n\u00A0\u00A0\u00A03 × 18 +\r\n\u00A0\u00A0\u00A02 × 24 +\r\n\u00A0\u00A0\u00A01 × 30 = 216" +
    "\r\n\r\nAzaz 6³\r\n\u00A0\u00A0\u00A0Minta Péter G·3BIL";
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.labelAy);
            this.groupBox4.Controls.Add(this.labelVy);
            this.groupBox4.Controls.Add(this.labelRy);
            this.groupBox4.Controls.Add(this.labelAx);
            this.groupBox4.Controls.Add(this.labelVx);
            this.groupBox4.Controls.Add(this.labelRx);
            this.groupBox4.Location = new System.Drawing.Point(568, 232);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(205, 60);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            // 
            // labelAy
            // 
            this.labelAy.AutoSize = true;
            this.labelAy.Location = new System.Drawing.Point(90, 44);
            this.labelAy.Name = "labelAy";
            this.labelAy.Size = new System.Drawing.Size(19, 13);
            this.labelAy.TabIndex = 5;
            this.labelAy.Text = "Ay";
            // 
            // labelVy
            // 
            this.labelVy.AutoSize = true;
            this.labelVy.Location = new System.Drawing.Point(90, 31);
            this.labelVy.Name = "labelVy";
            this.labelVy.Size = new System.Drawing.Size(19, 13);
            this.labelVy.TabIndex = 4;
            this.labelVy.Text = "Vy";
            // 
            // labelRy
            // 
            this.labelRy.AutoSize = true;
            this.labelRy.Location = new System.Drawing.Point(90, 18);
            this.labelRy.Name = "labelRy";
            this.labelRy.Size = new System.Drawing.Size(19, 13);
            this.labelRy.TabIndex = 3;
            this.labelRy.Text = "Ry";
            // 
            // labelAx
            // 
            this.labelAx.AutoSize = true;
            this.labelAx.Location = new System.Drawing.Point(6, 44);
            this.labelAx.Name = "labelAx";
            this.labelAx.Size = new System.Drawing.Size(19, 13);
            this.labelAx.TabIndex = 2;
            this.labelAx.Text = "Ax";
            // 
            // labelVx
            // 
            this.labelVx.AutoSize = true;
            this.labelVx.Location = new System.Drawing.Point(6, 31);
            this.labelVx.Name = "labelVx";
            this.labelVx.Size = new System.Drawing.Size(19, 13);
            this.labelVx.TabIndex = 1;
            this.labelVx.Text = "Vx";
            // 
            // labelRx
            // 
            this.labelRx.AutoSize = true;
            this.labelRx.Location = new System.Drawing.Point(6, 18);
            this.labelRx.Name = "labelRx";
            this.labelRx.Size = new System.Drawing.Size(19, 13);
            this.labelRx.TabIndex = 0;
            this.labelRx.Text = "Rx";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 564);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.button);
            this.Controls.Add(this.panel);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "Form1";
            this.Text = "Colorlab 216";
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.panel.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

		}

        #endregion
        private Tao.Platform.Windows.SimpleOpenGlControl glControl;
        private System.Windows.Forms.VScrollBar vScrollBar;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.Button button;
        private System.Windows.Forms.RadioButton radioButtonRGB;
        private System.Windows.Forms.RadioButton radioButtonHSV;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.HScrollBar hScrollBar;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton radioButtonR;
        private System.Windows.Forms.RadioButton radioButtonA;
        private System.Windows.Forms.RadioButton radioButtonV;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label labelAx;
        private System.Windows.Forms.Label labelVx;
        private System.Windows.Forms.Label labelRx;
        private System.Windows.Forms.Label labelAy;
        private System.Windows.Forms.Label labelVy;
        private System.Windows.Forms.Label labelRy;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton3;
    }
}
