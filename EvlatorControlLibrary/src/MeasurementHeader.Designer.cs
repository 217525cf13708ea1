namespace EvlatorControlLibrary
{
    partial class MeasurementHeader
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.fCurStudyTextbox = new System.Windows.Forms.TextBox();
            this.fStudyDateTextBox = new System.Windows.Forms.TextBox();
            this.fDateLabel = new System.Windows.Forms.Label();
            this.fStudyLabel = new System.Windows.Forms.Label();
            this.fStudyTimeTextBox = new System.Windows.Forms.TextBox();
            this.fNameLabel = new System.Windows.Forms.Label();
            this.fIDlabel = new System.Windows.Forms.Label();
            this.fNameTextBox = new System.Windows.Forms.TextBox();
            this.fPtnumTextBox = new System.Windows.Forms.TextBox();
            this.fInstitutionTextbox = new System.Windows.Forms.TextBox();
            this.fWarningTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // fCurStudyTextbox
            // 
            this.fCurStudyTextbox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(59)))), ((int)(((byte)(90)))));
            this.fCurStudyTextbox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fCurStudyTextbox.CausesValidation = false;
            this.fCurStudyTextbox.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fCurStudyTextbox.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.fCurStudyTextbox.Location = new System.Drawing.Point(392, 48);
            this.fCurStudyTextbox.Name = "fCurStudyTextbox";
            this.fCurStudyTextbox.ReadOnly = true;
            this.fCurStudyTextbox.Size = new System.Drawing.Size(171, 16);
            this.fCurStudyTextbox.TabIndex = 37;
            this.fCurStudyTextbox.TabStop = false;
            // 
            // fStudyDateTextBox
            // 
            this.fStudyDateTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(59)))), ((int)(((byte)(90)))));
            this.fStudyDateTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fStudyDateTextBox.CausesValidation = false;
            this.fStudyDateTextBox.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fStudyDateTextBox.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.fStudyDateTextBox.Location = new System.Drawing.Point(391, 28);
            this.fStudyDateTextBox.Name = "fStudyDateTextBox";
            this.fStudyDateTextBox.ReadOnly = true;
            this.fStudyDateTextBox.Size = new System.Drawing.Size(94, 16);
            this.fStudyDateTextBox.TabIndex = 36;
            this.fStudyDateTextBox.TabStop = false;
            // 
            // fDateLabel
            // 
            this.fDateLabel.AutoSize = true;
            this.fDateLabel.ForeColor = System.Drawing.Color.Gainsboro;
            this.fDateLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.fDateLabel.Location = new System.Drawing.Point(344, 28);
            this.fDateLabel.Name = "fDateLabel";
            this.fDateLabel.Size = new System.Drawing.Size(39, 16);
            this.fDateLabel.TabIndex = 27;
            this.fDateLabel.Text = "Date";
            this.fDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fStudyLabel
            // 
            this.fStudyLabel.AutoSize = true;
            this.fStudyLabel.ForeColor = System.Drawing.Color.Gainsboro;
            this.fStudyLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.fStudyLabel.Location = new System.Drawing.Point(344, 48);
            this.fStudyLabel.Name = "fStudyLabel";
            this.fStudyLabel.Size = new System.Drawing.Size(47, 16);
            this.fStudyLabel.TabIndex = 26;
            this.fStudyLabel.Text = "Study";
            this.fStudyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fStudyTimeTextBox
            // 
            this.fStudyTimeTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(59)))), ((int)(((byte)(90)))));
            this.fStudyTimeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fStudyTimeTextBox.CausesValidation = false;
            this.fStudyTimeTextBox.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fStudyTimeTextBox.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.fStudyTimeTextBox.Location = new System.Drawing.Point(490, 26);
            this.fStudyTimeTextBox.Name = "fStudyTimeTextBox";
            this.fStudyTimeTextBox.ReadOnly = true;
            this.fStudyTimeTextBox.Size = new System.Drawing.Size(73, 16);
            this.fStudyTimeTextBox.TabIndex = 39;
            this.fStudyTimeTextBox.TabStop = false;
            // 
            // fNameLabel
            // 
            this.fNameLabel.AutoSize = true;
            this.fNameLabel.ForeColor = System.Drawing.Color.Gainsboro;
            this.fNameLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.fNameLabel.Location = new System.Drawing.Point(5, 28);
            this.fNameLabel.Name = "fNameLabel";
            this.fNameLabel.Size = new System.Drawing.Size(55, 16);
            this.fNameLabel.TabIndex = 24;
            this.fNameLabel.Text = "Patient";
            this.fNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fIDlabel
            // 
            this.fIDlabel.AutoSize = true;
            this.fIDlabel.ForeColor = System.Drawing.Color.Gainsboro;
            this.fIDlabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.fIDlabel.Location = new System.Drawing.Point(5, 48);
            this.fIDlabel.Name = "fIDlabel";
            this.fIDlabel.Size = new System.Drawing.Size(41, 16);
            this.fIDlabel.TabIndex = 25;
            this.fIDlabel.Text = "Pt ID";
            this.fIDlabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fNameTextBox
            // 
            this.fNameTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(59)))), ((int)(((byte)(90)))));
            this.fNameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fNameTextBox.CausesValidation = false;
            this.fNameTextBox.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fNameTextBox.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.fNameTextBox.Location = new System.Drawing.Point(66, 28);
            this.fNameTextBox.Name = "fNameTextBox";
            this.fNameTextBox.ReadOnly = true;
            this.fNameTextBox.Size = new System.Drawing.Size(272, 16);
            this.fNameTextBox.TabIndex = 33;
            this.fNameTextBox.TabStop = false;
            // 
            // fPtnumTextBox
            // 
            this.fPtnumTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(59)))), ((int)(((byte)(90)))));
            this.fPtnumTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fPtnumTextBox.CausesValidation = false;
            this.fPtnumTextBox.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fPtnumTextBox.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.fPtnumTextBox.Location = new System.Drawing.Point(66, 48);
            this.fPtnumTextBox.Name = "fPtnumTextBox";
            this.fPtnumTextBox.ReadOnly = true;
            this.fPtnumTextBox.Size = new System.Drawing.Size(272, 16);
            this.fPtnumTextBox.TabIndex = 34;
            this.fPtnumTextBox.TabStop = false;
            // 
            // fInstitutionTextbox
            // 
            this.fInstitutionTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fInstitutionTextbox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(59)))), ((int)(((byte)(90)))));
            this.fInstitutionTextbox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fInstitutionTextbox.CausesValidation = false;
            this.fInstitutionTextbox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.fInstitutionTextbox.Font = new System.Drawing.Font("Verdana", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fInstitutionTextbox.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.fInstitutionTextbox.Location = new System.Drawing.Point(8, 4);
            this.fInstitutionTextbox.MaxLength = 256;
            this.fInstitutionTextbox.Name = "fInstitutionTextbox";
            this.fInstitutionTextbox.ReadOnly = true;
            this.fInstitutionTextbox.Size = new System.Drawing.Size(548, 16);
            this.fInstitutionTextbox.TabIndex = 41;
            this.fInstitutionTextbox.TabStop = false;
            this.fInstitutionTextbox.Text = "INSTITUTION";
            this.fInstitutionTextbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // fWarningTextBox
            // 
            this.fWarningTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fWarningTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(59)))), ((int)(((byte)(90)))));
            this.fWarningTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fWarningTextBox.CausesValidation = false;
            this.fWarningTextBox.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fWarningTextBox.ForeColor = System.Drawing.Color.Red;
            this.fWarningTextBox.Location = new System.Drawing.Point(9, 69);
            this.fWarningTextBox.MaxLength = 256;
            this.fWarningTextBox.Name = "fWarningTextBox";
            this.fWarningTextBox.ReadOnly = true;
            this.fWarningTextBox.Size = new System.Drawing.Size(548, 15);
            this.fWarningTextBox.TabIndex = 42;
            this.fWarningTextBox.TabStop = false;
            this.fWarningTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // MeasurementHeader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(59)))), ((int)(((byte)(90)))));
            this.Controls.Add(this.fWarningTextBox);
            this.Controls.Add(this.fInstitutionTextbox);
            this.Controls.Add(this.fStudyTimeTextBox);
            this.Controls.Add(this.fPtnumTextBox);
            this.Controls.Add(this.fStudyDateTextBox);
            this.Controls.Add(this.fDateLabel);
            this.Controls.Add(this.fIDlabel);
            this.Controls.Add(this.fCurStudyTextbox);
            this.Controls.Add(this.fStudyLabel);
            this.Controls.Add(this.fNameTextBox);
            this.Controls.Add(this.fNameLabel);
            this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "MeasurementHeader";
            this.Size = new System.Drawing.Size(566, 85);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox fCurStudyTextbox;
        private System.Windows.Forms.TextBox fStudyDateTextBox;
        private System.Windows.Forms.Label fDateLabel;
        private System.Windows.Forms.Label fStudyLabel;
        private System.Windows.Forms.TextBox fStudyTimeTextBox;
        private System.Windows.Forms.Label fNameLabel;
        private System.Windows.Forms.Label fIDlabel;
        private System.Windows.Forms.TextBox fNameTextBox;
        private System.Windows.Forms.TextBox fPtnumTextBox;
        private System.Windows.Forms.TextBox fInstitutionTextbox;
        private System.Windows.Forms.TextBox fWarningTextBox;
    }
}
