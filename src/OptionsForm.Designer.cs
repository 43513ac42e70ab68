namespace EvviRex.FXEditor
{
    partial class OptionsForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsForm));
            this.grpFSVersions = new System.Windows.Forms.GroupBox();
            this.optP3Dv6 = new System.Windows.Forms.RadioButton();
            this.cmdP3Dv6 = new System.Windows.Forms.Button();
            this.txtP3Dv6 = new System.Windows.Forms.TextBox();
            this.chkP3Dv6 = new System.Windows.Forms.CheckBox();
            this.optP3Dv5 = new System.Windows.Forms.RadioButton();
            this.cmdP3Dv5 = new System.Windows.Forms.Button();
            this.txtP3Dv5 = new System.Windows.Forms.TextBox();
            this.chkP3Dv5 = new System.Windows.Forms.CheckBox();
            this.optP3Dv4 = new System.Windows.Forms.RadioButton();
            this.cmdP3Dv4 = new System.Windows.Forms.Button();
            this.txtP3Dv4 = new System.Windows.Forms.TextBox();
            this.chkP3Dv4 = new System.Windows.Forms.CheckBox();
            this.optP3Dv3 = new System.Windows.Forms.RadioButton();
            this.cmdP3Dv3 = new System.Windows.Forms.Button();
            this.txtP3Dv3 = new System.Windows.Forms.TextBox();
            this.chkP3Dv3 = new System.Windows.Forms.CheckBox();
            this.optP3Dv2 = new System.Windows.Forms.RadioButton();
            this.optP3Dv1 = new System.Windows.Forms.RadioButton();
            this.optFSX = new System.Windows.Forms.RadioButton();
            this.optFS2004 = new System.Windows.Forms.RadioButton();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.cmdP3Dv2 = new System.Windows.Forms.Button();
            this.txtP3Dv2 = new System.Windows.Forms.TextBox();
            this.chkP3Dv2 = new System.Windows.Forms.CheckBox();
            this.cmdP3Dv1 = new System.Windows.Forms.Button();
            this.txtP3Dv1 = new System.Windows.Forms.TextBox();
            this.chkP3Dv1 = new System.Windows.Forms.CheckBox();
            this.cmdFSX = new System.Windows.Forms.Button();
            this.txtFSX = new System.Windows.Forms.TextBox();
            this.chkFSX = new System.Windows.Forms.CheckBox();
            this.cmdFS2004 = new System.Windows.Forms.Button();
            this.txtFS2004 = new System.Windows.Forms.TextBox();
            this.chkFS2004 = new System.Windows.Forms.CheckBox();
            this.cmdSave = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.grpPreview = new System.Windows.Forms.GroupBox();
            this.colPlane = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.colBackgroundNight = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.colBackgroundDay = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grpFSVersions.SuspendLayout();
            this.grpPreview.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpFSVersions
            // 
            this.grpFSVersions.Controls.Add(this.optP3Dv6);
            this.grpFSVersions.Controls.Add(this.cmdP3Dv6);
            this.grpFSVersions.Controls.Add(this.txtP3Dv6);
            this.grpFSVersions.Controls.Add(this.chkP3Dv6);
            this.grpFSVersions.Controls.Add(this.optP3Dv5);
            this.grpFSVersions.Controls.Add(this.cmdP3Dv5);
            this.grpFSVersions.Controls.Add(this.txtP3Dv5);
            this.grpFSVersions.Controls.Add(this.chkP3Dv5);
            this.grpFSVersions.Controls.Add(this.optP3Dv4);
            this.grpFSVersions.Controls.Add(this.cmdP3Dv4);
            this.grpFSVersions.Controls.Add(this.txtP3Dv4);
            this.grpFSVersions.Controls.Add(this.chkP3Dv4);
            this.grpFSVersions.Controls.Add(this.optP3Dv3);
            this.grpFSVersions.Controls.Add(this.cmdP3Dv3);
            this.grpFSVersions.Controls.Add(this.txtP3Dv3);
            this.grpFSVersions.Controls.Add(this.chkP3Dv3);
            this.grpFSVersions.Controls.Add(this.optP3Dv2);
            this.grpFSVersions.Controls.Add(this.optP3Dv1);
            this.grpFSVersions.Controls.Add(this.optFSX);
            this.grpFSVersions.Controls.Add(this.optFS2004);
            this.grpFSVersions.Controls.Add(this.textBox5);
            this.grpFSVersions.Controls.Add(this.cmdP3Dv2);
            this.grpFSVersions.Controls.Add(this.txtP3Dv2);
            this.grpFSVersions.Controls.Add(this.chkP3Dv2);
            this.grpFSVersions.Controls.Add(this.cmdP3Dv1);
            this.grpFSVersions.Controls.Add(this.txtP3Dv1);
            this.grpFSVersions.Controls.Add(this.chkP3Dv1);
            this.grpFSVersions.Controls.Add(this.cmdFSX);
            this.grpFSVersions.Controls.Add(this.txtFSX);
            this.grpFSVersions.Controls.Add(this.chkFSX);
            this.grpFSVersions.Controls.Add(this.cmdFS2004);
            this.grpFSVersions.Controls.Add(this.txtFS2004);
            this.grpFSVersions.Controls.Add(this.chkFS2004);
            this.grpFSVersions.Location = new System.Drawing.Point(12, 12);
            this.grpFSVersions.Name = "grpFSVersions";
            this.grpFSVersions.Size = new System.Drawing.Size(517, 275);
            this.grpFSVersions.TabIndex = 0;
            this.grpFSVersions.TabStop = false;
            this.grpFSVersions.Text = "Supported FS versions";
            // 
            // optP3Dv6
            // 
            this.optP3Dv6.AutoSize = true;
            this.optP3Dv6.Location = new System.Drawing.Point(6, 242);
            this.optP3Dv6.Name = "optP3Dv6";
            this.optP3Dv6.Size = new System.Drawing.Size(21, 20);
            this.optP3Dv6.TabIndex = 32;
            this.optP3Dv6.TabStop = true;
            this.optP3Dv6.UseVisualStyleBackColor = true;
            // 
            // cmdP3Dv6
            // 
            this.cmdP3Dv6.Location = new System.Drawing.Point(476, 239);
            this.cmdP3Dv6.Name = "cmdP3Dv6";
            this.cmdP3Dv6.Size = new System.Drawing.Size(30, 20);
            this.cmdP3Dv6.TabIndex = 31;
            this.cmdP3Dv6.Text = "...";
            this.cmdP3Dv6.UseVisualStyleBackColor = true;
            this.cmdP3Dv6.Click += new System.EventHandler(this.cmdP3Dv6_Click);
            // 
            // txtP3Dv6
            // 
            this.txtP3Dv6.Location = new System.Drawing.Point(120, 239);
            this.txtP3Dv6.Name = "txtP3Dv6";
            this.txtP3Dv6.Size = new System.Drawing.Size(350, 20);
            this.txtP3Dv6.TabIndex = 30;
            // 
            // chkP3Dv6
            // 
            this.chkP3Dv6.AutoSize = true;
            this.chkP3Dv6.Location = new System.Drawing.Point(26, 241);
            this.chkP3Dv6.Name = "chkP3Dv6";
            this.chkP3Dv6.Size = new System.Drawing.Size(93, 21);
            this.chkP3Dv6.TabIndex = 29;
            this.chkP3Dv6.Text = "Prepar3D v6";
            this.chkP3Dv6.UseVisualStyleBackColor = true;
            // 
            // optP3Dv5
            // 
            this.optP3Dv5.AutoSize = true;
            this.optP3Dv5.Location = new System.Drawing.Point(6, 219);
            this.optP3Dv5.Name = "optP3Dv5";
            this.optP3Dv5.Size = new System.Drawing.Size(21, 20);
            this.optP3Dv5.TabIndex = 28;
            this.optP3Dv5.TabStop = true;
            this.optP3Dv5.UseVisualStyleBackColor = true;
            // 
            // cmdP3Dv5
            // 
            this.cmdP3Dv5.Location = new System.Drawing.Point(476, 216);
            this.cmdP3Dv5.Name = "cmdP3Dv5";
            this.cmdP3Dv5.Size = new System.Drawing.Size(30, 20);
            this.cmdP3Dv5.TabIndex = 27;
            this.cmdP3Dv5.Text = "...";
            this.cmdP3Dv5.UseVisualStyleBackColor = true;
            this.cmdP3Dv5.Click += new System.EventHandler(this.cmdP3Dv5_Click);
            // 
            // txtP3Dv5
            // 
            this.txtP3Dv5.Location = new System.Drawing.Point(120, 216);
            this.txtP3Dv5.Name = "txtP3Dv5";
            this.txtP3Dv5.Size = new System.Drawing.Size(350, 20);
            this.txtP3Dv5.TabIndex = 26;
            // 
            // chkP3Dv5
            // 
            this.chkP3Dv5.AutoSize = true;
            this.chkP3Dv5.Location = new System.Drawing.Point(26, 218);
            this.chkP3Dv5.Name = "chkP3Dv5";
            this.chkP3Dv5.Size = new System.Drawing.Size(93, 21);
            this.chkP3Dv5.TabIndex = 25;
            this.chkP3Dv5.Text = "Prepar3D v5";
            this.chkP3Dv5.UseVisualStyleBackColor = true;
            // 
            // optP3Dv4
            // 
            this.optP3Dv4.AutoSize = true;
            this.optP3Dv4.Location = new System.Drawing.Point(6, 193);
            this.optP3Dv4.Name = "optP3Dv4";
            this.optP3Dv4.Size = new System.Drawing.Size(21, 20);
            this.optP3Dv4.TabIndex = 24;
            this.optP3Dv4.TabStop = true;
            this.optP3Dv4.UseVisualStyleBackColor = true;
            // 
            // cmdP3Dv4
            // 
            this.cmdP3Dv4.Location = new System.Drawing.Point(476, 190);
            this.cmdP3Dv4.Name = "cmdP3Dv4";
            this.cmdP3Dv4.Size = new System.Drawing.Size(30, 20);
            this.cmdP3Dv4.TabIndex = 23;
            this.cmdP3Dv4.Text = "...";
            this.cmdP3Dv4.UseVisualStyleBackColor = true;
            this.cmdP3Dv4.Click += new System.EventHandler(this.cmdP3Dv4_Click);
            // 
            // txtP3Dv4
            // 
            this.txtP3Dv4.Location = new System.Drawing.Point(120, 190);
            this.txtP3Dv4.Name = "txtP3Dv4";
            this.txtP3Dv4.Size = new System.Drawing.Size(350, 20);
            this.txtP3Dv4.TabIndex = 22;
            // 
            // chkP3Dv4
            // 
            this.chkP3Dv4.AutoSize = true;
            this.chkP3Dv4.Location = new System.Drawing.Point(26, 192);
            this.chkP3Dv4.Name = "chkP3Dv4";
            this.chkP3Dv4.Size = new System.Drawing.Size(93, 21);
            this.chkP3Dv4.TabIndex = 21;
            this.chkP3Dv4.Text = "Prepar3D v4";
            this.chkP3Dv4.UseVisualStyleBackColor = true;
            // 
            // optP3Dv3
            // 
            this.optP3Dv3.AutoSize = true;
            this.optP3Dv3.Location = new System.Drawing.Point(6, 167);
            this.optP3Dv3.Name = "optP3Dv3";
            this.optP3Dv3.Size = new System.Drawing.Size(21, 20);
            this.optP3Dv3.TabIndex = 20;
            this.optP3Dv3.TabStop = true;
            this.optP3Dv3.UseVisualStyleBackColor = true;
            // 
            // cmdP3Dv3
            // 
            this.cmdP3Dv3.Location = new System.Drawing.Point(476, 164);
            this.cmdP3Dv3.Name = "cmdP3Dv3";
            this.cmdP3Dv3.Size = new System.Drawing.Size(30, 20);
            this.cmdP3Dv3.TabIndex = 19;
            this.cmdP3Dv3.Text = "...";
            this.cmdP3Dv3.UseVisualStyleBackColor = true;
            this.cmdP3Dv3.Click += new System.EventHandler(this.cmdP3Dv3_Click);
            // 
            // txtP3Dv3
            // 
            this.txtP3Dv3.Location = new System.Drawing.Point(120, 164);
            this.txtP3Dv3.Name = "txtP3Dv3";
            this.txtP3Dv3.Size = new System.Drawing.Size(350, 20);
            this.txtP3Dv3.TabIndex = 18;
            // 
            // chkP3Dv3
            // 
            this.chkP3Dv3.AutoSize = true;
            this.chkP3Dv3.Location = new System.Drawing.Point(26, 166);
            this.chkP3Dv3.Name = "chkP3Dv3";
            this.chkP3Dv3.Size = new System.Drawing.Size(93, 21);
            this.chkP3Dv3.TabIndex = 17;
            this.chkP3Dv3.Text = "Prepar3D v3";
            this.chkP3Dv3.UseVisualStyleBackColor = true;
            // 
            // optP3Dv2
            // 
            this.optP3Dv2.AutoSize = true;
            this.optP3Dv2.Location = new System.Drawing.Point(6, 144);
            this.optP3Dv2.Name = "optP3Dv2";
            this.optP3Dv2.Size = new System.Drawing.Size(21, 20);
            this.optP3Dv2.TabIndex = 16;
            this.optP3Dv2.TabStop = true;
            this.optP3Dv2.UseVisualStyleBackColor = true;
            // 
            // optP3Dv1
            // 
            this.optP3Dv1.AutoSize = true;
            this.optP3Dv1.Location = new System.Drawing.Point(6, 119);
            this.optP3Dv1.Name = "optP3Dv1";
            this.optP3Dv1.Size = new System.Drawing.Size(21, 20);
            this.optP3Dv1.TabIndex = 15;
            this.optP3Dv1.TabStop = true;
            this.optP3Dv1.UseVisualStyleBackColor = true;
            // 
            // optFSX
            // 
            this.optFSX.AutoSize = true;
            this.optFSX.Location = new System.Drawing.Point(6, 92);
            this.optFSX.Name = "optFSX";
            this.optFSX.Size = new System.Drawing.Size(21, 20);
            this.optFSX.TabIndex = 14;
            this.optFSX.TabStop = true;
            this.optFSX.UseVisualStyleBackColor = true;
            // 
            // optFS2004
            // 
            this.optFS2004.AutoSize = true;
            this.optFS2004.Location = new System.Drawing.Point(6, 66);
            this.optFS2004.Name = "optFS2004";
            this.optFS2004.Size = new System.Drawing.Size(21, 20);
            this.optFS2004.TabIndex = 13;
            this.optFS2004.TabStop = true;
            this.optFS2004.UseVisualStyleBackColor = true;
            // 
            // textBox5
            // 
            this.textBox5.BackColor = System.Drawing.SystemColors.Control;
            this.textBox5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox5.Enabled = false;
            this.textBox5.Location = new System.Drawing.Point(6, 19);
            this.textBox5.Multiline = true;
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(500, 40);
            this.textBox5.TabIndex = 12;
            this.textBox5.Text = "These settings tell FXEditor where the different FS versions are installed, so th" +
    "at effect files and their sounds can be read from them.";
            // 
            // cmdP3Dv2
            // 
            this.cmdP3Dv2.Location = new System.Drawing.Point(476, 141);
            this.cmdP3Dv2.Name = "cmdP3Dv2";
            this.cmdP3Dv2.Size = new System.Drawing.Size(30, 20);
            this.cmdP3Dv2.TabIndex = 11;
            this.cmdP3Dv2.Text = "...";
            this.cmdP3Dv2.UseVisualStyleBackColor = true;
            this.cmdP3Dv2.Click += new System.EventHandler(this.cmdP3Dv2_Click);
            // 
            // txtP3Dv2
            // 
            this.txtP3Dv2.Location = new System.Drawing.Point(120, 141);
            this.txtP3Dv2.Name = "txtP3Dv2";
            this.txtP3Dv2.Size = new System.Drawing.Size(350, 20);
            this.txtP3Dv2.TabIndex = 10;
            // 
            // chkP3Dv2
            // 
            this.chkP3Dv2.AutoSize = true;
            this.chkP3Dv2.Location = new System.Drawing.Point(26, 143);
            this.chkP3Dv2.Name = "chkP3Dv2";
            this.chkP3Dv2.Size = new System.Drawing.Size(93, 21);
            this.chkP3Dv2.TabIndex = 9;
            this.chkP3Dv2.Text = "Prepar3D v2";
            this.chkP3Dv2.UseVisualStyleBackColor = true;
            // 
            // cmdP3Dv1
            // 
            this.cmdP3Dv1.Location = new System.Drawing.Point(476, 115);
            this.cmdP3Dv1.Name = "cmdP3Dv1";
            this.cmdP3Dv1.Size = new System.Drawing.Size(30, 20);
            this.cmdP3Dv1.TabIndex = 8;
            this.cmdP3Dv1.Text = "...";
            this.cmdP3Dv1.UseVisualStyleBackColor = true;
            this.cmdP3Dv1.Click += new System.EventHandler(this.cmdP3Dv1_Click);
            // 
            // txtP3Dv1
            // 
            this.txtP3Dv1.Location = new System.Drawing.Point(120, 115);
            this.txtP3Dv1.Name = "txtP3Dv1";
            this.txtP3Dv1.Size = new System.Drawing.Size(350, 20);
            this.txtP3Dv1.TabIndex = 7;
            // 
            // chkP3Dv1
            // 
            this.chkP3Dv1.AutoSize = true;
            this.chkP3Dv1.Location = new System.Drawing.Point(26, 118);
            this.chkP3Dv1.Name = "chkP3Dv1";
            this.chkP3Dv1.Size = new System.Drawing.Size(93, 21);
            this.chkP3Dv1.TabIndex = 6;
            this.chkP3Dv1.Text = "Prepar3D v1";
            this.chkP3Dv1.UseVisualStyleBackColor = true;
            // 
            // cmdFSX
            // 
            this.cmdFSX.Location = new System.Drawing.Point(476, 89);
            this.cmdFSX.Name = "cmdFSX";
            this.cmdFSX.Size = new System.Drawing.Size(30, 20);
            this.cmdFSX.TabIndex = 5;
            this.cmdFSX.Text = "...";
            this.cmdFSX.UseVisualStyleBackColor = true;
            this.cmdFSX.Click += new System.EventHandler(this.cmdFSX_Click);
            // 
            // txtFSX
            // 
            this.txtFSX.Location = new System.Drawing.Point(120, 89);
            this.txtFSX.Name = "txtFSX";
            this.txtFSX.Size = new System.Drawing.Size(350, 20);
            this.txtFSX.TabIndex = 4;
            // 
            // chkFSX
            // 
            this.chkFSX.AutoSize = true;
            this.chkFSX.Location = new System.Drawing.Point(26, 91);
            this.chkFSX.Name = "chkFSX";
            this.chkFSX.Size = new System.Drawing.Size(53, 21);
            this.chkFSX.TabIndex = 3;
            this.chkFSX.Text = "FSX";
            this.chkFSX.UseVisualStyleBackColor = true;
            // 
            // cmdFS2004
            // 
            this.cmdFS2004.Location = new System.Drawing.Point(476, 63);
            this.cmdFS2004.Name = "cmdFS2004";
            this.cmdFS2004.Size = new System.Drawing.Size(30, 20);
            this.cmdFS2004.TabIndex = 2;
            this.cmdFS2004.Text = "...";
            this.cmdFS2004.UseVisualStyleBackColor = true;
            this.cmdFS2004.Click += new System.EventHandler(this.cmdFS2004_Click);
            // 
            // txtFS2004
            // 
            this.txtFS2004.Location = new System.Drawing.Point(120, 63);
            this.txtFS2004.Name = "txtFS2004";
            this.txtFS2004.Size = new System.Drawing.Size(350, 20);
            this.txtFS2004.TabIndex = 1;
            // 
            // chkFS2004
            // 
            this.chkFS2004.AutoSize = true;
            this.chkFS2004.Location = new System.Drawing.Point(26, 65);
            this.chkFS2004.Name = "chkFS2004";
            this.chkFS2004.Size = new System.Drawing.Size(70, 21);
            this.chkFS2004.TabIndex = 0;
            this.chkFS2004.Text = "FS2004";
            this.chkFS2004.UseVisualStyleBackColor = true;
            // 
            // cmdSave
            // 
            this.cmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSave.Location = new System.Drawing.Point(455, 370);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(75, 23);
            this.cmdSave.TabIndex = 2;
            this.cmdSave.Text = "Save";
            this.cmdSave.UseVisualStyleBackColor = true;
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancel.Location = new System.Drawing.Point(374, 370);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // grpPreview
            // 
            this.grpPreview.Controls.Add(this.colPlane);
            this.grpPreview.Controls.Add(this.label3);
            this.grpPreview.Controls.Add(this.colBackgroundNight);
            this.grpPreview.Controls.Add(this.label2);
            this.grpPreview.Controls.Add(this.colBackgroundDay);
            this.grpPreview.Controls.Add(this.label1);
            this.grpPreview.Location = new System.Drawing.Point(12, 293);
            this.grpPreview.Name = "grpPreview";
            this.grpPreview.Size = new System.Drawing.Size(517, 71);
            this.grpPreview.TabIndex = 4;
            this.grpPreview.TabStop = false;
            this.grpPreview.Text = "Preview";
            // 
            // colPlane
            // 
            this.colPlane.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.colPlane.Location = new System.Drawing.Point(129, 45);
            this.colPlane.MaxLength = 0;
            this.colPlane.Name = "colPlane";
            this.colPlane.Size = new System.Drawing.Size(73, 13);
            this.colPlane.TabIndex = 5;
            this.colPlane.Click += new System.EventHandler(this.colPlane_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(108, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Color reference plane";
            // 
            // colBackgroundNight
            // 
            this.colBackgroundNight.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.colBackgroundNight.Location = new System.Drawing.Point(378, 23);
            this.colBackgroundNight.MaxLength = 0;
            this.colBackgroundNight.Name = "colBackgroundNight";
            this.colBackgroundNight.Size = new System.Drawing.Size(73, 13);
            this.colBackgroundNight.TabIndex = 3;
            this.colBackgroundNight.Click += new System.EventHandler(this.colBackgroundNight_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(249, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(123, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Background colour night";
            // 
            // colBackgroundDay
            // 
            this.colBackgroundDay.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.colBackgroundDay.Location = new System.Drawing.Point(129, 23);
            this.colBackgroundDay.MaxLength = 0;
            this.colBackgroundDay.Name = "colBackgroundDay";
            this.colBackgroundDay.Size = new System.Drawing.Size(73, 13);
            this.colBackgroundDay.TabIndex = 1;
            this.colBackgroundDay.Click += new System.EventHandler(this.colBackgroundDay_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(117, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Background colour day";
            // 
            // OptionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(532, 399);
            this.Controls.Add(this.grpPreview);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.grpFSVersions);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "OptionsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Options";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OptionsForm_FormClosing);
            this.grpFSVersions.ResumeLayout(false);
            this.grpFSVersions.PerformLayout();
            this.grpPreview.ResumeLayout(false);
            this.grpPreview.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpFSVersions;
        private System.Windows.Forms.GroupBox grpPreview;
        private System.Windows.Forms.RadioButton optP3Dv6;
        private System.Windows.Forms.Button cmdP3Dv6;
        private System.Windows.Forms.TextBox txtP3Dv6;
        private System.Windows.Forms.CheckBox chkP3Dv6;
        private System.Windows.Forms.RadioButton optP3Dv5;
        private System.Windows.Forms.Button cmdP3Dv5;
        private System.Windows.Forms.TextBox txtP3Dv5;
        private System.Windows.Forms.CheckBox chkP3Dv5;
        private System.Windows.Forms.RadioButton optP3Dv4;
        private System.Windows.Forms.Button cmdP3Dv4;
        private System.Windows.Forms.TextBox txtP3Dv4;
        private System.Windows.Forms.CheckBox chkP3Dv4;
        private System.Windows.Forms.RadioButton optP3Dv3;
        private System.Windows.Forms.Button cmdP3Dv3;
        private System.Windows.Forms.TextBox txtP3Dv3;
        private System.Windows.Forms.CheckBox chkP3Dv3;
        private System.Windows.Forms.RadioButton optP3Dv2;
        private System.Windows.Forms.RadioButton optP3Dv1;
        private System.Windows.Forms.RadioButton optFSX;
        private System.Windows.Forms.RadioButton optFS2004;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Button cmdP3Dv2;
        private System.Windows.Forms.TextBox txtP3Dv2;
        private System.Windows.Forms.CheckBox chkP3Dv2;
        private System.Windows.Forms.Button cmdP3Dv1;
        private System.Windows.Forms.TextBox txtP3Dv1;
        private System.Windows.Forms.CheckBox chkP3Dv1;
        private System.Windows.Forms.Button cmdFSX;
        private System.Windows.Forms.TextBox txtFSX;
        private System.Windows.Forms.CheckBox chkFSX;
        private System.Windows.Forms.Button cmdFS2004;
        private System.Windows.Forms.TextBox txtFS2004;
        private System.Windows.Forms.CheckBox chkFS2004;
        private System.Windows.Forms.TextBox colBackgroundDay;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox colBackgroundNight;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button cmdSave;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.TextBox colPlane;
    }
}
